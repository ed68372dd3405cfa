/*
 * Holds the settings side of the AutoSendMsg form: it checks message text, turns each
 * checkbox-and-textbox rule into a slash-separated string stored through SIGfunc, and saves the
 * database connection choice to an XML config file. btnSave_Click drives the connection setup. It
 * writes the XML via SaveConfig, calls InitSettings, tests the SQL Server connection, then records
 * the send type and reshapes the tabs through showOrHideOtherTabPage. SaveParam stores every
 * message rule as a "1/" or "0/" enabled flag followed by its fields. Small button handlers open a
 * frmSelectMsg dialog and copy the chosen text into one content box, and KeyPress handlers filter
 * numeric boxes against the byte limit in _byteCount.
 */
using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Data;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using EVMETOR.AutoMess_SOLDABEX.Model;
using System.Text.RegularExpressions;
using System.Text;

namespace EVMETOR.AutoMess_SOLDABEX
{
	public partial class AutoSendMsg : Form
	{
        #region Event handlers

        /// <summary>
        /// Shared Leave handler for the message content boxes. A box's length is checked only while
        /// its own enabling checkbox is ticked, so disabled rules may keep text of any length.
        /// </summary>
        private void txtEdit_Leave(object sender, EventArgs e)
        {
            // Assumes the handler is wired only to TextBox controls; any other sender would make
            // tb null and the Name lookup would throw.
            TextBox tb = sender as TextBox;
            bool contentCheck = false;
            // Maps each content box, by control name, to the checkbox that turns its rule on.
            // Renaming a control in the designer without changing its string here silently drops
            // it to the default branch.
            switch (tb.Name)
            {
                case "txtEdit1":
                    contentCheck = cbx1.Checked;
                    break;
                case "txtEdit2":
                    contentCheck = cbx2.Checked;
                    break;
                case "txtEdit3":
                    contentCheck = cbx3.Checked;
                    break;
                case "txtPlusBirthdayContent":
                    contentCheck = cbxPlusBirthday.Checked;
                    break;
                case "txtEditBabyBirthday":
                    contentCheck = cbBabyBirthday.Checked;
                    break;
                case "txtEdit4":
                    contentCheck = cbx4.Checked;
                    break;
                case "txtEdit5":
                    contentCheck = cbx5.Checked;
                    break;
                case "txtEdit6":
                    contentCheck = cbx6.Checked;
                    break;
                case "txtGift":
                    contentCheck = chbGift.Checked;
                    break;
                case "txtNewCard":
                    contentCheck = chbNewCard.Checked;
                    break;
                case "tbGiftGrand":
                    contentCheck = cbx10.Checked;
                    break;
                case "tbMarkingSend":
                    contentCheck = cbxMarkingSend.Checked;
                    break;
                case "txtVipfaplan":
                    contentCheck = cbxVipfaplan.Checked;
                    break;
                case "txtEditRemainderIntegral":
                    contentCheck = cbxRemainderIntegral.Checked;
                    break;
                case "txtEditVipUseDay":
                    contentCheck = cbxVipUseDay.Checked;
                    break;
                case "txtjc":
                    contentCheck = cbxjc.Checked;
                    break;
                case "txtqh":
                    contentCheck = cbxqh.Checked;
                    break;
                case "txtth":
                    contentCheck = cbxth.Checked;
                    break;
                case "txtVipGrade":
                    contentCheck = cbVipGrade.Checked;
                    break;
                case "txtVipItemInstructions":
                    contentCheck = cbxVipItemInstructions.Checked;
                    break;
                case "txtBonusPointsContent":
                    contentCheck = ckbBonusPoints.Checked;
                    break;
                // Boxes not listed here are never length-checked.
                default:
                    contentCheck = false;
                    break;
            }

            // Counts bytes in the default encoding, not characters. The limit therefore depends on
            // the encoding: under a double-byte code page one Chinese character counts 2. Under
            // UTF-8 one Chinese character counts 3.
            int byteCount = Encoding.Default.GetByteCount(tb.Text);

            // Example: with cbx1 ticked and txtEdit1 at 201 bytes, the warning appears and focus
            // is pulled back. At 200 bytes, or with cbx1 unticked, the box is left without a
            // warning.
            if (contentCheck && byteCount > 200)
            {
                MessageBox.Show("短息内容不能超过200个中文字！");
                tb.Focus();
            }
        }

