using System.Drawing;
using System.Windows.Forms;

namespace Setup
{
    /// <summary>
    /// 安装错误提示：错误编号、处理办法和原始错误信息
    /// </summary>
    public class FrmErrorTip : Form
    {
        private TextBox txtInfo;
        private Button btnOK;

        public FrmErrorTip(string errorCode, string message)
        {
            InitializeComponent();
            string tip = errorCode == "ER0001"
                ? "SQL SERVER未启用CLR集成，请在SQL SERVER中执行 sp_configure 'clr enabled', 1 和 reconfigure 后重新安装。"
                : "";
            txtInfo.Text = "错误编号：" + errorCode + "\r\n" + tip + "\r\n\r\n" + message;
        }

        private void InitializeComponent()
        {
            this.txtInfo = new TextBox();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.txtInfo.Location = new Point(12, 12);
            this.txtInfo.Multiline = true;
            this.txtInfo.ReadOnly = true;
            this.txtInfo.ScrollBars = ScrollBars.Vertical;
            this.txtInfo.Size = new Size(420, 160);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(357, 182);
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.Text = "确定";
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(444, 219);
            this.Controls.Add(this.txtInfo);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "安装错误";
            this.ResumeLayout(false);
        }
    }
}
