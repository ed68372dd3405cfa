using System.Drawing;
using System.Windows.Forms;

namespace daldevan
{
    /// <summary>
    /// 提示框：Show 确定；ShowYesNo 是/否
    /// </summary>
    public class MsgBox : Form
    {
        private MsgBox(string text, bool yesNo)
        {
            Text = Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ClientSize = new Size(360, 150);
            Controls.Add(new Label { Text = text, Location = new Point(12, 12), Size = new Size(336, 90) });
            Button first = new Button { Text = yesNo ? "是(&Y)" : "确定", DialogResult = yesNo ? DialogResult.Yes : DialogResult.OK, Location = new Point(yesNo ? 180 : 268, 112) };
            Controls.Add(first);
            AcceptButton = first;
            if (yesNo)
            {
                Button no = new Button { Text = "否(&N)", DialogResult = DialogResult.No, Location = new Point(268, 112) };
                Controls.Add(no);
                CancelButton = no;
            }
        }

        public static DialogResult Show(string text)
        {
            using (MsgBox box = new MsgBox(text, false)) return box.ShowDialog();
        }

        public static DialogResult ShowYesNo(string text)
        {
            using (MsgBox box = new MsgBox(text, true)) return box.ShowDialog();
        }
    }
}