        /// <summary>
        /// Writes every automatic-message rule to the message parameter store. Most entries take
        /// the form "flag/content" or "flag/threshold/content", where flag is "1" when the rule's
        /// checkbox is ticked and "0" otherwise. Unticked rules keep their text, so a rule can be
        /// switched off and on again without retyping.
        /// </summary>
        private void SaveParam()
        {
            // One try covers every write. If a call throws midway, the parameters already written
            // stay written; this method does not undo them, and the remaining ones are skipped.
            try
            {
                string strJc = string.Empty;
                if (cbxjc.Checked)
                {
                    strJc = "1/" + txtjc.Text.ToString();
                }
                else
                {
                    strJc = "0/" + txtjc.Text.ToString();
                }
                // Trim on the joined string only strips spaces from the start of the flag and the
                // end of the content. Example: ticked, with txtjc "  hi " gives "1/  hi".
                SIGfunc.SetMessSysParm("jc_save", strJc.Trim());

                string strQh = string.Empty;
                if (cbxqh.Checked)
                {
                    strQh = "1/" + txtqh.Text.ToString();
                }
                else
                {
                    strQh = "0/" + txtqh.Text.ToString();
                }
                SIGfunc.SetMessSysParm("qh_save", strQh.Trim());

                string strTh = string.Empty;
                if (cbxth.Checked)
                {
                    strTh = "1/" + txtth.Text.ToString();
                }
                else
                {
                    strTh = "0/" + txtth.Text.ToString();
                }
                SIGfunc.SetMessSysParm("th_save", strTh.Trim());

                string strVipGrade = string.Empty;
                if (cbVipGrade.Checked)
                {
                    strVipGrade = "1/" + this.txtVipGrade.Text.ToString();
                }
                else
                {
                    strVipGrade = "0/" + this.txtVipGrade.Text.ToString();
                }
                SIGfunc.SetMessSysParm("vip_grade", strVipGrade.Trim());

                string strBonusPoints = string.Empty;
                if (ckbBonusPoints.Checked)
                {
                    strBonusPoints = "1/" + this.txtBonusPointsContent.Text.ToString();
                }
                else
                {
                    strBonusPoints = "0/" + this.txtBonusPointsContent.Text.ToString();
                }
                SIGfunc.SetMessSysParm("vip_bonus_points", strBonusPoints.Trim());

                // Three-part rule: txt1 holds the threshold and is trimmed on its own; txtEdit1
                // holds the message text. Example: ticked, "100" and "Thanks" give "1/100/Thanks".
                string username = string.Empty;
                if (cbx1.Checked)
                {
                    username = "1/" + this.txt1.Text.Trim().ToString() + "/" + txtEdit1.Text.ToString();
                }
                else
                {
                    username = "0/" + this.txt1.Text.Trim().ToString() + "/" + txtEdit1.Text.ToString();
                }
                SIGfunc.SetMessSysParm("consumer_auto", username.Trim());


                string consumerJiCi = string.Empty;
                if (cbxjici.Checked)
                {
                    consumerJiCi = "1/" + this.txtjici.Text.Trim().ToString() + "/" + txtjici1.Text.ToString();
                }
                else
                {
                    consumerJiCi = "0/" + this.txtjici.Text.Trim().ToString() + "/" + txtjici1.Text.ToString();
                }
                SIGfunc.SetMessSysParm("consumer_jici", consumerJiCi.Trim());

                string strPassword = string.Empty;
                if (cbx2.Checked)
                {
                    strPassword = "1/" + this.txtEdit2.Text.ToString();
                }
                else
                {
                    strPassword = "0/" + this.txtEdit2.Text.ToString();
                }
                SIGfunc.SetMessSysParm("savecard_pay", strPassword.Trim());


                string giftgrand = string.Empty;
                if (cbx10.Checked)
                {
                    giftgrand = "1/" + this.tbGiftGrand.Text.ToString();
                }
                else
                {
                    giftgrand = "0/" + this.tbGiftGrand.Text.ToString();
                }
                SIGfunc.SetMessSysParm("gift_grant", giftgrand.Trim());


                //精准发送限时
                string strMarkingSend = string.Empty;
                if (this.cbxMarkingSend.Checked)
                {
                    strMarkingSend = "1/" + this.tbMarkingSend.Text.ToString();
                }
                else
                {
                    strMarkingSend = "0/" + this.tbMarkingSend.Text.ToString();
                }
                // The marking_send entry is written only when IsVafunc19on() returns true.
                // Otherwise the stored value is left as it was, whatever the checkbox shows.
                if (this.IsVafunc19on())
                {
                    SIGfunc.SetMessSysParm("marking_send", strMarkingSend.Trim());
                }


                string strVipFaPlan = string.Empty;
                if (cbxVipfaplan.Checked)
                {
                    strVipFaPlan = "1/" + this.txtVipfaplan.Text.ToString();
                }
                else
                {
                    strVipFaPlan = "0/" + this.txtVipfaplan.Text.ToString();
                }
                SIGfunc.SetMessSysParm("vip_faplan", strVipFaPlan.Trim());


                string strVipPassword = string.Empty;
                if (cbx3.Checked)
                {
                    strVipPassword = "1/" + this.txt3.Text.ToString() + "/" + txtEdit3.Text.ToString();
                }
                else
                {
                    strVipPassword = "0/" + this.txt3.Text.ToString() + "/" + txtEdit3.Text.ToString();
                }
                SIGfunc.SetMessSysParm("vip", strVipPassword.Trim());


                string strGeneralGiftPassword = string.Empty;
                if (cbxPlusBirthday.Checked)
                {
                    strGeneralGiftPassword = "1/" + this.txtPlusBirthday.Text.ToString() + "/" + txtPlusBirthdayContent.Text.ToString();
                }
                else
                {
                    strGeneralGiftPassword = "0/" + this.txtPlusBirthday.Text.ToString() + "/" + txtPlusBirthdayContent.Text.ToString();
                }
                SIGfunc.SetMessSysParm("plus_vip", strGeneralGiftPassword.Trim());


                string strGiftPassword = string.Empty;
                if (cbx13.Checked)
                {
                    strGiftPassword = "1/" + this.txt13.Text.ToString() + "/" + txtEdit13.Text.ToString();
                }
                else
                {
                    strGiftPassword = "0/" + this.txt13.Text.ToString() + "/" + txtEdit13.Text.ToString();
                }
                SIGfunc.SetMessSysParm("gift_overdate", strGiftPassword.Trim());

                string strBabyBirthdayPassword = string.Empty;
                if (cbBabyBirthday.Checked)
                {
                    strBabyBirthdayPassword = "1/" + this.txtBabyBirthday.Text.ToString() + "/" + txtEditBabyBirthday.Text.ToString();
                }
                else
                {
                    strBabyBirthdayPassword = "0/" + this.txtBabyBirthday.Text.ToString() + "/" + txtEditBabyBirthday.Text.ToString();
                }
                SIGfunc.SetMessSysParm("vipbabybirthday", strBabyBirthdayPassword.Trim());

                string strAccNum = string.Empty;
                if (cbx4.Checked)
                {
                    strAccNum = "1/" + this.txt4.Text.ToString() + "/" + txtEdit4.Text.ToString();
                }
                else
                {
                    strAccNum = "0/" + this.txt4.Text.ToString() + "/" + txtEdit4.Text.ToString();
                }
                SIGfunc.SetMessSysParm("acc_num", strAccNum.Trim());

                // The two parts are trimmed one by one before the flag is added. The joined string
                // is not trimmed again, unlike the other entries.
                string strRemainderIntegral = txtRemainderIntegral.Text.Trim() + "/" + this.txtEditRemainderIntegral.Text.Trim();
                if (this.cbxRemainderIntegral.Checked)
                {
                    strRemainderIntegral = "1/" + strRemainderIntegral;
                }
                else
                {
                    strRemainderIntegral = "0/" + strRemainderIntegral;
                }
                SIGfunc.SetMessSysParm("remainderIntegral", strRemainderIntegral);


                string strAccNum5 = string.Empty;
                if (cbx5.Checked)
                {
                    strAccNum5 = "1/" + this.txtEdit5.Text.ToString();
                }
                else
                {
                    strAccNum5 = "0/" + this.txtEdit5.Text.ToString();
                }
                SIGfunc.SetMessSysParm("card_save", strAccNum5.Trim());

                string strJiCiAccNum = string.Empty;
                if (this.cbxjicicz.Checked)
                {
                    strJiCiAccNum = "1/" + this.txtjicicz.Text.ToString();
                }
                else
                {
                    strJiCiAccNum = "0/" + this.txtjicicz.Text.ToString();
                }
                SIGfunc.SetMessSysParm("jici_save", strJiCiAccNum.Trim());

                string strFanliAccNum = string.Empty;
                if (this.cbx12.Checked)
                {
                    strFanliAccNum = "1/" + this.txtfanli.Text.ToString();
                }
                else
                {
                    strFanliAccNum = "0/" + this.txtfanli.Text.ToString();
                }
                SIGfunc.SetMessSysParm("fanli_save", strFanliAccNum.Trim());

                string strAccNum6 = string.Empty;
                if (cbx6.Checked)
                {
                    strAccNum6 = "1/" + this.txt6.Text.ToString() + "/" + txtEdit6.Text.ToString();
                }
                else
                {
                    strAccNum6 = "0/" + this.txt6.Text.ToString() + "/" + txtEdit6.Text.ToString();
                }
                SIGfunc.SetMessSysParm("card_little", strAccNum6.Trim());

                // strAutoTime stays empty when cbx7 is unticked, so "daysum" is then stored as an
                // empty string rather than a "0/" entry.
                string strAutoTime = string.Empty;
                if (cbx7.Checked)
                {
                    // For app codes other than eshopfs and ishopfs (compared lower-cased), the
                    // string also carries the ckbDesFlag flag. Example: ticked, 08:30:00, mobile
                    // "139", ckbDesFlag and IsSendDetailMessageToDecisionMaker both ticked gives
                    // "1/08:30:00/139/1/1". With ckbDesFlag unticked it gives "1/08:30:00/139/0".
                    if (GlobalVar.AppCode.ToLower() != "eshopfs" && GlobalVar.AppCode.ToLower() != "ishopfs")
                    {
                        if (this.ckbDesFlag.Checked)
                        {
                            strAutoTime = "1/" + dtpTime.Value.ToString("HH:mm:ss").Trim() + "/" + txtMoblie.Text.ToString() + "/" + (this.ckbDesFlag.Checked ? "1" : "0") + "/" + (this.IsSendDetailMessageToDecisionMaker.Checked ? "1" : "0");
                        }
                        else
                        {
                            strAutoTime = "1/" + dtpTime.Value.ToString("HH:mm:ss").Trim() + "/" + txtMoblie.Text.ToString() + "/0";
                        }

                    }
                    else
                    {
                        // For eshopfs and ishopfs both branches build the same three-field string
                        // "1/time/mobile", so ckbDesFlag has no effect on what is stored.
                        if (this.ckbDesFlag.Checked)
                        {
                            strAutoTime = "1/" + dtpTime.Value.ToString("HH:mm:ss").Trim() + "/" + txtMoblie.Text.ToString();
                        }
                        else
                        {
                            strAutoTime = "1/" + dtpTime.Value.ToString("HH:mm:ss").Trim() + "/" + txtMoblie.Text.ToString();
                        }
                    }
                }
                SIGfunc.SetMessSysParm("daysum", strAutoTime.Trim());

                string strGiftAccNum = string.Empty;
                if (chbGift.Checked)
                {
                    strGiftAccNum = "1/" + this.txtGift.Text.ToString();
                }
                else
                {
                    strGiftAccNum = "0/" + this.txtGift.Text.ToString();
                }
                SIGfunc.SetMessSysParm("vip_giv3", strGiftAccNum.Trim());


                string strNewCardAccNum = string.Empty;
                if (chbNewCard.Checked)
                {
                    strNewCardAccNum = "1/" + this.txtNewCard.Text.ToString();
                }
                else
                {
                    strNewCardAccNum = "0/" + this.txtNewCard.Text.ToString();
                }
                SIGfunc.SetMessSysParm("vip_new", strNewCardAccNum.Trim());
                
                // SaveParamPart runs after vip_new and before stored_expire_warn. It is still
                // inside this try, so a failure there also skips every write below it.
                SaveParamPart();

                // Unlike most rules, an unticked expiry warning stores an empty string, so its day
                // count and text are not kept.
                if (this.ckbVipStoredExpireWarn.Checked)
                {
                    SIGfunc.SetMessSysParm("stored_expire_warn", string.Format("1/{0}/{1}", txtVipStoredExpireWarn.Text, txtVipStoredExpireWarnContent.Text));
                }
                else
                {
                    SIGfunc.SetMessSysParm("stored_expire_warn", "");
                }
                
                // The interval is written to both the system and the message parameter stores
                // under the same key "auto_time".
                SIGfunc.SetSysParm("auto_time", txtInterval.Text.Trim());
                SIGfunc.SetMessSysParm("auto_time", txtInterval.Text.Trim());
                // Stores the send window as two timestamps joined by "/". Example: "2000-01-01
                // 09:00/2000-01-01 18:00", with 24-hour clock and minute precision.
                SIGfunc.SetMessSysParm("saleSMS_sendTitem", dtpbeginTitem.Value.ToString("yyyy-MM-dd HH:mm") + "/" + dtpendTitem.Value.ToString("yyyy-MM-dd HH:mm"));

                string strInsertDayMessage = string.Empty;
                if (cbxclearmsg.Checked)
                {
                    strInsertDayMessage = "1/" + this.txtdaymsg.Text.Trim();
                }
                else
                {
                    strInsertDayMessage = "0/" + this.txtdaymsg.Text.Trim();
                }
                SIGfunc.SetMessSysParm("clearmsg_save", strInsertDayMessage.Trim());


                string strVipBirthday = string.Empty;
                if (cbxVipBirthday.Checked)
                {
                    strVipBirthday = "1/" + this.txtvipbirthdaytime.Text.Trim();
                }
                else
                {
                    strVipBirthday = "0/" + this.txtvipbirthdaytime.Text.Trim();
                }
                SIGfunc.SetMessSysParm("vipbirthday_save", strVipBirthday.Trim());
                // Connection settings for the messaging service go to the system store, not the
                // message store, and each value is trimmed.
                SIGfunc.SetSysParm("mess_supplier", cbbSupplier.Text.Trim());

                SIGfunc.SetSysParm("link_net_ref", txtAddr.Text.Trim());
                SIGfunc.SetSysParm("link_net_user", txtUser.Text.Trim());
                SIGfunc.SetSysParm("link_net_pass", txtPass.Text.Trim());
                SIGfunc.SetSysParm("link_net_messname", txtMessName.Text.Trim());
                SIGfunc.SetSysParm("link_net_id", txtID.Text.Trim());
                SIGfunc.SetSysParm("message_module", "1");
            }
            catch
            {
                // Any exception type lands here. Only a generic failure message is shown and the
                // exception details are not reported.
                MessageBox.Show("保存失败!", GlobalVar.AppName);
            }
        }

