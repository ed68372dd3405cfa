using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace daldevan
{
    /// <summary>
    /// 带边框的面板：外框 BorderColor，内框 BorderColorAss
    /// </summary>
    public class PanelFrameEx : Panel
    {
        public PanelFrameEx(IContainer container)
        {
            container.Add(this);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public Color BorderColor { get; set; }

        public Color BorderColorAss { get; set; }

        public bool ShowBorder { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!ShowBorder) return;
            using (Pen outer = new Pen(BorderColor))
            using (Pen inner = new Pen(BorderColorAss))
            {
                e.Graphics.DrawRectangle(outer, 0, 0, Width - 1, Height - 1);
                e.Graphics.DrawRectangle(inner, 1, 1, Width - 3, Height - 3);
            }
        }
    }
}
