namespace EVMETOR.albeLix.Analyzer
{
    partial class FrmRegisterIIS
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
            this.btnRegisterIIS = new EVMETOR.albeLix.UIControl.ButtonEx(this.components);
            this.proRegisterIIS = new System.Windows.Forms.ProgressBar();
            this.lblRegisterIIS = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnRegisterIIS
            // 
            this.btnRegisterIIS.ForeColor = System.Drawing.Color.Transparent;
            this.btnRegisterIIS.Location = new System.Drawing.Point(197, 97);
            this.btnRegisterIIS.Name = "btnRegisterIIS";
            this.btnRegisterIIS.Size = new System.Drawing.Size(98, 30);
            this.btnRegisterIIS.TabIndex = 8;
            this.btnRegisterIIS.Text = "注   册";
            this.btnRegisterIIS.UseVisualStyleBackColor = true;
            this.btnRegisterIIS.Click += new System.EventHandler(this.btnRegisterIIS_Click);
            // 
            // proRegisterIIS
            // 
            this.proRegisterIIS.Location = new System.Drawing.Point(12, 55);
            this.proRegisterIIS.Name = "proRegisterIIS";
            this.proRegisterIIS.Size = new System.Drawing.Size(468, 23);
            this.proRegisterIIS.TabIndex = 9;
            // 
            // lblRegisterIIS
            // 
            this.lblRegisterIIS.AutoSize = true;
            this.lblRegisterIIS.ForeColor = System.Drawing.Color.Blue;
            this.lblRegisterIIS.Location = new System.Drawing.Point(12, 40);
            this.lblRegisterIIS.Name = "lblRegisterIIS";
            this.lblRegisterIIS.Size = new System.Drawing.Size(0, 12);
            this.lblRegisterIIS.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(4, 146);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label3.Size = new System.Drawing.Size(443, 18);
            this.label3.TabIndex = 85;
            this.label3.Text = "提示：该功能可以在环境部署时先安装.net Framework后再安装IIS的情况下操作。";
            // 
            // FrmRegisterIIS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 173);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblRegisterIIS);
            this.Controls.Add(this.proRegisterIIS);
            this.Controls.Add(this.btnRegisterIIS);
            this.Name = "FrmRegisterIIS";
            this.Text = "注册IIS";
            this.Controls.SetChildIndex(this.btnRegisterIIS, 0);
            this.Controls.SetChildIndex(this.proRegisterIIS, 0);
            this.Controls.SetChildIndex(this.lblRegisterIIS, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar proRegisterIIS;
        private System.Windows.Forms.Label lblRegisterIIS;
        private EVMETOR.albeLix.UIControl.ButtonEx btnRegisterIIS;
        private System.Windows.Forms.Label label3;






    }
}