        private void picSetting_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Tests the database connection without saving anything. It checks that a version and
        /// database name are present, but an empty server name is passed on to TestConnection.
        /// </summary>
        private void btnTest_Click_1(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cbbAppName.Text.Trim()))
            {
                MessageBox.Show("请选择版本!");
                return;
            }
            if (string.IsNullOrEmpty(txtDbName.Text.Trim()))
            {
                MessageBox.Show("请输入数据库名称!");
                return;
            }
            // On success it returns at once. The code after this block runs only on failure and
            // puts the caret in the server box so it can be corrected.
            if (bllDataOfSqlServer.TestConnection(txtIpAdderss.Text.Trim(), txtDbName.Text.Trim()))
            {
                MessageBox.Show("数据库连接成功");
                return;
            }
            this.txtIpAdderss.Focus();
            this.txtIpAdderss.Select();
            MessageBox.Show("数据库连接失败，请检查服务器名称是否输入正确！");
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Sets the database name and send-mode radios from GlobalVar.AppCode. For ishopfs it
        /// forces plain messages and disables both WeChat options. For the listed newer products it
        /// selects WeChat and enables both WeChat options.
        /// </summary>
        public void InitFrom()
        {
            // Comparisons here are exact and case-sensitive, unlike SaveParam's lower-cased
            // checks. "ISHOPFS" would not match.
            if (GlobalVar.AppCode == "ishopfs")
            {
                this.rdoMessage.Checked = true;
                this.rdoWeixin.Enabled = false;
                this.rdoMessWX.Enabled = false;
            }
            else if (GlobalVar.AppCode == "eshop4")
            {
                txtDbName.Text = "eshop4";
            }
            else if (GlobalVar.AppCode == "eBeauty5")
            {
                txtDbName.Text = "eBeauty5";
            }
            else if (GlobalVar.AppCode == "eBeauty5")
            {
                txtDbName.Text = "eBeauty5";
                this.rdoWeixin.Checked = true;
                this.rdoWeixin.Enabled = true;
                this.rdoMessWX.Enabled = true;
            }
            else if (GlobalVar.AppCode == Constant.ehop_EBEAUTY5_5_Name)
            {
                txtDbName.Text = Constant.ehop_EBEAUTY5_5_DB_Name;
                this.rdoWeixin.Checked = true;
                this.rdoWeixin.Enabled = true;
                this.rdoMessWX.Enabled = true;
            }
            else if (GlobalVar.AppCode == "eshop5")
            {
                txtDbName.Text = "eshop5";
                this.rdoWeixin.Checked = true;
                this.rdoWeixin.Enabled = true;
                this.rdoMessWX.Enabled = true;
            }
            else if (GlobalVar.AppCode == "soldabex11")
            {
                txtDbName.Text = "soldabex11";
                this.rdoWeixin.Checked = true;
                this.rdoWeixin.Enabled = true;
                this.rdoMessWX.Enabled = true;
            }
            else if (GlobalVar.AppCode == ProductInfo.ehopFS5_DB_Name)
            {
                txtDbName.Text = ProductInfo.ehopFS5_DB_Name;
                this.txtIpAdderss.Text = GlobalVar.ServerName;
                this.rdoWeixin.Checked = true;
                this.rdoWeixin.Enabled = true;
                this.rdoMessWX.Enabled = true;
            }
            else if (GlobalVar.AppCode == ProductInfo.ehopYYT6_DB_Name)
            {
                txtDbName.Text = ProductInfo.ehopYYT6_DB_Name;
                this.txtIpAdderss.Text = GlobalVar.ServerName;
                this.rdoWeixin.Checked = true;
                this.rdoWeixin.Enabled = true;
                this.rdoMessWX.Enabled = true;
            }
            // These two assignments run after every branch, so the text boxes end up holding
            // GlobalVar.DataBase and GlobalVar.ServerName. Only the radio settings above carry
            // over.
            txtDbName.Text = GlobalVar.DataBase;
            txtIpAdderss.Text = GlobalVar.ServerName;
        }


