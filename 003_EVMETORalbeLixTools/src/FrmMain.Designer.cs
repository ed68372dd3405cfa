namespace EVMETOR.albeLix.Tools
{
    partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.label1 = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.lbLog = new System.Windows.Forms.Label();
            this.lbMonSetting = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.lblSite = new System.Windows.Forms.Label();
            this.picOpen = new System.Windows.Forms.PictureBox();
            this.picServerStart = new System.Windows.Forms.PictureBox();
            this.picLog = new System.Windows.Forms.PictureBox();
            this.picMonSetting = new System.Windows.Forms.PictureBox();
            this.picMin = new System.Windows.Forms.PictureBox();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelEx4 = new EVMETOR.albeLix.UIControl.PanelEx(this.components);
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.pnlSysSet = new EVMETOR.albeLix.UIControl.PanelEx(this.components);
            this.lbSysSet = new System.Windows.Forms.Label();
            this.panelSysSet = new System.Windows.Forms.Panel();
            this.lblZfbWizard = new System.Windows.Forms.Label();
            this.picZFBGYSYSC = new System.Windows.Forms.PictureBox();
            this.lblYCGNSZ = new System.Windows.Forms.Label();
            this.picYCGNSZ = new System.Windows.Forms.PictureBox();
            this.picSJKSZ = new System.Windows.Forms.PictureBox();
            this.lbSJKSZ = new System.Windows.Forms.Label();
            this.pnlSysSetLog = new EVMETOR.albeLix.UIControl.PanelEx(this.components);
            this.panelEx3 = new EVMETOR.albeLix.UIControl.PanelEx(this.components);
            this.pnlDataManage = new EVMETOR.albeLix.UIControl.PanelEx(this.components);
            this.lbDataManage = new System.Windows.Forms.Label();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.panelDataManage = new System.Windows.Forms.Panel();
            this.picLSSJSC = new System.Windows.Forms.PictureBox();
            this.lbLSSJSC = new System.Windows.Forms.Label();
            this.picSJKHY = new System.Windows.Forms.PictureBox();
            this.lbSJKHY = new System.Windows.Forms.Label();
            this.picSJKBF = new System.Windows.Forms.PictureBox();
            this.lbSJKBF = new System.Windows.Forms.Label();
            this.picSCTBSJ = new System.Windows.Forms.PictureBox();
            this.lbSCTBSJ = new System.Windows.Forms.Label();
            this.picSJDR = new System.Windows.Forms.PictureBox();
            this.lbSJDR = new System.Windows.Forms.Label();
            this.pnlDataManageLog = new EVMETOR.albeLix.UIControl.PanelEx(this.components);
            this.panelEx1 = new EVMETOR.albeLix.UIControl.PanelEx(this.components);
            this.pnlSysCheck = new EVMETOR.albeLix.UIControl.PanelEx(this.components);
            this.lbSysCheck = new System.Windows.Forms.Label();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.panelSysCheck = new EVMETOR.albeLix.UIControl.PanelEx(this.components);
            this.picRegisterIIS = new System.Windows.Forms.PictureBox();
            this.lblRegisterIIS = new System.Windows.Forms.Label();
            this.picXKZFWXF = new System.Windows.Forms.PictureBox();
            this.picDAYCJC = new System.Windows.Forms.PictureBox();
            this.lbXKZGLYXF = new System.Windows.Forms.Label();
            this.picAZXFJMS = new System.Windows.Forms.PictureBox();
            this.lbDAYCJC = new System.Windows.Forms.Label();
            this.lbAZXFJMS = new System.Windows.Forms.Label();
            this.pnlSysCheckLog = new EVMETOR.albeLix.UIControl.PanelEx(this.components);
            this.panelEx2 = new EVMETOR.albeLix.UIControl.PanelEx(this.components);
            this.pnlSysModify = new EVMETOR.albeLix.UIControl.PanelEx(this.components);
            this.lbSysModify = new System.Windows.Forms.Label();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.panelSysModify = new System.Windows.Forms.Panel();
            this.picFWQWTXF = new System.Windows.Forms.PictureBox();
            this.lbFWQWTXF = new System.Windows.Forms.Label();
            this.picSJWTXF = new System.Windows.Forms.PictureBox();
            this.lbSJWTXF = new System.Windows.Forms.Label();
            this.picGZZWTXF = new System.Windows.Forms.PictureBox();
            this.lbGZZWTXF = new System.Windows.Forms.Label();
            this.pnlSysModifyLog = new EVMETOR.albeLix.UIControl.PanelEx(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picServerStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMonSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.panelEx4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            this.pnlSysSet.SuspendLayout();
            this.panelSysSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picZFBGYSYSC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picYCGNSZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSJKSZ)).BeginInit();
            this.panelEx3.SuspendLayout();
            this.pnlDataManage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            this.panelDataManage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLSSJSC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSJKHY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSJKBF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSCTBSJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSJDR)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.pnlSysCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.panelSysCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRegisterIIS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picXKZFWXF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDAYCJC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAZXFJMS)).BeginInit();
            this.panelEx2.SuspendLayout();
            this.pnlSysModify.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.panelSysModify.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFWQWTXF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSJWTXF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGZZWTXF)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(766, 579);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "监控版本：";
            // 
            // lbVersion
            // 
            this.lbVersion.AutoSize = true;
            this.lbVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(160)))), ((int)(((byte)(229)))));
            this.lbVersion.Location = new System.Drawing.Point(823, 579);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(35, 12);
            this.lbVersion.TabIndex = 9;
            this.lbVersion.Text = "1.0.0";
            // 
            // lbLog
            // 
            this.lbLog.AutoSize = true;
            this.lbLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbLog.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbLog.Location = new System.Drawing.Point(698, 198);
            this.lbLog.Name = "lbLog";
            this.lbLog.Size = new System.Drawing.Size(53, 12);
            this.lbLog.TabIndex = 12;
            this.lbLog.Text = "日志记录";
            this.lbLog.Click += new System.EventHandler(this.picLog_Click);
            this.lbLog.MouseEnter += new System.EventHandler(this.picLog_MouseEnter);
            this.lbLog.MouseLeave += new System.EventHandler(this.picLog_MouseLeave);
            // 
            // lbMonSetting
            // 
            this.lbMonSetting.AutoSize = true;
            this.lbMonSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbMonSetting.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbMonSetting.Location = new System.Drawing.Point(767, 198);
            this.lbMonSetting.Name = "lbMonSetting";
            this.lbMonSetting.Size = new System.Drawing.Size(53, 12);
            this.lbMonSetting.TabIndex = 13;
            this.lbMonSetting.Text = "监控设置";
            this.lbMonSetting.Click += new System.EventHandler(this.picMonSetting_Click);
            this.lbMonSetting.MouseEnter += new System.EventHandler(this.picMonSetting_MouseEnter);
            this.lbMonSetting.MouseLeave += new System.EventHandler(this.picMonSetting_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.panel1.Location = new System.Drawing.Point(757, 155);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(2, 55);
            this.panel1.TabIndex = 14;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "烘焙e家系统监控中心";
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(641, 579);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 49;
            this.label2.Text = "站点名称：";
            // 
            // lblSite
            // 
            this.lblSite.AutoSize = true;
            this.lblSite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(160)))), ((int)(((byte)(229)))));
            this.lblSite.Location = new System.Drawing.Point(698, 579);
            this.lblSite.Name = "lblSite";
            this.lblSite.Size = new System.Drawing.Size(41, 12);
            this.lblSite.TabIndex = 50;
            this.lblSite.Text = "SOLDABEX";
            // 
            // picOpen
            // 
            this.picOpen.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.NoOpen;
            this.picOpen.Location = new System.Drawing.Point(40, 154);
            this.picOpen.Name = "picOpen";
            this.picOpen.Size = new System.Drawing.Size(49, 49);
            this.picOpen.TabIndex = 40;
            this.picOpen.TabStop = false;
            // 
            // picServerStart
            // 
            this.picServerStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picServerStart.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.SysServerNoStart;
            this.picServerStart.Location = new System.Drawing.Point(90, 164);
            this.picServerStart.Name = "picServerStart";
            this.picServerStart.Size = new System.Drawing.Size(174, 30);
            this.picServerStart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picServerStart.TabIndex = 39;
            this.picServerStart.TabStop = false;
            this.picServerStart.Click += new System.EventHandler(this.picServerStart_Click);
            // 
            // picLog
            // 
            this.picLog.BackColor = System.Drawing.Color.Transparent;
            this.picLog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picLog.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGLog1;
            this.picLog.Location = new System.Drawing.Point(707, 160);
            this.picLog.Name = "picLog";
            this.picLog.Size = new System.Drawing.Size(30, 32);
            this.picLog.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLog.TabIndex = 15;
            this.picLog.TabStop = false;
            this.picLog.Click += new System.EventHandler(this.picLog_Click);
            this.picLog.MouseEnter += new System.EventHandler(this.picLog_MouseEnter);
            this.picLog.MouseLeave += new System.EventHandler(this.picLog_MouseLeave);
            // 
            // picMonSetting
            // 
            this.picMonSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picMonSetting.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGMonSetting1;
            this.picMonSetting.Location = new System.Drawing.Point(776, 160);
            this.picMonSetting.Name = "picMonSetting";
            this.picMonSetting.Size = new System.Drawing.Size(32, 32);
            this.picMonSetting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picMonSetting.TabIndex = 11;
            this.picMonSetting.TabStop = false;
            this.picMonSetting.Click += new System.EventHandler(this.picMonSetting_Click);
            this.picMonSetting.MouseEnter += new System.EventHandler(this.picMonSetting_MouseEnter);
            this.picMonSetting.MouseLeave += new System.EventHandler(this.picMonSetting_MouseLeave);
            // 
            // picMin
            // 
            this.picMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(172)))), ((int)(((byte)(229)))));
            this.picMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picMin.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGMin1;
            this.picMin.Location = new System.Drawing.Point(825, 3);
            this.picMin.Name = "picMin";
            this.picMin.Size = new System.Drawing.Size(30, 30);
            this.picMin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picMin.TabIndex = 3;
            this.picMin.TabStop = false;
            this.picMin.Click += new System.EventHandler(this.picMin_Click);
            // 
            // picClose
            // 
            this.picClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(172)))), ((int)(((byte)(229)))));
            this.picClose.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGClose1;
            this.picClose.Location = new System.Drawing.Point(861, 3);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(30, 30);
            this.picClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picClose.TabIndex = 2;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panelEx4
            // 
            this.panelEx4.AutoSize = true;
            this.panelEx4.BackColor = System.Drawing.Color.Transparent;
            this.panelEx4.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGFunBorder;
            this.panelEx4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelEx4.Controls.Add(this.pictureBox12);
            this.panelEx4.Controls.Add(this.pnlSysSet);
            this.panelEx4.Controls.Add(this.panelSysSet);
            this.panelEx4.Controls.Add(this.pnlSysSetLog);
            this.panelEx4.Location = new System.Drawing.Point(620, 249);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(188, 281);
            this.panelEx4.TabIndex = 48;
            // 
            // pictureBox12
            // 
            this.pictureBox12.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox12.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGSysSet;
            this.pictureBox12.Location = new System.Drawing.Point(56, 13);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(77, 21);
            this.pictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox12.TabIndex = 23;
            this.pictureBox12.TabStop = false;
            // 
            // pnlSysSet
            // 
            this.pnlSysSet.AutoSize = true;
            this.pnlSysSet.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowUp1;
            this.pnlSysSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlSysSet.Controls.Add(this.lbSysSet);
            this.pnlSysSet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlSysSet.Location = new System.Drawing.Point(25, 221);
            this.pnlSysSet.Name = "pnlSysSet";
            this.pnlSysSet.Size = new System.Drawing.Size(138, 36);
            this.pnlSysSet.TabIndex = 47;
            this.pnlSysSet.Click += new System.EventHandler(this.pnlSysSet_Click);
            this.pnlSysSet.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSysSet_Paint);
            this.pnlSysSet.MouseEnter += new System.EventHandler(this.pnlSysSet_MouseEnter);
            this.pnlSysSet.MouseLeave += new System.EventHandler(this.pnlSysSet_MouseLeave);
            // 
            // lbSysSet
            // 
            this.lbSysSet.AutoSize = true;
            this.lbSysSet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSysSet.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSysSet.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lbSysSet.Location = new System.Drawing.Point(43, 11);
            this.lbSysSet.Name = "lbSysSet";
            this.lbSysSet.Size = new System.Drawing.Size(40, 13);
            this.lbSysSet.TabIndex = 33;
            this.lbSysSet.Text = "查 看";
            this.lbSysSet.Click += new System.EventHandler(this.pnlSysSet_Click);
            this.lbSysSet.MouseEnter += new System.EventHandler(this.pnlSysSet_MouseEnter);
            this.lbSysSet.MouseLeave += new System.EventHandler(this.pnlSysSet_MouseLeave);
            // 
            // panelSysSet
            // 
            this.panelSysSet.BackColor = System.Drawing.Color.White;
            this.panelSysSet.Controls.Add(this.lblZfbWizard);
            this.panelSysSet.Controls.Add(this.picZFBGYSYSC);
            this.panelSysSet.Controls.Add(this.lblYCGNSZ);
            this.panelSysSet.Controls.Add(this.picYCGNSZ);
            this.panelSysSet.Controls.Add(this.picSJKSZ);
            this.panelSysSet.Controls.Add(this.lbSJKSZ);
            this.panelSysSet.Location = new System.Drawing.Point(4, 56);
            this.panelSysSet.Name = "panelSysSet";
            this.panelSysSet.Size = new System.Drawing.Size(180, 159);
            this.panelSysSet.TabIndex = 44;
            this.panelSysSet.Visible = false;
            // 
            // lblZfbWizard
            // 
            this.lblZfbWizard.AutoSize = true;
            this.lblZfbWizard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblZfbWizard.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblZfbWizard.Location = new System.Drawing.Point(61, 43);
            this.lblZfbWizard.Name = "lblZfbWizard";
            this.lblZfbWizard.Size = new System.Drawing.Size(107, 12);
            this.lblZfbWizard.TabIndex = 11;
            this.lblZfbWizard.Text = "支付宝2.0配置向导";
            this.lblZfbWizard.Click += new System.EventHandler(this.lblZfbWizard_Click);
            // 
            // picZFBGYSYSC
            // 
            this.picZFBGYSYSC.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
            this.picZFBGYSYSC.Location = new System.Drawing.Point(42, 39);
            this.picZFBGYSYSC.Name = "picZFBGYSYSC";
            this.picZFBGYSYSC.Size = new System.Drawing.Size(19, 19);
            this.picZFBGYSYSC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picZFBGYSYSC.TabIndex = 10;
            this.picZFBGYSYSC.TabStop = false;
            // 
            // lblYCGNSZ
            // 
            this.lblYCGNSZ.AutoSize = true;
            this.lblYCGNSZ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblYCGNSZ.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblYCGNSZ.Location = new System.Drawing.Point(61, 72);
            this.lblYCGNSZ.Name = "lblYCGNSZ";
            this.lblYCGNSZ.Size = new System.Drawing.Size(77, 12);
            this.lblYCGNSZ.TabIndex = 7;
            this.lblYCGNSZ.Text = "隐藏功能设置";
            this.lblYCGNSZ.Visible = false;
            this.lblYCGNSZ.Click += new System.EventHandler(this.lbYCGNSZ_Click);
            this.lblYCGNSZ.MouseEnter += new System.EventHandler(this.lbYCGNSZ_MouseEnter);
            this.lblYCGNSZ.MouseLeave += new System.EventHandler(this.lbYCGNSZ_MouseLeave);
            // 
            // picYCGNSZ
            // 
            this.picYCGNSZ.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
            this.picYCGNSZ.Location = new System.Drawing.Point(42, 68);
            this.picYCGNSZ.Name = "picYCGNSZ";
            this.picYCGNSZ.Size = new System.Drawing.Size(19, 19);
            this.picYCGNSZ.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picYCGNSZ.TabIndex = 6;
            this.picYCGNSZ.TabStop = false;
            this.picYCGNSZ.Visible = false;
            // 
            // picSJKSZ
            // 
            this.picSJKSZ.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
            this.picSJKSZ.Location = new System.Drawing.Point(42, 10);
            this.picSJKSZ.Name = "picSJKSZ";
            this.picSJKSZ.Size = new System.Drawing.Size(19, 19);
            this.picSJKSZ.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picSJKSZ.TabIndex = 5;
            this.picSJKSZ.TabStop = false;
            // 
            // lbSJKSZ
            // 
            this.lbSJKSZ.AutoSize = true;
            this.lbSJKSZ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSJKSZ.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbSJKSZ.Location = new System.Drawing.Point(60, 14);
            this.lbSJKSZ.Name = "lbSJKSZ";
            this.lbSJKSZ.Size = new System.Drawing.Size(65, 12);
            this.lbSJKSZ.TabIndex = 4;
            this.lbSJKSZ.Text = "数据库设置";
            this.lbSJKSZ.Click += new System.EventHandler(this.lbSJKSZ_Click);
            this.lbSJKSZ.MouseEnter += new System.EventHandler(this.lbSJKSZ_MouseEnter);
            this.lbSJKSZ.MouseLeave += new System.EventHandler(this.lbSJKSZ_MouseLeave);
            // 
            // pnlSysSetLog
            // 
            this.pnlSysSetLog.BackColor = System.Drawing.Color.Transparent;
            this.pnlSysSetLog.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGSysSetLog1;
            this.pnlSysSetLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlSysSetLog.Location = new System.Drawing.Point(55, 102);
            this.pnlSysSetLog.Name = "pnlSysSetLog";
            this.pnlSysSetLog.Size = new System.Drawing.Size(84, 76);
            this.pnlSysSetLog.TabIndex = 47;
            this.pnlSysSetLog.Click += new System.EventHandler(this.pnlSysSetLog_Click);
            this.pnlSysSetLog.MouseEnter += new System.EventHandler(this.pnlSysSetLog_MouseEnter);
            this.pnlSysSetLog.MouseLeave += new System.EventHandler(this.pnlSysSetLog_MouseLeave);
            // 
            // panelEx3
            // 
            this.panelEx3.AutoSize = true;
            this.panelEx3.BackColor = System.Drawing.Color.Transparent;
            this.panelEx3.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGFunBorder;
            this.panelEx3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelEx3.Controls.Add(this.pnlDataManage);
            this.panelEx3.Controls.Add(this.pictureBox11);
            this.panelEx3.Controls.Add(this.panelDataManage);
            this.panelEx3.Controls.Add(this.pnlDataManageLog);
            this.panelEx3.Location = new System.Drawing.Point(356, 249);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(188, 281);
            this.panelEx3.TabIndex = 47;
            // 
            // pnlDataManage
            // 
            this.pnlDataManage.AutoSize = true;
            this.pnlDataManage.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowUp1;
            this.pnlDataManage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlDataManage.Controls.Add(this.lbDataManage);
            this.pnlDataManage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlDataManage.Location = new System.Drawing.Point(25, 221);
            this.pnlDataManage.Name = "pnlDataManage";
            this.pnlDataManage.Size = new System.Drawing.Size(138, 36);
            this.pnlDataManage.TabIndex = 47;
            this.pnlDataManage.Click += new System.EventHandler(this.pnlDataManage_Click);
            this.pnlDataManage.MouseEnter += new System.EventHandler(this.pnlDataManage_MouseEnter);
            this.pnlDataManage.MouseLeave += new System.EventHandler(this.pnlDataManage_MouseLeave);
            // 
            // lbDataManage
            // 
            this.lbDataManage.AutoSize = true;
            this.lbDataManage.BackColor = System.Drawing.Color.Transparent;
            this.lbDataManage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbDataManage.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDataManage.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lbDataManage.Location = new System.Drawing.Point(41, 12);
            this.lbDataManage.Name = "lbDataManage";
            this.lbDataManage.Size = new System.Drawing.Size(40, 13);
            this.lbDataManage.TabIndex = 30;
            this.lbDataManage.Text = "查 看";
            this.lbDataManage.Click += new System.EventHandler(this.pnlDataManage_Click);
            this.lbDataManage.MouseEnter += new System.EventHandler(this.pnlDataManage_MouseEnter);
            this.lbDataManage.MouseLeave += new System.EventHandler(this.pnlDataManage_MouseLeave);
            // 
            // pictureBox11
            // 
            this.pictureBox11.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGDataManage;
            this.pictureBox11.Location = new System.Drawing.Point(55, 12);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(77, 21);
            this.pictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox11.TabIndex = 22;
            this.pictureBox11.TabStop = false;
            // 
            // panelDataManage
            // 
            this.panelDataManage.BackColor = System.Drawing.Color.White;
            this.panelDataManage.Controls.Add(this.picLSSJSC);
            this.panelDataManage.Controls.Add(this.lbLSSJSC);
            this.panelDataManage.Controls.Add(this.picSJKHY);
            this.panelDataManage.Controls.Add(this.lbSJKHY);
            this.panelDataManage.Controls.Add(this.picSJKBF);
            this.panelDataManage.Controls.Add(this.lbSJKBF);
            this.panelDataManage.Controls.Add(this.picSCTBSJ);
            this.panelDataManage.Controls.Add(this.lbSCTBSJ);
            this.panelDataManage.Controls.Add(this.picSJDR);
            this.panelDataManage.Controls.Add(this.lbSJDR);
            this.panelDataManage.Location = new System.Drawing.Point(5, 56);
            this.panelDataManage.Name = "panelDataManage";
            this.panelDataManage.Size = new System.Drawing.Size(180, 159);
            this.panelDataManage.TabIndex = 43;
            this.panelDataManage.Visible = false;
            // 
            // picLSSJSC
            // 
            this.picLSSJSC.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
            this.picLSSJSC.Location = new System.Drawing.Point(25, 118);
            this.picLSSJSC.Name = "picLSSJSC";
            this.picLSSJSC.Size = new System.Drawing.Size(19, 19);
            this.picLSSJSC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLSSJSC.TabIndex = 9;
            this.picLSSJSC.TabStop = false;
            // 
            // lbLSSJSC
            // 
            this.lbLSSJSC.AutoSize = true;
            this.lbLSSJSC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbLSSJSC.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbLSSJSC.Location = new System.Drawing.Point(43, 121);
            this.lbLSSJSC.Name = "lbLSSJSC";
            this.lbLSSJSC.Size = new System.Drawing.Size(77, 12);
            this.lbLSSJSC.TabIndex = 8;
            this.lbLSSJSC.Text = "历史数据删除";
            this.lbLSSJSC.Click += new System.EventHandler(this.lbLSSJSC_Click);
            this.lbLSSJSC.MouseEnter += new System.EventHandler(this.lbLSSJSC_MouseEnter);
            this.lbLSSJSC.MouseLeave += new System.EventHandler(this.lbLSSJSC_MouseLeave);
            // 
            // picSJKHY
            // 
            this.picSJKHY.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
            this.picSJKHY.Location = new System.Drawing.Point(25, 36);
            this.picSJKHY.Name = "picSJKHY";
            this.picSJKHY.Size = new System.Drawing.Size(19, 19);
            this.picSJKHY.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picSJKHY.TabIndex = 7;
            this.picSJKHY.TabStop = false;
            this.picSJKHY.MouseEnter += new System.EventHandler(this.lbSJKHY_MouseEnter);
            this.picSJKHY.MouseLeave += new System.EventHandler(this.lbSJKHY_MouseLeave);
            // 
            // lbSJKHY
            // 
            this.lbSJKHY.AutoSize = true;
            this.lbSJKHY.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSJKHY.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbSJKHY.Location = new System.Drawing.Point(43, 39);
            this.lbSJKHY.Name = "lbSJKHY";
            this.lbSJKHY.Size = new System.Drawing.Size(65, 12);
            this.lbSJKHY.TabIndex = 6;
            this.lbSJKHY.Text = "数据库还原";
            this.lbSJKHY.Click += new System.EventHandler(this.lbSJKHY_Click);
            this.lbSJKHY.MouseEnter += new System.EventHandler(this.lbSJKHY_MouseEnter);
            this.lbSJKHY.MouseLeave += new System.EventHandler(this.lbSJKHY_MouseLeave);
            // 
            // picSJKBF
            // 
            this.picSJKBF.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
            this.picSJKBF.Location = new System.Drawing.Point(25, 10);
            this.picSJKBF.Name = "picSJKBF";
            this.picSJKBF.Size = new System.Drawing.Size(19, 19);
            this.picSJKBF.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picSJKBF.TabIndex = 5;
            this.picSJKBF.TabStop = false;
            // 
            // lbSJKBF
            // 
            this.lbSJKBF.AutoSize = true;
            this.lbSJKBF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSJKBF.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbSJKBF.Location = new System.Drawing.Point(43, 13);
            this.lbSJKBF.Name = "lbSJKBF";
            this.lbSJKBF.Size = new System.Drawing.Size(65, 12);
            this.lbSJKBF.TabIndex = 4;
            this.lbSJKBF.Text = "数据库备份";
            this.lbSJKBF.Click += new System.EventHandler(this.lbSJKBF_Click);
            this.lbSJKBF.MouseEnter += new System.EventHandler(this.lbSJKBF_MouseEnter);
            this.lbSJKBF.MouseLeave += new System.EventHandler(this.lbSJKBF_MouseLeave);
            // 
            // picSCTBSJ
            // 
            this.picSCTBSJ.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
            this.picSCTBSJ.Location = new System.Drawing.Point(25, 63);
            this.picSCTBSJ.Name = "picSCTBSJ";
            this.picSCTBSJ.Size = new System.Drawing.Size(19, 19);
            this.picSCTBSJ.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picSCTBSJ.TabIndex = 3;
            this.picSCTBSJ.TabStop = false;
            this.picSCTBSJ.Visible = false;
            // 
            // lbSCTBSJ
            // 
            this.lbSCTBSJ.AutoSize = true;
            this.lbSCTBSJ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSCTBSJ.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbSCTBSJ.Location = new System.Drawing.Point(43, 66);
            this.lbSCTBSJ.Name = "lbSCTBSJ";
            this.lbSCTBSJ.Size = new System.Drawing.Size(113, 12);
            this.lbSCTBSJ.TabIndex = 2;
            this.lbSCTBSJ.Text = "预处理前台全部数据";
            this.lbSCTBSJ.Visible = false;
            this.lbSCTBSJ.Click += new System.EventHandler(this.lbSCTBSJ_Click);
            this.lbSCTBSJ.MouseEnter += new System.EventHandler(this.lbSCTBSJ_MouseEnter);
            this.lbSCTBSJ.MouseLeave += new System.EventHandler(this.lbSCTBSJ_MouseLeave);
            // 
            // picSJDR
            // 
            this.picSJDR.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
            this.picSJDR.Location = new System.Drawing.Point(25, 91);
            this.picSJDR.Name = "picSJDR";
            this.picSJDR.Size = new System.Drawing.Size(19, 19);
            this.picSJDR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picSJDR.TabIndex = 1;
            this.picSJDR.TabStop = false;
            // 
            // lbSJDR
            // 
            this.lbSJDR.AutoSize = true;
            this.lbSJDR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSJDR.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbSJDR.Location = new System.Drawing.Point(43, 94);
            this.lbSJDR.Name = "lbSJDR";
            this.lbSJDR.Size = new System.Drawing.Size(53, 12);
            this.lbSJDR.TabIndex = 0;
            this.lbSJDR.Text = "数据导入";
            this.lbSJDR.Click += new System.EventHandler(this.lbSJDR_Click);
            this.lbSJDR.MouseEnter += new System.EventHandler(this.lbSJDR_MouseEnter);
            this.lbSJDR.MouseLeave += new System.EventHandler(this.lbSJDR_MouseLeave);
            // 
            // pnlDataManageLog
            // 
            this.pnlDataManageLog.BackColor = System.Drawing.Color.Transparent;
            this.pnlDataManageLog.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGDataManageLog1;
            this.pnlDataManageLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlDataManageLog.Location = new System.Drawing.Point(55, 102);
            this.pnlDataManageLog.Name = "pnlDataManageLog";
            this.pnlDataManageLog.Size = new System.Drawing.Size(84, 76);
            this.pnlDataManageLog.TabIndex = 47;
            this.pnlDataManageLog.Click += new System.EventHandler(this.pnlDataManageLog_Click);
            this.pnlDataManageLog.MouseEnter += new System.EventHandler(this.pnlDataManageLog_MouseEnter);
            this.pnlDataManageLog.MouseLeave += new System.EventHandler(this.pnlDataManageLog_MouseLeave);
            // 
            // panelEx1
            // 
            this.panelEx1.AutoSize = true;
            this.panelEx1.BackColor = System.Drawing.Color.Transparent;
            this.panelEx1.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGFunBorder;
            this.panelEx1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelEx1.Controls.Add(this.pnlSysCheck);
            this.panelEx1.Controls.Add(this.pictureBox9);
            this.panelEx1.Controls.Add(this.panelSysCheck);
            this.panelEx1.Controls.Add(this.pnlSysCheckLog);
            this.panelEx1.Location = new System.Drawing.Point(92, 249);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(188, 281);
            this.panelEx1.TabIndex = 45;
            // 
            // pnlSysCheck
            // 
            this.pnlSysCheck.AutoSize = true;
            this.pnlSysCheck.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowUp1;
            this.pnlSysCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlSysCheck.Controls.Add(this.lbSysCheck);
            this.pnlSysCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlSysCheck.Location = new System.Drawing.Point(25, 221);
            this.pnlSysCheck.Name = "pnlSysCheck";
            this.pnlSysCheck.Size = new System.Drawing.Size(138, 36);
            this.pnlSysCheck.TabIndex = 47;
            this.pnlSysCheck.Click += new System.EventHandler(this.pnlSysCheck_Click);
            this.pnlSysCheck.MouseEnter += new System.EventHandler(this.pnlSysCheck_MouseEnter);
            this.pnlSysCheck.MouseLeave += new System.EventHandler(this.pnlSysCheck_MouseLeave);
            // 
            // lbSysCheck
            // 
            this.lbSysCheck.AutoSize = true;
            this.lbSysCheck.BackColor = System.Drawing.Color.Transparent;
            this.lbSysCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSysCheck.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSysCheck.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lbSysCheck.Location = new System.Drawing.Point(37, 12);
            this.lbSysCheck.Name = "lbSysCheck";
            this.lbSysCheck.Size = new System.Drawing.Size(40, 13);
            this.lbSysCheck.TabIndex = 31;
            this.lbSysCheck.Text = "查 看";
            this.lbSysCheck.Click += new System.EventHandler(this.pnlSysCheck_Click);
            this.lbSysCheck.MouseEnter += new System.EventHandler(this.pnlSysCheck_MouseEnter);
            this.lbSysCheck.MouseLeave += new System.EventHandler(this.pnlSysCheck_MouseLeave);
            // 
            // pictureBox9
            // 
            this.pictureBox9.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox9.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGSysCheck;
            this.pictureBox9.Location = new System.Drawing.Point(56, 12);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(77, 21);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox9.TabIndex = 20;
            this.pictureBox9.TabStop = false;
            // 
            // panelSysCheck
            // 
            this.panelSysCheck.BackColor = System.Drawing.Color.White;
            this.panelSysCheck.Controls.Add(this.picRegisterIIS);
            this.panelSysCheck.Controls.Add(this.lblRegisterIIS);
            this.panelSysCheck.Controls.Add(this.picXKZFWXF);
            this.panelSysCheck.Controls.Add(this.picDAYCJC);
            this.panelSysCheck.Controls.Add(this.lbXKZGLYXF);
            this.panelSysCheck.Controls.Add(this.picAZXFJMS);
            this.panelSysCheck.Controls.Add(this.lbDAYCJC);
            this.panelSysCheck.Controls.Add(this.lbAZXFJMS);
            this.panelSysCheck.Location = new System.Drawing.Point(4, 56);
            this.panelSysCheck.Name = "panelSysCheck";
            this.panelSysCheck.Size = new System.Drawing.Size(180, 159);
            this.panelSysCheck.TabIndex = 41;
            this.panelSysCheck.Visible = false;
            // 
            // picRegisterIIS
            // 
            this.picRegisterIIS.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
            this.picRegisterIIS.Location = new System.Drawing.Point(31, 97);
            this.picRegisterIIS.Name = "picRegisterIIS";
            this.picRegisterIIS.Size = new System.Drawing.Size(19, 19);
            this.picRegisterIIS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picRegisterIIS.TabIndex = 13;
            this.picRegisterIIS.TabStop = false;
            // 
            // lblRegisterIIS
            // 
            this.lblRegisterIIS.AutoSize = true;
            this.lblRegisterIIS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRegisterIIS.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblRegisterIIS.Location = new System.Drawing.Point(49, 101);
            this.lblRegisterIIS.Name = "lblRegisterIIS";
            this.lblRegisterIIS.Size = new System.Drawing.Size(71, 12);
            this.lblRegisterIIS.TabIndex = 12;
            this.lblRegisterIIS.Text = "重新注册IIS";
            this.lblRegisterIIS.Click += new System.EventHandler(this.lblRegisterIIS_Click);
            this.lblRegisterIIS.MouseEnter += new System.EventHandler(this.lblRegisterIIS_MouseEnter);
            this.lblRegisterIIS.MouseLeave += new System.EventHandler(this.lblRegisterIIS_MouseLeave);
            // 
            // picXKZFWXF
            // 
            this.picXKZFWXF.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
            this.picXKZFWXF.Location = new System.Drawing.Point(31, 10);
            this.picXKZFWXF.Name = "picXKZFWXF";
            this.picXKZFWXF.Size = new System.Drawing.Size(19, 19);
            this.picXKZFWXF.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picXKZFWXF.TabIndex = 9;
            this.picXKZFWXF.TabStop = false;
            // 
            // picDAYCJC
            // 
            this.picDAYCJC.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
            this.picDAYCJC.Location = new System.Drawing.Point(31, 68);
            this.picDAYCJC.Name = "picDAYCJC";
            this.picDAYCJC.Size = new System.Drawing.Size(19, 19);
            this.picDAYCJC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picDAYCJC.TabIndex = 6;
            this.picDAYCJC.TabStop = false;
            // 
            // lbXKZGLYXF
            // 
            this.lbXKZGLYXF.AutoSize = true;
            this.lbXKZGLYXF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbXKZGLYXF.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbXKZGLYXF.Location = new System.Drawing.Point(49, 14);
            this.lbXKZGLYXF.Name = "lbXKZGLYXF";
            this.lbXKZGLYXF.Size = new System.Drawing.Size(101, 12);
            this.lbXKZGLYXF.TabIndex = 8;
            this.lbXKZGLYXF.Text = "许可证管理与修复";
            this.lbXKZGLYXF.Click += new System.EventHandler(this.lbXKZGLYXF_Click);
            this.lbXKZGLYXF.MouseEnter += new System.EventHandler(this.lbXKZGLYXF_MouseEnter);
            this.lbXKZGLYXF.MouseLeave += new System.EventHandler(this.lbXKZGLYXF_MouseLeave);
            // 
            // picAZXFJMS
            // 
            this.picAZXFJMS.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
            this.picAZXFJMS.Location = new System.Drawing.Point(31, 39);
            this.picAZXFJMS.Name = "picAZXFJMS";
            this.picAZXFJMS.Size = new System.Drawing.Size(19, 19);
            this.picAZXFJMS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAZXFJMS.TabIndex = 7;
            this.picAZXFJMS.TabStop = false;
            this.picAZXFJMS.MouseEnter += new System.EventHandler(this.lbAZXFJMS_MouseEnter);
            this.picAZXFJMS.MouseLeave += new System.EventHandler(this.lbAZXFJMS_MouseLeave);
            // 
            // lbDAYCJC
            // 
            this.lbDAYCJC.AutoSize = true;
            this.lbDAYCJC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbDAYCJC.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbDAYCJC.Location = new System.Drawing.Point(49, 72);
            this.lbDAYCJC.Name = "lbDAYCJC";
            this.lbDAYCJC.Size = new System.Drawing.Size(77, 12);
            this.lbDAYCJC.TabIndex = 0;
            this.lbDAYCJC.Text = "档案异常检查";
            this.lbDAYCJC.Click += new System.EventHandler(this.lbDAYCJC_Click);
            this.lbDAYCJC.MouseEnter += new System.EventHandler(this.lbDAYCJC_MouseEnter);
            this.lbDAYCJC.MouseLeave += new System.EventHandler(this.lbDAYCJC_MouseLeave);
            // 
            // lbAZXFJMS
            // 
            this.lbAZXFJMS.AutoSize = true;
            this.lbAZXFJMS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbAZXFJMS.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbAZXFJMS.Location = new System.Drawing.Point(49, 43);
            this.lbAZXFJMS.Name = "lbAZXFJMS";
            this.lbAZXFJMS.Size = new System.Drawing.Size(101, 12);
            this.lbAZXFJMS.TabIndex = 6;
            this.lbAZXFJMS.Text = "安装(修复)加密锁";
            this.lbAZXFJMS.Click += new System.EventHandler(this.lbAZXFJMS_Click);
            this.lbAZXFJMS.MouseEnter += new System.EventHandler(this.lbAZXFJMS_MouseEnter);
            this.lbAZXFJMS.MouseLeave += new System.EventHandler(this.lbAZXFJMS_MouseLeave);
            // 
            // pnlSysCheckLog
            // 
            this.pnlSysCheckLog.BackColor = System.Drawing.Color.Transparent;
            this.pnlSysCheckLog.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGSysCheckLog1;
            this.pnlSysCheckLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlSysCheckLog.Location = new System.Drawing.Point(52, 102);
            this.pnlSysCheckLog.Name = "pnlSysCheckLog";
            this.pnlSysCheckLog.Size = new System.Drawing.Size(84, 76);
            this.pnlSysCheckLog.TabIndex = 47;
            this.pnlSysCheckLog.Click += new System.EventHandler(this.pnlSysCheckLog_Click);
            this.pnlSysCheckLog.MouseEnter += new System.EventHandler(this.pnlSysCheckLog_MouseEnter);
            this.pnlSysCheckLog.MouseLeave += new System.EventHandler(this.pnlSysCheckLog_MouseLeave);
            // 
            // panelEx2
            // 
            this.panelEx2.AutoSize = true;
            this.panelEx2.BackColor = System.Drawing.Color.Transparent;
            this.panelEx2.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGFunBorder;
            this.panelEx2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelEx2.Controls.Add(this.pnlSysModify);
            this.panelEx2.Controls.Add(this.pictureBox10);
            this.panelEx2.Controls.Add(this.panelSysModify);
            this.panelEx2.Controls.Add(this.pnlSysModifyLog);
            this.panelEx2.Location = new System.Drawing.Point(374, 125);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(188, 281);
            this.panelEx2.TabIndex = 46;
            this.panelEx2.Visible = false;
            // 
            // pnlSysModify
            // 
            this.pnlSysModify.AutoSize = true;
            this.pnlSysModify.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGShowUp1;
            this.pnlSysModify.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlSysModify.Controls.Add(this.lbSysModify);
            this.pnlSysModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlSysModify.Location = new System.Drawing.Point(25, 221);
            this.pnlSysModify.Name = "pnlSysModify";
            this.pnlSysModify.Size = new System.Drawing.Size(138, 36);
            this.pnlSysModify.TabIndex = 47;
            this.pnlSysModify.Click += new System.EventHandler(this.pnlSysModify_Click);
            this.pnlSysModify.MouseEnter += new System.EventHandler(this.pnlSysModify_MouseEnter);
            this.pnlSysModify.MouseLeave += new System.EventHandler(this.pnlSysModify_MouseLeave);
            // 
            // lbSysModify
            // 
            this.lbSysModify.AutoSize = true;
            this.lbSysModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSysModify.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSysModify.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lbSysModify.Location = new System.Drawing.Point(41, 12);
            this.lbSysModify.Name = "lbSysModify";
            this.lbSysModify.Size = new System.Drawing.Size(40, 13);
            this.lbSysModify.TabIndex = 32;
            this.lbSysModify.Text = "查 看";
            this.lbSysModify.Click += new System.EventHandler(this.pnlSysModify_Click);
            this.lbSysModify.MouseEnter += new System.EventHandler(this.pnlSysModify_MouseEnter);
            this.lbSysModify.MouseLeave += new System.EventHandler(this.pnlSysModify_MouseLeave);
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGSysModify;
            this.pictureBox10.Location = new System.Drawing.Point(56, 12);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(77, 21);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox10.TabIndex = 21;
            this.pictureBox10.TabStop = false;
            // 
            // panelSysModify
            // 
            this.panelSysModify.BackColor = System.Drawing.Color.White;
            this.panelSysModify.Controls.Add(this.picFWQWTXF);
            this.panelSysModify.Controls.Add(this.lbFWQWTXF);
            this.panelSysModify.Controls.Add(this.picSJWTXF);
            this.panelSysModify.Controls.Add(this.lbSJWTXF);
            this.panelSysModify.Controls.Add(this.picGZZWTXF);
            this.panelSysModify.Controls.Add(this.lbGZZWTXF);
            this.panelSysModify.Location = new System.Drawing.Point(4, 56);
            this.panelSysModify.Name = "panelSysModify";
            this.panelSysModify.Size = new System.Drawing.Size(180, 159);
            this.panelSysModify.TabIndex = 42;
            this.panelSysModify.Visible = false;
            // 
            // picFWQWTXF
            // 
            this.picFWQWTXF.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
            this.picFWQWTXF.Location = new System.Drawing.Point(37, 40);
            this.picFWQWTXF.Name = "picFWQWTXF";
            this.picFWQWTXF.Size = new System.Drawing.Size(19, 19);
            this.picFWQWTXF.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picFWQWTXF.TabIndex = 5;
            this.picFWQWTXF.TabStop = false;
            this.picFWQWTXF.Visible = false;
            // 
            // lbFWQWTXF
            // 
            this.lbFWQWTXF.AutoSize = true;
            this.lbFWQWTXF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbFWQWTXF.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbFWQWTXF.Location = new System.Drawing.Point(55, 44);
            this.lbFWQWTXF.Name = "lbFWQWTXF";
            this.lbFWQWTXF.Size = new System.Drawing.Size(89, 12);
            this.lbFWQWTXF.TabIndex = 4;
            this.lbFWQWTXF.Text = "服务器问题修复";
            this.lbFWQWTXF.Visible = false;
            this.lbFWQWTXF.Click += new System.EventHandler(this.lbFWQWTXF_Click);
            this.lbFWQWTXF.MouseEnter += new System.EventHandler(this.lbFWQWTXF_MouseEnter);
            this.lbFWQWTXF.MouseLeave += new System.EventHandler(this.lbFWQWTXF_MouseLeave);
            // 
            // picSJWTXF
            // 
            this.picSJWTXF.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
            this.picSJWTXF.Location = new System.Drawing.Point(37, 68);
            this.picSJWTXF.Name = "picSJWTXF";
            this.picSJWTXF.Size = new System.Drawing.Size(19, 19);
            this.picSJWTXF.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picSJWTXF.TabIndex = 3;
            this.picSJWTXF.TabStop = false;
            this.picSJWTXF.Visible = false;
            // 
            // lbSJWTXF
            // 
            this.lbSJWTXF.AutoSize = true;
            this.lbSJWTXF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSJWTXF.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbSJWTXF.Location = new System.Drawing.Point(55, 72);
            this.lbSJWTXF.Name = "lbSJWTXF";
            this.lbSJWTXF.Size = new System.Drawing.Size(77, 12);
            this.lbSJWTXF.TabIndex = 2;
            this.lbSJWTXF.Text = "数据问题修复";
            this.lbSJWTXF.Visible = false;
            this.lbSJWTXF.Click += new System.EventHandler(this.lbSJWTXF_Click);
            this.lbSJWTXF.MouseEnter += new System.EventHandler(this.lbSJWTXF_MouseEnter);
            this.lbSJWTXF.MouseLeave += new System.EventHandler(this.lbSJWTXF_MouseLeave);
            // 
            // picGZZWTXF
            // 
            this.picGZZWTXF.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGListPoint;
            this.picGZZWTXF.Location = new System.Drawing.Point(37, 10);
            this.picGZZWTXF.Name = "picGZZWTXF";
            this.picGZZWTXF.Size = new System.Drawing.Size(19, 19);
            this.picGZZWTXF.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picGZZWTXF.TabIndex = 1;
            this.picGZZWTXF.TabStop = false;
            this.picGZZWTXF.Visible = false;
            // 
            // lbGZZWTXF
            // 
            this.lbGZZWTXF.AutoSize = true;
            this.lbGZZWTXF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbGZZWTXF.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbGZZWTXF.Location = new System.Drawing.Point(55, 14);
            this.lbGZZWTXF.Name = "lbGZZWTXF";
            this.lbGZZWTXF.Size = new System.Drawing.Size(89, 12);
            this.lbGZZWTXF.TabIndex = 0;
            this.lbGZZWTXF.Text = "工作站问题修复";
            this.lbGZZWTXF.Visible = false;
            this.lbGZZWTXF.Click += new System.EventHandler(this.lbGZZWTXF_Click);
            this.lbGZZWTXF.MouseEnter += new System.EventHandler(this.lbGZZWTXF_MouseEnter);
            this.lbGZZWTXF.MouseLeave += new System.EventHandler(this.lbGZZWTXF_MouseLeave);
            // 
            // pnlSysModifyLog
            // 
            this.pnlSysModifyLog.BackColor = System.Drawing.Color.Transparent;
            this.pnlSysModifyLog.BackgroundImage = global::EVMETOR.albeLix.Tools.Properties.Resources.IMGSysModifyLog1;
            this.pnlSysModifyLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlSysModifyLog.Location = new System.Drawing.Point(52, 102);
            this.pnlSysModifyLog.Name = "pnlSysModifyLog";
            this.pnlSysModifyLog.Size = new System.Drawing.Size(84, 76);
            this.pnlSysModifyLog.TabIndex = 47;
            this.pnlSysModifyLog.Click += new System.EventHandler(this.pnlSysModifyLog_Click);
            this.pnlSysModifyLog.MouseEnter += new System.EventHandler(this.pnlSysModifyLog_MouseEnter);
            this.pnlSysModifyLog.MouseLeave += new System.EventHandler(this.pnlSysModifyLog_MouseLeave);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(143)))), ((int)(((byte)(54)))));
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.picMin);
            this.panel2.Controls.Add(this.picClose);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(900, 80);
            this.panel2.TabIndex = 51;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
            this.panel2.MouseLeave += new System.EventHandler(this.panel2_MouseLeave);
            this.panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseMove);
            this.panel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseUp);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 17F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(189, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(106, 31);
            this.label4.TabIndex = 6;
            this.label4.Text = "监控中心";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 17F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(34, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 31);
            this.label3.TabIndex = 5;
            this.label3.Text = "云启";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::EVMETOR.albeLix.Tools.Properties.Resources.logo;
            this.pictureBox1.Location = new System.Drawing.Point(95, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(90, 29);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblSite);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panelEx4);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.picOpen);
            this.Controls.Add(this.picServerStart);
            this.Controls.Add(this.picLog);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbMonSetting);
            this.Controls.Add(this.lbLog);
            this.Controls.Add(this.picMonSetting);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelEx2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "烘焙e家系统监控中心";
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.picOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picServerStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMonSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            this.pnlSysSet.ResumeLayout(false);
            this.pnlSysSet.PerformLayout();
            this.panelSysSet.ResumeLayout(false);
            this.panelSysSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picZFBGYSYSC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picYCGNSZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSJKSZ)).EndInit();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.pnlDataManage.ResumeLayout(false);
            this.pnlDataManage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            this.panelDataManage.ResumeLayout(false);
            this.panelDataManage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLSSJSC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSJKHY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSJKBF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSCTBSJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSJDR)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.pnlSysCheck.ResumeLayout(false);
            this.pnlSysCheck.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.panelSysCheck.ResumeLayout(false);
            this.panelSysCheck.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRegisterIIS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picXKZFWXF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDAYCJC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAZXFJMS)).EndInit();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.pnlSysModify.ResumeLayout(false);
            this.pnlSysModify.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.panelSysModify.ResumeLayout(false);
            this.panelSysModify.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFWQWTXF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSJWTXF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGZZWTXF)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.PictureBox picMin;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbVersion;
        private System.Windows.Forms.PictureBox picMonSetting;
        private System.Windows.Forms.Label lbLog;
        private System.Windows.Forms.Label lbMonSetting;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picLog;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.Label lbDataManage;
        private System.Windows.Forms.Label lbSysCheck;
        private System.Windows.Forms.Label lbSysModify;
        private System.Windows.Forms.Label lbSysSet;
        private System.Windows.Forms.PictureBox picOpen;
        private System.Windows.Forms.PictureBox picServerStart;
        private UIControl.PanelEx panelSysCheck;
        private System.Windows.Forms.Label lbDAYCJC;
        private System.Windows.Forms.Panel panelSysModify;
        private System.Windows.Forms.PictureBox picFWQWTXF;
        private System.Windows.Forms.Label lbFWQWTXF;
        private System.Windows.Forms.PictureBox picSJWTXF;
        private System.Windows.Forms.Label lbSJWTXF;
        private System.Windows.Forms.PictureBox picGZZWTXF;
        private System.Windows.Forms.Label lbGZZWTXF;
        private System.Windows.Forms.Panel panelDataManage;
        private System.Windows.Forms.PictureBox picSJKBF;
        private System.Windows.Forms.Label lbSJKBF;
        private System.Windows.Forms.PictureBox picSCTBSJ;
        private System.Windows.Forms.Label lbSCTBSJ;
        private System.Windows.Forms.PictureBox picSJDR;
        private System.Windows.Forms.Label lbSJDR;
        private System.Windows.Forms.Panel panelSysSet;
        private System.Windows.Forms.PictureBox picSJKSZ;
        private System.Windows.Forms.Label lbSJKSZ;
        private System.Windows.Forms.PictureBox picDAYCJC;
        private UIControl.PanelEx panelEx1;
        private UIControl.PanelEx pnlSysCheck;
        private UIControl.PanelEx pnlSysCheckLog;
        private UIControl.PanelEx pnlSysModifyLog;
        private UIControl.PanelEx panelEx2;
        private UIControl.PanelEx pnlSysModify;
        private UIControl.PanelEx panelEx3;
        private UIControl.PanelEx pnlDataManage;
        private UIControl.PanelEx pnlDataManageLog;
        private UIControl.PanelEx panelEx4;
        private UIControl.PanelEx pnlSysSet;
        private UIControl.PanelEx pnlSysSetLog;
        private System.Windows.Forms.PictureBox picSJKHY;
        private System.Windows.Forms.Label lbSJKHY;
        private System.Windows.Forms.PictureBox picAZXFJMS;
        private System.Windows.Forms.Label lbAZXFJMS;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.Label lblYCGNSZ;
        private System.Windows.Forms.PictureBox picYCGNSZ;
        private System.Windows.Forms.PictureBox picXKZFWXF;
        private System.Windows.Forms.Label lbXKZGLYXF;
        private System.Windows.Forms.Label lblZfbWizard;
        private System.Windows.Forms.PictureBox picZFBGYSYSC;
        private System.Windows.Forms.PictureBox picRegisterIIS;
        private System.Windows.Forms.Label lblRegisterIIS;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblSite;
        private System.Windows.Forms.PictureBox picLSSJSC;
        private System.Windows.Forms.Label lbLSSJSC;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
    }
}
