using System.ComponentModel;
using System.Windows.Forms;

namespace EVMETOR.albeLix.UIControl
{
    /// <summary>
    /// 工具窗体使用的面板（双缓冲，背景图切换时不闪烁）
    /// </summary>
    public class PanelEx : Panel
    {
        public PanelEx()
        {
            DoubleBuffered = true;
        }

        public PanelEx(IContainer container) : this()
        {
            container.Add(this);
        }
    }
}
