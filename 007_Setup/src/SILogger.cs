/*
 * Appends timestamped lines to LogFile.txt and exception records to ErrorFile.txt in the folder
 * held by the static LogPath, and reads the log back as one string. LogPath must be set before
 * use. WriteLog swallows every failure, including a null LogPath, for which Path.Combine throws.
 * WriteErrorFile and ReadLog let exceptions reach the caller.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.IO;

namespace Setup
{
    public class SILogger
    {
        private static string _logPath;

        public static string LogPath
        {
            get { return SILogger._logPath; }
            set { SILogger._logPath = value; }
        }

        public static void WriteErrorFile(Exception ex)
        {
            string errorLogFile = System.IO.Path.Combine(LogPath, "ErrorFile.txt");
            StreamWriter _logfile = null;
            try
            {
                #region Save Error Log

                // The file is opened in append mode with the system's default ANSI encoding. The
                // same encoding is used by WriteLog and ReadLog, so text reads back as written.
                _logfile = new StreamWriter(errorLogFile, true, Encoding.Default);
                _logfile.WriteLine("error:" + DateTime.Now.ToString() + ":" + ex.ToString());

                #endregion
            }
            finally
            {
                if (_logfile != null)
                {
                    _logfile.Close();
                    _logfile = null;
                }
            }

        }

        public static void WriteLog(string strinput)
        {
            try//如果安装路径错误则出错
            {
                //日志文件写到所选择的系统安装目录
                string stroutlogs = System.IO.Path.Combine(LogPath, "LogFile.txt");
                System.IO.StreamWriter _logfile = null;
                try
                {
                    _logfile = new System.IO.StreamWriter(stroutlogs, true, Encoding.Default);
                    // hh is the 12-hour clock and no AM/PM marker is written, so an entry at
                    // 14:05:09 shows the time as 02:05:09.
                    _logfile.WriteLine(DateTime.Now.ToString("yy-MM-dd hh:mm:ss") + ":" + strinput);
                }
                finally
                {
                    if (_logfile != null)
                    {
                        _logfile.Close();
                        _logfile = null;
                    }
                }
            }
            catch { }//错误了就不再执行
        }

        public static string ReadLog()
        {
            string logMaker = System.IO.Path.Combine(LogPath, "LogFile.txt");
            string msg = "";
            StreamReader _logFile = null;
            try
            {
                // A missing log file yields an empty string rather than an error.
                if (File.Exists(logMaker))
                {
                    _logFile = new StreamReader(logMaker, Encoding.Default);
                    msg = _logFile.ReadToEnd();
                }
            }
            finally
            {
                if (_logFile != null)
                {
                    _logFile.Close();
                    _logFile = null;
                }
            }
            return msg;
        }
    }
}
