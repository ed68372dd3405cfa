using System;
using System.Collections;
using System.Configuration.Install;
using System.ServiceProcess;
using System.Threading;

namespace EVMETOR.Common
{
    /// <summary>
    /// Windows服务的安装、卸载、启动和停止（与 EVMETOR.albeLix.Addition 的 FrmAddition 同一做法）
    /// </summary>
    public static class SIWinService
    {
        /// <summary>
        /// 判断服务是否存在（按服务名，不区分大小写）
        /// </summary>
        public static bool ServiceIsExisted(string serviceName)
        {
            foreach (ServiceController sc in ServiceController.GetServices())
            {
                if (sc.ServiceName.ToUpper().Equals(serviceName.ToUpper()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 安装服务：已存在时只启动，否则用程序集安装器安装后启动
        /// </summary>
        /// <param name="stateSaver">程序集安装中使用的状态表，可为null</param>
        /// <param name="filePath">可执行服务文件路径</param>
        /// <param name="serviceName">服务名称</param>
        public static void InstallService(IDictionary stateSaver, string filePath, string serviceName)
        {
            if (stateSaver == null) stateSaver = new Hashtable();
            bool isexisted;
            try
            {
                isexisted = ServiceIsExisted(serviceName);
            }
            catch (Exception)
            {
                isexisted = false;
            }
            if (isexisted)
            {
                StartService(serviceName);
                return;
            }
            using (AssemblyInstaller installer = new AssemblyInstaller(filePath, null))
            {
                installer.UseNewContext = true;
                installer.Install(stateSaver);
                installer.Commit(stateSaver);
            }
            Thread.Sleep(3000);
            StartService(serviceName);
        }

        /// <summary>
        /// 卸载服务（服务不存在时不处理）
        /// </summary>
        public static void UnInstallService(IDictionary stateSaver, string filePath, string serviceName)
        {
            AssemblyInstaller installer = new AssemblyInstaller();
            try
            {
                if (ServiceIsExisted(serviceName))
                {
                    installer.UseNewContext = true;
                    installer.Path = filePath;
                    installer.Uninstall(stateSaver);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("卸载服务失败\n" + ex.Message);
            }
            finally
            {
                installer.Dispose();
            }
        }

        /// <summary>
        /// 启动服务，未运行且不在启动中时启动并最多等待60秒
        /// </summary>
        public static void StartService(string serviceName)
        {
            ChangeStatus(serviceName, ServiceControllerStatus.Running);
        }

        /// <summary>
        /// 停止服务，运行中时停止并最多等待60秒
        /// </summary>
        public static void StopService(string serviceName)
        {
            ChangeStatus(serviceName, ServiceControllerStatus.Stopped);
        }

        private static void ChangeStatus(string serviceName, ServiceControllerStatus status)
        {
            if (!ServiceIsExisted(serviceName)) return;
            using (ServiceController sc = new ServiceController(serviceName))
            {
                try
                {
                    if (status == ServiceControllerStatus.Running)
                    {
                        if (sc.Status == ServiceControllerStatus.Running || sc.Status == ServiceControllerStatus.StartPending) return;
                        sc.Start();
                    }
                    else
                    {
                        if (sc.Status == ServiceControllerStatus.Stopped || sc.Status == ServiceControllerStatus.StopPending) return;
                        sc.Stop();
                    }
                    sc.WaitForStatus(status, TimeSpan.FromSeconds(60));
                }
                catch (Exception ex)
                {
                    FileOper.WriteLog("服务" + serviceName + "状态切换失败：" + ex.Message);
                }
            }
        }
    }
}
