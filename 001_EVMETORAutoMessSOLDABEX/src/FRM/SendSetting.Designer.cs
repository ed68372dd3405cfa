using EVMETOR.AutoMess_SOLDABEX.UI;
namespace EVMETOR.AutoMess_SOLDABEX.FRM
{
    partial class SendSetting
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendSetting));
            this.panel2 = new System.Windows.Forms.Panel();
            this.label121 = new System.Windows.Forms.Label();
            this.labTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panvipcmp = new System.Windows.Forms.Panel();
            this.label75 = new System.Windows.Forms.Label();
            this.label116 = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.cbx15onlymsg = new System.Windows.Forms.CheckBox();
            this.label95 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.txtMsg15 = new System.Windows.Forms.TextBox();
            this.label97 = new System.Windows.Forms.Label();
            this.cbx15 = new System.Windows.Forms.CheckBox();
            this.label89 = new System.Windows.Forms.Label();
            this.cbx9nolymsg = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtMsg14 = new System.Windows.Forms.TextBox();
            this.label90 = new System.Windows.Forms.Label();
            this.cbx14 = new System.Windows.Forms.CheckBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.cbx13 = new System.Windows.Forms.CheckBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtMsg12 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.cbx12 = new System.Windows.Forms.CheckBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtMsg11 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.cbx11 = new System.Windows.Forms.CheckBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtMsg10 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.cbx10 = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtMsg9 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cbx9 = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtMsg8 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cbx8 = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtMsg7 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cbx7 = new System.Windows.Forms.CheckBox();
            this.lable9 = new System.Windows.Forms.Label();
            this.txtMsg6 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbx6 = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtMsg5 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbx5 = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtMsg4 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbx4 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMsg3 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbx3 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMsg2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbx2 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMsg1 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbx1 = new System.Windows.Forms.CheckBox();
            this.btnEdit15 = new ButtonEx(this.components);
            this.btnEdit14 = new ButtonEx(this.components);
            this.btnEdit12 = new ButtonEx(this.components);
            this.btnEdit11 = new ButtonEx(this.components);
            this.btnEdit10 = new ButtonEx(this.components);
            this.btnEdit9 = new ButtonEx(this.components);
            this.btnEdit8 = new ButtonEx(this.components);
            this.btnEdit7 = new ButtonEx(this.components);
            this.btnEdit6 = new ButtonEx(this.components);
            this.btnEdit5 = new ButtonEx(this.components);
            this.btnEdit4 = new ButtonEx(this.components);
            this.btnEdit3 = new ButtonEx(this.components);
            this.btnEdit2 = new ButtonEx(this.components);
            this.btnEdit1 = new ButtonEx(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panvipcare = new System.Windows.Forms.Panel();
            this.label110 = new System.Windows.Forms.Label();
            this.txtCareMsg12 = new System.Windows.Forms.TextBox();
            this.label111 = new System.Windows.Forms.Label();
            this.cbcare12 = new System.Windows.Forms.CheckBox();
            this.btnVipAppCan = new ButtonEx(this.components);
            this.label112 = new System.Windows.Forms.Label();
            this.txtCareMsg11 = new System.Windows.Forms.TextBox();
            this.label113 = new System.Windows.Forms.Label();
            this.cbcare11 = new System.Windows.Forms.CheckBox();
            this.btnVipAppComfir = new ButtonEx(this.components);
            this.label54 = new System.Windows.Forms.Label();
            this.txtcare10 = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.txtCareMsg10 = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.cbcare10 = new System.Windows.Forms.CheckBox();
            this.label51 = new System.Windows.Forms.Label();
            this.txtcare9 = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.txtCareMsg9 = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.cbcare9 = new System.Windows.Forms.CheckBox();
            this.label50 = new System.Windows.Forms.Label();
            this.txtcare8 = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txtCareMsg8 = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.cbcare8 = new System.Windows.Forms.CheckBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.txtCareMsg7 = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.cbcare7 = new System.Windows.Forms.CheckBox();
            this.txtCareMsg6 = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtcare6 = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.cbcare6 = new System.Windows.Forms.CheckBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtCareMsg5 = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.cbcare5 = new System.Windows.Forms.CheckBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtCareMsg4 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtcare4 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.cbcare4 = new System.Windows.Forms.CheckBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtCareMsg3 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtcare3 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.cbcare3 = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtCareMsg2 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtcare2 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cbcare2 = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtCareMsg1 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtcare1 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cbcare1 = new System.Windows.Forms.CheckBox();
            this.btnCareEdit10 = new ButtonEx(this.components);
            this.btnCareEdit9 = new ButtonEx(this.components);
            this.btnCareEdit8 = new ButtonEx(this.components);
            this.btnCareEdit7 = new ButtonEx(this.components);
            this.btnCareEdit6 = new ButtonEx(this.components);
            this.btnCareEdit5 = new ButtonEx(this.components);
            this.benCareEdit4 = new ButtonEx(this.components);
            this.btnCareEdit3 = new ButtonEx(this.components);
            this.btnCareEdit2 = new ButtonEx(this.components);
            this.btnCareEdit1 = new ButtonEx(this.components);
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panplus = new System.Windows.Forms.Panel();
            this.label91 = new System.Windows.Forms.Label();
            this.txtplus3 = new System.Windows.Forms.TextBox();
            this.label92 = new System.Windows.Forms.Label();
            this.txtPlusMsg3 = new System.Windows.Forms.TextBox();
            this.label93 = new System.Windows.Forms.Label();
            this.cbplus3 = new System.Windows.Forms.CheckBox();
            this.label61 = new System.Windows.Forms.Label();
            this.txtplus2 = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.txtPlusMsg2 = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.cbplus2 = new System.Windows.Forms.CheckBox();
            this.label57 = new System.Windows.Forms.Label();
            this.txtPlusMsg1 = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.cbplus1 = new System.Windows.Forms.CheckBox();
            this.btnPlusEdit3 = new ButtonEx(this.components);
            this.btnPlusEdit2 = new ButtonEx(this.components);
            this.btnPlusEdit1 = new ButtonEx(this.components);
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panbranch = new System.Windows.Forms.Panel();
            this.label114 = new System.Windows.Forms.Label();
            this.txtBranchMsg7 = new System.Windows.Forms.TextBox();
            this.label74 = new System.Windows.Forms.Label();
            this.cbbranch7 = new System.Windows.Forms.CheckBox();
            this.label72 = new System.Windows.Forms.Label();
            this.txtBranchMsg6 = new System.Windows.Forms.TextBox();
            this.label73 = new System.Windows.Forms.Label();
            this.cbbranch6 = new System.Windows.Forms.CheckBox();
            this.label70 = new System.Windows.Forms.Label();
            this.txtBranchMsg5 = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.cbbranch5 = new System.Windows.Forms.CheckBox();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.cbbranch4 = new System.Windows.Forms.CheckBox();
            this.label66 = new System.Windows.Forms.Label();
            this.txtBranchMsg3 = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.cbbranch3 = new System.Windows.Forms.CheckBox();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.cbbranch2 = new System.Windows.Forms.CheckBox();
            this.label62 = new System.Windows.Forms.Label();
            this.txtBranchMsg1 = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.cbbranch1 = new System.Windows.Forms.CheckBox();
            this.btnBranchEdit7 = new ButtonEx(this.components);
            this.btnBranchEdit6 = new ButtonEx(this.components);
            this.btnBranchEdit5 = new ButtonEx(this.components);
            this.btnBranchEdit3 = new ButtonEx(this.components);
            this.btnBranchEdit1 = new ButtonEx(this.components);
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label117 = new System.Windows.Forms.Label();
            this.cbOnlySendWx = new System.Windows.Forms.CheckBox();
            this.rdoMessage = new System.Windows.Forms.RadioButton();
            this.rdoMessWX = new System.Windows.Forms.RadioButton();
            this.rdoWeixin = new System.Windows.Forms.RadioButton();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.otherpanl = new System.Windows.Forms.Panel();
            this.vipcareenddate = new System.Windows.Forms.DateTimePicker();
            this.label120 = new System.Windows.Forms.Label();
            this.vipcarebegdate = new System.Windows.Forms.DateTimePicker();
            this.label119 = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.label115 = new System.Windows.Forms.Label();
            this.txtdailyhh = new System.Windows.Forms.DateTimePicker();
            this.labupportmsg = new System.Windows.Forms.Label();
            this.buttonEx1 = new ButtonEx(this.components);
            this.label108 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.txtonlineorlinunder = new System.Windows.Forms.TextBox();
            this.label102 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.txtallsalehh = new System.Windows.Forms.TextBox();
            this.label99 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.txtvipbirthdaytime = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.cbxVipBirthday = new System.Windows.Forms.CheckBox();
            this.label79 = new System.Windows.Forms.Label();
            this.txtdaymsg = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.cbxclearmsg = new System.Windows.Forms.CheckBox();
            this.dtpendTitem = new System.Windows.Forms.DateTimePicker();
            this.label82 = new System.Windows.Forms.Label();
            this.dtpbeginTitem = new System.Windows.Forms.DateTimePicker();
            this.label83 = new System.Windows.Forms.Label();
            this.labelEx2 = new EVMETOR.BaseFW.UControl.LabelEx(this.components);
            this.labelEx1 = new EVMETOR.BaseFW.UControl.LabelEx(this.components);
            this.txtInterval = new System.Windows.Forms.TextBox();
            this.gbxDecisionMaker = new System.Windows.Forms.GroupBox();
            this.IsSendDetailMessageToDecisionMaker = new System.Windows.Forms.CheckBox();
            this.ckbDesFlag = new System.Windows.Forms.CheckBox();
            this.label86 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.dtpTime = new System.Windows.Forms.DateTimePicker();
            this.txtMoblie = new System.Windows.Forms.TextBox();
            this.label88 = new System.Windows.Forms.Label();
            this.cbxisms = new System.Windows.Forms.CheckBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.txtNoteContent = new System.Windows.Forms.TextBox();
            this.txtNotePhone = new System.Windows.Forms.TextBox();
            this.txtNoteTitle = new System.Windows.Forms.TextBox();
            this.label76 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.gbxAutoSetting = new System.Windows.Forms.GroupBox();
            this.lblID = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.lblMessName = new System.Windows.Forms.Label();
            this.txtMessName = new System.Windows.Forms.TextBox();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.txtAddr = new System.Windows.Forms.TextBox();
            this.cbbSupplier = new System.Windows.Forms.ComboBox();
            this.lblPass = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblAddr = new System.Windows.Forms.Label();
            this.lblSupplierEx = new System.Windows.Forms.Label();
            this.btn_Cancel = new ButtonEx(this.components);
            this.btn_Save = new ButtonEx(this.components);
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panvipcmp.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panvipcare.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panplus.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panbranch.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.otherpanl.SuspendLayout();
            this.gbxDecisionMaker.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbxAutoSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(143)))), ((int)(((byte)(54)))));
            this.panel2.Controls.Add(this.label121);
            this.panel2.Controls.Add(this.labTitle);
            this.panel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.panel2.ForeColor = System.Drawing.Color.White;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(948, 28);
            this.panel2.TabIndex = 0;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel2.MouseLeave += new System.EventHandler(this.SendSetting_MouseLeave);
            this.panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseMove);
            this.panel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseUp);
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Font = new System.Drawing.Font("微软雅黑", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.label121.Location = new System.Drawing.Point(811, 6);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(92, 17);
            this.label121.TabIndex = 196;
            this.label121.Text = "连接信息及说明";
            this.label121.Click += new System.EventHandler(this.label121_Click);
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.labTitle.ForeColor = System.Drawing.Color.White;
            this.labTitle.Location = new System.Drawing.Point(437, 3);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(69, 19);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "发送设置";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.ForeColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(2, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(948, 700);
            this.panel1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.ItemSize = new System.Drawing.Size(96, 25);
            this.tabControl1.Location = new System.Drawing.Point(3, 32);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(940, 664);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.panvipcmp);
            this.tabPage1.Location = new System.Drawing.Point(4, 29);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(932, 631);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "会员充值消费";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panvipcmp
            // 
            this.panvipcmp.AutoSize = true;
            this.panvipcmp.Controls.Add(this.label75);
            this.panvipcmp.Controls.Add(this.label116);
            this.panvipcmp.Controls.Add(this.label109);
            this.panvipcmp.Controls.Add(this.label94);
            this.panvipcmp.Controls.Add(this.cbx15onlymsg);
            this.panvipcmp.Controls.Add(this.label95);
            this.panvipcmp.Controls.Add(this.label96);
            this.panvipcmp.Controls.Add(this.txtMsg15);
            this.panvipcmp.Controls.Add(this.label97);
            this.panvipcmp.Controls.Add(this.cbx15);
            this.panvipcmp.Controls.Add(this.btnEdit15);
            this.panvipcmp.Controls.Add(this.label89);
            this.panvipcmp.Controls.Add(this.cbx9nolymsg);
            this.panvipcmp.Controls.Add(this.label13);
            this.panvipcmp.Controls.Add(this.txtMsg14);
            this.panvipcmp.Controls.Add(this.label90);
            this.panvipcmp.Controls.Add(this.cbx14);
            this.panvipcmp.Controls.Add(this.btnEdit14);
            this.panvipcmp.Controls.Add(this.label40);
            this.panvipcmp.Controls.Add(this.label46);
            this.panvipcmp.Controls.Add(this.cbx13);
            this.panvipcmp.Controls.Add(this.label35);
            this.panvipcmp.Controls.Add(this.txtMsg12);
            this.panvipcmp.Controls.Add(this.label37);
            this.panvipcmp.Controls.Add(this.cbx12);
            this.panvipcmp.Controls.Add(this.btnEdit12);
            this.panvipcmp.Controls.Add(this.label31);
            this.panvipcmp.Controls.Add(this.txtMsg11);
            this.panvipcmp.Controls.Add(this.label32);
            this.panvipcmp.Controls.Add(this.cbx11);
            this.panvipcmp.Controls.Add(this.btnEdit11);
            this.panvipcmp.Controls.Add(this.label28);
            this.panvipcmp.Controls.Add(this.txtMsg10);
            this.panvipcmp.Controls.Add(this.label30);
            this.panvipcmp.Controls.Add(this.cbx10);
            this.panvipcmp.Controls.Add(this.btnEdit10);
            this.panvipcmp.Controls.Add(this.label19);
            this.panvipcmp.Controls.Add(this.txtMsg9);
            this.panvipcmp.Controls.Add(this.label20);
            this.panvipcmp.Controls.Add(this.cbx9);
            this.panvipcmp.Controls.Add(this.btnEdit9);
            this.panvipcmp.Controls.Add(this.label17);
            this.panvipcmp.Controls.Add(this.txtMsg8);
            this.panvipcmp.Controls.Add(this.label18);
            this.panvipcmp.Controls.Add(this.cbx8);
            this.panvipcmp.Controls.Add(this.btnEdit8);
            this.panvipcmp.Controls.Add(this.label15);
            this.panvipcmp.Controls.Add(this.txtMsg7);
            this.panvipcmp.Controls.Add(this.label16);
            this.panvipcmp.Controls.Add(this.cbx7);
            this.panvipcmp.Controls.Add(this.btnEdit7);
            this.panvipcmp.Controls.Add(this.lable9);
            this.panvipcmp.Controls.Add(this.txtMsg6);
            this.panvipcmp.Controls.Add(this.label14);
            this.panvipcmp.Controls.Add(this.cbx6);
            this.panvipcmp.Controls.Add(this.btnEdit6);
            this.panvipcmp.Controls.Add(this.label11);
            this.panvipcmp.Controls.Add(this.txtMsg5);
            this.panvipcmp.Controls.Add(this.label12);
            this.panvipcmp.Controls.Add(this.cbx5);
            this.panvipcmp.Controls.Add(this.btnEdit5);
            this.panvipcmp.Controls.Add(this.label10);
            this.panvipcmp.Controls.Add(this.txt2);
            this.panvipcmp.Controls.Add(this.label8);
            this.panvipcmp.Controls.Add(this.txtMsg4);
            this.panvipcmp.Controls.Add(this.label9);
            this.panvipcmp.Controls.Add(this.cbx4);
            this.panvipcmp.Controls.Add(this.btnEdit4);
            this.panvipcmp.Controls.Add(this.label3);
            this.panvipcmp.Controls.Add(this.txtMsg3);
            this.panvipcmp.Controls.Add(this.label7);
            this.panvipcmp.Controls.Add(this.cbx3);
            this.panvipcmp.Controls.Add(this.btnEdit3);
            this.panvipcmp.Controls.Add(this.label2);
            this.panvipcmp.Controls.Add(this.txtMsg2);
            this.panvipcmp.Controls.Add(this.label4);
            this.panvipcmp.Controls.Add(this.cbx2);
            this.panvipcmp.Controls.Add(this.btnEdit2);
            this.panvipcmp.Controls.Add(this.label1);
            this.panvipcmp.Controls.Add(this.txtMsg1);
            this.panvipcmp.Controls.Add(this.label5);
            this.panvipcmp.Controls.Add(this.txt1);
            this.panvipcmp.Controls.Add(this.label6);
            this.panvipcmp.Controls.Add(this.cbx1);
            this.panvipcmp.Controls.Add(this.btnEdit1);
            this.panvipcmp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panvipcmp.Location = new System.Drawing.Point(3, 3);
            this.panvipcmp.Name = "panvipcmp";
            this.panvipcmp.Size = new System.Drawing.Size(926, 625);
            this.panvipcmp.TabIndex = 0;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(328, 525);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(149, 12);
            this.label75.TabIndex = 268;
            this.label75.Text = "只提示会员买单后消费金额";
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label116.Location = new System.Drawing.Point(12, 591);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(893, 12);
            this.label116.TabIndex = 267;
            this.label116.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.ForeColor = System.Drawing.Color.Red;
            this.label109.Location = new System.Drawing.Point(12, 607);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(809, 12);
            this.label109.TabIndex = 266;
            this.label109.Text = "注：因礼券信息推送量较大，微信官方对推送的内容及频繁度管控校严，因此存在微信推送被微信官方强制关闭的可能，存在无法推送微信信息的风险！";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.ForeColor = System.Drawing.Color.Blue;
            this.label94.Location = new System.Drawing.Point(207, 360);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(101, 12);
            this.label94.TabIndex = 265;
            this.label94.Text = "仅发送短信提醒）";
            // 
            // cbx15onlymsg
            // 
            this.cbx15onlymsg.AutoSize = true;
            this.cbx15onlymsg.Location = new System.Drawing.Point(191, 359);
            this.cbx15onlymsg.Name = "cbx15onlymsg";
            this.cbx15onlymsg.Size = new System.Drawing.Size(15, 14);
            this.cbx15onlymsg.TabIndex = 264;
            this.cbx15onlymsg.UseVisualStyleBackColor = true;
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.ForeColor = System.Drawing.Color.Blue;
            this.label95.Location = new System.Drawing.Point(175, 359);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(17, 12);
            this.label95.TabIndex = 263;
            this.label95.Text = "（";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label96.Location = new System.Drawing.Point(14, 381);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(893, 12);
            this.label96.TabIndex = 261;
            this.label96.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            this.label96.Click += new System.EventHandler(this.label96_Click);
            // 
            // txtMsg15
            // 
            this.txtMsg15.Location = new System.Drawing.Point(414, 355);
            this.txtMsg15.Name = "txtMsg15";
            this.txtMsg15.Size = new System.Drawing.Size(407, 21);
            this.txtMsg15.TabIndex = 260;
            this.txtMsg15.Tag = "";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(37, 359);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(137, 12);
            this.label97.TabIndex = 259;
            this.label97.Text = "线上会员优惠券发送提醒";
            // 
            // cbx15
            // 
            this.cbx15.AutoSize = true;
            this.cbx15.Location = new System.Drawing.Point(14, 358);
            this.cbx15.Name = "cbx15";
            this.cbx15.Size = new System.Drawing.Size(15, 14);
            this.cbx15.TabIndex = 258;
            this.cbx15.UseVisualStyleBackColor = true;
            this.cbx15.CheckedChanged += new System.EventHandler(this.cbx15_CheckedChanged);
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.ForeColor = System.Drawing.Color.Blue;
            this.label89.Location = new System.Drawing.Point(204, 321);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(101, 12);
            this.label89.TabIndex = 257;
            this.label89.Text = "仅发送短信提醒）";
            this.label89.Visible = false;
            // 
            // cbx9nolymsg
            // 
            this.cbx9nolymsg.AutoSize = true;
            this.cbx9nolymsg.Location = new System.Drawing.Point(188, 320);
            this.cbx9nolymsg.Name = "cbx9nolymsg";
            this.cbx9nolymsg.Size = new System.Drawing.Size(15, 14);
            this.cbx9nolymsg.TabIndex = 256;
            this.cbx9nolymsg.UseVisualStyleBackColor = true;
            this.cbx9nolymsg.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Blue;
            this.label13.Location = new System.Drawing.Point(173, 321);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(17, 12);
            this.label13.TabIndex = 255;
            this.label13.Text = "（";
            this.label13.Visible = false;
            // 
            // txtMsg14
            // 
            this.txtMsg14.Location = new System.Drawing.Point(414, 563);
            this.txtMsg14.Name = "txtMsg14";
            this.txtMsg14.Size = new System.Drawing.Size(407, 21);
            this.txtMsg14.TabIndex = 253;
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(37, 567);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(221, 12);
            this.label90.TabIndex = 252;
            this.label90.Text = "会员计次套餐充值后，自动发送短信提醒";
            // 
            // cbx14
            // 
            this.cbx14.AutoSize = true;
            this.cbx14.Location = new System.Drawing.Point(14, 566);
            this.cbx14.Name = "cbx14";
            this.cbx14.Size = new System.Drawing.Size(15, 14);
            this.cbx14.TabIndex = 251;
            this.cbx14.UseVisualStyleBackColor = true;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label40.Location = new System.Drawing.Point(14, 552);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(893, 12);
            this.label40.TabIndex = 248;
            this.label40.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(37, 525);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(293, 12);
            this.label46.TabIndex = 246;
            this.label46.Text = "会员买单后消费金额与会员储值卡消费后同时生效时，";
            // 
            // cbx13
            // 
            this.cbx13.AutoSize = true;
            this.cbx13.Location = new System.Drawing.Point(14, 524);
            this.cbx13.Name = "cbx13";
            this.cbx13.Size = new System.Drawing.Size(15, 14);
            this.cbx13.TabIndex = 245;
            this.cbx13.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label35.Location = new System.Drawing.Point(14, 501);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(893, 12);
            this.label35.TabIndex = 243;
            this.label35.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // txtMsg12
            // 
            this.txtMsg12.Location = new System.Drawing.Point(414, 475);
            this.txtMsg12.Name = "txtMsg12";
            this.txtMsg12.Size = new System.Drawing.Size(407, 21);
            this.txtMsg12.TabIndex = 242;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(37, 479);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(185, 12);
            this.label37.TabIndex = 241;
            this.label37.Text = "会员积分奖励，自动发送短信提醒";
            // 
            // cbx12
            // 
            this.cbx12.AutoSize = true;
            this.cbx12.Location = new System.Drawing.Point(14, 478);
            this.cbx12.Name = "cbx12";
            this.cbx12.Size = new System.Drawing.Size(15, 14);
            this.cbx12.TabIndex = 240;
            this.cbx12.UseVisualStyleBackColor = true;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label31.Location = new System.Drawing.Point(14, 462);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(893, 12);
            this.label31.TabIndex = 238;
            this.label31.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // txtMsg11
            // 
            this.txtMsg11.Location = new System.Drawing.Point(414, 436);
            this.txtMsg11.Name = "txtMsg11";
            this.txtMsg11.Size = new System.Drawing.Size(407, 21);
            this.txtMsg11.TabIndex = 237;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(37, 440);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(197, 12);
            this.label32.TabIndex = 236;
            this.label32.Text = "会员计次充值后，自动发送短信提醒";
            // 
            // cbx11
            // 
            this.cbx11.AutoSize = true;
            this.cbx11.Location = new System.Drawing.Point(14, 439);
            this.cbx11.Name = "cbx11";
            this.cbx11.Size = new System.Drawing.Size(15, 14);
            this.cbx11.TabIndex = 235;
            this.cbx11.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label28.Location = new System.Drawing.Point(14, 423);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(893, 12);
            this.label28.TabIndex = 233;
            this.label28.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // txtMsg10
            // 
            this.txtMsg10.Location = new System.Drawing.Point(414, 397);
            this.txtMsg10.Name = "txtMsg10";
            this.txtMsg10.Size = new System.Drawing.Size(407, 21);
            this.txtMsg10.TabIndex = 232;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(37, 401);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(197, 12);
            this.label30.TabIndex = 231;
            this.label30.Text = "会员充值返利后，自动发送短信提醒";
            // 
            // cbx10
            // 
            this.cbx10.AutoSize = true;
            this.cbx10.Location = new System.Drawing.Point(14, 400);
            this.cbx10.Name = "cbx10";
            this.cbx10.Size = new System.Drawing.Size(15, 14);
            this.cbx10.TabIndex = 230;
            this.cbx10.UseVisualStyleBackColor = true;
            this.cbx10.CheckedChanged += new System.EventHandler(this.cbx10_CheckedChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label19.Location = new System.Drawing.Point(14, 342);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(893, 12);
            this.label19.TabIndex = 228;
            this.label19.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            this.label19.Click += new System.EventHandler(this.label19_Click);
            // 
            // txtMsg9
            // 
            this.txtMsg9.Location = new System.Drawing.Point(414, 316);
            this.txtMsg9.Name = "txtMsg9";
            this.txtMsg9.Size = new System.Drawing.Size(407, 21);
            this.txtMsg9.TabIndex = 227;
            this.txtMsg9.Tag = "";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(37, 320);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(137, 12);
            this.label20.TabIndex = 226;
            this.label20.Text = "线下会员优惠券发送提醒";
            // 
            // cbx9
            // 
            this.cbx9.AutoSize = true;
            this.cbx9.Location = new System.Drawing.Point(14, 319);
            this.cbx9.Name = "cbx9";
            this.cbx9.Size = new System.Drawing.Size(15, 14);
            this.cbx9.TabIndex = 225;
            this.cbx9.UseVisualStyleBackColor = true;
            this.cbx9.CheckedChanged += new System.EventHandler(this.cbx9_CheckedChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label17.Location = new System.Drawing.Point(14, 303);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(893, 12);
            this.label17.TabIndex = 223;
            this.label17.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            this.label17.Click += new System.EventHandler(this.label17_Click);
            // 
            // txtMsg8
            // 
            this.txtMsg8.Location = new System.Drawing.Point(414, 277);
            this.txtMsg8.Name = "txtMsg8";
            this.txtMsg8.Size = new System.Drawing.Size(407, 21);
            this.txtMsg8.TabIndex = 222;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(37, 281);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(173, 12);
            this.label18.TabIndex = 221;
            this.label18.Text = "会员充值后，自动发送短信提醒";
            // 
            // cbx8
            // 
            this.cbx8.AutoSize = true;
            this.cbx8.Location = new System.Drawing.Point(14, 280);
            this.cbx8.Name = "cbx8";
            this.cbx8.Size = new System.Drawing.Size(15, 14);
            this.cbx8.TabIndex = 220;
            this.cbx8.UseVisualStyleBackColor = true;
            this.cbx8.CheckedChanged += new System.EventHandler(this.cbx8_CheckedChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label15.Location = new System.Drawing.Point(14, 264);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(893, 12);
            this.label15.TabIndex = 218;
            this.label15.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            this.label15.Click += new System.EventHandler(this.label15_Click);
            // 
            // txtMsg7
            // 
            this.txtMsg7.Location = new System.Drawing.Point(414, 238);
            this.txtMsg7.Name = "txtMsg7";
            this.txtMsg7.Size = new System.Drawing.Size(407, 21);
            this.txtMsg7.TabIndex = 217;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(37, 242);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(161, 12);
            this.label16.TabIndex = 216;
            this.label16.Text = "会员退货，自动发送短信提醒";
            // 
            // cbx7
            // 
            this.cbx7.AutoSize = true;
            this.cbx7.Location = new System.Drawing.Point(14, 241);
            this.cbx7.Name = "cbx7";
            this.cbx7.Size = new System.Drawing.Size(15, 14);
            this.cbx7.TabIndex = 215;
            this.cbx7.UseVisualStyleBackColor = true;
            this.cbx7.CheckedChanged += new System.EventHandler(this.cbx7_CheckedChanged);
            // 
            // lable9
            // 
            this.lable9.AutoSize = true;
            this.lable9.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.lable9.Location = new System.Drawing.Point(14, 225);
            this.lable9.Name = "lable9";
            this.lable9.Size = new System.Drawing.Size(893, 12);
            this.lable9.TabIndex = 213;
            this.lable9.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            this.lable9.Click += new System.EventHandler(this.lable9_Click);
            // 
            // txtMsg6
            // 
            this.txtMsg6.Location = new System.Drawing.Point(414, 199);
            this.txtMsg6.Name = "txtMsg6";
            this.txtMsg6.Size = new System.Drawing.Size(407, 21);
            this.txtMsg6.TabIndex = 212;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(37, 203);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(161, 12);
            this.label14.TabIndex = 211;
            this.label14.Text = "会员取货，自动发送短信提醒";
            // 
            // cbx6
            // 
            this.cbx6.AutoSize = true;
            this.cbx6.Location = new System.Drawing.Point(14, 202);
            this.cbx6.Name = "cbx6";
            this.cbx6.Size = new System.Drawing.Size(15, 14);
            this.cbx6.TabIndex = 210;
            this.cbx6.UseVisualStyleBackColor = true;
            this.cbx6.CheckedChanged += new System.EventHandler(this.cbx6_CheckedChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label11.Location = new System.Drawing.Point(14, 187);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(893, 12);
            this.label11.TabIndex = 208;
            this.label11.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            this.label11.Click += new System.EventHandler(this.label11_Click);
            // 
            // txtMsg5
            // 
            this.txtMsg5.Location = new System.Drawing.Point(414, 161);
            this.txtMsg5.Name = "txtMsg5";
            this.txtMsg5.Size = new System.Drawing.Size(407, 21);
            this.txtMsg5.TabIndex = 207;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(37, 165);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(161, 12);
            this.label12.TabIndex = 206;
            this.label12.Text = "会员寄存，自动发送短信提醒";
            // 
            // cbx5
            // 
            this.cbx5.AutoSize = true;
            this.cbx5.Location = new System.Drawing.Point(14, 164);
            this.cbx5.Name = "cbx5";
            this.cbx5.Size = new System.Drawing.Size(15, 14);
            this.cbx5.TabIndex = 205;
            this.cbx5.UseVisualStyleBackColor = true;
            this.cbx5.CheckedChanged += new System.EventHandler(this.cbx5_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(192, 127);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(125, 12);
            this.label10.TabIndex = 204;
            this.label10.Text = "次，自动发送短信提醒";
            // 
            // txt2
            // 
            this.txt2.Location = new System.Drawing.Point(140, 124);
            this.txt2.MaxLength = 3;
            this.txt2.Name = "txt2";
            this.txt2.Size = new System.Drawing.Size(46, 21);
            this.txt2.TabIndex = 203;
            this.txt2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label8.Location = new System.Drawing.Point(13, 149);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(893, 12);
            this.label8.TabIndex = 201;
            this.label8.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            this.label8.Click += new System.EventHandler(this.label8_Click);
            // 
            // txtMsg4
            // 
            this.txtMsg4.Location = new System.Drawing.Point(414, 123);
            this.txtMsg4.Name = "txtMsg4";
            this.txtMsg4.Size = new System.Drawing.Size(407, 21);
            this.txtMsg4.TabIndex = 200;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(37, 127);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(101, 12);
            this.label9.TabIndex = 199;
            this.label9.Text = "会员计次消费大于";
            // 
            // cbx4
            // 
            this.cbx4.AutoSize = true;
            this.cbx4.Location = new System.Drawing.Point(14, 126);
            this.cbx4.Name = "cbx4";
            this.cbx4.Size = new System.Drawing.Size(15, 14);
            this.cbx4.TabIndex = 198;
            this.cbx4.UseVisualStyleBackColor = true;
            this.cbx4.CheckedChanged += new System.EventHandler(this.cbx4_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label3.Location = new System.Drawing.Point(12, 110);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(893, 12);
            this.label3.TabIndex = 196;
            this.label3.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // txtMsg3
            // 
            this.txtMsg3.Location = new System.Drawing.Point(414, 84);
            this.txtMsg3.Name = "txtMsg3";
            this.txtMsg3.Size = new System.Drawing.Size(407, 21);
            this.txtMsg3.TabIndex = 195;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(37, 88);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(185, 12);
            this.label7.TabIndex = 194;
            this.label7.Text = "会员礼品兑换，冲减积分短信提醒";
            // 
            // cbx3
            // 
            this.cbx3.AutoSize = true;
            this.cbx3.Location = new System.Drawing.Point(14, 87);
            this.cbx3.Name = "cbx3";
            this.cbx3.Size = new System.Drawing.Size(15, 14);
            this.cbx3.TabIndex = 193;
            this.cbx3.UseVisualStyleBackColor = true;
            this.cbx3.CheckedChanged += new System.EventHandler(this.cbx3_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label2.Location = new System.Drawing.Point(13, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(893, 12);
            this.label2.TabIndex = 191;
            this.label2.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // txtMsg2
            // 
            this.txtMsg2.Location = new System.Drawing.Point(414, 46);
            this.txtMsg2.Name = "txtMsg2";
            this.txtMsg2.Size = new System.Drawing.Size(407, 21);
            this.txtMsg2.TabIndex = 190;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(37, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(209, 12);
            this.label4.TabIndex = 189;
            this.label4.Text = "会员储值卡消费后，自动发送短信提醒";
            // 
            // cbx2
            // 
            this.cbx2.AutoSize = true;
            this.cbx2.Location = new System.Drawing.Point(14, 49);
            this.cbx2.Name = "cbx2";
            this.cbx2.Size = new System.Drawing.Size(15, 14);
            this.cbx2.TabIndex = 188;
            this.cbx2.UseVisualStyleBackColor = true;
            this.cbx2.CheckedChanged += new System.EventHandler(this.cbx2_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label1.Location = new System.Drawing.Point(14, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(893, 12);
            this.label1.TabIndex = 186;
            this.label1.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // txtMsg1
            // 
            this.txtMsg1.Location = new System.Drawing.Point(414, 8);
            this.txtMsg1.Name = "txtMsg1";
            this.txtMsg1.Size = new System.Drawing.Size(407, 21);
            this.txtMsg1.TabIndex = 185;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(228, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 12);
            this.label5.TabIndex = 184;
            this.label5.Text = "元，自动发送短信提醒";
            // 
            // txt1
            // 
            this.txt1.Location = new System.Drawing.Point(177, 5);
            this.txt1.MaxLength = 3;
            this.txt1.Name = "txt1";
            this.txt1.Size = new System.Drawing.Size(46, 21);
            this.txt1.TabIndex = 183;
            this.txt1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(37, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(137, 12);
            this.label6.TabIndex = 182;
            this.label6.Text = "会员买单后消费金额大于";
            // 
            // cbx1
            // 
            this.cbx1.AutoSize = true;
            this.cbx1.Location = new System.Drawing.Point(14, 9);
            this.cbx1.Name = "cbx1";
            this.cbx1.Size = new System.Drawing.Size(15, 14);
            this.cbx1.TabIndex = 181;
            this.cbx1.UseVisualStyleBackColor = true;
            this.cbx1.CheckedChanged += new System.EventHandler(this.cbx1_CheckedChanged);
            // 
            // btnEdit15
            // 
            this.btnEdit15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnEdit15.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit15.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit15.ForeColor = System.Drawing.Color.White;
            this.btnEdit15.Location = new System.Drawing.Point(832, 353);
            this.btnEdit15.Name = "btnEdit15";
            this.btnEdit15.Size = new System.Drawing.Size(75, 25);
            this.btnEdit15.TabIndex = 262;
            this.btnEdit15.Tag = "panvipcmp|txtMsg15";
            this.btnEdit15.Text = "常用语";
            this.btnEdit15.UseVisualStyleBackColor = false;
            this.btnEdit15.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnEdit14
            // 
            this.btnEdit14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnEdit14.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit14.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit14.ForeColor = System.Drawing.Color.White;
            this.btnEdit14.Location = new System.Drawing.Point(832, 563);
            this.btnEdit14.Name = "btnEdit14";
            this.btnEdit14.Size = new System.Drawing.Size(75, 25);
            this.btnEdit14.TabIndex = 254;
            this.btnEdit14.Tag = "panvipcmp|txtMsg14";
            this.btnEdit14.Text = "常用语";
            this.btnEdit14.UseVisualStyleBackColor = false;
            this.btnEdit14.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnEdit12
            // 
            this.btnEdit12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnEdit12.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit12.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit12.ForeColor = System.Drawing.Color.White;
            this.btnEdit12.Location = new System.Drawing.Point(832, 473);
            this.btnEdit12.Name = "btnEdit12";
            this.btnEdit12.Size = new System.Drawing.Size(75, 25);
            this.btnEdit12.TabIndex = 244;
            this.btnEdit12.Tag = "panvipcmp|txtMsg12";
            this.btnEdit12.Text = "常用语";
            this.btnEdit12.UseVisualStyleBackColor = false;
            this.btnEdit12.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnEdit11
            // 
            this.btnEdit11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnEdit11.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit11.ForeColor = System.Drawing.Color.White;
            this.btnEdit11.Location = new System.Drawing.Point(832, 434);
            this.btnEdit11.Name = "btnEdit11";
            this.btnEdit11.Size = new System.Drawing.Size(75, 25);
            this.btnEdit11.TabIndex = 239;
            this.btnEdit11.Tag = "panvipcmp|txtMsg11";
            this.btnEdit11.Text = "常用语";
            this.btnEdit11.UseVisualStyleBackColor = false;
            this.btnEdit11.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnEdit10
            // 
            this.btnEdit10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnEdit10.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit10.ForeColor = System.Drawing.Color.White;
            this.btnEdit10.Location = new System.Drawing.Point(832, 395);
            this.btnEdit10.Name = "btnEdit10";
            this.btnEdit10.Size = new System.Drawing.Size(75, 25);
            this.btnEdit10.TabIndex = 234;
            this.btnEdit10.Tag = "panvipcmp|txtMsg10";
            this.btnEdit10.Text = "常用语";
            this.btnEdit10.UseVisualStyleBackColor = false;
            this.btnEdit10.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnEdit9
            // 
            this.btnEdit9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnEdit9.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit9.ForeColor = System.Drawing.Color.White;
            this.btnEdit9.Location = new System.Drawing.Point(832, 314);
            this.btnEdit9.Name = "btnEdit9";
            this.btnEdit9.Size = new System.Drawing.Size(75, 25);
            this.btnEdit9.TabIndex = 229;
            this.btnEdit9.Tag = "panvipcmp|txtMsg9";
            this.btnEdit9.Text = "常用语";
            this.btnEdit9.UseVisualStyleBackColor = false;
            this.btnEdit9.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnEdit8
            // 
            this.btnEdit8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnEdit8.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit8.ForeColor = System.Drawing.Color.White;
            this.btnEdit8.Location = new System.Drawing.Point(832, 275);
            this.btnEdit8.Name = "btnEdit8";
            this.btnEdit8.Size = new System.Drawing.Size(75, 25);
            this.btnEdit8.TabIndex = 224;
            this.btnEdit8.Tag = "panvipcmp|txtMsg8";
            this.btnEdit8.Text = "常用语";
            this.btnEdit8.UseVisualStyleBackColor = false;
            this.btnEdit8.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnEdit7
            // 
            this.btnEdit7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnEdit7.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit7.ForeColor = System.Drawing.Color.White;
            this.btnEdit7.Location = new System.Drawing.Point(832, 236);
            this.btnEdit7.Name = "btnEdit7";
            this.btnEdit7.Size = new System.Drawing.Size(75, 25);
            this.btnEdit7.TabIndex = 219;
            this.btnEdit7.Tag = "panvipcmp|txtMsg7";
            this.btnEdit7.Text = "常用语";
            this.btnEdit7.UseVisualStyleBackColor = false;
            this.btnEdit7.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnEdit6
            // 
            this.btnEdit6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnEdit6.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit6.ForeColor = System.Drawing.Color.White;
            this.btnEdit6.Location = new System.Drawing.Point(832, 197);
            this.btnEdit6.Name = "btnEdit6";
            this.btnEdit6.Size = new System.Drawing.Size(75, 25);
            this.btnEdit6.TabIndex = 214;
            this.btnEdit6.Tag = "panvipcmp|txtMsg6";
            this.btnEdit6.Text = "常用语";
            this.btnEdit6.UseVisualStyleBackColor = false;
            this.btnEdit6.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnEdit5
            // 
            this.btnEdit5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnEdit5.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit5.ForeColor = System.Drawing.Color.White;
            this.btnEdit5.Location = new System.Drawing.Point(832, 159);
            this.btnEdit5.Name = "btnEdit5";
            this.btnEdit5.Size = new System.Drawing.Size(75, 25);
            this.btnEdit5.TabIndex = 209;
            this.btnEdit5.Tag = "panvipcmp|txtMsg5";
            this.btnEdit5.Text = "常用语";
            this.btnEdit5.UseVisualStyleBackColor = false;
            this.btnEdit5.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnEdit4
            // 
            this.btnEdit4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnEdit4.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit4.ForeColor = System.Drawing.Color.White;
            this.btnEdit4.Location = new System.Drawing.Point(832, 121);
            this.btnEdit4.Name = "btnEdit4";
            this.btnEdit4.Size = new System.Drawing.Size(75, 25);
            this.btnEdit4.TabIndex = 202;
            this.btnEdit4.Tag = "panvipcmp|txtMsg4";
            this.btnEdit4.Text = "常用语";
            this.btnEdit4.UseVisualStyleBackColor = false;
            this.btnEdit4.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnEdit3
            // 
            this.btnEdit3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnEdit3.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit3.ForeColor = System.Drawing.Color.White;
            this.btnEdit3.Location = new System.Drawing.Point(832, 82);
            this.btnEdit3.Name = "btnEdit3";
            this.btnEdit3.Size = new System.Drawing.Size(75, 25);
            this.btnEdit3.TabIndex = 197;
            this.btnEdit3.Tag = "panvipcmp|txtMsg3";
            this.btnEdit3.Text = "常用语";
            this.btnEdit3.UseVisualStyleBackColor = false;
            this.btnEdit3.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnEdit2
            // 
            this.btnEdit2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnEdit2.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit2.ForeColor = System.Drawing.Color.White;
            this.btnEdit2.Location = new System.Drawing.Point(832, 44);
            this.btnEdit2.Name = "btnEdit2";
            this.btnEdit2.Size = new System.Drawing.Size(75, 25);
            this.btnEdit2.TabIndex = 192;
            this.btnEdit2.Tag = "panvipcmp|txtMsg2";
            this.btnEdit2.Text = "常用语";
            this.btnEdit2.UseVisualStyleBackColor = false;
            this.btnEdit2.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnEdit1
            // 
            this.btnEdit1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnEdit1.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit1.ForeColor = System.Drawing.Color.White;
            this.btnEdit1.Location = new System.Drawing.Point(832, 4);
            this.btnEdit1.Name = "btnEdit1";
            this.btnEdit1.Size = new System.Drawing.Size(75, 25);
            this.btnEdit1.TabIndex = 187;
            this.btnEdit1.Tag = "panvipcmp|txtMsg1";
            this.btnEdit1.Text = "常用语";
            this.btnEdit1.UseVisualStyleBackColor = false;
            this.btnEdit1.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panvipcare);
            this.tabPage2.Location = new System.Drawing.Point(4, 29);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(932, 631);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "会员关怀";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panvipcare
            // 
            this.panvipcare.Controls.Add(this.label110);
            this.panvipcare.Controls.Add(this.txtCareMsg12);
            this.panvipcare.Controls.Add(this.label111);
            this.panvipcare.Controls.Add(this.cbcare12);
            this.panvipcare.Controls.Add(this.btnVipAppCan);
            this.panvipcare.Controls.Add(this.label112);
            this.panvipcare.Controls.Add(this.txtCareMsg11);
            this.panvipcare.Controls.Add(this.label113);
            this.panvipcare.Controls.Add(this.cbcare11);
            this.panvipcare.Controls.Add(this.btnVipAppComfir);
            this.panvipcare.Controls.Add(this.label54);
            this.panvipcare.Controls.Add(this.txtcare10);
            this.panvipcare.Controls.Add(this.label55);
            this.panvipcare.Controls.Add(this.txtCareMsg10);
            this.panvipcare.Controls.Add(this.label56);
            this.panvipcare.Controls.Add(this.cbcare10);
            this.panvipcare.Controls.Add(this.label51);
            this.panvipcare.Controls.Add(this.txtcare9);
            this.panvipcare.Controls.Add(this.label52);
            this.panvipcare.Controls.Add(this.txtCareMsg9);
            this.panvipcare.Controls.Add(this.label53);
            this.panvipcare.Controls.Add(this.cbcare9);
            this.panvipcare.Controls.Add(this.label50);
            this.panvipcare.Controls.Add(this.txtcare8);
            this.panvipcare.Controls.Add(this.label48);
            this.panvipcare.Controls.Add(this.txtCareMsg8);
            this.panvipcare.Controls.Add(this.label49);
            this.panvipcare.Controls.Add(this.cbcare8);
            this.panvipcare.Controls.Add(this.label47);
            this.panvipcare.Controls.Add(this.label44);
            this.panvipcare.Controls.Add(this.txtCareMsg7);
            this.panvipcare.Controls.Add(this.label45);
            this.panvipcare.Controls.Add(this.cbcare7);
            this.panvipcare.Controls.Add(this.txtCareMsg6);
            this.panvipcare.Controls.Add(this.label41);
            this.panvipcare.Controls.Add(this.txtcare6);
            this.panvipcare.Controls.Add(this.label43);
            this.panvipcare.Controls.Add(this.cbcare6);
            this.panvipcare.Controls.Add(this.label39);
            this.panvipcare.Controls.Add(this.txtCareMsg5);
            this.panvipcare.Controls.Add(this.label42);
            this.panvipcare.Controls.Add(this.cbcare5);
            this.panvipcare.Controls.Add(this.label34);
            this.panvipcare.Controls.Add(this.txtCareMsg4);
            this.panvipcare.Controls.Add(this.label36);
            this.panvipcare.Controls.Add(this.txtcare4);
            this.panvipcare.Controls.Add(this.label38);
            this.panvipcare.Controls.Add(this.cbcare4);
            this.panvipcare.Controls.Add(this.label27);
            this.panvipcare.Controls.Add(this.txtCareMsg3);
            this.panvipcare.Controls.Add(this.label29);
            this.panvipcare.Controls.Add(this.txtcare3);
            this.panvipcare.Controls.Add(this.label33);
            this.panvipcare.Controls.Add(this.cbcare3);
            this.panvipcare.Controls.Add(this.label24);
            this.panvipcare.Controls.Add(this.txtCareMsg2);
            this.panvipcare.Controls.Add(this.label25);
            this.panvipcare.Controls.Add(this.txtcare2);
            this.panvipcare.Controls.Add(this.label26);
            this.panvipcare.Controls.Add(this.cbcare2);
            this.panvipcare.Controls.Add(this.label23);
            this.panvipcare.Controls.Add(this.txtCareMsg1);
            this.panvipcare.Controls.Add(this.label21);
            this.panvipcare.Controls.Add(this.txtcare1);
            this.panvipcare.Controls.Add(this.label22);
            this.panvipcare.Controls.Add(this.cbcare1);
            this.panvipcare.Controls.Add(this.btnCareEdit10);
            this.panvipcare.Controls.Add(this.btnCareEdit9);
            this.panvipcare.Controls.Add(this.btnCareEdit8);
            this.panvipcare.Controls.Add(this.btnCareEdit7);
            this.panvipcare.Controls.Add(this.btnCareEdit6);
            this.panvipcare.Controls.Add(this.btnCareEdit5);
            this.panvipcare.Controls.Add(this.benCareEdit4);
            this.panvipcare.Controls.Add(this.btnCareEdit3);
            this.panvipcare.Controls.Add(this.btnCareEdit2);
            this.panvipcare.Controls.Add(this.btnCareEdit1);
            this.panvipcare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panvipcare.Location = new System.Drawing.Point(3, 3);
            this.panvipcare.Name = "panvipcare";
            this.panvipcare.Size = new System.Drawing.Size(926, 625);
            this.panvipcare.TabIndex = 256;
            this.panvipcare.Tag = "";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label110.Location = new System.Drawing.Point(11, 456);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(899, 12);
            this.label110.TabIndex = 235;
            this.label110.Text = "-----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // txtCareMsg12
            // 
            this.txtCareMsg12.Enabled = false;
            this.txtCareMsg12.Location = new System.Drawing.Point(407, 430);
            this.txtCareMsg12.Name = "txtCareMsg12";
            this.txtCareMsg12.Size = new System.Drawing.Size(419, 21);
            this.txtCareMsg12.TabIndex = 234;
            this.txtCareMsg12.Visible = false;
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(34, 433);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(185, 12);
            this.label111.TabIndex = 233;
            this.label111.Text = "会员取消预约，自动发送短信提醒";
            // 
            // cbcare12
            // 
            this.cbcare12.AutoSize = true;
            this.cbcare12.Location = new System.Drawing.Point(13, 433);
            this.cbcare12.Name = "cbcare12";
            this.cbcare12.Size = new System.Drawing.Size(15, 14);
            this.cbcare12.TabIndex = 232;
            this.cbcare12.UseVisualStyleBackColor = true;
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label112.Location = new System.Drawing.Point(11, 415);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(899, 12);
            this.label112.TabIndex = 230;
            this.label112.Text = "-----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // txtCareMsg11
            // 
            this.txtCareMsg11.Enabled = false;
            this.txtCareMsg11.Location = new System.Drawing.Point(407, 389);
            this.txtCareMsg11.Name = "txtCareMsg11";
            this.txtCareMsg11.Size = new System.Drawing.Size(419, 21);
            this.txtCareMsg11.TabIndex = 229;
            this.txtCareMsg11.Visible = false;
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(34, 393);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(185, 12);
            this.label113.TabIndex = 228;
            this.label113.Text = "会员预约成功，自动发送短信提醒";
            // 
            // cbcare11
            // 
            this.cbcare11.AutoSize = true;
            this.cbcare11.Location = new System.Drawing.Point(11, 392);
            this.cbcare11.Name = "cbcare11";
            this.cbcare11.Size = new System.Drawing.Size(15, 14);
            this.cbcare11.TabIndex = 227;
            this.cbcare11.UseVisualStyleBackColor = true;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(287, 357);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(113, 12);
            this.label54.TabIndex = 223;
            this.label54.Text = "天自动发送短信提醒";
            // 
            // txtcare10
            // 
            this.txtcare10.Location = new System.Drawing.Point(234, 353);
            this.txtcare10.MaxLength = 3;
            this.txtcare10.Name = "txtcare10";
            this.txtcare10.Size = new System.Drawing.Size(46, 21);
            this.txtcare10.TabIndex = 222;
            this.txtcare10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label55.Location = new System.Drawing.Point(11, 379);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(899, 12);
            this.label55.TabIndex = 220;
            this.label55.Text = "-----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // txtCareMsg10
            // 
            this.txtCareMsg10.Location = new System.Drawing.Point(407, 353);
            this.txtCareMsg10.Name = "txtCareMsg10";
            this.txtCareMsg10.Size = new System.Drawing.Size(419, 21);
            this.txtCareMsg10.TabIndex = 219;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(34, 357);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(197, 12);
            this.label56.TabIndex = 218;
            this.label56.Text = "会员购买的商品根据使用天数，提前";
            // 
            // cbcare10
            // 
            this.cbcare10.AutoSize = true;
            this.cbcare10.Location = new System.Drawing.Point(11, 356);
            this.cbcare10.Name = "cbcare10";
            this.cbcare10.Size = new System.Drawing.Size(15, 14);
            this.cbcare10.TabIndex = 217;
            this.cbcare10.UseVisualStyleBackColor = true;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Enabled = false;
            this.label51.Location = new System.Drawing.Point(207, 319);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(125, 12);
            this.label51.TabIndex = 216;
            this.label51.Text = "元，自动发送短信提醒";
            // 
            // txtcare9
            // 
            this.txtcare9.Enabled = false;
            this.txtcare9.Location = new System.Drawing.Point(150, 315);
            this.txtcare9.MaxLength = 6;
            this.txtcare9.Name = "txtcare9";
            this.txtcare9.Size = new System.Drawing.Size(46, 21);
            this.txtcare9.TabIndex = 215;
            this.txtcare9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label52.Location = new System.Drawing.Point(11, 341);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(899, 12);
            this.label52.TabIndex = 213;
            this.label52.Text = "-----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // txtCareMsg9
            // 
            this.txtCareMsg9.Enabled = false;
            this.txtCareMsg9.Location = new System.Drawing.Point(407, 315);
            this.txtCareMsg9.Name = "txtCareMsg9";
            this.txtCareMsg9.Size = new System.Drawing.Size(419, 21);
            this.txtCareMsg9.TabIndex = 212;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Enabled = false;
            this.label53.Location = new System.Drawing.Point(34, 319);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(113, 12);
            this.label53.TabIndex = 211;
            this.label53.Text = "会员储值卡金额低于";
            // 
            // cbcare9
            // 
            this.cbcare9.AutoSize = true;
            this.cbcare9.Enabled = false;
            this.cbcare9.Location = new System.Drawing.Point(11, 318);
            this.cbcare9.Name = "cbcare9";
            this.cbcare9.Size = new System.Drawing.Size(15, 14);
            this.cbcare9.TabIndex = 210;
            this.cbcare9.UseVisualStyleBackColor = true;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(228, 281);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(125, 12);
            this.label50.TabIndex = 209;
            this.label50.Text = "天，自动发送短信提醒";
            // 
            // txtcare8
            // 
            this.txtcare8.Location = new System.Drawing.Point(175, 277);
            this.txtcare8.MaxLength = 3;
            this.txtcare8.Name = "txtcare8";
            this.txtcare8.Size = new System.Drawing.Size(46, 21);
            this.txtcare8.TabIndex = 208;
            this.txtcare8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label48.Location = new System.Drawing.Point(11, 303);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(899, 12);
            this.label48.TabIndex = 206;
            this.label48.Text = "-----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // txtCareMsg8
            // 
            this.txtCareMsg8.Location = new System.Drawing.Point(407, 277);
            this.txtCareMsg8.Name = "txtCareMsg8";
            this.txtCareMsg8.Size = new System.Drawing.Size(419, 21);
            this.txtCareMsg8.TabIndex = 205;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(34, 281);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(137, 12);
            this.label49.TabIndex = 204;
            this.label49.Text = "会员计次充值即将到期前";
            // 
            // cbcare8
            // 
            this.cbcare8.AutoSize = true;
            this.cbcare8.Location = new System.Drawing.Point(11, 280);
            this.cbcare8.Name = "cbcare8";
            this.cbcare8.Size = new System.Drawing.Size(15, 14);
            this.cbcare8.TabIndex = 203;
            this.cbcare8.UseVisualStyleBackColor = true;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label47.Location = new System.Drawing.Point(11, 224);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(899, 12);
            this.label47.TabIndex = 202;
            this.label47.Text = "-----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label44.Location = new System.Drawing.Point(11, 265);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(899, 12);
            this.label44.TabIndex = 201;
            this.label44.Text = "-----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // txtCareMsg7
            // 
            this.txtCareMsg7.Location = new System.Drawing.Point(407, 238);
            this.txtCareMsg7.Name = "txtCareMsg7";
            this.txtCareMsg7.Size = new System.Drawing.Size(419, 21);
            this.txtCareMsg7.TabIndex = 199;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(34, 242);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(161, 12);
            this.label45.TabIndex = 198;
            this.label45.Text = "会员升级，自动发送短信提醒";
            // 
            // cbcare7
            // 
            this.cbcare7.AutoSize = true;
            this.cbcare7.Location = new System.Drawing.Point(11, 241);
            this.cbcare7.Name = "cbcare7";
            this.cbcare7.Size = new System.Drawing.Size(15, 14);
            this.cbcare7.TabIndex = 197;
            this.cbcare7.UseVisualStyleBackColor = true;
            // 
            // txtCareMsg6
            // 
            this.txtCareMsg6.Location = new System.Drawing.Point(407, 197);
            this.txtCareMsg6.Name = "txtCareMsg6";
            this.txtCareMsg6.Size = new System.Drawing.Size(419, 21);
            this.txtCareMsg6.TabIndex = 195;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(164, 201);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(203, 12);
            this.label41.TabIndex = 194;
            this.label41.Text = "天，自动发送短信祝福(0为生日当天)";
            // 
            // txtcare6
            // 
            this.txtcare6.Location = new System.Drawing.Point(108, 197);
            this.txtcare6.MaxLength = 3;
            this.txtcare6.Name = "txtcare6";
            this.txtcare6.Size = new System.Drawing.Size(46, 21);
            this.txtcare6.TabIndex = 193;
            this.txtcare6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(34, 201);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(65, 12);
            this.label43.TabIndex = 192;
            this.label43.Text = "宝宝生日前";
            // 
            // cbcare6
            // 
            this.cbcare6.AutoSize = true;
            this.cbcare6.Location = new System.Drawing.Point(11, 200);
            this.cbcare6.Name = "cbcare6";
            this.cbcare6.Size = new System.Drawing.Size(15, 14);
            this.cbcare6.TabIndex = 191;
            this.cbcare6.UseVisualStyleBackColor = true;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label39.Location = new System.Drawing.Point(11, 185);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(899, 12);
            this.label39.TabIndex = 189;
            this.label39.Text = "-----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // txtCareMsg5
            // 
            this.txtCareMsg5.Location = new System.Drawing.Point(407, 159);
            this.txtCareMsg5.Name = "txtCareMsg5";
            this.txtCareMsg5.Size = new System.Drawing.Size(419, 21);
            this.txtCareMsg5.TabIndex = 188;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(34, 163);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(245, 12);
            this.label42.TabIndex = 187;
            this.label42.Text = "新办会员短信提醒(线下会员不支持微信推送)";
            // 
            // cbcare5
            // 
            this.cbcare5.AutoSize = true;
            this.cbcare5.Location = new System.Drawing.Point(11, 162);
            this.cbcare5.Name = "cbcare5";
            this.cbcare5.Size = new System.Drawing.Size(15, 14);
            this.cbcare5.TabIndex = 186;
            this.cbcare5.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label34.Location = new System.Drawing.Point(11, 147);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(899, 12);
            this.label34.TabIndex = 184;
            this.label34.Text = "-----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // txtCareMsg4
            // 
            this.txtCareMsg4.Location = new System.Drawing.Point(407, 121);
            this.txtCareMsg4.Name = "txtCareMsg4";
            this.txtCareMsg4.Size = new System.Drawing.Size(419, 21);
            this.txtCareMsg4.TabIndex = 183;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(164, 125);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(149, 12);
            this.label36.TabIndex = 182;
            this.label36.Text = "天到期，自动发送短信提醒";
            // 
            // txtcare4
            // 
            this.txtcare4.Location = new System.Drawing.Point(114, 121);
            this.txtcare4.MaxLength = 3;
            this.txtcare4.Name = "txtcare4";
            this.txtcare4.Size = new System.Drawing.Size(46, 21);
            this.txtcare4.TabIndex = 181;
            this.txtcare4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(34, 125);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(77, 12);
            this.label38.TabIndex = 180;
            this.label38.Text = "会员礼券还有";
            // 
            // cbcare4
            // 
            this.cbcare4.AutoSize = true;
            this.cbcare4.Location = new System.Drawing.Point(11, 124);
            this.cbcare4.Name = "cbcare4";
            this.cbcare4.Size = new System.Drawing.Size(15, 14);
            this.cbcare4.TabIndex = 179;
            this.cbcare4.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label27.Location = new System.Drawing.Point(11, 109);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(899, 12);
            this.label27.TabIndex = 177;
            this.label27.Text = "-----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // txtCareMsg3
            // 
            this.txtCareMsg3.Location = new System.Drawing.Point(407, 83);
            this.txtCareMsg3.Name = "txtCareMsg3";
            this.txtCareMsg3.Size = new System.Drawing.Size(419, 21);
            this.txtCareMsg3.TabIndex = 176;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(164, 87);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(185, 12);
            this.label29.TabIndex = 175;
            this.label29.Text = "分以上的会员，自动发送短信提醒";
            // 
            // txtcare3
            // 
            this.txtcare3.Location = new System.Drawing.Point(108, 83);
            this.txtcare3.MaxLength = 5;
            this.txtcare3.Name = "txtcare3";
            this.txtcare3.Size = new System.Drawing.Size(46, 21);
            this.txtcare3.TabIndex = 174;
            this.txtcare3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(34, 87);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(65, 12);
            this.label33.TabIndex = 173;
            this.label33.Text = "累积积分满";
            // 
            // cbcare3
            // 
            this.cbcare3.AutoSize = true;
            this.cbcare3.Location = new System.Drawing.Point(11, 86);
            this.cbcare3.Name = "cbcare3";
            this.cbcare3.Size = new System.Drawing.Size(15, 14);
            this.cbcare3.TabIndex = 172;
            this.cbcare3.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label24.Location = new System.Drawing.Point(11, 72);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(899, 12);
            this.label24.TabIndex = 170;
            this.label24.Text = "-----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // txtCareMsg2
            // 
            this.txtCareMsg2.Location = new System.Drawing.Point(407, 46);
            this.txtCareMsg2.Name = "txtCareMsg2";
            this.txtCareMsg2.Size = new System.Drawing.Size(419, 21);
            this.txtCareMsg2.TabIndex = 169;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(164, 50);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(185, 12);
            this.label25.TabIndex = 168;
            this.label25.Text = "分以上的会员，自动发送短信提醒";
            // 
            // txtcare2
            // 
            this.txtcare2.Location = new System.Drawing.Point(108, 46);
            this.txtcare2.MaxLength = 5;
            this.txtcare2.Name = "txtcare2";
            this.txtcare2.Size = new System.Drawing.Size(46, 21);
            this.txtcare2.TabIndex = 167;
            this.txtcare2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(34, 50);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(65, 12);
            this.label26.TabIndex = 166;
            this.label26.Text = "剩余积分满";
            // 
            // cbcare2
            // 
            this.cbcare2.AutoSize = true;
            this.cbcare2.Location = new System.Drawing.Point(11, 49);
            this.cbcare2.Name = "cbcare2";
            this.cbcare2.Size = new System.Drawing.Size(15, 14);
            this.cbcare2.TabIndex = 165;
            this.cbcare2.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label23.Location = new System.Drawing.Point(11, 32);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(899, 12);
            this.label23.TabIndex = 163;
            this.label23.Text = "-----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // txtCareMsg1
            // 
            this.txtCareMsg1.Location = new System.Drawing.Point(407, 8);
            this.txtCareMsg1.Name = "txtCareMsg1";
            this.txtCareMsg1.Size = new System.Drawing.Size(419, 21);
            this.txtCareMsg1.TabIndex = 162;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(164, 12);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(203, 12);
            this.label21.TabIndex = 161;
            this.label21.Text = "天，自动发送短信祝福(0为生日当天)";
            // 
            // txtcare1
            // 
            this.txtcare1.Location = new System.Drawing.Point(108, 8);
            this.txtcare1.MaxLength = 3;
            this.txtcare1.Name = "txtcare1";
            this.txtcare1.Size = new System.Drawing.Size(46, 21);
            this.txtcare1.TabIndex = 160;
            this.txtcare1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(34, 12);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 12);
            this.label22.TabIndex = 159;
            this.label22.Text = "会员生日前";
            // 
            // cbcare1
            // 
            this.cbcare1.AutoSize = true;
            this.cbcare1.Location = new System.Drawing.Point(11, 11);
            this.cbcare1.Name = "cbcare1";
            this.cbcare1.Size = new System.Drawing.Size(15, 14);
            this.cbcare1.TabIndex = 158;
            this.cbcare1.UseVisualStyleBackColor = true;
            // 
            // btnVipAppCan
            // 
            this.btnVipAppCan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnVipAppCan.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnVipAppCan.Enabled = false;
            this.btnVipAppCan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVipAppCan.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnVipAppCan.ForeColor = System.Drawing.Color.White;
            this.btnVipAppCan.Location = new System.Drawing.Point(832, 426);
            this.btnVipAppCan.Name = "btnVipAppCan";
            this.btnVipAppCan.Size = new System.Drawing.Size(75, 25);
            this.btnVipAppCan.TabIndex = 236;
            this.btnVipAppCan.Tag = "panvipcare|txtCareMsg12";
            this.btnVipAppCan.Text = "常用语";
            this.btnVipAppCan.UseVisualStyleBackColor = false;
            this.btnVipAppCan.Visible = false;
            this.btnVipAppCan.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnVipAppComfir
            // 
            this.btnVipAppComfir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnVipAppComfir.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnVipAppComfir.Enabled = false;
            this.btnVipAppComfir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVipAppComfir.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnVipAppComfir.ForeColor = System.Drawing.Color.White;
            this.btnVipAppComfir.Location = new System.Drawing.Point(832, 387);
            this.btnVipAppComfir.Name = "btnVipAppComfir";
            this.btnVipAppComfir.Size = new System.Drawing.Size(75, 25);
            this.btnVipAppComfir.TabIndex = 231;
            this.btnVipAppComfir.Tag = "panvipcare|txtCareMsg11";
            this.btnVipAppComfir.Text = "常用语";
            this.btnVipAppComfir.UseVisualStyleBackColor = false;
            this.btnVipAppComfir.Visible = false;
            this.btnVipAppComfir.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnCareEdit10
            // 
            this.btnCareEdit10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnCareEdit10.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnCareEdit10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCareEdit10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnCareEdit10.ForeColor = System.Drawing.Color.White;
            this.btnCareEdit10.Location = new System.Drawing.Point(832, 351);
            this.btnCareEdit10.Name = "btnCareEdit10";
            this.btnCareEdit10.Size = new System.Drawing.Size(75, 25);
            this.btnCareEdit10.TabIndex = 221;
            this.btnCareEdit10.Tag = "panvipcare|txtCareMsg10";
            this.btnCareEdit10.Text = "常用语";
            this.btnCareEdit10.UseVisualStyleBackColor = false;
            this.btnCareEdit10.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnCareEdit9
            // 
            this.btnCareEdit9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnCareEdit9.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnCareEdit9.Enabled = false;
            this.btnCareEdit9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCareEdit9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnCareEdit9.ForeColor = System.Drawing.Color.White;
            this.btnCareEdit9.Location = new System.Drawing.Point(832, 313);
            this.btnCareEdit9.Name = "btnCareEdit9";
            this.btnCareEdit9.Size = new System.Drawing.Size(75, 25);
            this.btnCareEdit9.TabIndex = 214;
            this.btnCareEdit9.Tag = "panvipcare|txtCareMsg9";
            this.btnCareEdit9.Text = "常用语";
            this.btnCareEdit9.UseVisualStyleBackColor = false;
            this.btnCareEdit9.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnCareEdit8
            // 
            this.btnCareEdit8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnCareEdit8.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnCareEdit8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCareEdit8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnCareEdit8.ForeColor = System.Drawing.Color.White;
            this.btnCareEdit8.Location = new System.Drawing.Point(832, 275);
            this.btnCareEdit8.Name = "btnCareEdit8";
            this.btnCareEdit8.Size = new System.Drawing.Size(75, 25);
            this.btnCareEdit8.TabIndex = 207;
            this.btnCareEdit8.Tag = "panvipcare|txtCareMsg8";
            this.btnCareEdit8.Text = "常用语";
            this.btnCareEdit8.UseVisualStyleBackColor = false;
            this.btnCareEdit8.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnCareEdit7
            // 
            this.btnCareEdit7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnCareEdit7.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnCareEdit7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCareEdit7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnCareEdit7.ForeColor = System.Drawing.Color.White;
            this.btnCareEdit7.Location = new System.Drawing.Point(832, 236);
            this.btnCareEdit7.Name = "btnCareEdit7";
            this.btnCareEdit7.Size = new System.Drawing.Size(75, 25);
            this.btnCareEdit7.TabIndex = 200;
            this.btnCareEdit7.Tag = "panvipcare|txtCareMsg7";
            this.btnCareEdit7.Text = "常用语";
            this.btnCareEdit7.UseVisualStyleBackColor = false;
            this.btnCareEdit7.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnCareEdit6
            // 
            this.btnCareEdit6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnCareEdit6.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnCareEdit6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCareEdit6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnCareEdit6.ForeColor = System.Drawing.Color.White;
            this.btnCareEdit6.Location = new System.Drawing.Point(832, 195);
            this.btnCareEdit6.Name = "btnCareEdit6";
            this.btnCareEdit6.Size = new System.Drawing.Size(75, 25);
            this.btnCareEdit6.TabIndex = 196;
            this.btnCareEdit6.Tag = "panvipcare|txtCareMsg6";
            this.btnCareEdit6.Text = "常用语";
            this.btnCareEdit6.UseVisualStyleBackColor = false;
            this.btnCareEdit6.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnCareEdit5
            // 
            this.btnCareEdit5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnCareEdit5.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnCareEdit5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCareEdit5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnCareEdit5.ForeColor = System.Drawing.Color.White;
            this.btnCareEdit5.Location = new System.Drawing.Point(832, 157);
            this.btnCareEdit5.Name = "btnCareEdit5";
            this.btnCareEdit5.Size = new System.Drawing.Size(75, 25);
            this.btnCareEdit5.TabIndex = 190;
            this.btnCareEdit5.Tag = "panvipcare|txtCareMsg5";
            this.btnCareEdit5.Text = "常用语";
            this.btnCareEdit5.UseVisualStyleBackColor = false;
            this.btnCareEdit5.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // benCareEdit4
            // 
            this.benCareEdit4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.benCareEdit4.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.benCareEdit4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.benCareEdit4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.benCareEdit4.ForeColor = System.Drawing.Color.White;
            this.benCareEdit4.Location = new System.Drawing.Point(832, 119);
            this.benCareEdit4.Name = "benCareEdit4";
            this.benCareEdit4.Size = new System.Drawing.Size(75, 25);
            this.benCareEdit4.TabIndex = 185;
            this.benCareEdit4.Tag = "panvipcare|txtCareMsg4";
            this.benCareEdit4.Text = "常用语";
            this.benCareEdit4.UseVisualStyleBackColor = false;
            this.benCareEdit4.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnCareEdit3
            // 
            this.btnCareEdit3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnCareEdit3.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnCareEdit3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCareEdit3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnCareEdit3.ForeColor = System.Drawing.Color.White;
            this.btnCareEdit3.Location = new System.Drawing.Point(832, 81);
            this.btnCareEdit3.Name = "btnCareEdit3";
            this.btnCareEdit3.Size = new System.Drawing.Size(75, 25);
            this.btnCareEdit3.TabIndex = 178;
            this.btnCareEdit3.Tag = "panvipcare|txtCareMsg3";
            this.btnCareEdit3.Text = "常用语";
            this.btnCareEdit3.UseVisualStyleBackColor = false;
            this.btnCareEdit3.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnCareEdit2
            // 
            this.btnCareEdit2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnCareEdit2.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnCareEdit2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCareEdit2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnCareEdit2.ForeColor = System.Drawing.Color.White;
            this.btnCareEdit2.Location = new System.Drawing.Point(832, 44);
            this.btnCareEdit2.Name = "btnCareEdit2";
            this.btnCareEdit2.Size = new System.Drawing.Size(75, 25);
            this.btnCareEdit2.TabIndex = 171;
            this.btnCareEdit2.Tag = "panvipcare|txtCareMsg2";
            this.btnCareEdit2.Text = "常用语";
            this.btnCareEdit2.UseVisualStyleBackColor = false;
            this.btnCareEdit2.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnCareEdit1
            // 
            this.btnCareEdit1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnCareEdit1.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnCareEdit1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCareEdit1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnCareEdit1.ForeColor = System.Drawing.Color.White;
            this.btnCareEdit1.Location = new System.Drawing.Point(832, 5);
            this.btnCareEdit1.Name = "btnCareEdit1";
            this.btnCareEdit1.Size = new System.Drawing.Size(75, 25);
            this.btnCareEdit1.TabIndex = 164;
            this.btnCareEdit1.Tag = "panvipcare|txtCareMsg1";
            this.btnCareEdit1.Text = "常用语";
            this.btnCareEdit1.UseVisualStyleBackColor = false;
            this.btnCareEdit1.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panplus);
            this.tabPage3.Location = new System.Drawing.Point(4, 29);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(932, 631);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "PLUS会员";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // panplus
            // 
            this.panplus.Controls.Add(this.label91);
            this.panplus.Controls.Add(this.txtplus3);
            this.panplus.Controls.Add(this.label92);
            this.panplus.Controls.Add(this.txtPlusMsg3);
            this.panplus.Controls.Add(this.label93);
            this.panplus.Controls.Add(this.cbplus3);
            this.panplus.Controls.Add(this.label61);
            this.panplus.Controls.Add(this.txtplus2);
            this.panplus.Controls.Add(this.label58);
            this.panplus.Controls.Add(this.txtPlusMsg2);
            this.panplus.Controls.Add(this.label60);
            this.panplus.Controls.Add(this.cbplus2);
            this.panplus.Controls.Add(this.label57);
            this.panplus.Controls.Add(this.txtPlusMsg1);
            this.panplus.Controls.Add(this.label59);
            this.panplus.Controls.Add(this.cbplus1);
            this.panplus.Controls.Add(this.btnPlusEdit3);
            this.panplus.Controls.Add(this.btnPlusEdit2);
            this.panplus.Controls.Add(this.btnPlusEdit1);
            this.panplus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panplus.Location = new System.Drawing.Point(0, 0);
            this.panplus.Name = "panplus";
            this.panplus.Size = new System.Drawing.Size(932, 631);
            this.panplus.TabIndex = 121;
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(208, 92);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(125, 12);
            this.label91.TabIndex = 139;
            this.label91.Text = "天，自动发送短信祝福";
            // 
            // txtplus3
            // 
            this.txtplus3.Location = new System.Drawing.Point(156, 89);
            this.txtplus3.MaxLength = 3;
            this.txtplus3.Name = "txtplus3";
            this.txtplus3.Size = new System.Drawing.Size(46, 21);
            this.txtplus3.TabIndex = 138;
            this.txtplus3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label92.Location = new System.Drawing.Point(9, 114);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(893, 12);
            this.label92.TabIndex = 136;
            this.label92.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // txtPlusMsg3
            // 
            this.txtPlusMsg3.Location = new System.Drawing.Point(395, 89);
            this.txtPlusMsg3.Name = "txtPlusMsg3";
            this.txtPlusMsg3.Size = new System.Drawing.Size(422, 21);
            this.txtPlusMsg3.TabIndex = 135;
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(33, 93);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(89, 12);
            this.label93.TabIndex = 134;
            this.label93.Text = "PLUS会员生日前";
            // 
            // cbplus3
            // 
            this.cbplus3.AutoSize = true;
            this.cbplus3.Location = new System.Drawing.Point(10, 92);
            this.cbplus3.Name = "cbplus3";
            this.cbplus3.Size = new System.Drawing.Size(15, 14);
            this.cbplus3.TabIndex = 133;
            this.cbplus3.UseVisualStyleBackColor = true;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(208, 53);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(137, 12);
            this.label61.TabIndex = 132;
            this.label61.Text = "天时，自动发送短信提醒";
            // 
            // txtplus2
            // 
            this.txtplus2.Location = new System.Drawing.Point(156, 50);
            this.txtplus2.MaxLength = 3;
            this.txtplus2.Name = "txtplus2";
            this.txtplus2.Size = new System.Drawing.Size(46, 21);
            this.txtplus2.TabIndex = 131;
            this.txtplus2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label58.Location = new System.Drawing.Point(9, 76);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(893, 12);
            this.label58.TabIndex = 129;
            this.label58.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // txtPlusMsg2
            // 
            this.txtPlusMsg2.Location = new System.Drawing.Point(395, 50);
            this.txtPlusMsg2.Name = "txtPlusMsg2";
            this.txtPlusMsg2.Size = new System.Drawing.Size(422, 21);
            this.txtPlusMsg2.TabIndex = 128;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(33, 54);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(113, 12);
            this.label60.TabIndex = 127;
            this.label60.Text = "PLUS会员有效期小于";
            // 
            // cbplus2
            // 
            this.cbplus2.AutoSize = true;
            this.cbplus2.Location = new System.Drawing.Point(10, 53);
            this.cbplus2.Name = "cbplus2";
            this.cbplus2.Size = new System.Drawing.Size(15, 14);
            this.cbplus2.TabIndex = 126;
            this.cbplus2.UseVisualStyleBackColor = true;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label57.Location = new System.Drawing.Point(9, 35);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(893, 12);
            this.label57.TabIndex = 124;
            this.label57.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // txtPlusMsg1
            // 
            this.txtPlusMsg1.Location = new System.Drawing.Point(395, 9);
            this.txtPlusMsg1.Name = "txtPlusMsg1";
            this.txtPlusMsg1.Size = new System.Drawing.Size(422, 21);
            this.txtPlusMsg1.TabIndex = 123;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(33, 13);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(221, 12);
            this.label59.TabIndex = 122;
            this.label59.Text = "会员购买PLUS会员后，自动发送短信提醒";
            // 
            // cbplus1
            // 
            this.cbplus1.AutoSize = true;
            this.cbplus1.Location = new System.Drawing.Point(10, 12);
            this.cbplus1.Name = "cbplus1";
            this.cbplus1.Size = new System.Drawing.Size(15, 14);
            this.cbplus1.TabIndex = 121;
            this.cbplus1.UseVisualStyleBackColor = true;
            // 
            // btnPlusEdit3
            // 
            this.btnPlusEdit3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnPlusEdit3.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnPlusEdit3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlusEdit3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnPlusEdit3.ForeColor = System.Drawing.Color.White;
            this.btnPlusEdit3.Location = new System.Drawing.Point(823, 87);
            this.btnPlusEdit3.Name = "btnPlusEdit3";
            this.btnPlusEdit3.Size = new System.Drawing.Size(75, 25);
            this.btnPlusEdit3.TabIndex = 137;
            this.btnPlusEdit3.Tag = "panplus|txtPlusMsg3";
            this.btnPlusEdit3.Text = "常用语";
            this.btnPlusEdit3.UseVisualStyleBackColor = false;
            this.btnPlusEdit3.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnPlusEdit2
            // 
            this.btnPlusEdit2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnPlusEdit2.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnPlusEdit2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlusEdit2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnPlusEdit2.ForeColor = System.Drawing.Color.White;
            this.btnPlusEdit2.Location = new System.Drawing.Point(823, 48);
            this.btnPlusEdit2.Name = "btnPlusEdit2";
            this.btnPlusEdit2.Size = new System.Drawing.Size(75, 25);
            this.btnPlusEdit2.TabIndex = 130;
            this.btnPlusEdit2.Tag = "panplus|txtPlusMsg2";
            this.btnPlusEdit2.Text = "常用语";
            this.btnPlusEdit2.UseVisualStyleBackColor = false;
            this.btnPlusEdit2.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnPlusEdit1
            // 
            this.btnPlusEdit1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnPlusEdit1.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnPlusEdit1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlusEdit1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnPlusEdit1.ForeColor = System.Drawing.Color.White;
            this.btnPlusEdit1.Location = new System.Drawing.Point(823, 5);
            this.btnPlusEdit1.Name = "btnPlusEdit1";
            this.btnPlusEdit1.Size = new System.Drawing.Size(75, 25);
            this.btnPlusEdit1.TabIndex = 125;
            this.btnPlusEdit1.Tag = "panplus|txtPlusMsg1";
            this.btnPlusEdit1.Text = "常用语";
            this.btnPlusEdit1.UseVisualStyleBackColor = false;
            this.btnPlusEdit1.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.panbranch);
            this.tabPage4.Location = new System.Drawing.Point(4, 29);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(932, 631);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "智慧门店与营销";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // panbranch
            // 
            this.panbranch.Controls.Add(this.label114);
            this.panbranch.Controls.Add(this.txtBranchMsg7);
            this.panbranch.Controls.Add(this.label74);
            this.panbranch.Controls.Add(this.cbbranch7);
            this.panbranch.Controls.Add(this.label72);
            this.panbranch.Controls.Add(this.txtBranchMsg6);
            this.panbranch.Controls.Add(this.label73);
            this.panbranch.Controls.Add(this.cbbranch6);
            this.panbranch.Controls.Add(this.label70);
            this.panbranch.Controls.Add(this.txtBranchMsg5);
            this.panbranch.Controls.Add(this.label71);
            this.panbranch.Controls.Add(this.cbbranch5);
            this.panbranch.Controls.Add(this.label68);
            this.panbranch.Controls.Add(this.label69);
            this.panbranch.Controls.Add(this.cbbranch4);
            this.panbranch.Controls.Add(this.label66);
            this.panbranch.Controls.Add(this.txtBranchMsg3);
            this.panbranch.Controls.Add(this.label67);
            this.panbranch.Controls.Add(this.cbbranch3);
            this.panbranch.Controls.Add(this.label64);
            this.panbranch.Controls.Add(this.label65);
            this.panbranch.Controls.Add(this.cbbranch2);
            this.panbranch.Controls.Add(this.label62);
            this.panbranch.Controls.Add(this.txtBranchMsg1);
            this.panbranch.Controls.Add(this.label63);
            this.panbranch.Controls.Add(this.cbbranch1);
            this.panbranch.Controls.Add(this.btnBranchEdit7);
            this.panbranch.Controls.Add(this.btnBranchEdit6);
            this.panbranch.Controls.Add(this.btnBranchEdit5);
            this.panbranch.Controls.Add(this.btnBranchEdit3);
            this.panbranch.Controls.Add(this.btnBranchEdit1);
            this.panbranch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panbranch.Location = new System.Drawing.Point(0, 0);
            this.panbranch.Name = "panbranch";
            this.panbranch.Size = new System.Drawing.Size(932, 631);
            this.panbranch.TabIndex = 136;
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label114.Location = new System.Drawing.Point(8, 269);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(893, 12);
            this.label114.TabIndex = 170;
            this.label114.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // txtBranchMsg7
            // 
            this.txtBranchMsg7.Location = new System.Drawing.Point(399, 245);
            this.txtBranchMsg7.Name = "txtBranchMsg7";
            this.txtBranchMsg7.Size = new System.Drawing.Size(423, 21);
            this.txtBranchMsg7.TabIndex = 168;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(35, 249);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(245, 12);
            this.label74.TabIndex = 167;
            this.label74.Text = "会员分销提成计算后，推荐人产生提成后提醒";
            // 
            // cbbranch7
            // 
            this.cbbranch7.AutoSize = true;
            this.cbbranch7.Location = new System.Drawing.Point(10, 248);
            this.cbbranch7.Name = "cbbranch7";
            this.cbbranch7.Size = new System.Drawing.Size(15, 14);
            this.cbbranch7.TabIndex = 166;
            this.cbbranch7.UseVisualStyleBackColor = true;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label72.Location = new System.Drawing.Point(10, 232);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(893, 12);
            this.label72.TabIndex = 164;
            this.label72.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // txtBranchMsg6
            // 
            this.txtBranchMsg6.Location = new System.Drawing.Point(399, 206);
            this.txtBranchMsg6.Name = "txtBranchMsg6";
            this.txtBranchMsg6.Size = new System.Drawing.Size(423, 21);
            this.txtBranchMsg6.TabIndex = 163;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(35, 210);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(161, 12);
            this.label73.TabIndex = 162;
            this.label73.Text = "营销赠送金额、积分发送提醒";
            // 
            // cbbranch6
            // 
            this.cbbranch6.AutoSize = true;
            this.cbbranch6.Location = new System.Drawing.Point(10, 209);
            this.cbbranch6.Name = "cbbranch6";
            this.cbbranch6.Size = new System.Drawing.Size(15, 14);
            this.cbbranch6.TabIndex = 161;
            this.cbbranch6.UseVisualStyleBackColor = true;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label70.Location = new System.Drawing.Point(10, 193);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(893, 12);
            this.label70.TabIndex = 159;
            this.label70.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // txtBranchMsg5
            // 
            this.txtBranchMsg5.Location = new System.Drawing.Point(399, 167);
            this.txtBranchMsg5.Name = "txtBranchMsg5";
            this.txtBranchMsg5.Size = new System.Drawing.Size(423, 21);
            this.txtBranchMsg5.TabIndex = 158;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(35, 171);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(233, 12);
            this.label71.TabIndex = 157;
            this.label71.Text = "会员买单后自动发送商品使用说明短信提醒";
            // 
            // cbbranch5
            // 
            this.cbbranch5.AutoSize = true;
            this.cbbranch5.Location = new System.Drawing.Point(10, 170);
            this.cbbranch5.Name = "cbbranch5";
            this.cbbranch5.Size = new System.Drawing.Size(15, 14);
            this.cbbranch5.TabIndex = 156;
            this.cbbranch5.UseVisualStyleBackColor = true;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label68.Location = new System.Drawing.Point(10, 154);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(893, 12);
            this.label68.TabIndex = 154;
            this.label68.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(35, 132);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(317, 12);
            this.label69.TabIndex = 152;
            this.label69.Text = "会员进店，给会员所属营销员发送会员经常购买的类别信息";
            // 
            // cbbranch4
            // 
            this.cbbranch4.AutoSize = true;
            this.cbbranch4.Location = new System.Drawing.Point(10, 131);
            this.cbbranch4.Name = "cbbranch4";
            this.cbbranch4.Size = new System.Drawing.Size(15, 14);
            this.cbbranch4.TabIndex = 151;
            this.cbbranch4.UseVisualStyleBackColor = true;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label66.Location = new System.Drawing.Point(10, 115);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(893, 12);
            this.label66.TabIndex = 149;
            this.label66.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // txtBranchMsg3
            // 
            this.txtBranchMsg3.Location = new System.Drawing.Point(399, 89);
            this.txtBranchMsg3.Name = "txtBranchMsg3";
            this.txtBranchMsg3.Size = new System.Drawing.Size(423, 21);
            this.txtBranchMsg3.TabIndex = 148;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(35, 93);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(209, 12);
            this.label67.TabIndex = 147;
            this.label67.Text = "会员进店，给会员所属营销员发送消息";
            // 
            // cbbranch3
            // 
            this.cbbranch3.AutoSize = true;
            this.cbbranch3.Location = new System.Drawing.Point(10, 92);
            this.cbbranch3.Name = "cbbranch3";
            this.cbbranch3.Size = new System.Drawing.Size(15, 14);
            this.cbbranch3.TabIndex = 146;
            this.cbbranch3.UseVisualStyleBackColor = true;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label64.Location = new System.Drawing.Point(10, 76);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(893, 12);
            this.label64.TabIndex = 144;
            this.label64.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(35, 54);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(221, 12);
            this.label65.TabIndex = 142;
            this.label65.Text = "会员进店，发送会员常购商品的优惠信息";
            // 
            // cbbranch2
            // 
            this.cbbranch2.AutoSize = true;
            this.cbbranch2.Location = new System.Drawing.Point(10, 53);
            this.cbbranch2.Name = "cbbranch2";
            this.cbbranch2.Size = new System.Drawing.Size(15, 14);
            this.cbbranch2.TabIndex = 141;
            this.cbbranch2.UseVisualStyleBackColor = true;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label62.Location = new System.Drawing.Point(10, 35);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(893, 12);
            this.label62.TabIndex = 139;
            this.label62.Text = "----------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // txtBranchMsg1
            // 
            this.txtBranchMsg1.Location = new System.Drawing.Point(399, 9);
            this.txtBranchMsg1.Name = "txtBranchMsg1";
            this.txtBranchMsg1.Size = new System.Drawing.Size(423, 21);
            this.txtBranchMsg1.TabIndex = 138;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(35, 13);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(149, 12);
            this.label63.TabIndex = 137;
            this.label63.Text = "会员进店，给会员发送信息";
            // 
            // cbbranch1
            // 
            this.cbbranch1.AutoSize = true;
            this.cbbranch1.Location = new System.Drawing.Point(10, 12);
            this.cbbranch1.Name = "cbbranch1";
            this.cbbranch1.Size = new System.Drawing.Size(15, 14);
            this.cbbranch1.TabIndex = 136;
            this.cbbranch1.UseVisualStyleBackColor = true;
            // 
            // btnBranchEdit7
            // 
            this.btnBranchEdit7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnBranchEdit7.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnBranchEdit7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBranchEdit7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnBranchEdit7.ForeColor = System.Drawing.Color.White;
            this.btnBranchEdit7.Location = new System.Drawing.Point(828, 244);
            this.btnBranchEdit7.Name = "btnBranchEdit7";
            this.btnBranchEdit7.Size = new System.Drawing.Size(75, 25);
            this.btnBranchEdit7.TabIndex = 169;
            this.btnBranchEdit7.Tag = "panbranch|txtBranchMsg7";
            this.btnBranchEdit7.Text = "常用语";
            this.btnBranchEdit7.UseVisualStyleBackColor = false;
            this.btnBranchEdit7.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnBranchEdit6
            // 
            this.btnBranchEdit6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnBranchEdit6.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnBranchEdit6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBranchEdit6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnBranchEdit6.ForeColor = System.Drawing.Color.White;
            this.btnBranchEdit6.Location = new System.Drawing.Point(828, 205);
            this.btnBranchEdit6.Name = "btnBranchEdit6";
            this.btnBranchEdit6.Size = new System.Drawing.Size(75, 25);
            this.btnBranchEdit6.TabIndex = 165;
            this.btnBranchEdit6.Tag = "panbranch|txtBranchMsg6";
            this.btnBranchEdit6.Text = "常用语";
            this.btnBranchEdit6.UseVisualStyleBackColor = false;
            this.btnBranchEdit6.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnBranchEdit5
            // 
            this.btnBranchEdit5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnBranchEdit5.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnBranchEdit5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBranchEdit5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnBranchEdit5.ForeColor = System.Drawing.Color.White;
            this.btnBranchEdit5.Location = new System.Drawing.Point(828, 166);
            this.btnBranchEdit5.Name = "btnBranchEdit5";
            this.btnBranchEdit5.Size = new System.Drawing.Size(75, 25);
            this.btnBranchEdit5.TabIndex = 160;
            this.btnBranchEdit5.Tag = "panbranch|txtBranchMsg5";
            this.btnBranchEdit5.Text = "常用语";
            this.btnBranchEdit5.UseVisualStyleBackColor = false;
            this.btnBranchEdit5.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnBranchEdit3
            // 
            this.btnBranchEdit3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnBranchEdit3.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnBranchEdit3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBranchEdit3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnBranchEdit3.ForeColor = System.Drawing.Color.White;
            this.btnBranchEdit3.Location = new System.Drawing.Point(828, 86);
            this.btnBranchEdit3.Name = "btnBranchEdit3";
            this.btnBranchEdit3.Size = new System.Drawing.Size(75, 25);
            this.btnBranchEdit3.TabIndex = 150;
            this.btnBranchEdit3.Tag = "panbranch|txtBranchMsg3";
            this.btnBranchEdit3.Text = "常用语";
            this.btnBranchEdit3.UseVisualStyleBackColor = false;
            this.btnBranchEdit3.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnBranchEdit1
            // 
            this.btnBranchEdit1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnBranchEdit1.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnBranchEdit1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBranchEdit1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnBranchEdit1.ForeColor = System.Drawing.Color.White;
            this.btnBranchEdit1.Location = new System.Drawing.Point(828, 6);
            this.btnBranchEdit1.Name = "btnBranchEdit1";
            this.btnBranchEdit1.Size = new System.Drawing.Size(75, 25);
            this.btnBranchEdit1.TabIndex = 140;
            this.btnBranchEdit1.Tag = "panbranch|txtBranchMsg1";
            this.btnBranchEdit1.Text = "常用语";
            this.btnBranchEdit1.UseVisualStyleBackColor = false;
            this.btnBranchEdit1.Click += new System.EventHandler(this.btnGetSendMessing_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label117);
            this.tabPage5.Controls.Add(this.cbOnlySendWx);
            this.tabPage5.Controls.Add(this.rdoMessage);
            this.tabPage5.Controls.Add(this.rdoMessWX);
            this.tabPage5.Controls.Add(this.rdoWeixin);
            this.tabPage5.Location = new System.Drawing.Point(4, 29);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(932, 631);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "推送模式设置";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.ForeColor = System.Drawing.Color.Red;
            this.label117.Location = new System.Drawing.Point(19, 585);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(845, 12);
            this.label117.TabIndex = 17;
            this.label117.Text = "注：会员若需接收微信推送的消息，会员需提前关注商家微商城公众号，若会员为线下实体卡，需在关注商家微商城公众号后，通过公众号绑定线下实体会员卡";
            // 
            // cbOnlySendWx
            // 
            this.cbOnlySendWx.AutoSize = true;
            this.cbOnlySendWx.Location = new System.Drawing.Point(153, 92);
            this.cbOnlySendWx.Name = "cbOnlySendWx";
            this.cbOnlySendWx.Size = new System.Drawing.Size(180, 16);
            this.cbOnlySendWx.TabIndex = 16;
            this.cbOnlySendWx.Text = "已绑定微信会员，只发送微信";
            this.cbOnlySendWx.UseVisualStyleBackColor = true;
            this.cbOnlySendWx.Visible = false;
            // 
            // rdoMessage
            // 
            this.rdoMessage.AutoSize = true;
            this.rdoMessage.Location = new System.Drawing.Point(19, 14);
            this.rdoMessage.Name = "rdoMessage";
            this.rdoMessage.Size = new System.Drawing.Size(71, 16);
            this.rdoMessage.TabIndex = 13;
            this.rdoMessage.Text = "短信推送";
            this.rdoMessage.UseVisualStyleBackColor = true;
            // 
            // rdoMessWX
            // 
            this.rdoMessWX.AutoSize = true;
            this.rdoMessWX.ForeColor = System.Drawing.Color.Red;
            this.rdoMessWX.Location = new System.Drawing.Point(19, 92);
            this.rdoMessWX.Name = "rdoMessWX";
            this.rdoMessWX.Size = new System.Drawing.Size(101, 16);
            this.rdoMessWX.TabIndex = 15;
            this.rdoMessWX.Text = "短信+微信推送";
            this.rdoMessWX.UseVisualStyleBackColor = true;
            this.rdoMessWX.CheckedChanged += new System.EventHandler(this.rdoMessWX_CheckedChanged);
            // 
            // rdoWeixin
            // 
            this.rdoWeixin.AutoSize = true;
            this.rdoWeixin.Location = new System.Drawing.Point(19, 52);
            this.rdoWeixin.Name = "rdoWeixin";
            this.rdoWeixin.Size = new System.Drawing.Size(71, 16);
            this.rdoWeixin.TabIndex = 14;
            this.rdoWeixin.Text = "微信推送";
            this.rdoWeixin.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.AutoScroll = true;
            this.tabPage6.Controls.Add(this.otherpanl);
            this.tabPage6.Location = new System.Drawing.Point(4, 29);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(932, 631);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "其它基础设置";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // otherpanl
            // 
            this.otherpanl.AutoScroll = true;
            this.otherpanl.Controls.Add(this.vipcareenddate);
            this.otherpanl.Controls.Add(this.label120);
            this.otherpanl.Controls.Add(this.vipcarebegdate);
            this.otherpanl.Controls.Add(this.label119);
            this.otherpanl.Controls.Add(this.label118);
            this.otherpanl.Controls.Add(this.label115);
            this.otherpanl.Controls.Add(this.txtdailyhh);
            this.otherpanl.Controls.Add(this.labupportmsg);
            this.otherpanl.Controls.Add(this.buttonEx1);
            this.otherpanl.Controls.Add(this.label108);
            this.otherpanl.Controls.Add(this.label107);
            this.otherpanl.Controls.Add(this.label106);
            this.otherpanl.Controls.Add(this.label105);
            this.otherpanl.Controls.Add(this.label104);
            this.otherpanl.Controls.Add(this.label103);
            this.otherpanl.Controls.Add(this.txtonlineorlinunder);
            this.otherpanl.Controls.Add(this.label102);
            this.otherpanl.Controls.Add(this.label101);
            this.otherpanl.Controls.Add(this.label100);
            this.otherpanl.Controls.Add(this.txtallsalehh);
            this.otherpanl.Controls.Add(this.label99);
            this.otherpanl.Controls.Add(this.label81);
            this.otherpanl.Controls.Add(this.label98);
            this.otherpanl.Controls.Add(this.label77);
            this.otherpanl.Controls.Add(this.txtvipbirthdaytime);
            this.otherpanl.Controls.Add(this.label78);
            this.otherpanl.Controls.Add(this.cbxVipBirthday);
            this.otherpanl.Controls.Add(this.label79);
            this.otherpanl.Controls.Add(this.txtdaymsg);
            this.otherpanl.Controls.Add(this.label80);
            this.otherpanl.Controls.Add(this.cbxclearmsg);
            this.otherpanl.Controls.Add(this.dtpendTitem);
            this.otherpanl.Controls.Add(this.label82);
            this.otherpanl.Controls.Add(this.dtpbeginTitem);
            this.otherpanl.Controls.Add(this.label83);
            this.otherpanl.Controls.Add(this.labelEx2);
            this.otherpanl.Controls.Add(this.labelEx1);
            this.otherpanl.Controls.Add(this.txtInterval);
            this.otherpanl.Controls.Add(this.gbxDecisionMaker);
            this.otherpanl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otherpanl.Location = new System.Drawing.Point(0, 0);
            this.otherpanl.Name = "otherpanl";
            this.otherpanl.Size = new System.Drawing.Size(932, 631);
            this.otherpanl.TabIndex = 0;
            // 
            // vipcareenddate
            // 
            this.vipcareenddate.CustomFormat = "HH:mm";
            this.vipcareenddate.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.vipcareenddate.Location = new System.Drawing.Point(419, 90);
            this.vipcareenddate.Name = "vipcareenddate";
            this.vipcareenddate.ShowUpDown = true;
            this.vipcareenddate.Size = new System.Drawing.Size(133, 21);
            this.vipcareenddate.TabIndex = 195;
            this.vipcareenddate.Value = new System.DateTime(2019, 12, 2, 21, 0, 0, 0);
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(396, 94);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(17, 12);
            this.label120.TabIndex = 194;
            this.label120.Text = "至";
            // 
            // vipcarebegdate
            // 
            this.vipcarebegdate.CustomFormat = "HH:mm";
            this.vipcarebegdate.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.vipcarebegdate.Location = new System.Drawing.Point(257, 90);
            this.vipcarebegdate.Name = "vipcarebegdate";
            this.vipcarebegdate.ShowUpDown = true;
            this.vipcarebegdate.Size = new System.Drawing.Size(133, 21);
            this.vipcarebegdate.TabIndex = 193;
            this.vipcarebegdate.Value = new System.DateTime(2019, 12, 2, 9, 0, 0, 0);
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label119.Location = new System.Drawing.Point(11, 115);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(905, 12);
            this.label119.TabIndex = 192;
            this.label119.Text = "------------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(10, 94);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(233, 12);
            this.label118.TabIndex = 191;
            this.label118.Text = "会员关怀、PLUS会员类短信微信发送时间段";
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label115.Location = new System.Drawing.Point(13, 316);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(905, 12);
            this.label115.TabIndex = 190;
            this.label115.Text = "------------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // txtdailyhh
            // 
            this.txtdailyhh.CustomFormat = "HH:mm";
            this.txtdailyhh.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtdailyhh.Location = new System.Drawing.Point(41, 289);
            this.txtdailyhh.Name = "txtdailyhh";
            this.txtdailyhh.ShowUpDown = true;
            this.txtdailyhh.Size = new System.Drawing.Size(60, 21);
            this.txtdailyhh.TabIndex = 10;
            // 
            // labupportmsg
            // 
            this.labupportmsg.AutoSize = true;
            this.labupportmsg.BackColor = System.Drawing.Color.White;
            this.labupportmsg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labupportmsg.ForeColor = System.Drawing.Color.Blue;
            this.labupportmsg.Location = new System.Drawing.Point(813, 292);
            this.labupportmsg.Name = "labupportmsg";
            this.labupportmsg.Size = new System.Drawing.Size(113, 12);
            this.labupportmsg.TabIndex = 189;
            this.labupportmsg.Text = "支持的短信类型范围";
            this.labupportmsg.Click += new System.EventHandler(this.labupportmsg_Click);
            // 
            // buttonEx1
            // 
            this.buttonEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.buttonEx1.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.buttonEx1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEx1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.buttonEx1.ForeColor = System.Drawing.Color.White;
            this.buttonEx1.Location = new System.Drawing.Point(695, 285);
            this.buttonEx1.Name = "buttonEx1";
            this.buttonEx1.Size = new System.Drawing.Size(115, 25);
            this.buttonEx1.TabIndex = 188;
            this.buttonEx1.Tag = "";
            this.buttonEx1.Text = "立即生成基础信息";
            this.buttonEx1.UseVisualStyleBackColor = false;
            this.buttonEx1.Click += new System.EventHandler(this.buttonEx1_Click);
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(102, 292);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(593, 12);
            this.label108.TabIndex = 187;
            this.label108.Text = "点自动生成“会员关怀、PLUS会员”功能项中已勾选的部分短信类型的基础信息，为用户发送信息提供数据依据";
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(12, 292);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(29, 12);
            this.label107.TabIndex = 185;
            this.label107.Text = "每日";
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label106.Location = new System.Drawing.Point(12, 274);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(905, 12);
            this.label106.TabIndex = 184;
            this.label106.Text = "------------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label105.Location = new System.Drawing.Point(11, 235);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(905, 12);
            this.label105.TabIndex = 183;
            this.label105.Text = "------------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label104.Location = new System.Drawing.Point(10, 198);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(905, 12);
            this.label104.TabIndex = 182;
            this.label104.Text = "------------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(472, 174);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(77, 12);
            this.label103.TabIndex = 181;
            this.label103.Text = "小时内的信息";
            // 
            // txtonlineorlinunder
            // 
            this.txtonlineorlinunder.Location = new System.Drawing.Point(420, 171);
            this.txtonlineorlinunder.Name = "txtonlineorlinunder";
            this.txtonlineorlinunder.Size = new System.Drawing.Size(46, 21);
            this.txtonlineorlinunder.TabIndex = 180;
            this.txtonlineorlinunder.Text = "3";
            this.txtonlineorlinunder.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(13, 174);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(401, 12);
            this.label102.TabIndex = 179;
            this.label102.Text = "“线下会员优惠券发送提醒”、“线上会员优惠券发送提醒”类短信仅发送";
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label101.Location = new System.Drawing.Point(10, 156);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(905, 12);
            this.label101.TabIndex = 176;
            this.label101.Text = "------------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(311, 133);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(77, 12);
            this.label100.TabIndex = 178;
            this.label100.Text = "小时内的信息";
            // 
            // txtallsalehh
            // 
            this.txtallsalehh.Location = new System.Drawing.Point(252, 129);
            this.txtallsalehh.Name = "txtallsalehh";
            this.txtallsalehh.Size = new System.Drawing.Size(46, 21);
            this.txtallsalehh.TabIndex = 177;
            this.txtallsalehh.Text = "12";
            this.txtallsalehh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(13, 133);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(233, 12);
            this.label99.TabIndex = 175;
            this.label99.Text = "所有储值、消费、积分等业务类短信仅发送";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label81.Location = new System.Drawing.Point(10, 72);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(905, 12);
            this.label81.TabIndex = 174;
            this.label81.Text = "------------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label98.Location = new System.Drawing.Point(12, 33);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(905, 12);
            this.label98.TabIndex = 173;
            this.label98.Text = "------------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(244, 252);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(113, 12);
            this.label77.TabIndex = 172;
            this.label77.Text = "单位小时，24小时制";
            // 
            // txtvipbirthdaytime
            // 
            this.txtvipbirthdaytime.Location = new System.Drawing.Point(193, 248);
            this.txtvipbirthdaytime.Name = "txtvipbirthdaytime";
            this.txtvipbirthdaytime.Size = new System.Drawing.Size(46, 21);
            this.txtvipbirthdaytime.TabIndex = 171;
            this.txtvipbirthdaytime.Text = "0";
            this.txtvipbirthdaytime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(33, 252);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(161, 12);
            this.label78.TabIndex = 170;
            this.label78.Text = "会员生日信息发送开始时间：";
            // 
            // cbxVipBirthday
            // 
            this.cbxVipBirthday.AutoSize = true;
            this.cbxVipBirthday.Location = new System.Drawing.Point(14, 251);
            this.cbxVipBirthday.Name = "cbxVipBirthday";
            this.cbxVipBirthday.Size = new System.Drawing.Size(15, 14);
            this.cbxVipBirthday.TabIndex = 169;
            this.cbxVipBirthday.UseVisualStyleBackColor = true;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(141, 214);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(329, 12);
            this.label79.TabIndex = 168;
            this.label79.Text = "天前已发送成功的短信记录，和15天前未发送成功的短信记录";
            // 
            // txtdaymsg
            // 
            this.txtdaymsg.Location = new System.Drawing.Point(89, 211);
            this.txtdaymsg.Name = "txtdaymsg";
            this.txtdaymsg.Size = new System.Drawing.Size(46, 21);
            this.txtdaymsg.TabIndex = 167;
            this.txtdaymsg.Text = "3";
            this.txtdaymsg.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(34, 214);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(53, 12);
            this.label80.TabIndex = 166;
            this.label80.Text = "定时清除";
            // 
            // cbxclearmsg
            // 
            this.cbxclearmsg.AutoSize = true;
            this.cbxclearmsg.Location = new System.Drawing.Point(14, 212);
            this.cbxclearmsg.Name = "cbxclearmsg";
            this.cbxclearmsg.Size = new System.Drawing.Size(15, 14);
            this.cbxclearmsg.TabIndex = 165;
            this.cbxclearmsg.UseVisualStyleBackColor = true;
            // 
            // dtpendTitem
            // 
            this.dtpendTitem.CustomFormat = "HH:mm";
            this.dtpendTitem.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpendTitem.Location = new System.Drawing.Point(379, 48);
            this.dtpendTitem.Name = "dtpendTitem";
            this.dtpendTitem.ShowUpDown = true;
            this.dtpendTitem.Size = new System.Drawing.Size(133, 21);
            this.dtpendTitem.TabIndex = 164;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(356, 54);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(17, 12);
            this.label82.TabIndex = 163;
            this.label82.Text = "至";
            // 
            // dtpbeginTitem
            // 
            this.dtpbeginTitem.CustomFormat = "HH:mm";
            this.dtpbeginTitem.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpbeginTitem.Location = new System.Drawing.Point(217, 48);
            this.dtpbeginTitem.Name = "dtpbeginTitem";
            this.dtpbeginTitem.ShowUpDown = true;
            this.dtpbeginTitem.Size = new System.Drawing.Size(133, 21);
            this.dtpbeginTitem.TabIndex = 162;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(12, 54);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(203, 12);
            this.label83.TabIndex = 161;
            this.label83.Text = "会员充值消费类短信微信发送时间段:";
            // 
            // labelEx2
            // 
            this.labelEx2.AutoSize = true;
            this.labelEx2.Location = new System.Drawing.Point(206, 12);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(107, 12);
            this.labelEx2.TabIndex = 160;
            this.labelEx2.Text = "分钟（建议5分钟）";
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.Location = new System.Drawing.Point(11, 12);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(137, 12);
            this.labelEx1.TabIndex = 159;
            this.labelEx1.Text = "短信自动发送时间间隔：";
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new System.Drawing.Point(148, 8);
            this.txtInterval.MaxLength = 4;
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new System.Drawing.Size(52, 21);
            this.txtInterval.TabIndex = 158;
            this.txtInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // gbxDecisionMaker
            // 
            this.gbxDecisionMaker.Controls.Add(this.IsSendDetailMessageToDecisionMaker);
            this.gbxDecisionMaker.Controls.Add(this.ckbDesFlag);
            this.gbxDecisionMaker.Controls.Add(this.label86);
            this.gbxDecisionMaker.Controls.Add(this.label87);
            this.gbxDecisionMaker.Controls.Add(this.dtpTime);
            this.gbxDecisionMaker.Controls.Add(this.txtMoblie);
            this.gbxDecisionMaker.Controls.Add(this.label88);
            this.gbxDecisionMaker.Controls.Add(this.cbxisms);
            this.gbxDecisionMaker.Location = new System.Drawing.Point(20, 337);
            this.gbxDecisionMaker.Name = "gbxDecisionMaker";
            this.gbxDecisionMaker.Size = new System.Drawing.Size(851, 110);
            this.gbxDecisionMaker.TabIndex = 156;
            this.gbxDecisionMaker.TabStop = false;
            this.gbxDecisionMaker.Text = "营业情况发送设置";
            // 
            // IsSendDetailMessageToDecisionMaker
            // 
            this.IsSendDetailMessageToDecisionMaker.AutoSize = true;
            this.IsSendDetailMessageToDecisionMaker.Location = new System.Drawing.Point(20, 78);
            this.IsSendDetailMessageToDecisionMaker.Name = "IsSendDetailMessageToDecisionMaker";
            this.IsSendDetailMessageToDecisionMaker.Size = new System.Drawing.Size(168, 16);
            this.IsSendDetailMessageToDecisionMaker.TabIndex = 9;
            this.IsSendDetailMessageToDecisionMaker.Text = "向决策者发送详细营业情况";
            this.IsSendDetailMessageToDecisionMaker.UseVisualStyleBackColor = true;
            // 
            // ckbDesFlag
            // 
            this.ckbDesFlag.AutoSize = true;
            this.ckbDesFlag.Location = new System.Drawing.Point(20, 50);
            this.ckbDesFlag.Name = "ckbDesFlag";
            this.ckbDesFlag.Size = new System.Drawing.Size(144, 16);
            this.ckbDesFlag.TabIndex = 8;
            this.ckbDesFlag.Text = "向决策者发送营业情况";
            this.ckbDesFlag.UseVisualStyleBackColor = true;
            // 
            // label86
            // 
            this.label86.Location = new System.Drawing.Point(233, 78);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(161, 19);
            this.label86.TabIndex = 6;
            this.label86.Text = "其它决策者接收信息手机号：";
            this.label86.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(158, 23);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(191, 12);
            this.label87.TabIndex = 5;
            this.label87.Text = "，自动发送本日营业情况给决策者 ";
            // 
            // dtpTime
            // 
            this.dtpTime.CustomFormat = "HH:mm";
            this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime.Location = new System.Drawing.Point(68, 19);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.ShowUpDown = true;
            this.dtpTime.Size = new System.Drawing.Size(89, 21);
            this.dtpTime.TabIndex = 4;
            // 
            // txtMoblie
            // 
            this.txtMoblie.Location = new System.Drawing.Point(397, 74);
            this.txtMoblie.MaxLength = 11;
            this.txtMoblie.Name = "txtMoblie";
            this.txtMoblie.Size = new System.Drawing.Size(183, 21);
            this.txtMoblie.TabIndex = 2;
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(36, 24);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(29, 12);
            this.label88.TabIndex = 1;
            this.label88.Text = "每日";
            // 
            // cbxisms
            // 
            this.cbxisms.AutoSize = true;
            this.cbxisms.Location = new System.Drawing.Point(20, 23);
            this.cbxisms.Name = "cbxisms";
            this.cbxisms.Size = new System.Drawing.Size(15, 14);
            this.cbxisms.TabIndex = 0;
            this.cbxisms.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.groupBox3);
            this.tabPage7.Controls.Add(this.gbxAutoSetting);
            this.tabPage7.Location = new System.Drawing.Point(4, 29);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(932, 631);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "短信运营商设置";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnSend);
            this.groupBox3.Controls.Add(this.txtNoteContent);
            this.groupBox3.Controls.Add(this.txtNotePhone);
            this.groupBox3.Controls.Add(this.txtNoteTitle);
            this.groupBox3.Controls.Add(this.label76);
            this.groupBox3.Controls.Add(this.label84);
            this.groupBox3.Controls.Add(this.label85);
            this.groupBox3.Location = new System.Drawing.Point(101, 226);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(739, 231);
            this.groupBox3.TabIndex = 158;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "短信测试";
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(329, 192);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(80, 23);
            this.btnSend.TabIndex = 9;
            this.btnSend.Text = "发送测试信息";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // txtNoteContent
            // 
            this.txtNoteContent.Location = new System.Drawing.Point(215, 106);
            this.txtNoteContent.MaxLength = 30;
            this.txtNoteContent.Multiline = true;
            this.txtNoteContent.Name = "txtNoteContent";
            this.txtNoteContent.Size = new System.Drawing.Size(400, 68);
            this.txtNoteContent.TabIndex = 9;
            // 
            // txtNotePhone
            // 
            this.txtNotePhone.Location = new System.Drawing.Point(215, 69);
            this.txtNotePhone.MaxLength = 11;
            this.txtNotePhone.Name = "txtNotePhone";
            this.txtNotePhone.Size = new System.Drawing.Size(400, 21);
            this.txtNotePhone.TabIndex = 8;
            // 
            // txtNoteTitle
            // 
            this.txtNoteTitle.Location = new System.Drawing.Point(215, 33);
            this.txtNoteTitle.MaxLength = 20;
            this.txtNoteTitle.Name = "txtNoteTitle";
            this.txtNoteTitle.Size = new System.Drawing.Size(400, 21);
            this.txtNoteTitle.TabIndex = 7;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(145, 109);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(65, 12);
            this.label76.TabIndex = 2;
            this.label76.Text = "短信内容：";
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(146, 72);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(65, 12);
            this.label84.TabIndex = 1;
            this.label84.Text = "手机号码：";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(146, 36);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(65, 12);
            this.label85.TabIndex = 0;
            this.label85.Text = "短信主题：";
            // 
            // gbxAutoSetting
            // 
            this.gbxAutoSetting.Controls.Add(this.lblID);
            this.gbxAutoSetting.Controls.Add(this.txtID);
            this.gbxAutoSetting.Controls.Add(this.lblMessName);
            this.gbxAutoSetting.Controls.Add(this.txtMessName);
            this.gbxAutoSetting.Controls.Add(this.txtPass);
            this.gbxAutoSetting.Controls.Add(this.txtUser);
            this.gbxAutoSetting.Controls.Add(this.txtAddr);
            this.gbxAutoSetting.Controls.Add(this.cbbSupplier);
            this.gbxAutoSetting.Controls.Add(this.lblPass);
            this.gbxAutoSetting.Controls.Add(this.lblUser);
            this.gbxAutoSetting.Controls.Add(this.lblAddr);
            this.gbxAutoSetting.Controls.Add(this.lblSupplierEx);
            this.gbxAutoSetting.Location = new System.Drawing.Point(101, 7);
            this.gbxAutoSetting.Name = "gbxAutoSetting";
            this.gbxAutoSetting.Size = new System.Drawing.Size(739, 189);
            this.gbxAutoSetting.TabIndex = 11;
            this.gbxAutoSetting.TabStop = false;
            this.gbxAutoSetting.Text = "运营商选择";
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(148, 79);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(65, 12);
            this.lblID.TabIndex = 11;
            this.lblID.Text = "登录用户：";
            this.lblID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblID.Visible = false;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(215, 76);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(400, 21);
            this.txtID.TabIndex = 10;
            this.txtID.Visible = false;
            // 
            // lblMessName
            // 
            this.lblMessName.AutoSize = true;
            this.lblMessName.Location = new System.Drawing.Point(148, 133);
            this.lblMessName.Name = "lblMessName";
            this.lblMessName.Size = new System.Drawing.Size(65, 12);
            this.lblMessName.TabIndex = 9;
            this.lblMessName.Text = "短信落款：";
            this.lblMessName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMessName
            // 
            this.txtMessName.Location = new System.Drawing.Point(215, 130);
            this.txtMessName.Name = "txtMessName";
            this.txtMessName.Size = new System.Drawing.Size(400, 21);
            this.txtMessName.TabIndex = 8;
            // 
            // txtPass
            // 
            this.txtPass.Location = new System.Drawing.Point(215, 103);
            this.txtPass.Name = "txtPass";
            this.txtPass.Size = new System.Drawing.Size(400, 21);
            this.txtPass.TabIndex = 7;
            this.txtPass.UseSystemPasswordChar = true;
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(215, 76);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(400, 21);
            this.txtUser.TabIndex = 6;
            // 
            // txtAddr
            // 
            this.txtAddr.Enabled = false;
            this.txtAddr.Location = new System.Drawing.Point(215, 51);
            this.txtAddr.Name = "txtAddr";
            this.txtAddr.Size = new System.Drawing.Size(400, 21);
            this.txtAddr.TabIndex = 5;
            // 
            // cbbSupplier
            // 
            this.cbbSupplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSupplier.FormattingEnabled = true;
            this.cbbSupplier.Items.AddRange(new object[] {
            "久宁短信",
            "吉信通",
            "NONE"});
            this.cbbSupplier.Location = new System.Drawing.Point(215, 26);
            this.cbbSupplier.Name = "cbbSupplier";
            this.cbbSupplier.Size = new System.Drawing.Size(400, 20);
            this.cbbSupplier.TabIndex = 4;
            this.cbbSupplier.SelectedIndexChanged += new System.EventHandler(this.cbbSupplier_SelectedIndexChanged);
            // 
            // lblPass
            // 
            this.lblPass.AutoSize = true;
            this.lblPass.Location = new System.Drawing.Point(148, 106);
            this.lblPass.Name = "lblPass";
            this.lblPass.Size = new System.Drawing.Size(65, 12);
            this.lblPass.TabIndex = 3;
            this.lblPass.Text = "登录密码：";
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(148, 79);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(59, 12);
            this.lblUser.TabIndex = 2;
            this.lblUser.Text = "登录用户:";
            // 
            // lblAddr
            // 
            this.lblAddr.AutoSize = true;
            this.lblAddr.Location = new System.Drawing.Point(124, 54);
            this.lblAddr.Name = "lblAddr";
            this.lblAddr.Size = new System.Drawing.Size(89, 12);
            this.lblAddr.TabIndex = 1;
            this.lblAddr.Text = "连接网址参数：";
            // 
            // lblSupplierEx
            // 
            this.lblSupplierEx.AutoSize = true;
            this.lblSupplierEx.Location = new System.Drawing.Point(136, 29);
            this.lblSupplierEx.Name = "lblSupplierEx";
            this.lblSupplierEx.Size = new System.Drawing.Size(77, 12);
            this.lblSupplierEx.TabIndex = 0;
            this.lblSupplierEx.Text = "短信供应商：";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btn_Cancel.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.btn_Cancel.ForeColor = System.Drawing.Color.White;
            this.btn_Cancel.Location = new System.Drawing.Point(846, 710);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 35);
            this.btn_Cancel.TabIndex = 54;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btn_Save.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btn_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Save.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.btn_Save.ForeColor = System.Drawing.Color.White;
            this.btn_Save.Location = new System.Drawing.Point(736, 710);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 35);
            this.btn_Save.TabIndex = 53;
            this.btn_Save.Text = "保存";
            this.btn_Save.UseVisualStyleBackColor = false;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // SendSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(952, 750);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SendSetting";
            this.Text = "微信通设置";
            this.Click += new System.EventHandler(this.FormMain_Click);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panvipcmp.ResumeLayout(false);
            this.panvipcmp.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panvipcare.ResumeLayout(false);
            this.panvipcare.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.panplus.ResumeLayout(false);
            this.panplus.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.panbranch.ResumeLayout(false);
            this.panbranch.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.otherpanl.ResumeLayout(false);
            this.otherpanl.PerformLayout();
            this.gbxDecisionMaker.ResumeLayout(false);
            this.gbxDecisionMaker.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbxAutoSetting.ResumeLayout(false);
            this.gbxAutoSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
