namespace PubWShopForm
{
    partial class FrmVipLotteryLoss
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvPrize = new System.Windows.Forms.DataGridView();
            this.chk_no = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.created_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flow_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lottery_activity_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.openid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.branch_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.branch_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flow_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cardId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vip_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.times = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.upload_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.upload_flag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbTitle = new System.Windows.Forms.Label();
            this.panelEx1 = new System.Windows.Forms.Panel();
            this.rdoUploadN = new System.Windows.Forms.RadioButton();
            this.rdoUploadY = new System.Windows.Forms.RadioButton();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.tBxVipNo = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.btnQuery = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.btnEsc = new System.Windows.Forms.Button();
            this.buttonEx1 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrize)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvPrize
            // 
            this.dgvPrize.AllowUserToAddRows = false;
            this.dgvPrize.AllowUserToDeleteRows = false;
            this.dgvPrize.BackgroundColor = System.Drawing.Color.White;
            this.dgvPrize.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chk_no,
            this.created_time,
            this.flow_id,
            this.lottery_activity_id,
            this.openid,
            this.branch_no,
            this.branch_name,
            this.flow_no,
            this.cardId,
            this.vip_name,
            this.times,
            this.upload_status,
            this.upload_flag});
            this.dgvPrize.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvPrize.Location = new System.Drawing.Point(0, 111);
            this.dgvPrize.Name = "dgvPrize";
            this.dgvPrize.RowHeadersVisible = false;
            this.dgvPrize.RowTemplate.Height = 23;
            this.dgvPrize.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPrize.Size = new System.Drawing.Size(836, 315);
            this.dgvPrize.TabIndex = 39;
            this.dgvPrize.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPrize_CellClick);
            // 
            // chk_no
            // 
            this.chk_no.DataPropertyName = "chk_no";
            this.chk_no.FalseValue = "0";
            this.chk_no.HeaderText = "选择";
            this.chk_no.IndeterminateValue = "0";
            this.chk_no.Name = "chk_no";
            this.chk_no.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.chk_no.TrueValue = "1";
            this.chk_no.Width = 60;
            // 
            // created_time
            // 
            this.created_time.DataPropertyName = "created_time";
            this.created_time.HeaderText = "销售日期";
            this.created_time.Name = "created_time";
            this.created_time.ReadOnly = true;
            this.created_time.Width = 120;
            // 
            // flow_id
            // 
            this.flow_id.DataPropertyName = "flow_id";
            this.flow_id.HeaderText = "flow_id";
            this.flow_id.Name = "flow_id";
            this.flow_id.ReadOnly = true;
            this.flow_id.Visible = false;
            // 
            // lottery_activity_id
            // 
            this.lottery_activity_id.DataPropertyName = "lottery_activity_id";
            this.lottery_activity_id.HeaderText = "lottery_activity_id";
            this.lottery_activity_id.Name = "lottery_activity_id";
            this.lottery_activity_id.ReadOnly = true;
            this.lottery_activity_id.Visible = false;
            // 
            // openid
            // 
            this.openid.DataPropertyName = "openid";
            this.openid.HeaderText = "openid";
            this.openid.Name = "openid";
            this.openid.ReadOnly = true;
            this.openid.Visible = false;
            // 
            // branch_no
            // 
            this.branch_no.DataPropertyName = "branch_no";
            this.branch_no.HeaderText = "门店编码";
            this.branch_no.Name = "branch_no";
            this.branch_no.ReadOnly = true;
            this.branch_no.Width = 80;
            // 
            // branch_name
            // 
            this.branch_name.DataPropertyName = "branch_name";
            this.branch_name.HeaderText = "门店名称";
            this.branch_name.Name = "branch_name";
            this.branch_name.ReadOnly = true;
            // 
            // flow_no
            // 
            this.flow_no.DataPropertyName = "flow_no";
            this.flow_no.HeaderText = "单号";
            this.flow_no.Name = "flow_no";
            this.flow_no.ReadOnly = true;
            this.flow_no.Width = 130;
            // 
            // cardId
            // 
            this.cardId.DataPropertyName = "card_id";
            this.cardId.HeaderText = "会员ID";
            this.cardId.Name = "cardId";
            this.cardId.ReadOnly = true;
            // 
            // vip_name
            // 
            this.vip_name.DataPropertyName = "vip_name";
            this.vip_name.HeaderText = "会员名称";
            this.vip_name.Name = "vip_name";
            this.vip_name.ReadOnly = true;
            // 
            // times
            // 
            this.times.DataPropertyName = "times";
            this.times.HeaderText = "抽奖次数";
            this.times.Name = "times";
            this.times.ReadOnly = true;
            this.times.Width = 80;
            // 
            // upload_status
            // 
            this.upload_status.DataPropertyName = "upload_status";
            this.upload_status.HeaderText = "是否上传";
            this.upload_status.Name = "upload_status";
            this.upload_status.ReadOnly = true;
            this.upload_status.Width = 70;
            // 
            // upload_flag
            // 
            this.upload_flag.DataPropertyName = "upload_flag";
            this.upload_flag.HeaderText = "upload_flag";
            this.upload_flag.Name = "upload_flag";
            this.upload_flag.ReadOnly = true;
            this.upload_flag.Visible = false;
            // 
            // lbTitle
            // 
            this.lbTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lbTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Location = new System.Drawing.Point(0, 0);
            this.lbTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(836, 35);
            this.lbTitle.TabIndex = 30;
            this.lbTitle.Text = "抽奖异常处理";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.panelEx1.Controls.Add(this.rdoUploadN);
            this.panelEx1.Controls.Add(this.rdoUploadY);
            this.panelEx1.Controls.Add(this.rdoAll);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.dateTimePicker2);
            this.panelEx1.Controls.Add(this.tBxVipNo);
            this.panelEx1.Controls.Add(this.label30);
            this.panelEx1.Controls.Add(this.btnQuery);
            this.panelEx1.Controls.Add(this.label29);
            this.panelEx1.Controls.Add(this.dateTimePicker1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 35);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(836, 76);
            this.panelEx1.TabIndex = 38;
            // 
            // rdoUploadN
            // 
            this.rdoUploadN.AutoSize = true;
            this.rdoUploadN.Checked = true;
            this.rdoUploadN.Location = new System.Drawing.Point(194, 49);
            this.rdoUploadN.Name = "rdoUploadN";
            this.rdoUploadN.Size = new System.Drawing.Size(59, 16);
            this.rdoUploadN.TabIndex = 42;
            this.rdoUploadN.TabStop = true;
            this.rdoUploadN.Text = "未上传";
            this.rdoUploadN.UseVisualStyleBackColor = true;
            this.rdoUploadN.Click += new System.EventHandler(this.rdo_Click);
            // 
            // rdoUploadY
            // 
            this.rdoUploadY.AutoSize = true;
            this.rdoUploadY.Location = new System.Drawing.Point(129, 49);
            this.rdoUploadY.Name = "rdoUploadY";
            this.rdoUploadY.Size = new System.Drawing.Size(59, 16);
            this.rdoUploadY.TabIndex = 41;
            this.rdoUploadY.TabStop = true;
            this.rdoUploadY.Text = "已上传";
            this.rdoUploadY.UseVisualStyleBackColor = true;
            this.rdoUploadY.Click += new System.EventHandler(this.rdo_Click);
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = true;
            this.rdoAll.Location = new System.Drawing.Point(76, 49);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(47, 16);
            this.rdoAll.TabIndex = 40;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = "全部";
            this.rdoAll.UseVisualStyleBackColor = true;
            this.rdoAll.Click += new System.EventHandler(this.rdo_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 39;
            this.label2.Text = "状态：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 38;
            this.label1.Text = "单号：";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "yyyy-MM-dd";
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new System.Drawing.Point(490, 17);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(111, 21);
            this.dateTimePicker2.TabIndex = 37;
            // 
            // tBxVipNo
            // 
            this.tBxVipNo.Location = new System.Drawing.Point(76, 17);
            this.tBxVipNo.Name = "tBxVipNo";
            this.tBxVipNo.Size = new System.Drawing.Size(185, 21);
            this.tBxVipNo.TabIndex = 31;
            this.tBxVipNo.Click += new System.EventHandler(this.tBxVipNo_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(467, 20);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(17, 12);
            this.label30.TabIndex = 36;
            this.label30.Text = "至";
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(623, 17);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(103, 33);
            this.btnQuery.TabIndex = 32;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(279, 20);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(65, 12);
            this.label29.TabIndex = 35;
            this.label29.Text = "销售日期：";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(350, 17);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(111, 21);
            this.dateTimePicker1.TabIndex = 34;
            // 
            // btnEsc
            // 
            this.btnEsc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEsc.ForeColor = System.Drawing.Color.Black;
            this.btnEsc.Location = new System.Drawing.Point(693, 442);
            this.btnEsc.Name = "btnEsc";
            this.btnEsc.Size = new System.Drawing.Size(99, 40);
            this.btnEsc.TabIndex = 40;
            this.btnEsc.Text = "关闭";
            this.btnEsc.UseVisualStyleBackColor = true;
            this.btnEsc.Click += new System.EventHandler(this.btnEsc_Click);
            // 
            // buttonEx1
            // 
            this.buttonEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEx1.ForeColor = System.Drawing.Color.Black;
            this.buttonEx1.Location = new System.Drawing.Point(566, 442);
            this.buttonEx1.Name = "buttonEx1";
            this.buttonEx1.Size = new System.Drawing.Size(99, 40);
            this.buttonEx1.TabIndex = 38;
            this.buttonEx1.Text = "手动处理";
            this.buttonEx1.UseVisualStyleBackColor = true;
            this.buttonEx1.Click += new System.EventHandler(this.buttonEx1_Click);
            // 
            // FrmVipLotteryLoss
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(836, 501);
            this.Controls.Add(this.buttonEx1);
            this.Controls.Add(this.btnEsc);
            this.Controls.Add(this.dgvPrize);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.lbTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmVipLotteryLoss";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmVipLotteryLoss";
            this.Load += new System.EventHandler(this.FrmVipLotteryLoss_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmVipLotteryLoss_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrize)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.TextBox tBxVipNo;
        private System.Windows.Forms.Panel panelEx1;
        private System.Windows.Forms.DataGridView dgvPrize;
        private System.Windows.Forms.Button btnEsc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonEx1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rdoUploadN;
        private System.Windows.Forms.RadioButton rdoUploadY;
        private System.Windows.Forms.RadioButton rdoAll;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chk_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn created_time;
        private System.Windows.Forms.DataGridViewTextBoxColumn flow_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn lottery_activity_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn openid;
        private System.Windows.Forms.DataGridViewTextBoxColumn branch_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn branch_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn flow_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn cardId;
        private System.Windows.Forms.DataGridViewTextBoxColumn vip_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn times;
        private System.Windows.Forms.DataGridViewTextBoxColumn upload_status;
        private System.Windows.Forms.DataGridViewTextBoxColumn upload_flag;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
