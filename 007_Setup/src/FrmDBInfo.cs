/*
 * Collects the SQL Server connection details and the database file folder for the setup wizard, in
 * two passes driven by one button. The first click of btnStart tests a connection to the Master
 * database with the entered server and password. On success it locks those fields, shows the path
 * controls, fills them from SISqlServer and switches the button caption, so the next click takes
 * the install branch. That branch checks the SQL Server location again, makes sure the data folder
 * exists, chooses an industry code into SetupConfig, stores the database name and path, and opens
 * FrmInstall modally. The caption of btnStart and the text of lblSqlPath carry the form's state
 * between clicks.
 */
namespace Setup
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;

    public class FrmDBInfo : FrmBase
    {
        /// <summary>
        /// The form that opened this one; btnReturn_Click closes this form and shows _frm again, so
        /// it must be set.
        /// </summary>
        private FrmBase _frm;
        private Panel panel1;
        private Label label1;
        private TextBox txtPassword;
        private Label label3;
        private TextBox txtDBName;
        private Label label2;
        private TextBox txtServerName;
        private Button btnStart;
        private Button btnPath;
        private TextBox txtDBPath;
        private Label lblDBPath;
        private Label lblSqlPath1;
        private Label lblSqlPath;
        private Label lblTips;
        private Button btnReturn;
        private Label label4;
        private ComboBox comboBox1;
        private TextBox txtIndustryName;
        private IContainer components = null;

        /// <summary>
        /// The database name comes from SetupConfig: DBName when IsMultiDB is set, otherwise
        /// AppCode. The industry picker and its label are hidden here, and while they stay hidden
        /// the install branch skips every choice that depends on comboBox1.Visible.
        /// </summary>
        public FrmDBInfo(FrmBase frm)
        {
            this.InitializeComponent();
            base.Load += new EventHandler(this.FrmDBInfo_Load);
            this._frm = frm;
            if (SetupConfig.IsMultiDB)
            {
                this.txtDBName.Text = SetupConfig.DBName;
            }
            else
            {
                this.txtDBName.Text = SetupConfig.AppCode;
            }
            this.label4.Visible = false;
            this.comboBox1.Visible = false;
        }

        private void btnPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // Only an existing folder is used as the dialog's starting point; otherwise the dialog
            // opens at its own default.
            if (Directory.Exists(this.txtDBPath.Text))
            {
                dialog.SelectedPath = this.txtDBPath.Text;
            }
            // Cancel or an empty selection leaves the current path unchanged.
            if (dialog.ShowDialog(this) != DialogResult.Cancel)
            {
                if (!string.IsNullOrEmpty(dialog.SelectedPath))
                {
                    this.txtDBPath.Text = dialog.SelectedPath;
                }
            }
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            // SetupConfig.DBName and DBPath are written only by the install branch, so going back
            // before it leaves them untouched.
            base.Close();
            this._frm.Show();
        }

        /// <summary>
        /// The button caption picks the phase: the caption set in InitializeComponent runs the
        /// connection test, and any other caption runs the install. A successful test changes the
        /// caption, which is how the install branch is reached, whether by a click or by
        /// PerformClick from the Enter-key handlers.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            if (this.btnStart.Text == "测试连接")
            {
                // A blank or whitespace-only server entry stops here before any connection is
                // tried; an empty password is passed on as is.
                if (this.txtServerName.Text.Trim() == "")
                {
                    MessageBox.Show(this, "请输入数据库服务器信息！", SetupConfig.AppName + SetupConfig.Version);
                    this.txtServerName.Focus();
                }
                else
                {
                    // The entered values are copied into static settings on SISqlServer and
                    // SIDBHelper. The test always logs in as sa against the Master database, so
                    // the target database need not exist yet.
                    SISqlServer.ServerName = this.txtServerName.Text.Trim();
                    SISqlServer.SAPassword = this.txtPassword.Text;
                    SIDBHelper.Server = SISqlServer.ServerName;
                    SIDBHelper.DataBaseName = "Master";
                    SIDBHelper.UserName = "sa";
                    SIDBHelper.Password = SISqlServer.SAPassword;
                    try
                    {
                        // A false result and an exception are reported differently: false gets a
                        // fixed message, while an exception shows its own message and decides
                        // where focus goes.
                        if (!SIDBHelper.TestConnect())
                        {
                            MessageBox.Show(this, "连接数据库失败，请检查连接信息是否正确？", SetupConfig.AppName + SetupConfig.Version);
                            this.txtServerName.Focus();
                        }
                        else
                        {
                            // Locking the server and password keeps the tested values in step with
                            // what SISqlServer holds for the install. The caption change switches
                            // this handler to its install branch on the next click.
                            this.txtPassword.ReadOnly = true;
                            this.txtServerName.ReadOnly = true;
                            this.btnPath.Enabled = true;
                            this.btnStart.Text = "立即安装";
                            // With IsDBToD set, the data folder is a fixed path, and the detected
                            // SqlDBPath below does not overwrite it.
                            if (SetupConfig.IsDBToD)
                            {
                                this.txtDBPath.Text = @"D:\EvmeTor\DATA";
                            }
                            this.lblSqlPath.Visible = true;
                            this.lblDBPath.Visible = true;
                            this.lblSqlPath1.Visible = true;
                            this.txtDBPath.Visible = true;
                            this.btnPath.Visible = true;
                            // Failing to locate SQL Server here does not undo the successful
                            // connection. The form stays in install mode and lblSqlPath keeps its
                            // clickable prompt text, so the user can pick the folder through
                            // lblSqlPath_Click.
                            try
                            {
                                string strPath = SISqlServer.GetPathFromReg();
                                SISqlServer.CheckSQLPath(strPath);
                                if (!SetupConfig.IsDBToD)
                                {
                                    this.txtDBPath.Text = SISqlServer.SqlDBPath;
                                }
                                // Showing the path in the normal text colour marks the label as no
                                // longer the prompt; lblSqlPath_Click reacts only while the prompt
                                // text is shown.
                                this.lblSqlPath.Text = SISqlServer.SqlBinnPath;
                                this.lblSqlPath.ForeColor = this.txtServerName.ForeColor;
                            }
                            catch (Exception exception)
                            {
                                MessageBox.Show(this, "连接成功！但无法正确找到SQL SERVER安装位置，在开始安装前请手工指定安装位置！\r\n" + exception.Message, SetupConfig.AppName + SetupConfig.Version);
                            }
                        }
                        return;
                    }
                    catch (Exception exception2)
                    {
                        Exception ex = exception2;
                        MessageBox.Show(this, "连接数据库异常：" + ex.Message, SetupConfig.AppName + SetupConfig.Version);
                        // Focus goes to the password box when the error message contains either of
                        // two keywords, otherwise to the server box. This depends on the wording
                        // of the error text.
                        if ((ex.Message.IndexOf("密码") >= 0) || (ex.Message.IndexOf("登录") >= 0))
                        {
                            this.txtPassword.Focus();
                        }
                        else
                        {
                            this.txtServerName.Focus();
                        }
                    }
                    return;
                }
            }
            else
            {
                try
                {
                    // SqlBinnPath is checked again at install time. On failure the label goes back
                    // to its prompt text and colour, so a click on it can set the path, and
                    // installation does not start.
                    SISqlServer.CheckSQLPath(SISqlServer.SqlBinnPath);
                }
                catch (Exception exception4)
                {
                    Exception exception3 = exception4;
                    MessageBox.Show(this, exception3.Message, SetupConfig.AppName + SetupConfig.Version);
                    this.lblSqlPath.ForeColor = Color.Blue;
                    this.lblSqlPath.Text = "无法检测到SQL SERVER安装位置，请确定已安装SQL SERVER并点此手工指定。";
                    return;
                }
                // A missing data folder is created, with any missing parent folders as
                // Directory.CreateDirectory does. Any failure, such as an invalid path, cancels
                // the install.
                if (!Directory.Exists(this.txtDBPath.Text))
                {
                    try
                    {
                        Directory.CreateDirectory(this.txtDBPath.Text);
                    }
                    catch
                    {
                        MessageBox.Show(this, "不能创建数据库文件存放文件夹，请检查位置信息是否正确！", SetupConfig.AppName + SetupConfig.Version);
                        this.btnPath.Focus();
                        return;
                    }
                }
                string str = "";
                // Industry selection runs only when IsInstallDB is set. The three AppCode cases
                // set a fixed IndustryCode (A, B or F), and the A and F cases check a custom name
                // only when comboBox1 is visible with the custom entry selected. Any other AppCode
                // takes its code from the comboBox1 text, and with comboBox1 hidden no
                // IndustryCode is set here.
                if (SetupConfig.IsInstallDB)
                {
                    if (SetupConfig.AppCode == "eWeight5")
                    {
                        SetupConfig.IndustryCode = "A";
                        if (this.comboBox1.Visible == true && this.comboBox1.SelectedItem != null && this.comboBox1.SelectedItem.ToString() == "自定义版")
                        {
                            str = this.txtIndustryName.Text.Trim();
                            if (string.IsNullOrEmpty(str))
                            {
                                MessageBox.Show(this, "请填写自定义行业名称", SetupConfig.AppName + SetupConfig.Version);
                                this.txtIndustryName.Focus();
                                return;
                            }
                            SetupConfig.IndustryName = str;
                        }
                    }
                    else if (SetupConfig.AppCode == "eBeauty5.5")
                    {
                        SetupConfig.IndustryCode = "B";
                    }
                    else if (SetupConfig.AppCode == "eShopFS5")
                    {
                        SetupConfig.IndustryCode = "F";
                        if (this.comboBox1.Visible == true && this.comboBox1.SelectedItem != null && this.comboBox1.SelectedItem.ToString() == "自定义版")
                        {
                            str = this.txtIndustryName.Text.Trim();
                            if (string.IsNullOrEmpty(str))
                            {
                                MessageBox.Show(this, "请填写自定义行业名称", SetupConfig.AppName + SetupConfig.Version);
                                this.txtIndustryName.Focus();
                                return;
                            }
                            // For F, choosing the custom entry replaces the code with 7, the same
                            // code the custom case in the switch below uses.
                            SetupConfig.IndustryCode = "7";
                            SetupConfig.IndustryName = str;
                        }
                    }
                    else if (this.comboBox1.Visible == true)
                    {
                        // Maps the combo text to codes 1 to 8. The placeholder first item falls
                        // into default and blocks installation until a real edition is chosen. The
                        // custom case needs a non-empty trimmed name, at most 4 characters because
                        // of the MaxLength of txtIndustryName.
                        switch (this.comboBox1.Text)
                        {
                            case "标准版":
                                SetupConfig.IndustryCode = "1";
                                break;

                            case "母婴用品":
                                SetupConfig.IndustryCode = "2";
                                break;

                            case "化妆用品":
                                SetupConfig.IndustryCode = "3";
                                break;

                            case "休闲食品":
                                SetupConfig.IndustryCode = "4";
                                break;

                            case "水果时蔬":
                                SetupConfig.IndustryCode = "5";
                                break;

                            case "便利店版":
                                SetupConfig.IndustryCode = "6";
                                break;

                            case "自定义版":
                                SetupConfig.IndustryCode = "7";
                                if (string.IsNullOrEmpty(this.txtIndustryName.Text.Trim()))
                                {
                                    MessageBox.Show(this, "请填写自定义行业名称", SetupConfig.AppName + SetupConfig.Version);
                                    this.txtIndustryName.Focus();
                                    return;
                                }
                                SetupConfig.IndustryName = this.txtIndustryName.Text.Trim();
                                break;

                            case "新零售":
                                SetupConfig.IndustryCode = "8";
                                break;

                            default:
                                MessageBox.Show(this, "请选择行业版本！", SetupConfig.AppName + SetupConfig.Version);
                                this.comboBox1.Focus();
                                return;
                        }
                    }
                }
                // These values are saved only after every check above has passed. FrmInstall is
                // created with false and shown modally while this form is hidden.
                SetupConfig.DBName = this.txtDBName.Text.Trim();
                SetupConfig.DBPath = this.txtDBPath.Text.Trim();
                this.Hide();
                FrmInstall install = new FrmInstall(false);
                install.ShowDialog();
            }
        }

        /// <summary>
        /// Enter in the industry picker presses btnStart in whichever phase the form is in.
        /// </summary>
        private void comboBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnStart.PerformClick();
            }
        }

        /// <summary>
        /// The name box is shown only for the custom entry. Choosing anything else also clears it,
        /// so an old name is not carried into a later install.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBox1.Text == "自定义版")
            {
                this.txtIndustryName.Visible = true;
            }
            else
            {
                this.txtIndustryName.Visible = false;
                this.txtIndustryName.Clear();
            }
        }

        /// <summary>
        /// Disposes the designer's component container, if one was created, before FrmBase releases
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmDBInfo_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds and lays out the controls inside panel1 and wires the event handlers. btnStart
        /// starts with the test caption, btnPath is disabled, txtDBPath and txtDBName are
        /// read-only, and lblSqlPath, lblSqlPath1 and lblTips start hidden. picCloser is not
        /// declared in this class, so it comes from FrmBase and is wrapped in a BeginInit/EndInit
        /// pair.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.txtIndustryName = new TextBox();
            this.comboBox1 = new ComboBox();
            this.lblTips = new Label();
            this.btnReturn = new Button();
            this.lblSqlPath = new Label();
            this.btnStart = new Button();
            this.btnPath = new Button();
            this.txtDBPath = new TextBox();
            this.txtPassword = new TextBox();
            this.lblDBPath = new Label();
            this.lblSqlPath1 = new Label();
            this.label3 = new Label();
            this.txtDBName = new TextBox();
            this.label4 = new Label();
            this.label2 = new Label();
            this.txtServerName = new TextBox();
            this.label1 = new Label();
            ((ISupportInitialize) this.picCloser).BeginInit();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.panel1.Controls.Add(this.txtIndustryName);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.lblTips);
            this.panel1.Controls.Add(this.btnReturn);
            this.panel1.Controls.Add(this.lblSqlPath);
            this.panel1.Controls.Add(this.btnStart);
            this.panel1.Controls.Add(this.btnPath);
            this.panel1.Controls.Add(this.txtDBPath);
            this.panel1.Controls.Add(this.txtPassword);
            this.panel1.Controls.Add(this.lblDBPath);
            this.panel1.Controls.Add(this.lblSqlPath1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtDBName);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtServerName);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new Point(12, 0x7c);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(720, 0x145);
            this.panel1.TabIndex = 1;
            this.txtIndustryName.Location = new Point(0x25e, 0x2c);
            this.txtIndustryName.MaxLength = 4;
            this.txtIndustryName.Name = "txtIndustryName";
            this.txtIndustryName.Size = new Size(0x66, 0x15);
            this.txtIndustryName.TabIndex = 9;
            this.txtIndustryName.Visible = false;
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] { "请选择", "标准版", "母婴用品", "化妆用品", "休闲食品", "水果时蔬", "便利店版" });
            this.comboBox1.Location = new Point(0x153, 0x2c);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(0x105, 20);
            this.comboBox1.TabIndex = 2;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            this.comboBox1.KeyDown += new KeyEventHandler(this.comboBox1_KeyDown);
            this.lblTips.BackColor = Color.Ivory;
            this.lblTips.BorderStyle = BorderStyle.FixedSingle;
            this.lblTips.Location = new Point(0xb8, 0xbd);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new Size(0x1e2, 0x19);
            this.lblTips.TabIndex = 5;
            this.lblTips.Text = "一般默认安装位置为：C:\\Program Files\\Microsoft SQL Server\\MSSQL.1\\MSSQL\\Binn";
            this.lblTips.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTips.Visible = false;
            this.btnReturn.BackColor = Color.WhiteSmoke;
            this.btnReturn.FlatStyle = FlatStyle.Flat;
            this.btnReturn.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnReturn.ForeColor = Color.Gray;
            this.btnReturn.Location = new Point(0x30, 0xfd);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new Size(140, 0x25);
            this.btnReturn.TabIndex = 8;
            this.btnReturn.Text = "返回";
            this.btnReturn.UseVisualStyleBackColor = false;
            this.btnReturn.Click += new EventHandler(this.btnReturn_Click);
            this.lblSqlPath.AutoSize = true;
            this.lblSqlPath.Cursor = Cursors.Hand;
            this.lblSqlPath.Font = new Font("宋体", 9f, FontStyle.Underline, GraphicsUnit.Point, 0x86);
            this.lblSqlPath.ForeColor = Color.Blue;
            this.lblSqlPath.Location = new Point(0xba, 0xa9);
            this.lblSqlPath.Name = "lblSqlPath";
            this.lblSqlPath.Size = new Size(0x19d, 12);
            this.lblSqlPath.TabIndex = 6;
            this.lblSqlPath.Text = "无法检测到SQL SERVER安装位置，请确定已安装SQL SERVER并点此手工指定。";
            this.lblSqlPath.Visible = false;
            this.lblSqlPath.Click += new EventHandler(this.lblSqlPath_Click);
            this.lblSqlPath.MouseLeave += new EventHandler(this.lblSqlPath_MouseLeave);
            this.lblSqlPath.MouseHover += new EventHandler(this.lblSqlPath_MouseHover);
            this.btnStart.BackColor = Color.White;
            this.btnStart.FlatStyle = FlatStyle.Flat;
            this.btnStart.Font = new Font("微软雅黑", 21.75f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnStart.ForeColor = Color.DeepSkyBlue;
            this.btnStart.Location = new Point(0x1d7, 0xea);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(0xcf, 0x38);
            this.btnStart.TabIndex = 7;
            this.btnStart.Text = "测试连接";
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            this.btnPath.Enabled = false;
            this.btnPath.Location = new Point(0x25b, 0x89);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new Size(0x4b, 0x17);
            this.btnPath.TabIndex = 5;
            this.btnPath.Text = "浏 览";
            this.btnPath.UseVisualStyleBackColor = true;
            this.btnPath.Click += new EventHandler(this.btnPath_Click);
            this.txtDBPath.Location = new Point(0x30, 0x8b);
            this.txtDBPath.Name = "txtDBPath";
            this.txtDBPath.ReadOnly = true;
            this.txtDBPath.Size = new Size(0x228, 0x15);
            this.txtDBPath.TabIndex = 4;
            this.txtPassword.Location = new Point(0x30, 0x59);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(0xfb, 0x15);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.KeyDown += new KeyEventHandler(this.txtPassword_KeyDown);
            this.lblDBPath.AutoSize = true;
            this.lblDBPath.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lblDBPath.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.lblDBPath.Location = new Point(0x2f, 120);
            this.lblDBPath.Name = "lblDBPath";
            this.lblDBPath.Size = new Size(0x80, 0x11);
            this.lblDBPath.TabIndex = 0;
            this.lblDBPath.Text = "数据库文件存放位置：";
            this.lblSqlPath1.AutoSize = true;
            this.lblSqlPath1.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lblSqlPath1.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.lblSqlPath1.Location = new Point(0x2f, 0xa6);
            this.lblSqlPath1.Name = "lblSqlPath1";
            this.lblSqlPath1.Size = new Size(0x8e, 0x11);
            this.lblSqlPath1.TabIndex = 0;
            this.lblSqlPath1.Text = "SQL SERVER安装位置：";
            this.lblSqlPath1.Visible = false;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label3.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.label3.Location = new Point(0x2e, 0x47);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x55, 0x11);
            this.label3.TabIndex = 0;
            this.label3.Text = "sa 管理密码：";
            this.txtDBName.Location = new Point(0x153, 0x59);
            this.txtDBName.Name = "txtDBName";
            this.txtDBName.ReadOnly = true;
            this.txtDBName.Size = new Size(0x105, 0x15);
            this.txtDBName.TabIndex = 3;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label4.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.label4.Location = new Point(0x150, 0x1a);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x68, 0x11);
            this.label4.TabIndex = 0;
            this.label4.Text = "请选择行业版本：";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label2.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.label2.Location = new Point(0x150, 0x47);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x5c, 0x11);
            this.label2.TabIndex = 0;
            this.label2.Text = "系统数据库名：";
            this.txtServerName.Location = new Point(0x30, 0x2b);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new Size(0xfb, 0x15);
            this.txtServerName.TabIndex = 0;
            this.txtServerName.Text = "127.0.0.1,1433";
            this.txtServerName.KeyDown += new KeyEventHandler(this.txtServerName_KeyDown);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label1.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.label1.Location = new Point(0x2f, 0x1a);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x5c, 0x11);
            this.label1.TabIndex = 0;
            this.label1.Text = "数据库服务器：";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.ClientSize = new Size(0x2e8, 0x1cd);
            base.Controls.Add(this.panel1);
            base.Location = new Point(0, 0);
            base.Name = "FrmDBInfo";
            base.Controls.SetChildIndex(this.panel1, 0);
            ((ISupportInitialize) this.picCloser).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Acts only while the label shows its prompt text, which means detection failed. The
        /// chosen folder is passed to CheckSQLPath. If that throws, the message is shown and the
        /// label returns to its prompt; otherwise the folder is shown as normal text, and further
        /// clicks do nothing.
        /// </summary>
        private void lblSqlPath_Click(object sender, EventArgs e)
        {
            if (this.lblSqlPath.Text == "无法检测到SQL SERVER安装位置，请确定已安装SQL SERVER并点此手工指定。")
            {
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                if (Directory.Exists(@"C:\Program Files\Microsoft SQL Server"))
                {
                    dialog.SelectedPath = @"C:\Program Files\Microsoft SQL Server";
                }
                if (dialog.ShowDialog(this) != DialogResult.Cancel)
                {
                    if (!string.IsNullOrEmpty(dialog.SelectedPath))
                    {
                        try
                        {
                            SISqlServer.CheckSQLPath(dialog.SelectedPath);
                            this.lblSqlPath.Text = dialog.SelectedPath;
                            this.lblSqlPath.ForeColor = this.txtServerName.ForeColor;
                        }
                        catch (Exception exception)
                        {
                            MessageBox.Show(this, exception.Message, SetupConfig.AppName + SetupConfig.Version);
                            this.lblSqlPath.ForeColor = Color.Blue;
                            this.lblSqlPath.Text = "无法检测到SQL SERVER安装位置，请确定已安装SQL SERVER并点此手工指定。";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The tip with a typical install location is visible only while the pointer rests on
        /// lblSqlPath.
        /// </summary>
        private void lblSqlPath_MouseHover(object sender, EventArgs e)
        {
            this.lblTips.Visible = true;
        }

        private void lblSqlPath_MouseLeave(object sender, EventArgs e)
        {
            this.lblTips.Visible = false;
        }

        /// <summary>
        /// Enter moves to the industry picker while it shows its placeholder, otherwise it presses
        /// btnStart. comboBox1 is a drop-down list, so with no selection its Text is empty, not the
        /// placeholder, and Enter then presses btnStart.
        /// </summary>
        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.comboBox1.Text == "请选择")
                {
                    this.comboBox1.Focus();
                }
                else
                    this.btnStart.PerformClick();
            }
        }

        /// <summary>
        /// Enter here only moves focus to the password box; it does not start the connection test.
        /// </summary>
        private void txtServerName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtPassword.Focus();
            }
        }
    }
}
