using System.ServiceProcess;

namespace WxMessageSend
{
    static class Program
    {
        /// <summary>
        /// The service as ProductSettingMsg configures it: args are the service name
        /// ("Product-DBName") and "ProductName=..;ProductId=..;ExampleName=..;DBPort=..;DBName=..;
        /// Account=..;Password=..;Product=..".
        /// </summary>
        static void Main(string[] args)
        {
            ServiceBase.Run(new WxMessageService(args));
        }
    }
}
