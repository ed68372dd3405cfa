using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace PosServer.BLL
{
    /// <summary>
    /// 程序日志：写在程序目录下的 log.txt
    /// </summary>
    public class GLog
    {
        private static readonly object _lock = new object();

        public static void WriteLog(string message)
        {
            try
            {
                lock (_lock)
                {
                    File.AppendAllText(Path.Combine(Application.StartupPath, "log.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + "\r\n", Encoding.UTF8);
                }
            }
            catch { }
        }
    }
}
