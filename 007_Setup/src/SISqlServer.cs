using System;
using System.IO;
using EVMETOR.UpgradeTool;

namespace Setup
{
    /// <summary>
    /// 目标SQL Server：服务器名（含实例、端口）、sa密码、安装位置（Binn）与数据文件位置
    /// </summary>
    public class SISqlServer
    {
        public static string ServerName { get; set; }
        public static string SAPassword { get; set; }
        public static string SqlBinnPath { get; set; }
        public static string SqlDBPath { get; set; }

        /// <summary>
        /// 服务器名中的实例名，默认实例为 MSSQLSERVER
        /// </summary>
        private static string InstanceName
        {
            get
            {
                string server = (ServerName ?? "").Split(',')[0];
                return server.IndexOf('\\') >= 0 ? server.Substring(server.IndexOf('\\') + 1) : "MSSQLSERVER";
            }
        }

        /// <summary>
        /// 从注册表取本机该实例的 Binn 目录，找不到时抛出异常
        /// </summary>
        public static string GetPathFromReg()
        {
            const string root = @"SOFTWARE\Microsoft\Microsoft SQL Server";
            string id = SIRegHelper.Get64BitRegistryKey("HKEY_LOCAL_MACHINE", root + @"\Instance Names\SQL", InstanceName);
            string binn = string.IsNullOrEmpty(id) ? "" : SIRegHelper.Get64BitRegistryKey("HKEY_LOCAL_MACHINE", root + "\\" + id + @"\Setup", "SQLBinRoot");
            if (string.IsNullOrEmpty(binn))
                throw new Exception("注册表中没有找到SQL SERVER实例" + InstanceName + "的安装信息。");
            return binn;
        }

        /// <summary>
        /// 确认 Binn 目录存在，并记下它及同级的 DATA 目录
        /// </summary>
        public static void CheckSQLPath(string path)
        {
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
                throw new Exception("SQL SERVER安装位置不存在：" + path);
            SqlBinnPath = path.TrimEnd('\\', '/');
            SqlDBPath = Path.Combine(Path.GetDirectoryName(SqlBinnPath), "DATA");
        }

        /// <summary>
        /// 服务器版本：full 为 @@VERSION 全文，否则为 ProductVersion（如 10.50.1600.1）；失败返回空串
        /// </summary>
        public static string GetServerVersion(bool full)
        {
            try
            {
                object v = SIDBHelper.GetSingle(full ? "SELECT @@VERSION" : "SELECT CONVERT(VARCHAR(50), SERVERPROPERTY('ProductVersion'))");
                return v == null ? "" : v.ToString();
            }
            catch (Exception ex)
            {
                SILogger.WriteLog("获取数据库版本失败：" + ex.Message);
                return "";
            }
        }
    }
}
