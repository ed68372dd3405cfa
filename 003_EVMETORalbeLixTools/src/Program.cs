using System;
using System.Windows.Forms;

namespace EVMETOR.albeLix.Tools
{
    static class Program
    {
        /// <summary>
        /// 系统监控中心入口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
        }
    }
}
