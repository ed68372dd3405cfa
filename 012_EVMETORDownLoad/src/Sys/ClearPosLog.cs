/*
 * Deletes old files, such as logs, backups and history records, from a fixed series of folders
 * under the application directory. Deletion is based on each file's last-write time.
 * ClearPosLogThread reads the retention and interval settings from the local ini file and runs a
 * pass only when one is due. It then calls the directory-list overload, which works through each
 * folder in turn by calling the single-folder overload. A shared IsClearIng flag stops a second
 * pass from starting while one is running. The last-run date is written back only after a fully
 * successful pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EVMETOR.DownLoad.Sys
{
    using System.IO;
    using System.Windows.Forms;
    using EVMETOR.Common;
    using PubPromotionFunc.Commen;

    public class ClearPosLog : IClearPosLog
    {
        /// <summary>
        /// Backing field for the shared instance, created on first access through ClearLog.
        /// </summary>
        private static IClearPosLog _clearLog;
        /// <summary>
        /// 清除日志实例
        /// </summary>
        public static IClearPosLog ClearLog
        {
            get
            {
                if (_clearLog == null)
                {
                    _clearLog = new ClearPosLog();
                }
                return _clearLog;
            }
        }

        /// <summary>
        /// Set for the duration of ClearPosLogThread so that overlapping calls return without doing
        /// anything.
        /// </summary>
        private bool isClearIng = false;

        /// <summary>
        /// 是否正在清除
        /// </summary>
        public bool IsClearIng
        {
            get
            {
                return isClearIng;
            }
            private set
            {
                isClearIng = value;
            }
        }



        /// <summary>
        /// 清除POS日志
        /// </summary>
        /// <param name="persisDay">保留日志天数，多少天前之前的日志全部删除</param>
        /// <returns></returns>
        public bool OnClearPosLog(int persisDay = 90)
        {
            Gfunc.WriteEvmetorLog("清除前台日志，准备清除 二维码,条码历史数据 ", "ClearPosLog");
            string domianPath = System.Environment.CurrentDirectory + "\\Coupons\\";
            if (!this.OnClearPosLog(domianPath, "*.jpg", persisDay))
            {
                return false;
            }
            Gfunc.WriteEvmetorLog("清除前台日志，清除 二维码,条码历史数据 完成", "ClearPosLog");

            Gfunc.WriteEvmetorLog("清除前台日志，准备清除 小票流水日志文件，sale.db备份，salelog.db备份 ", "ClearPosLog");
            domianPath = Application.StartupPath + "\\databak\\";
            // The same databak folder is cleaned twice, first for text files and then for database
            // backups, and each pass can end the whole run.
            if (!this.OnClearPosLog(domianPath, "*.txt", persisDay))
            {
                return false;
            }
            Gfunc.WriteEvmetorLog("清除前台日志，清除 小票流水日志文件 完成", "ClearPosLog");
            if (!this.OnClearPosLog(domianPath, "*.db", persisDay))
            {
                return false;
            }
            Gfunc.WriteEvmetorLog("清除前台日志，清除 sale.db备份，salelog.db备份 完成", "ClearPosLog");


            Gfunc.WriteEvmetorLog("清除前台日志，准备清除 本地系统日志，小票打印日志，本地系统断网时间异常日志，数据下传异常日志，数据下传整体过程日志 文件 ", "ClearPosLog");
            domianPath = Application.StartupPath + "\\log\\";
            // The log folder is the only one searched recursively, so subfolders are cleaned too.
            if (!this.OnClearPosLog(domianPath, "*.txt", persisDay, true))
            {
                return false;
            }
            if (!this.OnClearPosLog(domianPath, "*.log", persisDay, true))
            {
                return false;
            }
            Gfunc.WriteEvmetorLog("清除前台日志，清除 本地系统日志，小票打印日志，本地系统断网时间异常日志，数据下传异常日志 文件 完成", "ClearPosLog");

            Gfunc.WriteEvmetorLog("清除前台日志，准备清除 下载流程日志 文件 ", "ClearPosLog");
            domianPath = string.Format("{0}\\{1}", Application.StartupPath, "mutexLog");
            if (!this.OnClearPosLog(domianPath, "*.txt", persisDay))
            {
                return false;
            }
            Gfunc.WriteEvmetorLog("清除前台日志，清除 下载流程日志 文件 完成", "ClearPosLog");

            Gfunc.WriteEvmetorLog("清除前台日志，准备清除 扫码付历史数据 文件 ", "ClearPosLog");
            domianPath = Application.StartupPath + "\\EvmetorPayHistoryOrder";
            if (!this.OnClearPosLog(domianPath, "*.txt", persisDay))
            {
                return false;
            }
            Gfunc.WriteEvmetorLog("清除前台日志，清除 扫码付历史数据 文件 完成", "ClearPosLog");

            Gfunc.WriteEvmetorLog("清除前台日志，准备清除 扫码付历史日志 文件 ", "ClearPosLog");
            domianPath = Application.StartupPath + "\\EvmetorPayLog";
            if (!this.OnClearPosLog(domianPath, "*.txt", persisDay))
            {
                return false;
            }
            Gfunc.WriteEvmetorLog("清除前台日志，清除 扫码付历史日志 文件 完成", "ClearPosLog");

            Gfunc.WriteEvmetorLog("清除前台日志，准备清除 传输日志 文件 ", "ClearPosLog");
            domianPath = Application.StartupPath + "\\transferLog";
            if (!this.OnClearPosLog(domianPath, "*.txt", persisDay))
            {
                return false;
            }
            Gfunc.WriteEvmetorLog("清除前台日志，清除 传输日志 文件 完成", "ClearPosLog");

            Gfunc.WriteEvmetorLog("清除前台日志，准备清除 客至日志 文件 ", "ClearPosLog");
            domianPath = Application.StartupPath + "\\KzLogs";
            if (!this.OnClearPosLog(domianPath, "*.txt", persisDay))
            {
                return false;
            }
            Gfunc.WriteEvmetorLog("清除前台日志，清除 客至日志 文件 完成", "ClearPosLog");

            return true;
        }
        /// <summary>
        /// 清除POS日志
        /// </summary>
        /// <param name="domianPath">清除日志文件目录</param>
        /// <param name="searchPattern">查询文件类型</param>
        /// <param name="persisDay">保留日志天数，多少天前之前的日志全部删除</param>
        /// <returns></returns>
        public bool OnClearPosLog(string domianPath, string searchPattern, int persisDay = 90, bool searchAll = false)
        {
            try
            {
                if (Directory.Exists(domianPath))
                {
                    SearchOption searchType = searchAll ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
                    DirectoryInfo directoryInfo = new DirectoryInfo(domianPath);
                    Gfunc.WriteEvmetorLog(string.Format("清除前台日志，路径[{0}]，文件类型[{1}]", directoryInfo.FullName, searchPattern), "ClearPosLog");
                    FileInfo[] fileinfos = directoryInfo.GetFiles(searchPattern, searchType);
                    if (fileinfos != null && fileinfos.Length > 0)
                    {
                        Gfunc.WriteEvmetorLog(string.Format("清除前台日志，路径[{0}]下[{1}]文件数量[{2}]", directoryInfo.FullName, searchPattern, fileinfos.Length), "ClearPosLog");
                        List<FileInfo> fileList = new List<FileInfo>(fileinfos);
                        // The cutoff is a midnight. For example, with persisDay 90, a file written
                        // late on the 91st day back is deleted, while one written on the 90th day
                        // back at 00:00 or later is kept.
                        DateTime currDate = DateTime.Today.AddDays(-persisDay).Date;
                        fileList = fileList.FindAll(f => f.LastWriteTime < currDate);
                        if (fileList != null && fileList.Count > 0)
                        {
                            string str = string.Format("清除前台日志，路径[{0}]下需要清除[{1}]文件数量[{2}]，保留时间[{3}]", directoryInfo.FullName, searchPattern, fileList.Count, currDate.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                            Gfunc.WriteEvmetorLog(str, "ClearPosLog");
                            foreach (FileInfo item in fileList)
                            {
                                try
                                {
                                    // The file may have disappeared since it was listed, so it is
                                    // checked again before deleting.
                                    if (item.Exists)
                                    {
                                        item.Delete();
                                    }
                                }
                                catch (Exception exc)
                                {
                                    Gfunc.WriteEvmetorLog(string.Format("清除前台日志，删除文件[{0}]错误：[{1};{2}]"
                                        , item.FullName
                                        , exc.Message
                                        , exc.StackTrace), "ClearPosLog");
                                    // One failed delete ends this folder at once and returns
                                    // false. Later files in the list stay, and the caller stops
                                    // the whole pass.
                                    return false;
                                }
                            }
                        }
                        else { Gfunc.WriteEvmetorLog(string.Format("清除前台日志，路径[{0}]下文件类型[{1}]，不存在时间[{2}]前文件", directoryInfo.FullName, searchPattern, currDate.ToString("yyyy-MM-dd HH:mm:ss.fff")), "ClearPosLog"); }
                    }
                    else
                    {
                        Gfunc.WriteEvmetorLog(string.Format("清除前台日志，路径[{0}]下无文件类型[{1}]", directoryInfo.FullName, searchPattern), "ClearPosLog");
                    }

                }
                else
                {
                    Gfunc.WriteEvmetorLog(string.Format("清除前台日志，路径[{0}]不存在", domianPath), "ClearPosLog");
                }
                return true;
            }
            catch (Exception exc)
            {
                Gfunc.WriteEvmetorLog(string.Format("清除前台日志，出现错误：[{0};{1}]"
                        , exc.Message
                        , exc.StackTrace), "ClearPosLog");
            }
            return false;
        }

        /// <summary>
        /// 清除POS日志线程
        /// </summary>
        public void ClearPosLogThread()
        {
            if (!IsClearIng)
            {
                try
                {
                    // The flag is raised before any work, and the finally block always lowers it,
                    // even when reading settings or deleting throws.
                    IsClearIng = true;
                    int persisDay = SIString.TryInt(Gfunc.GetLocalSysParam("sys", "ClearPosPersisDay", "0", RetailGlobal.InitFile));
                    //清除日志时间
                    int clearLogDay = SIString.TryInt(Gfunc.GetLocalSysParam("sys", "ClearPosLogDay", "0", RetailGlobal.InitFile));
                    if (persisDay != 0 && clearLogDay != 0)
                    {
                        DateTime currDateTime = DateTime.Now;
                        DateTime lastClearDate = SIString.TryDateTime(Gfunc.GetLocalSysParam("sys", "ClearPosLogDate", "1900-01-01", RetailGlobal.InitFile)).Value;
                        Gfunc.WriteEvmetorLog(string.Format("准备清除前台日志，每[{0}]天清除一次，保留[{1}]天日志，上一次清除日志时间[{2}]", clearLogDay, persisDay, lastClearDate.ToString("yyyy-MM-dd HH:mm:ss.fff")), "ClearPosLog");
                        // Only calendar dates are compared. For example, with clearLogDay 7 and
                        // the last clear at 18:00 on some day, the next pass is due at any time
                        // from seven days later.
                        if (currDateTime.Date >= lastClearDate.AddDays(clearLogDay).Date)
                        {
                            Gfunc.WriteEvmetorLog(string.Format("准备清除前台日志，保留日志[{0}]天，当前时间[{1}]", persisDay, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")), "ClearPosLog");
                            if (this.OnClearPosLog(persisDay))
                            {
                                // The run date is saved only on success, so a failed or partial
                                // pass is retried on the next call instead of waiting a full
                                // interval.
                                Gfunc.SetLocalSysParam("sys", "ClearPosLogDate", currDateTime.ToString("yyyy-MM-dd HH:mm:ss.fff"), RetailGlobal.InitFile);
                                Gfunc.WriteEvmetorLog(string.Format("清除前台日志完毕，当前时间[{0}]", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")), "ClearPosLog");
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    Gfunc.WriteEvmetorLog(string.Format("清除前台日志，出现错误：[{0};{1}]"
                            , exc.Message
                            , exc.StackTrace), "ClearPosLog");
                }
                finally
                {
                    IsClearIng = false;
                }

            }
        }
    }
}
