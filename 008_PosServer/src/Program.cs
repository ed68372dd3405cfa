/*
 * Enforces a single running instance of this Windows Forms program through a machine-wide named
 * mutex, then opens FrmDBInfo as the main form. Before Run, it wires two handlers for unhandled
 * exceptions: one for the UI thread and one for the application domain. Both handlers, and the
 * catch around Run, write the exception text through GLog.WriteLog. The mutex is taken in Main and
 * released by RelMutex, which runs from the ApplicationExit event.
 */
using System;
using System.Windows.Forms;
using PosServer.BLL;
using System.Threading;

namespace PosServer
{
    static class Program
    {
        /// <summary>
        /// Owned by the thread that ran Main from startup until exit; set to null when another
        /// instance already holds the name, and freed by RelMutex.
        /// </summary>
        private static Mutex appMutex;
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            ///*************创建应用程序进程**************/
            const string mutexName = "BossHelper_autouregServer";
            // The Global\ prefix puts the name in the machine-wide namespace, so a copy started
            // from another logon session also sees it.
            string mutexVistaName = @"Global\" + mutexName;
            string appName = "老板助手自动注册程序";
            bool createdNew;
            // Passing true asks to own the mutex at once; createdNew comes back false when the
            // name already exists, meaning another instance is running.
            appMutex = new Mutex(true, mutexVistaName, out createdNew);

            ///*************一个应用程序进程重复时的解决方法*********************/
            if (!createdNew)
            {
                // This instance never owned the mutex, so it only closes its handle and does not
                // release it.
                appMutex.Close();
                appMutex = null;
                MessageBox.Show(appName + "已开启，进程为" + mutexName + "！", "提示");
                return;
            }
            try
            {
                // This must come before any form is created; it routes exceptions on the UI thread
                // to the ThreadException event instead of the default error dialog.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                // Covers exceptions raised on other threads; this event only allows logging, and
                // the process still terminates after it runs.
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Registered before Run so that when the message loop ends, the single-instance
                // mutex is released for the next start.
                Application.ApplicationExit += new EventHandler(OnApplicationExit);
                // Blocks here until the form's message loop ends.
                Application.Run(new FrmDBInfo(0, null));
                return;
            }
            catch (Exception ex)
            {
                string message = "";
                // Exceptions escaping Run are formatted the same way as in
                // Application_ThreadException: the outer exception first, then one level of
                // InnerException, each part prefixed with the timestamp line.
                string addMessage = "出现应用程序未处理的异常：" + DateTime.Now.ToString() + "\r\n";
                if (ex != null)
                {
                    message = string.Format(addMessage + "异常类型：{0}\r\n异常消息：{1}\r\n异常信息：{2}\r\n",
                   ex.GetType().Name, ex.Message, ex.StackTrace);
                    if (ex.InnerException != null)
                    {
                        message += string.Format(addMessage + "InnerException异常类型：{0}\r\n异常消息：{1}\r\n异常信息：{2}\r\n",
                           ex.InnerException.GetType().Name, ex.InnerException.Message, ex.InnerException.StackTrace);
                    }
                }
                else
                {
                    message = string.Format("应用程序线程错误:{0}", ex);
                }
                GLog.WriteLog(message);
            }

        }
        /// <summary>
        /// 程序退出
        /// </summary>
        private static void OnApplicationExit(object sender, EventArgs e)
        {
            RelMutex();
        }
        /// <summary>
        /// 释放当前应用程序自身的进程
        /// </summary>
        public static void RelMutex()
        {
            try
            {
                if (appMutex != null)
                {
                    // ReleaseMutex comes before Close so the name is freed for the next instance;
                    // any exception, such as one from a thread that does not own the mutex, is
                    // swallowed so exit continues.
                    appMutex.ReleaseMutex();
                    appMutex.Close();
                }
            }
            catch (Exception)
            {
            }
        }
        #region private
        /// <summary>
        /// 应用程序线程异常处理
        /// Unhandle Winform application thread(UI) exception hanlder event
        /// </summary>
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            string message = "";
            string addMessage = "出现应用程序未处理的异常：" + DateTime.Now.ToString() + "\r\n";
            Exception ex = e.Exception;
            if (ex != null)
            {
                // Only one level of InnerException is logged; deeper causes are not walked.
                message = string.Format(addMessage + "异常类型：{0}\r\n异常消息：{1}\r\n异常信息：{2}\r\n",
               ex.GetType().Name, ex.Message, ex.StackTrace);
                if (ex.InnerException != null)
                {
                    message += string.Format(addMessage + "InnerException异常类型：{0}\r\n异常消息：{1}\r\n异常信息：{2}\r\n",
                       ex.InnerException.GetType().Name, ex.InnerException.Message, ex.InnerException.StackTrace);
                }
            }
            else
            {
                message = string.Format("应用程序线程错误:{0}", e);
            }
            GLog.WriteLog(message);
        }
        /// <summary>
        /// 应用程序域异常处理
        ///  Handle for application domain unhandled exception
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            string message = "";
            // ExceptionObject is typed object, so a thrown value that is not an Exception leaves
            // ex null, and the event args themselves are formatted instead.
            Exception ex = (e.ExceptionObject as Exception);
            string addMessage="出现应用程序未处理的异常：" + DateTime.Now.ToString() + "\r\n";
            if (ex != null)
            {
                // Unlike the UI-thread handler, this message leaves out the exception type name.
                message = string.Format(addMessage + "Application UnhandledException:{0};\n\r堆栈信息:{1}", ex.Message, ex.StackTrace);
                if (ex.InnerException != null)
                {
                    message += string.Format(addMessage + "InnerException异常类型：{0}\r\n异常消息：{1}\r\n异常信息：{2}\r\n",
                       ex.InnerException.GetType().Name, ex.InnerException.Message, ex.InnerException.StackTrace);
                }
            }
            else
            {
                message = string.Format("Application UnhandledError:{0}", e);
            }
            GLog.WriteLog(message);
        }
        #endregion
    }
}
