/*
 * Borderless base window for the setup screens that draws its own title band and close image, adds
 * a system drop shadow and lets the user drag the window by the band. The constructor builds the
 * controls, ORs the shadow flag into the window class style and sets the title from SetupConfig.
 * Load then centers the form on the primary screen's working area. The title panel's MouseDown
 * handler records _locationPoint and its MouseMove handler reads it back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Setup {
    public class FrmBase : Form {
        /// <summary>
        /// 带系统阴影
        /// </summary>
        private const int CS_DropSHADOW = 131072;
        /// <summary>
        /// 窗口类样式索引
        /// </summary>
        private const int GCL_STYLE = (-26);
        /// <summary>
        /// 用于窗体移动
        /// </summary>
        private Point _locationPoint;

        // 设置带系统阴影
        [DllImport("user32.dll", EntryPoint = "SetClassLong", CharSet = CharSet.Auto)]
        public extern static int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);
        // 设置带系统阴影
        [DllImport("user32.dll", EntryPoint = "GetClassLong", CharSet = CharSet.Auto)]
        public extern static int GetClassLong(IntPtr hwnd, int nIndex);

        private Label lblTitle;
        private Panel pnlTitle;
        protected PictureBox picCloser;
        private IContainer components = null;

        public FrmBase() {
            InitializeComponent();
            this.Load += new EventHandler(FrmBase_Load);
            // 阴影设置
            SetClassLong(this.Handle, GCL_STYLE, GetClassLong(this.Handle, GCL_STYLE) | CS_DropSHADOW);
            this.Text = SetupConfig.AppName + SetupConfig.Version;
            lblTitle.Text = SetupConfig.AppName + SetupConfig.Version;
            // Falls back to a fixed name when the combined config values are empty or blank; the
            // form Text keeps the blank value.
            if (lblTitle.Text.Trim() == "") {
                lblTitle.Text = "示例科技有限公司";
            }
        }

        //窗体居中
        private void FrmBase_Load(object sender, EventArgs e) {
            int w = Screen.PrimaryScreen.WorkingArea.Width;
            int h = Screen.PrimaryScreen.WorkingArea.Height;
            // Integer division, e.g. a 1920x1040 working area and a 744x461 form give a location
            // of (588, 289).
            this.Location = new Point((w - this.Width) / 2, (h - this.Height) / 2);
        }

        private void picCloser_MouseHover(object sender, EventArgs e) {
            picCloser.Image = global::Setup.Properties.Resources.Close_hover;
        }

        private void picCloser_Click(object sender, EventArgs e) {
            // Ends the whole process with exit code 0, not only this form, so no DialogResult
            // reaches whoever opened it.
            Environment.Exit(0);
        }

        private void picCloser_MouseLeave(object sender, EventArgs e) {
            picCloser.Image = global::Setup.Properties.Resources.Close;
        }

        private void pnlTitle_MouseMove(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                Point pt = System.Windows.Forms.Control.MousePosition;
                // With no border and the panel docked at the client origin, panel coordinates
                // equal form coordinates; pressing at (30,10) and moving the mouse to screen
                // (500,300) puts the form at (470,290).
                pt.Offset(_locationPoint.X, _locationPoint.Y);
                this.DesktopLocation = pt;
            }
        }

        private void pnlTitle_MouseUp(object sender, MouseEventArgs e) {
            this.Cursor = Cursors.Arrow;
        }

        private void pnlTitle_MouseDown(object sender, MouseEventArgs e) {
            this.Cursor = Cursors.Hand;
            // Stored negated so MouseMove can add it straight to the screen position.
            _locationPoint = new Point(-e.X, -e.Y);
        }

        #region IContainer Dispose
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code

	
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBase));
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picCloser = new System.Windows.Forms.PictureBox();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCloser)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTitle.BackgroundImage")));
            this.pnlTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Controls.Add(this.picCloser);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(744, 118);
            this.pnlTitle.TabIndex = 0;
            this.pnlTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseDown);
            this.pnlTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseMove);
            this.pnlTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseUp);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(26, 30);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(146, 42);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "示例科技";
            // 
            // picCloser
            // 
            this.picCloser.BackColor = System.Drawing.Color.Transparent;
            this.picCloser.Image = global::Setup.Properties.Resources.Close;
            this.picCloser.Location = new System.Drawing.Point(718, 0);
            this.picCloser.Name = "picCloser";
            this.picCloser.Size = new System.Drawing.Size(25, 25);
            this.picCloser.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCloser.TabIndex = 0;
            this.picCloser.TabStop = false;
            this.picCloser.Click += new System.EventHandler(this.picCloser_Click);
            this.picCloser.MouseLeave += new System.EventHandler(this.picCloser_MouseLeave);
            this.picCloser.MouseHover += new System.EventHandler(this.picCloser_MouseHover);
            // 
            // FrmBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(744, 461);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCloser)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
