using System;
using System.Drawing;
using System.Windows.Forms;

namespace daldevan
{
    /// <summary>
    /// 子窗体基类：标题栏、主面板、底部确定/取消按钮；关闭时 _isCancel 表示是否取消
    /// </summary>
    public class FrmChild : Form
    {
        protected Label lbTitle;
        protected Panel plMain;
        protected Panel plBottom;
        protected Button btnOK;
        protected Button btnEsc;
        protected bool _isCancel = true;

        public FrmChild()
        {
            lbTitle = new Label();
            plMain = new Panel();
            plBottom = new Panel();
            btnOK = new Button();
            btnEsc = new Button();
            SuspendLayout();
            lbTitle.Dock = DockStyle.Top;
            lbTitle.Height = 35;
            lbTitle.TextAlign = ContentAlignment.MiddleLeft;
            lbTitle.Font = new Font(Font.FontFamily, 12F, FontStyle.Bold);
            btnOK.Text = "确定";
            btnOK.Size = new Size(80, 30);
            btnEsc.Text = "取消";
            btnEsc.Size = new Size(80, 30);
            btnEsc.Click += btnEsc_Click;
            plBottom.Dock = DockStyle.Bottom;
            plBottom.Height = 60;
            plBottom.Controls.Add(btnOK);
            plBottom.Controls.Add(btnEsc);
            plMain.Dock = DockStyle.Fill;
            Controls.Add(plMain);
            Controls.Add(plBottom);
            Controls.Add(lbTitle);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ResumeLayout(false);
        }

        protected void btnEsc_Click(object sender, EventArgs e)
        {
            _isCancel = true;
            Close();
        }
    }
}
