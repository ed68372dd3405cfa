using System.ServiceProcess;
using Microsoft.Win32;

namespace EVMETOR.AutoMess_SOLDABEX.Comm
{
    /// <summary>
    /// The Windows services of the product bindings ("Product-DBName", running WxMessageSend.exe),
    /// kept in the service manager's registry keys.
    /// </summary>
    public static class ServiceHelper
    {
        private const string ServicesKey = @"SYSTEM\CurrentControlSet\Services\";

        public static bool IsServiceExisted(string serviceName)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ServicesKey + serviceName))
            {
                return key != null;
            }
        }

        /// <summary>
        /// Points the service at the program and its arguments (each quoted), with the database
        /// as its description; startNow also starts it.
        /// </summary>
        public static void ConfigService(string serviceName, string description, string fileName, string[] args, bool startNow)
        {
            string imagePath = "\"" + fileName + "\"";
            foreach (string arg in args)
            {
                imagePath += " \"" + arg + "\"";
            }
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ServicesKey + serviceName))
            {
                key.SetValue("ImagePath", imagePath);
                key.SetValue("Description", description);
            }
            if (startNow)
            {
                using (ServiceController sc = new ServiceController(serviceName))
                {
                    sc.Start();
                }
            }
        }
    }
}
