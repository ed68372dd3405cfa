/*
 * Fills the SendSetting form's controls from stored notification settings: the message templates,
 * on/off switches, thresholds, send channel, schedule times and SMS gateway parameters. Most
 * settings come from SIGfunc.GetMessSysParm as one '/'-separated string per key. Field 0 is the
 * on/off flag, which counts as on only when it is exactly "1". The later fields are either a value
 * shown in a text box or a message template, and an empty template is replaced by the matching
 * Settingdefault member. The send channel and gateway parameters come from SIGfunc.GetSysParm
 * instead, and the schedule windows come from the first row that
 * bllDataOfSqlServer.GetMessageInfoAuto returns. The remaining handlers reset the gateway fields
 * when the supplier changes, and close the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EVMETOR.AutoMess_SOLDABEX.BLL;

namespace EVMETOR.AutoMess_SOLDABEX.FRM
{
    public partial class SendSetting : Form
    {

        /// <summary>
        /// Reads every setting key in turn and writes it into its controls, so the designer
        /// controls must already exist when this runs. Each key's default sets its layout: "//"
        /// splits into three empty fields (flag, value, template) and "/" into two (flag,
        /// template). A missing key therefore shows an unchecked box, an empty value and the
        /// default template.
        /// </summary>
        public void InitSetting()
        {
            //消费
            string messSysParms = SIGfunc.GetMessSysParm("consumer_auto", "//");
            string[] messsettings = null;
            messsettings = messSysParms.Split('/');
            txt1.Text = messsettings[1].ToString();
            txtMsg1.Text = (messsettings[2].ToString() == "") ? Settingdefault.txtMsg1 : messsettings[2].ToString();
            cbx1.Checked = (messsettings[0].ToString().Equals("1")) ? true : false;
            //储值
            messSysParms = SIGfunc.GetMessSysParm("savecard_pay", "/");
            string[] messsetting2 = messSysParms.Split('/');
            txtMsg2.Text = (messsetting2[1].ToString() == "") ? Settingdefault.txtMsg2 : messsetting2[1].ToString();
            cbx2.Checked = (messsetting2[0].ToString().Equals("1")) ? true : false;
            //赠送
            messSysParms = SIGfunc.GetMessSysParm("vip_giv3", "/");
            string[] messsetting3 = messSysParms.Split('/');
            txtMsg3.Text = (messsetting3[1].ToString() == "") ? Settingdefault.txtMsg3 : messsetting3[1].ToString();
            cbx3.Checked = (messsetting3[0].ToString().Equals("1")) ? true : false;
            //消费自动积次
            messSysParms = SIGfunc.GetMessSysParm("consumer_jici", "//");
            string[] messsetting4 = null;
            messsetting4 = messSysParms.Split('/');
            txt2.Text = messsetting4[1].ToString();
            txtMsg4.Text = (messsetting4[2].ToString() == "") ? Settingdefault.txtMsg4 : messsetting4[2].ToString();
            cbx4.Checked = (messsetting4[0].ToString().Equals("1")) ? true : false;
            //积次储蓄
            messSysParms = SIGfunc.GetMessSysParm("jc_save", "//");
            string[] messsetting5 = null;
            messsetting5 = messSysParms.Split('/');
            txtMsg5.Text = (messsetting5[1].ToString() == "") ? Settingdefault.txtMsg5 : messsetting5[1].ToString();
            cbx5.Checked = (messsetting5[0].ToString().Equals("1")) ? true : false;
            //期货储值
            messSysParms = SIGfunc.GetMessSysParm("qh_save", "//");
            string[] messsetting6 = null;
            messsetting6 = messSysParms.Split('/');
            txtMsg6.Text = (messsetting6[1].ToString() == "") ? Settingdefault.txtMsg6 : messsetting6[1].ToString();
            cbx6.Checked = (messsetting6[0].ToString().Equals("1")) ? true : false;
            //退货处理
            messSysParms = SIGfunc.GetMessSysParm("th_save", "//");
            string[] messsetting7 = null;
            messsetting7 = messSysParms.Split('/');
            txtMsg7.Text = (messsetting7[1].ToString() == "") ? Settingdefault.txtMsg7 : messsetting7[1].ToString();
            cbx7.Checked = (messsetting7[0].ToString().Equals("1")) ? true : false;
            //开卡储值
            messSysParms = SIGfunc.GetMessSysParm("card_save", "/");
            string[] messsetting8 = messSysParms.Split('/');
            txtMsg8.Text = (messsetting8[1].ToString() == "") ? Settingdefault.txtMsg8 : messsetting8[1].ToString();
            cbx8.Checked = (messsetting8[0].ToString().Equals("1")) ? true : false;
            //赠送充值积分
            messSysParms = SIGfunc.GetMessSysParm("gift_grant", "/");
            string[] messsetting9 = null;
            messsetting9 = messSysParms.Split('/');
            txtMsg9.Text = (messsetting9[1].ToString() == "") ? Settingdefault.txtMsg9 : messsetting9[1].ToString();
            //充值赠送积分(短信版)短消息模版 短消息发送开关 仅发短信不发短信内容
            cbx9.Checked = (messsetting9[0].ToString().Equals("1")) ? true : false;
            // The third field is optional; a stored value with only two fields leaves cbx9nolymsg
            // in whatever state it already had.
            if (messsetting9.Length >= 3)
            {
                this.cbx9nolymsg.Checked = (messsetting9[2].ToString().Equals("1")) ? true : false;
            }
            //赠送充值积分(增强短信版) 赠送充值积分(短信版)短消息模版 赠送充值积分(增强短信版) 短消息发送开关 仅发短信不发短信内容
            messSysParms = SIGfunc.GetMessSysParm("gift_grantxx", "/");
            string[] messsetting_15 = messSysParms.Split('/');
            txtMsg15.Text = (messsetting_15[1].ToString() == "") ? Settingdefault.txtMsg15 : messsetting_15[1].ToString();
            cbx15.Checked = (messsetting_15[0].ToString().Equals("1")) ? true : false;
            // Same optional third field as gift_grant, driving cbx15onlymsg; with two fields the
            // checkbox is left untouched.
            if (messsetting_15.Length >= 3)
            {
                this.cbx15onlymsg.Checked = (messsetting_15[2].ToString().Equals("1")) ? true : false;
            }
            //赠送积分
            messSysParms = SIGfunc.GetMessSysParm("fanli_save", "/");
            string[] messsetting10 = messSysParms.Split('/');
            txtMsg10.Text = (messsetting10[1].ToString() == "") ? Settingdefault.txtMsg10 : messsetting10[1].ToString();
            cbx10.Checked = (messsetting10[0].ToString().Equals("1")) ? true : false;
            //赠送会员积次
            messSysParms = SIGfunc.GetMessSysParm("jici_save", "/");
            string[] messsetting11 = messSysParms.Split('/');
            txtMsg11.Text = (messsetting11[1].ToString() == "") ? Settingdefault.txtMsg11 : messsetting11[1].ToString();
            cbx11.Checked = (messsetting11[0].ToString().Equals("1")) ? true : false;
            // 奖励积分
            messSysParms = SIGfunc.GetMessSysParm("vip_bonus_points", "/");
            string[] messsetting12 = messSysParms.Split('/');
            txtMsg12.Text = messsetting12[1] == ""
                ? Settingdefault.txtMsg12
                : messsetting12[1];
            // The flag is checked for null or empty before comparing, so an empty field 0 just
            // leaves cbx12 unchecked.
            cbx12.Checked = (!string.IsNullOrEmpty(messsetting12[0]) && messsetting12[0].Equals("1")) ? true : false;
            //消费储值获取的折扣提醒
            string consumptionAndStored_msg = SIGfunc.GetMessSysParm("ConsumptionAndStored_msg", "");
            cbx13.Checked = consumptionAndStored_msg == "1" ? true : false;
            //充值消费余额短信
            messSysParms = SIGfunc.GetMessSysParm("pkg_save", "/");
            // Splitting into at most two parts keeps every '/' after the first inside the
            // template, so "1/a/b" shows the template "a/b".
            string[] messsetting_14 = messSysParms.Split(new char[] { '/' }, 2);
            txtMsg14.Text = messsetting_14[1] == ""
                ? Settingdefault.txtMsg14
                : messsetting_14[1];
            cbx14.Checked = messsetting_14[0] == "1" ? true : false;
            //流失提醒
            messSysParms = SIGfunc.GetMessSysParm("vip", "//");
            string[] caresettings = null;
            caresettings = messSysParms.Split('/');
            txtcare1.Text = caresettings[1].ToString();
            txtCareMsg1.Text = (caresettings[2].ToString() == "") ? Settingdefault.txtCareMsg1 : caresettings[2].ToString();
            cbcare1.Checked = (caresettings[0].ToString().Equals("1")) ? true : false;
            //剩余积分
            messSysParms = SIGfunc.GetMessSysParm("remainderIntegral", "//");
            string[] caresettings2 = messSysParms.Split('/');
            txtcare2.Text = caresettings2[1];
            cbcare2.Checked = caresettings2[0].Equals("1");
            // The template is trimmed before the empty test, so a template of only spaces also
            // falls back to Settingdefault.txtCareMsg2.
            txtCareMsg2.Text = caresettings2[2].Trim() == "" ? Settingdefault.txtCareMsg2 : caresettings2[2].Trim();
            //余额提醒
            messSysParms = SIGfunc.GetMessSysParm("acc_num", "//");
            string[] caresettings3 = messSysParms.Split('/');
            txtcare3.Text = caresettings3[1].ToString();
            txtCareMsg3.Text = (caresettings3[2].ToString() == "") ? Settingdefault.txtCareMsg3 : caresettings3[2].ToString();
            cbcare3.Checked = (caresettings3[0].ToString().Equals("1")) ? true : false;
            //到期赠送优惠券
            messSysParms = SIGfunc.GetMessSysParm("gift_overdate", "//");
            string[] caresettings4 = messSysParms.Split('/');
            txtcare4.Text = caresettings4[1].ToString();
            txtCareMsg4.Text = (caresettings4[2].ToString() == "") ? Settingdefault.txtCareMsg4 : caresettings4[2].ToString();
            cbcare4.Checked = (caresettings4[0].ToString().Equals("1")) ? true : false;
            //新会员营销
            messSysParms = SIGfunc.GetMessSysParm("vip_new", "/");
            string[] caresettings5 = messSysParms.Split('/');
            txtCareMsg5.Text = (caresettings5[1].ToString() == "") ? Settingdefault.txtCareMsg5 : caresettings5[1].ToString();
            cbcare5.Checked = (caresettings5[0].ToString().Equals("1")) ? true : false;
            //生日营销
            messSysParms = SIGfunc.GetMessSysParm("vipbabybirthday", "//");
            string[] caresettings6 = null;
            caresettings6 = messSysParms.Split('/');
            txtcare6.Text = caresettings6[1].ToString();
            txtCareMsg6.Text = (caresettings6[2].ToString() == "") ? Settingdefault.txtCareMsg6 : caresettings6[2].ToString();
            cbcare6.Checked = (caresettings6[0].ToString().Equals("1")) ? true : false;
            //会员等级
            messSysParms = SIGfunc.GetMessSysParm("vip_grade", "//");
            string[] caresettings7 = null;
            caresettings7 = messSysParms.Split('/');
            txtCareMsg7.Text = (caresettings7[1].ToString() == "") ? Settingdefault.txtCareMsg7 : caresettings7[1].ToString();
            cbcare7.Checked = (caresettings7[0].ToString().Equals("1")) ? true : false;
            //储值有效期提醒
            messSysParms = SIGfunc.GetMessSysParm("stored_expire_warn", "/");
            string[] caresettings8 = messSysParms.Split('/');
            txtcare8.Text = caresettings8[1] ?? "";
            cbcare8.Checked = !string.IsNullOrEmpty(caresettings8[0]) && caresettings8[0].Equals("1");
            // The template is in field 2 only when three fields are stored; with two fields
            // txtCareMsg8 always gets Settingdefault.txtCareMsg8.
            if (caresettings8.Length >= 3)
            {
                txtCareMsg8.Text = caresettings8[2] == ""
                    ? Settingdefault.txtCareMsg8
                    : caresettings8[2];
            }
            else
                txtCareMsg8.Text = Settingdefault.txtCareMsg8;

            //储值小于
            messSysParms = SIGfunc.GetMessSysParm("card_little", "//");
            string[] caresettings9 = null;
            caresettings9 = messSysParms.Split('/');
            txtcare9.Text = caresettings9[1].ToString();
            txtCareMsg9.Text = (caresettings9[2].ToString() == "") ? Settingdefault.txtCareMsg9 : caresettings9[2].ToString();
            cbcare9.Checked = (caresettings9[0].ToString().Equals("1")) ? true : false;
            //超期商品提醒
            messSysParms = SIGfunc.GetMessSysParm("vipitem_advanceday", "//");
            string[] caresettings10 = null;
            caresettings10 = messSysParms.Split('/');
            txtcare10.Text = caresettings10[1].ToString();
            txtCareMsg10.Text = (caresettings10[2].ToString() == "") ? Settingdefault.txtCareMsg10 : caresettings10[2].ToString();
            cbcare10.Checked = (caresettings10[0].ToString().Equals("1")) ? true : false;
            //开通提示短信
            messSysParms = SIGfunc.GetMessSysParm("vipapp_confirm", "/");
            string[] caresettings11 = null;
            caresettings11 = messSysParms.Split('/');
            // Unlike most keys, this template has no Settingdefault fallback, so an empty stored
            // template stays empty in txtCareMsg11.
            txtCareMsg11.Text = caresettings11[1].ToString();
            cbcare11.Checked = (caresettings11[0].ToString().Equals("1")) ? true : false;
            //已经成为VIP会员短信
            messSysParms = SIGfunc.GetMessSysParm("vipapp_cancel", "/");
            string[] caresettings12 = null;
            caresettings12 = messSysParms.Split('/');
            // No default template here either: an empty field 1 shows an empty txtCareMsg12.
            txtCareMsg12.Text = caresettings12[1].ToString();
            cbcare12.Checked = (caresettings12[0].ToString().Equals("1")) ? true : false;
            //发送开启积分优惠
            messSysParms = SIGfunc.GetMessSysParm("plusvip_save", "/");
            string[] caresettings13 = null;
            // The limit of 2 keeps any '/' inside the template, and an empty template is shown as
            // empty rather than replaced by a default.
            caresettings13 = messSysParms.Split(new char[] { '/' }, 2);
            txtPlusMsg1.Text = caresettings13[1].ToString();
            cbplus1.Checked = (caresettings13[0].ToString().Equals("1")) ? true : false;
            //会员到期
            messSysParms = SIGfunc.GetMessSysParm("plusvip_overdate", "//");
            string[] caresettings14 = null;
            // The limit of 3 keeps slashes inside the template in field 2. For example,
            // "1/7/due/soon" gives "7" in txtplus2 and "due/soon" in txtPlusMsg2.
            caresettings14 = messSysParms.Split(new char[] { '/' }, 3);
            txtPlusMsg2.Text = caresettings14[2] == "" ? Settingdefault.txtPlusMsg2 : caresettings14[2].ToString();
            txtplus2.Text = caresettings14[1].ToString();
            cbplus2.Checked = (caresettings14[0].ToString().Equals("1")) ? true : false;
            //发送开启积分优惠
            messSysParms = SIGfunc.GetMessSysParm("plus_vip", "//");
            string[] caresettings15 = null;
            caresettings15 = messSysParms.Split('/');
            txtplus3.Text = caresettings15[1].ToString();
            txtPlusMsg3.Text = (caresettings15[2].ToString() == "") ? Settingdefault.txtPlusMsg3 : caresettings15[2].ToString();
            cbplus3.Checked = (caresettings15[0].ToString().Equals("1")) ? true : false;
            //入店
            messSysParms = SIGfunc.GetMessSysParm("vip_comein", "/");
            // The two-part split keeps slashes inside the template, and an empty template is shown
            // as-is.
            string[] messettings = messSysParms.Split(new char[] { '/' }, 2);
            txtBranchMsg1.Text = messettings[1].ToString();
            cbbranch1.Checked = ("1".Equals(messettings[0].ToString())) ? true : false;
            //积分抵现
            string temp_vip_discounts = SIGfunc.GetMessSysParm("vip_discounts", "0");
            cbbranch2.Checked = ("1".Equals(temp_vip_discounts.ToString())) ? true : false;
            //入店流失
            messSysParms = SIGfunc.GetMessSysParm("vipcome_man", "/");
            string[] messettings2 = messSysParms.Split(new char[] { '/' }, 2);
            txtBranchMsg3.Text = (messettings2[1].ToString() == "") ? Settingdefault.txtBranchMsg3 : messettings2[1].ToString();
            cbbranch3.Checked = ("1".Equals(messettings2[0].ToString())) ? true : false;
            // Another single flag with default "0", stored under its own key next to the
            // vipcome_man template.
            string isOnlyPersonUsePromotion = SIGfunc.GetMessSysParm("vipoften_man", "0");
            cbbranch4.Checked = ("1".Equals(isOnlyPersonUsePromotion.ToString())) ? true : false;

            //产品推荐
            string vipsendproduct = SIGfunc.GetMessSysParm("vip_iteminstructions", "/");
            // Two-part split as for vip_comein: the template keeps its slashes and has no default
            // fallback.
            string[] messettings3 = vipsendproduct.Split(new char[] { '/' }, 2);
            txtBranchMsg5.Text = messettings3[1].ToString();
            cbbranch5.Checked = ("1".Equals(messettings3[0].ToString())) ? true : false;
            //统一发送
            messSysParms = SIGfunc.GetMessSysParm("marking_send", "/");
            string[] messettings4 = null;
            messettings4 = messSysParms.Split('/');
            txtBranchMsg6.Text = (messettings4[1].ToString() == "") ? Settingdefault.txtBranchMsg6 : messettings4[1].ToString();
            cbbranch6.Checked = (messettings4[0].ToString().Equals("1")) ? true : false;
            //会员开通
            messSysParms = SIGfunc.GetMessSysParm("vip_faplan", "/");
            string[] messettings5 = null;
            messettings5 = messSysParms.Split('/');
            txtBranchMsg7.Text = (messettings5[1].ToString() == "") ? Settingdefault.txtBranchMsg7 : messettings5[1].ToString();
            cbbranch7.Checked = (messettings5[0].ToString().Equals("1")) ? true : false;
            //发送方式设置
            if (SIGfunc.GetSysParm("send_type", "0") == "1")
            {
                rdoWeixin.Checked = true;

            }
            else if (SIGfunc.GetSysParm("send_type", "0") == "2")
            {
                rdoMessWX.Checked = true;
                // The only-WeChat option is read only when the combined channel "2" is stored;
                // otherwise cbOnlySendWx keeps its current state.
                if (SIGfunc.GetSysParm("onlySendWx", "0") == "1")
                {
                    cbOnlySendWx.Checked = true;
                }
            }
            else if (SIGfunc.GetSysParm("send_type", "0") == "0")
            {
                rdoMessage.Checked = true;
            }

            #region 自动发送定时设置
            // The interval text comes from the message-parameter store with default "5". It is
            // shown before the database row is read.
            string time1 = SIGfunc.GetMessSysParm("auto_time", "5");

            txtInterval.Text = time1;
            DataTable dt = bllDataOfSqlServer.GetMessageInfoAuto();
            // Starts at 5 so that a missing row, a non-numeric auto_time or a zero value all end
            // at 5 minutes' worth of the same fallback.
            int interval = 5;
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                if (!int.TryParse(dt.Rows[0]["auto_time"].ToString(), out interval))
                    interval = 5;
                if (interval == 0)
                    interval = 5;
                // The sales window is stored as "begin/end" and each half goes through
                // Convert.ToDateTime. Text that does not parse as a date throws out of
                // InitSetting, and so do too few parts.
                if (dt.Rows[0]["saleSMS_sendTitem"].ToString() != null && dt.Rows[0]["saleSMS_sendTitem"].ToString() != Convert.ToString("/") && dt.Rows[0]["saleSMS_sendTitem"].ToString() != "")
                {
                    dtpbeginTitem.Value = Convert.ToDateTime(dt.Rows[0]["saleSMS_sendTitem"].ToString().Split('/')[0]);
                    dtpendTitem.Value = Convert.ToDateTime(dt.Rows[0]["saleSMS_sendTitem"].ToString().Split('/')[1]);
                }
                else
                {
                    // With no stored window the begin is set a day back and the end a century
                    // ahead.
                    dtpbeginTitem.Value = DateTime.Now.AddHours(-24);
                    dtpendTitem.Value = DateTime.Now.AddYears(100);
                }

            }
            else
            {
                // The same fallback as above is used when the query returns no row at all.
                dtpbeginTitem.Value = DateTime.Now.AddHours(-24);
                dtpendTitem.Value = DateTime.Now.AddYears(100);
            }
            // The care window has no fallback: if the row or value is missing, vipcarebegdate and
            // vipcareenddate keep the values they already held.
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0 && dt.Rows[0]["careSMS_sendTitem"].ToString() != null && dt.Rows[0]["careSMS_sendTitem"].ToString() != Convert.ToString("/") && dt.Rows[0]["careSMS_sendTitem"].ToString() != ""
                && !string.IsNullOrEmpty(dt.Rows[0]["careSMS_sendTitem"].ToString()))
            {
                this.vipcarebegdate.Value = Convert.ToDateTime(dt.Rows[0]["careSMS_sendTitem"].ToString().Split('/')[0]);
                this.vipcareenddate.Value = Convert.ToDateTime(dt.Rows[0]["careSMS_sendTitem"].ToString().Split('/')[1]);
            }
            #endregion
            // Layout "flag/days": field 1 goes into txtdaymsg as text, and the default "/" gives
            // an unchecked box and an empty count.
            string clearSaleCount = SIGfunc.GetMessSysParm("clearmsg_save", "/");
            string[] message6 = clearSaleCount.Split('/');
            txtdaymsg.Text = message6[1].ToString();
            cbxclearmsg.Checked = (message6[0].ToString().Equals("1")) ? true : false;
            //vip生日赠送
            string messsetting_birthday = SIGfunc.GetMessSysParm("vipbirthday_save", "/");
            // Layout "flag/value" with default "/": field 1 is shown as-is in txtvipbirthdaytime.
            string[] arr_messsetting_birthday = messsetting_birthday.Split('/');

            this.txtvipbirthdaytime.Text = arr_messsetting_birthday[1].ToString();
            cbxVipBirthday.Checked = (arr_messsetting_birthday[0].ToString().Equals("1")) ? true : false;

            string daily_newcareinfo = SIGfunc.GetMessSysParm("daily_newcareinfo", "0");
            try
            {
                // DateTime.Parse of a time-only string gives today's date with that time. The
                // default "0" does not parse, so a missing key lands in the catch and shows
                // 23:59:59.
                this.txtdailyhh.Value = DateTime.Parse(daily_newcareinfo.Trim());
            }
            catch (Exception)
            {
                this.txtdailyhh.Value = DateTime.Parse("23:59:59");
            }

            //今日消费
            string str_allsale = SIGfunc.GetMessSysParm("allsalehh", "12");
            txtallsalehh.Text = str_allsale;
            string str_SaleCountLinOrder = SIGfunc.GetMessSysParm("onlineorlinunder", "12");
            this.txtonlineorlinunder.Text = str_SaleCountLinOrder;
            // The default "/23:59:59/" splits into "", "23:59:59" and "", which means the report
            // is off, the time is 23:59:59 and the mobile number is empty. Fields 3 and 4 are
            // optional flags.
            string str_dsum = SIGfunc.GetMessSysParm("daysum", "/23:59:59/");
            string[] arr_str_dsum = str_dsum.Split('/');
            try
            {
                // An unparseable time falls back to 23:59:59, the same as the default value would
                // give.
                this.dtpTime.Value = DateTime.Parse(arr_str_dsum[1].ToString().Trim());
            }
            catch (Exception)
            {
                this.dtpTime.Value = DateTime.Parse("23:59:59");
            }
            txtMoblie.Text = arr_str_dsum[2].ToString();
            this.cbxisms.Checked = arr_str_dsum[0].Equals("1");
            // Field 3 exists only in values with more than three parts, so a short value leaves
            // ckbDesFlag unchanged.
            if (arr_str_dsum.Length > 3)
            {
                this.ckbDesFlag.Checked = arr_str_dsum[3].Equals("1");
            }
            //销售日报给决策人
            IsSendDetailMessageToDecisionMaker.Checked = arr_str_dsum.Length > 4 && arr_str_dsum[4] == "1";
            //短信接口参数设置
            this.cbbSupplier.Text = SIGfunc.GetSysParm("mess_supplier", "NONE");
            this.txtAddr.Text = SIGfunc.GetSysParm("link_net_ref", "");
            this.txtUser.Text = SIGfunc.GetSysParm("link_net_user", "");
            this.txtPass.Text = SIGfunc.GetSysParm("link_net_pass", "");
            this.txtMessName.Text = SIGfunc.GetSysParm("link_net_messname", "");

            // An empty sender name is replaced with the same placeholder that the supplier-change
            // handler writes.
            if (string.IsNullOrEmpty(this.txtMessName.Text))
            {
                this.txtMessName.Text = "示例公司";
            }

            this.txtID.Text = SIGfunc.GetSysParm("link_net_id", "");
        }

        /// <summary>
        /// Any stored value other than exactly "0" counts as on, so "2" or an empty string returns
        /// true. A missing key returns false through its "0" default.
        /// </summary>
        public bool IsVafunc19on()
        {
            return !"0".Equals(SIGfunc.GetSysParm("vafunc_19", "0"));
        }

        /// <summary>
        /// The result depends only on is_UseFace being exactly "1", and a missing key gives false
        /// through the "0" default.
        /// </summary>
        private bool IsFaceFuncOn()
        {
            bool isUseFace = SIGfunc.GetSysParm("is_UseFace", "0") == "1";
            string key = SIGfunc.GetSysParm("branchnovafunc_24", "");
            return isUseFace;
        }

        /// <summary>
        /// Changing the supplier clears the user and password and resets the sender name to the
        /// placeholder, so credentials typed for the previous supplier are discarded.
        /// </summary>
        private void cbbSupplier_SelectedIndexChanged(object sender, EventArgs e)
        {
            string pID = ((ComboBox)sender).Text.Trim();
            this.txtUser.Text = null;
            this.txtPass.Text = null;
            this.txtMessName.Text = "示例公司";
            // Each of the two recognised supplier names fills in its fixed gateway address. Any
            // other choice, including "NONE", empties the address.
            if (pID == "吉信通")
            {
                this.txtAddr.Text = "http://service.winic.org:8009/sys_port/gateway/?";
            }
            else if (pID == "久宁短信")
            {
                this.txtAddr.Text = "http://sdk.entinfo.cn:8061/webservice.asmx/mdsmssend?";
            }
            else
            {
                this.txtAddr.Text = "";
            }
        }

        /// <summary>
        /// Closes the form directly; this handler itself writes none of the shown values back to
        /// the parameter stores.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
