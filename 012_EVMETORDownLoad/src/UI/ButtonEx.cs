using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EVMETOR.DownLoad.UI
{
    /// <summary>
    /// 圆角按钮：自绘底色和白色文字（窗体里的 ForeColor 为透明）
    /// </summary>
    public class ButtonEx : Button
    {
        public ButtonEx(IContainer container)
        {
            container.Add(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.Clear(Parent != null ? Parent.BackColor : BackColor);
            Color back = !Enabled ? Color.DarkGray : ClientRectangle.Contains(PointToClient(MousePosition)) ? Color.FromArgb(0x2b, 0x7d, 0xbc) : Color.FromArgb(0x3c, 0x8d, 0xd0);
            using (GraphicsPath path = GraphicsPathHelper.CreatePath(ClientRectangle, 8, RoundStyle.All, true))
            using (Brush brush = new SolidBrush(back))
            {
                e.Graphics.FillPath(brush, path);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
