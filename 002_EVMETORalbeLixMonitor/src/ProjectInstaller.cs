using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;
using EVMETOR.Common;

namespace EVMETOR.albeLix.Monitor
{
    /// <summary>
    /// 监控服务安装器（AssemblyInstaller 安装 albeLixMonitorService.exe 时使用）：本机系统账户、自动启动，
    /// 服务名取 albeLixConfig.ini 的 MonitorServiceName，监控中心按此名查找服务
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        public ProjectInstaller()
        {
            ServiceProcessInstaller processInstaller = new ServiceProcessInstaller();
            processInstaller.Account = ServiceAccount.LocalSystem;
            ServiceInstaller serviceInstaller = new ServiceInstaller();
            serviceInstaller.ServiceName = Gfunc.GetConfigValue("MonitorServiceName", "烘焙e家监控服务");
            serviceInstaller.StartType = ServiceStartMode.Automatic;
            Installers.Add(processInstaller);
            Installers.Add(serviceInstaller);
        }
    }
}
