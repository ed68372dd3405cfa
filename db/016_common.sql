-- EVMETOR.Common (016) and the albeLix monitor tools and service (002, 003):
-- system settings, operators, the tools' operation log and the scale transfer log (history clean-up).

CREATE TABLE t_sys_system (
    sys_var_id    varchar(40)  NOT NULL PRIMARY KEY,
    sys_var_name  varchar(100) NULL,
    sys_var_value varchar(500) NULL,
    is_changed    varchar(10)  NULL,
    sys_var_desc  varchar(200) NULL,
    sys_ver_flag  varchar(10)  NULL,
    sys_inited    varchar(10)  NULL,
    memo          varchar(200) NULL
)
GO

CREATE TABLE t_sys_operator (
    oper_id   varchar(20) NOT NULL PRIMARY KEY,
    oper_name varchar(40) NULL
)
GO

-- Written by LogDal.SaveLog (logtype holds the LogType value), read by ShowLogInfoDal.
CREATE TABLE t_tool_operator_log (
    flow_id     int IDENTITY(1,1) PRIMARY KEY,
    logtype     varchar(10)   NOT NULL,
    description varchar(1000) NULL,
    transno     varchar(100)  NULL,
    oper_type   varchar(10)   NULL,
    oper_id     varchar(20)   NULL,
    app_name    varchar(200)  NULL,
    oper_date   datetime      NOT NULL DEFAULT GETDATE()
)
GO

CREATE TABLE t_cm_scale_trans_log (
    flow_id   int IDENTITY(1,1) PRIMARY KEY,
    trans_no  varchar(20)  NULL,
    memo      varchar(200) NULL,
    oper_date datetime     NOT NULL DEFAULT GETDATE()
)
GO

INSERT INTO t_sys_operator(oper_id, oper_name) VALUES ('1001', '系统管理员')
GO
