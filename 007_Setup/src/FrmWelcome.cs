using System;
using System.Drawing;
using System.Windows.Forms;

namespace Setup
{
    /// <summary>
    /// 安装欢迎页：环境检测通过后进入安装位置选择
    /// </summary>
    public class FrmWelcome : FrmBase
    {
        private Panel panel1;
        private Label lblWelcome;
        private Button btnStart;
        private Button btnExit;

        public FrmWelcome()
        {
            InitializeComponent();
            lblWelcome.Text = "欢迎安装" + SetupConfig.AppName + SetupConfig.Version + "，安装前将先检测系统环境。";
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            FrmCheck frmCheck = new FrmCheck();
            if (frmCheck.ShowDialog(this) == DialogResult.OK)
            {
                FrmOneLock frmOneLock = new FrmOneLock(this);
                frmOneLock.Show();
                Hide();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.lblWelcome = new Label();
            this.btnStart = new Button();
            this.btnExit = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.lblWelcome.AutoSize = true;
            this.lblWelcome.Font = new Font("微软雅黑", 12F);
            this.lblWelcome.Location = new Point(31, 38);
            this.btnStart.BackColor = Color.White;
            this.btnStart.FlatStyle = FlatStyle.Flat;
            this.btnStart.Font = new Font("微软雅黑", 21.75F);
            this.btnStart.ForeColor = Color.DeepSkyBlue;
            this.btnStart.Location = new Point(471, 234);
            this.btnStart.Size = new Size(207, 56);
            this.btnStart.Text = "开始安装";
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            this.btnExit.FlatStyle = FlatStyle.Flat;
            this.btnExit.Font = new Font("微软雅黑", 12F);
            this.btnExit.ForeColor = Color.Gray;
            this.btnExit.Location = new Point(48, 253);
            this.btnExit.Size = new Size(140, 37);
            this.btnExit.Text = "退出";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.panel1.Controls.Add(this.lblWelcome);
            this.panel1.Controls.Add(this.btnStart);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Location = new Point(12, 124);
            this.panel1.Size = new Size(720, 325);
            this.ClientSize = new Size(744, 461);
            this.Controls.Add(this.panel1);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Name = "FrmWelcome";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
