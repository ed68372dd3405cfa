using System;
using System.Drawing;
using System.Windows.Forms;

namespace Setup
{
    /// <summary>
    /// 替换同名数据库前输入特殊密码（安装程序数据库用户的密码）
    /// </summary>
    public class FrmPassword : Form
    {
        private Label label1;
        private TextBox txtPassword;
        private Button btnOK;
        private Button btnCancel;

        public FrmPassword()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtPassword.Text != SetupConfig.DBUsrPwd)
            {
                MessageBox.Show(this, "密码错误！", SetupConfig.AppName + SetupConfig.Version);
                txtPassword.SelectAll();
                txtPassword.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtPassword = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 22);
            this.label1.Text = "已存在同名数据库，请输入特殊密码：";
            this.txtPassword.Location = new Point(22, 44);
            this.txtPassword.Size = new Size(300, 21);
            this.txtPassword.UseSystemPasswordChar = true;
            this.btnOK.Location = new Point(166, 84);
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(247, 84);
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(344, 125);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "特殊密码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
