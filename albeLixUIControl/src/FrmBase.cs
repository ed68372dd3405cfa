using System;
using System.Windows.Forms;

namespace EVMETOR.albeLix.UIControl
{
    /// <summary>
    /// 工具窗体基类：标题为功能名，Esc 关闭窗体（CancelButton），长时间操作时可禁止关闭
    /// </summary>
    public class FrmBase : Form
    {
        private Button btnBaseClose;

        public FrmBase()
        {
            btnBaseClose = new Button();
            btnBaseClose.Location = new System.Drawing.Point(-100, -100);
            btnBaseClose.Size = new System.Drawing.Size(1, 1);
            btnBaseClose.TabStop = false;
            btnBaseClose.Click += (sender, e) => Close();
            Controls.Add(btnBaseClose);
            CancelButton = btnBaseClose;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// 功能名称，显示在标题栏
        /// </summary>
        public string FrmFunName
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// 允许或禁止关闭窗体
        /// </summary>
        public void SetCloseEnable(bool enable)
        {
            ControlBox = enable;
            btnBaseClose.Enabled = enable;
        }
    }
}
