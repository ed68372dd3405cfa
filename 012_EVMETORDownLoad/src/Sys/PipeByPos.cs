/*
 * Runs three background loops that talk to a prilelix process started from the same folder, over
 * the same two pipe names PipeByDown uses. Create builds the threads and Execute starts them. A
 * watcher refreshes the cached isRunPOS flag every minute. The send loop writes the pending value
 * of SendCommand to the command pipe and clears it once written, and the receive loop reads the
 * data pipe and passes each line on to ActionByGet. Both delegates receive a flag, a status text
 * and the message.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace EVMETOR.DownLoad.Sys
{
    /// <summary>
    /// POS端传递消息至protal端
    /// </summary>
    public static class PipeByPos
    {
        /// <summary>
        /// Counterpart of PipeByDown. It watches the prilelix process in the same folder, sends on
        /// the command pipe and reads the data pipe.
        /// </summary>
        private static Thread threadRunPOS = null;
        /// <summary>
        /// 获取数据的线程
        /// </summary>
        private static Thread threadGetData = null;
        /// <summary>
        /// Runs SendData, which takes whatever SendCommand holds and writes it to the command pipe.
        /// </summary>
        private static Thread threadSendData = null;

        /// <summary>
        /// 进程名称
        /// </summary>
        private static string ProcessesName = "prilelix";
        /// <summary>
        /// 主进程是否正在运行
        /// </summary>
        private static bool isRunPOS = false;

        /// <summary>
        /// 定时线程
        /// </summary>
        public static void Create()
        {
            //判断POS是否存在的线程
            threadRunPOS = new Thread(new ThreadStart(IsRunPOSCallBack));
            // Background threads end with the process instead of keeping it alive.
            threadRunPOS.IsBackground = true;
            //获取数据线程
            threadGetData = new Thread(new ThreadStart(GetData));
            threadGetData.IsBackground = true;

            threadSendData = new Thread(new ThreadStart(SendData));
            threadSendData.IsBackground = true;
        }

        /// <summary>
        /// 主进程是否已运行
        /// </summary>
        /// <param name="isCheck"></param>
        /// <returns></returns>
        private static bool IsRunPOS(bool isCheck = false)
        {
            // filepath only feeds the log text; isExistsByProcess does the real match.
            string filepath = Path.Combine(Application.StartupPath, string.Format("{0}{1}", ProcessesName, ".exe"));
            // Keeping the old value means that only a change between running and stopped is
            // logged.
            bool isRunPOSOld = isRunPOS;
            // Without isCheck the loops get the cached flag; the watcher and a failed pipe read
            // pass true to refresh it.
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
        /// 主进程是否已运行的线程回调
        /// </summary>
        private static void IsRunPOSCallBack()
        {
            while (true)
            {
                // The first check runs at once, then every 60000 ms.
                IsRunPOS(true);
                //指定一分钟自动检查一次
                Thread.Sleep(60000);
            }
        }
        /// <summary>
        /// 判断是POS是否运行
        /// </summary>
        /// <returns></returns>
        private static bool isExistsByProcess()
        {
            // Only the prilelix.exe in this program's folder counts, compared ignoring case.
            string filepath = Path.Combine(Application.StartupPath, string.Format("{0}{1}", ProcessesName, ".exe"));
            // GetProcessesByName matches the name without its .exe extension, so only the path
            // check below tells copies in other folders apart.
            Process[] process = Process.GetProcessesByName(ProcessesName);
            bool flag = false;
            if (process != null && process.Length > 0)//implies that process is running
            {
                string processFilePath;
                foreach (Process pro in process)
                {
                    try
                    {
                        processFilePath = pro.MainModule.FileName;
                    }
                    catch (Exception)
                    {
                        // The process exited or its module cannot be read; skip it.
                        continue;
                    }
                    if (filepath.Equals(processFilePath, StringComparison.InvariantCultureIgnoreCase))
                    {
                        // One match is enough, so the loop stops at the first one.
                        flag = true;
                        break;
                    }
                }

            }

            return flag;
        }

        /// <summary>
        /// 执行
        /// </summary>
        public static void Execute()
        {
            // Throws NullReferenceException if Create has not run, and ThreadStateException on a
            // second call.
            threadRunPOS.Start();
            threadGetData.Start();
            threadSendData.Start();
        }


        /// <summary>
        /// 数据发送的委托
        /// </summary>
        public static Action<bool, string, string> ActionBySend;
        /// <summary>
        /// 发送数据
        /// </summary>
        private static void SendAction(bool arg1, string arg2, string arg3)
        {
            // An unset delegate is skipped silently here, unlike the throwing wrappers in
            // PipeByDown.
            if (ActionBySend != null)
            {
                ActionBySend(arg1, arg2, arg3);
            }
        }
        /// <summary>
        /// 数据获取的委托
        /// </summary>
        public static Action<bool, string, string> ActionByGet;
        /// <summary>
        /// 获取数据
        /// </summary>
        private static void GetAction(bool arg1, string arg2, string arg3)
        {
            if (ActionByGet != null)
            {
                ActionByGet(arg1, arg2, arg3);
            }
        }

        /// <summary>
        /// Holds at most one pending command; setting a new value before SendData has written the
        /// old one replaces it.
        /// </summary>
        private static string _sendCommand = string.Empty;
        public static string SendCommand
        {
            get { return _sendCommand; }
            // The setter blocks the calling thread for 100 ms, the same length as one SendData
            // pass.
            set { _sendCommand = value; Thread.Sleep(100); }
        }

        /// <summary>
        /// 管道命令
        /// </summary>
        private static string sendPipName = "EVMETOR.Download.eShop5.command";
        /// <summary>
        /// 锁
        /// </summary>
        private static object lockCommand = new object();

        /// <summary>
        /// 发送数据
        /// </summary>
        private static void SendData()
        {
            bool retryflag = true;
            while (retryflag)
            {
                // Uses the cached flag only; while it is false, a pending command simply waits in
                // SendCommand.
                if (IsRunPOS())//检查POS的状态
                {
                    string data = string.Empty;
                    try
                    {
                        lock (lockCommand)
                        {
                            PipeHelper pipe = new PipeHelper();
                            // A blank value means no command is pending, so the pass does nothing.
                            data = SendCommand;
                            if (!string.IsNullOrWhiteSpace(data))
                            {
                                ActionBySend(false, string.Format("准备发送信息 {0} ", data), data);
                                // The one-shot timer fires 10000 ms later on a pool thread. If
                                // SendCommand is still non-blank then, PipeStop connects as a
                                // reader and takes the message itself to release the blocked send;
                                // the message is then reported as stopped and the process is
                                // rechecked.
                                pipe.PiperTimerEvent(10000, () =>
                                {
                                    //父调用已终止
                                    if (!string.IsNullOrWhiteSpace(SendCommand))
                                    {
                                        pipe.PipeStop(sendPipName);
                                        ActionBySend(true, string.Format("信息 {0} 已终止", data), data);
                                        IsRunPOS(true);
                                    }
                                });
                                // Blocks until a reader connects; false means an I/O failure, and
                                // the command then stays in SendCommand for the next pass.
                                bool flag = pipe.PipeSendData(sendPipName, new System.Text.StringBuilder(data));
                                if (flag)
                                {
                                    ActionBySend(true, string.Format("信息 {0} 已发送", data), data);
                                    // Clears the pending command only if it is still this same
                                    // string instance; a command set meanwhile, even one with
                                    // equal text, is kept for the next pass.
                                    Interlocked.CompareExchange(ref _sendCommand, string.Empty, data);
                                }
                                // The end marker goes out after every attempt, whether or not the
                                // send succeeded.
                                ActionBySend(true, "发送信息结束", "end");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Gfunc.WriteEvmetorLog(ex);
                        // Any exception ends this loop and its thread for good.
                        retryflag = false;
                    }
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// 管道数据
        /// </summary>
        private static string getPipName = "EVMETOR.Download.eShop5.data";
        /// <summary>
        /// 锁
        /// </summary>
        private static object lockGetData = new object();
        /// <summary>
        /// 获取数据
        /// </summary>
        private static void GetData()
        {
            bool retryflag = true;
            while (retryflag)
            {
                if (IsRunPOS())//检查POS的状态
                {
                    string data = string.Empty;
                    try
                    {
                        lock (lockGetData)
                        {
                            PipeHelper pipe = new PipeHelper();
                            // Waits up to the default 3000 ms for the other side to write a line.
                            data = pipe.PipeGetData(getPipName);
                            if (!string.IsNullOrWhiteSpace(data))
                            {
                                // A null or blank read is not forwarded, so ActionByGet sees only
                                // real messages.
                                ActionByGet(true, string.Format("信息 {0} 已接收", data), data);
                            }
                            // A failed connect forces a process recheck, so a stopped prilelix
                            // turns the flag false and pauses this loop.
                            if (pipe.PipeClientFail)
                            {
                                IsRunPOS(true);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Gfunc.WriteEvmetorLog(ex);
                        retryflag = false;
                    }
                }
                Thread.Sleep(100);
            }
        }
        /// <summary>
        /// 清理资源
        /// </summary>
        public static void Disposable()
        {
            // Null threads, from a missing Create, are skipped; the order is receive loop, send
            // loop, watcher.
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
