namespace EVMETOR.DownLoad.UI
{
    using EVMETOR.DownLoad.Sys;
    using System;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// 首次运行（程序目录下没有 Application.xml）时的初始化：填写服务器地址，从服务器取机构和POS机，
    /// 选定后写出 Application.xml（ServerUrl、PosId、BranchNo）。
    /// </summary>
    public class FrmInitData : FrmBase
    {
        private TextBox txtServerUrl;
        private ComboBox cboBranch;
        private ComboBox cboPos;
        private Button btnConnect;
        private Button btnOk;
        private Button btnCancel;
        private DataTable posList;

        public FrmInitData()
        {
            this.InitializeControls();
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                string url = this.txtServerUrl.Text.Trim();
                RetailGlobal.ServerUrl = url.EndsWith("/") ? url : url + "/";
                RetailGlobal.WebPosServicePath = RetailGlobal.ServerUrl.ToLower().Contains("/eshop4ws/") ? "PosService.asmx" : "ProCode/Rtm/PosService.asmx";
                this.posList = Gfunc.GetPosList();
                this.cboBranch.DisplayMember = "branch_name";
                this.cboBranch.ValueMember = "branch_no";
                this.cboBranch.DataSource = Gfunc.GetBranchList();
            }
            catch (Exception ex)
            {
                Gfunc.MsgBox(this, "连接服务器失败：" + ex.Message);
            }
        }

        private void cboBranch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.posList == null || this.cboBranch.SelectedValue == null)
            {
                return;
            }
            DataView view = new DataView(this.posList);
            view.RowFilter = "branch_no = '" + this.cboBranch.SelectedValue.ToString().Replace("'", "''") + "'";
            this.cboPos.DisplayMember = "pos_name";
            this.cboPos.ValueMember = "pos_id";
            this.cboPos.DataSource = view.ToTable();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (this.cboBranch.SelectedValue == null || this.cboPos.SelectedValue == null)
            {
                Gfunc.MsgBox(this, "请选择机构和POS机");
                return;
            }
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("applicationConfig");
            doc.AppendChild(root);
            root.AppendChild(doc.CreateElement("ServerUrl")).InnerText = RetailGlobal.ServerUrl;
            root.AppendChild(doc.CreateElement("PosId")).InnerText = this.cboPos.SelectedValue.ToString();
            root.AppendChild(doc.CreateElement("BranchNo")).InnerText = this.cboBranch.SelectedValue.ToString();
            doc.Save(Path.Combine(Application.StartupPath, "Application.xml"));
            base.DialogResult = DialogResult.OK;
        }

        private void InitializeControls()
        {
            base.SuspendLayout();
            this.txtServerUrl = new TextBox { Location = new Point(100, 20), Size = new Size(260, 21), Text = "http://127.0.0.1:8712/" };
            this.btnConnect = new Button { Location = new Point(370, 18), Size = new Size(60, 25), Text = "连接" };
            this.cboBranch = new ComboBox { Location = new Point(100, 55), Size = new Size(260, 20), DropDownStyle = ComboBoxStyle.DropDownList };
            this.cboPos = new ComboBox { Location = new Point(100, 90), Size = new Size(260, 20), DropDownStyle = ComboBoxStyle.DropDownList };
            this.btnOk = new Button { Location = new Point(230, 130), Size = new Size(75, 28), Text = "确定" };
            this.btnCancel = new Button { Location = new Point(315, 130), Size = new Size(75, 28), Text = "取消", DialogResult = DialogResult.Cancel };
            this.btnConnect.Click += new EventHandler(this.btnConnect_Click);
            this.cboBranch.SelectedIndexChanged += new EventHandler(this.cboBranch_SelectedIndexChanged);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            base.Controls.Add(new Label { Location = new Point(20, 23), AutoSize = true, Text = "服务器地址" });
            base.Controls.Add(new Label { Location = new Point(20, 58), AutoSize = true, Text = "机构" });
            base.Controls.Add(new Label { Location = new Point(20, 93), AutoSize = true, Text = "POS机" });
            base.Controls.AddRange(new Control[] { this.txtServerUrl, this.btnConnect, this.cboBranch, this.cboPos, this.btnOk, this.btnCancel });
            base.AcceptButton = this.btnOk;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(450, 175);
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Name = "FrmInitData";
            base.ResumeLayout(false);
        }
    }
}
