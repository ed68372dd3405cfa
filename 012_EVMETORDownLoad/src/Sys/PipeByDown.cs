/*
 * Runs three background loops that connect this program with a POS.net process started from the
 * same folder. Create builds the threads and Execute starts them, so Create has to come first. A
 * watcher refreshes the shared isRunPOS flag once a minute. The command loop and the data loop
 * read that cached flag every 100 ms and only use the pipes while it is true. The command loop
 * reads lines from the command pipe and hands them to ActionByCommand, while the data loop asks
 * ActionBySend for a payload and writes it to the data pipe, so both delegates must be set before
 * the loops need them.
 */
using EVMETOR.DownLoad.Load;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace EVMETOR.DownLoad.Sys
{
    /// <summary>
    /// 由管道POSDownload来通知和执行命令
    /// </summary>
    public static class PipeByDown
    {
        /// <summary>
        /// Runs IsRunPOSCallBack, the only loop that rechecks the process on a fixed schedule; the
        /// other two loops only read the cached flag.
        /// </summary>
        private static Thread threadRunPOS = null;
        /// <summary>
        /// 获取命令的线程
        /// </summary>
        private static Thread threadGetData = null;
        /// <summary>
        /// 发送数据的线程
        /// </summary>
        private static Thread threadSendData = null;
        /// <summary>
        /// POS的名称（进程）
        /// </summary>
        private static string ProcessesName = "POS.net";
        /// <summary>
        /// POS是否已启动
        /// </summary>
        private static bool isRunPOS = false;

        /// <summary>
        /// 定时线程
        /// </summary>
        public static void Create()
        {
            //判断POS是否存在的线程
            threadRunPOS = new Thread(new ThreadStart(IsRunPOSCallBack));
            // Background threads do not keep the process alive, so when every foreground thread
            // has ended these loops stop with it.
            threadRunPOS.IsBackground = true;
            //获取命令的线程
            threadGetData = new Thread(new ThreadStart(GetCommand));
            threadGetData.IsBackground = true;
            //发送数据的线程
            threadSendData = new Thread(new ThreadStart(SendData));
            threadSendData.IsBackground = true;
        }

        /// <summary>
        /// 执行
        /// </summary>
        public static void Execute()
        {
            // Throws NullReferenceException if Create has not run, and ThreadStateException on a
            // second call, because a Thread can be started only once.
            threadRunPOS.Start();
            threadGetData.Start();
            threadSendData.Start();
        }

        /// <summary>
        /// POS是否已运行
        /// </summary>
        /// <param name="isCheck"></param>
        /// <returns></returns>
        public static bool IsRunPOS(bool isCheck = false)
        {
            // filepath is used only in the log text; the real check is in isExistsByProcess.
            string filepath = Path.Combine(Application.StartupPath, string.Format("{0}{1}", ProcessesName, ".exe"));
            // The previous value is kept so that only a change is logged; for example, checking
            // every minute while POS keeps running writes the started line just once.
            bool isRunPOSOld = isRunPOS;
            // Without isCheck the cached flag is returned unchanged, which is cheap enough for the
            // 100 ms loops; only the watcher and a failed pipe read pass true.
            if (isCheck)
            {
                isRunPOS = isExistsByProcess();
            }
            if (isRunPOS != isRunPOSOld)
            {
                if (isRunPOS)
                {
                    Gfunc.WriteEvmetorLog("应用程序{0}已启动", filepath);
                }
                else
                {
                    Gfunc.WriteEvmetorLog("应用程序{0}未启动", filepath);
                }
            }
            return isRunPOS;
        }
        /// <summary>
        /// POS是否已运行的线程回调
        /// </summary>
        private static void IsRunPOSCallBack()
        {
            while (true)
            {
                // The first check runs as soon as the thread starts, then again every 60000 ms.
                IsRunPOS(true);
                //指定一分钟自动检查一次
                Thread.Sleep(60000);
            }
        }
        /// <summary>
        /// 判断POS是否运行
        /// </summary>
        /// <returns></returns>
        private static bool isExistsByProcess()
        {
            // Only a process whose main module is exactly this path counts, so a POS.net started
            // from another folder is ignored; the case-insensitive comparison lets
            // C:\App\pos.net.exe match C:\App\POS.net.exe.
            string filepath = Path.Combine(Application.StartupPath, string.Format("{0}{1}", ProcessesName, ".exe"));
            Process[] process = Process.GetProcessesByName(ProcessesName);
            bool flag = false;
            if (process != null && process.Length > 0)//implies that process is running
            {
                string processFilePath;
                foreach (Process pro in process)
                {
                    try
                    {
                        // Reading MainModule can throw, for example when access is denied or the
                        // process has already exited; such a process is simply not counted.
                        processFilePath = pro.MainModule.FileName;
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    if (filepath.Equals(processFilePath, StringComparison.InvariantCultureIgnoreCase))
                    {
                        // The first matching process is enough, so the search stops there.
                        flag = true;
                        break;
                    }
                }

            }

            return flag;
        }

        /// <summary>
        /// 命令委托
        /// </summary>
        public static Func<string, bool> ActionByCommand;

        /// <summary>
        /// 执行命令
        /// </summary>
        /// <returns></returns>
        private static bool CommandAction(string arg1)
        {
            // When the delegate is unset, this throws, and the catch in GetCommand then ends that
            // loop for good.
            if (ActionByCommand != null)
            {
                return ActionByCommand(arg1);
            }
            else
            {
                throw new NotSupportedException("ActionByCommand 不存在");
            }
        }

        /// <summary>
        /// 发送数据的委托
        /// </summary>
        public static Func<GetSendResult> ActionBySend;

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <returns></returns>
        private static GetSendResult SendAction()
        {
            // SendData calls this on every 100 ms pass while POS is running, so an unset delegate
            // stops the data loop on its first such pass.
            if (ActionBySend != null)
            {
                return ActionBySend();
            }
            else
            {
                throw new NotSupportedException("ActionBySend 不存在");
            }
        }
        /// <summary>
        /// 管道命令
        /// </summary>
        private static string cmdPipName = "EVMETOR.Download.eShop5.command";
        /// <summary>
        /// 锁
        /// </summary>
        private static object lockCommand = new object();
        /// <summary>
        /// 获取命令
        /// </summary>
        private static void GetCommand()
        {
            // retryflag only turns false in the catch: after any exception the loop exits and the
            // thread ends, and nothing in this class starts it again.
            bool retryflag = true;
            while (retryflag)
            {
                if (IsRunPOS())//检查POS的状态
                {
                    string data = string.Empty;
                    try
                    {
                        lock (lockCommand)
                        {
                            // A new PipeHelper on each pass gives a fresh PipeClientFail flag, so
                            // a failure refers only to this read.
                            PipeHelper pipe = new PipeHelper();
                            // Waits up to PipeGetData's default 3000 ms for a writer and returns
                            // an empty or null string when nothing arrives.
                            data = pipe.PipeGetData(cmdPipName);
                            #region PipeCallBack
                            if (pipe.PipeClientFail)
                            {
                                // A failed read forces a process recheck, so if POS has exited the
                                // flag turns false and this loop idles until the watcher sees POS
                                // again.
                                IsRunPOS(true);
                            }
                            #endregion
                            if (!string.IsNullOrWhiteSpace(data))
                            {
                                Gfunc.WriteEvmetorLog("GetCommand {0}", data);
                                // The delegate's result only decides whether success is logged; a
                                // false return is not retried, and the next pass reads a new
                                // command.
                                bool flag = CommandAction(data);
                                if (flag)
                                {
                                    Gfunc.WriteEvmetorLog("已执行命令 {0}", data);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Gfunc.WriteEvmetorLog(ex);
                        retryflag = false;
                    }
                }
                // The pause also runs while POS is not running, so the idle loop checks the flag
                // ten times a second instead of spinning.
                Thread.Sleep(100);
            }
        }
        /// <summary>
        /// 管道数据
        /// </summary>
        private static string sendPipName = "EVMETOR.Download.eShop5.data";
        /// <summary>
        /// 锁
        /// </summary>
        private static object lockSendData = new object();
        /// <summary>
        /// 发送数据
        /// </summary>
        private static void SendData()
        {
            bool retryflag = true;
            while (retryflag)
            {
                if (IsRunPOS())//检查POS的状态
                {
                    string data = string.Empty;
                    try
                    {
                        lock (lockSendData)
                        {
                            PipeHelper pipe = new PipeHelper();
                            // The delegate is polled on every pass; a null result or IsSend false
                            // means there is nothing to send now.
                            GetSendResult sendResult = SendAction();
                            if (sendResult != null)
                            {
                                if (sendResult.IsSend)
                                {
                                    data = sendResult.Data;
                                    if (!string.IsNullOrWhiteSpace(data))
                                    {
                                        Gfunc.WriteEvmetorLog("将传递信息 {0}", data);
                                        // PipeSendData below blocks until a reader connects, and
                                        // this one-shot 10000 ms timer runs meanwhile on a pool
                                        // thread. If a fresh poll still wants to send, PipeStop
                                        // connects as a reader to release that wait, so the
                                        // message is taken by PipeStop instead of POS, and POS is
                                        // rechecked.
                                        pipe.PiperTimerEvent(10000, () =>
                                        {
                                            GetSendResult timerResult = SendAction();
                                            if (timerResult != null)
                                            {
                                                // If the timer fires before the send returns,
                                                // sendResult is replaced, so OnSendAction below is
                                                // called on the newer result, not on the one whose
                                                // data was written.
                                                sendResult = timerResult;
                                            }
                                            //父调用终止
                                            if (timerResult != null && timerResult.IsSend)
                                            {
                                                pipe.PipeStop(sendPipName);
                                                Gfunc.WriteEvmetorLog("信息已中止 {0}", data);
                                                IsRunPOS(true);
                                            }
                                        });
                                        bool flag = false;
                                        // False means the write failed; OnSendAction gets that
                                        // outcome, and its own return value replaces it and
                                        // decides the log line.
                                        flag = pipe.PipeSendData(sendPipName, new System.Text.StringBuilder(data));
                                        flag = sendResult.OnSendAction(flag);
                                        if (flag)
                                        {
                                            Gfunc.WriteEvmetorLog("信息已传递 {0}", data);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Gfunc.WriteEvmetorLog(ex);
                        retryflag = false;
                    }
                }
                // Same 100 ms pacing as the command loop, also while POS is not running.
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// 清理资源
        /// </summary>
        public static void Disposable()
        {
            // Threads that Create never built are null and skipped; the order is command loop,
            // data loop, then watcher.
            try
            {
                if (threadGetData != null)
                {
                    threadGetData.Abort();
                }
                if (threadSendData != null)
                {
                    threadSendData.Abort();
                }
                if (threadRunPOS != null)
                {
                    threadRunPOS.Abort();
                }
            }
            catch (Exception ex)
            {
                Gfunc.WriteEvmetorLog(ex.Message);
            }
        }
    }
}
