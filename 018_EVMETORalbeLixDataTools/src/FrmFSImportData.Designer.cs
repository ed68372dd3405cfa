namespace EVMETOR.albeLix.DataTools
{
    partial class FrmFSImportData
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
            this.lklBrand = new System.Windows.Forms.LinkLabel();
            this.chkBrandDel = new System.Windows.Forms.CheckBox();
            this.btnQtyFile = new System.Windows.Forms.Button();
            this.txtBrand = new System.Windows.Forms.TextBox();
            this.chbBrand = new System.Windows.Forms.CheckBox();
            this.txtPassWord = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new EVMETOR.albeLix.UIControl.ButtonEx(this.components);
            this.lblTips = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnImport = new EVMETOR.albeLix.UIControl.ButtonEx(this.components);
            this.btnCheck = new EVMETOR.albeLix.UIControl.ButtonEx(this.components);
            this.prbPrecent = new System.Windows.Forms.ProgressBar();
            this.lklClass = new System.Windows.Forms.LinkLabel();
            this.chkClassDel = new System.Windows.Forms.CheckBox();
            this.btnQtyFile3 = new System.Windows.Forms.Button();
            this.txtClass = new System.Windows.Forms.TextBox();
            this.chbClass = new System.Windows.Forms.CheckBox();
            this.lklItem = new System.Windows.Forms.LinkLabel();
            this.chkItemDel = new System.Windows.Forms.CheckBox();
            this.btnQtyFile5 = new System.Windows.Forms.Button();
            this.txtItem = new System.Windows.Forms.TextBox();
            this.chbItem = new System.Windows.Forms.CheckBox();
            this.lklColorGroup = new System.Windows.Forms.LinkLabel();
            this.chkColorGroupDel = new System.Windows.Forms.CheckBox();
            this.btnQtyFileColorGroup = new System.Windows.Forms.Button();
            this.txtColorGroup = new System.Windows.Forms.TextBox();
            this.chbColorGroup = new System.Windows.Forms.CheckBox();
            this.lklSizeGroup = new System.Windows.Forms.LinkLabel();
            this.chkSizeGroupDel = new System.Windows.Forms.CheckBox();
            this.btnSizeGroup = new System.Windows.Forms.Button();
            this.txtSizeGroup = new System.Windows.Forms.TextBox();
            this.chbSizeGroup = new System.Windows.Forms.CheckBox();
            this.lklColor = new System.Windows.Forms.LinkLabel();
            this.chkColorDel = new System.Windows.Forms.CheckBox();
            this.btnColor = new System.Windows.Forms.Button();
            this.txtColor = new System.Windows.Forms.TextBox();
            this.chbColor = new System.Windows.Forms.CheckBox();
            this.lklSize = new System.Windows.Forms.LinkLabel();
            this.chkSizeDel = new System.Windows.Forms.CheckBox();
            this.btnSize = new System.Windows.Forms.Button();
            this.txtSize = new System.Windows.Forms.TextBox();
            this.chbSize = new System.Windows.Forms.CheckBox();
            this.lklItemBarcode = new System.Windows.Forms.LinkLabel();
            this.chkItemBarcodeDel = new System.Windows.Forms.CheckBox();
            this.btnItemBarcode = new System.Windows.Forms.Button();
            this.txtItemBarcode = new System.Windows.Forms.TextBox();
            this.chbItemBarcode = new System.Windows.Forms.CheckBox();
            this.lklSupcust = new System.Windows.Forms.LinkLabel();
            this.chkSupcustDel = new System.Windows.Forms.CheckBox();
            this.btnSupcust = new System.Windows.Forms.Button();
            this.txtSupcust = new System.Windows.Forms.TextBox();
            this.chbSupcust = new System.Windows.Forms.CheckBox();
            this.lklCustomer = new System.Windows.Forms.LinkLabel();
            this.chkCustomerDel = new System.Windows.Forms.CheckBox();
            this.btnCustomer = new System.Windows.Forms.Button();
            this.txtCustomer = new System.Windows.Forms.TextBox();
            this.chbCustomer = new System.Windows.Forms.CheckBox();
            this.lklVip = new System.Windows.Forms.LinkLabel();
            this.chkVipDel = new System.Windows.Forms.CheckBox();
            this.btnVip = new System.Windows.Forms.Button();
            this.txtVip = new System.Windows.Forms.TextBox();
            this.chbVip = new System.Windows.Forms.CheckBox();
            this.lklBranch = new System.Windows.Forms.LinkLabel();
            this.chkBranchDel = new System.Windows.Forms.CheckBox();
            this.btnBranch = new System.Windows.Forms.Button();
            this.txtBranch = new System.Windows.Forms.TextBox();
            this.chbBranch = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lklBrand
            // 
            this.lklBrand.AutoSize = true;
            this.lklBrand.Location = new System.Drawing.Point(38, 58);
            this.lklBrand.Name = "lklBrand";
            this.lklBrand.Size = new System.Drawing.Size(0, 12);
            this.lklBrand.TabIndex = 53;
            this.lklBrand.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklBrand_LinkClicked);
            // 
            // chkBrandDel
            // 
            this.chkBrandDel.AutoSize = true;
            this.chkBrandDel.Location = new System.Drawing.Point(494, 36);
            this.chkBrandDel.Name = "chkBrandDel";
            this.chkBrandDel.Size = new System.Drawing.Size(120, 16);
            this.chkBrandDel.TabIndex = 52;
            this.chkBrandDel.Text = "保存前删除原数据";
            this.chkBrandDel.UseVisualStyleBackColor = true;
            // 
            // btnQtyFile
            // 
            this.btnQtyFile.Location = new System.Drawing.Point(447, 33);
            this.btnQtyFile.Name = "btnQtyFile";
            this.btnQtyFile.Size = new System.Drawing.Size(41, 23);
            this.btnQtyFile.TabIndex = 51;
            this.btnQtyFile.Tag = "Brand";
            this.btnQtyFile.Text = "浏览";
            this.btnQtyFile.UseVisualStyleBackColor = true;
            this.btnQtyFile.Click += new System.EventHandler(this.btnQtyFile_Click);
            // 
            // txtBrand
            // 
            this.txtBrand.Location = new System.Drawing.Point(99, 34);
            this.txtBrand.Name = "txtBrand";
            this.txtBrand.ReadOnly = true;
            this.txtBrand.Size = new System.Drawing.Size(348, 21);
            this.txtBrand.TabIndex = 50;
            // 
            // chbBrand
            // 
            this.chbBrand.AutoSize = true;
            this.chbBrand.Location = new System.Drawing.Point(21, 36);
            this.chbBrand.Name = "chbBrand";
            this.chbBrand.Size = new System.Drawing.Size(72, 16);
            this.chbBrand.TabIndex = 49;
            this.chbBrand.Text = "商品品牌";
            this.chbBrand.UseVisualStyleBackColor = true;
            this.chbBrand.Click += new System.EventHandler(this.chbBrand_Click);
            // 
            // txtPassWord
            // 
            this.txtPassWord.Location = new System.Drawing.Point(99, 548);
            this.txtPassWord.Name = "txtPassWord";
            this.txtPassWord.Size = new System.Drawing.Size(106, 21);
            this.txtPassWord.TabIndex = 64;
            this.txtPassWord.UseSystemPasswordChar = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 552);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 63;
            this.label2.Text = "特殊操作密码：";
            // 
            // btnCancel
            // 
            this.btnCancel.ForeColor = System.Drawing.Color.Transparent;
            this.btnCancel.Location = new System.Drawing.Point(404, 547);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 62;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.lblTips.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblTips.Location = new System.Drawing.Point(19, 509);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(166, 12);
            this.lblTips.TabIndex = 61;
            this.lblTips.Text = "                       ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(3, 585);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(538, 12);
            this.label1.TabIndex = 60;
            this.label1.Text = "提示：请确保导入的数据列与模板的一致且格式正确，否则将不能通过校验而影响成功导入！";
            // 
            // btnImport
            // 
            this.btnImport.ForeColor = System.Drawing.Color.Transparent;
            this.btnImport.Location = new System.Drawing.Point(309, 547);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 59;
            this.btnImport.Text = "数据导入";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.ForeColor = System.Drawing.Color.Transparent;
            this.btnCheck.Location = new System.Drawing.Point(214, 547);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(75, 23);
            this.btnCheck.TabIndex = 58;
            this.btnCheck.Text = "数据校验";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // prbPrecent
            // 
            this.prbPrecent.Location = new System.Drawing.Point(17, 524);
            this.prbPrecent.Name = "prbPrecent";
            this.prbPrecent.Size = new System.Drawing.Size(593, 17);
            this.prbPrecent.TabIndex = 57;
            // 
            // lklClass
            // 
            this.lklClass.AutoSize = true;
            this.lklClass.Location = new System.Drawing.Point(38, 99);
            this.lklClass.Name = "lklClass";
            this.lklClass.Size = new System.Drawing.Size(0, 12);
            this.lklClass.TabIndex = 69;
            this.lklClass.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklClass_LinkClicked);
            // 
            // chkClassDel
            // 
            this.chkClassDel.AutoSize = true;
            this.chkClassDel.Location = new System.Drawing.Point(494, 77);
            this.chkClassDel.Name = "chkClassDel";
            this.chkClassDel.Size = new System.Drawing.Size(120, 16);
            this.chkClassDel.TabIndex = 68;
            this.chkClassDel.Text = "保存前删除原数据";
            this.chkClassDel.UseVisualStyleBackColor = true;
            // 
            // btnQtyFile3
            // 
            this.btnQtyFile3.Location = new System.Drawing.Point(447, 73);
            this.btnQtyFile3.Name = "btnQtyFile3";
            this.btnQtyFile3.Size = new System.Drawing.Size(41, 23);
            this.btnQtyFile3.TabIndex = 67;
            this.btnQtyFile3.Tag = "Cls";
            this.btnQtyFile3.Text = "浏览";
            this.btnQtyFile3.UseVisualStyleBackColor = true;
            this.btnQtyFile3.Click += new System.EventHandler(this.btnQtyFile_Click);
            // 
            // txtClass
            // 
            this.txtClass.Location = new System.Drawing.Point(99, 75);
            this.txtClass.Name = "txtClass";
            this.txtClass.ReadOnly = true;
            this.txtClass.Size = new System.Drawing.Size(348, 21);
            this.txtClass.TabIndex = 66;
            // 
            // chbClass
            // 
            this.chbClass.AutoSize = true;
            this.chbClass.Location = new System.Drawing.Point(21, 77);
            this.chbClass.Name = "chbClass";
            this.chbClass.Size = new System.Drawing.Size(72, 16);
            this.chbClass.TabIndex = 65;
            this.chbClass.Text = "商品类别";
            this.chbClass.UseVisualStyleBackColor = true;
            this.chbClass.Click += new System.EventHandler(this.chbClass_Click);
            // 
            // lklItem
            // 
            this.lklItem.AutoSize = true;
            this.lklItem.Location = new System.Drawing.Point(38, 140);
            this.lklItem.Name = "lklItem";
            this.lklItem.Size = new System.Drawing.Size(0, 12);
            this.lklItem.TabIndex = 74;
            this.lklItem.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklItem_LinkClicked);
            // 
            // chkItemDel
            // 
            this.chkItemDel.AutoSize = true;
            this.chkItemDel.Location = new System.Drawing.Point(494, 119);
            this.chkItemDel.Name = "chkItemDel";
            this.chkItemDel.Size = new System.Drawing.Size(120, 16);
            this.chkItemDel.TabIndex = 73;
            this.chkItemDel.Text = "保存前删除原数据";
            this.chkItemDel.UseVisualStyleBackColor = true;
            // 
            // btnQtyFile5
            // 
            this.btnQtyFile5.Location = new System.Drawing.Point(447, 113);
            this.btnQtyFile5.Name = "btnQtyFile5";
            this.btnQtyFile5.Size = new System.Drawing.Size(41, 23);
            this.btnQtyFile5.TabIndex = 72;
            this.btnQtyFile5.Tag = "Item";
            this.btnQtyFile5.Text = "浏览";
            this.btnQtyFile5.UseVisualStyleBackColor = true;
            this.btnQtyFile5.Click += new System.EventHandler(this.btnQtyFile_Click);
            // 
            // txtItem
            // 
            this.txtItem.Location = new System.Drawing.Point(99, 114);
            this.txtItem.Name = "txtItem";
            this.txtItem.ReadOnly = true;
            this.txtItem.Size = new System.Drawing.Size(348, 21);
            this.txtItem.TabIndex = 71;
            // 
            // chbItem
            // 
            this.chbItem.AutoSize = true;
            this.chbItem.Location = new System.Drawing.Point(21, 119);
            this.chbItem.Name = "chbItem";
            this.chbItem.Size = new System.Drawing.Size(72, 16);
            this.chbItem.TabIndex = 70;
            this.chbItem.Text = "商品档案";
            this.chbItem.UseVisualStyleBackColor = true;
            this.chbItem.Click += new System.EventHandler(this.chbItem_Click);
            // 
            // lklColorGroup
            // 
            this.lklColorGroup.AutoSize = true;
            this.lklColorGroup.Location = new System.Drawing.Point(38, 180);
            this.lklColorGroup.Name = "lklColorGroup";
            this.lklColorGroup.Size = new System.Drawing.Size(0, 12);
            this.lklColorGroup.TabIndex = 79;
            this.lklColorGroup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklColorGroup_LinkClicked);
            // 
            // chkColorGroupDel
            // 
            this.chkColorGroupDel.AutoSize = true;
            this.chkColorGroupDel.Location = new System.Drawing.Point(494, 158);
            this.chkColorGroupDel.Name = "chkColorGroupDel";
            this.chkColorGroupDel.Size = new System.Drawing.Size(120, 16);
            this.chkColorGroupDel.TabIndex = 78;
            this.chkColorGroupDel.Text = "保存前删除原数据";
            this.chkColorGroupDel.UseVisualStyleBackColor = true;
            // 
            // btnQtyFileColorGroup
            // 
            this.btnQtyFileColorGroup.Location = new System.Drawing.Point(447, 155);
            this.btnQtyFileColorGroup.Name = "btnQtyFileColorGroup";
            this.btnQtyFileColorGroup.Size = new System.Drawing.Size(41, 23);
            this.btnQtyFileColorGroup.TabIndex = 77;
            this.btnQtyFileColorGroup.Tag = "ColorGroup";
            this.btnQtyFileColorGroup.Text = "浏览";
            this.btnQtyFileColorGroup.UseVisualStyleBackColor = true;
            this.btnQtyFileColorGroup.Click += new System.EventHandler(this.btnQtyFile_Click);
            // 
            // txtColorGroup
            // 
            this.txtColorGroup.Location = new System.Drawing.Point(99, 156);
            this.txtColorGroup.Name = "txtColorGroup";
            this.txtColorGroup.ReadOnly = true;
            this.txtColorGroup.Size = new System.Drawing.Size(348, 21);
            this.txtColorGroup.TabIndex = 76;
            // 
            // chbColorGroup
            // 
            this.chbColorGroup.AutoSize = true;
            this.chbColorGroup.Location = new System.Drawing.Point(21, 158);
            this.chbColorGroup.Name = "chbColorGroup";
            this.chbColorGroup.Size = new System.Drawing.Size(72, 16);
            this.chbColorGroup.TabIndex = 75;
            this.chbColorGroup.Text = "花 色 组";
            this.chbColorGroup.UseVisualStyleBackColor = true;
            this.chbColorGroup.Click += new System.EventHandler(this.chbColorGroup_Click);
            // 
            // lklSizeGroup
            // 
            this.lklSizeGroup.AutoSize = true;
            this.lklSizeGroup.Location = new System.Drawing.Point(38, 217);
            this.lklSizeGroup.Name = "lklSizeGroup";
            this.lklSizeGroup.Size = new System.Drawing.Size(0, 12);
            this.lklSizeGroup.TabIndex = 84;
            this.lklSizeGroup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklSizeGroup_LinkClicked);
            // 
            // chkSizeGroupDel
            // 
            this.chkSizeGroupDel.AutoSize = true;
            this.chkSizeGroupDel.Location = new System.Drawing.Point(494, 197);
            this.chkSizeGroupDel.Name = "chkSizeGroupDel";
            this.chkSizeGroupDel.Size = new System.Drawing.Size(120, 16);
            this.chkSizeGroupDel.TabIndex = 83;
            this.chkSizeGroupDel.Text = "保存前删除原数据";
            this.chkSizeGroupDel.UseVisualStyleBackColor = true;
            // 
            // btnSizeGroup
            // 
            this.btnSizeGroup.Location = new System.Drawing.Point(447, 194);
            this.btnSizeGroup.Name = "btnSizeGroup";
            this.btnSizeGroup.Size = new System.Drawing.Size(41, 23);
            this.btnSizeGroup.TabIndex = 82;
            this.btnSizeGroup.Tag = "SizeGroup";
            this.btnSizeGroup.Text = "浏览";
            this.btnSizeGroup.UseVisualStyleBackColor = true;
            this.btnSizeGroup.Click += new System.EventHandler(this.btnQtyFile_Click);
            // 
            // txtSizeGroup
            // 
            this.txtSizeGroup.Location = new System.Drawing.Point(99, 195);
            this.txtSizeGroup.Name = "txtSizeGroup";
            this.txtSizeGroup.ReadOnly = true;
            this.txtSizeGroup.Size = new System.Drawing.Size(348, 21);
            this.txtSizeGroup.TabIndex = 81;
            // 
            // chbSizeGroup
            // 
            this.chbSizeGroup.AutoSize = true;
            this.chbSizeGroup.Location = new System.Drawing.Point(21, 197);
            this.chbSizeGroup.Name = "chbSizeGroup";
            this.chbSizeGroup.Size = new System.Drawing.Size(72, 16);
            this.chbSizeGroup.TabIndex = 80;
            this.chbSizeGroup.Text = "尺 码 组";
            this.chbSizeGroup.UseVisualStyleBackColor = true;
            this.chbSizeGroup.Click += new System.EventHandler(this.chbSizeGroup_Click);
            // 
            // lklColor
            // 
            this.lklColor.AutoSize = true;
            this.lklColor.Location = new System.Drawing.Point(38, 253);
            this.lklColor.Name = "lklColor";
            this.lklColor.Size = new System.Drawing.Size(0, 12);
            this.lklColor.TabIndex = 89;
            this.lklColor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklColor_LinkClicked);
            // 
            // chkColorDel
            // 
            this.chkColorDel.AutoSize = true;
            this.chkColorDel.Location = new System.Drawing.Point(494, 233);
            this.chkColorDel.Name = "chkColorDel";
            this.chkColorDel.Size = new System.Drawing.Size(120, 16);
            this.chkColorDel.TabIndex = 88;
            this.chkColorDel.Text = "保存前删除原数据";
            this.chkColorDel.UseVisualStyleBackColor = true;
            // 
            // btnColor
            // 
            this.btnColor.Location = new System.Drawing.Point(447, 230);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(41, 23);
            this.btnColor.TabIndex = 87;
            this.btnColor.Tag = "Color";
            this.btnColor.Text = "浏览";
            this.btnColor.UseVisualStyleBackColor = true;
            this.btnColor.Click += new System.EventHandler(this.btnQtyFile_Click);
            // 
            // txtColor
            // 
            this.txtColor.Location = new System.Drawing.Point(99, 231);
            this.txtColor.Name = "txtColor";
            this.txtColor.ReadOnly = true;
            this.txtColor.Size = new System.Drawing.Size(348, 21);
            this.txtColor.TabIndex = 86;
            // 
            // chbColor
            // 
            this.chbColor.AutoSize = true;
            this.chbColor.Location = new System.Drawing.Point(21, 233);
            this.chbColor.Name = "chbColor";
            this.chbColor.Size = new System.Drawing.Size(72, 16);
            this.chbColor.TabIndex = 85;
            this.chbColor.Text = "花    色";
            this.chbColor.UseVisualStyleBackColor = true;
            this.chbColor.Click += new System.EventHandler(this.chbColor_Click);
            // 
            // lklSize
            // 
            this.lklSize.AutoSize = true;
            this.lklSize.Location = new System.Drawing.Point(38, 291);
            this.lklSize.Name = "lklSize";
            this.lklSize.Size = new System.Drawing.Size(0, 12);
            this.lklSize.TabIndex = 94;
            this.lklSize.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklSize_LinkClicked);
            // 
            // chkSizeDel
            // 
            this.chkSizeDel.AutoSize = true;
            this.chkSizeDel.Location = new System.Drawing.Point(494, 271);
            this.chkSizeDel.Name = "chkSizeDel";
            this.chkSizeDel.Size = new System.Drawing.Size(120, 16);
            this.chkSizeDel.TabIndex = 93;
            this.chkSizeDel.Text = "保存前删除原数据";
            this.chkSizeDel.UseVisualStyleBackColor = true;
            // 
            // btnSize
            // 
            this.btnSize.Location = new System.Drawing.Point(447, 268);
            this.btnSize.Name = "btnSize";
            this.btnSize.Size = new System.Drawing.Size(41, 23);
            this.btnSize.TabIndex = 92;
            this.btnSize.Tag = "Size";
            this.btnSize.Text = "浏览";
            this.btnSize.UseVisualStyleBackColor = true;
            this.btnSize.Click += new System.EventHandler(this.btnQtyFile_Click);
            // 
            // txtSize
            // 
            this.txtSize.Location = new System.Drawing.Point(99, 269);
            this.txtSize.Name = "txtSize";
            this.txtSize.ReadOnly = true;
            this.txtSize.Size = new System.Drawing.Size(348, 21);
            this.txtSize.TabIndex = 91;
            // 
            // chbSize
            // 
            this.chbSize.AutoSize = true;
            this.chbSize.Location = new System.Drawing.Point(21, 271);
            this.chbSize.Name = "chbSize";
            this.chbSize.Size = new System.Drawing.Size(72, 16);
            this.chbSize.TabIndex = 90;
            this.chbSize.Text = "尺    码";
            this.chbSize.UseVisualStyleBackColor = true;
            this.chbSize.Click += new System.EventHandler(this.chbSize_Click);
            // 
            // lklItemBarcode
            // 
            this.lklItemBarcode.AutoSize = true;
            this.lklItemBarcode.Location = new System.Drawing.Point(38, 330);
            this.lklItemBarcode.Name = "lklItemBarcode";
            this.lklItemBarcode.Size = new System.Drawing.Size(0, 12);
            this.lklItemBarcode.TabIndex = 99;
            this.lklItemBarcode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklItemBarcode_LinkClicked);
            // 
            // chkItemBarcodeDel
            // 
            this.chkItemBarcodeDel.AutoSize = true;
            this.chkItemBarcodeDel.Location = new System.Drawing.Point(494, 310);
            this.chkItemBarcodeDel.Name = "chkItemBarcodeDel";
            this.chkItemBarcodeDel.Size = new System.Drawing.Size(120, 16);
            this.chkItemBarcodeDel.TabIndex = 98;
            this.chkItemBarcodeDel.Text = "保存前删除原数据";
            this.chkItemBarcodeDel.UseVisualStyleBackColor = true;
            // 
            // btnItemBarcode
            // 
            this.btnItemBarcode.Location = new System.Drawing.Point(447, 307);
            this.btnItemBarcode.Name = "btnItemBarcode";
            this.btnItemBarcode.Size = new System.Drawing.Size(41, 23);
            this.btnItemBarcode.TabIndex = 97;
            this.btnItemBarcode.Tag = "ItemBarcode";
            this.btnItemBarcode.Text = "浏览";
            this.btnItemBarcode.UseVisualStyleBackColor = true;
            this.btnItemBarcode.Click += new System.EventHandler(this.btnQtyFile_Click);
            // 
            // txtItemBarcode
            // 
            this.txtItemBarcode.Location = new System.Drawing.Point(99, 308);
            this.txtItemBarcode.Name = "txtItemBarcode";
            this.txtItemBarcode.ReadOnly = true;
            this.txtItemBarcode.Size = new System.Drawing.Size(348, 21);
            this.txtItemBarcode.TabIndex = 96;
            // 
            // chbItemBarcode
            // 
            this.chbItemBarcode.AutoSize = true;
            this.chbItemBarcode.Location = new System.Drawing.Point(21, 310);
            this.chbItemBarcode.Name = "chbItemBarcode";
            this.chbItemBarcode.Size = new System.Drawing.Size(72, 16);
            this.chbItemBarcode.TabIndex = 95;
            this.chbItemBarcode.Text = "商品子码";
            this.chbItemBarcode.UseVisualStyleBackColor = true;
            this.chbItemBarcode.Click += new System.EventHandler(this.chbItemBarcode_Click);
            // 
            // lklSupcust
            // 
            this.lklSupcust.AutoSize = true;
            this.lklSupcust.Location = new System.Drawing.Point(38, 369);
            this.lklSupcust.Name = "lklSupcust";
            this.lklSupcust.Size = new System.Drawing.Size(0, 12);
            this.lklSupcust.TabIndex = 104;
            this.lklSupcust.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklSupcust_LinkClicked);
            // 
            // chkSupcustDel
            // 
            this.chkSupcustDel.AutoSize = true;
            this.chkSupcustDel.Location = new System.Drawing.Point(494, 349);
            this.chkSupcustDel.Name = "chkSupcustDel";
            this.chkSupcustDel.Size = new System.Drawing.Size(120, 16);
            this.chkSupcustDel.TabIndex = 103;
            this.chkSupcustDel.Text = "保存前删除原数据";
            this.chkSupcustDel.UseVisualStyleBackColor = true;
            // 
            // btnSupcust
            // 
            this.btnSupcust.Location = new System.Drawing.Point(447, 344);
            this.btnSupcust.Name = "btnSupcust";
            this.btnSupcust.Size = new System.Drawing.Size(41, 23);
            this.btnSupcust.TabIndex = 102;
            this.btnSupcust.Tag = "Supcust";
            this.btnSupcust.Text = "浏览";
            this.btnSupcust.UseVisualStyleBackColor = true;
            this.btnSupcust.Click += new System.EventHandler(this.btnQtyFile_Click);
            // 
            // txtSupcust
            // 
            this.txtSupcust.Location = new System.Drawing.Point(99, 345);
            this.txtSupcust.Name = "txtSupcust";
            this.txtSupcust.ReadOnly = true;
            this.txtSupcust.Size = new System.Drawing.Size(348, 21);
            this.txtSupcust.TabIndex = 101;
            // 
            // chbSupcust
            // 
            this.chbSupcust.AutoSize = true;
            this.chbSupcust.Location = new System.Drawing.Point(21, 349);
            this.chbSupcust.Name = "chbSupcust";
            this.chbSupcust.Size = new System.Drawing.Size(72, 16);
            this.chbSupcust.TabIndex = 100;
            this.chbSupcust.Text = "供 应 商";
            this.chbSupcust.UseVisualStyleBackColor = true;
            this.chbSupcust.Click += new System.EventHandler(this.chbSupcust_Click);
            // 
            // lklCustomer
            // 
            this.lklCustomer.AutoSize = true;
            this.lklCustomer.Location = new System.Drawing.Point(38, 406);
            this.lklCustomer.Name = "lklCustomer";
            this.lklCustomer.Size = new System.Drawing.Size(0, 12);
            this.lklCustomer.TabIndex = 109;
            this.lklCustomer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklCustomer_LinkClicked);
            // 
            // chkCustomerDel
            // 
            this.chkCustomerDel.AutoSize = true;
            this.chkCustomerDel.Location = new System.Drawing.Point(494, 385);
            this.chkCustomerDel.Name = "chkCustomerDel";
            this.chkCustomerDel.Size = new System.Drawing.Size(120, 16);
            this.chkCustomerDel.TabIndex = 108;
            this.chkCustomerDel.Text = "保存前删除原数据";
            this.chkCustomerDel.UseVisualStyleBackColor = true;
            // 
            // btnCustomer
            // 
            this.btnCustomer.Location = new System.Drawing.Point(447, 382);
            this.btnCustomer.Name = "btnCustomer";
            this.btnCustomer.Size = new System.Drawing.Size(41, 23);
            this.btnCustomer.TabIndex = 107;
            this.btnCustomer.Tag = "Customer";
            this.btnCustomer.Text = "浏览";
            this.btnCustomer.UseVisualStyleBackColor = true;
            this.btnCustomer.Click += new System.EventHandler(this.btnQtyFile_Click);
            // 
            // txtCustomer
            // 
            this.txtCustomer.Location = new System.Drawing.Point(99, 383);
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.ReadOnly = true;
            this.txtCustomer.Size = new System.Drawing.Size(348, 21);
            this.txtCustomer.TabIndex = 106;
            // 
            // chbCustomer
            // 
            this.chbCustomer.AutoSize = true;
            this.chbCustomer.Location = new System.Drawing.Point(21, 385);
            this.chbCustomer.Name = "chbCustomer";
            this.chbCustomer.Size = new System.Drawing.Size(72, 16);
            this.chbCustomer.TabIndex = 105;
            this.chbCustomer.Text = "客户信息";
            this.chbCustomer.UseVisualStyleBackColor = true;
            this.chbCustomer.Click += new System.EventHandler(this.chbCustomer_Click);
            // 
            // lklVip
            // 
            this.lklVip.AutoSize = true;
            this.lklVip.Location = new System.Drawing.Point(38, 445);
            this.lklVip.Name = "lklVip";
            this.lklVip.Size = new System.Drawing.Size(0, 12);
            this.lklVip.TabIndex = 114;
            this.lklVip.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklVip_LinkClicked);
            // 
            // chkVipDel
            // 
            this.chkVipDel.AutoSize = true;
            this.chkVipDel.Location = new System.Drawing.Point(494, 423);
            this.chkVipDel.Name = "chkVipDel";
            this.chkVipDel.Size = new System.Drawing.Size(120, 16);
            this.chkVipDel.TabIndex = 113;
            this.chkVipDel.Text = "保存前删除原数据";
            this.chkVipDel.UseVisualStyleBackColor = true;
            // 
            // btnVip
            // 
            this.btnVip.Location = new System.Drawing.Point(447, 420);
            this.btnVip.Name = "btnVip";
            this.btnVip.Size = new System.Drawing.Size(41, 23);
            this.btnVip.TabIndex = 112;
            this.btnVip.Tag = "Vip";
            this.btnVip.Text = "浏览";
            this.btnVip.UseVisualStyleBackColor = true;
            this.btnVip.Click += new System.EventHandler(this.btnQtyFile_Click);
            // 
            // txtVip
            // 
            this.txtVip.Location = new System.Drawing.Point(99, 421);
            this.txtVip.Name = "txtVip";
            this.txtVip.ReadOnly = true;
            this.txtVip.Size = new System.Drawing.Size(348, 21);
            this.txtVip.TabIndex = 111;
            // 
            // chbVip
            // 
            this.chbVip.AutoSize = true;
            this.chbVip.Location = new System.Drawing.Point(21, 424);
            this.chbVip.Name = "chbVip";
            this.chbVip.Size = new System.Drawing.Size(72, 16);
            this.chbVip.TabIndex = 110;
            this.chbVip.Text = "会员档案";
            this.chbVip.UseVisualStyleBackColor = true;
            this.chbVip.Click += new System.EventHandler(this.chbVip_Click);
            // 
            // lklBranch
            // 
            this.lklBranch.AutoSize = true;
            this.lklBranch.Location = new System.Drawing.Point(38, 485);
            this.lklBranch.Name = "lklBranch";
            this.lklBranch.Size = new System.Drawing.Size(0, 12);
            this.lklBranch.TabIndex = 119;
            this.lklBranch.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklBranch_LinkClicked);
            // 
            // chkBranchDel
            // 
            this.chkBranchDel.AutoSize = true;
            this.chkBranchDel.Location = new System.Drawing.Point(494, 463);
            this.chkBranchDel.Name = "chkBranchDel";
            this.chkBranchDel.Size = new System.Drawing.Size(120, 16);
            this.chkBranchDel.TabIndex = 118;
            this.chkBranchDel.Text = "保存前删除原数据";
            this.chkBranchDel.UseVisualStyleBackColor = true;
            // 
            // btnBranch
            // 
            this.btnBranch.Location = new System.Drawing.Point(447, 460);
            this.btnBranch.Name = "btnBranch";
            this.btnBranch.Size = new System.Drawing.Size(41, 23);
            this.btnBranch.TabIndex = 117;
            this.btnBranch.Tag = "Branch";
            this.btnBranch.Text = "浏览";
            this.btnBranch.UseVisualStyleBackColor = true;
            this.btnBranch.Click += new System.EventHandler(this.btnQtyFile_Click);
            // 
            // txtBranch
            // 
            this.txtBranch.Location = new System.Drawing.Point(99, 461);
            this.txtBranch.Name = "txtBranch";
            this.txtBranch.ReadOnly = true;
            this.txtBranch.Size = new System.Drawing.Size(348, 21);
            this.txtBranch.TabIndex = 116;
            // 
            // chbBranch
            // 
            this.chbBranch.AutoSize = true;
            this.chbBranch.Location = new System.Drawing.Point(21, 463);
            this.chbBranch.Name = "chbBranch";
            this.chbBranch.Size = new System.Drawing.Size(72, 16);
            this.chbBranch.TabIndex = 115;
            this.chbBranch.Text = "分店仓库";
            this.chbBranch.UseVisualStyleBackColor = true;
            this.chbBranch.Click += new System.EventHandler(this.chbBranch_Click);
            // 
            // FrmFSImportData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.ClientSize = new System.Drawing.Size(634, 601);
            this.Controls.Add(this.lklBranch);
            this.Controls.Add(this.chkBranchDel);
            this.Controls.Add(this.btnBranch);
            this.Controls.Add(this.txtBranch);
            this.Controls.Add(this.chbBranch);
            this.Controls.Add(this.lklVip);
            this.Controls.Add(this.chkVipDel);
            this.Controls.Add(this.btnVip);
            this.Controls.Add(this.txtVip);
            this.Controls.Add(this.chbVip);
            this.Controls.Add(this.lklCustomer);
            this.Controls.Add(this.chkCustomerDel);
            this.Controls.Add(this.btnCustomer);
            this.Controls.Add(this.txtCustomer);
            this.Controls.Add(this.chbCustomer);
            this.Controls.Add(this.lklSupcust);
            this.Controls.Add(this.chkSupcustDel);
            this.Controls.Add(this.btnSupcust);
            this.Controls.Add(this.txtSupcust);
            this.Controls.Add(this.chbSupcust);
            this.Controls.Add(this.lklItemBarcode);
            this.Controls.Add(this.chkItemBarcodeDel);
            this.Controls.Add(this.btnItemBarcode);
            this.Controls.Add(this.txtItemBarcode);
            this.Controls.Add(this.chbItemBarcode);
            this.Controls.Add(this.lklSize);
            this.Controls.Add(this.chkSizeDel);
            this.Controls.Add(this.btnSize);
            this.Controls.Add(this.txtSize);
            this.Controls.Add(this.chbSize);
            this.Controls.Add(this.lklColor);
            this.Controls.Add(this.chkColorDel);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.txtColor);
            this.Controls.Add(this.chbColor);
            this.Controls.Add(this.lklSizeGroup);
            this.Controls.Add(this.chkSizeGroupDel);
            this.Controls.Add(this.btnSizeGroup);
            this.Controls.Add(this.txtSizeGroup);
            this.Controls.Add(this.chbSizeGroup);
            this.Controls.Add(this.lklColorGroup);
            this.Controls.Add(this.chkColorGroupDel);
            this.Controls.Add(this.btnQtyFileColorGroup);
            this.Controls.Add(this.txtColorGroup);
            this.Controls.Add(this.chbColorGroup);
            this.Controls.Add(this.lklItem);
            this.Controls.Add(this.chkItemDel);
            this.Controls.Add(this.btnQtyFile5);
            this.Controls.Add(this.txtItem);
            this.Controls.Add(this.chbItem);
            this.Controls.Add(this.lklClass);
            this.Controls.Add(this.chkClassDel);
            this.Controls.Add(this.btnQtyFile3);
            this.Controls.Add(this.txtClass);
            this.Controls.Add(this.chbClass);
            this.Controls.Add(this.txtPassWord);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.prbPrecent);
            this.Controls.Add(this.lklBrand);
            this.Controls.Add(this.chkBrandDel);
            this.Controls.Add(this.btnQtyFile);
            this.Controls.Add(this.txtBrand);
            this.Controls.Add(this.chbBrand);
            this.Name = "FrmFSImportData";
            this.Text = "数据导入";
            this.Controls.SetChildIndex(this.chbBrand, 0);
            this.Controls.SetChildIndex(this.txtBrand, 0);
            this.Controls.SetChildIndex(this.btnQtyFile, 0);
            this.Controls.SetChildIndex(this.chkBrandDel, 0);
            this.Controls.SetChildIndex(this.lklBrand, 0);
            this.Controls.SetChildIndex(this.prbPrecent, 0);
            this.Controls.SetChildIndex(this.btnCheck, 0);
            this.Controls.SetChildIndex(this.btnImport, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lblTips, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtPassWord, 0);
            this.Controls.SetChildIndex(this.chbClass, 0);
            this.Controls.SetChildIndex(this.txtClass, 0);
            this.Controls.SetChildIndex(this.btnQtyFile3, 0);
            this.Controls.SetChildIndex(this.chkClassDel, 0);
            this.Controls.SetChildIndex(this.lklClass, 0);
            this.Controls.SetChildIndex(this.chbItem, 0);
            this.Controls.SetChildIndex(this.txtItem, 0);
            this.Controls.SetChildIndex(this.btnQtyFile5, 0);
            this.Controls.SetChildIndex(this.chkItemDel, 0);
            this.Controls.SetChildIndex(this.lklItem, 0);
            this.Controls.SetChildIndex(this.chbColorGroup, 0);
            this.Controls.SetChildIndex(this.txtColorGroup, 0);
            this.Controls.SetChildIndex(this.btnQtyFileColorGroup, 0);
            this.Controls.SetChildIndex(this.chkColorGroupDel, 0);
            this.Controls.SetChildIndex(this.lklColorGroup, 0);
            this.Controls.SetChildIndex(this.chbSizeGroup, 0);
            this.Controls.SetChildIndex(this.txtSizeGroup, 0);
            this.Controls.SetChildIndex(this.btnSizeGroup, 0);
            this.Controls.SetChildIndex(this.chkSizeGroupDel, 0);
            this.Controls.SetChildIndex(this.lklSizeGroup, 0);
            this.Controls.SetChildIndex(this.chbColor, 0);
            this.Controls.SetChildIndex(this.txtColor, 0);
            this.Controls.SetChildIndex(this.btnColor, 0);
            this.Controls.SetChildIndex(this.chkColorDel, 0);
            this.Controls.SetChildIndex(this.lklColor, 0);
            this.Controls.SetChildIndex(this.chbSize, 0);
            this.Controls.SetChildIndex(this.txtSize, 0);
            this.Controls.SetChildIndex(this.btnSize, 0);
            this.Controls.SetChildIndex(this.chkSizeDel, 0);
            this.Controls.SetChildIndex(this.lklSize, 0);
            this.Controls.SetChildIndex(this.chbItemBarcode, 0);
            this.Controls.SetChildIndex(this.txtItemBarcode, 0);
            this.Controls.SetChildIndex(this.btnItemBarcode, 0);
            this.Controls.SetChildIndex(this.chkItemBarcodeDel, 0);
            this.Controls.SetChildIndex(this.lklItemBarcode, 0);
            this.Controls.SetChildIndex(this.chbSupcust, 0);
            this.Controls.SetChildIndex(this.txtSupcust, 0);
            this.Controls.SetChildIndex(this.btnSupcust, 0);
            this.Controls.SetChildIndex(this.chkSupcustDel, 0);
            this.Controls.SetChildIndex(this.lklSupcust, 0);
            this.Controls.SetChildIndex(this.chbCustomer, 0);
            this.Controls.SetChildIndex(this.txtCustomer, 0);
            this.Controls.SetChildIndex(this.btnCustomer, 0);
            this.Controls.SetChildIndex(this.chkCustomerDel, 0);
            this.Controls.SetChildIndex(this.lklCustomer, 0);
            this.Controls.SetChildIndex(this.chbVip, 0);
            this.Controls.SetChildIndex(this.txtVip, 0);
            this.Controls.SetChildIndex(this.btnVip, 0);
            this.Controls.SetChildIndex(this.chkVipDel, 0);
            this.Controls.SetChildIndex(this.lklVip, 0);
            this.Controls.SetChildIndex(this.chbBranch, 0);
            this.Controls.SetChildIndex(this.txtBranch, 0);
            this.Controls.SetChildIndex(this.btnBranch, 0);
            this.Controls.SetChildIndex(this.chkBranchDel, 0);
            this.Controls.SetChildIndex(this.lklBranch, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel lklBrand;
        private System.Windows.Forms.CheckBox chkBrandDel;
        private System.Windows.Forms.Button btnQtyFile;
        private System.Windows.Forms.TextBox txtBrand;
        private System.Windows.Forms.CheckBox chbBrand;
        private System.Windows.Forms.TextBox txtPassWord;
        private System.Windows.Forms.Label label2;
        private EVMETOR.albeLix.UIControl.ButtonEx btnCancel;
        public System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Label label1;
        private EVMETOR.albeLix.UIControl.ButtonEx btnImport;
        private EVMETOR.albeLix.UIControl.ButtonEx btnCheck;
        private System.Windows.Forms.ProgressBar prbPrecent;
        private System.Windows.Forms.LinkLabel lklClass;
        private System.Windows.Forms.CheckBox chkClassDel;
        private System.Windows.Forms.Button btnQtyFile3;
        private System.Windows.Forms.TextBox txtClass;
        private System.Windows.Forms.CheckBox chbClass;
        private System.Windows.Forms.LinkLabel lklItem;
        private System.Windows.Forms.CheckBox chkItemDel;
        private System.Windows.Forms.Button btnQtyFile5;
        private System.Windows.Forms.TextBox txtItem;
        private System.Windows.Forms.CheckBox chbItem;
        private System.Windows.Forms.LinkLabel lklColorGroup;
        private System.Windows.Forms.CheckBox chkColorGroupDel;
        private System.Windows.Forms.Button btnQtyFileColorGroup;
        private System.Windows.Forms.TextBox txtColorGroup;
        private System.Windows.Forms.CheckBox chbColorGroup;
        private System.Windows.Forms.LinkLabel lklSizeGroup;
        private System.Windows.Forms.CheckBox chkSizeGroupDel;
        private System.Windows.Forms.Button btnSizeGroup;
        private System.Windows.Forms.TextBox txtSizeGroup;
        private System.Windows.Forms.CheckBox chbSizeGroup;
        private System.Windows.Forms.LinkLabel lklColor;
        private System.Windows.Forms.CheckBox chkColorDel;
        private System.Windows.Forms.Button btnColor;
        private System.Windows.Forms.TextBox txtColor;
        private System.Windows.Forms.CheckBox chbColor;
        private System.Windows.Forms.LinkLabel lklSize;
        private System.Windows.Forms.CheckBox chkSizeDel;
        private System.Windows.Forms.Button btnSize;
        private System.Windows.Forms.TextBox txtSize;
        private System.Windows.Forms.CheckBox chbSize;
        private System.Windows.Forms.LinkLabel lklItemBarcode;
        private System.Windows.Forms.CheckBox chkItemBarcodeDel;
        private System.Windows.Forms.Button btnItemBarcode;
        private System.Windows.Forms.TextBox txtItemBarcode;
        private System.Windows.Forms.CheckBox chbItemBarcode;
        private System.Windows.Forms.LinkLabel lklSupcust;
        private System.Windows.Forms.CheckBox chkSupcustDel;
        private System.Windows.Forms.Button btnSupcust;
        private System.Windows.Forms.TextBox txtSupcust;
        private System.Windows.Forms.CheckBox chbSupcust;
        private System.Windows.Forms.LinkLabel lklCustomer;
        private System.Windows.Forms.CheckBox chkCustomerDel;
        private System.Windows.Forms.Button btnCustomer;
        private System.Windows.Forms.TextBox txtCustomer;
        private System.Windows.Forms.CheckBox chbCustomer;
        private System.Windows.Forms.LinkLabel lklVip;
        private System.Windows.Forms.CheckBox chkVipDel;
        private System.Windows.Forms.Button btnVip;
        private System.Windows.Forms.TextBox txtVip;
        private System.Windows.Forms.CheckBox chbVip;
        private System.Windows.Forms.LinkLabel lklBranch;
        private System.Windows.Forms.CheckBox chkBranchDel;
        private System.Windows.Forms.Button btnBranch;
        private System.Windows.Forms.TextBox txtBranch;
        private System.Windows.Forms.CheckBox chbBranch;
    }
}
