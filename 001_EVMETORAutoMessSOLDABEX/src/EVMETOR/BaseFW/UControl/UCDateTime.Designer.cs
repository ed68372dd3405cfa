namespace EVMETOR.BaseFW.UControl
{
    partial class UCDateTime
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dtpDateTime = new System.Windows.Forms.DateTimePicker();
            this.lbText = new LabelEx(this.components);
            this.SuspendLayout();
            // 
            // dtpDateTime
            // 
            this.dtpDateTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dtpDateTime.Location = new System.Drawing.Point(64, 9);
            this.dtpDateTime.Name = "dtpDateTime";
            this.dtpDateTime.Size = new System.Drawing.Size(120, 21);
            this.dtpDateTime.TabIndex = 1;
            // 
            // lbText
            // 
            this.lbText.AutoSize = true;
            this.lbText.Location = new System.Drawing.Point(4, 14);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(70, 12);
            this.lbText.TabIndex = 2;
            this.lbText.Text = "labelEx1";
            // 
            // UCDateTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbText);
            this.Controls.Add(this.dtpDateTime);
            this.Name = "UCDateTime";
            this.Size = new System.Drawing.Size(198, 41);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DateTimePicker dtpDateTime;
        private LabelEx lbText;
    }
}
