using System.ComponentModel;
using System.Windows.Forms;

namespace EVMETOR.albeLix.UIControl
{
    /// <summary>
    /// 可限制输入内容的文本框
    /// </summary>
    public class TextBoxEx : TextBox
    {
        public TextBoxEx()
        {
        }

        public TextBoxEx(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// 输入类型：0 不限；1 整数；2、10 数值（可带一个小数点）
        /// </summary>
        [DefaultValue(0)]
        public int TextType { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (TextType != 0 && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                // 数值类型只允许输入一个小数点
                bool point = e.KeyChar == '.' && TextType != 1 && !Text.Remove(SelectionStart, SelectionLength).Contains(".");
                e.Handled = !point;
            }
            base.OnKeyPress(e);
        }
    }
}
