/*
 * Handles events for the AutoSendMsg form. Key-press filters check each keystroke against the text
 * it would produce. A send button sends one test SMS through SendMessage after checking the
 * fields. Other code loads customer names from the registry into comboBox1, fills the product list
 * from EProducts, and opens frmSelectMsg from a row of buttons, copying the returned template text
 * into a box. Shared state lives in GlobalVar: GetCoustName reads AppCode, GuId and CustomerName,
 * and comboBox1_SelectedIndexChanged writes CustomerName back and shows it in the window title.
 * The key filters share _byteCount as a byte cap measured with Encoding.Default.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Web.UI.WebControls;
using EVMETOR.AutoMess_SOLDABEX.BLL;
using EVMETOR.AutoMess_SOLDABEX.Model;
using EVMETOR.AutoMess_SOLDABEX.Comm;

namespace EVMETOR.AutoMess_SOLDABEX
{
    public partial class AutoSendMsg : Form
    {
        /// <summary>
        /// 限制输入的长度,监控的位数的总额不可超过12位
        /// </summary>
        private void txt6_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Builds the text the box would hold if this key were accepted: the part before the
            // caret, then the typed character, then the part after any selection, so a selected
            // range counts as replaced. E.g. text "12.5" with the "2" selected and '9' typed gives
            // "1" + "9" + ".5" = "19.5".
            string txt = txt6.Text.Substring(0, txt6.SelectionStart) + e.KeyChar.ToString() +
                            txt6.Text.Substring(txt6.SelectionStart + txt6.SelectionLength, txt6.Text.Length - txt6.SelectionStart - txt6.SelectionLength);
            // The cap counts bytes under Encoding.Default, not characters. Backspace is exempt, so
            // an over-long value can still be shortened.
            if (e.KeyChar != (int)Keys.Back && Encoding.Default.GetByteCount(txt) > _byteCount)
            {
                //限制输入的文字个数
                e.Handled = true;
                return;
            }
            // Backspace skips every check below. At this point txt holds the backspace character
            // itself, which the patterns below would reject.
            if (e.KeyChar == (int)Keys.Back)
                return;
            // Any character code above 0x80 is refused, which keeps input in the ASCII range.
            if (e.KeyChar > 0x80)  //限制只能输入ASC码
            {
                e.Handled = true;
                return;
            }
            switch (e.KeyChar)
            {
                // A dot is checked only for how many dots there are, not against the digit pattern
                // in the default branch.
                case '.':
                    {
                        // A dot typed into an otherwise empty result, so that txt is exactly ".",
                        // is refused.
                        if (txt == e.KeyChar.ToString())
                            e.Handled = true;
                        //只允许输入一个小数点
                        int index = txt.IndexOf(".");

                        if (index >= 0)
                        {
                            // A second dot after the first one marks the key handled, so the value
                            // keeps at most one decimal point.
                            if (txt.IndexOf(".", index + 1) > 0)
                            {
                                e.Handled = true;
                            }
                        }
                        break;
                    }
                default:
                    {

                        // Allows up to 12 integer digits and, optionally, a dot followed by up to
                        // 4 digits. E.g. "123.4567" passes, while one more digit gives
                        // "123.45678", which fails, so the key is dropped. Letters and control
                        // keys other than backspace also fail here, because their character ends
                        // up inside txt.
                        Match m = Regex.Match(txt, @"^(\d{0,12})(\.\d{0,4})?$");  //小数点后最多4位
                        if (!m.Success)
                            e.Handled = true;
                    }
                    break;
            }

        }
        /// <summary>
        /// Runs the same first checks as txt6_KeyPress: the prospective text, the byte cap,
        /// backspace passed through, and ASCII only. The whole result must then be digits. Since
        /// characters above 0x80 are already refused, \d here matches only 0-9.
        /// </summary>
        private void txtMoblie_KeyPress(object sender, KeyPressEventArgs e)
        {
            string txt = txtMoblie.Text.Substring(0, txtMoblie.SelectionStart) + e.KeyChar.ToString() +
                txtMoblie.Text.Substring(txtMoblie.SelectionStart + txtMoblie.SelectionLength, txtMoblie.Text.Length - txtMoblie.SelectionStart - txtMoblie.SelectionLength);
            if (e.KeyChar != (int)Keys.Back && Encoding.Default.GetByteCount(txt) > _byteCount)
            {
                //限制输入的文字个数
                e.Handled = true;
                return;
            }
            if (e.KeyChar == (int)Keys.Back)
                return;
            if (e.KeyChar > 0x80)  //限制只能输入ASC码
            {
                e.Handled = true;
                return;
            }
            Match m = Regex.Match(txt, @"^\d+$");
            if (!m.Success)
                e.Handled = true;
        }
        /// <summary>
        /// Uses the same filter as txtMoblie_KeyPress, applied to the interval box: digits only,
        /// within the byte cap.
        /// </summary>
        private void txtInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            string txt = txtInterval.Text.Substring(0, txtInterval.SelectionStart) + e.KeyChar.ToString() +
                txtInterval.Text.Substring(txtInterval.SelectionStart + txtInterval.SelectionLength, txtInterval.Text.Length - txtInterval.SelectionStart - txtInterval.SelectionLength);
            if (e.KeyChar != (int)Keys.Back && Encoding.Default.GetByteCount(txt) > _byteCount)
            {
                //限制输入的文字个数
                e.Handled = true;
                return;
            }
            if (e.KeyChar == (int)Keys.Back)
                return;
            if (e.KeyChar > 0x80)  //限制只能输入ASC码
            {
                e.Handled = true;
                return;
            }
            Match m = Regex.Match(txt, @"^\d+$");
            if (!m.Success)
                e.Handled = true;
        }

        //测试接口向手机发送短信
        private void btnSend_Click(object sender, EventArgs e)
        {
            // Checks run in the order title, phone, content. The first failure shows a message,
            // moves focus to that field and returns, so later fields are not checked.
            if (string.IsNullOrEmpty(txtNoteTitle.Text.Trim()))
            {
                MessageBox.Show("发送主题不能为空！");
                txtNoteTitle.Focus();
                return;
            }
            if (!IsValidMobileNo(txtNotePhone.Text.Trim()))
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

            // Phone and content are passed on untrimmed, even though the checks above tested
            // trimmed copies.
            string Mobile = txtNotePhone.Text.ToString();
            string strContent = txtNoteContent.Text.ToString();
            string strResult = string.Empty;

            try
            {
                // SendMessageByJxt reports its outcome through the out string, which is shown
                // as-is. Only an exception reaches the failure message below.
                SendMessage _SendMessage = new SendMessage();
                _SendMessage.SendMessageByJxt(strContent, Mobile, out strResult);
                MessageBox.Show(strResult);
            }
            catch (Exception ex)
            {
                // Every exception, whatever its cause, is shown with the same network hint
                // followed by the exception text.
                MessageBox.Show("发送失败，请检查网络连接是否通畅！" + ex.Message);
            }
        }
        /// <summary>
        /// 判断手机号码是否正确的规则：以1开头，
        /// 第二位必须是3/5/7/8/9，其后至少为9位数字
        /// </summary> 
        /// <param name="MobileNo">要判断的手机号码</param> 
        /// <returns>如果这个号码是手机号码的话返回true,否则返回false</returns> 
        public static bool IsValidMobileNo(string MobileNo)
        {
            // Example: "13812345678" matches as a 1, a 3, then nine digits. The pattern is
            // anchored only at the start, so nothing after the matched prefix is examined.
            return Regex.IsMatch(MobileNo, @"^[1]+[3,5,7,8,9]+\d{9}");  //验证手机号搜索：\d表示数字,更精简一点的表示方法[0-9]

        }
        //设置远程服务器
        private void btnSet_Click(object sender, EventArgs e)
        {
            // Only reveals the customer selector and its label; GetCoustName fills the list.
            comboBox1.Visible = true;
            label27.Visible = true;
        }

        #region 发送信息


        /// <summary>
        /// Only digits and backspace get through. Every other key, other control keys included, is
        /// dropped.
        /// </summary>
        private void txtNotePhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 判断字符。这个字符不是数字或控制字符 返回（即不允许输入）
            if (!char.IsNumber(e.KeyChar) && (e.KeyChar != '\b'))
                e.Handled = true;
            else
                e.Handled = false;
        }

        #endregion


        #region 客户名称
        /// <summary>
        /// 获取客户名称
        /// </summary>
        private void GetCoustName()
        {
            // The list is rebuilt from scratch on each call, so repeated calls do not add
            // duplicate names.
            comboBox1.Items.Clear();
            string RegpathSS = "";
            string RegpathSS4 = string.Empty;
            string CustName = "";
            #region 32Win2000 32_Xp  64Win7  64_Xp  32  64
            string Path = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\EVMETOR\\eShop\\5.0\\";

            // All four product subkey lists are read up front, though only the list matching
            // GlobalVar.AppCode is used below.
            List<string> list = SIRegEditor.GetRegistrySubList(Path);
            string PathWeight = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\EVMETOR\\eWeight\\5.0\\";

            List<string> listWeight = SIRegEditor.GetRegistrySubList(PathWeight);
            string PathBeauty = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\EVMETOR\eBeauty\5.5\";

            List<string> listBeauty = SIRegEditor.GetRegistrySubList(PathBeauty);
            string PathBaby = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\EVMETOR\BrinoRia6\6.0\";

            List<string> listBaby = SIRegEditor.GetRegistrySubList(PathBaby);



            //商品版本1
            GlobalVar.GuId = SIXmlEditor.GetXmlNode(Application.StartupPath + "\\" + GlobalVar.DataConfigFile, GlobalVar.key, "GuId", "");
            // GuId comes from the XML config file next to the executable. The uninstall key named
            // after it is the base path that each candidate suffix is added to.
            RegpathSS = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + GlobalVar.GuId;
            // A 64-bit process, with 8-byte pointers, looks for the uninstall entries under
            // Wow6432Node instead.
            if (IntPtr.Size == 8)
            {
                RegpathSS = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + GlobalVar.GuId;
            }
            //获取商行版本
            if (GlobalVar.AppCode.ToLower() == "eshop5" || GlobalVar.AppCode.ToLower() == "soldabex11")
            {
                #region

                {

                    for (int i = 0; i < list.Count; i++)
                    {
                        // Each subkey name is added as ".{name}" after the GuId, e.g. subkey "A"
                        // gives a path ending in GuId + ".{A}". Only entries that hold a
                        // CustomerName value add a name to the list.
                        RegpathSS4 = RegpathSS + ".{" + list[i] + "}";
                        if (SIRegEditor.IsRegKeyExists(RegpathSS4, "CustomerName"))
                        {
                            CustName = SIRegEditor.GetRegistryKey(RegpathSS4, "CustomerName", " ");
                            comboBox1.Items.Add(CustName);
                        }
                    }
                }

                #endregion
            }
            else
                //获取电秤注册表
                if (GlobalVar.AppCode.ToLower() == "eweight5")
                {
                    #region

                    {

                        // The weight, beauty and baby branches repeat this lookup with their own
                        // subkey lists. The beauty branch compares AppCode with
                        // Constant.ehop_EBEAUTY5_5_DB_Name instead of a literal.
                        for (int i = 0; i < listWeight.Count; i++)
                        {
                            RegpathSS4 = RegpathSS + ".{" + listWeight[i] + "}";
                            if (SIRegEditor.IsRegKeyExists(RegpathSS4, "CustomerName"))
                            {
                                CustName = SIRegEditor.GetRegistryKey(RegpathSS4, "CustomerName", " ");
                                comboBox1.Items.Add(CustName);
                            }
                        }
                    }

                    #endregion
                }
                else
                    //获取电美容注册表
                    if (GlobalVar.AppCode.ToLower() == Constant.ehop_EBEAUTY5_5_DB_Name)
                    {
                        #region

                        {

                            for (int i = 0; i < listBeauty.Count; i++)
                            {
                                RegpathSS4 = RegpathSS + ".{" + listBeauty[i] + "}";
                                if (SIRegEditor.IsRegKeyExists(RegpathSS4, "CustomerName"))
                                {
                                    CustName = SIRegEditor.GetRegistryKey(RegpathSS4, "CustomerName", " ");
                                    comboBox1.Items.Add(CustName);
                                }
                            }
                        }

                        #endregion
                    }
                    else
                        //获取婴儿版本注册表
                        if (GlobalVar.AppCode.ToLower() == "brinoria6")
                        {
                            #region

                            for (int i = 0; i < listBaby.Count; i++)
                            {
                                RegpathSS4 = RegpathSS + ".{" + listBaby[i] + "}";
                                if (SIRegEditor.IsRegKeyExists(RegpathSS4, "CustomerName"))
                                {
                                    CustName = SIRegEditor.GetRegistryKey(RegpathSS4, "CustomerName", " ");
                                    comboBox1.Items.Add(CustName);
                                }
                            }
                            //如界面正确客户名称，则匹配到该客户名称
                            if (comboBox1.Items.Count > 0 && !string.IsNullOrEmpty(GlobalVar.CustomerName) && comboBox1.Items.Contains(GlobalVar.CustomerName))
                            {
                                // Only this branch preselects a name inside the loop. The Contains
                                // check above needs an exact match, while this loop compares
                                // upper-cased text, and the last matching index wins.
                                for (int i = 0; i < comboBox1.Items.Count; i++)
                                {
                                    if (comboBox1.Items[i].ToString().ToUpper() == GlobalVar.CustomerName.ToUpper())
                                    {
                                        comboBox1.SelectedIndex = i;
                                    }
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            #region


                            // Fallback for any other AppCode: it tries ten keys made by adding the
                            // digits 0 to 9 and a closing brace straight onto the base path, with
                            // no dot or opening brace.
                            for (int i = 0; i < 10; i++)
                            {
                                RegpathSS4 = RegpathSS + i.ToString() + "}";
                                if (SIRegEditor.IsRegKeyExists(RegpathSS4, "CustomerName"))
                                {
                                    CustName = SIRegEditor.GetRegistryKey(RegpathSS4, "CustomerName", " ");
                                    comboBox1.Items.Add(CustName);
                                }
                            }
                            #endregion
                        }
            comboBox1.Visible = true;
            label27.Visible = true;
            // A non-empty current customer is selected and the selector is locked. Setting
            // SelectedItem changes the selection, which raises SelectedIndexChanged; if
            // comboBox1_SelectedIndexChanged is attached, it writes the name back to GlobalVar and
            // the title.
            if (GlobalVar.CustomerName != "")
            {
                comboBox1.SelectedItem = GlobalVar.CustomerName;
                comboBox1.Enabled = false;
            }
            #endregion

        }

        /// <summary>
        /// 初始化产品下拉列表
        /// </summary>
        private void InitSelectList()
        {
            // Each EProducts member becomes a ListItem whose text is the member's description and
            // whose value is its integer as a string.
            ArrayList listType = new ArrayList();
            foreach (int i in Enum.GetValues(typeof(EProducts)))
            {
                ListItem li = new ListItem(EnumHelper.GetEnumDescription((EProducts)i), i.ToString());
                listType.Add(li);

            }
            // Items are cleared before the bind; after DataSource is set, the combo shows the
            // ArrayList contents.
            cbbAppName.Items.Clear();
            this.cbbAppName.DataSource = listType;

            // ProductId is used as a list position, not an enum value, so it picks the member at
            // that position in Enum.GetValues order, which sorts by numeric value. E.g. ProductId
            // 0 selects the lowest-valued product.
            this.cbbAppName.SelectedIndex = GlobalVar.ProductId;
        }
        /// <summary>
        /// 下拉菜单的更改
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Every selection change, including one made in code, becomes the global current
            // customer and is shown in the window title.
            GlobalVar.CustomerName = comboBox1.Text;
            this.Text = "微信通，当前客户[" + GlobalVar.CustomerName + "]";

        }
        #endregion

        #region 延迟设置

        private bool IsMultiline()
        {
            string startPath = Application.StartupPath.Trim();
            // Returns true when the startup folder path contains any of these markers. Contains
            // compares case-sensitively, so the same letters in lower case do not match.
            return startPath.Contains("BF") || startPath.Contains("ES") || startPath.Contains("EW") || startPath.Contains("ALBELIX") || startPath.Contains("WT") || startPath.Contains("EY") || startPath.Contains("EF");
        }

        private void btnjici_Click(object sender, EventArgs e)
        {
            // Each click opens a new frmSelectMsg modally and subscribes before ShowDialog, so a
            // DataArrivalEvent raised while the dialog is open fills txtjici1. A new instance each
            // time means handlers never pile up on one dialog.
            frmSelectMsg input = new frmSelectMsg();
            input.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_DataArrivalEventjici);
            input.ShowDialog();
        }
        private void frmInput_DataArrivalEventjici(string msg)
        {
            txtjici1.Text = msg;
        }

        /// <summary>
        /// From here on, each button and handler pair follows the btnjici_Click pattern. Only the
        /// text box that receives the chosen message differs.
        /// </summary>
        private void btnjicicz_Click(object sender, EventArgs e)
        {
            frmSelectMsg input = new frmSelectMsg();
            input.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_DataArrivalEventjicicz);
            input.ShowDialog();
        }
        private void frmInput_DataArrivalEventjicicz(string msg)
        {
            txtjicicz.Text = msg;
        }

        private void btnfanli_Click(object sender, EventArgs e)
        {
            frmSelectMsg input = new frmSelectMsg();
            input.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_DataArrivalEventfanli);
            input.ShowDialog();
        }
        private void frmInput_DataArrivalEventfanli(string msg)
        {
            txtfanli.Text = msg;
        }

        private void btnEdit13_Click(object sender, EventArgs e)
        {
            frmSelectMsg input = new frmSelectMsg();
            input.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_DataArrivalEvent13);
            input.ShowDialog();
        }
        private void frmInput_DataArrivalEvent13(string msg)
        {
            txtEdit13.Text = msg;
        }

        private void btnjc_Click(object sender, EventArgs e)
        {
            frmSelectMsg input = new frmSelectMsg();
            input.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_DataArrivalEventjc);
            input.ShowDialog();
        }
        private void frmInput_DataArrivalEventjc(string msg)
        {
            txtjc.Text = msg;
        }
        private void btnqh_Click(object sender, EventArgs e)
        {
            frmSelectMsg input = new frmSelectMsg();
            input.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_DataArrivalEventqh);
            input.ShowDialog();
        }
        private void frmInput_DataArrivalEventqh(string msg)
        {
            txtqh.Text = msg;
        }

        private void btnth_Click(object sender, System.EventArgs e)
        {
            frmSelectMsg input = new frmSelectMsg();
            input.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_DataArrivalEventth);
            input.ShowDialog();
        }
        private void frmInput_DataArrivalEventth(string msg)
        {
            txtth.Text = msg;
        }
        //微信短信模块切换
        private void rdoMessWX_CheckedChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.RadioButton rdo = sender as System.Windows.Forms.RadioButton;
            // Shows the WeChat-only option only while the sender is rdoMessWX and it is checked.
            // In every other case the option is hidden and also unchecked, so it cannot stay set
            // while out of sight.
            if (rdo.Checked && rdo.Name == "rdoMessWX")
            {
                cbOnlySendWx.Visible = true;
            }
            else
            {
                cbOnlySendWx.Visible = false;
                cbOnlySendWx.Checked = false;
            }
        }

        //VIP等级变动预警
        private void btnVipGrade_Click(object sender, EventArgs e)
        {
            // The VIP warning and birthday buttons below use the same dialog pattern, each feeding
            // its own content box.
            frmSelectMsg input = new frmSelectMsg();
            input.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_DataArrivalEventvipGrade);
            input.ShowDialog();
        }
        private void frmInput_DataArrivalEventvipGrade(string msg)
        {
            txtVipGrade.Text = msg;
        }

        //VIP储值过期预警
        private void btnVipStoredExpireWarn_Click(object sender, EventArgs e)
        {
            frmSelectMsg input = new frmSelectMsg();
            input.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_DataArrivalEventVipStoredExpireWarnContent);
            input.ShowDialog();
        }
        private void frmInput_DataArrivalEventVipStoredExpireWarnContent(string msg)
        {
            txtVipStoredExpireWarnContent.Text = msg;
        }

        //VIP积分变动预警
        private void btnBonusPoints_Click(object sender, EventArgs e)
        {
            frmSelectMsg input = new frmSelectMsg();
            input.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_DataArrivalEventBonusPointsContent);
            input.ShowDialog();
        }
        private void frmInput_DataArrivalEventBonusPointsContent(string msg)
        {
            txtBonusPointsContent.Text = msg;
        }

        //VIP扣费方案通知
        private void btnVipfaplan_Click(object sender, EventArgs e)
        {
            frmSelectMsg input = new frmSelectMsg();
            input.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_DataArrivalEventVipfaplan);
            input.ShowDialog();
        }
        private void frmInput_DataArrivalEventVipfaplan(string msg)
        {
            txtVipfaplan.Text = msg;
        }

        //会员生日短信
        private void btnPlusBirthdayContent_Click(object sender, EventArgs e)
        {
            frmSelectMsg input = new frmSelectMsg();
            input.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_DataArrivalEventPlus);
            input.ShowDialog();
        }
        private void frmInput_DataArrivalEventPlus(string msg)
        {
            txtPlusBirthdayContent.Text = msg;
        }


        #endregion

        /// <summary>
        /// Left empty: entering the group box or clicking the tab does nothing.
        /// </summary>
        private void gbxVipConsumption_Enter(object sender, EventArgs e)
        {

        }

        private void tabVipSetting_Click(object sender, EventArgs e)
        {

        }
    }
}
