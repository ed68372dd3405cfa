/*
 * Provides a common base window with the application title and icon, no caption buttons, no
 * taskbar entry and a light grey-blue background. Rounded corners come from two handlers working
 * together. Resize clips the window Region to a rounded rectangle of radius 12. Paint then strokes
 * a slightly inset rounded outline in the background colour with an 8-pixel pen, covering the
 * jagged clipped edge.
 */
namespace EVMETOR.DownLoad.UI
{
    using EVMETOR.DownLoad.Properties;
    using EVMETOR.DownLoad.Sys;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class FrmBase : Form
    {
        private IContainer components;

        public FrmBase()
        {
            this.InitializeComponent();
            base.Text = RetailGlobal.AppTitle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.ControlBox = false;
            base.Icon = Resources.Main64;
            this.BackColor = Color.FromArgb(0xe0, 0xe3, 0xe8);
            base.ShowInTaskbar = false;
        }

        private void FrmBase_Load(object sender, EventArgs e)
        {
            try
            {
                // Re-reads AppTitle at load, so a title set after construction still appears.
                base.Text = RetailGlobal.AppTitle;
            }
            catch (Exception exception)
            {
                exception.Message.ToString();
            }
        }

        private void FrmBase_Paint(object sender, PaintEventArgs e)
        {
            Color color = Color.FromArgb(0xe0, 0xe3, 0xe8);
            Pen pen = new Pen(color, 8f);
            Rectangle rc = base.ClientRectangle;
            // Insets the outline, e.g. a 293x157 client becomes (3, 4, 287, 151), keeping the
            // thick pen near the clipped edge.
            rc.X += 3;
            rc.Y += 4;
            rc.Width -= 6;
            rc.Height -= 6;
            GraphicsPath path = GraphicsPathHelper.CreatePath(rc, 12, RoundStyle.All, false);
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.DrawPath(pen, path);
        }

        private void FrmBase_Resize(object sender, EventArgs e)
        {
            Rectangle ClientRectangle = base.ClientRectangle;
            // Recomputed on every resize so the clip follows the new size.
            this.Region = new Region(GraphicsPathHelper.CreatePath(ClientRectangle, 12, RoundStyle.All, false));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x125, 0x9d);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmBase";
            this.Text = "FrmBase";
            base.Load += new EventHandler(this.FrmBase_Load);
            base.Paint += new PaintEventHandler(this.FrmBase_Paint);
            base.Resize += new EventHandler(this.FrmBase_Resize);
            base.ResumeLayout(false);
        }
    }
}
