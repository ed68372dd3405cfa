/*
 * Passes one message at a time over a named pipe, or through an ini-file fallback. PipeSendData is
 * the pipe server and blocks until a reader connects, PipeGetData is the client with a connect
 * timeout, and PipeStop connects as a reader to release a server left waiting. When isPipe is
 * false, send and get store and take the message through Gfunc's local parameters in
 * RetailGlobal.InitFile, and PipeStop does nothing. PiperTimerEvent arms a one-shot timer whose
 * action runs alongside a blocking call, and Dispose stops that timer.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using System.Timers;

namespace EVMETOR.DownLoad.Sys
{
    /// <summary>
    /// 管道处理帮助类（服务端、客户端）
    /// </summary>
    public class PipeHelper : IDisposable
    {
        private System.Timers.Timer PipeTimer = null;
        public PipeHelper()
        {
            // The timer is created here but does nothing until PiperTimerEvent gives it an
            // interval and a handler.
            PipeTimer =new System.Timers.Timer();
        }

        /// <summary>
        /// 定时事件线程
        /// </summary>
        /// <param name="Interval">间隔（毫秒）</param>
        /// <param name="action">委托</param>
        public void PiperTimerEvent(int Interval, Action action)
        {
            // Interval is in milliseconds; 10000 fires ten seconds after the start.
            PipeTimer.Interval = Interval;
            // AutoReset false makes the timer fire once and then stay stopped.
            PipeTimer.AutoReset = false;
            // Each call adds one more handler to the same timer, so a second call on one instance
            // would run both actions at the next firing.
            PipeTimer.Elapsed += new System.Timers.ElapsedEventHandler((sender, e) =>
            {
                // Elapsed runs on a thread-pool thread, so the action runs while the caller is
                // still blocked inside a pipe call.
                action();
            });
            PipeTimer.Enabled = true;
            PipeTimer.Start();
        }
        /// <summary>
        /// pos是否同时运行
        /// </summary>
        private bool isPipe;
        /// <summary>
        /// 管道发送数据（服务器）
        /// </summary>
        /// <param name="pipeName">命名管道的名称</param>
        /// <param name="sbData">传递的数据</param>
        /// <returns></returns>
        public bool PipeSendData(string pipeName, StringBuilder sbData)
        {
            try
            {
                if (isPipe)
                {
                    // PipeDirection.Out makes this end write-only. WaitForConnection has no
                    // timeout and blocks until a client such as PipeGetData or PipeStop connects.
                    using (NamedPipeServerStream serverStream = new NamedPipeServerStream(pipeName, PipeDirection.Out))
                    {
                        serverStream.WaitForConnection();
                        using (StreamWriter writer = new StreamWriter(serverStream))
                        {
                            // AutoFlush sends the line as soon as it is written, before the writer
                            // and stream are disposed.
                            writer.AutoFlush = true;
                            var msg = sbData.ToString();
                            Gfunc.WriteEvmetorLog("传递消息，消息内容：{0}", msg);
                            writer.WriteLine(msg);
                        }
                        return true;
                    }
                }
                else
                {
                    // The message is stored under pipeName and the key msg; it replaces whatever
                    // was stored there before.
                    Gfunc.SetLocalSysParam(pipeName, "msg", sbData.ToString(), RetailGlobal.InitFile);
                    return true;
                }
            }
            catch (System.IO.IOException ex)
            {
                // Both catches log the same text and fall through to return false.
                Gfunc.WriteEvmetorLog("PipeSendData {0} {1} {2}", pipeName, 500, ex.Message);
            }
            catch (Exception ex)
            {
                Gfunc.WriteEvmetorLog("PipeSendData {0} {1} {2}", pipeName, 500, ex.Message);
            }
            return false;
        }

        public void PipeStop(string pipeName)
        {
            try
            {
                if (isPipe)
                {
                    // Only used on the pipe path; in fallback mode there is no waiting server to
                    // release.
                    using (var clientStream = new NamedPipeClientStream(".", pipeName,PipeDirection.In))
                    {
                        // Throws TimeoutException when no server is waiting within 300 ms, so
                        // there was nothing to release.
                        clientStream.Connect(300);
                        using (StreamReader reader = new StreamReader(clientStream))
                        {
                            // Reading the line takes the waiting message, which lets the server's
                            // send finish.
                            var sourceString = reader.ReadLine();
                            Gfunc.WriteEvmetorLog("PipeStop {0} {1} {2}", pipeName, 500,sourceString);
                        }
                    }
                }
            }
            catch (System.TimeoutException ex)
            {
                Gfunc.WriteEvmetorLog("PipeStop {0} {1} {2}", pipeName, 500, ex.Message);
            }
            catch (Exception ex)
            {
                Gfunc.WriteEvmetorLog("PipeStop {0} {1} {2}", pipeName, 500, ex.Message);
            }
        }
        /// <summary>
        /// 管道是否存在异常
        /// </summary>
        public bool PipeClientFail { get;private set; }
        /// <summary>
        /// 管道获取数据（客户端）
        /// </summary>
        /// <param name="pipeName">命名管道名称</param>
        /// <param name="timeout">超时（毫秒）</param>
        /// <returns></returns>
        public string PipeGetData(string pipeName, int timeout = 3000)
        {
            string sourceString = string.Empty;
            try
            {
                if (isPipe)
                {
                    //指定当前计算机的管道
                    using (NamedPipeClientStream clientStream = new NamedPipeClientStream(".", pipeName, PipeDirection.In))
                    {
                        // Throws TimeoutException when no server offers the pipe within timeout
                        // milliseconds.
                        clientStream.Connect(timeout);
                        using (StreamReader reader = new StreamReader(clientStream))
                        {
                            // ReadLine returns null if the writer closes without sending a line;
                            // callers treat null like empty.
                            sourceString = reader.ReadLine();
                            Gfunc.WriteEvmetorLog("获取消息，消息内容：{0}", sourceString);
                        }
                    }
                }
                else
                {
                    // An empty string is the default when nothing is stored.
                    var msg = Gfunc.GetLocalSysParam(pipeName, "msg", "", RetailGlobal.InitFile);
                    if (!string.IsNullOrWhiteSpace(msg))
                    {
                        // Clearing the stored value after reading it means each message is
                        // returned once; a blank value is left alone.
                        Gfunc.SetLocalSysParam(pipeName, "msg", "", RetailGlobal.InitFile);
                    }
                    return msg;
                }
            }
            catch (System.TimeoutException)
            {
                // A timeout is expected when no message is waiting, so it only sets the flag and
                // is not logged.
                PipeClientFail = true;
            }
            catch (Exception ex)
            {
                PipeClientFail = true;
                Gfunc.WriteEvmetorLog("PipeGetData {0} {1} {2} {3}", pipeName, timeout, ex.Message, ex.GetType().FullName);
            }
            // Empty after a timeout or other failure; callers check PipeClientFail to tell that
            // apart from a normal empty read.
            return sourceString;
        }
        public void Dispose()
        {
            // Disabling the timer first stops a pending one-shot action before the timer is
            // released.
            if (PipeTimer != null)
            {
                PipeTimer.Enabled = false;
                PipeTimer.Dispose();
            }
        }
    }
}
