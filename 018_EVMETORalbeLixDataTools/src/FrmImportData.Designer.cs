namespace EVMETOR.albeLix.DataTools
{
    partial class FrmImportData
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chbBrand = new System.Windows.Forms.CheckBox();
            this.chbSupcust = new System.Windows.Forms.CheckBox();
            this.chbClass = new System.Windows.Forms.CheckBox();
            this.chbItem = new System.Windows.Forms.CheckBox();
            this.chbCustomer = new System.Windows.Forms.CheckBox();
            this.chbVip = new System.Windows.Forms.CheckBox();
            this.chbBranch = new System.Windows.Forms.CheckBox();
            this.txtBranch = new System.Windows.Forms.TextBox();
            this.btnQtyFile1 = new System.Windows.Forms.Button();
            this.prbPrecent = new System.Windows.Forms.ProgressBar();
            this.btnQtyFile2 = new System.Windows.Forms.Button();
            this.txtBrand = new System.Windows.Forms.TextBox();
            this.btnQtyFile3 = new System.Windows.Forms.Button();
            this.txtClass = new System.Windows.Forms.TextBox();
            this.btnQtyFile4 = new System.Windows.Forms.Button();
            this.txtSupcust = new System.Windows.Forms.TextBox();
            this.btnQtyFile5 = new System.Windows.Forms.Button();
            this.txtItem = new System.Windows.Forms.TextBox();
            this.btnQtyFile6 = new System.Windows.Forms.Button();
            this.txtCustomer = new System.Windows.Forms.TextBox();
            this.btnQtyFile7 = new System.Windows.Forms.Button();
            this.txtVip = new System.Windows.Forms.TextBox();
            this.btnCheck = new EVMETOR.albeLix.UIControl.ButtonEx(this.components);
            this.btnImport = new EVMETOR.albeLix.UIControl.ButtonEx(this.components);
            this.chkBranchDel = new System.Windows.Forms.CheckBox();
            this.chkBrandDel = new System.Windows.Forms.CheckBox();
            this.chkClassDel = new System.Windows.Forms.CheckBox();
            this.chkSupcustDel = new System.Windows.Forms.CheckBox();
            this.chkItemDel = new System.Windows.Forms.CheckBox();
            this.chkCustomerDel = new System.Windows.Forms.CheckBox();
            this.chkVipDel = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTips = new System.Windows.Forms.Label();
            this.lklBranch = new System.Windows.Forms.LinkLabel();
            this.lklBrand = new System.Windows.Forms.LinkLabel();
            this.lklSupcust = new System.Windows.Forms.LinkLabel();
            this.lklItem = new System.Windows.Forms.LinkLabel();
            this.lklCustomer = new System.Windows.Forms.LinkLabel();
            this.lklVip = new System.Windows.Forms.LinkLabel();
            this.lklClass = new System.Windows.Forms.LinkLabel();
            this.btnCancel = new EVMETOR.albeLix.UIControl.ButtonEx(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.txtPassWord = new System.Windows.Forms.TextBox();
            this.lklStored = new System.Windows.Forms.LinkLabel();
            this.chbStoredDel = new System.Windows.Forms.CheckBox();
            this.btnQtyFile8 = new System.Windows.Forms.Button();
            this.txtStored = new System.Windows.Forms.TextBox();
            this.chbStored = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chbBrand
            // 
            this.chbBrand.AutoSize = true;
            this.chbBrand.Location = new System.Drawing.Point(21, 89);
            this.chbBrand.Name = "chbBrand";
            this.chbBrand.Size = new System.Drawing.Size(72, 16);
            this.chbBrand.TabIndex = 0;
            this.chbBrand.Text = "商品品牌";
            this.chbBrand.UseVisualStyleBackColor = true;
            this.chbBrand.Click += new System.EventHandler(this.chbBrand_Click);
            // 
            // chbSupcust
            // 
            this.chbSupcust.AutoSize = true;
            this.chbSupcust.Location = new System.Drawing.Point(21, 185);
            this.chbSupcust.Name = "chbSupcust";
            this.chbSupcust.Size = new System.Drawing.Size(72, 16);
            this.chbSupcust.TabIndex = 1;
            this.chbSupcust.Text = "供 应 商";
            this.chbSupcust.UseVisualStyleBackColor = true;
            this.chbSupcust.Click += new System.EventHandler(this.chbSupcust_Click);
            // 
            // chbClass
            // 
            this.chbClass.AutoSize = true;
            this.chbClass.Location = new System.Drawing.Point(21, 136);
            this.chbClass.Name = "chbClass";
            this.chbClass.Size = new System.Drawing.Size(72, 16);
            this.chbClass.TabIndex = 2;
            this.chbClass.Text = "商品类别";
            this.chbClass.UseVisualStyleBackColor = true;
            this.chbClass.Click += new System.EventHandler(this.chbClass_Click);
            // 
            // chbItem
            // 
            this.chbItem.AutoSize = true;
            this.chbItem.Location = new System.Drawing.Point(21, 228);
            this.chbItem.Name = "chbItem";
            this.chbItem.Size = new System.Drawing.Size(72, 16);
            this.chbItem.TabIndex = 3;
            this.chbItem.Text = "商品档案";
            this.chbItem.UseVisualStyleBackColor = true;
            this.chbItem.Click += new System.EventHandler(this.chbItem_Click);
            // 
            // chbCustomer
            // 
            this.chbCustomer.AutoSize = true;
            this.chbCustomer.Location = new System.Drawing.Point(21, 269);
            this.chbCustomer.Name = "chbCustomer";
            this.chbCustomer.Size = new System.Drawing.Size(72, 16);
            this.chbCustomer.TabIndex = 4;
            this.chbCustomer.Text = "客户信息";
            this.chbCustomer.UseVisualStyleBackColor = true;
            this.chbCustomer.Click += new System.EventHandler(this.chbCustomer_Click);
            // 
            // chbVip
            // 
            this.chbVip.AutoSize = true;
            this.chbVip.Location = new System.Drawing.Point(21, 312);
            this.chbVip.Name = "chbVip";
            this.chbVip.Size = new System.Drawing.Size(72, 16);
            this.chbVip.TabIndex = 5;
            this.chbVip.Text = "会员档案";
            this.chbVip.UseVisualStyleBackColor = true;
            this.chbVip.Click += new System.EventHandler(this.chbVip_Click);
            // 
            // chbBranch
            // 
            this.chbBranch.AutoSize = true;
            this.chbBranch.Location = new System.Drawing.Point(21, 43);
            this.chbBranch.Name = "chbBranch";
            this.chbBranch.Size = new System.Drawing.Size(72, 16);
            this.chbBranch.TabIndex = 6;
            this.chbBranch.Text = "分店机构";
            this.chbBranch.UseVisualStyleBackColor = true;
            this.chbBranch.Click += new System.EventHandler(this.chbBranch_Click);
            // 
            // txtBranch
            // 
            this.txtBranch.Location = new System.Drawing.Point(99, 41);
            this.txtBranch.Name = "txtBranch";
            this.txtBranch.ReadOnly = true;
            this.txtBranch.Size = new System.Drawing.Size(348, 21);
            this.txtBranch.TabIndex = 7;
            // 
            // btnQtyFile1
            // 
            this.btnQtyFile1.Location = new System.Drawing.Point(447, 40);
            this.btnQtyFile1.Name = "btnQtyFile1";
            this.btnQtyFile1.Size = new System.Drawing.Size(41, 23);
            this.btnQtyFile1.TabIndex = 8;
            this.btnQtyFile1.Text = "浏览";
            this.btnQtyFile1.UseVisualStyleBackColor = true;
            this.btnQtyFile1.Click += new System.EventHandler(this.btnQtyFile1_Click);
            // 
            // prbPrecent
            // 
            this.prbPrecent.Location = new System.Drawing.Point(21, 385);
            this.prbPrecent.Name = "prbPrecent";
            this.prbPrecent.Size = new System.Drawing.Size(593, 17);
            this.prbPrecent.TabIndex = 9;
            // 
            // btnQtyFile2
            // 
            this.btnQtyFile2.Location = new System.Drawing.Point(447, 86);
            this.btnQtyFile2.Name = "btnQtyFile2";
            this.btnQtyFile2.Size = new System.Drawing.Size(41, 23);
            this.btnQtyFile2.TabIndex = 12;
            this.btnQtyFile2.Text = "浏览";
            this.btnQtyFile2.UseVisualStyleBackColor = true;
            this.btnQtyFile2.Click += new System.EventHandler(this.btnQtyFile2_Click);
            // 
            // txtBrand
            // 
            this.txtBrand.Location = new System.Drawing.Point(99, 87);
            this.txtBrand.Name = "txtBrand";
            this.txtBrand.ReadOnly = true;
            this.txtBrand.Size = new System.Drawing.Size(348, 21);
            this.txtBrand.TabIndex = 11;
            // 
            // btnQtyFile3
            // 
            this.btnQtyFile3.Location = new System.Drawing.Point(447, 133);
            this.btnQtyFile3.Name = "btnQtyFile3";
            this.btnQtyFile3.Size = new System.Drawing.Size(41, 23);
            this.btnQtyFile3.TabIndex = 16;
            this.btnQtyFile3.Text = "浏览";
            this.btnQtyFile3.UseVisualStyleBackColor = true;
            this.btnQtyFile3.Click += new System.EventHandler(this.btnQtyFile3_Click);
            // 
            // txtClass
            // 
            this.txtClass.Location = new System.Drawing.Point(99, 134);
            this.txtClass.Name = "txtClass";
            this.txtClass.ReadOnly = true;
            this.txtClass.Size = new System.Drawing.Size(348, 21);
            this.txtClass.TabIndex = 15;
            // 
            // btnQtyFile4
            // 
            this.btnQtyFile4.Location = new System.Drawing.Point(447, 180);
            this.btnQtyFile4.Name = "btnQtyFile4";
            this.btnQtyFile4.Size = new System.Drawing.Size(41, 23);
            this.btnQtyFile4.TabIndex = 20;
            this.btnQtyFile4.Text = "浏览";
            this.btnQtyFile4.UseVisualStyleBackColor = true;
            this.btnQtyFile4.Click += new System.EventHandler(this.btnQtyFile4_Click);
            // 
            // txtSupcust
            // 
            this.txtSupcust.Location = new System.Drawing.Point(99, 181);
            this.txtSupcust.Name = "txtSupcust";
            this.txtSupcust.ReadOnly = true;
            this.txtSupcust.Size = new System.Drawing.Size(348, 21);
            this.txtSupcust.TabIndex = 19;
            // 
            // btnQtyFile5
            // 
            this.btnQtyFile5.Location = new System.Drawing.Point(447, 222);
            this.btnQtyFile5.Name = "btnQtyFile5";
            this.btnQtyFile5.Size = new System.Drawing.Size(41, 23);
            this.btnQtyFile5.TabIndex = 24;
            this.btnQtyFile5.Text = "浏览";
            this.btnQtyFile5.UseVisualStyleBackColor = true;
            this.btnQtyFile5.Click += new System.EventHandler(this.btnQtyFile5_Click);
            // 
            // txtItem
            // 
            this.txtItem.Location = new System.Drawing.Point(99, 223);
            this.txtItem.Name = "txtItem";
            this.txtItem.ReadOnly = true;
            this.txtItem.Size = new System.Drawing.Size(348, 21);
            this.txtItem.TabIndex = 23;
            // 
            // btnQtyFile6
            // 
            this.btnQtyFile6.Location = new System.Drawing.Point(447, 266);
            this.btnQtyFile6.Name = "btnQtyFile6";
            this.btnQtyFile6.Size = new System.Drawing.Size(41, 23);
            this.btnQtyFile6.TabIndex = 28;
            this.btnQtyFile6.Text = "浏览";
            this.btnQtyFile6.UseVisualStyleBackColor = true;
            this.btnQtyFile6.Click += new System.EventHandler(this.btnQtyFile6_Click);
            // 
            // txtCustomer
            // 
            this.txtCustomer.Location = new System.Drawing.Point(99, 267);
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.ReadOnly = true;
            this.txtCustomer.Size = new System.Drawing.Size(348, 21);
            this.txtCustomer.TabIndex = 27;
            // 
            // btnQtyFile7
            // 
            this.btnQtyFile7.Location = new System.Drawing.Point(447, 308);
            this.btnQtyFile7.Name = "btnQtyFile7";
            this.btnQtyFile7.Size = new System.Drawing.Size(41, 23);
            this.btnQtyFile7.TabIndex = 32;
            this.btnQtyFile7.Text = "浏览";
            this.btnQtyFile7.UseVisualStyleBackColor = true;
            this.btnQtyFile7.Click += new System.EventHandler(this.btnQtyFile7_Click);
            // 
            // txtVip
            // 
            this.txtVip.Location = new System.Drawing.Point(99, 309);
            this.txtVip.Name = "txtVip";
            this.txtVip.ReadOnly = true;
            this.txtVip.Size = new System.Drawing.Size(348, 21);
            this.txtVip.TabIndex = 31;
            // 
            // btnCheck
            // 
            this.btnCheck.ForeColor = System.Drawing.Color.Transparent;
            this.btnCheck.Location = new System.Drawing.Point(211, 408);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(75, 23);
            this.btnCheck.TabIndex = 35;
            this.btnCheck.Text = "数据校验";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnImport
            // 
            this.btnImport.ForeColor = System.Drawing.Color.Transparent;
            this.btnImport.Location = new System.Drawing.Point(306, 408);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 36;
            this.btnImport.Text = "数据导入";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // chkBranchDel
            // 
            this.chkBranchDel.AutoSize = true;
            this.chkBranchDel.Location = new System.Drawing.Point(494, 43);
            this.chkBranchDel.Name = "chkBranchDel";
            this.chkBranchDel.Size = new System.Drawing.Size(120, 16);
            this.chkBranchDel.TabIndex = 38;
            this.chkBranchDel.Text = "保存前删除原数据";
            this.chkBranchDel.UseVisualStyleBackColor = true;
            // 
            // chkBrandDel
            // 
            this.chkBrandDel.AutoSize = true;
            this.chkBrandDel.Location = new System.Drawing.Point(494, 89);
            this.chkBrandDel.Name = "chkBrandDel";
            this.chkBrandDel.Size = new System.Drawing.Size(120, 16);
            this.chkBrandDel.TabIndex = 39;
            this.chkBrandDel.Text = "保存前删除原数据";
            this.chkBrandDel.UseVisualStyleBackColor = true;
            // 
            // chkClassDel
            // 
            this.chkClassDel.AutoSize = true;
            this.chkClassDel.Location = new System.Drawing.Point(494, 136);
            this.chkClassDel.Name = "chkClassDel";
            this.chkClassDel.Size = new System.Drawing.Size(120, 16);
            this.chkClassDel.TabIndex = 40;
            this.chkClassDel.Text = "保存前删除原数据";
            this.chkClassDel.UseVisualStyleBackColor = true;
            // 
            // chkSupcustDel
            // 
            this.chkSupcustDel.AutoSize = true;
            this.chkSupcustDel.Location = new System.Drawing.Point(494, 185);
            this.chkSupcustDel.Name = "chkSupcustDel";
            this.chkSupcustDel.Size = new System.Drawing.Size(120, 16);
            this.chkSupcustDel.TabIndex = 41;
            this.chkSupcustDel.Text = "保存前删除原数据";
            this.chkSupcustDel.UseVisualStyleBackColor = true;
            // 
            // chkItemDel
            // 
            this.chkItemDel.AutoSize = true;
            this.chkItemDel.Location = new System.Drawing.Point(494, 228);
            this.chkItemDel.Name = "chkItemDel";
            this.chkItemDel.Size = new System.Drawing.Size(120, 16);
            this.chkItemDel.TabIndex = 42;
            this.chkItemDel.Text = "保存前删除原数据";
            this.chkItemDel.UseVisualStyleBackColor = true;
            // 
            // chkCustomerDel
            // 
            this.chkCustomerDel.AutoSize = true;
            this.chkCustomerDel.Location = new System.Drawing.Point(494, 269);
            this.chkCustomerDel.Name = "chkCustomerDel";
            this.chkCustomerDel.Size = new System.Drawing.Size(120, 16);
            this.chkCustomerDel.TabIndex = 43;
            this.chkCustomerDel.Text = "保存前删除原数据";
            this.chkCustomerDel.UseVisualStyleBackColor = true;
            // 
            // chkVipDel
            // 
            this.chkVipDel.AutoSize = true;
            this.chkVipDel.Location = new System.Drawing.Point(494, 311);
            this.chkVipDel.Name = "chkVipDel";
            this.chkVipDel.Size = new System.Drawing.Size(120, 16);
            this.chkVipDel.TabIndex = 44;
            this.chkVipDel.Text = "保存前删除原数据";
            this.chkVipDel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(3, 454);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(538, 12);
            this.label1.TabIndex = 45;
            this.label1.Text = "提示：请确保导入的数据列与模板的一致且格式正确，否则将不能通过校验而影响成功导入！";
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.lblTips.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblTips.Location = new System.Drawing.Point(23, 370);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(166, 12);
            this.lblTips.TabIndex = 46;
            this.lblTips.Text = "                       ";
            // 
            // lklBranch
            // 
            this.lklBranch.AutoSize = true;
            this.lklBranch.Location = new System.Drawing.Point(38, 65);
            this.lklBranch.Name = "lklBranch";
            this.lklBranch.Size = new System.Drawing.Size(0, 12);
            this.lklBranch.TabIndex = 47;
            this.lklBranch.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklBranch_LinkClicked);
            // 
            // lklBrand
            // 
            this.lklBrand.AutoSize = true;
            this.lklBrand.Location = new System.Drawing.Point(38, 111);
            this.lklBrand.Name = "lklBrand";
            this.lklBrand.Size = new System.Drawing.Size(0, 12);
            this.lklBrand.TabIndex = 48;
            this.lklBrand.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklBrand_LinkClicked);
            // 
            // lklSupcust
            // 
            this.lklSupcust.AutoSize = true;
            this.lklSupcust.Location = new System.Drawing.Point(38, 205);
            this.lklSupcust.Name = "lklSupcust";
            this.lklSupcust.Size = new System.Drawing.Size(0, 12);
            this.lklSupcust.TabIndex = 50;
            this.lklSupcust.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklSupcust_LinkClicked);
            // 
            // lklItem
            // 
            this.lklItem.AutoSize = true;
            this.lklItem.Location = new System.Drawing.Point(38, 249);
            this.lklItem.Name = "lklItem";
            this.lklItem.Size = new System.Drawing.Size(0, 12);
            this.lklItem.TabIndex = 51;
            this.lklItem.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklItem_LinkClicked);
            // 
            // lklCustomer
            // 
            this.lklCustomer.AutoSize = true;
            this.lklCustomer.Location = new System.Drawing.Point(38, 290);
            this.lklCustomer.Name = "lklCustomer";
            this.lklCustomer.Size = new System.Drawing.Size(0, 12);
            this.lklCustomer.TabIndex = 52;
            this.lklCustomer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklCustomer_LinkClicked);
            // 
            // lklVip
            // 
            this.lklVip.AutoSize = true;
            this.lklVip.Location = new System.Drawing.Point(38, 333);
            this.lklVip.Name = "lklVip";
            this.lklVip.Size = new System.Drawing.Size(0, 12);
            this.lklVip.TabIndex = 53;
            this.lklVip.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklVip_LinkClicked);
            // 
            // lklClass
            // 
            this.lklClass.AutoSize = true;
            this.lklClass.Location = new System.Drawing.Point(38, 158);
            this.lklClass.Name = "lklClass";
            this.lklClass.Size = new System.Drawing.Size(0, 12);
            this.lklClass.TabIndex = 49;
            this.lklClass.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklClass_LinkClicked);
            // 
            // btnCancel
            // 
            this.btnCancel.ForeColor = System.Drawing.Color.Transparent;
            this.btnCancel.Location = new System.Drawing.Point(401, 408);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 54;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 413);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 55;
            this.label2.Text = "特殊操作密码：";
            // 
            // txtPassWord
            // 
            this.txtPassWord.Location = new System.Drawing.Point(99, 409);
            this.txtPassWord.Name = "txtPassWord";
            this.txtPassWord.Size = new System.Drawing.Size(106, 21);
            this.txtPassWord.TabIndex = 56;
            this.txtPassWord.UseSystemPasswordChar = true;
            // 
            // lklStored
            // 
            this.lklStored.AutoSize = true;
            this.lklStored.Location = new System.Drawing.Point(38, 370);
            this.lklStored.Name = "lklStored";
            this.lklStored.Size = new System.Drawing.Size(0, 12);
            this.lklStored.TabIndex = 61;
            this.lklStored.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklStored_LinkClicked);
            // 
            // chbStoredDel
            // 
            this.chbStoredDel.AutoSize = true;
            this.chbStoredDel.Location = new System.Drawing.Point(494, 348);
            this.chbStoredDel.Name = "chbStoredDel";
            this.chbStoredDel.Size = new System.Drawing.Size(120, 16);
            this.chbStoredDel.TabIndex = 60;
            this.chbStoredDel.Text = "保存前删除原数据";
            this.chbStoredDel.UseVisualStyleBackColor = true;
            // 
            // btnQtyFile8
            // 
            this.btnQtyFile8.Location = new System.Drawing.Point(447, 345);
            this.btnQtyFile8.Name = "btnQtyFile8";
            this.btnQtyFile8.Size = new System.Drawing.Size(41, 23);
            this.btnQtyFile8.TabIndex = 59;
            this.btnQtyFile8.Text = "浏览";
            this.btnQtyFile8.UseVisualStyleBackColor = true;
            this.btnQtyFile8.Click += new System.EventHandler(this.btnQtyFile8_Click);
            // 
            // txtStored
            // 
            this.txtStored.Location = new System.Drawing.Point(99, 346);
            this.txtStored.Name = "txtStored";
            this.txtStored.ReadOnly = true;
            this.txtStored.Size = new System.Drawing.Size(348, 21);
            this.txtStored.TabIndex = 58;
            // 
            // chbStored
            // 
            this.chbStored.AutoSize = true;
            this.chbStored.Location = new System.Drawing.Point(21, 349);
            this.chbStored.Name = "chbStored";
            this.chbStored.Size = new System.Drawing.Size(72, 16);
            this.chbStored.TabIndex = 57;
            this.chbStored.Text = "项目储值";
            this.chbStored.UseVisualStyleBackColor = true;
            // 
            // FrmImportData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.ClientSize = new System.Drawing.Size(634, 478);
            this.Controls.Add(this.lklStored);
            this.Controls.Add(this.chbStoredDel);
            this.Controls.Add(this.btnQtyFile8);
            this.Controls.Add(this.txtStored);
            this.Controls.Add(this.chbStored);
            this.Controls.Add(this.txtPassWord);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lklVip);
            this.Controls.Add(this.lklCustomer);
            this.Controls.Add(this.lklItem);
            this.Controls.Add(this.lklSupcust);
            this.Controls.Add(this.lklClass);
            this.Controls.Add(this.lklBrand);
            this.Controls.Add(this.lklBranch);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkVipDel);
            this.Controls.Add(this.chkCustomerDel);
            this.Controls.Add(this.chkItemDel);
            this.Controls.Add(this.chkSupcustDel);
            this.Controls.Add(this.chkClassDel);
            this.Controls.Add(this.chkBrandDel);
            this.Controls.Add(this.chkBranchDel);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.btnQtyFile7);
            this.Controls.Add(this.txtVip);
            this.Controls.Add(this.btnQtyFile6);
            this.Controls.Add(this.txtCustomer);
            this.Controls.Add(this.btnQtyFile5);
            this.Controls.Add(this.txtItem);
            this.Controls.Add(this.btnQtyFile4);
            this.Controls.Add(this.txtSupcust);
            this.Controls.Add(this.btnQtyFile3);
            this.Controls.Add(this.txtClass);
            this.Controls.Add(this.btnQtyFile2);
            this.Controls.Add(this.txtBrand);
            this.Controls.Add(this.prbPrecent);
            this.Controls.Add(this.btnQtyFile1);
            this.Controls.Add(this.txtBranch);
            this.Controls.Add(this.chbBranch);
            this.Controls.Add(this.chbVip);
            this.Controls.Add(this.chbCustomer);
            this.Controls.Add(this.chbItem);
            this.Controls.Add(this.chbClass);
            this.Controls.Add(this.chbSupcust);
            this.Controls.Add(this.chbBrand);
            this.Name = "FrmImportData";
            this.Text = "数据导入";
            this.Controls.SetChildIndex(this.chbBrand, 0);
            this.Controls.SetChildIndex(this.chbSupcust, 0);
            this.Controls.SetChildIndex(this.chbClass, 0);
            this.Controls.SetChildIndex(this.chbItem, 0);
            this.Controls.SetChildIndex(this.chbCustomer, 0);
            this.Controls.SetChildIndex(this.chbVip, 0);
            this.Controls.SetChildIndex(this.chbBranch, 0);
            this.Controls.SetChildIndex(this.txtBranch, 0);
            this.Controls.SetChildIndex(this.btnQtyFile1, 0);
            this.Controls.SetChildIndex(this.prbPrecent, 0);
            this.Controls.SetChildIndex(this.txtBrand, 0);
            this.Controls.SetChildIndex(this.btnQtyFile2, 0);
            this.Controls.SetChildIndex(this.txtClass, 0);
            this.Controls.SetChildIndex(this.btnQtyFile3, 0);
            this.Controls.SetChildIndex(this.txtSupcust, 0);
            this.Controls.SetChildIndex(this.btnQtyFile4, 0);
            this.Controls.SetChildIndex(this.txtItem, 0);
            this.Controls.SetChildIndex(this.btnQtyFile5, 0);
            this.Controls.SetChildIndex(this.txtCustomer, 0);
            this.Controls.SetChildIndex(this.btnQtyFile6, 0);
            this.Controls.SetChildIndex(this.txtVip, 0);
            this.Controls.SetChildIndex(this.btnQtyFile7, 0);
            this.Controls.SetChildIndex(this.btnCheck, 0);
            this.Controls.SetChildIndex(this.btnImport, 0);
            this.Controls.SetChildIndex(this.chkBranchDel, 0);
            this.Controls.SetChildIndex(this.chkBrandDel, 0);
            this.Controls.SetChildIndex(this.chkClassDel, 0);
            this.Controls.SetChildIndex(this.chkSupcustDel, 0);
            this.Controls.SetChildIndex(this.chkItemDel, 0);
            this.Controls.SetChildIndex(this.chkCustomerDel, 0);
            this.Controls.SetChildIndex(this.chkVipDel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lblTips, 0);
            this.Controls.SetChildIndex(this.lklBranch, 0);
            this.Controls.SetChildIndex(this.lklBrand, 0);
            this.Controls.SetChildIndex(this.lklClass, 0);
            this.Controls.SetChildIndex(this.lklSupcust, 0);
            this.Controls.SetChildIndex(this.lklItem, 0);
            this.Controls.SetChildIndex(this.lklCustomer, 0);
            this.Controls.SetChildIndex(this.lklVip, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtPassWord, 0);
            this.Controls.SetChildIndex(this.chbStored, 0);
            this.Controls.SetChildIndex(this.txtStored, 0);
            this.Controls.SetChildIndex(this.btnQtyFile8, 0);
            this.Controls.SetChildIndex(this.chbStoredDel, 0);
            this.Controls.SetChildIndex(this.lklStored, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chbBrand;
        private System.Windows.Forms.CheckBox chbSupcust;
        private System.Windows.Forms.CheckBox chbClass;
        private System.Windows.Forms.CheckBox chbItem;
        private System.Windows.Forms.CheckBox chbCustomer;
        private System.Windows.Forms.CheckBox chbVip;
        private System.Windows.Forms.CheckBox chbBranch;
        private System.Windows.Forms.TextBox txtBranch;
        private System.Windows.Forms.Button btnQtyFile1;
        private System.Windows.Forms.ProgressBar prbPrecent;
        private System.Windows.Forms.Button btnQtyFile2;
        private System.Windows.Forms.TextBox txtBrand;
        private System.Windows.Forms.Button btnQtyFile3;
        private System.Windows.Forms.TextBox txtClass;
        private System.Windows.Forms.Button btnQtyFile4;
        private System.Windows.Forms.TextBox txtSupcust;
        private System.Windows.Forms.Button btnQtyFile5;
        private System.Windows.Forms.TextBox txtItem;
        private System.Windows.Forms.Button btnQtyFile6;
        private System.Windows.Forms.TextBox txtCustomer;
        private System.Windows.Forms.Button btnQtyFile7;
        private System.Windows.Forms.TextBox txtVip;
        private EVMETOR.albeLix.UIControl.ButtonEx btnCheck;
        private EVMETOR.albeLix.UIControl.ButtonEx btnImport;
        private System.Windows.Forms.CheckBox chkBranchDel;
        private System.Windows.Forms.CheckBox chkBrandDel;
        private System.Windows.Forms.CheckBox chkClassDel;
        private System.Windows.Forms.CheckBox chkSupcustDel;
        private System.Windows.Forms.CheckBox chkItemDel;
        private System.Windows.Forms.CheckBox chkCustomerDel;
        private System.Windows.Forms.CheckBox chkVipDel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel lklBranch;
        private System.Windows.Forms.LinkLabel lklBrand;
        private System.Windows.Forms.LinkLabel lklSupcust;
        private System.Windows.Forms.LinkLabel lklItem;
        private System.Windows.Forms.LinkLabel lklCustomer;
        private System.Windows.Forms.LinkLabel lklVip;
        private System.Windows.Forms.LinkLabel lklClass;
        public System.Windows.Forms.Label lblTips;
        private EVMETOR.albeLix.UIControl.ButtonEx btnCancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPassWord;
        private System.Windows.Forms.LinkLabel lklStored;
        private System.Windows.Forms.CheckBox chbStoredDel;
        private System.Windows.Forms.Button btnQtyFile8;
        private System.Windows.Forms.TextBox txtStored;
        private System.Windows.Forms.CheckBox chbStored;
    }
}
