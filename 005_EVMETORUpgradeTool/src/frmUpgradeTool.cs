/*
 * Declares callback delegate types for status text, the progress bar, the speed indicator, log
 * text and message boxes, the UpgradeMode enum, and a hidden launcher form. frmUpgradeTool starts
 * minimized and off the taskbar. On Load it hides itself and opens frmUpgradeSystem with a
 * one-item list holding the configured ProductName.
 */
using System.Windows.Forms;


namespace EVMETOR.UpgradeTool
{
    internal delegate void SetStatusValueCallback(string status);

    internal delegate void SetProcessBarValueCallback(int step);

    internal delegate void SetSpeedStatusCallback(bool visible);

    internal delegate void SetLoggerValueCallback(string text, bool isAppend);

    internal delegate void InitProcessBarValueCallback(int max);

    internal delegate void SetPorcessBarPercentValueCallback(string percent);

    internal delegate DialogResult MessageBoxShow(string msg);

    public enum UpgradeMode
    {
        /// <summary>
        /// 高速更新模式
        /// </summary>
        HIGHT_SPEED = 0,
        /// <summary>
        /// 常规更新
        /// </summary>
        NORMAL_SPEED
    };
}

namespace EVMETOR.UpgradeTool
{
    /// <summary>
    /// 不带欢迎页启动：直接升级全部已安装站点
    /// </summary>
    public class frmUpgradeTool : System.Windows.Forms.Form
    {
        public frmUpgradeTool()
        {
            ShowInTaskbar = false;
            WindowState = System.Windows.Forms.FormWindowState.Minimized;
            // Hide runs in Load, so the minimized form never appears; frmUpgradeSystem is shown
            // modeless while this hidden form stays the one Application.Run was given.
            Load += delegate
            {
                Hide();
                new frmUpgradeSystem(new System.Collections.Generic.List<string>() { System.Configuration.ConfigurationManager.AppSettings["ProductName"] }).Show();
            };
        }
    }
}
