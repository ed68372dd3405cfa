/*
 * Starts the Windows Forms application and picks a startup path from appOption. Because appOption
 * is fixed at 2, Main always runs the form from frmWelcome.GetInstance(). Value 0 would show an
 * up-to-date notice and exit, 1 would run frmUpgradeTool, and any other value would exit.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace EVMETOR.UpgradeTool
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Editing this literal is the only way to reach the other branches; it is not read
            // from configuration.
            int appOption = 2;
            if (appOption.Equals(0)) //输出当前服务版本
            {
                MessageBox.Show(string.Format("您安装的{0}产品已经是最新版本，无需升级！", ConfigurationManager.AppSettings["ProductName"]), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Application.Exit();
            }
            else if (appOption.Equals(1))//不带界面启动
            {
                Application.Run(new frmUpgradeTool());
            }
            else if (appOption.Equals(2))//带界面启动
            {
                Application.Run(frmWelcome.GetInstance());
            }
            else//直接退出，不启动
            {
                Application.Exit();
            }
        }
    }
}
