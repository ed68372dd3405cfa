IF NOT EXISTS (SELECT 1 FROM t_sys_system WHERE sys_var_id = 'DataBase_Version')
    INSERT INTO t_sys_system(sys_var_id, sys_var_value) VALUES ('DataBase_Version', '')
GO
UPDATE t_sys_system SET sys_var_value = '11.0.0' WHERE sys_var_id = 'DataBase_Version'
GO
