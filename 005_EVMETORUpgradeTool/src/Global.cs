using System;
using System.Collections.Generic;
using System.Configuration;
using System.Configuration.Install;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Web.Administration;

namespace EVMETOR.UpgradeTool
{
    /// <summary>
    /// 升级工具全局信息：已安装站点、日志、服务、应用程序池、连接字符串
    /// </summary>
    public class Global
    {
        /// <summary>
        /// 已安装的站点（安装程序写在 RegKey\数据库名 下）
        /// </summary>
        public static List<SiteConfigInfo> sitesConfig = new List<SiteConfigInfo>();

        /// <summary>
        /// 升级时不覆盖的站点文件（大写）
        /// </summary>
        public static List<string> FILTER_FILES = new List<string>() { "WEB.CONFIG", "ALBELIXCONFIG.INI", "APPCONFIG.XML" };

        /// <summary>
        /// 微信通程序文件
        /// </summary>
        public static List<string> SENDMESSAGE_FILES = new List<string>() { "AutoMessServer_SOLDABEX.exe", "WxMessageSend.exe" };

        public static string AutoSendMsgProcessName = StrContants.AUTOMESSAGE_MULTIV_UI_NAME;
        public static string LockServiceName = ConfigurationManager.AppSettings["LockSrvName"];
        public static bool AB_COUNT = "1".Equals(ConfigurationManager.AppSettings["ABCount"]);
        public static int SqlCmdTimeout = 300;
        public static bool IISStoped = false;
        public static bool Is_DXT_MultiV_UIActive = false;

        /// <summary>
        /// 站点Web.config中的连接字符串是否为Base64编码
        /// </summary>
        private static bool _webConnBase64 = true;

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// 读取安装程序登记的站点
        /// </summary>
        public static void InitAppInfo()
        {
            if (sitesConfig.Count > 0) return;
            string regKey = ConfigurationManager.AppSettings["RegKey"];
            foreach (string name in SIRegHelper.GetRegistrySubKeyNames(regKey))
            {
                string path = regKey + "\\" + name;
                SiteConfigInfo site = new SiteConfigInfo();
                site.databaseName = SIRegHelper.GetRegistryKey(path, "DataBase", name);
                site.strInstallPath = SIRegHelper.GetRegistryKey(path, "Directory", "");
                site.databaseVersion = SIRegHelper.GetRegistryKey(path, "Version", "");
                site.custName = GetCustomerName(site.databaseName);
                SetWebConnEncWay(site.strInstallPath);
                string conn = GetWebConnStr(site.strInstallPath);
                site.connectionString = conn == null ? "" : (_webConnBase64 ? Encoding.ASCII.GetString(Convert.FromBase64String(conn)) : conn);
                site.ClientServiceIP = GetWebConfigValue(site.strInstallPath, "appSettings", "key", ConfigurationManager.AppSettings["IPStrKey"], "value");
                site.upgradeEnable = Directory.Exists(site.strInstallPath) && conn != null;
                sitesConfig.Add(site);
            }
        }

        private static string GetCustomerName(string dbName)
        {
            const string uninstall = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
            foreach (string key in SIRegHelper.GetRegistrySubKeyNames(uninstall))
            {
                if (key.EndsWith(".{" + dbName + "}", StringComparison.OrdinalIgnoreCase))
                    return SIRegHelper.GetRegistryKey(uninstall + "\\" + key, "CustomerName", "");
            }
            return "";
        }

        private static string GetWebConnStr(string installPath)
        {
            return GetWebConfigValue(installPath, "connectionStrings", "name", ConfigurationManager.AppSettings["ConnStrKey"], "connectionString");
        }

        /// <summary>
        /// 站点Web.config中 section 下 keyAttr=key 的 add 节点的 valueAttr，没有时为null
        /// </summary>
        private static string GetWebConfigValue(string installPath, string section, string keyAttr, string key, string valueAttr)
        {
            if (!File.Exists(Path.Combine(installPath, "Web.config"))) return null;
            XmlNodeList nodes = new XMLHelper(XMLType.WebConfig, installPath).GetNodes(
                string.Format("/configuration/{0}/add[@{1}='{2}']", section, keyAttr, key));
            return nodes.Count == 0 ? null : ((XmlElement)nodes[0]).GetAttribute(valueAttr);
        }

        /// <summary>
        /// 按站点Web.config现有写法确定连接字符串的编码方式（明文含分号，否则为Base64）
        /// </summary>
        public static void SetWebConnEncWay(string installPath)
        {
            string conn = GetWebConnStr(installPath);
            _webConnBase64 = conn == null || conn.IndexOf(';') < 0;
        }

        public static string GetWebConnEncStr(string connectionString)
        {
            return _webConnBase64 ? Convert.ToBase64String(Encoding.ASCII.GetBytes(connectionString)) : connectionString;
        }

        public static string GetReadDataBaseConnStr(SiteConfigInfo site)
        {
            return site.readDBStr;
        }

