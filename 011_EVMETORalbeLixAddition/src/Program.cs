using System;

namespace EVMETOR.albeLix.Addition
{
    static class Program
    {
        /// <summary>
        /// 服务安装辅助程序：参数 "1|服务文件路径|服务名" 卸载服务，"2|服务文件路径|服务名" 安装并启动服务
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            using (new FrmAddition(args.Length > 0 ? args[0] : ""))
            {
            }
        }
    }
}
