/*
 * Dialog that runs a fixed sequence of environment checks, fills a four-column list with one row
 * per check, and reports the verdict through IsPass and DialogResult. Load and the rescan button
 * both clear the list and queue Check on the UI thread. Each check in SystemInfo or SICheckHelper
 * returns display text and writes a status word into msg. Check colors and indexes the row from
 * that word and folds any failing word into one flag. A passing run also registers ASP.NET through
 * SIRunEXE, and the exit button then closes with OK or Cancel according to _isPass.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Setup {
    public class FrmCheck : Form {
        #region 界面设置

        private Panel panel1;
        private Label lblTitle;
        private Button btnScan;
        private Button btnExit;
        private ProgressBar progressBar;
        /// <summary>
        /// Column order fixes the sub-item indexes: 0 item name, 1 description, 2 status, 3
        /// recommendation, which is why status coloring targets SubItems[2].
        /// </summary>
        private ListView listCheckList;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader5;
        #endregion

        /// <summary>
        /// 是否通过检测
        /// </summary>
        public bool IsPass { get { return _isPass; } }
        /// <summary>
        /// Set only at the end of a completed Check; a run that throws leaves the previous value in
        /// place.
        /// </summary>
        private bool _isPass = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        public FrmCheck() {
            // Turns off the WinForms cross-thread access check for every control in the process,
            // not just this form; Check itself runs on the UI thread through BeginInvoke.
            Control.CheckForIllegalCrossThreadCalls = false;
            InitializeComponent();
        }

        /// <summary>
        /// Check is queued to run later on the UI thread, so BeginUpdate/EndUpdate cover only the Clear. Rows
        /// arrive later, one by one.
        /// </summary>
        private void frmCheck_Load(object sender, EventArgs e) {
            listCheckList.BeginUpdate();
            listCheckList.Items.Clear();
            this.BeginInvoke(new MethodInvoker(this.Check));
            listCheckList.EndUpdate();
        }

        // 检测系统环境
        private void Check() {
            // Any exception, including one from a status word missing from ht, lands in the catch,
            // which leaves the progress bar and the rows added so far as they are.
            try {
                // Overall verdict: starts true and is cleared by each row whose status is 未通过; the
                // CheckEnv setting can later force it back to true.
                bool flag = true;
                // Both buttons stay disabled for the whole run so neither rescan nor exit can
                // start mid-check; the success path and the catch both turn them back on.
                this.btnExit.Enabled = false;
                this.btnScan.Enabled = false;
                this.progressBar.Maximum = 100;
                this.progressBar.Value = 0;
                // Maps each status word to a state-image index: 0 pass, 1 warning, 2 fail. A word
                // not in the table makes ht[msg] null, and the following ToString call throws.
                Hashtable ht = new Hashtable();

                ht.Add("已通过", 0);
                ht.Add("警告", 1);
                ht.Add("未通过", 2);

                SystemInfo info = new SystemInfo();
                string msg = string.Empty;

                //cpu
                ListViewItem item = new ListViewItem("CPU");
                // Lets the status sub-item keep its own ForeColor instead of taking the row style;
                // without this the colors set below would not show.
                item.UseItemStyleForSubItems = false;
                item.SubItems.Add(info.GetCpuInfo().dwNumberOfProcessors + "*" + info.ProcessorClockSpeed(ref msg));
                item.SubItems.Add(msg);
                // Status color: red for fail, green for pass, blue for warning, black for any
                // other word.
                item.SubItems[2].ForeColor = msg.Equals("未通过") ? Color.Red : (msg.Equals("已通过") ? Color.Green : (msg.Equals("警告") ? Color.Blue : Color.Black));
                item.StateImageIndex = int.Parse(ht[msg].ToString());
                if (msg.Equals("未通过")) flag = false;
                item.SubItems.Add("两路双核CPU2.0GHz或以上");
                listCheckList.Items.Add(item);
                progressBar.Value = 10;

                //内存
                msg = "";
                item = new ListViewItem("内存");
                item.UseItemStyleForSubItems = false;
                // Both memory calls write msg and AvailableMemory is evaluated second, so its
                // status overwrites the one from PhyMemory and is the one shown and judged.
                item.SubItems.Add("物理内存[" + info.PhyMemory(ref msg) + "],可用内存[" + info.AvailableMemory(ref msg) + "]");
                item.SubItems.Add(msg);
                item.SubItems[2].ForeColor = msg.Equals("未通过") ? Color.Red : (msg.Equals("已通过") ? Color.Green : (msg.Equals("警告") ? Color.Blue : Color.Black));
                item.StateImageIndex = int.Parse(ht[msg].ToString());
                if (msg.Equals("未通过")) flag = false;
                item.SubItems.Add("4G或以上");
                listCheckList.Items.Add(item);
                progressBar.Value = 20;

                //操作系统
                msg = "";
                item = new ListViewItem("操作系统");
                item.UseItemStyleForSubItems = false;
                item.SubItems.Add(info.WindowsName(ref msg));
                item.SubItems.Add(msg);
                item.SubItems[2].ForeColor = msg.Equals("未通过") ? Color.Red : (msg.Equals("已通过") ? Color.Green : (msg.Equals("警告") ? Color.Blue : Color.Black));
                item.StateImageIndex = int.Parse(ht[msg].ToString());
                if (msg.Equals("未通过")) flag = false;

                // A positive CompareVersion result for the configured target framework against 4.5
                // selects the newer server requirement text; any other result selects the older
                // one.
                string tip = SICheckHelper.CompareVersion(SetupConfig.TargetFrameworkVersion, "4.5") > 0 ? "Windows Server 2008 R2 SP1服务器版或以上" : "Windows Server 2003服务器版或以上";
                item.SubItems.Add(tip);
                listCheckList.Items.Add(item);
                progressBar.Value = 30;

                //.NET Framework
                msg = "";
                // The row label and the recommendation both come from the configured target
                // framework description.
                item = new ListViewItem(SetupConfig.TargetFrameworkInfo);
                item.UseItemStyleForSubItems = false;
                item.SubItems.Add(SICheckHelper.GetNetFrameworkVersion(ref msg));
                item.SubItems.Add(msg);
                item.SubItems[2].ForeColor = msg.Equals("未通过") ? Color.Red : (msg.Equals("已通过") ? Color.Green : (msg.Equals("警告") ? Color.Blue : Color.Black));
                item.StateImageIndex = int.Parse(ht[msg].ToString());
                if (msg.Equals("未通过")) flag = false;
                item.SubItems.Add(SetupConfig.TargetFrameworkInfo);
                listCheckList.Items.Add(item);
                progressBar.Value = 40;

                //数据库
                msg = "";
                item = new ListViewItem("数据库");
                item.UseItemStyleForSubItems = false;
                item.SubItems.Add(SICheckHelper.GetSqlServerVersion(ref msg));
                item.SubItems.Add(msg);
                item.SubItems[2].ForeColor = msg.Equals("未通过") ? Color.Red : (msg.Equals("已通过") ? Color.Green : (msg.Equals("警告") ? Color.Blue : Color.Black));
                item.StateImageIndex = int.Parse(ht[msg].ToString());
                if (msg.Equals("未通过")) flag = false;
                item.SubItems.Add("SQL Sever 2008企业版或以上");
                listCheckList.Items.Add(item);
                progressBar.Value = 50;

                //IIS
                msg = "";
                item = new ListViewItem("IIS(Internet信息服务)");
                item.UseItemStyleForSubItems = false;
                item.SubItems.Add(SICheckHelper.GetIISVersion(ref msg));
                item.SubItems.Add(msg);
                item.SubItems[2].ForeColor = msg.Equals("未通过") ? Color.Red : (msg.Equals("已通过") ? Color.Green : (msg.Equals("警告") ? Color.Blue : Color.Black));
                item.StateImageIndex = int.Parse(ht[msg].ToString());
                if (msg.Equals("未通过")) flag = false;
                item.SubItems.Add("IIS6.0或以上");
                listCheckList.Items.Add(item);
                progressBar.Value = 60;

                //www
                msg = "";
                item = new ListViewItem("WWW万维网服务");
                item.UseItemStyleForSubItems = false;
                // Looks up the W3SVC Windows service by name.
                item.SubItems.Add(SICheckHelper.ServiceIsExisted("W3SVC", ref msg));
                item.SubItems.Add(msg);
                item.SubItems[2].ForeColor = msg.Equals("未通过") ? Color.Red : (msg.Equals("已通过") ? Color.Green : (msg.Equals("警告") ? Color.Blue : Color.Black));
                item.StateImageIndex = int.Parse(ht[msg].ToString());
                if (msg.Equals("未通过")) flag = false;
                item.SubItems.Add("必须安装");
                listCheckList.Items.Add(item);
                progressBar.Value = 70;

                //iis compatible
                msg = "";
                item = new ListViewItem("IIS6兼容性组件");
                item.UseItemStyleForSubItems = false;
                item.SubItems.Add(SICheckHelper.IIS6Compatible(ref msg));
                item.SubItems.Add(msg);
                item.SubItems[2].ForeColor = msg.Equals("未通过") ? Color.Red : (msg.Equals("已通过") ? Color.Green : (msg.Equals("警告") ? Color.Blue : Color.Black));
                item.StateImageIndex = int.Parse(ht[msg].ToString());
                if (msg.Equals("未通过")) flag = false;
                item.SubItems.Add("选择安装：“Web管理工具”->“IIS 6管理兼容性”-> “IIS 元数据库和IIS 6配置兼容性”");
                listCheckList.Items.Add(item);
                progressBar.Value = 70;

                //IE浏览器
                msg = "";
                item = new ListViewItem("IE浏览器");
                item.UseItemStyleForSubItems = false;
                item.SubItems.Add(SICheckHelper.CheckIEVersion(ref msg));
                item.SubItems.Add(msg);
                item.SubItems[2].ForeColor = msg.Equals("未通过") ? Color.Red : (msg.Equals("已通过") ? Color.Green : (msg.Equals("警告") ? Color.Blue : Color.Black));
                item.StateImageIndex = int.Parse(ht[msg].ToString());

                if (msg.Equals("未通过")) flag = false;
                item.SubItems.Add("IE8.0及以上");
                listCheckList.Items.Add(item);
                progressBar.Value = 80;

                // IEnhancedSecurityConfiguration
                msg = "";
                // The optional checks from here on add a row only when their helper returns
                // non-empty text; an empty result skips the row, its status and its progress step.
                string txt = SICheckHelper.CheckIEnchancedSecurityConfiguration(ref msg);
                if (!string.IsNullOrEmpty(txt)) {
                    item = new ListViewItem("IE增强的安全配置");
                    item.ToolTipText = "提示：Windows 2003 Server在控制面版>>添加/删除Windows组件>>不勾选'Internet Explorer增强的安全配置'。";
                    item.UseItemStyleForSubItems = false;
                    item.SubItems.Add(txt);
                    item.SubItems.Add(msg);
                    item.SubItems[2].ForeColor = msg.Equals("未通过") ? Color.Red : (msg.Equals("已通过") ? Color.Green : (msg.Equals("警告") ? Color.Blue : Color.Black));
                    item.StateImageIndex = int.Parse(ht[msg].ToString());

                    if (msg.Equals("未通过")) flag = false;
                    item.SubItems.Add("关闭Internet Explorer增强的安全配置");
                    listCheckList.Items.Add(item);
                    progressBar.Value = 90;
                }

                // CheckVC
                msg = "";
                txt = SICheckHelper.CheckVC_X86(ref msg);
                if (!string.IsNullOrEmpty(txt)) {
                    item = new ListViewItem("VisualC++运行时库");
                    item.ToolTipText = "提示：请下载安装VisualC++运行时库，以免影响许可证服务运行。";
                    item.UseItemStyleForSubItems = false;
                    item.SubItems.Add(txt);
                    item.SubItems.Add(msg);
                    item.SubItems[2].ForeColor = msg.Equals("未通过") ? Color.Red : (msg.Equals("已通过") ? Color.Green : (msg.Equals("警告") ? Color.Blue : Color.Black));
                    item.StateImageIndex = int.Parse(ht[msg].ToString());
                    item.SubItems.Add("vcredist2013");
                    listCheckList.Items.Add(item);
                    progressBar.Value = 90;
                }

                // 检查杀毒软件
                msg = "";
                txt = SICheckHelper.CheckAntiVirusSoftware(ref msg);
                if (!string.IsNullOrEmpty(txt)) {
                    item = new ListViewItem("杀毒软件");
                    item.UseItemStyleForSubItems = false;
                    item.SubItems.Add(txt);
                    item.SubItems.Add(msg);
                    item.SubItems[2].ForeColor = msg.Equals("未通过") ? Color.Red : (msg.Equals("已通过") ? Color.Green : (msg.Equals("警告") ? Color.Blue : Color.Black));
                    item.StateImageIndex = int.Parse(ht[msg].ToString());
                    if (msg.Equals("未通过")) flag = false;
                    item.SubItems.Add("关闭杀毒软件");
                    listCheckList.Items.Add(item);
                    progressBar.Value = 90;
                }

                // 检查安全卫士
                msg = "";
                txt = SICheckHelper.CheckSecurityProtectedSoftware(ref msg);
                if (!string.IsNullOrEmpty(txt)) {
                    item = new ListViewItem("安全卫士");
                    item.UseItemStyleForSubItems = false;
                    item.SubItems.Add(txt);
                    item.SubItems.Add(msg);
                    item.SubItems[2].ForeColor = msg.Equals("未通过") ? Color.Red : (msg.Equals("已通过") ? Color.Green : (msg.Equals("警告") ? Color.Blue : Color.Black));
                    item.StateImageIndex = int.Parse(ht[msg].ToString());
                    if (msg.Equals("未通过")) flag = false;
                    item.SubItems.Add("关闭安全卫士");
                    listCheckList.Items.Add(item);
                    progressBar.Value = 100;
                }

                // Forces 100 because the optional rows that set the final steps may have been
                // skipped.
                progressBar.Value = 100;
                this.btnExit.Enabled = true;
                this.btnScan.Enabled = true;

                // CheckEnv set to 1 in the application config overrides every failed check and
                // makes the run pass; a missing key leaves the verdict as computed.
                string open = System.Configuration.ConfigurationManager.AppSettings.Get("CheckEnv");
                if (open != null && open.ToLower() == "1") {
                    flag = true;
                }

                if (flag) {
                    _isPass = true;
                    // _isPass is already true while this box is shown, and the exit button is
                    // renamed so it now closes with OK.
                    MessageBox.Show(this, "环境检测通过", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.btnExit.Text = "继续";

                    // b is true only on a 64-bit OS where the 2.0 Framework64 copy of
                    // aspnet_regiis exists; b1 is the same test for the 4.0 copy.
                    bool b = Environment.Is64BitOperatingSystem && System.IO.File.Exists(@"C:\WINDOWS\Microsoft.NET\Framework64\v2.0.50727\aspnet_regiis.exe"); // 支持.NET Framework2.0
                    bool b1 = Environment.Is64BitOperatingSystem && System.IO.File.Exists(@"C:\Windows\Microsoft.NET\Framework64\v4.0.30319\aspnet_regiis.exe"); // 支持.NET Framework4.0

                    // 向IIS注册ASP.NET
                    SIRunEXE.RunCmd(string.Format(@"C:\WINDOWS\Microsoft.NET\Framework{0}\v2.0.50727\aspnet_regiis.exe  -i -enable", b ? "64" : string.Empty));
                    // Like the 2.0 call above, the tool is taken from Framework64 when its flag is
                    // true and from Framework otherwise; e.g. a 64-bit system with only the 4.0
                    // Framework64 copy runs the 2.0 tool from Framework and the 4.0 tool from
                    // Framework64.
                    SIRunEXE.RunCmd(string.Format(@"C:\Windows\Microsoft.NET\Framework{0}\v4.0.30319\aspnet_regiis.exe -i", b1 ? "64" : string.Empty));
                }
                else {
                    // Fail path: the verdict is stored as false so the exit button returns Cancel.
                    MessageBox.Show(this, "环境检测未通过", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.btnExit.Text = "返回";
                    _isPass = false;
                }
            }
            catch (Exception er) {
                // The buttons are re-enabled here, but the exit button's text and _isPass keep
                // whatever the previous run left.
                MessageBox.Show("检测出现错误：" + er.Message, "错误");
                this.btnExit.Enabled = true;
                this.btnScan.Enabled = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // OK only after a passing run; closing before any run finishes, or after a failed or
            // thrown run, returns Cancel.
            if (_isPass)
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            else
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 重新检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScan_Click(object sender, EventArgs e) {
            // Same sequence as Load: clear the list, then queue a fresh Check, which resets the
            // progress bar and rebuilds every row.
            listCheckList.BeginUpdate();
            listCheckList.Items.Clear();
            this.BeginInvoke(new MethodInvoker(this.Check));
            listCheckList.EndUpdate();
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code

	
        /// <summary>
        /// Designer layout: btnExit is wired to btnOK_Click, btnScan to btnScan_Click, and the
        /// form's Load to frmCheck_Load, which starts the first check.
        /// </summary>
        private void InitializeComponent() {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnScan = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.listCheckList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.btnScan);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.progressBar);
            this.panel1.Controls.Add(this.listCheckList);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(535, 402);
            this.panel1.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblTitle.Location = new System.Drawing.Point(-2, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(126, 26);
            this.lblTitle.TabIndex = 33;
            this.lblTitle.Text = "系统环境检测";
            // 
            // btnScan
            // 
            this.btnScan.Location = new System.Drawing.Point(310, 352);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(91, 32);
            this.btnScan.TabIndex = 32;
            this.btnScan.Text = "重新检测";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(419, 352);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(91, 32);
            this.btnExit.TabIndex = 31;
            this.btnExit.Text = "返回";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(2, 39);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(528, 14);
            this.progressBar.TabIndex = 30;
            // 
            // listCheckList
            // 
            this.listCheckList.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.listCheckList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader5});
            this.listCheckList.FullRowSelect = true;
            this.listCheckList.GridLines = true;
            this.listCheckList.Location = new System.Drawing.Point(2, 59);
            this.listCheckList.Name = "listCheckList";
            this.listCheckList.ShowItemToolTips = true;
            this.listCheckList.Size = new System.Drawing.Size(528, 276);
            this.listCheckList.TabIndex = 29;
            this.listCheckList.UseCompatibleStateImageBehavior = false;
            this.listCheckList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "检测项目";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "项目描述";
            this.columnHeader2.Width = 180;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "检测结果";
            this.columnHeader3.Width = 63;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "推荐";
            this.columnHeader5.Width = 210;
            // 
            // FrmCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(535, 402);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmCheck";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmCheck_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
