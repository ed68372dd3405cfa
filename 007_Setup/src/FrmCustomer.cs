using System;
using System.Drawing;
using System.Windows.Forms;

namespace Setup
{
    /// <summary>
    /// 输入本套安装关联的客户名称（数据库名取其助记码）
    /// </summary>
    public class FrmCustomer : Form
    {
        private Label label1;
        private TextBox txtCustomer;
        private Button btnOK;
        private Button btnCancel;

        public string CustomerName { get { return txtCustomer.Text.Trim(); } }

        public FrmCustomer()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (SIFunc.GetZjm(CustomerName) == "")
            {
                MessageBox.Show(this, "请输入客户名称（含汉字、字母或数字）！", SetupConfig.AppName + SetupConfig.Version);
                txtCustomer.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtCustomer = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 22);
            this.label1.Text = "客户名称：";
            this.txtCustomer.Location = new Point(22, 44);
            this.txtCustomer.MaxLength = 20;
            this.txtCustomer.Size = new Size(300, 21);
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
            this.Controls.Add(this.txtCustomer);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "客户信息";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
