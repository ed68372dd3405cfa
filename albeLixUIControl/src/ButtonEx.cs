using System.ComponentModel;
using System.Windows.Forms;

namespace EVMETOR.albeLix.UIControl
{
    /// <summary>
    /// 工具窗体使用的按钮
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
    }
}
