using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace EVMETOR.UpgradeTool
{
    /// <summary>
    /// 欢迎页：列出本机已安装的站点，勾选要升级的站点后开始升级
    /// </summary>
    public class frmWelcome : Form
    {
        private static frmWelcome _instance;

        private Label lblTitle;
        private Label lblTips;
        private CheckedListBox lstSites;
        private Button btnUpgrade;
        private Button btnCancel;

        public static frmWelcome GetInstance()
        {
            if (_instance == null || _instance.IsDisposed)
                _instance = new frmWelcome();
            return _instance;
        }

        private frmWelcome()
        {
            InitializeComponent();
            Text = string.Format("{0} 升级工具 {1}", ConfigurationManager.AppSettings["ProductName"], StrContants.CURRENT_V);
            Global.InitAppInfo();
            foreach (SiteConfigInfo site in Global.sitesConfig)
            {
                ComboBoxItem item = new ComboBoxItem();
                item.Text = string.Format("{0} [{1}] {2}", site.custName, site.databaseName, site.strInstallPath);
                item.Value = site;
                lstSites.Items.Add(item, site.upgradeEnable);
            }
            if (Global.sitesConfig.Count == 0)
            {
                lblTips.Text = "本机没有找到已安装的站点，无需升级。";
                btnUpgrade.Enabled = false;
            }
        }

        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            if (lstSites.CheckedItems.Count == 0)
            {
                MessageBox.Show(this, "请选择要升级的站点！", "提示");
                return;
            }
            for (int i = 0; i < lstSites.Items.Count; i++)
            {
                ((SiteConfigInfo)((ComboBoxItem)lstSites.Items[i]).Value).upgradeEnable = lstSites.GetItemChecked(i);
            }
            Hide();
            new frmUpgradeSystem(new List<string>() { ConfigurationManager.AppSettings["ProductName"] }).Show();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblTips = new Label();
            this.lstSites = new CheckedListBox();
            this.btnUpgrade = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("宋体", 12F, FontStyle.Bold);
            this.lblTitle.Location = new Point(23, 15);
            this.lblTitle.Text = "欢迎使用升级工具";
            this.lblTips.AutoSize = true;
            this.lblTips.Location = new Point(25, 45);
            this.lblTips.Text = "请勾选要升级的站点：";
            this.lstSites.CheckOnClick = true;
            this.lstSites.Location = new Point(25, 68);
            this.lstSites.Size = new Size(502, 244);
            this.btnUpgrade.Location = new Point(371, 330);
            this.btnUpgrade.Size = new Size(75, 23);
            this.btnUpgrade.Text = "升级";
            this.btnUpgrade.Click += new EventHandler(this.btnUpgrade_Click);
            this.btnCancel.Location = new Point(452, 330);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new Size(554, 372);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.lstSites);
            this.Controls.Add(this.btnUpgrade);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = Resource1.Icon;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
