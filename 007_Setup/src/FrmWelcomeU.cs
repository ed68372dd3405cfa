using System;
using System.Drawing;
using System.Windows.Forms;

namespace Setup
{
    /// <summary>
    /// 卸载欢迎页：确认后卸载注册表中登记的这一套安装
    /// </summary>
    public class FrmWelcomeU : FrmBase
    {
        private Panel panel1;
        private Label lblInfo;
        private Button btnUnInstall;
        private Button btnExit;

        public FrmWelcomeU()
        {
            InitializeComponent();
            lblInfo.Text = "即将卸载" + SetupConfig.ProductName + SetupConfig.Version
                + (SetupConfig.IsMultiDB ? "（客户：" + SetupConfig.CustomerName + "）" : "")
                + "\r\n安装位置：" + SetupConfig.Location + "\r\n数据库：" + SetupConfig.DBName + "（数据库将保留）";
        }

        private void btnUnInstall_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "确定卸载" + SetupConfig.ProductName + "？", SetupConfig.AppName + SetupConfig.Version, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            FrmInstall frmInstall = new FrmInstall(true);
            frmInstall.Show();
            Hide();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.lblInfo = new Label();
            this.btnUnInstall = new Button();
            this.btnExit = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new Font("微软雅黑", 12F);
            this.lblInfo.Location = new Point(31, 38);
            this.btnUnInstall.BackColor = Color.White;
            this.btnUnInstall.FlatStyle = FlatStyle.Flat;
            this.btnUnInstall.Font = new Font("微软雅黑", 21.75F);
            this.btnUnInstall.ForeColor = Color.DeepSkyBlue;
            this.btnUnInstall.Location = new Point(471, 234);
            this.btnUnInstall.Size = new Size(207, 56);
            this.btnUnInstall.Text = "开始卸载";
            this.btnUnInstall.Click += new EventHandler(this.btnUnInstall_Click);
            this.btnExit.FlatStyle = FlatStyle.Flat;
            this.btnExit.Font = new Font("微软雅黑", 12F);
            this.btnExit.ForeColor = Color.Gray;
            this.btnExit.Location = new Point(48, 253);
            this.btnExit.Size = new Size(140, 37);
            this.btnExit.Text = "退出";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.panel1.Controls.Add(this.lblInfo);
            this.panel1.Controls.Add(this.btnUnInstall);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Location = new Point(12, 124);
            this.panel1.Size = new Size(720, 325);
            this.ClientSize = new Size(744, 461);
            this.Controls.Add(this.panel1);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Name = "FrmWelcomeU";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
