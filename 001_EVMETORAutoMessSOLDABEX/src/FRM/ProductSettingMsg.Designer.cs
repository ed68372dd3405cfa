namespace EVMETOR.AutoMess_SOLDABEX.FRM
{
    partial class ProductSettingMsg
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductSettingMsg));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textinstallurl = new System.Windows.Forms.TextBox();
            this.btnChoiceurl = new EVMETOR.AutoMess_SOLDABEX.UI.ButtonEx(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.radioiis = new System.Windows.Forms.RadioButton();
            this.radioserverdata = new System.Windows.Forms.RadioButton();
            this.comCustomerName = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textAccount = new System.Windows.Forms.TextBox();
            this.lbAccount = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.cbProduct = new System.Windows.Forms.ComboBox();
            this.textPassword = new System.Windows.Forms.TextBox();
            this.textDbName = new System.Windows.Forms.TextBox();
            this.textDBPort = new System.Windows.Forms.TextBox();
            this.textExampleName = new System.Windows.Forms.TextBox();
            this.lbPw = new System.Windows.Forms.Label();
            this.lbDbName = new System.Windows.Forms.Label();
            this.lbPro = new System.Windows.Forms.Label();
            this.laDbex = new System.Windows.Forms.Label();
            this.lbproduct = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.textinstallurl);
            this.panel1.Controls.Add(this.btnChoiceurl);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.radioiis);
            this.panel1.Controls.Add(this.radioserverdata);
            this.panel1.Controls.Add(this.comCustomerName);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textAccount);
            this.panel1.Controls.Add(this.lbAccount);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnTest);
            this.panel1.Controls.Add(this.cbProduct);
            this.panel1.Controls.Add(this.textPassword);
            this.panel1.Controls.Add(this.textDbName);
            this.panel1.Controls.Add(this.textDBPort);
            this.panel1.Controls.Add(this.textExampleName);
            this.panel1.Controls.Add(this.lbPw);
            this.panel1.Controls.Add(this.lbDbName);
            this.panel1.Controls.Add(this.lbPro);
            this.panel1.Controls.Add(this.laDbex);
            this.panel1.Controls.Add(this.lbproduct);
            this.panel1.Location = new System.Drawing.Point(1, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(540, 427);
            this.panel1.TabIndex = 9;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ProductSettingMsg_MouseDown);
            this.panel1.MouseLeave += new System.EventHandler(this.ProductSettingMsg_MouseLeave);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ProductSettingMsg_MouseMove);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ProductSettingMsg_MouseUp);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(36, 372);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(257, 12);
            this.label5.TabIndex = 25;
            this.label5.Text = "2、新增配置对应的系统版本不得低于v20200107";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(11, 353);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(389, 12);
            this.label4.TabIndex = 24;
            this.label4.Text = "注：1、仅需选择到系统安装的根目录即可，如D:\\Inetpub\\EvmeTor\\EWBak11";
            // 
            // textinstallurl
            // 
            this.textinstallurl.Location = new System.Drawing.Point(129, 320);
            this.textinstallurl.Name = "textinstallurl";
            this.textinstallurl.Size = new System.Drawing.Size(292, 21);
            this.textinstallurl.TabIndex = 23;
            // 
            // btnChoiceurl
            // 
            this.btnChoiceurl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnChoiceurl.BaseFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnChoiceurl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChoiceurl.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnChoiceurl.ForeColor = System.Drawing.Color.White;
            this.btnChoiceurl.Location = new System.Drawing.Point(424, 319);
            this.btnChoiceurl.Name = "btnChoiceurl";
            this.btnChoiceurl.Size = new System.Drawing.Size(75, 25);
            this.btnChoiceurl.TabIndex = 22;
            this.btnChoiceurl.Text = "选择路径";
            this.btnChoiceurl.UseVisualStyleBackColor = false;
            this.btnChoiceurl.Click += new System.EventHandler(this.btnChoiceurl_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.label3.Location = new System.Drawing.Point(6, 323);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 17);
            this.label3.TabIndex = 20;
            this.label3.Text = "系统安装目录URL:";
            // 
            // radioiis
            // 
            this.radioiis.AutoSize = true;
            this.radioiis.ForeColor = System.Drawing.Color.Magenta;
            this.radioiis.Location = new System.Drawing.Point(48, 290);
            this.radioiis.Name = "radioiis";
            this.radioiis.Size = new System.Drawing.Size(203, 16);
            this.radioiis.TabIndex = 19;
            this.radioiis.TabStop = true;
            this.radioiis.Text = "配置方式二（根据数据库IP配置）";
            this.radioiis.UseVisualStyleBackColor = true;
            this.radioiis.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            //
            // radioserverdata
            // 
            this.radioserverdata.AutoSize = true;
            this.radioserverdata.ForeColor = System.Drawing.Color.Magenta;
            this.radioserverdata.Location = new System.Drawing.Point(48, 77);
            this.radioserverdata.Name = "radioserverdata";
            this.radioserverdata.Size = new System.Drawing.Size(203, 16);
            this.radioserverdata.TabIndex = 18;
            this.radioserverdata.TabStop = true;
            this.radioserverdata.Text = "配置方式一（根据数据库IP配置）";
            this.radioserverdata.UseVisualStyleBackColor = true;
            this.radioserverdata.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // comCustomerName
            // 
            this.comCustomerName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comCustomerName.FormattingEnabled = true;
            this.comCustomerName.Location = new System.Drawing.Point(129, 41);
            this.comCustomerName.Name = "comCustomerName";
            this.comCustomerName.Size = new System.Drawing.Size(367, 20);
            this.comCustomerName.TabIndex = 17;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.label1.Location = new System.Drawing.Point(45, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 16;
            this.label1.Text = "客户名称：";
            // 
            // textAccount
            // 
            this.textAccount.Location = new System.Drawing.Point(129, 212);
            this.textAccount.Name = "textAccount";
            this.textAccount.Size = new System.Drawing.Size(367, 21);
            this.textAccount.TabIndex = 9;
            // 
            // lbAccount
            // 
            this.lbAccount.AutoSize = true;
            this.lbAccount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAccount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.lbAccount.Location = new System.Drawing.Point(33, 214);
            this.lbAccount.Name = "lbAccount";
            this.lbAccount.Size = new System.Drawing.Size(80, 17);
            this.lbAccount.TabIndex = 13;
            this.lbAccount.Text = "数据库账号：";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(240)))));
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(428, 389);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 30);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnTest
            // 
            this.btnTest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(216)))));
            this.btnTest.FlatAppearance.BorderSize = 0;
            this.btnTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTest.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTest.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.btnTest.Location = new System.Drawing.Point(296, 389);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(90, 30);
            this.btnTest.TabIndex = 13;
            this.btnTest.Text = "测试";
            this.btnTest.UseVisualStyleBackColor = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // cbProduct
            // 
            this.cbProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProduct.FormattingEnabled = true;
            this.cbProduct.Location = new System.Drawing.Point(127, 13);
            this.cbProduct.Name = "cbProduct";
            this.cbProduct.Size = new System.Drawing.Size(367, 20);
            this.cbProduct.TabIndex = 15;
            this.cbProduct.SelectedIndexChanged += new System.EventHandler(this.cbProduct_SelectedIndexChanged);
            // 
            // textPassword
            // 
            this.textPassword.Location = new System.Drawing.Point(129, 255);
            this.textPassword.Name = "textPassword";
            this.textPassword.PasswordChar = '*';
            this.textPassword.Size = new System.Drawing.Size(367, 21);
            this.textPassword.TabIndex = 10;
            // 
            // textDbName
            // 
            this.textDbName.Location = new System.Drawing.Point(129, 172);
            this.textDbName.Name = "textDbName";
            this.textDbName.Size = new System.Drawing.Size(367, 21);
            this.textDbName.TabIndex = 8;
            // 
            // textDBPort
            // 
            this.textDBPort.Location = new System.Drawing.Point(129, 139);
            this.textDBPort.Name = "textDBPort";
            this.textDBPort.Size = new System.Drawing.Size(367, 21);
            this.textDBPort.TabIndex = 7;
            // 
            // textExampleName
            // 
            this.textExampleName.Location = new System.Drawing.Point(129, 105);
            this.textExampleName.Name = "textExampleName";
            this.textExampleName.Size = new System.Drawing.Size(367, 21);
            this.textExampleName.TabIndex = 6;
            // 
            // lbPw
            // 
            this.lbPw.AutoSize = true;
            this.lbPw.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPw.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.lbPw.Location = new System.Drawing.Point(33, 257);
            this.lbPw.Name = "lbPw";
            this.lbPw.Size = new System.Drawing.Size(80, 17);
            this.lbPw.TabIndex = 4;
            this.lbPw.Text = "数据库密码：";
            // 
            // lbDbName
            // 
            this.lbDbName.AutoSize = true;
            this.lbDbName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDbName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.lbDbName.Location = new System.Drawing.Point(45, 174);
            this.lbDbName.Name = "lbDbName";
            this.lbDbName.Size = new System.Drawing.Size(68, 17);
            this.lbDbName.TabIndex = 3;
            this.lbDbName.Text = "数据库名：";
            // 
            // lbPro
            // 
            this.lbPro.AutoSize = true;
            this.lbPro.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPro.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.lbPro.Location = new System.Drawing.Point(21, 141);
            this.lbPro.Name = "lbPro";
            this.lbPro.Size = new System.Drawing.Size(92, 17);
            this.lbPro.TabIndex = 2;
            this.lbPro.Text = "数据库端口号：";
            // 
            // laDbex
            // 
            this.laDbex.AutoSize = true;
            this.laDbex.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.laDbex.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.laDbex.Location = new System.Drawing.Point(45, 107);
            this.laDbex.Name = "laDbex";
            this.laDbex.Size = new System.Drawing.Size(68, 17);
            this.laDbex.TabIndex = 1;
            this.laDbex.Text = "服务器IP：";
            // 
            // lbproduct
            // 
            this.lbproduct.AutoSize = true;
            this.lbproduct.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbproduct.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.lbproduct.Location = new System.Drawing.Point(67, 15);
            this.lbproduct.Name = "lbproduct";
            this.lbproduct.Size = new System.Drawing.Size(44, 17);
            this.lbproduct.TabIndex = 0;
            this.lbproduct.Text = "产品：";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(143)))), ((int)(((byte)(54)))));
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(544, 39);
            this.panel2.TabIndex = 10;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ProductSettingMsg_MouseDown);
            this.panel2.MouseLeave += new System.EventHandler(this.ProductSettingMsg_MouseLeave);
            this.panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ProductSettingMsg_MouseMove);
            this.panel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ProductSettingMsg_MouseUp);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(526, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(15, 15);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(235, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 22);
            this.label2.TabIndex = 0;
            this.label2.Text = "添加配置";
            // 
            // ProductSettingMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(544, 479);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ProductSettingMsg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ProductSettingMsg";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ProductSettingMsg_MouseDown);
            this.MouseLeave += new System.EventHandler(this.ProductSettingMsg_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ProductSettingMsg_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ProductSettingMsg_MouseUp);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TextBox textPassword;
        private System.Windows.Forms.TextBox textDbName;
        private System.Windows.Forms.TextBox textDBPort;
        private System.Windows.Forms.TextBox textExampleName;
        private System.Windows.Forms.Label lbPw;
        private System.Windows.Forms.Label lbDbName;
        private System.Windows.Forms.Label lbPro;
        private System.Windows.Forms.Label laDbex;
        private System.Windows.Forms.Label lbproduct;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Label lbAccount;
        private System.Windows.Forms.TextBox textAccount;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comCustomerName;
        private System.Windows.Forms.ComboBox cbProduct;
        private System.Windows.Forms.RadioButton radioserverdata;
        private UI.ButtonEx btnChoiceurl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton radioiis;
        private System.Windows.Forms.TextBox textinstallurl;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
    }
}
