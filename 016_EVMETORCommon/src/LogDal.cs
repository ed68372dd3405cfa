using System;
using System.Data.SqlClient;

namespace EVMETOR.Common
{
    /// <summary>
    /// 日志类型（t_tool_operator_log.logtype 保存其数值）
    /// </summary>
    public enum LogType
    {
        General = 0,
        一般日志 = General,
        普通日志 = General,
        Info = 1,
        正常运行 = Info,
        Error = 2,
        Init = 3,
        系统日志 = 4,
        操作日志 = 5
    }

    /// <summary>
    /// 工具操作日志 t_tool_operator_log
    /// </summary>
    public class LogDal
    {
        /// <summary>
        /// 写一条操作日志；写入失败时只记入文本日志
        /// </summary>
        /// <param name="description">日志内容</param>
        /// <param name="logType">日志类型</param>
        /// <param name="transno">操作类别</param>
        /// <param name="operType">操作方式 I/U/A...</param>
        /// <param name="operId">操作员</param>
        /// <param name="appName">程序名或备注</param>
        public static void SaveLog(string description, LogType logType, string transno, string operType, string operId, string appName)
        {
            try
            {
                // 监控服务只连接 dbService，监控工具只连接 db
                SqlDbHelper helper = DBCommon.dbService.IsConnected ? DBCommon.dbService : DBCommon.db;
                helper.ExecuteSql("INSERT INTO t_tool_operator_log(logtype,description,transno,oper_type,oper_id,app_name,oper_date)"
                    + " VALUES(@logtype,@description,@transno,@oper_type,@oper_id,@app_name,GETDATE())",
                    new SqlParameter("@logtype", ((int)logType).ToString()),
                    new SqlParameter("@description", description ?? string.Empty),
                    new SqlParameter("@transno", transno ?? string.Empty),
                    new SqlParameter("@oper_type", operType ?? string.Empty),
                    new SqlParameter("@oper_id", operId ?? string.Empty),
                    new SqlParameter("@app_name", appName ?? string.Empty));
            }
            catch (Exception ex)
            {
                FileOper.WriteLog("写操作日志失败：" + ex.Message + " " + description);
            }
        }

        /// <summary>
        /// 建立日志表（已存在时不变）
        /// </summary>
        public static void CreateTable()
        {
            try
            {
                DBCommon.db.ExecuteSql("IF NOT EXISTS(SELECT 1 FROM sysobjects WHERE name='t_tool_operator_log' AND type='U')"
                    + " CREATE TABLE t_tool_operator_log(flow_id int IDENTITY(1,1) PRIMARY KEY, logtype varchar(10) NOT NULL,"
                    + " description varchar(1000) NULL, transno varchar(100) NULL, oper_type varchar(10) NULL, oper_id varchar(20) NULL,"
                    + " app_name varchar(200) NULL, oper_date datetime NOT NULL DEFAULT GETDATE())");
            }
            catch (Exception ex)
            {
                FileOper.WriteLog("建立日志表失败：" + ex.Message);
            }
        }
    }
}
