using System.ServiceProcess;

namespace EVMETOR.albeLix.Monitor
{
    static class Program
    {
        /// <summary>
        /// 监控服务入口
        /// </summary>
        static void Main()
        {
            ServiceBase.Run(new ServiceBase[] { new AutoCheckService() });
        }
    }
}
