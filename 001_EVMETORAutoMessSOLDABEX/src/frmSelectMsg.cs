using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVMETOR.AutoMess_SOLDABEX
{
    /// <summary>
    /// 选择短信模板: lists the default notice texts; the one picked (and edited in the box below)
    /// goes back through DataArrivalEvent, and to Callback when one is given.
    /// </summary>
    public class frmSelectMsg : Form
    {
        public delegate void DataArrivalEventHandler(string msg);

        public event DataArrivalEventHandler DataArrivalEvent;

        public GetSendWords Callback { get; set; }

        private ListBox lstMsg;
        private TextBox txtMsg;
        private Button btnOK;
        private Button btnCancel;

        public frmSelectMsg()
        {
            Text = "选择短信模板";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(520, 360);

            lstMsg = new ListBox { Location = new Point(10, 10), Size = new Size(500, 200), HorizontalScrollbar = true };
            lstMsg.Items.AddRange(Settingdefault.All);
            lstMsg.SelectedIndexChanged += (s, e) => txtMsg.Text = Convert.ToString(lstMsg.SelectedItem);
            lstMsg.DoubleClick += btnOK_Click;

            txtMsg = new TextBox { Location = new Point(10, 220), Size = new Size(500, 90), Multiline = true };
            btnOK = new Button { Text = "确定", Location = new Point(350, 320), Size = new Size(75, 28) };
            btnOK.Click += btnOK_Click;
            btnCancel = new Button { Text = "取消", Location = new Point(435, 320), Size = new Size(75, 28), DialogResult = DialogResult.Cancel };

            Controls.AddRange(new Control[] { lstMsg, txtMsg, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string msg = txtMsg.Text.Trim();
            if (msg.Length == 0)
            {
                MessageBox.Show(this, "请选择短信模板！");
                return;
            }
            if (DataArrivalEvent != null)
                DataArrivalEvent(msg);
            if (Callback != null)
                Callback.OnCallback(msg);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
