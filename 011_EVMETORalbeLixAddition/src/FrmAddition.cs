/*
 * Installs or uninstalls a Windows service executable through AssemblyInstaller when the form is
 * built with a pipe-separated argument string of action code, file path and service name. Both
 * paths first look up the name with ServiceIsExisted. Uninstalling only runs if the service is
 * found. Installing registers and commits the service when it is absent, or just starts it when it
 * exists but is stopped. After a start request, StartService polls the status once a second for up
 * to sixty seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Threading;

namespace EVMETOR.albeLix.Addition
{
    public partial class FrmAddition : Form
    {
        public FrmAddition()
        {
            InitializeComponent();
        }

        /// <summary>
        /// strArgs is expected as "action|path|name"; for example "2|svc.exe|Svc" installs Svc from
        /// svc.exe. An empty string does nothing, and action codes other than "1" or "2" are
        /// ignored.
        /// </summary>
        public FrmAddition(string strArgs)
        {
            InitializeComponent();
            if (strArgs != "")
            {
                // For codes 1 and 2 the string must split into at least three parts, otherwise
                // indexing strArg[1] or strArg[2] throws IndexOutOfRangeException.
                string[] strArg = strArgs.Split('|');
                if (strArg[0] == "1")    //卸载服务
                {
                    // A new empty Hashtable is passed, but UnInstallService never reads its
                    // stateSaver argument.
                    UnInstallService(new Hashtable(), strArg[1], strArg[2]);
                }
                else if (strArg[0] == "2")   //安装服务
                {
                    installService(new Hashtable(), strArg[1], strArg[2]);
                }
            }
        }
        #region 判断服务是否存在
        /// <summary>
        /// 判断服务是否存在
        /// </summary>
        /// <param name="serviceName">服务名称</param>
        /// <returns>结果</returns>
        public static bool ServiceIsExisted(string serviceName)
        {
            ServiceController[] services = ServiceController.GetServices();

            foreach (ServiceController sc in services)
            {
                // Both names are upper-cased, so "myservice" matches "MyService"; a null
                // serviceName throws NullReferenceException here.
                if (sc.ServiceName.ToUpper().Equals(serviceName.ToUpper()))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 卸载服务 +void UnInstallService(IDictionary stateSaver, string filePath, string serviceName)
        /// <summary>
        /// 卸载服务
        /// </summary>
        /// <param name="stateSaver">程序集安装中使用的 System.Collections.IDictionary 实现</param>
        /// <param name="filePath">可执行服务文件路径</param>
        /// <param name="serviceName">服务名称</param>
        private static void UnInstallService(IDictionary stateSaver, string filePath, string serviceName)
        {
            AssemblyInstaller installer = new AssemblyInstaller();
            try
            {
                // When no service has this name, the method returns without touching the
                // installer.
                if (ServiceIsExisted(serviceName))
                {
                    installer.UseNewContext = true;
                    installer.Path = filePath;
                    installer.Uninstall(null);
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception holding only the inner message
                // text, so the original exception type is not kept.
                throw new Exception("御载服务失败\n" + ex.Message);
            }
            finally
            {
                installer.Dispose();
                GC.Collect();
                GC.Collect(1);
            }
        }
        #endregion

        #region 安装服务 +void installService(IDictionary stateSaver, string filePath, string serviceName)
        /// <summary>
        /// 安装服务
        /// </summary>
        /// <param name="stateSaver">程序集安装中使用的 System.Collections.IDictionary 实现</param>
        /// <param name="filePath">可执行服务文件路径</param>
        /// <param name="serviceName">服务名称</param>
        private static void installService(IDictionary stateSaver, string filePath, string serviceName)
        {
            try
            {
                bool isexisted = ServiceIsExisted(serviceName);
                if (!isexisted)
                {
                    InstallWinService(stateSaver, filePath, serviceName);
                }
                else
                {
                    ServiceController sc = new ServiceController(serviceName);
                    try
                    {
                        // Start is only requested when the service is neither Running nor
                        // StartPending. Any exception from Start or StartService is caught and
                        // ignored.
                        if (sc != null && sc.Status != ServiceControllerStatus.Running && sc.Status != ServiceControllerStatus.StartPending)
                        {
                            sc.Start();
                            // StartService reads the status again with its own controller, so
                            // after this Start it usually sees StartPending or Running and does
                            // not start the service a second time.
                            StartService(serviceName);
                        }
                    }
                    catch (Exception)
                    { }
                    finally
                    {
                        sc.Dispose();
                    }
                }
            }

            catch (Exception)
            {
                ///安装服务
                InstallWinService(stateSaver, filePath, serviceName);
            }
        }
        #endregion

        #region 安装服务
        /// <summary>
        /// 安装服务
        /// </summary>
        /// <param name="stateSaver">程序集安装中使用的 System.Collections.IDictionary 实现</param>
        /// <param name="filePath">可执行文件路径</param>
        /// <param name="serviceName">服务名称</param>
        private static void InstallWinService(IDictionary stateSaver, string filePath, string serviceName)
        {
            // Install fills stateSaver, and Commit reads that same dictionary, so Commit has to
            // come after Install and receive the same object.
            using (AssemblyInstaller installer = new AssemblyInstaller(filePath, null))
            {
                installer.UseNewContext = true;
                installer.Path = filePath;
                installer.Install(stateSaver);
                installer.Commit(stateSaver);
                installer.Dispose();
            }

            ////安装后启动一下服务
            Thread.Sleep(3000);
            // The start request is made after a fixed three-second wait, and a failing Start, such
            // as when the service is already running, is swallowed.
            ServiceController sc = new ServiceController(serviceName);
            try
            {
                sc.Start();
            }
            catch (Exception)
            { }
            finally
            {
                sc.Dispose();
            }
            // StartService then does the status polling, which this method does not do itself.
            StartService(serviceName);
        }
        #endregion

        #region 服务是否启动 +void StartService()
        /// <summary>
        /// 服务启动，如果服务未运行且不在启动中，则启动服务并最多等待60秒检查服务状态
        /// </summary>
        /// <param name="serviceName">服务名称</param>
        public static void StartService(string serviceName)
        {
            // A name that does not match any installed service leaves the method without doing
            // anything.
            if (ServiceIsExisted(serviceName))
            {
                ServiceController sc = new ServiceController(serviceName);
                try
                {
                    if (sc.Status != ServiceControllerStatus.Running && sc.Status != ServiceControllerStatus.StartPending)
                    {
                        sc.Start();
                        // Refresh is needed because ServiceController caches Status. If Running is
                        // still not seen at i == 59, after about sixty seconds, the timeout
                        // exception is thrown but caught just below, so callers get no sign of it.
                        for (int i = 0; i < 60; i++)
                        {
                            sc.Refresh();
                            System.Threading.Thread.Sleep(1000);
                            if (sc.Status == ServiceControllerStatus.Running) break;
                            if (i == 59) throw new Exception("服务启动失败，处理超时！");
                        }
                    }
                }
                catch (Exception)
                { }
                finally
                {
                    sc.Dispose();
                }
            }
        }
        #endregion
    }
}