        private void cbbAppName_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 保存用户配置信息
        /// </summary>
        public void SaveConfig()
        {
            // "请选择" is the combo box placeholder entry; saving is refused while it is shown.
            if (cbbAppName.Text.Trim() == "请选择")
            {
                MessageBox.Show(this, "请选择产品！");
                return;
            }
            // Turns the selected index straight into an EProducts name, so the combo items must
            // stay in the same order as the enum values. Index 0 maps to the enum member with
            // value 0. If no item is selected, the index is -1 and Enum.GetName returns null for
            // an undefined value.
            String emProduct = Enum.GetName(typeof(EProducts), (EProducts)(
                cbbAppName.SelectedIndex));
            // All three values go to the same XML file under the application's startup folder,
            // under GlobalVar.key, as the Product, ExampleName (server) and DBName nodes.
            SIXmlEditor.SetXmlNode(Application.StartupPath + "\\" + GlobalVar.DataConfigFile, GlobalVar.key, "Product", emProduct);

            SIXmlEditor.SetXmlNode(Application.StartupPath + "\\" + GlobalVar.DataConfigFile, GlobalVar.key, "ExampleName", this.txtIpAdderss.Text.Trim());
            SIXmlEditor.SetXmlNode(Application.StartupPath + "\\" + GlobalVar.DataConfigFile, GlobalVar.key, "DBName", txtDbName.Text.Trim());

        }
        #endregion

