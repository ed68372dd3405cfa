using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace EVMETOR.Common
{
    /// <summary>
    /// 运行日志：写入程序目录 log\DownLoad{yyyyMMdd}.txt（由清除日志按天数清理）
    /// </summary>
    public static class TraceHelper
    {
        private static readonly object _lock = new object();

        public static void WriteLine(string format, params object[] args)
        {
            string msg = format;
            if (args != null && args.Length > 0)
            {
                try { msg = string.Format(format, args); }
                catch (FormatException) { msg = format + " " + string.Join(" ", args); }
            }
            Write(msg);
        }

        public static void WriteLine(object msg)
        {
            IEnumerable list = msg as IEnumerable;
            Write(list != null && !(msg is string) ? string.Join("\t", list.Cast<object>()) : Convert.ToString(msg));
        }

        private static void Write(string msg)
        {
            try
            {
                lock (_lock)
                {
                    string dir = Path.Combine(Application.StartupPath, "log");
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, "DownLoad" + DateTime.Now.ToString("yyyyMMdd") + ".txt"),
                        DateTime.Now.ToString("HH:mm:ss.fff") + " " + msg + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch (IOException) { }
        }
    }
}
