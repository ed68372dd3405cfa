using System.Data.SqlClient;
using SIString = PubPromotionFunc.Commen.SIString;

namespace EVMETOR.Common
{
    /// <summary>
    /// 数据库公共访问：db 为监控工具的连接，dbService 为监控服务的连接；系统参数存于 t_sys_system
    /// </summary>
    public class DBCommon
    {
        /// <summary>
        /// 监控工具及数据工具使用的连接（dbConnect 后可用）
        /// </summary>
        public static SqlDbHelper db = new SqlDbHelper();

        /// <summary>
        /// 监控服务使用的连接（DbConnect 后可用）
        /// </summary>
        public static SqlDbHelper dbService = new SqlDbHelper();

        /// <summary>
        /// 按配置文件 albeLixConfig.ini 连接监控服务所用的数据库
        /// </summary>
        public static bool DbConnect()
        {
            return dbService.dbConnect(Gfunc.GetConfigValue("DbServer", ""), Gfunc.GetConfigValue("DbPort", ""),
                Gfunc.GetConfigValue("DbName", ""), Gfunc.GetConfigValue("DbUser", ""),
                SIString.DESDecrypt(Gfunc.GetConfigValue("DbPass", "")), Gfunc.GetConfigValue("Version", Gfunc.ProductID), false);
        }

        /// <summary>
        /// 读取系统参数，无此参数时返回缺省值
        /// </summary>
        public static string GetSystemValue(string systemId, string defaultValue)
        {
            return GetSystemValue(db, systemId, defaultValue);
        }

        /// <summary>
        /// 监控服务读取系统参数，无此参数时返回缺省值
        /// </summary>
        public static string GetSystemValue_Service(string systemId, string defaultValue)
        {
            return GetSystemValue(dbService, systemId, defaultValue);
        }

        /// <summary>
        /// 保存系统参数，无此参数时新增
        /// </summary>
        public static void SetSystemValue(string systemId, string value)
        {
            db.ExecuteSql("IF EXISTS(SELECT 1 FROM t_sys_system WHERE sys_var_id=@id) UPDATE t_sys_system SET sys_var_value=@value WHERE sys_var_id=@id"
                + " ELSE INSERT INTO t_sys_system(sys_var_id,sys_var_value) VALUES(@id,@value)",
                new SqlParameter("@id", systemId), new SqlParameter("@value", value ?? string.Empty));
        }

        private static string GetSystemValue(SqlDbHelper helper, string systemId, string defaultValue)
        {
            object obj = helper.GetSingle("SELECT sys_var_value FROM t_sys_system WHERE sys_var_id=@id", new SqlParameter("@id", systemId));
            return obj == null ? defaultValue : obj.ToString();
        }
    }
}