        public static string GetABDataBaseConnStr(SiteConfigInfo site)
        {
            return site.bCountDBStr;
        }

        public static string GetBoss3RegGuid(string connStr)
        {
            string sql = @"if not exists(select 1 from t_sys_system where sys_var_id='boss3autoreg_guid')
                             INSERT INTO dbo.t_sys_system( sys_var_id ,sys_var_name ,sys_var_value ,is_changed ,sys_var_desc ,sys_ver_flag ,sys_inited ,memo ,branch_no)
                             VALUES  ( 'boss3autoreg_guid','' ,UPPER(REPLACE(LTRIM(NEWID()),'-',''))  ,'否' ,'' ,'' ,'' ,'' ,'')
                           select sys_var_value from t_sys_system where sys_var_id='boss3autoreg_guid'";
            object result = DbHelper.ExecuteScalar(DbHelper.DbFactory, connStr, sql);
            return result == null ? string.Empty : result.ToString();
        }

        public static void Write(string msg)
        {
            try
            {
                File.AppendAllText(Path.Combine(System.Windows.Forms.Application.StartupPath, "UpgradeLog.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + msg + "\r\n", Encoding.UTF8);
            }
            catch { }
        }

        #region 应用程序池
        public static string GetAppPoolName(string siteName, string dbName, string installPath, ref string err)
        {
            try
            {
                ServerManager sm = new ServerManager();
                Site site = sm.Sites[siteName];
                if (site == null)
                {
                    err = string.Format("IIS中不存在站点【{0}】", siteName);
                    return string.Empty;
                }
                foreach (Microsoft.Web.Administration.Application app in site.Applications)
                {
                    if (app.Path.Trim('/').Equals(dbName, StringComparison.OrdinalIgnoreCase)
                        || Path.GetFullPath(app.PhysicalPath).TrimEnd('/', '\\').Equals(Path.GetFullPath(installPath).TrimEnd('/', '\\'), StringComparison.OrdinalIgnoreCase))
                        return app.ApplicationPoolName;
                }
            }
            catch (Exception ex)
            {
                err = ex.Message;
            }
            return string.Empty;
        }

        public static bool StopApplicationPool(string poolName, ref string err)
        {
            return SetApplicationPoolState(poolName, false, ref err);
        }

        public static bool StartApplicationPool(string poolName, ref string err)
        {
            return SetApplicationPoolState(poolName, true, ref err);
        }

        private static bool SetApplicationPoolState(string poolName, bool start, ref string err)
        {
            try
            {
                ApplicationPool pool = new ServerManager().ApplicationPools[poolName];
                if (pool == null)
                {
                    err = string.Format("应用程序池【{0}】不存在", poolName);
                    return false;
                }
                return (start ? pool.Start() : pool.Stop()) == (start ? ObjectState.Started : ObjectState.Stopped);
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }
        }
        #endregion

        #region Windows服务
        public static void StopService(string serviceName)
        {
            ServiceController control = new ServiceController(serviceName);
            if (control.Status == ServiceControllerStatus.Running)
            {
                control.Stop();
                control.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(60));
            }
        }

        public static void StartService(string serviceName)
        {
            ServiceController control = new ServiceController(serviceName);
            if (control.Status != ServiceControllerStatus.Running && control.Status != ServiceControllerStatus.StartPending)
            {
                control.Start();
                control.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(60));
            }
        }

        /// <summary>
        /// 安装或卸载服务，启动参数附在程序路径之后
        /// </summary>
        public static void ConfigService(string serviceName, string descrption, string assemblyPath, string param, bool install)
        {
            TransactedInstaller transactedInstaller = new TransactedInstaller();
            transactedInstaller.Installers.Add(new ServiceProcessInstaller() { Account = ServiceAccount.LocalService });
            transactedInstaller.Installers.Add(new ServiceInstaller() { DisplayName = serviceName, ServiceName = serviceName, Description = descrption, StartType = ServiceStartMode.Automatic });
            transactedInstaller.Context = new InstallContext();
            transactedInstaller.Context.Parameters["assemblypath"] = "\"" + assemblyPath + "\" /name=\"" + serviceName + "\" /data=" + param;
            if (install)
                transactedInstaller.Install(new System.Collections.Hashtable());
            else
                transactedInstaller.Uninstall(null);
        }
        #endregion

        #region 文件
        public static string GetMD5HashFromFile(string fileName)
        {
            try
            {
                using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    byte[] hash = new MD5CryptoServiceProvider().ComputeHash(file);
                    return BitConverter.ToString(hash).Replace("-", "").ToLower();
                }
            }
            catch
            {
                return "";
            }
        }

        public static long SetLocalSysParam(string section, string key, string value, string filePath)
        {
            return WritePrivateProfileString(section, key, value, filePath);
        }

        public static string GetLocalSysParam(string section, string key, string def, string filePath)
        {
            StringBuilder v = new StringBuilder(255);
            GetPrivateProfileString(section, key, def, v, 255, filePath);
            return v.ToString();
        }
        #endregion
    }
}
