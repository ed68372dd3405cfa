using System;
using System.Drawing;
using System.ServiceProcess;
using System.Windows.Forms;
using EVMETOR.albeLix.UIControl;
using EVMETOR.Common;
using EVMETOR.Common.Common;

namespace EVMETOR.albeLix.Analyzer
{
    /// <summary>
    /// 许可证管理修复：显示许可服务（ini LockServiceName、LockServerPort）的状态，服务未运行时可将其启动。
    /// 许可本身由许可服务判定，这里不做任何许可判断。
    /// </summary>
    public class FrmCertManageFix : FrmBase
    {
        private Label lbMessage;
        private ButtonEx btnStartFix;

        public FrmCertManageFix()
        {
            InitializeComponent();
            FrmFunName = Text;
            lbMessage.Text = GetServiceInfo();
        }

        /// <summary>
        /// 许可服务名称、端口和运行状态
        /// </summary>
        private string GetServiceInfo()
        {
            string serviceName = Gfunc.GetConfigValue("LockServiceName", "");
            if (string.IsNullOrEmpty(serviceName)) return "许可服务配置信息缺失";
            string info = "许可服务：" + serviceName + "  端口：" + Gfunc.GetConfigValue("LockServerPort", "");
            try
            {
                using (ServiceController service = new ServiceController(serviceName))
                {
                    return info + "\n状态：" + (service.Status == ServiceControllerStatus.Running ? "已开启" : "未开启");
                }
            }
            catch (Exception ex)
            {
                return info + "\n无法获取服务状态：" + ex.Message;
            }
        }

        /// <summary>
        /// 修复：许可服务未运行时启动它
        /// </summary>
        private void btnStartFix_Click(object sender, EventArgs e)
        {
            string serviceName = Gfunc.GetConfigValue("LockServiceName", "");
            try
            {
                if (string.IsNullOrEmpty(serviceName))
                {
                    MessageBox.Show("许可服务配置信息缺失", PubInfo.AppTitle);
                    return;
                }
                SIWinService.StartService(serviceName);
                LogDal.SaveLog("手动许可证服务修复：" + serviceName, LogType.系统日志, "许可证服务检查", "A", "", PubInfo.AppTitle);
            }
            catch (Exception ex)
            {
                LogDal.SaveLog("手动许可证服务修复出错：" + ex.Message, LogType.系统日志, "许可证服务检查", "A", "", PubInfo.AppTitle);
            }
            lbMessage.Text = GetServiceInfo();
            MessageBox.Show(lbMessage.Text, PubInfo.AppTitle);
        }

        private void InitializeComponent()
        {
            lbMessage = new Label();
            btnStartFix = new ButtonEx();
            SuspendLayout();
            lbMessage.Location = new Point(20, 20);
            lbMessage.Size = new Size(440, 60);
            btnStartFix.Text = "开始修复";
            btnStartFix.Location = new Point(385, 90);
            btnStartFix.Size = new Size(75, 25);
            btnStartFix.Click += btnStartFix_Click;
            Controls.Add(lbMessage);
            Controls.Add(btnStartFix);
            ClientSize = new Size(480, 130);
            BackColor = Color.FromArgb(240, 240, 240);
            Name = "FrmCertManageFix";
            Text = "许可证管理修复";
            ResumeLayout(false);
        }
    }
}
