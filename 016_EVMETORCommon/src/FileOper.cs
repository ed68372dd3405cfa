/*
 * Provides file utilities: an MD5 hex digest of a file, append-only text logs in a log folder
 * under the application base directory, and thin wrappers over the Win32 private-profile functions
 * that read and write INI keys. The two WriteLog overloads share one lock. The one-argument form
 * writes to a daily file and rethrows errors, while the named forms swallow every error.
 * DebugWriteLog writes only when Gfunc.IsDebug reports the debug flag, and it uses its own lock.
 * Gfunc and PubFunc read their configuration through GetLocalSysParam.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace EVMETOR.Common
{
    /// <summary>
    /// 文件操作
    /// </summary>
    public static class FileOper
    {
        /// <summary>
        /// The Win32 profile functions resolve a bare file name against the Windows directory
        /// rather than the working directory, so callers pass full paths.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32")]
        static extern long WritePrivateProfileString(string strSection, string strKey, string strVal, string strFilePath);

        [System.Runtime.InteropServices.DllImport("kernel32")]
        static extern int GetPrivateProfileString(string strSection, string strKey, string strDef, StringBuilder retVal, int intSize, string strfilePath);

        /// <summary>
        /// 文件MD5获取
        /// </summary>
        public static string GetFileMD5(string path)
        {
            try
            {
                // FileShare.Read lets other readers keep the file open, but this open fails while
                // another handle has the file open for writing.
                FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(file);
                string tmpStr = BitConverter.ToString(retVal);
                md5.Clear();
                file.Close();
                // BitConverter yields dash-separated uppercase pairs such as 0A-1B-…, and removing
                // the dashes leaves the 32-character hex digest.
                return tmpStr.Replace("-", "");
            }
            catch (Exception ex)
            {
                throw new Exception("获取文件MD5值出错！" + ex.Message);
            }
        }

        /// <summary>
        /// Shared by both WriteLog overloads, so their writes are serialized within this process
        /// only; other processes writing the same file are not coordinated.
        /// </summary>
        private static object tmp = new object();
        /// <summary>
        /// 写Log
        /// </summary>
        public static void WriteLog(string message)
        {
            try
            {
                lock (tmp)
                {
                    var logPath = AppDomain.CurrentDomain.BaseDirectory;
                    // When the base directory is empty, logPath stays empty and the file name
                    // below resolves against the current working directory.
                    if (!string.IsNullOrEmpty(logPath) && logPath.Trim() != "")
                    {
                        logPath = Path.Combine(logPath, "log");
                        if (!Directory.Exists(logPath))
                        {
                            Directory.CreateDirectory(logPath);
                        }
                    }
                    // One file per day, named log followed by the local date as yyyyMMdd. Each
                    // line is appended with a millisecond timestamp and a tab before the message.
                    string sFilePathName = System.IO.Path.Combine(logPath, "log" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
                    using (StreamWriter SW = new StreamWriter(sFilePathName, true, Encoding.UTF8))
                    {
                        SW.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\t" + message);
                        SW.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, for example a read-only log folder, propagates to the caller,
                // unlike in the other two writers.
                throw ex;
            }

        }

        /// <summary>
        /// 写自定义的Log文件
        /// </summary>
        /// <param name="message">记录日志的内容</param>
        /// <param name="logname">记录文件的文件名，该文件为.txt文件</param>
        public static void WriteLog(string message, string logname)
        {
            try
            {
                lock (tmp)
                {
                    var logPath = AppDomain.CurrentDomain.BaseDirectory;
                    if (!string.IsNullOrEmpty(logPath) && logPath.Trim() != "")
                    {
                        logPath = Path.Combine(logPath, "log");
                        if (!Directory.Exists(logPath))
                        {
                            Directory.CreateDirectory(logPath);
                        }
                    }
                    // This path is built from logPath, so it reaches the created folder whatever the
                    // current working directory is.
                    using (StreamWriter SW = new StreamWriter(System.IO.Path.Combine(logPath, logname + ".txt"), true, Encoding.UTF8))
                    {
                        SW.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\t" + message);
                        SW.Close();
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Kept separate from tmp, so DebugWriteLog and WriteLog can write the same logname file at
        /// the same time.
        /// </summary>
        private static object lockTmp = new object();
        /// <summary>
        /// 写自定义的Log文件 只有在模拟版时进行
        /// </summary>
        /// <param name="message">记录日志的内容</param>
        /// <param name="logname">记录文件的文件名，该文件为.txt文件</param>
        public static void DebugWriteLog(string message, string logname)
        {
            try
            {
                // IsDebug reads the AppConfig file on every call, so each debug log line also
                // costs an INI lookup. When the flag is off, nothing is written.
                if (!Gfunc.IsDebug()) return;
                lock (lockTmp)
                {
                    var logPath = AppDomain.CurrentDomain.BaseDirectory;
                    if (!string.IsNullOrEmpty(logPath) && logPath.Trim() != "")
                    {
                        logPath = Path.Combine(logPath, "log");
                        if (!Directory.Exists(logPath))
                        {
                            Directory.CreateDirectory(logPath);
                        }
                    }
                    using (StreamWriter SW = new StreamWriter(System.IO.Path.Combine(logPath, logname + ".txt"), true, Encoding.UTF8))
                    {
                        SW.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\t" + message);
                        SW.Close();
                    }
                }

            }
            catch
            {
            }
        }

        #region 用API函数读写ini配置配置文件

        /// <summary>
        /// 向配置文件中添加Section,Key,Value这里与配置文件中的Section等对应起来
        /// </summary>
        public static long SetLocalSysParam(string section, string key, string value, string filePath)
        {
            // Passes back what WritePrivateProfileString reports without checking it.
            return WritePrivateProfileString(section, key, value, filePath);   //调用API函数写ini配置文件
        }

        /// <summary>
        /// 从配置文件中读取Value
        /// </summary>
        public static string GetLocalSysParam(string section, string key, string def, string filePath)
        {
            const int bufferLong = 255;
            string ret = "";
            StringBuilder buffer = new StringBuilder(bufferLong);
            // The API copies at most 254 characters plus a terminator into the 255-character
            // buffer, so longer values come back truncated. A missing key, section or file yields
            // def.
            int bufferL = GetPrivateProfileString(section, key, def, buffer, bufferLong, filePath);
            ret = buffer.ToString();
            return ret;
        }

        #endregion
    }
}
