using System;
using System.Drawing;
using System.Windows.Forms;

namespace daldevan
{
    /// <summary>
    /// 数字小键盘：按键输入到窗体当前的文本框（按键本身不取焦点）
    /// </summary>
    public class NumKeyBoard : UserControl
    {
        private const string Keys = "789456123.0←";

        public NumKeyBoard()
        {
            for (int i = 0; i < Keys.Length; i++)
            {
                Label key = new Label
                {
                    Text = Keys[i].ToString(),
                    TextAlign = ContentAlignment.MiddleCenter,
                    BorderStyle = BorderStyle.FixedSingle,
                    BackColor = Color.White,
                    Font = new Font(Font.FontFamily, 14F),
                    Bounds = new Rectangle(4 + i % 3 * 60, 4 + i / 3 * 40, 56, 36)
                };
                key.Click += Key_Click;
                Controls.Add(key);
            }
        }

        private void Key_Click(object sender, EventArgs e)
        {
            Form form = FindForm();
            TextBox box = form == null ? null : form.ActiveControl as TextBox;
            if (box == null || !box.Enabled) return;
            string key = ((Label)sender).Text;
            if (key == "←")
            {
                if (box.SelectionLength == 0 && box.SelectionStart > 0)
                    box.Select(box.SelectionStart - 1, 1);
                box.SelectedText = "";
            }
            else
            {
                box.SelectedText = key;
            }
        }
    }
}
