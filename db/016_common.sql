-- EVMETOR.Common (016) and the albeLix monitor tools and service (002, 003): the tools' operation log
-- and the scale transfer log (history clean-up). Settings (t_sys_system) and operators (t_sys_operator)
-- are defined in 012_download.sql.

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
