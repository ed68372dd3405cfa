/*
 * A borderless WinForms dialog showing connection details and notes on message pushing. On load it
 * fills labels from GlobalVar.DataBase and from two system parameters read through
 * SIGfunc.GetSysParm. It also picks a version caption from the first character of the merchant
 * number. Clicking the image in the top panel closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EVMETOR.AutoMess_SOLDABEX.Model;

namespace EVMETOR.AutoMess_SOLDABEX.FRM
{
    public class ExplainFrm : Form
    {
        private IContainer components;
        private Panel panel1;
        private PictureBox pictureclose;
        private Label lbtitle;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label labMerchantnumber;
        private Label labDbname;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label labsystemver;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;

        public ExplainFrm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// With FormBorderStyle.None there is no title bar close button, so this picture box is the
        /// close control.
        /// </summary>
        private void pictureclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ExplainFrm_Load(object sender, EventArgs e)
        {
            this.labDbname.Text = GlobalVar.DataBase;
            string strA = SIGfunc.GetSysParm("wx_shopid", "");
            this.labMerchantnumber.Text = strA;
            this.labsystemver.Text = SIGfunc.GetSysParm("DataBase_Version", "");
            // The emptiness check makes Substring(0, 1) safe. An empty value leaves label5 at its
            // designer default. For example, "8123" gives the 2.5 caption and "5123" gives the 3.0
            // caption. Any other first character keeps the default.
            if (!string.IsNullOrEmpty(strA))
            {
                if (strA.Substring(0, 1) == "8")
                {
                    this.label5.Text = "微商店2.5";
                }
                else if (strA.Substring(0, 1) == "5")
                {
                    this.label5.Text = "微商店3.0";
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExplainFrm));
            this.panel1 = new Panel();
            this.pictureclose = new PictureBox();
            this.lbtitle = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.labMerchantnumber = new Label();
            this.labDbname = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.labsystemver = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.pictureclose).BeginInit();
            base.SuspendLayout();
            this.panel1.BackColor = Color.FromArgb(233, 143, 0x36);
            this.panel1.Controls.Add(this.pictureclose);
            this.panel1.Controls.Add(this.lbtitle);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.ForeColor = Color.White;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x2a4, 0x26);
            this.panel1.TabIndex = 1;
            this.pictureclose.Cursor = Cursors.Hand;
            this.pictureclose.Image = (Image)resources.GetObject("pictureclose.Image");
            this.pictureclose.Location = new Point(0x287, 11);
            this.pictureclose.Name = "pictureclose";
            this.pictureclose.Size = new Size(15, 15);
            this.pictureclose.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureclose.TabIndex = 0x19;
            this.pictureclose.TabStop = false;
            this.pictureclose.Click += new EventHandler(this.pictureclose_Click);
            this.lbtitle.AutoSize = true;
            this.lbtitle.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lbtitle.ForeColor = Color.White;
            this.lbtitle.Location = new Point(290, 13);
            this.lbtitle.Name = "lbtitle";
            this.lbtitle.Size = new Size(0x60, 12);
            this.lbtitle.TabIndex = 0;
            this.lbtitle.Text = "连接信息及说明";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 10f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label1.Location = new Point(12, 0x34);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x61, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "【连接信息】";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x2a, 0x4c);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x59, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "微商店商户号：";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x11f, 0x4c);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x4d, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "数据库名称：";
            this.labMerchantnumber.AutoSize = true;
            this.labMerchantnumber.Location = new Point(0x8a, 0x4c);
            this.labMerchantnumber.Name = "labMerchantnumber";
            this.labMerchantnumber.Size = new Size(0x29, 12);
            this.labMerchantnumber.TabIndex = 5;
            this.labMerchantnumber.Text = "label4";
            this.labDbname.AutoSize = true;
            this.labDbname.Location = new Point(0x178, 0x4c);
            this.labDbname.Name = "labDbname";
            this.labDbname.Size = new Size(0x29, 12);
            this.labDbname.TabIndex = 6;
            this.labDbname.Text = "label4";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x36, 0x79);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x4d, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "微商店版本：";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x8a, 0x79);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x3b, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "微商店2.5";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x12b, 0x79);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x41, 12);
            this.label6.TabIndex = 9;
            this.label6.Text = "系统版本：";
            this.labsystemver.AutoSize = true;
            this.labsystemver.Location = new Point(0x178, 0x79);
            this.labsystemver.Name = "labsystemver";
            this.labsystemver.Size = new Size(0x29, 12);
            this.labsystemver.TabIndex = 10;
            this.labsystemver.Text = "label7";
            this.label7.AutoSize = true;
            this.label7.Font = new Font("宋体", 10f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label7.Location = new Point(12, 0xa2);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x8e, 14);
            this.label7.TabIndex = 11;
            this.label7.Text = "【微信推送及说明】";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0x2c, 200);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x173, 12);
            this.label8.TabIndex = 12;
            this.label8.Text = "1、如果需推送微信信息，请开通微商店并确保微商店助手为启用状态";
            this.label9.AutoSize = true;
            this.label9.Location = new Point(0x2c, 240);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x203, 12);
            this.label9.TabIndex = 13;
            this.label9.Text = "2、推送微信消息内容，请避免敏感词汇以防被微信封杀公众号模板，敏感词汇如券、元、金额等";
            this.label10.AutoSize = true;
            this.label10.Location = new Point(0x2c, 280);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x24b, 12);
            this.label10.TabIndex = 14;
            this.label10.Text = "3、对于敏感词汇，推送过程我们会自动进行相应替换处理，避免微信封停公众号模板等，具体请参见微信说明";
            this.label11.AutoSize = true;
            this.label11.Location = new Point(0x2c, 320);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x1f7, 12);
            this.label11.TabIndex = 15;
            this.label11.Text = "4、会员若需接收微信推送的消息，会员需提前关注商家微商城公众号，若会员为线下实体卡，";
            this.label12.AutoSize = true;
            this.label12.Location = new Point(0x2c, 360);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x155, 12);
            this.label12.TabIndex = 0x10;
            this.label12.Text = "需在关注商家微商城公众号后，通过公众号绑定线下实体会员卡";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x2a4, 0x1ac);
            base.Controls.Add(this.label12);
            base.Controls.Add(this.label11);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.labsystemver);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.labDbname);
            base.Controls.Add(this.labMerchantnumber);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.panel1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "ExplainFrm";
            this.Text = "ExplainFrm";
            base.Load += new EventHandler(this.ExplainFrm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.pictureclose).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
