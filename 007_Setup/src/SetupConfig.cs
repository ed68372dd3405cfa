using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace Setup
{

    public class SetupConfig
    {
        #region BOSS3数据库
        //SQL server 用户名和密码
        private static string _dbUser = "setupuser";
        private static string _dbUsrPwd = "<db-password>";
        #endregion


        #region 注册表配置项
        /** 功能：存储WOW6432Node目录下面操作员配置**/
        public const string BOSS3_REG_KEY = "BossAssistV3";
        /** 功能：存储WOW6432Node目录下面没有操作员配置，只有本机上的配置**/
        public static string BOSS3_REG_PATH = Environment.Is64BitOperatingSystem ? @"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\EVMETOR\sissboss3" :
            @"HKEY_LOCAL_MACHINE\SOFTWARE\EVMETOR\sissboss3";
        public static string BOSS3_ROOT = "BossAssist3";
        public static string BOSS3_Install_ROOT  = Path.Combine( Path.GetDirectoryName(Environment.GetEnvironmentVariable("windir")) ,(Environment.Is64BitOperatingSystem ? @"Program Files (x86)\evmetor\BossAssist3" : @"Program Files\evmetor\BossAssist3"));
        public static string WXD_Install_ROOT = Path.Combine(Path.GetDirectoryName(Environment.GetEnvironmentVariable("windir")), (Environment.Is64BitOperatingSystem ? @"Program Files (x86)\evmetor\JalviNoWxd" : @"Program Files\evmetor\JalviNoWxd"));
        public const string BOSS3_AUTOREG_RAR = "boss3autoreg.zip";
        public const string BOSS3_WINSRV_RAR = "bosshelper3.zip";
        public const string BOSS3_WINSRV_STARTUP_EXE  = "BossHelperOfflineServer.exe";
        public const string BOSS3_AUTOREG_STARTUP_EXE = "BossHelper_autoregServer.exe";
        public const string BOSS3_REGTXT = "boss3reg.txt";
        public const string BOSS3_REGINI = "autoreg.ini";
        public const string POS_TEMP = @"POS\Temp4.0";
        #endregion




        public static string Brand { get; set; }
        //软件名称
        public static string AppName { get; set; }
        //软件编号
        public static string AppCode { get; set; }
        //软件版本
        public static string Version { get; set; }
        // 注册表
        public static string RegKey { get; set; }
        //行业代码
        public static string IndustryCode { get; set; }
        //行业名称
        public static string IndustryName { get; set; }
        //安装食习慧水果程序
        public static bool SupportFoodFruit { get; set; }

        /// <summary>
        /// 产品编号
        /// </summary>
        public static string ProductGuid { get; set; }
        /// <summary>
        /// 数据库前缀
        /// </summary>
        public static string DBPrefix { get; set; }
        /// <summary>
        /// 数据库名称
        /// </summary>
        public static string DBName { get; set; }
        /// <summary>
        /// 数据库路径
        /// </summary>
        public static string DBPath { get; set; }
        /// <summary>
        /// 数据库用户名
        /// </summary>
        public static string DBUser
        {
            get { return _dbUser; }
            set { _dbUser = value; }
        }
        /// <summary>
        /// 数据库用户密码
        /// </summary>
        public static string DBUsrPwd
        {
            get { return _dbUsrPwd; }
            set { _dbUsrPwd = value; }
        }
        /// <summary>
        /// 连接字符串名称
        /// </summary>
        public static string ConnectionStrKey { get; set; }

        /// <summary>
        /// 数据库是否多库
        /// </summary>
        [DefaultValue(typeof(bool), "false")]
        public static bool IsMultiDB { get; set; }

        /// <summary>
        /// 安装位置
        /// </summary>
        public static string InstallPosition { get; set; }

        public static bool HasMutilVersionInstall { get; set; }
        public static bool HasStandVersionInstall { get; set; }

        /// <summary>
        /// 不限制安装次数
        /// </summary>
        public static bool NotLimitSetup { get; set; }

        /// <summary>
        /// 关联客户
        /// </summary>
        public static string CustomerName { get; set; }

        /// <summary>
        /// 安装产品
        /// </summary>
        [DefaultValue(typeof(bool), "true")]
        public static bool IsInstallProduct { get; set; }

        /// <summary>
        /// 安装数据库
        /// </summary>
        [DefaultValue(typeof(bool), "true")]
        public static bool IsInstallDB { get; set; }

        /// <summary>
        /// 安装锁服务程序
        /// </summary>
        [DefaultValue(typeof(bool), "true")]
        public static bool IsInstallLock { get; set; }

        /// <summary>
        /// 升级数据库
        /// </summary>
        [DefaultValue(typeof(bool), "true")]
        public static bool IsDBToD { get; set; }

        /// <summary>
        /// 使用提示信息
        /// </summary>
        [DefaultValue(typeof(bool), "false")]
        public static bool IsUseMsg { get; set; }
        /// <summary>
        /// 消息监听程序
        /// </summary>
        public static string AutoMessApp { get; set; }
        /// <summary>
        /// 创建桌面快捷方式
        /// </summary>
        [DefaultValue(typeof(bool), "true")]
        public static bool IsDesktopLink { get; set; }

        /// <summary>
        /// 创建桌面服务器快捷方式
        /// </summary>
        [DefaultValue(typeof(bool), "true")]
        public static bool IsWSDesktopLink { get; set; }

        public static string Location { get; set; }
        public static string IconLocation { get; set; }
        public static string EvmetorWSIconLocation { get; set; }

        [DefaultValue(typeof(int), "8588")]
        public static int SitePort { get; set; }

        public static string LockSrvName { get; set; }
        public static string LockSrvAppName { get; set; }

        public static string ProductName { get; set; }
        /// <summary>
        /// .Net App Pool
        /// </summary>
        public static string AppPoolFrameworkVersion { get; set; }

        /// <summary>
        /// .Net Framework自我检测
        /// </summary>
        public static string TargetFrameworkVersion { get; set; }
        /// <summary>
        /// .Net Framework载体(文件夹)
        /// </summary>
        public static string TargetFrameworkInfo { get; set; }

        /// <summary>
        /// 不兼容的操作系统
        /// </summary>
        public static string NotSupportOS { get; set; }

        /// <summary>
        /// .Net Version Release Code
        /// </summary>
        public static string ReleaseKey { get; set; }

        /// <summary>
        /// 源生
        /// </summary>
        [DefaultValue(typeof(bool), "false")]
        public static bool IsYS { get; set; }

        /// <summary>
        /// 健康监控
        /// </summary>
        [DefaultValue(typeof(bool), "false")]
        public static bool JKZX { get; set; }

        /// <summary>
        /// 300
        /// </summary>
        [DefaultValue(typeof(bool), "false")]
        public static bool WM { get; set; }




        #region Async DB Config
        /// <summary>
        /// Gets the system paramter.
        /// </summary>
        /// <param name="connString">The conn string.</param>
        /// <param name="sys_var_id">The sys_var_id.</param>
        /// <returns></returns>
        public static string GetSystemParamter(string connString, string sys_var_id)
        {
            SIDBHelper.DataBaseName = DBName;
            object s = SIDBHelper.GetSingle(string.Format("SELECT sys_var_value FROM t_sys_system WHERE sys_var_id='{0}'", EscapeSql(sys_var_id)));
            if (s == null || string.IsNullOrEmpty(s.ToString())) return string.Empty;
            return s.ToString();
        }
        /// <summary>
        /// Sets the system paramter.
        /// </summary>
        /// <param name="connString">The conn string.</param>
        /// <param name="sys_var_id">The sys_var_id.</param>
        /// <param name="val">The val.</param>
        /// <returns></returns>
        public static string SetSystemParamter(string connString, string sys_var_id, string val)
        {
            string sql = string.Format("IF  EXISTS (SELECT 1 FROM t_sys_system WHERE sys_var_id='{0}')\r\n" +
                     "begin\r\n    delete  FROM t_sys_system WHERE sys_var_id='{0}'\r\nend\r\n"
                     + " INSERT INTO dbo.t_sys_system( sys_var_id ,sys_var_name ,sys_var_value ,is_changed ,sys_var_desc ,sys_ver_flag ,sys_inited ,memo ,branch_no)\r\n" +
                     " VALUES  ( '{0}' ,'{0}' ,'{1}' ,'否' ,'' ,'' ,'' ,'' ,'') ", EscapeSql(sys_var_id), EscapeSql(val));

            string result = SIDBHelper.GetSingle(sql).ToString();
            if (string.IsNullOrEmpty(result)) return string.Empty;
            return result;
        }

        public static string GetBoss3RegGuid(string connstr)
        {
            string sql = @"if not exists(select 1 from t_sys_system where sys_var_id='boss3autoreg_guid')
                             INSERT INTO dbo.t_sys_system( sys_var_id ,sys_var_name ,sys_var_value ,is_changed ,sys_var_desc ,sys_ver_flag ,sys_inited ,memo ,branch_no)
                             VALUES  ( 'boss3autoreg_guid','' ,UPPER(REPLACE(LTRIM(NEWID()),'-',''))  ,'否' ,'' ,'' ,'' ,'' ,'')
                           select sys_var_value from t_sys_system where sys_var_id='boss3autoreg_guid'";

            string result = SIDBHelper.GetSingle(sql).ToString();
            if (string.IsNullOrEmpty(result)) return string.Empty;
            return result;
        }

        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

       

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string strSection, string strKey, string strVal, string strFilePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string strSection, string strKey, string strDef, StringBuilder retVal, int intSize, string strfilePath);


        public static string GetMD5HashFromFile(string fileName)
        {
            try
            {
                FileStream file = new FileStream(fileName, FileMode.Open);
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(file);
                file.Close();

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                return "";
            }
        }
        public static long SetLocalSysParam(string section, string key, string value, string filePath)
        {
            return WritePrivateProfileString(section, key, value, filePath);
        }
        /// <summary>
        /// Gets the local sys param.
        /// </summary>
        /// <param name="section">The section.</param>
        /// <param name="key">The key.</param>
        /// <param name="def">The def.</param>
        /// <param name="filePath">The file path.</param>
        /// <returns></returns>
        public static string GetLocalSysParam(string section, string key, string def, string filePath)
        {
            StringBuilder v = new StringBuilder(255);
            int intL = GetPrivateProfileString(section, key, def, v, 255, filePath);
            return v.ToString();
        }

    }
}
