/*
 * Ensures a single running instance through a named system mutex, installs exit and exception
 * logging handlers, then starts the download form only when startup initialisation succeeds. The
 * mutex is held for the life of the process and closed on exit, so a second launch finds it
 * already created and returns at once. Process-wide exception handlers only write to the trace
 * log; they don't show or recover anything.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace EVMETOR.DownLoad
{
    static class Program
    {
        /// <summary>
        /// Name of the system-wide mutex; every instance must use the same string for the
        /// single-instance check to work.
        /// </summary>
        static string ProcessesName = "EVMETOR.ESHOP5.DownLoad";

        /// <summary>
        /// Kept in a static field so the mutex handle stays alive until the application exits.
        /// </summary>
        static Mutex appMutex;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args == null) { args = new string[0]; }
            bool r = false;
            // The out flag is true only when this call created the mutex, meaning no other
            // instance currently holds it.
            appMutex = new Mutex(true, ProcessesName, out r);
            if (!r)
            {
                // Another instance owns the mutex, so this one drops its handle and exits before
                // any UI is built.
                appMutex.Close();
                appMutex = null;
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\prilelix.XmlSerializers.dll");
            Application.ApplicationExit += new EventHandler(OnApplicationExit);
            // CatchException routes UI-thread exceptions to the ThreadException handler instead of
            // terminating at once.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            // The form is shown only when this initialisation returns true; otherwise Main ends
            // and the process exits quietly.
            var ifs = Load.LoadFactory.InitVar(args);
            if (ifs)
            {
                FrmEx frm = new FrmEx();
                Application.Run(frm);
            }
        }

        /// <summary>
        /// 程序退出调用事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void OnApplicationExit(object sender, EventArgs e)
        {
            // Null when this instance exited early after finding another instance running.
            if (appMutex != null)
            {
                appMutex.Close();
            }

            EVMETOR.Common.TraceHelper.WriteLine("时间：{0}，退出程序", DateTime.Now);
        }

        /// <summary>
        /// 线程非UI线程异常事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            EVMETOR.Common.TraceHelper.WriteLine(string.Format("时间：{0}，系统非UI线程异常异常退出 退出原因：" + e.IsTerminating.ToString(), DateTime.Now));
        }

        /// <summary>
        /// 线程UI线程异常事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            EVMETOR.Common.TraceHelper.WriteLine(string.Format("时间：{0}，系统UI线程异常退出 退出原因：{1}", DateTime.Now, e.Exception));
        }


    }
}
