using System;
using System.Drawing;
using System.Windows.Forms;
using PosServer.BLL;

namespace PosServer
{
    /// <summary>
    /// 老板助手自动注册：显示门店数据库信息并登记。mode 0 为自动注册：读安装程序留下的注册信息文件，
    /// 打开后即登记；其它 mode 由用户核对后点“注册”
    /// </summary>
    public class FrmDBInfo : Form
    {
        private readonly int _mode;
        private AutoReg _reg;
        private TextBox txtServer;
        private TextBox txtPort;
        private TextBox txtDbName;
        private TextBox txtInstance;
        private TextBox txtAppCode;
        private TextBox txtDogNo;
        private Label lblStatus;
        private Button btnRegister;
        private Button btnClose;

        public FrmDBInfo(int mode, AutoReg reg)
        {
            _mode = mode;
            _reg = reg;
            InitializeComponent();
            Load += new EventHandler(FrmDBInfo_Load);
            Shown += new EventHandler(FrmDBInfo_Shown);
        }

        private void FrmDBInfo_Load(object sender, EventArgs e)
        {
            if (_reg == null)
                _reg = AutoReg.Read(AutoReg.REG_FILE);
            if (_reg == null)
            {
                lblStatus.Text = "没有找到注册信息（" + AutoReg.REG_FILE + "）";
                btnRegister.Enabled = false;
                GLog.WriteLog(lblStatus.Text);
                return;
            }
            txtServer.Text = _reg.Server;
            txtPort.Text = _reg.Port;
            txtDbName.Text = _reg.DbName;
            txtInstance.Text = _reg.Instance;
            txtAppCode.Text = _reg.AppCode;
            txtDogNo.Text = _reg.DogNo;
        }

        private void FrmDBInfo_Shown(object sender, EventArgs e)
        {
            if (_mode == 0 && btnRegister.Enabled)
                btnRegister.PerformClick();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            try
            {
                _reg.Register(AutoReg.REG_FILE);
                lblStatus.Text = "注册成功";
                btnRegister.Enabled = false;
            }
            catch (Exception ex)
            {
                lblStatus.Text = "注册失败：" + ex.Message;
                GLog.WriteLog(lblStatus.Text);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private TextBox AddField(string label, int y)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Location = new Point(20, y + 3);
            lbl.Text = label;
            TextBox txt = new TextBox();
            txt.Location = new Point(110, y);
            txt.Size = new Size(260, 21);
            txt.ReadOnly = true;
            Controls.Add(lbl);
            Controls.Add(txt);
            return txt;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.txtServer = AddField("数据库服务器：", 16);
            this.txtPort = AddField("端口：", 44);
            this.txtDbName = AddField("数据库：", 72);
            this.txtInstance = AddField("实例：", 100);
            this.txtAppCode = AddField("产品：", 128);
            this.txtDogNo = AddField("加密锁号：", 156);
            this.lblStatus = new Label();
            this.lblStatus.Location = new Point(20, 190);
            this.lblStatus.Size = new Size(350, 30);
            this.btnRegister = new Button();
            this.btnRegister.Location = new Point(214, 226);
            this.btnRegister.Size = new Size(75, 25);
            this.btnRegister.Text = "注册";
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
            this.btnClose = new Button();
            this.btnClose.Location = new Point(295, 226);
            this.btnClose.Size = new Size(75, 25);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnClose);
            this.ClientSize = new Size(392, 266);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "老板助手自动注册程序";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
