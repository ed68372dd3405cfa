using System;
using System.IO;

namespace EVMETOR.ESHOP5.Common
{
    /// <summary>
    /// 日志：每类日志每天一个文件，写在程序目录的 Log 文件夹下。
    /// </summary>
    public static class Logger
    {
        private static readonly object _lock = new object();

        public static void Error(string message) { Write("Error", message); }
        public static void Error(Exception ex) { Write("Error", ex.ToString()); }
        public static void Error(string message, Exception ex) { Write("Error", message + "\r\n" + ex); }
        public static void Info(string message) { Write("Info", message); }
        public static void Warn(string message) { Write("Warn", message); }
        public static void LogError(string message) { Write("Error", message); }
        public static void LogNew(string message) { Write("Lock", message); }
        /// <summary>取餐大屏日志</summary>
        public static void Logbsg(string message) { Write("Bsg", message); }

        private static void Write(string kind, string message)
        {
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                lock (_lock)
                {
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, kind + "_" + DateTime.Now.ToString("yyyyMMdd") + ".log"),
                        DateTime.Now.ToString("HH:mm:ss.fff ") + message + Environment.NewLine);
                }
            }
            catch (IOException)
            {
            }
        }
    }
}
