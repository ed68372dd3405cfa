/*
 * Shows up to ten install slots on one server, marks the slots already taken by reading uninstall
 * entries from the registry, and lets the user pick a free one. The Load handler numbers the
 * buttons 1 to 10 through Tag, then labels each taken slot with the CustomerName found at its
 * Position. Clicking a button that still reads 可使用 asks for a customer name, stores it, the
 * database name and the slot number in SetupConfig, then opens FrmStart and hides this form.
 * Return closes this form and shows the one passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EVMETOR.UpgradeTool;
namespace Setup
{
    public class FrmOneLock : FrmBase
    {
        private Button btnUsr1;
        private Button btnUsr2;
        private Button btnUsr3;
        private Button btnUsr4;
        private Button btnUsr5;
        private Button btnUsr6;
        private Panel panel1;
        private Label lblTips;
        private Button btnReturn;
        private Label lblInfo;
        private Button btnUsr10;
        private Button btnUsr9;
        private Button btnUsr8;
        private Button btnUsr7;
        /// <summary>
        /// Form that btnReturn_Click shows again when the user leaves this screen.
        /// </summary>
        private FrmBase _frm = null;
        private System.ComponentModel.IContainer components = null;

        public FrmOneLock(FrmBase frm)
        {
            InitializeComponent();

            _frm = frm;
        }

        private void FrmOneLock_Load(object sender, EventArgs e)
        {
            try
            {
                string info = "一台服务器可以提供{0}套思迅烘焙BS系统的安装，请在上面提供的{0}个位置中选择可使用的位置安装！";

                // AppSettings.Get returns null when IsShowTen is missing, so ToLower throws and
                // the catch closes the form; any value other than true, in any letter case, hides
                // slots 7 to 10.
                if (System.Configuration.ConfigurationManager.AppSettings.Get("IsShowTen").ToLower() != "true")
                {
                    this.btnUsr7.Visible = false;
                    this.btnUsr8.Visible = false;
                    this.btnUsr9.Visible = false;
                    this.btnUsr10.Visible = false;
                    lblInfo.Text = string.Format(info, "6");
                }
                else
                {
                    lblInfo.Text = string.Format(info, "10");
                }

                string strLockGuid = string.Empty;
                string strPosition = string.Empty;
                Button btn;

                // Replaces the designer Tag values with the slot number, so btnUsr3 gets "3";
                // btnUsr_Click copies this into InstallPosition. Hidden buttons are tagged too,
                // and the lookup by name needs every btnUsr1 to btnUsr10 to stay inside panel1.
                for (int i = 1; i <= 10; i++)
                {
                    btn = ((Button)panel1.Controls["btnUsr" + i]);

                    btn.Tag = i.ToString();
                }

                List<string> lstKeys = SIRegHelper.GetRegistrySubKeyNames(SetupConfig.RegKey);

                foreach (string key in lstKeys)
                {
                    // Each subkey name under RegKey is wrapped in braces and appended to
                    // ProductGuid after a dot to build the uninstall key path; only entries with a
                    // CustomerName value count as taken.
                    strLockGuid = "{" + key + "}";

                    strPosition = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + string.Format("{0}.{1}", SetupConfig.ProductGuid, strLockGuid);

                    if (SIRegHelper.IsRegKeyExists(strPosition, "CustomerName"))
                    {
                        string position = SIRegHelper.GetRegistryKey(strPosition, "Position", "");

                        if (string.IsNullOrEmpty(position))
                        {
                            MessageBox.Show(this, "获取安装信息异常,安装无法继续!\r\n安装位置信息异常", SetupConfig.AppName + SetupConfig.Version);
                            // The slot of this entry is unknown, so the form closes as the catch
                            // below does rather than offering slots that may be in use.
                            Close();
                            return;
                        }

                        // Position must be 1 to 10: any other value finds no control, the Text
                        // assignment throws, and the catch closes the form.
                        Button btnPosition = ((Button)panel1.Controls["btnUsr" + position]);

                        // Replacing 可使用 with the customer name is what makes btnUsr_Click treat
                        // this slot as taken.
                        btnPosition.Text = SIRegHelper.GetRegistryKey(strPosition, "CustomerName", "客户信息异常");
                    }
                }
                // The form is shown only after every slot is labelled; any error above skips this.
                Show();
                this.btnUsr1.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "获取安装信息异常,安装无法继续!\r\n" + ex.Message, SetupConfig.AppName + SetupConfig.Version);
                Close();
            }
        }

        private void btnUsr_Click(object sender, EventArgs e)
        {
            // Shared handler for all ten slot buttons, which tells free from taken slots only by
            // the text the Load handler left on the button.
            Button btn = (Button)sender;

            string Prefix = "ALBELIX";

            if (btn.Text == "可使用")
            {
                FrmCustomer frmCustomer = new FrmCustomer();

                if (frmCustomer.ShowDialog(this) == DialogResult.OK)
                {
                    if (MessageBox.Show(this, "确定使用名称“" + frmCustomer.CustomerName + "”进行安装？",
                        SetupConfig.AppName + SetupConfig.Version,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        return;
                    }

                    // These static SetupConfig values are set before FrmStart is created so they
                    // are in place when it opens; InstallPosition takes the slot number from Tag,
                    // for example "4" for btnUsr4.
                    SetupConfig.IsMultiDB = true;
                    SetupConfig.CustomerName = frmCustomer.CustomerName;
                    // The database name is the ALBELIX prefix, an underscore and the result of
                    // SIFunc.GetZjm on the customer name, so two customers for whom it returns the
                    // same value get the same database name.
                    SetupConfig.DBName = Prefix + "_" + SIFunc.GetZjm(frmCustomer.CustomerName);
                    SetupConfig.InstallPosition = btn.Tag.ToString();

                    FrmStart frmStart = new FrmStart(this);
                    frmStart.Show();
                    // Hide rather than Close keeps this form alive, since FrmStart receives it in
                    // its constructor.
                    Hide();
                }
            }
            else
            {
                MessageBox.Show(this, "所选位置已经给用户“" + btn.Text + "”使用，不能用于安装！",
                    SetupConfig.AppName + SetupConfig.Version);
            }
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            // This form is closed first, and then the form given to the constructor is shown.
            Close();
            _frm.Show();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so here only base.Dispose does any
            // work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnUsr1 = new System.Windows.Forms.Button();
            this.btnUsr2 = new System.Windows.Forms.Button();
            this.btnUsr3 = new System.Windows.Forms.Button();
            this.btnUsr4 = new System.Windows.Forms.Button();
            this.btnUsr5 = new System.Windows.Forms.Button();
            this.btnUsr6 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnReturn = new System.Windows.Forms.Button();
            this.lblTips = new System.Windows.Forms.Label();
            this.btnUsr10 = new System.Windows.Forms.Button();
            this.btnUsr9 = new System.Windows.Forms.Button();
            this.btnUsr8 = new System.Windows.Forms.Button();
            this.btnUsr7 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picCloser)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUsr1
            // 
            this.btnUsr1.BackColor = System.Drawing.Color.White;
            this.btnUsr1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUsr1.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUsr1.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.btnUsr1.Location = new System.Drawing.Point(30, 104);
            this.btnUsr1.Name = "btnUsr1";
            this.btnUsr1.Size = new System.Drawing.Size(141, 45);
            this.btnUsr1.TabIndex = 0;
            this.btnUsr1.Tag = "15251";
            this.btnUsr1.Text = "可使用";
            this.btnUsr1.UseVisualStyleBackColor = false;
            this.btnUsr1.Click += new System.EventHandler(this.btnUsr_Click);
            // 
            // btnUsr2
            // 
            this.btnUsr2.BackColor = System.Drawing.Color.White;
            this.btnUsr2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUsr2.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUsr2.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.btnUsr2.Location = new System.Drawing.Point(199, 104);
            this.btnUsr2.Name = "btnUsr2";
            this.btnUsr2.Size = new System.Drawing.Size(141, 45);
            this.btnUsr2.TabIndex = 1;
            this.btnUsr2.Tag = "15252";
            this.btnUsr2.Text = "可使用";
            this.btnUsr2.UseVisualStyleBackColor = false;
            this.btnUsr2.Click += new System.EventHandler(this.btnUsr_Click);
            // 
            // btnUsr3
            // 
            this.btnUsr3.BackColor = System.Drawing.Color.White;
            this.btnUsr3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUsr3.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUsr3.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.btnUsr3.Location = new System.Drawing.Point(368, 104);
            this.btnUsr3.Name = "btnUsr3";
            this.btnUsr3.Size = new System.Drawing.Size(141, 45);
            this.btnUsr3.TabIndex = 2;
            this.btnUsr3.Tag = "15253";
            this.btnUsr3.Text = "可使用";
            this.btnUsr3.UseVisualStyleBackColor = false;
            this.btnUsr3.Click += new System.EventHandler(this.btnUsr_Click);
            // 
            // btnUsr4
            // 
            this.btnUsr4.BackColor = System.Drawing.Color.White;
            this.btnUsr4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUsr4.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUsr4.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.btnUsr4.Location = new System.Drawing.Point(537, 104);
            this.btnUsr4.Name = "btnUsr4";
            this.btnUsr4.Size = new System.Drawing.Size(141, 45);
            this.btnUsr4.TabIndex = 3;
            this.btnUsr4.Tag = "15254";
            this.btnUsr4.Text = "可使用";
            this.btnUsr4.UseVisualStyleBackColor = false;
            this.btnUsr4.Click += new System.EventHandler(this.btnUsr_Click);
            // 
            // btnUsr5
            // 
            this.btnUsr5.BackColor = System.Drawing.Color.White;
            this.btnUsr5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUsr5.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUsr5.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.btnUsr5.Location = new System.Drawing.Point(30, 166);
            this.btnUsr5.Name = "btnUsr5";
            this.btnUsr5.Size = new System.Drawing.Size(141, 45);
            this.btnUsr5.TabIndex = 4;
            this.btnUsr5.Tag = "15255";
            this.btnUsr5.Text = "可使用";
            this.btnUsr5.UseVisualStyleBackColor = false;
            this.btnUsr5.Click += new System.EventHandler(this.btnUsr_Click);
            // 
            // btnUsr6
            // 
            this.btnUsr6.BackColor = System.Drawing.Color.White;
            this.btnUsr6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUsr6.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUsr6.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.btnUsr6.Location = new System.Drawing.Point(199, 166);
            this.btnUsr6.Name = "btnUsr6";
            this.btnUsr6.Size = new System.Drawing.Size(141, 45);
            this.btnUsr6.TabIndex = 5;
            this.btnUsr6.Tag = "15256";
            this.btnUsr6.Text = "可使用";
            this.btnUsr6.UseVisualStyleBackColor = false;
            this.btnUsr6.Click += new System.EventHandler(this.btnUsr_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblInfo);
            this.panel1.Controls.Add(this.btnReturn);
            this.panel1.Controls.Add(this.lblTips);
            this.panel1.Controls.Add(this.btnUsr10);
            this.panel1.Controls.Add(this.btnUsr9);
            this.panel1.Controls.Add(this.btnUsr8);
            this.panel1.Controls.Add(this.btnUsr7);
            this.panel1.Controls.Add(this.btnUsr6);
            this.panel1.Controls.Add(this.btnUsr5);
            this.panel1.Controls.Add(this.btnUsr1);
            this.panel1.Controls.Add(this.btnUsr4);
            this.panel1.Controls.Add(this.btnUsr2);
            this.panel1.Controls.Add(this.btnUsr3);
            this.panel1.Location = new System.Drawing.Point(12, 124);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(720, 325);
            this.panel1.TabIndex = 10;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.ForeColor = System.Drawing.Color.Blue;
            this.lblInfo.Location = new System.Drawing.Point(3, 312);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(527, 12);
            this.lblInfo.TabIndex = 11;
            this.lblInfo.Text = "一台服务器可以提供6套思迅烘焙BS系统的安装，请在上面提供的6个位置中选择可使用的位置安装！";
            // 
            // btnReturn
            // 
            this.btnReturn.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnReturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReturn.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReturn.ForeColor = System.Drawing.Color.Gray;
            this.btnReturn.Location = new System.Drawing.Point(608, 271);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(83, 33);
            this.btnReturn.TabIndex = 10;
            this.btnReturn.Text = "返回";
            this.btnReturn.UseVisualStyleBackColor = false;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTips.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblTips.Location = new System.Drawing.Point(31, 38);

            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(481, 39);
            this.lblTips.TabIndex = 10;
            this.lblTips.Text = "请选择下面可使用的位置开始安装：";
            // 
            // btnUsr10
            // 
            this.btnUsr10.BackColor = System.Drawing.Color.White;
            this.btnUsr10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUsr10.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUsr10.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.btnUsr10.Location = new System.Drawing.Point(368, 228);
            this.btnUsr10.Name = "btnUsr10";
            this.btnUsr10.Size = new System.Drawing.Size(141, 45);
            this.btnUsr10.TabIndex = 9;
            this.btnUsr10.Tag = "15260";
            this.btnUsr10.Text = "可使用";
            this.btnUsr10.UseVisualStyleBackColor = false;
            this.btnUsr10.Click += new System.EventHandler(this.btnUsr_Click);
            // 
            // btnUsr9
            // 
            this.btnUsr9.BackColor = System.Drawing.Color.White;
            this.btnUsr9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUsr9.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUsr9.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.btnUsr9.Location = new System.Drawing.Point(199, 228);
            this.btnUsr9.Name = "btnUsr9";
            this.btnUsr9.Size = new System.Drawing.Size(141, 45);
            this.btnUsr9.TabIndex = 8;
            this.btnUsr9.Tag = "15259";
            this.btnUsr9.Text = "可使用";
            this.btnUsr9.UseVisualStyleBackColor = false;
            this.btnUsr9.Click += new System.EventHandler(this.btnUsr_Click);
            // 
            // btnUsr8
            // 
            this.btnUsr8.BackColor = System.Drawing.Color.White;
            this.btnUsr8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUsr8.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUsr8.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.btnUsr8.Location = new System.Drawing.Point(537, 166);
            this.btnUsr8.Name = "btnUsr8";
            this.btnUsr8.Size = new System.Drawing.Size(141, 45);
            this.btnUsr8.TabIndex = 7;
            this.btnUsr8.Tag = "15258";
            this.btnUsr8.Text = "可使用";
            this.btnUsr8.UseVisualStyleBackColor = false;
            this.btnUsr8.Click += new System.EventHandler(this.btnUsr_Click);
            // 
            // btnUsr7
            // 
            this.btnUsr7.BackColor = System.Drawing.Color.White;
            this.btnUsr7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUsr7.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUsr7.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.btnUsr7.Location = new System.Drawing.Point(368, 166);
            this.btnUsr7.Name = "btnUsr7";
            this.btnUsr7.Size = new System.Drawing.Size(141, 45);
            this.btnUsr7.TabIndex = 6;
            this.btnUsr7.Tag = "15257";
            this.btnUsr7.Text = "可使用";
            this.btnUsr7.UseVisualStyleBackColor = false;
            this.btnUsr7.Click += new System.EventHandler(this.btnUsr_Click);
            // 
            // FrmOneLock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(744, 461);
            this.Controls.Add(this.panel1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmOneLock";
            this.Load += new System.EventHandler(this.FrmOneLock_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picCloser)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