        /// <summary>
        /// Adapts the rule controls to the product. Both branches first re-add tabVipSetUse if it
        /// was removed.
        /// </summary>
        private void showOrHideOtherTabPage(bool isShow=true)
        {

            // With no app code set, the controls are left as they are.
            if (string.IsNullOrEmpty(GlobalVar.AppCode)) return;

            // For this product the count-card and baby-birthday rules are hidden and also
            // unticked. SaveParam then stores them as "0/..." even though the user can no longer
            // see them.
            if (GlobalVar.AppCode == ProductInfo.ehopFS5_DB_Name)
            {
                if (!this.tabControl1.TabPages.Contains(this.tabVipSetUse))
                {
                    this.tabControl1.TabPages.Add(this.tabVipSetUse);
                }
                cbxjicicz.Visible = false;
                cbxjicicz.Checked = false;
                label31.Visible = false;
                txtjicicz.Visible = false;
                btnjicicz.Visible = false;
                txtBabyBirthday.Visible = false;
                txtEditBabyBirthday.Visible = false;
                btnBabyBirthday.Visible = false;
                cbBabyBirthday.Visible = false;
                cbBabyBirthday.Checked = false;
                label25.Visible = false;
                label26.Visible = false;
                label28.Visible = false;
                label30.Visible = false;
                cbxjici.Visible = false;
                cbxjici.Checked = false;
                txtjici1.Visible = false;
                txtjici.Visible = false;
                btnjici.Visible = false;


            }
            else
            {
                // The else branch makes the same controls visible again but does not re-tick them.
                // A rule unticked by the branch above stays off until the user ticks it.
                if (!this.tabControl1.TabPages.Contains(this.tabVipSetUse))
                {
                    this.tabControl1.TabPages.Add(this.tabVipSetUse);
                }
                cbxjicicz.Visible = true;
                label31.Visible = true;
                txtjicicz.Visible = true;
                btnjicicz.Visible = true;
                txtBabyBirthday.Visible = true;
                txtEditBabyBirthday.Visible = true;
                btnBabyBirthday.Visible = true;
                cbBabyBirthday.Visible = true;
                label25.Visible = true;
                label26.Visible = true;
                label28.Visible = true;
                label30.Visible = true;
                cbxjici.Visible = true;
                txtjici1.Visible = true;
                txtjici.Visible = true;
                btnjici.Visible = true;

            }
        }

