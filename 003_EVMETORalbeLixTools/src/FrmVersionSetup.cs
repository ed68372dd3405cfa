using System;
using System.Drawing;
using System.Windows.Forms;
using EVMETOR.albeLix.UIControl;
using EVMETOR.Common;
using SIString = PubPromotionFunc.Commen.SIString;

namespace EVMETOR.albeLix.Tools
{
    /// <summary>
    /// 数据库连接设置：服务器、端口、数据库、用户、密码，保存到 albeLixConfig.ini [DBSet]（密码DES加密）
    /// </summary>
    public class FrmVersionSetup : FrmBase
    {
        /// <summary>
        /// 从菜单打开时为true：保存后写操作日志（程序启动时日志表可能尚未建立）
        /// </summary>
        private bool _isLog = true;

        private TextBoxEx txtServer;
        private TextBoxEx txtPort;
        private TextBoxEx txtDbName;
        private TextBoxEx txtUser;
        private TextBoxEx txtPass;
        private ButtonEx btnSave;
        private ButtonEx btnCancel;

        public FrmVersionSetup()
        {
            InitializeComponent();
            FrmFunName = this.Text;
            txtServer.Text = Gfunc.GetConfigValue("DbServer", "");
            txtPort.Text = Gfunc.GetConfigValue("DbPort", "1433");
            txtDbName.Text = Gfunc.GetConfigValue("DbName", "");
            txtUser.Text = Gfunc.GetConfigValue("DbUser", "sa");
            txtPass.Text = SIString.DESDecrypt(Gfunc.GetConfigValue("DbPass", ""));
        }

        public FrmVersionSetup(bool isLog) : this()
        {
            _isLog = isLog;
        }

        /// <summary>
        /// 先用新的设置连接数据库，连接成功才保存
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtServer.Text.Trim() == "" || txtDbName.Text.Trim() == "" || txtUser.Text.Trim() == "")
            {
                MessageBox.Show("请输入服务器、数据库和用户名！", Gfunc.AppTitle);
                return;
            }
            string version = Gfunc.GetConfigValue("Version", Gfunc.ProductID);
            if (!DBCommon.db.dbConnect(txtServer.Text, txtPort.Text, txtDbName.Text, txtUser.Text, txtPass.Text, version, false))
            {
                MessageBox.Show("数据库连接失败，请检查设置！", Gfunc.AppTitle);
                return;
            }
            Gfunc.SaveConfigValue("DbServer", txtServer.Text.Trim());
            Gfunc.SaveConfigValue("DbPort", txtPort.Text.Trim());
            Gfunc.SaveConfigValue("DbName", txtDbName.Text.Trim());
            Gfunc.SaveConfigValue("DbUser", txtUser.Text.Trim());
            Gfunc.SaveConfigValue("DbPass", SIString.DESEncrypt(txtPass.Text.Trim()));
            if (_isLog)
            {
                LogDal.SaveLog("数据库设置:" + txtServer.Text.Trim() + "," + txtPort.Text.Trim() + "/" + txtDbName.Text.Trim(), LogType.General, "数据库设置", "U", "", Gfunc.AppTitle);
            }
            MessageBox.Show("保存成功！", Gfunc.AppTitle);
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            txtServer = new TextBoxEx();
            txtPort = new TextBoxEx();
            txtDbName = new TextBoxEx();
            txtUser = new TextBoxEx();
            txtPass = new TextBoxEx();
            btnSave = new ButtonEx();
            btnCancel = new ButtonEx();
            SuspendLayout();
            string[] labels = { "服务器：", "端口：", "数据库：", "用户名：", "密码：" };
            TextBoxEx[] boxes = { txtServer, txtPort, txtDbName, txtUser, txtPass };
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { Text = labels[i], Location = new Point(30, 24 + i * 34), Size = new Size(70, 20), TextAlign = ContentAlignment.MiddleRight });
                boxes[i].Location = new Point(105, 24 + i * 34);
                boxes[i].Size = new Size(200, 21);
                boxes[i].TabIndex = i;
                Controls.Add(boxes[i]);
            }
            txtPort.TextType = 1;
            txtPass.UseSystemPasswordChar = true;
            btnSave.Text = "保存";
            btnSave.Location = new Point(105, 200);
            btnSave.Size = new Size(90, 28);
            btnSave.TabIndex = 5;
            btnSave.Click += btnSave_Click;
            btnCancel.Text = "取消";
            btnCancel.Location = new Point(215, 200);
            btnCancel.Size = new Size(90, 28);
            btnCancel.TabIndex = 6;
            btnCancel.Click += btnCancel_Click;
            Controls.Add(btnSave);
            Controls.Add(btnCancel);
            AcceptButton = btnSave;
            ClientSize = new Size(360, 250);
            BackColor = Color.FromArgb(240, 240, 240);
            Name = "FrmVersionSetup";
            Text = "数据库设置";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
