-- albeLixMonitorTools (003): the tables the hidden-switch scripts (FrmYCSet / YCGNDal) write besides
-- t_sys_system: back-office menu entries and their button grants, and the message settings
-- (mess_t_sys_system, also used by 001) that hold the birthday-message time window.

CREATE TABLE t_sys_menu (
    menu_id        varchar(10)  NOT NULL PRIMARY KEY,
    branch_flag    varchar(10)  NULL,
    menu_name      varchar(100) NULL,
    menu_code      varchar(200) NULL,
    menu_type      varchar(10)  NULL,
    open_type      varchar(10)  NULL,
    open_parameter varchar(200) NULL,
    normal_flag    varchar(10)  NULL
)
GO

CREATE TABLE t_sys_menu_grant (
    menu_id  varchar(10) NOT NULL,
    grant_id int         NOT NULL,
    buttons  varchar(50) NULL
)
GO

CREATE TABLE mess_t_sys_system (
    sys_var_id    varchar(40)  NOT NULL PRIMARY KEY,
    sys_var_name  varchar(100) NULL,
    sys_var_value varchar(500) NULL
)
GO
