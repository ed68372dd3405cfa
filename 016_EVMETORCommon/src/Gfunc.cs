/*
 * Central static holder for the application's INI-based settings and a few process-wide
 * identifiers. Before any member is used, the static constructor fixes InitFile to
 * albeLixConfig.ini beside the executing assembly. GetConfigValue and SaveConfigValue read and
 * write keys in that file's DBSet section through FileOper. IsDelegateVersion and IsDebug read
 * flags from an AppConfig file in the application base directory instead, and
 * FileOper.DebugWriteLog depends on IsDebug. Failures are logged rather than thrown, and the
 * readers then return their default or false.
 */
using System;
using System.Reflection;
using System.IO;

namespace EVMETOR.Common
{
    /// <summary>
    /// 公用函数类，包括：配置文件的读写操作等
    /// </summary>
    public class Gfunc
    {
        private static string _AppTitle = "烘焙e家系统监控中心";


        private static string _ProductID = "soldabex11";

        /// <summary>
        /// Public and settable, so assigning it later sends both GetConfigValue and SaveConfigValue
        /// to another file.
        /// </summary>
        public static string InitFile;
        static Gfunc()
        {
            // Location is the assembly's own file path, for example C:\app\x.dll. Keeping
            // everything up to the last directory separator gives C:\app\.
            string p = Assembly.GetExecutingAssembly().Location;
            // If Location is empty, LastIndexOf returns -1 and Remove(0) leaves an empty string.
            // The bare file name then stands alone, and the profile API resolves it against the
            // Windows directory.
            InitFile = p.Remove(p.LastIndexOf(Path.DirectorySeparatorChar) + 1) + "albeLixConfig.ini";//此配置文件中要包含一个节点才行
        }

        /// <summary>
        /// 读取值
        /// </summary>
        /// <param name="keyName">关键字名称</param>
        /// <param name="defaultValue">默认值</param>
        public static string GetConfigValue(string keyName, string defaultValue)
        {
            string keyValue = defaultValue;
            try
            {
                // A missing file, section or key already yields defaultValue from the API, so the
                // catch covers only exceptions.
                keyValue = FileOper.GetLocalSysParam("DBSet", keyName, defaultValue, InitFile);
            }
            catch (Exception ex)
            {
                FileOper.WriteLog(ex.Message);
            }
            return keyValue;
        }

        /// <summary>
        /// 保存配置值
        /// </summary>
        /// <param name="keyName">键名</param>
        /// <param name="value">值</param>
        public static void SaveConfigValue(string keyName, string value)
        {
            try
            {
                FileOper.SetLocalSysParam("DBSet", keyName, value, InitFile);
            }
            catch (Exception ex)
            {
                FileOper.WriteLog("SaveConfigValue:" + ex.Message);
            }
        }

        /// <summary>
        /// 系统标题
        /// </summary>
        public static string AppTitle
        {
            get { return _AppTitle; }
            set { _AppTitle = value; }
        }
        /// <summary>
        /// 产品ID
        /// </summary>
        public static string ProductID
        {
            get { return _ProductID; }
            set { _ProductID = value; }
        }

        /// <summary>
        /// 是否是分销调试版(代理商版)
        /// </summary>
        /// <returns></returns>
        public static bool IsDelegateVersion()
        {
            bool bResult = false;
            // BaseDirectory normally ends with a separator, so this path holds a doubled
            // backslash, which Windows path parsing accepts.
            string file = AppDomain.CurrentDomain.BaseDirectory + "\\AppConfig";
            try
            {
                if (File.Exists(file))
                {
                    string str = FileOper.GetLocalSysParam("SysManage", "DVer", "0", file).Trim();
                    // Only the exact text 1 after trimming enables the flag. Any other value, an
                    // absent key (which reads as the default 0) or an absent file leaves false.
                    if (str == "1")
                    {
                        bResult = true;
                    }
                }
            }
            catch (Exception ex)
            {
                FileOper.WriteLog(ex.Message);
            }
            return bResult;
        }

        /// <summary>
        /// 检查是否是模拟版,返回true表示为模拟版，返回false表示为正式版
        /// </summary>
        public static bool IsDebug()
        {
            bool bResult = false;
            string file = AppDomain.CurrentDomain.BaseDirectory + "\\AppConfig";
            try
            {
                if (File.Exists(file))
                {
                    // Same rule as IsDelegateVersion, but reads the DEBUG key of the same
                    // SysManage section.
                    string str = FileOper.GetLocalSysParam("SysManage", "DEBUG", "0", file).Trim();
                    if (str == "1")
                    {
                        bResult = true;
                    }
                }
            }
            catch (Exception ex)
            {
                FileOper.WriteLog(ex.Message);
            }
            return bResult;
        }
    }
}
