using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EVMETOR.AutoMess_SOLDABEX.UI
{
    /// <summary>
    /// The flat button of the borderless screens; BaseFont is the font it shows its text in.
    /// </summary>
    public class ButtonEx : Button
    {
        public ButtonEx()
        {
        }

        public ButtonEx(IContainer container)
        {
            container.Add(this);
        }

        public Font BaseFont
        {
            get { return Font; }
            set { Font = value; }
        }
    }
}
