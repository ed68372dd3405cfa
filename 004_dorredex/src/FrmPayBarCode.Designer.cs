using daldevan;
using EVMETOR.albeLix.UIControl;

namespace dorredex
{
    partial class FrmPayBarCode
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPayBarCode));
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.keyBoard1 = new NumKeyBoard();
            this.panelFrameEx1 = new PanelFrameEx(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtPayMoney = new TextBoxEx(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.txtAmount = new TextBoxEx(this.components);
            this.txtBarCode = new TextBoxEx(this.components);
            this.txtRemark = new TextBoxEx(this.components);
            this.plBottom.SuspendLayout();
            this.plMain.SuspendLayout();
            this.panelFrameEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Size = new System.Drawing.Size(362, 35);
            // 
            // btnEsc
            // 
            this.btnEsc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnEsc.Location = new System.Drawing.Point(263, 15);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(170, 15);
            // 
            // plBottom
            // 
            this.plBottom.Location = new System.Drawing.Point(0, 369);
            this.plBottom.Size = new System.Drawing.Size(362, 0);
            // 
            // plMain
            // 
            this.plMain.Controls.Add(this.panelFrameEx1);
            this.plMain.Size = new System.Drawing.Size(362, 334);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "金    额(F1)：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(373, 323);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "备注信息(F3)：";
            this.label3.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "手机条码(F2)：";
            // 
            // keyBoard1
            // 
            this.keyBoard1.BackColor = System.Drawing.Color.FromArgb(224, 227, 232);
            this.keyBoard1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("keyBoard1.BackgroundImage")));
            this.keyBoard1.Location = new System.Drawing.Point(29, 160);
            this.keyBoard1.Name = "keyBoard1";
            this.keyBoard1.Size = new System.Drawing.Size(305, 164);
            this.keyBoard1.TabIndex = 12;
            // 
            // panelFrameEx1
            // 
            this.panelFrameEx1.BackColor = System.Drawing.Color.FromArgb(233, 237, 241);
            this.panelFrameEx1.BorderColor = System.Drawing.Color.FromArgb(165, 172, 181);
            this.panelFrameEx1.BorderColorAss = System.Drawing.Color.FromArgb(225, 229, 233);
            this.panelFrameEx1.Controls.Add(this.pictureBox1);
            this.panelFrameEx1.Controls.Add(this.lblMessage);
            this.panelFrameEx1.Controls.Add(this.txtPayMoney);
            this.panelFrameEx1.Controls.Add(this.label4);
            this.panelFrameEx1.Controls.Add(this.txtAmount);
            this.panelFrameEx1.Controls.Add(this.txtBarCode);
            this.panelFrameEx1.Controls.Add(this.txtRemark);
            this.panelFrameEx1.Controls.Add(this.keyBoard1);
            this.panelFrameEx1.Controls.Add(this.label2);
            this.panelFrameEx1.Controls.Add(this.label1);
            this.panelFrameEx1.Controls.Add(this.label3);
            this.panelFrameEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFrameEx1.Location = new System.Drawing.Point(0, 0);
            this.panelFrameEx1.Margin = new System.Windows.Forms.Padding(1);
            this.panelFrameEx1.Name = "panelFrameEx1";
            this.panelFrameEx1.Padding = new System.Windows.Forms.Padding(1);
            this.panelFrameEx1.ShowBorder = true;
            this.panelFrameEx1.Size = new System.Drawing.Size(362, 334);
            this.panelFrameEx1.TabIndex = 2;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(277, 219);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(50, 45);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 18;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(12, 120);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(326, 39);
            this.lblMessage.TabIndex = 17;
            this.lblMessage.Visible = false;
            // 
            // txtPayMoney
            // 
            this.txtPayMoney.Enabled = false;
            this.txtPayMoney.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPayMoney.Location = new System.Drawing.Point(104, 9);
            this.txtPayMoney.Name = "txtPayMoney";
            this.txtPayMoney.Size = new System.Drawing.Size(234, 26);
            this.txtPayMoney.TabIndex = 15;
            this.txtPayMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPayMoney.TextType = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "应 付  金 额：";
            // 
            // txtAmount
            // 
            this.txtAmount.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAmount.Location = new System.Drawing.Point(104, 45);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(234, 26);
            this.txtAmount.TabIndex = 2;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmount.TextType = 2;
            this.txtAmount.Click += new System.EventHandler(this.txtAmount_Click);
            // 
            // txtBarCode
            // 
            this.txtBarCode.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBarCode.Location = new System.Drawing.Point(104, 82);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(234, 26);
            this.txtBarCode.TabIndex = 1;
            // 
            // txtRemark
            // 
            this.txtRemark.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRemark.Location = new System.Drawing.Point(468, 316);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(234, 26);
            this.txtRemark.TabIndex = 2;
            this.txtRemark.Visible = false;
            // 
            // FrmPayBarCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnEsc;
            this.ClientSize = new System.Drawing.Size(362, 369);
            this.Name = "FrmPayBarCode";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FixedDialog";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPayBarCode_FormClosing);
            this.Load += new System.EventHandler(this.FrmTextInput_Load);
            this.Shown += new System.EventHandler(this.FrmPayBarCode_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPayWay_KeyDown);
            this.plBottom.ResumeLayout(false);
            this.plMain.ResumeLayout(false);
            this.panelFrameEx1.ResumeLayout(false);
            this.panelFrameEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private NumKeyBoard keyBoard1;
        private System.Windows.Forms.Label label1;
        private PanelFrameEx panelFrameEx1;
        private TextBoxEx txtRemark;
        private TextBoxEx txtAmount;
        private TextBoxEx txtBarCode;
        private TextBoxEx txtPayMoney;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
