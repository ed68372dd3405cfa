/*
 * Gathers fixed text and process-wide settings for the upgrade tool: string.Format message
 * templates, service and file names, a SQL Server script and install paths. Several static fields
 * read appSettings keys (MainBusinessSystemZipFile, AppCode, ProductID, ProductName, Version) with
 * ToString(). A missing key therefore throws during type initialization, and every later access to
 * a static field of this class fails too. DB_COMPATIBLE_SETTING_SQL raises the current database's
 * compatibility level only when it is below 90. With ProductVersion 9.00.x, LEFT gives '9.' and
 * the level becomes 90; with 10.50.x it gives 10 and the level becomes 100.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;

namespace EVMETOR.UpgradeTool
{
    /// <summary>
    /// AUTOMESSAGE_MULTIV_CONFIG_MATCH_PATTERN uses lazy [\s\S] runs that cross line breaks. Group
    /// 1 takes the text inside key="..." and group 2 the text inside the next value="...", so
    /// &lt;add key="A" value="B" /&gt; yields A and B. The DB map's values are strings, not
    /// numbers. ZIP_EXTRACT_POSITION keeps the zip setting's name up to its first dot, so
    /// "pkg.v2.zip" becomes the folder pkg under the startup path.
    /// </summary>
    public class StrContants
    {

        public const string AUTOMESSAGE_UPGRADE_MSG = "检测到当前站点微信通工具可升级为微信通服务版，是否更新？";
        /// <summary>
        /// 微信通多版本UI服务名
        /// </summary>
        public const string AUTOMESSAGE_MULTIV_UI_NAME = "AutoMessServer_SOLDABEX";

        /// <summary>
        /// 微信通多版本进程服务名
        /// </summary>
        public const string AUTOMESSAGE_MULTIV_SERVICE_NAME = "WxMessageSend.exe";

        /// <summary>
        /// 微信通站点根目录
        /// </summary>
        public const string AUTOMESSAGE_SITE_ROOTPATH = "AutoSendMessage";

        /// <summary>
        /// 微信通多版本XML正则
        /// </summary>
        public const string AUTOMESSAGE_MULTIV_CONFIG_MATCH_PATTERN =
            "[\\s\\S]*?key=\"([\\s\\S]*?)\"[\\s\\S]*?value=\"([\\s\\S]*?)\"[\\s\\S]*?";

        /// <summary>
        /// Windows服务注册表根路径
        /// </summary>
        public const string WINDOWSERVICE_REG_ROOT = "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\services\\";


        /// <summary>
        /// 微信通多版本安装目录
        /// </summary>
        public static string AUTOMESSAGE_MULTIV_ROOTPATH =
            System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Environment.GetEnvironmentVariable("windir")),
            System.Environment.Is64BitOperatingSystem ? "Program Files (x86)\\evmetor\\albeLixAutoSendMessage" : "Program Files\\evmetor\\albeLixAutoSendMessage");

        /// <summary>
        /// 微信通多版本XML安装目录
        /// </summary>
        public static string AUTOMESSAGE_MULTIV_XMLPATH = System.IO.Path.Combine(AUTOMESSAGE_MULTIV_ROOTPATH, "AppDataConfig.xml");

        /// <summary>
        /// 微信通多版本服务程序路径
        /// </summary>
        public static string AUTOMESSAGE_MULTIV_WINSERVICE_EXEPATH = System.IO.Path.Combine(AUTOMESSAGE_MULTIV_ROOTPATH, "WxMessageSend.exe");

        /// <summary>
        /// 微信通多版本服务名前缀
        /// </summary>
        public static List<string> AUTOMESSAGE_MULTIV_WINSERVICE_NAME_PREFIX =
             new List<string>() { "SOLDABEX11-", "ESHOP5-", "ESHOPFS5-", "EWEIGHT5-", "BRINORIA6-", "EBEAUTY5_5-" };

        /// <summary>
        /// 微信通多版本配置中DB简称对应产品ID
        /// </summary>
        public static Dictionary<string, string> AUTOMESSAGE_MULTIV_DB_MAPTO_PRODUCT =
            new Dictionary<string, string>() { { "EW", "0" }, { "EF", "2" }, { "WT", "1" }, { "EY", "3" }, { "EB", "4" } };


        /// <summary>
        /// 升级失败及升级完成的提示信息
        /// </summary>
        public const string UPGRADE_FAIL_MSG = "经升级程序自检，\r\n站点【{0}】可能升级失败，\r\n建议在升级完成后进行必要的人工自检，如果发现确实存在问题，建议重新升级！";
        /// <summary>
        /// In the fail message {0} takes the site, and the text breaks lines with CRLF; in the
        /// finish message {0} takes the version.
        /// </summary>
        public const string UPGRADE_FINISH_MSG = "升级完成!当前版本为:{0}";

        /// <summary>
        /// 数据库兼容级别设置脚本
        /// </summary>
        public const string DB_COMPATIBLE_SETTING_SQL = "DECLARE @DB_NAME VARCHAR(30),@SQL VARCHAR(200)\r\n                            SELECT @DB_NAME = db_name()\r\n                            IF (SELECT CONVERT(INT,compatibility_level) FROM sys.databases WHERE name = @DB_NAME) < 90\r\n                            BEGIN\r\n                              IF (SELECT CONVERT(NUMERIC(8,4),LEFT(CONVERT(VARCHAR(20),SERVERPROPERTY('ProductVersion')),2))) >= 10\r\n                              BEGIN\r\n                                SELECT @SQL = 'ALTER DATABASE [' + @DB_NAME + '] SET COMPATIBILITY_LEVEL = 100'\r\n                              END\r\n                              ELSE\r\n                              BEGIN\r\n                                SELECT @SQL = 'ALTER DATABASE [' + @DB_NAME + '] SET COMPATIBILITY_LEVEL = 90'\r\n                              END\r\n                              EXEC(@SQL)\r\n                            END";

        /// <summary>
        /// 补丁脚本目录
        /// </summary>
        public const string PATCH_SQL = "PatchSQL";

        public const string COPY_MSG = "激活窗体后,按Ctrl+c即可复制该信息到剪贴板.";

        /// <summary>
        /// BOSS3相关
        /// </summary>
        public const string BOSS3_REG_KEY = "BossAssistV3";
        public const string BOSS3_AUTOREG_RAR = "boss3autoreg.zip";
        public const string BOSS3_WINSRV_RAR = "bosshelper3.zip";
        public const string BOSS3_WINSRV_STARTUP_EXE = "BossHelperOfflineServer.exe";
        public const string BOSS3_AUTOREG_STARTUP_EXE = "BossHelper_autoregServer.exe";
        public const string BOSS3_REGTXT = "boss3reg.txt";
        public const string BOSS3_REGINI = "autoreg.ini";

        public const string POS_TEMP = "POS\\Temp4.0";


        /// <summary>
        /// eshop5DLL
        /// </summary>
        public static List<string> ESHOP5_DLL_LIST = new List<string>() { "EVMETOR.ESHOP5.APPLICATION.DLL", "EVMETOR.ESHOP5.WEBAPI.DLL", "EVMETOR.ESHOP5.WEB.DLL", "EVMETOR.ISHOP4.ESHOP4.DLL", "EVMETOR.ISHOP4.BLL.DLL", "EVMETOR.ISHOP4.WEBSERVICE.DLL" };
        /// <summary>
        /// brinoria6DLL
        /// </summary>
        public static List<string> BRINORIA6_DLL_LIST = new List<string>() { "JALVINO.BRINORIA6.APPLICATION.DLL", "JALVINO.BRINORIA6.WEBAPI.DLL", "EVMETOR.ISHOP4.ESHOP4.DLL", "JALVINO.BRINORIA6.ENTITY.DLL", "EVMETOR.ISHOP4.WEBSERVICE.DLL", "EVMETOR.ISHOP4.BLL.DLL" };
        /// <summary>
        /// eshopfs5DLL
        /// </summary>
        public static List<string> ESHOPFS5_DLL_LIST = new List<string>();

        /// <summary>
        /// Z升级包解压后的位置
        /// </summary>
        public static string ZIP_EXTRACT_POSITION = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, ConfigurationManager.AppSettings["MainBusinessSystemZipFile"].ToString().Split('.')[0]);

        /// <summary>
        /// 产品配置信息
        /// </summary>
        public static string APP_CODE = ConfigurationManager.AppSettings["AppCode"].ToString();
        /// <summary>
        /// Kept as text; it must be parsed before comparing with the integer ProductConst values.
        /// </summary>
        public static string PRODUCT_ID = ConfigurationManager.AppSettings["ProductID"].ToString();
        public static string PRODUCT_NAME = ConfigurationManager.AppSettings["ProductName"].ToString();
        public static string CURRENT_V = ConfigurationManager.AppSettings["Version"].ToString();

        /// <summary>
        /// BOSS3注册表及安装目录
        /// </summary>
        public static string BOSS3_REG_PATH = System.Environment.Is64BitOperatingSystem ? "HKEY_LOCAL_MACHINE\\SOFTWARE\\WOW6432Node\\EVMETOR\\sissboss3" : "HKEY_LOCAL_MACHINE\\SOFTWARE\\EVMETOR\\sissboss3";
        public static string BOSS3_ROOT = "BossAssist3";
        /// <summary>
        /// Takes the parent of the windir folder, so C:\Windows gives C:\, then appends Program
        /// Files (x86) on a 64-bit OS or Program Files otherwise. The check is on the OS, not the
        /// process, and the same rule builds AUTOMESSAGE_MULTIV_ROOTPATH. If windir is unset,
        /// GetDirectoryName returns null and Path.Combine throws during type initialization.
        /// </summary>
        public static string BOSS3_Install_ROOT =
            System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Environment.GetEnvironmentVariable("windir")),
            System.Environment.Is64BitOperatingSystem ? "Program Files (x86)\\evmetor\\BossAssist3" : "Program Files\\evmetor\\BossAssist3");


    }

    /// <summary>
    /// 产品AppCode（大写）
    /// </summary>
    public class AppCodeUpperEnum
    {
        /// <summary>
        /// eBeauty55 holds the dotted code EBEAUTY5.5, while the matching service-name prefix in
        /// StrContants uses an underscore, EBEAUTY5_5-, so the two can't be compared directly.
        /// </summary>
        public const string eShop5 = "ESHOP5";
        public const string eWeight5 = "EWEIGHT5";
        public const string eShopfs5 = "ESHOPFS5";
        public const string eBeauty55 = "EBEAUTY5.5";
        public const string brinoria6 = "BRINORIA6";
    }
}
