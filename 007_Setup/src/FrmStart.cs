using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Setup
{
    /// <summary>
    /// 安装选项：安装位置、站点端口，以及安装数据库、加密锁、快捷方式、微信通、监控中心、外卖助手等
    /// </summary>
    public class FrmStart : FrmBase
    {
        private FrmBase _frm;
        private Panel panel1;
        private Label lblLocation;
        private TextBox txtLocation;
        private Label lblPort;
        private TextBox txtPort;
        private CheckBox ckInstallDB;
        private CheckBox ckDBToD;
        private CheckBox ckYS;
        private CheckBox ckInstallLock;
        private CheckBox ckDesktopLink;
        private CheckBox ckWSDesktopLink;
        private CheckBox ckUseMsg;
        private CheckBox ckJKZX;
        private CheckBox ckWM;
        private Button btnNext;
        private Button btnReturn;

        public FrmStart(FrmBase frm)
        {
            InitializeComponent();
            _frm = frm;
            txtLocation.Text = @"C:\EvmeTor\" + SetupConfig.DBName;
            txtPort.Text = "8588";
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            int port;
            if (!int.TryParse(txtPort.Text.Trim(), out port) || port <= 0 || port > 65535)
            {
                MessageBox.Show(this, "请输入正确的站点端口！", SetupConfig.AppName + SetupConfig.Version);
                txtPort.Focus();
                return;
            }
            if (txtLocation.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入安装位置！", SetupConfig.AppName + SetupConfig.Version);
                txtLocation.Focus();
                return;
            }
            SetupConfig.Location = Path.GetFullPath(txtLocation.Text.Trim()).TrimEnd('\\');
            SetupConfig.SitePort = port;
            SetupConfig.IsInstallProduct = true;
            SetupConfig.IsInstallDB = ckInstallDB.Checked;
            SetupConfig.IsDBToD = ckDBToD.Checked;
            SetupConfig.IsYS = ckYS.Checked;
            SetupConfig.IsInstallLock = ckInstallLock.Checked;
            SetupConfig.IsDesktopLink = ckDesktopLink.Checked;
            SetupConfig.IsWSDesktopLink = ckWSDesktopLink.Checked;
            SetupConfig.IsUseMsg = ckUseMsg.Checked;
            SetupConfig.JKZX = ckJKZX.Checked;
            SetupConfig.WM = ckWM.Checked;
            FrmDBInfo frmDBInfo = new FrmDBInfo(this);
            frmDBInfo.Show();
            Hide();
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            Close();
            _frm.Show();
        }

        private CheckBox NewCheckBox(string text, bool isChecked, int x, int y)
        {
            CheckBox ck = new CheckBox();
            ck.AutoSize = true;
            ck.Text = text;
            ck.Checked = isChecked;
            ck.Location = new Point(x, y);
            panel1.Controls.Add(ck);
            return ck;
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.lblLocation = new Label();
            this.txtLocation = new TextBox();
            this.lblPort = new Label();
            this.txtPort = new TextBox();
            this.btnNext = new Button();
            this.btnReturn = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new Point(47, 26);
            this.lblLocation.Text = "安装位置：";
            this.txtLocation.Location = new Point(48, 44);
            this.txtLocation.Size = new Size(430, 21);
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new Point(500, 26);
            this.lblPort.Text = "站点端口：";
            this.txtPort.Location = new Point(502, 44);
            this.txtPort.Size = new Size(100, 21);
            this.panel1.Controls.Add(this.lblLocation);
            this.panel1.Controls.Add(this.txtLocation);
            this.panel1.Controls.Add(this.lblPort);
            this.panel1.Controls.Add(this.txtPort);
            this.ckInstallDB = NewCheckBox("安装数据库", true, 48, 90);
            this.ckDBToD = NewCheckBox("数据文件放在D盘", true, 218, 90);
            this.ckYS = NewCheckBox("安装源生数据", false, 388, 90);
            this.ckInstallLock = NewCheckBox("安装加密锁驱动", true, 48, 125);
            this.ckDesktopLink = NewCheckBox("创建桌面快捷方式", true, 218, 125);
            this.ckWSDesktopLink = NewCheckBox("创建微商店快捷方式", true, 388, 125);
            this.ckUseMsg = NewCheckBox("安装微信通", false, 48, 160);
            this.ckJKZX = NewCheckBox("安装监控中心", false, 218, 160);
            this.ckWM = NewCheckBox("安装外卖助手", false, 388, 160);
            this.btnNext.BackColor = Color.White;
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.Font = new Font("微软雅黑", 21.75F);
            this.btnNext.ForeColor = Color.DeepSkyBlue;
            this.btnNext.Location = new Point(471, 234);
            this.btnNext.Size = new Size(207, 56);
            this.btnNext.Text = "下一步";
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnReturn.FlatStyle = FlatStyle.Flat;
            this.btnReturn.Font = new Font("微软雅黑", 12F);
            this.btnReturn.ForeColor = Color.Gray;
            this.btnReturn.Location = new Point(48, 253);
            this.btnReturn.Size = new Size(140, 37);
            this.btnReturn.Text = "返回";
            this.btnReturn.Click += new EventHandler(this.btnReturn_Click);
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Controls.Add(this.btnReturn);
            this.panel1.Location = new Point(12, 124);
            this.panel1.Size = new Size(720, 325);
            this.ClientSize = new Size(744, 461);
            this.Controls.Add(this.panel1);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Name = "FrmStart";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
