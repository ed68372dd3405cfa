using System;
using System.Windows.Forms;
using EVMETOR.AutoMess_SOLDABEX.BLL;

namespace EVMETOR.AutoMess_SOLDABEX.FRM
{
    /// <summary>
    /// The handlers the designer of SendSetting wires: save, the test message, the connection
    /// explanation, the basic-message run and the drag of the borderless window. A rule's check
    /// box and the separator lines need nothing on change; SaveSetting reads the boxes.
    /// </summary>
    public partial class SendSetting : Form
    {
        private void btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                SaveSetting();
                MessageBox.Show("保存成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存异常，原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 发送测试信息 to the number typed, through the gateway set up.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtNoteTitle.Text.Trim()))
            {
                MessageBox.Show("发送主题不能为空！");
                txtNoteTitle.Focus();
                return;
            }
            if (!AutoSendMsg.IsValidMobileNo(txtNotePhone.Text.Trim()))
            {
                MessageBox.Show("请输入正确的手机号码！");
                txtNotePhone.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtNoteContent.Text.Trim()))
            {
                MessageBox.Show("发送内容不能为空！");
                txtNoteContent.Focus();
                return;
            }
            try
            {
                string strResult;
                new SendMessage().SendMessageByJxt(txtNoteContent.Text, txtNotePhone.Text, out strResult);
                MessageBox.Show(strResult);
            }
            catch (Exception ex)
            {
                MessageBox.Show("发送失败，请检查网络连接是否通畅！" + ex.Message);
            }
        }

        /// <summary>
        /// 连接信息及说明.
        /// </summary>
        private void label121_Click(object sender, EventArgs e)
        {
            new ExplainFrm().ShowDialog(this);
        }

        /// <summary>
        /// 支持的短信类型范围: the gateways the sending code speaks.
        /// </summary>
        private void labupportmsg_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, "支持的短信接口：吉信通、久宁短信", "支持的短信类型范围");
        }

        /// <summary>
        /// 立即生成基础信息 (pr_messing_send_data).
        /// </summary>
        private void buttonEx1_Click(object sender, EventArgs e)
        {
            string messing;
            if (bllDataOfSqlServer.CreateBasicsMessing(out messing))
                MessageBox.Show("基础信息生成成功！");
            else
                MessageBox.Show("基础信息生成失败：" + messing);
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            beginMove = true;
            currentXPosition = Control.MousePosition.X;
            currentYPosition = Control.MousePosition.Y;
        }

        private void FormMain_MouseMove(object sender, MouseEventArgs e)
        {
            if (beginMove)
            {
                Left += Control.MousePosition.X - currentXPosition;
                Top += Control.MousePosition.Y - currentYPosition;
                currentXPosition = Control.MousePosition.X;
                currentYPosition = Control.MousePosition.Y;
            }
        }

        private void FormMain_MouseUp(object sender, MouseEventArgs e)
        {
            beginMove = false;
        }

        private void SendSetting_MouseLeave(object sender, EventArgs e)
        {
            beginMove = false;
        }

        private void FormMain_Click(object sender, EventArgs e) { }
        private void cbx1_CheckedChanged(object sender, EventArgs e) { }
        private void cbx2_CheckedChanged(object sender, EventArgs e) { }
        private void cbx3_CheckedChanged(object sender, EventArgs e) { }
        private void cbx4_CheckedChanged(object sender, EventArgs e) { }
        private void cbx5_CheckedChanged(object sender, EventArgs e) { }
        private void cbx6_CheckedChanged(object sender, EventArgs e) { }
        private void cbx7_CheckedChanged(object sender, EventArgs e) { }
        private void cbx8_CheckedChanged(object sender, EventArgs e) { }
        private void cbx9_CheckedChanged(object sender, EventArgs e) { }
        private void cbx10_CheckedChanged(object sender, EventArgs e) { }
        private void cbx15_CheckedChanged(object sender, EventArgs e) { }
        private void label1_Click(object sender, EventArgs e) { }
        private void label2_Click(object sender, EventArgs e) { }
        private void label8_Click(object sender, EventArgs e) { }
        private void lable9_Click(object sender, EventArgs e) { }
        private void label11_Click(object sender, EventArgs e) { }
        private void label15_Click(object sender, EventArgs e) { }
        private void label17_Click(object sender, EventArgs e) { }
        private void label19_Click(object sender, EventArgs e) { }
        private void label96_Click(object sender, EventArgs e) { }
    }
}