        /// <summary>
        /// Save for the connection panel. It validates the inputs, then runs SaveConfig →
        /// InitSettings → connection test → send-type update. Each later step runs only if the
        /// earlier checks pass.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cbbAppName.Text.Trim()) || cbbAppName.Text.Trim() == "请选择")
            {
                MessageBox.Show("请选择版本信息！");
                return;
            }
            if (this.txtIpAdderss.Text.Trim() == "")
            {
                MessageBox.Show("服务器名称不能为空！");
                this.txtIpAdderss.Focus();
                return;
            }
            if (this.txtDbName.Text.Trim() == "")
            {
                MessageBox.Show("数据库名称不能为空");
                this.txtDbName.Focus();
                return;
            }
            try
            {
                // The XML config is written before the connection is tested, so a bad server or
                // database name is still saved to the file even when the test below fails.
                this.SaveConfig();
                // If InitSettings returns false, nothing further happens here and no message is
                // shown by this method.
                if (this.InitSettings())
                {
                    GlobalVar.ServerName = this.txtIpAdderss.Text.Trim();
                    GlobalVar.DataBase = this.txtDbName.Text.Trim();
                    // GlobalVar is updated before the test, so the new server and database names
                    // stay in memory even if the connection fails.
                    if (bllDataOfSqlServer.TestConnection(txtIpAdderss.Text.Trim(), txtDbName.Text.Trim()))
                    {
                        // Send type codes: "1" WeChat only, "2" WeChat plus messages, "0" messages
                        // only. WeChat-only detaches gbxAutoSetting from the form (Parent = null).
                        // The other two modes reattach it and put tabAutoSetting back into
                        // tabControl1.
                        if (rdoWeixin.Checked)
                        {
                            _send_type = "1";
                            label16.Text = "接收微信人员手机号码：";
                            this.groupBox3.Visible = false;
                            this.gbxAutoSetting.Parent = null;

                        }
                        if (rdoMessWX.Checked)
                        {
                            _send_type = "2";
                            label16.Text = "接收微信及短信人员手机号码：";
                            this.groupBox3.Visible = true;
                            this.gbxAutoSetting.Parent = this.tabAutoSetting;
                            this.tabAutoSetting.Parent = this.tabControl1;

                        }
                        if (rdoMessage.Checked)
                        {
                            _send_type = "0";
                            label16.Text = "接收短信人员手机号码：";
                            this.groupBox3.Visible = true;
                            this.gbxAutoSetting.Parent = this.tabAutoSetting;
                            this.tabAutoSetting.Parent = this.tabControl1;
                        }
                        // If none of the three radios is checked, _send_type keeps whatever value
                        // it held before and that value is saved.
                        GlobalVar.SendType = _send_type;
                        SIGfunc.SetSysParm("send_type", _send_type.Trim());

                        // Only the string "1" turns on the WeChat-only flag; any other value,
                        // including null, leaves it false.
                        GlobalVar.OnlySendWx = onlySendWx == "1"; //是否只发微信提醒标志，0正常情况设置，1客户只允许发微信提示设置标志
                        SIGfunc.SetSysParm("onlySendWx", onlySendWx);

                        MessageBox.Show("保存成功！");

                        // Restarts processing through MmsThreadStart(false) after the new settings
                        // are in place, then refreshes the tabs and hides the connection panel.
                        MmsThreadStart(false);
                        this.showOrHideOtherTabPage();
                        this.groupBox1.Hide();

                    }
                    else
                    {
                        MessageBox.Show("数据库连接失败，请检查服务器名称是否输入正确！");
                        this.txtIpAdderss.Focus();
                        this.txtIpAdderss.Select();
                        return;
                    }
                }

            }
            catch (Exception er)
            {
                // Shows the full exception text, including the stack trace, from any step in the
                // try, SaveConfig included.
                MessageBox.Show("保存异常，原因：" + er.ToString());
            }
        }

        /// <summary>
        /// Closes the connection panel without saving and re-applies the product-based control
        /// visibility.
        /// </summary>
        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            this.groupBox1.Visible = false;
            this.showOrHideOtherTabPage();
        }

        /// <summary>
        /// Each click builds a new modal frmSelectMsg and subscribes a handler that copies the
        /// chosen text into one content box. Because the dialog is new every time, subscriptions do
        /// not pile up across clicks.
        /// </summary>
        private void btnBabyBirthday_Click(object sender, EventArgs e)
        {
            frmSelectMsg frmInput1 = new frmSelectMsg();
            frmInput1.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_DataArrivalEventBabyBirthday);
            frmInput1.ShowDialog();
        }

        /// <summary>
        /// Receives the text picked in frmSelectMsg and replaces, rather than appends to, the
        /// baby-birthday content.
        /// </summary>
        private void frmInput_DataArrivalEventBabyBirthday(string msg)
        {
            this.txtEditBabyBirthday.Text = msg;
        }

        /// <summary>
        /// The same dialog pattern for txtEdit1; the following handlers pair btnEdit2–6, btnGift,
        /// btnNewCard, btnGiftGrant, btnMarkingSend and btnRemainderIntegral with their own boxes.
        /// </summary>
        private void btnEdit1_Click(object sender, EventArgs e)
        {
            frmSelectMsg frmInput1 = new frmSelectMsg();
            frmInput1.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_DataArrivalEvent1);
            frmInput1.ShowDialog();
        }
        private void frmInput_DataArrivalEvent1(string msg)
        {
            this.txtEdit1.Text = msg;
        }

        private void btnEdit2_Click(object sender, EventArgs e)
        {
            frmSelectMsg frmInput2 = new frmSelectMsg();
            frmInput2.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_DataArrivalEvent2);
            frmInput2.ShowDialog();
        }
        private void frmInput_DataArrivalEvent2(string msg)
        {
            this.txtEdit2.Text = msg;
        }

        private void btnEdit3_Click(object sender, EventArgs e)
        {
            frmSelectMsg frmInput3 = new frmSelectMsg();
            frmInput3.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_DataArrivalEvent3);
            frmInput3.ShowDialog();
        }
        private void frmInput_DataArrivalEvent3(string msg)
        {
            this.txtEdit3.Text = msg;
        }

        private void btnEdit4_Click(object sender, EventArgs e)
        {
            frmSelectMsg frmInput4 = new frmSelectMsg();
            frmInput4.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_DataArrivalEvent4);
            frmInput4.ShowDialog();
        }
        private void frmInput_DataArrivalEvent4(string msg)
        {
            this.txtEdit4.Text = msg;
        }

        private void btnEdit5_Click(object sender, EventArgs e)
        {
            frmSelectMsg frmInput5 = new frmSelectMsg();
            frmInput5.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_DataArrivalEvent5);
            frmInput5.ShowDialog();
        }
        private void frmInput_DataArrivalEvent5(string msg)
        {
            this.txtEdit5.Text = msg;
        }

        private void btnEdit6_Click(object sender, EventArgs e)
        {
            frmSelectMsg frmInput6 = new frmSelectMsg();
            frmInput6.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_DataArrivalEvent6);
            frmInput6.ShowDialog();
        }

        private void frmInput_DataArrivalEvent6(string msg)
        {
            this.txtEdit6.Text = msg;
        }

        /// <summary>
        /// Fills txtGift. The variable name frmInput6 is reused here, but it is a separate dialog
        /// instance.
        /// </summary>
        private void btnGift_Click(object sender, EventArgs e)
        {
            frmSelectMsg frmInput6 = new frmSelectMsg();
            frmInput6.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_DataArrivalEvent7);
            frmInput6.ShowDialog();
        }

        private void frmInput_DataArrivalEvent7(string msg)
        {
            this.txtGift.Text = msg;
        }


        private void btnNewCard_Click(object sender, EventArgs e)
        {
            frmSelectMsg frmInput8 = new frmSelectMsg();
            frmInput8.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_DataArrivalEvent8);
            frmInput8.ShowDialog();
        }

        private void frmInput_DataArrivalEvent8(string msg)
        {
            this.txtNewCard.Text = msg;
        }

        private void btnGiftGrant_Click(object sender, EventArgs e)
        {
            frmSelectMsg frmInput8 = new frmSelectMsg();
            frmInput8.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_GiftGrantEvent);
            frmInput8.ShowDialog();
        }

        private void frmInput_GiftGrantEvent(string msg)
        {
            this.tbGiftGrand.Text = msg;
        }
        private void btnMarkingSend_Click(object sender, EventArgs e)
        {
            frmSelectMsg frmInput9 = new frmSelectMsg();
            frmInput9.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_MarkingSendEvent);
            frmInput9.ShowDialog();
        }



        private void frmInput_MarkingSendEvent(string msg)
        {
            this.tbMarkingSend.Text = msg;
        }


        /// <summary>
        /// Fills txtEditRemainderIntegral, the content part of the "remainderIntegral" entry built
        /// in SaveParam.
        /// </summary>
        private void btnRemainderIntegral_Click(object sender, EventArgs e)
        {
            frmSelectMsg frm = new frmSelectMsg();
            frm.DataArrivalEvent += new frmSelectMsg.DataArrivalEventHandler(frmInput_RemainderIntegralEvent);
            frm.ShowDialog();
        }

        private void frmInput_RemainderIntegralEvent(string msg)
        {
            this.txtEditRemainderIntegral.Text = msg;
        }

        /// <summary>
        /// Byte limit used by the KeyPress filters below. DefaultValue only informs the designer
        /// and serializer; it does not assign _byteCount.
        /// </summary>
        [DefaultValue(20000), Description("字节长度")]
        public int ByteCount
        {
            get
            {
                return _byteCount;
            }
            set
            {
                _byteCount = value;
            }
        }
        /// <summary>
        /// Limits txt1 to a decimal number with at most 12 digits before the point and 4 after.
        /// </summary>
        private void txt1_KeyPress(object sender, KeyPressEventArgs e)
        {

            Match m;
            // Builds the text as it would look after this key: the part before the selection, the
            // typed character, then the part after the selection. Example: "12.5" with the caret
            // at the end and key '6' gives "12.56". Typing over a selected "2" in "123" gives
            // "1x3".
            string input = txt1.Text.Substring(0, txt1.SelectionStart) + e.KeyChar.ToString() + txt1.Text.Substring(txt1.SelectionStart + txt1.SelectionLength, txt1.Text.Length - txt1.SelectionStart - txt1.SelectionLength);
            // Backspace skips the byte limit so text that is already too long can still be
            // shortened.
            if (e.KeyChar != (char)Keys.Back && Encoding.Default.GetByteCount(input) > _byteCount)//如果已超出字数则将按键事件置为Handle
            {
                e.Handled = true;
                return;
            }
            // Backspace is let through before the character checks; its character in input would
            // fail the regex.
            if (e.KeyChar == (char)8)//退格键
            {
                return;
            }
            // Codes above 128 are refused here, so the \d in the patterns below only ever meets
            // ASCII 0–9.
            if (e.KeyChar > 128)//非法字符
            {
                e.Handled = true;
                return;
            }
            switch (e.KeyChar)
            {
                // A '.' is checked only for position and count; the digit-length regex is not
                // applied to it. A lone "." is refused, and so is a second point. Example: "1.2"
                // plus '.' gives "1.2."; the first point is at 1 and another is found at 3, so the
                // key is refused.
                case '.':
                    if (input == e.KeyChar.ToString())
                    {
                        e.Handled = true;
                    }//首字母为'.'的情况下,不让过
                    int dint = input.IndexOf(".");//查看小数点首次出现的地方
                    if (dint >= 0)
                    {//不允许出现第二个'.'
                        if (input.IndexOf(".", dint + 1) > 0)
                        {
                            e.Handled = true;
                        }
                    }
                    break;
                default:
                    // Example: "1234567890123" (13 digits) and "1.23456" (5 decimals) both fail
                    // and are refused. "123.4567" passes. Control keys such as Ctrl+V also fail
                    // here and are refused.
                    m = System.Text.RegularExpressions.Regex.Match(input, @"^(\d{0,12})(\.\d{0,4})?$");
                    if (!m.Success)
                        e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// A digits-only filter that reads its box from sender, so one handler can serve several
        /// text boxes. If sender is not a TextBox, the key is let through unchecked.
        /// </summary>
        private void txt3_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txt = sender as TextBox;

            if (txt == null)
            {
                return;
            }

            Match m;
            string input = txt.Text.Substring(0, txt.SelectionStart) + e.KeyChar.ToString() + txt.Text.Substring(txt.SelectionStart + txt.SelectionLength, txt.Text.Length - txt.SelectionStart - txt.SelectionLength);
            if (e.KeyChar != (char)Keys.Back && Encoding.Default.GetByteCount(input) > _byteCount)//如果已超出字数则将按键事件置为Handle
            {
                e.Handled = true;
                return;
            }
            if (e.KeyChar == (char)8)//退格键
            {
                return;
            }
            if (e.KeyChar > 128)//非法字符
            {
                e.Handled = true;
                return;
            }
            // The whole prospective text must be one or more digits. Example: "12" plus 'a' gives
            // "12a" and is refused; an empty box plus '5' gives "5" and is allowed.
            m = System.Text.RegularExpressions.Regex.Match(input, @"^\d+$");
            if (!m.Success)
                e.Handled = true;
        }

        /// <summary>
        /// The same digits-only rule and byte limit as txt3_KeyPress, tied directly to
        /// txtBabyBirthday instead of reading sender.
        /// </summary>
        private void txtBabyBirthday_KeyPress(object sender, KeyPressEventArgs e)
        {

            Match m;
            string input = txtBabyBirthday.Text.Substring(0, txtBabyBirthday.SelectionStart) + e.KeyChar.ToString() + txtBabyBirthday.Text.Substring(txtBabyBirthday.SelectionStart + txtBabyBirthday.SelectionLength, txtBabyBirthday.Text.Length - txtBabyBirthday.SelectionStart - txtBabyBirthday.SelectionLength);
            if (e.KeyChar != (char)Keys.Back && Encoding.Default.GetByteCount(input) > _byteCount)//如果已超出字数则将按键事件置为Handle
            {
                e.Handled = true;
                return;
            }
            if (e.KeyChar == (char)8)//退格键
            {
                return;
            }
            if (e.KeyChar > 128)//非法字符
            {
                e.Handled = true;
                return;
            }
            m = System.Text.RegularExpressions.Regex.Match(input, @"^\d+$");
            if (!m.Success)
                e.Handled = true;
        }

        /// <summary>
        /// The same digits-only rule and byte limit, tied directly to txt4, the threshold box of
        /// the "acc_num" entry.
        /// </summary>
        private void txt4_KeyPress(object sender, KeyPressEventArgs e)
        {

            Match m;
            string input = txt4.Text.Substring(0, txt4.SelectionStart) + e.KeyChar.ToString() + txt4.Text.Substring(txt4.SelectionStart + txt4.SelectionLength, txt4.Text.Length - txt4.SelectionStart - txt4.SelectionLength);
            if (e.KeyChar != (char)Keys.Back && Encoding.Default.GetByteCount(input) > _byteCount)//如果已超出字数则将按键事件置为Handle
            {
                e.Handled = true;
                return;
            }
            if (e.KeyChar == (char)8)//退格键
            {
                return;
            }
            if (e.KeyChar > 128)//非法字符
            {
                e.Handled = true;
                return;
            }
            m = System.Text.RegularExpressions.Regex.Match(input, @"^\d+$");
            if (!m.Success)
                e.Handled = true;
        }

    }
}
