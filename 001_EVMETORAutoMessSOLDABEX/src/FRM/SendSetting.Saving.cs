/*
 * Turns the state of the send-settings form into stored parameters: each option's checkbox,
 * threshold box and message box are joined into a slash-separated string and passed under a fixed
 * key to SIGfunc.SetMessSysParm, while the send channel, supplier and link fields go to
 * SIGfunc.SetSysParm. Most strings follow the pattern flag/message or flag/threshold/message, with
 * the flag "1" when the checkbox is ticked and "0" otherwise. SaveSetting reads the controls and
 * writes every key in turn, but when the WeChat-only channel is chosen it also changes the form's
 * layout. The radio-button handler keeps the "only send WeChat" checkbox visible only while
 * rdoMessWX is selected and clears it otherwise, which matches how SaveSetting derives onlySendWx.
 */
using System;
using System.Windows.Forms;
using EVMETOR.AutoMess_SOLDABEX.Model;

namespace EVMETOR.AutoMess_SOLDABEX.FRM
{
    public partial class SendSetting : Form
    {
        #region 将设置信息保存到参数中
        /// <summary>
        /// Builds every option string by putting the checkbox flag in front of the text fields,
        /// then trims the whole string. The flag comes first, so the trim only removes trailing
        /// spaces from the last field. For example, with cbx1 ticked, txt1 " 50 " and txtMsg1 "Hi "
        /// the saved value is "1/50/Hi".
        /// </summary>
        private void SaveSetting()
        {
            // consumer_auto has three fields. The middle threshold from txt1 is trimmed on its
            // own, but the message is not, so only its trailing spaces are lost.
            string strConsumer = string.Empty;
            if (cbx1.Checked)
                strConsumer = "1/" + txt1.Text.Trim().ToString() + "/" + txtMsg1.Text.ToString();
            else
                strConsumer = "0/" + txt1.Text.Trim().ToString() + "/" + txtMsg1.Text.ToString();
            SIGfunc.SetMessSysParm("consumer_auto", strConsumer.Trim());
            // savecard_pay, and most keys after it, use the two-field form flag/message. An empty
            // message still saves as "1/" or "0/".
            string strSavecard = string.Empty;
            if (cbx2.Checked)
                strSavecard = "1/" + txtMsg2.Text.ToString();
            else
                strSavecard = "0/" + txtMsg2.Text.ToString();
            SIGfunc.SetMessSysParm("savecard_pay", strSavecard.Trim());
            // The text is saved whether or not the option is enabled, so the template survives
            // while the feature is switched off.
            string strVipGiv = string.Empty;
            if (cbx3.Checked)
                strVipGiv = "1/" + txtMsg3.Text.ToString();
            else
                strVipGiv = "0/" + txtMsg3.Text.ToString();
            SIGfunc.SetMessSysParm("vip_giv3", strVipGiv.Trim());
            string strConsumerJici = string.Empty;
            if (cbx4.Checked)
                strConsumerJici = "1/" + txt2.Text.Trim().ToString() + "/" + txtMsg4.Text.ToString();
            else
                strConsumerJici = "0/" + txt2.Text.Trim().ToString() + "/" + txtMsg4.Text.ToString();
            SIGfunc.SetMessSysParm("consumer_jici", strConsumerJici.Trim());
            //储值
            string strconsumerJc = string.Empty;
            if (cbx5.Checked)
                strconsumerJc = "1/" + txtMsg5.Text.ToString();
            else
                strconsumerJc = "0/" + txtMsg5.Text.ToString();
            SIGfunc.SetMessSysParm("jc_save", strconsumerJc.Trim());
            //券、代金券
            string strQH = string.Empty;
            if (cbx6.Checked)
                strQH = "1/" + txtMsg6.Text.ToString();
            else
                strQH = "0/" + txtMsg6.Text.ToString();
            SIGfunc.SetMessSysParm("qh_save", strQH.Trim());
            //退库
            string strTH = string.Empty;
            if (cbx7.Checked)
                strTH = "1/" + txtMsg7.Text.ToString();
            else
                strTH = "0/" + txtMsg7.Text.ToString();
            SIGfunc.SetMessSysParm("th_save", strTH.Trim());
            //会员卡
            string strCARD = string.Empty;
            if (cbx8.Checked)
                strCARD = "1/" + txtMsg8.Text.ToString();
            else
                strCARD = "0/" + txtMsg8.Text.ToString();
            SIGfunc.SetMessSysParm("card_save", strCARD.Trim());
            //赠券赠码
            string strZQ = string.Empty;
            // The third field comes from cbx9nolymsg and is computed independently of cbx9. A
            // disabled option can therefore still save as, for example, "0/text/1".
            string nolymsg = cbx9nolymsg.Checked ? "1" : "0";
            if (cbx9.Checked)
                strZQ = "1/" + txtMsg9.Text.ToString() + "/" + nolymsg;
            else
                strZQ = "0/" + txtMsg9.Text.ToString() + "/" + nolymsg;
            SIGfunc.SetMessSysParm("gift_grant", strZQ.Trim());
            //扫码赠卷
            string strZXX = string.Empty;
            // Same three-field layout as gift_grant, with the extra flag taken from cbx15onlymsg
            // regardless of cbx15.
            string onlymsgxx = cbx15onlymsg.Checked ? "1" : "0";
            if (cbx15.Checked)
                strZXX = "1/" + txtMsg15.Text.ToString() + "/" + onlymsgxx;
            else
                strZXX = "0/" + txtMsg15.Text.ToString() + "/" + onlymsgxx;
            SIGfunc.SetMessSysParm("gift_grantxx", strZXX.Trim());
            //返利
            string strFL = string.Empty;
            if (cbx10.Checked)
                strFL = "1/" + txtMsg10.Text.ToString();
            else
                strFL = "0/" + txtMsg10.Text.ToString();
            SIGfunc.SetMessSysParm("fanli_save", strFL.Trim());
            //积次预存
            string strJCYC = string.Empty;
            if (cbx11.Checked)
                strJCYC = "1/" + txtMsg11.Text.ToString();
            else
                strJCYC = "0/" + txtMsg11.Text.ToString();
            SIGfunc.SetMessSysParm("jici_save", strJCYC.Trim());
            //积分短信
            string strJF = string.Empty;
            if (cbx12.Checked)
                strJF = "1/" + txtMsg12.Text.ToString();
            else
                strJF = "0/" + txtMsg12.Text.ToString();
            SIGfunc.SetMessSysParm("vip_bonus_points", strJF.Trim());
            //金额积分
            string strJEJF = string.Empty;
            // ConsumptionAndStored stores only the flag, "1" or "0", with no message field.
            if (cbx13.Checked)
                strJEJF = "1";
            else
                strJEJF = "0";
            SIGfunc.SetMessSysParm("ConsumptionAndStored", strJEJF.Trim());
            //礼包
            string strLB = string.Empty;
            if (cbx14.Checked)
                strLB = "1/" + txtMsg14.Text.ToString();
            else
                strLB = "0/" + txtMsg14.Text.ToString();
            SIGfunc.SetMessSysParm("pkg_save", strLB.Trim());
            //生日关怀
            string strbirthday = string.Empty;
            // The birthday care string holds flag/value from txtcare1/message, without per-field
            // trimming.
            if (cbcare1.Checked)
                strbirthday = "1/" + txtcare1.Text.ToString() + "/" + txtCareMsg1.Text.ToString();
            else
                strbirthday = "0/" + txtcare1.Text.ToString() + "/" + txtCareMsg1.Text.ToString();
            SIGfunc.SetMessSysParm("vip", strbirthday.Trim());
            //会员剩余积分查询
            string strBalanceRemainderIntegral = txtcare2.Text.Trim() + "/" + txtCareMsg2.Text.Trim();
            if (cbcare2.Checked)
                strBalanceRemainderIntegral = "1/" + strBalanceRemainderIntegral;
            else
                strBalanceRemainderIntegral = "0/" + strBalanceRemainderIntegral;
            SIGfunc.SetMessSysParm("remainderIntegral", strBalanceRemainderIntegral);
            //购物回访
            string strvisit = string.Empty;
            if (cbcare3.Checked)
                strvisit = "1/" + txtcare3.Text.ToString() + "/" + txtCareMsg3.Text.ToString();
            else
                strvisit = "0/" + txtcare3.Text.ToString() + "/" + txtCareMsg3.Text.ToString();
            SIGfunc.SetMessSysParm("acc_num", strvisit.Trim());
            //礼券到期提示
            string strKLTS = string.Empty;
            if (cbcare4.Checked)
                strKLTS = "1/" + txtcare4.Text.ToString() + "/" + txtCareMsg4.Text.ToString();
            else
                strKLTS = "0/" + txtcare4.Text.ToString() + "/" + txtCareMsg4.Text.ToString();
            SIGfunc.SetMessSysParm("gift_overdate", strKLTS.Trim());
            //会员关怀
            string strhycare = string.Empty;
            if (cbcare5.Checked)
                strhycare = "1/" + txtCareMsg5.Text.ToString();
            else
                strhycare = "0/" + txtCareMsg5.Text.ToString();
            SIGfunc.SetMessSysParm("vip_new", strhycare.Trim());
            //儿童生日
            string strBaby = string.Empty;
            if (cbcare6.Checked)
                strBaby = "1/" + txtcare6.Text.ToString() + "/" + txtCareMsg6.Text.ToString();
            else
                strBaby = "0/" + txtcare6.Text.ToString() + "/" + txtCareMsg6.Text.ToString();
            SIGfunc.SetMessSysParm("vipbabybirthday", strBaby.Trim());
            //会员等级变更通知
            string strVipLevelChange = string.Empty;
            if (cbcare7.Checked)
                strVipLevelChange = "1/" + txtCareMsg7.Text.ToString();
            else
                strVipLevelChange = "0/" + txtCareMsg7.Text.ToString();
            SIGfunc.SetMessSysParm("vip_grade", strVipLevelChange.Trim());
            //储值到期提醒
            if (cbcare8.Checked)
                SIGfunc.SetMessSysParm("stored_expire_warn", $"1/{txtcare8.Text}/{txtCareMsg8.Text}");
            else
                SIGfunc.SetMessSysParm("stored_expire_warn", "");
            //消费到小于预存金额提醒
            string strYcje = string.Empty;
            // The stored_expire_warn entry just above differs from this pattern. It is written
            // only as "1/value/message" when ticked and as an empty string otherwise, rather than
            // with a "0/" prefix.
            if (cbcare9.Checked)
                strYcje = "1/" + txtcare9.Text.ToString() + "/" + txtCareMsg9.Text.ToString();
            else
                strYcje = "0/" + txtcare9.Text.ToString() + "/" + txtCareMsg9.Text.ToString();
            SIGfunc.SetMessSysParm("card_little", strYcje.Trim());
            //预约成功通知
            string strYYCG = string.Empty;
            if (cbcare11.Checked)
                strYYCG = "1/" + txtCareMsg11.Text.ToString();
            else
                strYYCG = "0/" + txtCareMsg11.Text.ToString();
            SIGfunc.SetMessSysParm("vipapp_confirm", strYYCG.Trim());
            //预约取消通知
            string strYYQX = string.Empty;
            if (cbcare12.Checked)
                strYYQX = "1/" + txtCareMsg12.Text.ToString();
            else
                strYYQX = "0/" + txtCareMsg12.Text.ToString();
            SIGfunc.SetMessSysParm("vipapp_cancel", strYYQX.Trim());
            //项目效果回访
            string strITEMGX = string.Empty;
            if (cbcare10.Checked)
                strITEMGX = "1/" + txtcare10.Text.ToString() + "/" + txtCareMsg10.Text.ToString();
            else
                strITEMGX = "0/" + txtcare10.Text.ToString() + "/" + txtCareMsg10.Text.ToString();
            SIGfunc.SetMessSysParm("vipitem_advanceday", strITEMGX.Trim());
            //PLUS会员推广
            string strPlusMsg1 = string.Empty;
            if (cbplus1.Checked)
                strPlusMsg1 = "1/" + txtPlusMsg1.Text.ToString();
            else
                strPlusMsg1 = "0/" + txtPlusMsg1.Text.ToString();
            SIGfunc.SetMessSysParm("plusvip_save", strPlusMsg1.Trim());
            //PLUS会员到期提醒
            string strPlusMsg2 = string.Empty;
            if (cbplus2.Checked)
                strPlusMsg2 = "1/" + txtplus2.Text.ToString() + "/" + txtPlusMsg2.Text.ToString();
            else
                strPlusMsg2 = "0/" + txtplus2.Text.ToString() + "/" + txtPlusMsg2.Text.ToString();
            SIGfunc.SetMessSysParm("plusvip_overdate", strPlusMsg2.Trim());
            //plus会员入会通知
            string strPlusMsg3 = string.Empty;
            if (cbplus3.Checked)
                strPlusMsg3 = "1/" + txtplus3.Text.ToString() + "/" + txtPlusMsg3.Text.ToString();
            else
                strPlusMsg3 = "0/" + txtplus3.Text.ToString() + "/" + txtPlusMsg3.Text.ToString();
            SIGfunc.SetMessSysParm("plus_vip", strPlusMsg3.Trim());
            //人脸识别功能发送
            if (IsFaceFuncOn())
            {
                // The face-recognition keys are written only when IsFaceFuncOn() returns true;
                // otherwise none of the four is touched. vip_discounts and vipoften_man store just
                // the flag, while the other two append their trimmed message.
                string vip_comein = cbbranch1.Checked ? "1" : "0";
                SIGfunc.SetMessSysParm("vip_comein", $"{vip_comein}/{txtBranchMsg1.Text.ToString().Trim()}");
                string vip_discounts = cbbranch2.Checked ? "1" : "0";
                SIGfunc.SetMessSysParm("vip_discounts", vip_discounts);
                string vipcome_man = cbbranch3.Checked ? "1" : "0";
                SIGfunc.SetMessSysParm("vipcome_man", $"{vipcome_man}/{txtBranchMsg3.Text.ToString().Trim()}");
                string vipoften_man = cbbranch4.Checked ? "1" : "0";
                SIGfunc.SetMessSysParm("vipoften_man", vipoften_man);
            }
            //项目指导推送
            if (IsVafunc19on())
            {
                // The item-instruction key is written only when IsVafunc19on() is true. Its
                // message is not trimmed, so any trailing spaces are kept.
                string vip_iteminstructions = cbbranch5.Checked ? "1" : "0";
                SIGfunc.SetMessSysParm("vip_iteminstructions", $"{vip_iteminstructions}/{txtBranchMsg5.Text.ToString()}");
            }

            //服务标记通知
            if (IsVafunc19on())
            {
                // This block is guarded by the same IsVafunc19on() check as the block above.
                // Unlike that one, it trims the finished string before saving.
                string vip_iteminstructions_markingsend = string.Empty;
                if (cbbranch6.Checked)
                    vip_iteminstructions_markingsend = "1/" + txtBranchMsg6.Text.ToString();
                else
                    vip_iteminstructions_markingsend = "0/" + txtBranchMsg6.Text.ToString();
                SIGfunc.SetMessSysParm("marking_send", vip_iteminstructions_markingsend.Trim());
            }
            //购物方案通知
            string strFAPlan = string.Empty;
            if (cbbranch7.Checked)
                strFAPlan = "1/" + txtBranchMsg7.Text.ToString();
            else
                strFAPlan = "0/" + txtBranchMsg7.Text.ToString();

            SIGfunc.SetMessSysParm("vip_faplan", strFAPlan.Trim());
            // onlySendWx depends on both the checkbox and the channel. It is "1" only when
            // rdoMessWX and cbOnlySendWx are both checked. It becomes "0" whenever rdoMessWX is
            // not checked, and stays empty when rdoMessWX is checked but the box is not.
            string strOnlySendWx = string.Empty;
            // send_type is "1" for rdoWeixin, "2" for rdoMessWX and "0" for rdoMessage. If none of
            // the three is checked it stays empty.
            string strType = string.Empty;
            if (cbOnlySendWx.Checked)
            {
                strOnlySendWx = "1";
            }
            // Choosing WeChat-only also alters the form while saving: it relabels label16, hides
            // groupBox3 and detaches gbxAutoSetting from its parent.
            if (rdoWeixin.Checked)
            {
                strType = "1";
                //只是发送到微信
                label16.Text = "接收微信人员手机号码：";
                groupBox3.Visible = false;
                gbxAutoSetting.Parent = null;
            }
            // The else branch runs for any choice other than rdoMessWX, including rdoWeixin. This
            // is what forces onlySendWx back to "0".
            if (rdoMessWX.Checked)
            {
                strType = "2";
            }
            else
            {
                strOnlySendWx = "0";
            }
            if (rdoMessage.Checked)
            {
                strType = "0";
            }
            // The channel keys go through SetSysParm rather than SetMessSysParm, like the supplier
            // and link settings at the end.
            SIGfunc.SetSysParm("send_type", strType.Trim());
            SIGfunc.SetSysParm("onlySendWx", strOnlySendWx);
            SIGfunc.SetMessSysParm("auto_time", txtInterval.Text.Trim());
            // Each sending window is saved as start/end in 24-hour "HH:mm" form. For example,
            // 08:00 to 21:30 gives "08:00/21:30".
            SIGfunc.SetMessSysParm("saleSMS_sendTitem", dtpbeginTitem.Value.ToString("HH:mm") + "/" + dtpendTitem.Value.ToString("HH:mm"));
            SIGfunc.SetMessSysParm("careSMS_sendTitem", vipcarebegdate.Value.ToString("HH:mm") + "/" + vipcareenddate.Value.ToString("HH:mm"));
            SIGfunc.SetMessSysParm("allsalehh", txtallsalehh.Text.Trim());
            SIGfunc.SetMessSysParm("onlineorlinunder", txtonlineorlinunder.Text.Trim());
            string Clear = string.Empty;
            // clearmsg_save stores the flag and the trimmed day count from txtdaymsg.
            if (cbxclearmsg.Checked)
                Clear = "1/" + txtdaymsg.Text.Trim();
            else
                Clear = "0/" + txtdaymsg.Text.Trim();
            SIGfunc.SetMessSysParm("clearmsg_save", Clear.Trim());
            string strbirthwish = string.Empty;
            if (cbxVipBirthday.Checked)
                strbirthwish = "1/" + txtvipbirthdaytime.Text.Trim();
            else
                strbirthwish = "0/" + txtvipbirthdaytime.Text.Trim();
            SIGfunc.SetMessSysParm("vipbirthday_save", strbirthwish.Trim());
            // daily_newcareinfo stores a single "HH:mm" time with no flag.
            SIGfunc.SetMessSysParm("daily_newcareinfo", txtdailyhh.Value.ToString("HH:mm"));
            // daysum stays empty when cbxisms is unchecked. Otherwise it always starts with "1/",
            // followed by the time in "HH:mm:ss" and the mobile number.
            string strdaysum = string.Empty;
            if (cbxisms.Checked)
            {
                // AppCode is compared in lower case, so any casing of eshopfs or ishopfs takes the
                // shorter form. All other codes get extra fields. With ckbDesFlag ticked, the
                // value is "1/time/mobile/1/x", where x comes from
                // IsSendDetailMessageToDecisionMaker. Otherwise it is "1/time/mobile/0".
                if (GlobalVar.AppCode.ToLower() != "eshopfs" && GlobalVar.AppCode.ToLower() != "ishopfs")
                {
                    if (ckbDesFlag.Checked)
                        strdaysum = "1/" + dtpTime.Value.ToString("HH:mm:ss").Trim() + "/" + txtMoblie.Text.ToString() + "/" + (ckbDesFlag.Checked ? "1" : "0") + "/" + (IsSendDetailMessageToDecisionMaker.Checked ? "1" : "0");
                    else
                        strdaysum = "1/" + dtpTime.Value.ToString("HH:mm:ss").Trim() + "/" + txtMoblie.Text.ToString() + "/0";
                }
                else
                {
                    // Both branches here build the same three-field string "1/time/mobile".
                    // ckbDesFlag therefore has no effect for these two app codes.
                    if (ckbDesFlag.Checked)
                        strdaysum = "1/" + dtpTime.Value.ToString("HH:mm:ss").Trim() + "/" + txtMoblie.Text.ToString();
                    else
                        strdaysum = "1/" + dtpTime.Value.ToString("HH:mm:ss").Trim() + "/" + txtMoblie.Text.ToString();
                }
            }
            SIGfunc.SetMessSysParm("daysum", strdaysum.Trim());
            // The supplier and link fields are each trimmed and saved separately under their own
            // keys.
            SIGfunc.SetSysParm("mess_supplier", cbbSupplier.Text.Trim());
            SIGfunc.SetSysParm("link_net_ref", txtAddr.Text.Trim());
            SIGfunc.SetSysParm("link_net_user", txtUser.Text.Trim());
            SIGfunc.SetSysParm("link_net_pass", txtPass.Text.Trim());
            SIGfunc.SetSysParm("link_net_messname", txtMessName.Text.Trim());
            SIGfunc.SetSysParm("link_net_id", txtID.Text.Trim());
        }
        #endregion

        #region 切换仅发微信选项的显示
        /// <summary>
        /// Decides visibility from the sender's name and checked state. The checkbox is shown only
        /// when the sender is rdoMessWX and has just become checked. Any other sender, or rdoMessWX
        /// being unchecked, hides it.
        /// </summary>
        private void rdoMessWX_CheckedChanged(object sender, EventArgs e)
        {
            var rdo = sender as RadioButton;
            if (rdo.Checked && rdo.Name == nameof(rdoMessWX))
            {
                cbOnlySendWx.Visible = true;
            }
            else
            {
                cbOnlySendWx.Visible = false;
                // Unticking the box when it is hidden means it reappears unchecked the next time
                // rdoMessWX is selected. This keeps it consistent with the "0" that SaveSetting
                // writes for other channels.
                cbOnlySendWx.Checked = false;
            }
        }
        #endregion
    }
}
