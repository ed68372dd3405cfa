/*
 * Runs scheduled member-messaging jobs. Each override is a System.Timers elapsed handler that
 * reads a slash-separated setting from MessageAutoModel and returns unless its first segment is
 * "1". Most then pass the remaining segments to sendMgService. The rebate, upgrade,
 * pending-message and daily-summary handlers instead query DataBll and send through sendMessage
 * themselves. The handlers share state inherited from SendMessingBase: MessageAgentModel and
 * MessageAutoModel hold the settings, ProductModel.SendType and OnlySendWx choose between SMS and
 * WeChat handling, and IsStart is passed by ref to the services and set to true after most caught
 * failures.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Text;
using System.Data;
using System.Net;
using System.IO;


using System.Web.Mail;
using System.Web;
using EVMETOR.AutoMess_SOLDABEX.BLL;
using System.Diagnostics;
using EVMETOR.AutoMess_SOLDABEX.Comm;


namespace EVMETOR.AutoMess_SOLDABEX.BLL.ProductBLL
{
    /// <summary>
    /// Overrides the base handlers one by one; each takes (object, ElapsedEventArgs) so it can be
    /// attached to a System.Timers.Timer Elapsed event. Nearly every handler begins with a null
    /// check on MessageAgentModel and then reads MessageAutoModel, so both must be loaded before
    /// the timers fire.
    /// </summary>
    public class ProductEbeauty5 : SendMessingBase
    {
        
        /// <summary>
        /// Passes the product data to SendMessingBase and also stores it in ProductModel. Its
        /// SendType and OnlySendWx are read by the new-card, points-deduction, rebate, upgrade,
        /// pending-message and daily-summary handlers.
        /// </summary>
        public ProductEbeauty5(Model.ProductDataInfo p)
            : base(p)
        {
            this.ProductModel = p;
        }
        /// <summary>
        /// 会员储值卡金额低于
        /// </summary>
        public override void vip_CardLowerAmountSend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            // Unlike the other handlers, this one is gated by GetMessageInfo() and isSendTime()
            // from the base class, both called before the try block; it does nothing when either
            // returns false.
            if (!this.GetMessageInfo()) { return; }
            if (!isSendTime()) { return; }
            try
            {
                DataTable tb = new DataTable();

                string card_little = MessageAutoModel.card_little;
                // The setting is flag/threshold/template; for example "1/50/text" gives Par 50 and
                // template "text". A template containing '/' is cut at that slash because only
                // segment 2 is read. A non-numeric threshold or a missing segment throws, and the
                // catch logs it.
                string[] str_card_little = card_little.Split('/');
                if (str_card_little[0].ToString().Equals("1"))
                {
                    int Par = Convert.ToInt32(str_card_little[1]);
                    string Mess_template = str_card_little[2].ToString();

                    // The threshold, template and userEnd go to the service together with IsStart
                    // by ref, so the service can change the shared flag as well.
                    sendMgService.VipStoredCardAmtLowerSendMessage(1,Par,Mess_template,MessageAgentModel.userEnd, ref IsStart);

                }
            }
            catch (Exception ex)
            {
                // ex.ToString() writes the stack trace to the log, whereas handlers that log
                // ex.Message keep only the text. Every caught failure in this method sets IsStart
                // to true.
                ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// 会员消费X元以上
        /// </summary>
        public override void vip_CheckConsumptionSend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }

                DataTable tb = new DataTable();

                string consumer_auto = MessageAutoModel.consumer_auto;
                string[] str_consumer_auto = consumer_auto.Split('/');
                // Only a vip_sale_single of exactly "1" makes btuifu true; any other value,
                // including null, gives false. The flag is passed to the service with the save
                // window and allsalehh.
                bool btuifu = MessageAutoModel.vip_sale_single == "1";
                if (str_consumer_auto[0].ToString().Equals("1"))
                {
                    // For "1/200/text", Par becomes 200. The service also receives the
                    // saveStartSendTiem to saveEndSendTiem window, so qualifying sales are limited
                    // to that range.
                    int Par = Convert.ToInt32(str_consumer_auto[1]);
                    string Mess_template = str_consumer_auto[2].ToString();
                    sendMgService.VipConsumeAmtAboveSendMessage(1,Par,Mess_template,MessageAutoModel.saveStartSendTiem,MessageAutoModel.saveEndSendTiem,
                       btuifu,MessageAgentModel.userEnd,MessageAutoModel.allsalehh,ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信报错：" + ex.Message);
                IsStart = true;
            }
        }
        /// <summary>
        /// 会员计次消费X次以上
        /// </summary>
        public override void vip_GountConsumptionSend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }

                DataTable tb = new DataTable();

                string consumer_jici = MessageAutoModel.consumer_jici;
                string[] str_consumer_jici = consumer_jici.Split('/');
                // Same flag/count/template layout as consumer_auto, but here the number is a count
                // of uses rather than an amount; no refund flag is passed.
                if (str_consumer_jici[0].ToString().Equals("1"))
                {
                    int Par = Convert.ToInt32(str_consumer_jici[1]);
                    string Mess_template = str_consumer_jici[2].ToString();
                    sendMgService.VipTimeConsumeNumAboveSendMessage(1,Par,Mess_template,MessageAutoModel.saveStartSendTiem
                        ,MessageAutoModel.saveEndSendTiem
                         ,MessageAgentModel.userEnd,MessageAutoModel.allsalehh,ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员计次消费X次以上】短信报错：" + ex.Message);
                IsStart = true;
            }
        }
        /// <summary>
        /// 会员押金提醒
        /// </summary>
        public override void vip_DepositSend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            if (MessageAgentModel == null) { return; }

            DataTable tb = new DataTable();

            // Deposit, pickup and return reminders use a two-part flag/template setting with no
            // numeric segment. For example "1/text" sends "text", while "0/text" does nothing.
            string jc_save = MessageAutoModel.jc_save;
            string[] str_jc_save = jc_save.Split('/');
            if (str_jc_save[0].ToString().Equals("1"))
            {
                string Mess_template = str_jc_save[1].ToString();
                // The save window and allsalehh are passed through unchanged; there is no try
                // block here, so any exception goes straight back to the timer.
                sendMgService.VipDepositSendMessage(1, Mess_template,MessageAutoModel.saveStartSendTiem,MessageAutoModel.saveEndSendTiem,MessageAgentModel.userEnd,MessageAutoModel.allsalehh,ref IsStart);
            }

        }
        /// <summary>
        /// 会员取货提醒
        /// </summary>
        public override void vip_PickGoodsSend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            if (MessageAgentModel == null) { return; }

            DataTable tb = new DataTable();

            string qh_save = MessageAutoModel.qh_save;
            string[] str_qh_save = qh_save.Split('/');
            // Same flag/template layout as the deposit reminder; only the setting field and the
            // service method differ.
            if (str_qh_save[0].ToString().Equals("1"))
            {
                string Mess_template = str_qh_save[1].ToString();
                sendMgService.VipPickupSendMessage(1, Mess_template, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
            }
        }
        /// <summary>
        /// 会员退货提醒
        /// </summary>
        public override void vip_RenturnGoodsSend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            if (MessageAgentModel == null) { return; }

            DataTable tb = new DataTable();

            string th_save = MessageAutoModel.th_save;
            string[] str_th_save = th_save.Split('/');
            // Same flag/template layout as the deposit and pickup reminders, using th_save and the
            // returns service method.
            if (str_th_save[0].ToString().Equals("1"))
            {
                string Mess_template = str_th_save[1].ToString();
                sendMgService.VipReturnGoodsSendMessage(1, Mess_template, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
            }
        }


        /// <summary>
        /// 会员生日提前X天
        /// </summary>
        public override void vip_BirthdaySend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }

                string vip = MessageAutoModel.vip;
                string[] str_vip = vip.Split('/');
                if (str_vip[0].ToString().Equals("1"))
                {
                    // The day count comes from segment 1; for example "1/3/text" gives Par 3. The
                    // care window and vipbirthday_save are passed to the service unchanged.
                    int Par = Convert.ToInt32(str_vip[1]);
                    string strCareNoticeTimeStart = MessageAutoModel.caretimestart;
                    string strCareNoticeTimeEnd = MessageAutoModel.caretimeend;
                    string birthday_save = MessageAutoModel.vipbirthday_save;
                    string Mess_template = str_vip[2].ToString();

                    sendMgService.VipBirthdayFrontDaySendMessage(1,Par, strCareNoticeTimeStart,strCareNoticeTimeEnd,birthday_save,Mess_template,MessageAgentModel.userEnd, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                 ErrorLog.WriteErrorLog("发送【会员生日前X天】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// 宝宝生日提前X天
        /// </summary>
        public override void vip_BabyBirthdaySend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }

                string vipbabybirthday = MessageAutoModel.vipbabybirthday;
                string[] str_vipbabybirthday = vipbabybirthday.Split('/');
                if (str_vipbabybirthday[0].ToString().Equals("1"))
                {
                    int Par = Convert.ToInt32(str_vipbabybirthday[1]);
                    string strCareNoticeTimeStart = MessageAutoModel.caretimestart;
                    string strCareNoticeTimeEnd = MessageAutoModel.caretimeend;
                    // The baby-birthday handler passes the same vipbirthday_save value as the
                    // member-birthday handler; only the day count and template, taken from
                    // vipbabybirthday, differ.
                    string birthday_save = MessageAutoModel.vipbirthday_save;
                    string Mess_template = str_vipbabybirthday[2].ToString();
                    sendMgService.BabyBirthdayFrontDaySendMessage(1,Par,strCareNoticeTimeStart,strCareNoticeTimeEnd,birthday_save,Mess_template,MessageAgentModel.userEnd, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// 会员累计积分满X分
        /// </summary>
        public override void vip_CumulativeIntegralSend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }

                DataTable tb = new DataTable();

                String acc_num = MessageAutoModel.acc_num;
                string[] str_acc_num = acc_num.Split('/');

                String caretimestart = MessageAutoModel.caretimestart;
                String caretimeend = MessageAutoModel.caretimeend;
                // Convert.ToDateTime on a time-only string such as "09:00" gives today's date at
                // that time, so this is a daily window. The strict comparisons require start < now
                // < end: at exactly 09:00:00 nothing is sent, and a window whose start is later
                // than its end never matches.
                DateTime TimeStart = Convert.ToDateTime(caretimestart);
                DateTime TimeEnd = Convert.ToDateTime(caretimeend);
                DateTime TimeNow = DateTime.Now;
                int result1 = DateTime.Compare(TimeStart, TimeNow);
                int result2 = DateTime.Compare(TimeEnd, TimeNow);
                if (result1 < 0 && result2 > 0)
                {
                    // The enable flag is checked only inside the window. For "1/1000/text", Par is
                    // 1000 and the service decides which members have reached it.
                    if (str_acc_num[0].ToString().Equals("1"))
                    {
                        int Par = Convert.ToInt32(str_acc_num[1]);
                        string Mess_template = str_acc_num[2].ToString();

                        sendMgService.VipAccFullSendMessage(1,Par,Mess_template,MessageAgentModel.userEnd,ref IsStart);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员积分满X分】短信报错：" + ex.Message);
                IsStart = true;
            }
        }
        /// <summary>
        /// 会员剩余积分满X分
        /// </summary>
        public override void vip_SurplusIntegralSend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {

                if (MessageAgentModel == null) { return; }

                DataTable tb = new DataTable();
                string remainderIntegral = MessageAutoModel.remainderIntegral;
                string[] str_remainderIntegral = remainderIntegral.Split('/');
                if (str_remainderIntegral[0].Equals("1"))
                {
                    int Par = Convert.ToInt32(str_remainderIntegral[1]);
                    string Mess_template = str_remainderIntegral[2].ToString();


                    // Here the care window is passed to the service as strings instead of being
                    // checked locally, as it is in the cumulative-points handler.
                    sendMgService.VipResidualAccEqualsSendMessage(1, Par, Mess_template, MessageAgentModel.userEnd, MessageAutoModel.caretimestart, MessageAutoModel.caretimeend, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                 ErrorLog.WriteErrorLog("发送【会员剩余积分满X分】短信报错：" + ex.Message);
                IsStart = true;
            }
        }

        /// <summary>
        /// 会员储值卡消费
        /// </summary>
        public override void vip_CardConsumptionSend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }

                DataTable tb = new DataTable();

                string savecard_pay = MessageAutoModel.savecard_pay;
                String[] str_savecard_pay = savecard_pay.Split('/');

                if (str_savecard_pay[0].ToString().Equals("1"))
                {
                    string consumer_auto = MessageAutoModel.consumer_auto;
                    String[] str_consumer_auto = consumer_auto.Split('/');
                    // Par is fixed at -1 for this call. savecard_pay is read as flag/template, so
                    // segment 1 is the template.
                    double Par = -1;

                    string Mess_template = str_savecard_pay[1].ToString();

                    // ConsumptionAndStored_msg is passed along with the save window and allsalehh.
                    sendMgService.StoredCardConsumeSendMessage(1, Mess_template, MessageAutoModel.saveStartSendTiem,
                    MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh,MessageAutoModel.ConsumptionAndStored_msg,Par, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【储值卡消费】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// 会员储值卡充值
        /// </summary>
        public override void vip_RechargeSend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }

                string card_save = MessageAutoModel.card_save;
                string[] str_card_save = card_save.Split('/');
                // Two-part flag/template setting; the template is segment 1 and is sent for
                // stored-card top-ups inside the save window.
                if (str_card_save[0].ToString().Equals("1"))
                {
                    string Mess_template = str_card_save[1].ToString();

                    sendMgService.StoredCardRechargeSendMessage(1, Mess_template, MessageAutoModel.saveStartSendTiem,
                        MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【储值卡充值】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }
        /// <summary>
        /// 计次卡充值
        /// </summary>
        public override void vip_CountRechargeSend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }

                DataTable tb = new DataTable();

                string jici_save = MessageAutoModel.jici_save;
                string[] str_jici_save = jici_save.Split('/');
                // Two-part flag/template setting, like the stored-card recharge, but routed to the
                // count-card recharge service method.
                if (str_jici_save[0].ToString().Equals("1"))
                {
                    

                    string Mess_template = str_jici_save[1].ToString();

                    sendMgService.VipConsumeRechargeSendMessage(1, Mess_template, MessageAutoModel.saveStartSendTiem,
                        MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【计次充值】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }
        /// <summary>
        /// 会员新发卡
        /// </summary>
        public override void vip_NewEstablish(Object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                {
                    return;
                }

                DataTable dt = new DataTable();

                string vip_new = MessageAutoModel.vip_new;
                string[] str_vip_new = vip_new.Split('/');
                // The whole send is skipped when SendType is "1". For "0", "2" or any other value,
                // the service is called when the flag is "1".
                if (str_vip_new[0].ToString().Equals("1") && ProductModel.SendType != @"1")
                {
                    string Mess_template = str_vip_new[1].ToString();
                    // The care times are treated as times of day and appended to today's date. For
                    // example, "08:00" and "20:00" become today 08:00 and today 20:00, and these
                    // DateTime values are passed to the service.
                    String datess = DateTime.Now.ToString("yyyy-MM-dd");
                    DateTime TimeStart = Convert.ToDateTime(datess + @" " + MessageAutoModel.caretimestart);
                    DateTime TimeEnd = Convert.ToDateTime(datess + @" " + MessageAutoModel.caretimeend);

                    sendMgService.VipNewHairpinSendMessage(1, Mess_template, TimeStart, TimeEnd, MessageAgentModel.userEnd, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员新发卡】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// 优惠券发送
        /// </summary>
        public override void vip_CouponSend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }

                string gift_grant = MessageAutoModel.gift_grant ;
                string[] str_gift_grant = gift_grant .Split('/');
                string isvip = "0";//0-会员；1-非会员
                // The third segment is optional. "1/text" keeps isvip at "0", "1/text/1" gives
                // "1", and a two-part setting cannot throw on this index.
                if (str_gift_grant.Length >= 3)
                {
                    isvip = str_gift_grant[2].ToString();//0-会员；1-非会员
                }
                if (str_gift_grant[0].ToString().Equals("1"))
                {
                    string Mess_template = str_gift_grant[1].ToString();

                    // onlineorlinunder from the settings is passed with isvip; the service
                    // receives no time window.
                    sendMgService.GiftCouponSendMessage(1,Mess_template,MessageAgentModel.userEnd,MessageAutoModel.onlineorlinunder,isvip,ref IsStart);
                }
            }
            catch (Exception ex)
            {
                 ErrorLog.WriteErrorLog("发送【优惠券发送】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        public override void vip_MarkingGivemoney(Object sender, System.Timers.ElapsedEventArgs e)
        {
            // This handler has no try block and passes no IsStart. The window is passed as
            // DateTime.ToString() text, whose format follows the current culture.
            if (MessageAgentModel == null) { return; }

            DataTable tb = new DataTable();

            string marking_send = MessageAutoModel.marking_send;
            string[] str_marking_send = marking_send.Split('/');
            if (str_marking_send[0].ToString().Equals("1"))
            {
                string Mess_template = str_marking_send[1].ToString();

                sendMgService.vip_MarkingGivemoney(MessageAutoModel.saveStartSendTiem.ToString(), MessageAutoModel.saveEndSendTiem.ToString(), Mess_template, MessageAutoModel.allsalehh, MessageAgentModel.userEnd);
            }
        }
        /// <summary>
        /// 会员积分冲减
        /// </summary>
        public override void vip_GiftExchangeSend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }

                DataTable tb = new DataTable();

                string vip_giv3 = MessageAutoModel.vip_giv3;
                string[] str_vip_giv3 = vip_giv3.Split('/');
                // Like the new-card handler, this is skipped entirely when SendType is "1".
                if (str_vip_giv3[0].ToString().Equals("1") && ProductModel.SendType != @"1")
                {
                    string Mess_template = str_vip_giv3[1].ToString();
                    sendMgService.GiftBlankingSendMessage(1,Mess_template,MessageAgentModel.userEnd,MessageAutoModel.allsalehh, ref IsStart);


                }
            }
            catch (Exception ex)
            {
                 ErrorLog.WriteErrorLog("发送【会员积分冲减】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// 会员返利
        /// </summary>
        public override void vip_RevaluationRebateSend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }
                DataTable dt = new DataTable();

                string fanli_save = MessageAutoModel.fanli_save;
                string[] str_fanli_save = fanli_save.Split('/');
                if (str_fanli_save[0].ToString().Equals("1") && ProductModel.SendType != @"1")
                {
                    // The rows are read by column name. mobile, flow_no, card_id, mess and
                    // oper_date are read outside the inner try, so a missing column or a bad date
                    // ends the whole loop in the outer catch. flow_id and vip_name are read inside
                    // it, so a failure there skips only that row.
                    dt = DataBll.GetObjpoAllListfanli(MessageAutoModel.saveStartSendTiem.ToString(), MessageAutoModel.saveEndSendTiem.ToString(), MessageAutoModel.allsalehh);
                    for (int p = 0; p < dt.Rows.Count; p++)
                    {
                        string strTelNo = dt.Rows[p]["mobile"].ToString();
                        // A row whose mobile is empty or only whitespace is skipped with no status
                        // update.
                        if (!strTelNo.Trim().Equals(""))
                        {
                            string flowNo = dt.Rows[p]["flow_no"].ToString();
                            string cardID = dt.Rows[p]["card_id"].ToString();
                            string mes = dt.Rows[p]["mess"].ToString();
                            // SetParamtes fills the rebate template from segment 1 for this phone,
                            // flow number and card. An empty result skips the row.
                            string Mess = DataBll.SetParamtes(str_fanli_save[1].ToString(), strTelNo, flowNo, cardID, 0, "");
                            if (!string.IsNullOrEmpty(Mess))
                            {
                                DateTime date = Convert.ToDateTime(dt.Rows[p]["oper_date"]);
                                // GetfanliGrantFromMess decides, from the card, flow number,
                                // operation date and stored message, whether this row still goes
                                // out; false skips it.
                                if (DataBll.GetfanliGrantFromMess(cardID, flowNo, date, mes))
                                {
                                    try
                                    {
                                        // This block is entered unless all three hold: OnlySendWx
                                        // is on, SendType is "2", and the card has an OpenID.
                                        // SendType "0" always enters and sends SMS, and so does
                                        // SendType "2" with OnlySendWx off. SendType "2" with
                                        // OnlySendWx on and an OpenID goes straight to the marking
                                        // step below without SMS.
                                        if (!ProductModel.OnlySendWx || ProductModel.SendType != @"2" || !DataBll.IsOpenID(cardID))
                                        {
                                            if (ProductModel.SendType == @"0" || ProductModel.SendType == @"2")
                                            {
                                                string errorMsg = string.Empty;
                                                // On success the row is marked through UpdateStatus1
                                                // using card_id and flow_id, then logged with
                                                // userEnd appended. On failure the out error text is
                                                // logged, IsStart is set, and the row is left
                                                // unmarked.
                                                if (sendMessage.SendMessageByJxt(Mess, strTelNo, out errorMsg))
                                                {
                                                    DataBll.UpdateStatus1(dt.Rows[p]["card_id"].ToString(), dt.Rows[p]["flow_id"].ToString(), Mess);
                                                    DataBll.InsertLog(Mess + MessageAgentModel.userEnd, strTelNo, "会员返利自动发送", dt.Rows[p]["vip_name"].ToString(), dt.Rows[p]["card_id"].ToString());
                                                }
                                                else
                                                {
                                                    ErrorLog.WriteErrorLog("发送【会员返利】短信给运营商时报错：" + errorMsg);
                                                    IsStart = true;
                                                }
                                            }
                                            else if (ProductModel.SendType == @"1" && ProductModel.OnlySendWx)
                                            {
                                                DataBll.UpdateStatus1(dt.Rows[p]["card_id"].ToString(), dt.Rows[p]["flow_id"].ToString(), Mess);
                                            }
                                        }

                                        // Marks the row for SendType "1", and for "2" only when
                                        // WeChat-only is on and the card has an OpenID, so no SMS
                                        // was attempted above.
                                        if (ProductModel.SendType == @"1" || (ProductModel.SendType == @"2" && ProductModel.OnlySendWx && DataBll.IsOpenID(cardID)))
                                        {
                                            DataBll.UpdateStatus1(dt.Rows[p]["card_id"].ToString(), dt.Rows[p]["flow_id"].ToString(), Mess);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failure on one row is logged and IsStart is set, but
                                        // the loop goes on to the next row.
                                        ErrorLog.WriteErrorLog("发送【会员返利】短信给运营商时报错：" + ex.Message);
                                        IsStart = true;
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员返利】短信报错：" + ex.Message);
                IsStart = true;
            }
        }
        /// <summary>
        ///礼券还有N天到期
        /// </summary>
        public override void vip_VoucherDaySend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }

                DataTable tb = new DataTable();

                string gift_overdate = MessageAutoModel.gift_overdate;
                string[] str_gift_overdate = gift_overdate.Split('/');
                if (str_gift_overdate[0].ToString().Equals("1"))
                {

                    // The template passed here is segment 2 of gift_overdate, so the setting needs
                    // at least three parts or the index throws into the catch.
                    sendMgService.vip_VoucherDaySend(MessageAutoModel.caretimestart, MessageAutoModel.caretimeend, str_gift_overdate[2], MessageAutoModel.allsalehh, MessageAgentModel.userEnd);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员礼券还有N天到期，自动发送短信提醒】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// 会员升级
        /// </summary>
        public override void vip_UpgradeSend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {

                if (MessageAgentModel == null) { return; }
                DataTable dt = new DataTable();
                string vip_grade = MessageAutoModel.vip_grade;
                string[] str_vip_grade = vip_grade.Split('/');
                String caretimestart = MessageAutoModel.caretimestart;
                String caretimeend = MessageAutoModel.caretimeend;
                DateTime TimeStart = Convert.ToDateTime(caretimestart);
                DateTime TimeEnd = Convert.ToDateTime(caretimeend);
                DateTime TimeNow = DateTime.Now;
                int result1 = DateTime.Compare(TimeStart, TimeNow);
                int result2 = DateTime.Compare(TimeEnd, TimeNow);
                // Uses the same strict daily window as the cumulative-points handler, but checks
                // it before the enable flag; outside the window the method returns without reading
                // any data.
                if (!(result1 < 0 && result2 > 0))
                {
                    return;
                }
                if (str_vip_grade[0].ToString().Equals("1"))
                {
                    string Mess_template = str_vip_grade[1].ToString();
                    // GetVipUpgradeList takes the save window as DateTime.ToString() text plus
                    // allsalehh. Each row must supply mobile, flow_id, card_id, oper_date,
                    // branch_no and vip_name.
                    dt = DataBll.GetVipUpgradeList(MessageAutoModel.saveStartSendTiem.ToString(), MessageAutoModel.saveEndSendTiem.ToString(), MessageAutoModel.allsalehh);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string strTelNo = dt.Rows[i]["mobile"].ToString();

                        // flowId is the key passed with the table name t_rm_vipupgrade_record to
                        // Putmess_t_sys_breakpoint after each handled row.
                        string flowId = dt.Rows[i]["flow_id"].ToString();


                        if (!strTelNo.Trim().Equals(""))
                        {
                            string cardId = dt.Rows[i]["card_id"].ToString();

                            // Unlike the rebate handler, no flow number is passed, so the template
                            // is filled from the phone and card only.
                            string sendmessage = DataBll.SetParamtes(Mess_template, strTelNo, "", cardId, 0, "");
                            if (!string.IsNullOrEmpty(sendmessage))
                            {
                                DateTime date = Convert.ToDateTime(dt.Rows[i]["oper_date"]);
                                // GetVipUpgradeGrantFromMess decides, from the card and operation
                                // date, whether to go on; false skips the row.
                                if (DataBll.GetVipUpgradeGrantFromMess(cardId, date))
                                {
                                    try
                                    {
                                        string errorMsg = string.Empty;
                                        // SendType "0" is SMS only. A successful first send writes
                                        // the upgrade record with Model.GlobalVar.Send_flag_wx as
                                        // its state, then the breakpoint, then a log entry.
                                        if (ProductModel.SendType == @"0")
                        {
                            if (sendMessage.SendMessageByJxt(sendmessage,strTelNo,out errorMsg))
                            {
                                DataBll.InsertNewVipUpgrade(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["branch_no"].ToString(), date, Model.GlobalVar.Send_flag_wx, sendmessage);
                                DataBll.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flowId, "会员升级", "0");
                                DataBll.InsertLog(sendmessage + MessageAgentModel.userEnd, strTelNo, "会员升级自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                            }
                            else
                            {
                                // Retries happen only when ErrorTimerCanllbak is set. It is told
                                // to stop _myTimer, up to three more sends are tried, and it is
                                // then told to start _myTimer again with the outcome. Without a
                                // callback InCurrStatus stays false, and the failure is logged
                                // with no retry.
                                bool InCurrStatus = false;
                                        if (ErrorTimerCanllbak != null)
                                        {
                                        ErrorTimerCanllbak.GetMessing("短信发送失败:失败短信为t_rm_vipupgrade_record表中"+ flowId + "的项,开始重新发送", "_myTimer", "Stop");
                                            // The loop stops at the first success. For example, if
                                            // the first retry fails and the second succeeds, the
                                            // loop ends after two tries with InCurrStatus true.
                                            for (int n = 0; !InCurrStatus && n< 3; n++)
                                            { 
                                        InCurrStatus = sendMessage.SendMessageByJxt(sendmessage, strTelNo, out errorMsg);
                                            }
                                        string InTest = InCurrStatus == true ? "成功" : "失败";
                                            ErrorTimerCanllbak.GetMessing("重新发送短信" + InTest + ":" + InTest + "短信为t_rm_vipupgrade_record表中" + flowId + "的项", "_myTimer", "Start");
                                        }
                                        // After a successful retry on this path only the
                                        // breakpoint is written; InsertNewVipUpgrade and InsertLog
                                        // are not called. A final failure logs the error but does
                                        // not set IsStart.
                                        if (!InCurrStatus)
                                {
                                    ErrorLog.WriteErrorLog("发送【会员升级】短信给运营商时报错：" + errorMsg);
                                }
                                else
                                {
                                       
                                DataBll.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flowId, "会员升级", "0");
                                        }
                            }
                        }
                        else if (ProductModel.SendType == @"2")
                        {
                            // state is "0" when the card has an OpenID and "2" when it does not.
                            // It is stored with the upgrade record on every SendType "2" path.
                            bool result = DataBll.IsOpenID(cardId);
                                        string state = "0";
                                        if (!result)
                                        {
                                            state = "2";
                                        }
                                        // SMS goes out when OnlySendWx is off, or when it is on
                                        // but the card has no OpenID. With OnlySendWx on and an
                                        // OpenID present, the else-if below is taken instead.
                                        if (!ProductModel.OnlySendWx || (ProductModel.OnlySendWx && !result))
                                        {
                                if (sendMessage.SendMessageByJxt(sendmessage, strTelNo, out errorMsg))
                                {
                                            DataBll.InsertNewVipUpgrade(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["branch_no"].ToString(), date, state, sendmessage);
                                    DataBll.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flowId, "会员升级", "0");
                                    DataBll.InsertLog(sendmessage + MessageAgentModel.userEnd, strTelNo, "会员升级自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                }
                                else
                                {
                                    // The retry works as in the SendType "0" path, but here a
                                    // successful retry also writes the upgrade record with state,
                                    // and a final failure also sets IsStart.
                                    bool InCurrStatus = false;
                                            if (ErrorTimerCanllbak != null)
                                            {
                                            ErrorTimerCanllbak.GetMessing("短信发送失败:失败短信为t_rm_vipupgrade_record表中"+ flowId + "的项,开始重新发送", "_myTimer", "Stop");
                                                for (int n = 0; !InCurrStatus && n< 3; n++)
                                                { 
                                            InCurrStatus = sendMessage.SendMessageByJxt(sendmessage, strTelNo, out errorMsg);
                                                }
                                            string InTest = InCurrStatus == true ? "成功" : "失败";
                                                ErrorTimerCanllbak.GetMessing("重新发送短信" + InTest + ":" + InTest + "短信为t_rm_vipupgrade_record表中" + flowId + "的项", "_myTimer", "Start");
                                            }
                                            if (!InCurrStatus)
                                    {
                                        ErrorLog.WriteErrorLog("发送【会员升级】短信给运营商时报错：" + errorMsg);
                                        IsStart = true;
                                    }
                                    else
                                            {
                                                DataBll.InsertNewVipUpgrade(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["branch_no"].ToString(), date, state, sendmessage);
                                                DataBll.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flowId, "会员升级", "0");
                                    }
                                    
                                }
                            }
                                        else if (ProductModel.OnlySendWx)
                                        {
                                            if (result)
                                            {
                                                DataBll.InsertNewVipUpgrade(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["branch_no"].ToString(), date, state, sendmessage);
                                                DataBll.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flowId, "会员升级", "0");
                                            }
                                        }
                        }
                        else if (ProductModel.SendType == @"1")
                        {
                            DataBll.InsertNewVipUpgrade(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["branch_no"].ToString(), date, "0", sendmessage);
                                            DataBll.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flowId, "会员升级", "0");
                                        }
                                        
                                    }
                                    catch (Exception ex)
                                    {
                                        ErrorLog.WriteErrorLog("发送【会员升级】短信给运营商时报错：" + ex.ToString());
                                        IsStart = true;
                                    }
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员升级】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }
        /// <summary>
        /// 清理为发送短信
        /// </summary>
        public override void  Timing_Clearance(Object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Runs without the MessageAgentModel check the other handlers make. The setting is
                // flag/N, and N is passed to both the query and the delete, so DeleteVipMsgAllList
                // runs only when GetVipMsgAllList with the same N returns rows.
                string clearmsg_save = MessageAutoModel.clearmsg_save;
                string[] str_clearmsg_save = clearmsg_save.Split('/');
                if (str_clearmsg_save[0].ToString().Equals("1"))
                {
                    // The save window values are already DateTime here, so the check compares full
                    // date and time with start < now < end, with no rebasing onto today.
                    DateTime timeStart = MessageAutoModel.saveStartSendTiem;
                    DateTime timeEnd = MessageAutoModel.saveEndSendTiem;
                    DateTime timeNow = DateTime.Now;
                    int result1 = DateTime.Compare(timeStart, timeNow);
                    int result2 = DateTime.Compare(timeEnd, timeNow);
                    if (result1 < 0 && result2 > 0)
                    {

                        DataTable dt = DataBll.GetVipMsgAllList(Convert.ToInt32(str_clearmsg_save[1]));

                        if (dt.Rows.Count > 0)
                        {
                            DataBll.DeleteVipMsgAllList(Convert.ToInt32(str_clearmsg_save[1]));
                        }
                        // The flow-message cleanup runs after the member-message step whether or
                        // not that step deleted anything.
                        DataTable dt1 = DataBll.GetFlowMsgAllList();

                        if (dt1.Rows.Count > 0)
                        {
                            DataBll.DeleteFlowMsgAllList();
                        }
                    }
                }

            }
            catch (Exception ex)
            {

                ErrorLog.WriteErrorLog("自动清除短信记录报错：" + ex.ToString());
                IsStart = true;
            }
        }
        /// <summary>
        /// 会员购买的商品根据推算使用天数，提前N天自动发送短信提醒
        /// </summary>
        public override void vip_PurchaseItemDaySend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            if (MessageAgentModel == null) { return; }
            if (!isSendTime()) { return; }
            // saleSMS_sendTitem is start/end. These parses run before the try block, so a value
            // with no slash, or an unparsable time, throws out of the handler instead of being
            // logged.
            string[] strparTime = MessageAutoModel.saleSMS_sendTitem.Split('/');
            string parTimeStart = strparTime[0];
            string parTimeEnd = strparTime[1];
            DateTime parStartTime = Convert.ToDateTime(parTimeStart);
            DateTime parEndTime = Convert.ToDateTime(parTimeEnd);
            DateTime parNowTime = DateTime.Now;
            // Only the time of day of each bound is kept and moved onto today's date; for example,
            // a bound at 22:30:15 becomes today at 22:30:15.
            parStartTime = new DateTime(parNowTime.Year, parNowTime.Month, parNowTime.Day, parStartTime.Hour,parStartTime.Minute,parStartTime.Second);
            parEndTime = new DateTime(parNowTime.Year, parNowTime.Month, parNowTime.Day, parEndTime.Hour, parEndTime.Minute, parEndTime.Second);
            try
            {
                ErrorLog.WriteOtherLog("main_run", string.Format("会员购买的商品根据推算使用天数，提前N天自动发送短信提醒 ...... 时间:{0}" + Environment.NewLine, DateTime.Now.ToString(@"yyyy-MM-dd HH:mm:ss.fff")));

                DataTable dt = new DataTable();

                string vipitem_advanceday = MessageAutoModel.vipitem_advanceday;
                string[] str_vipitem_advanceday = vipitem_advanceday.Split('/');
                if (str_vipitem_advanceday[0].ToString().Equals("1"))
                {
                    // The template is segment 2 of vipitem_advanceday; the service receives the
                    // care window, allsalehh and userEnd.
                    string Mess_template = str_vipitem_advanceday[2].ToString();
                    sendMgService.vip_PurchaseItemDaySend(MessageAutoModel.caretimestart, MessageAutoModel.caretimeend, Mess_template, MessageAutoModel.allsalehh, MessageAgentModel.userEnd);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员购买的商品根据推算使用天数，提前N天自动发送短信提醒】短信报错：" + ex.ToString());
                // This catch restarts _myTimer instead of setting IsStart.
                _myTimer.Start();
            }

        }

        /// <summary>
        /// 会员买单后自动发送商品使用说明短信提醒
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void vip_sendMessageToCustomerPartVipItemInstructions(Object sender, System.Timers.ElapsedEventArgs e)
        {
            string taskName = @"会员买单后自动发送商品使用说明短信提醒";
            try
            {
                ErrorLog.WriteOtherLog("main_run", string.Format("{1} ...... 时间:{0}" + Environment.NewLine, DateTime.Now.ToString(@"yyyy-MM-dd HH:mm:ss.fff"), taskName));

                // Gated by IsVafunc19on(); when it returns false, a line is logged and nothing is
                // sent.
                if (!IsVafunc19on())
                {
                    ErrorLog.WriteOtherLog("main_run", string.Format("营销功能未开启"));
                    return;
                }

                DataTable dt = new DataTable();

                string vip_iteminstructions = MessageAutoModel.vip_iteminstructions;
                // Splitting with a count of 2 keeps every '/' after the first inside the template.
                // For example, "1/use a/b" gives the flag "1" and the template "use a/b".
                string[] str_vip_iteminstructions = vip_iteminstructions.Split(new char[] { '/' }, 2);
                if (str_vip_iteminstructions[0].ToString().Equals("1"))
                {
                    string Mess_template = str_vip_iteminstructions[1].ToString();

                    sendMgService.vip_sendMessageToCustomerPartVipItemInstructions(MessageAutoModel.saveStartSendTiem.ToString(), MessageAutoModel.saveEndSendTiem.ToString(), MessageAutoModel.allsalehh, Mess_template);
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, under the task name; IsStart is left unchanged.
                ErrorLog.WriteOtherLog(taskName, ex.StackTrace);
            }

        }

        /// <summary>
        /// 发送待发送短信
        /// </summary>
        public override void SpecialInfo(Object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Skipped when SendType is "1" or no agent is loaded. Each pending row needs
                // mobile, mess and a flow_id column holding a decimal; any other type makes the
                // cast throw into the outer catch, which ends the loop for the remaining rows.
                if (ProductModel.SendType != @"1" && MessageAgentModel != null)
                {
                    DataTable dt = new DataTable();
                    dt = DataBll.GetWaitForSendFlow();
                    foreach (DataRow dr in dt.Rows)
                    {
                        //短信内容
                        string strTelNo = dr["mobile"].ToString();
                        string mes = dr["mess"].ToString();
                        decimal flow_id = (decimal)dr["flow_id"];
                        string url = @"";


                        // The provider is chosen by an exact match on messageSend. For the first
                        // provider, id, pwd, to and content are each URL-encoded in gb2312 and
                        // appended to linkRef, followed by the current time as text.
                        if (null != MessageAgentModel && MessageAgentModel.messageSend.Equals("吉信通"))
                        {
                            url = MessageAgentModel.linkRef + @"id=" + HttpUtility.UrlEncode(MessageAgentModel.userId, Encoding.GetEncoding("gb2312")) + @"&pwd=" + HttpUtility.UrlEncode(MessageAgentModel.userPwd, Encoding.GetEncoding("gb2312")) + "&to=" + HttpUtility.UrlEncode(strTelNo, Encoding.GetEncoding("gb2312")) + @"&content=" + HttpUtility.UrlEncode(mes, Encoding.GetEncoding("gb2312")) + @"&time=&filter=" + System.DateTime.Now.ToString();
                        }
                        else if (null != MessageAgentModel && MessageAgentModel.messageSend.Equals("三三得玖"))
                        {
                            // For the second provider, username is linkID and userId joined by a
                            // colon, and only content is URL-encoded.
                            url = @"http://GATEWAY.IEMS.NET.CN/GsmsHttp?username=" + MessageAgentModel.linkID + ":" + MessageAgentModel.userId + @"&password=" + MessageAgentModel.userPwd + @"&from=001&to=" + strTelNo + @"&content=" + HttpUtility.UrlEncode(mes, Encoding.GetEncoding("gb2312")) + @"&presendTime=";
                        }
                        else if (null != MessageAgentModel && MessageAgentModel.messageSend.Equals("快易通"))
                        {
                            // The fields go in the query: a GET has no body to post them in.
                            url = @"http://sdk2.zucp.net:8060/z_mdsmssend.aspx?sn=" + MessageAgentModel.userId + @"&pwd=" + EncryptAndDecrypt.GetMd5(MessageAgentModel.userId + MessageAgentModel.userPwd) + @"&mobile=" + strTelNo + @"&content=" + HttpUtility.UrlEncode(mes, Encoding.GetEncoding("gb2312")) + @"&ext=&rrid=&stime=";
                        }
                        else
                        {
                            // An unknown provider leaves url empty. WebRequest.Create then throws
                            // UriFormatException, the per-row catch logs it, and the row keeps its
                            // pending flag.
                            url = @"";
                        }
                        
                        

                        try
                        {
                            //取回泡沫站返回结果******************************** 
                            WebRequest request = WebRequest.Create(url);
                            WebResponse response = request.GetResponse();
                            Stream resStream = response.GetResponseStream();
                            StreamReader reader = new StreamReader(resStream);
                            // The response body is read whole and split on '/'; only the first
                            // segment decides the outcome.
                            string[] str_returnstr = reader.ReadToEnd().Split('/');
                            resStream.Close();
                            reader.Close();
                            int int_returnstr = 0;

                            bool InCurrStatus = false;
                            // InCurrStatus is true when the reply cannot be understood. For the
                            // second provider that means the first segment lacks the "OK:" prefix;
                            // for every other provider it means the segment is not an integer. An
                            // understood "OK:" reply is mapped to 200.
                            if (MessageAgentModel.messageSend.Equals("三三得玖"))
                            {
                                InCurrStatus = !str_returnstr[0].StartsWith("OK:");
                                if (!InCurrStatus)
                                {
                                    int_returnstr = 200;
                                }
                            }
                            else
                            {
                                InCurrStatus = !int.TryParse(str_returnstr[0], out int_returnstr);
                            }                           

                            // Each provider has its own success code. For example, a reply of "1"
                            // marks the flow sent for the third provider but leaves it unmarked
                            // for the first; "0" does the reverse.
                            if (!InCurrStatus)
                            {
                                //快易通==1为成功；吉信通==0为成功""200"为成功
                                if (MessageAgentModel.messageSend.Equals("三三得玖"))
                                {
                                    if (200 == int_returnstr)
                                    {
                                        DataBll.UpdateSendFlag(flow_id);

                                    }
                                }
                                else if (MessageAgentModel.messageSend.Equals("快易通"))
                                {
                                    if (1 == int_returnstr)
                                    {
                                        DataBll.UpdateSendFlag(flow_id);

                                    }
                                }
                                else
                                {
                                    if (0 == int_returnstr)
                                    {
                                        DataBll.UpdateSendFlag(flow_id);

                                    }
                                }
                            }
                        }
                        catch (Exception ex1)
                        {
                            // A failure for one row is logged with linkRef, and the loop
                            // continues; IsStart is not set here.
                            ErrorLog.WriteErrorLog("发送【待发送短信】给运营商时报错，短信地址【" + MessageAgentModel.linkRef + "】：" + ex1.Message);

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【待发送短信】短信报错：" + ex.Message);
                IsStart = true;
            }
        }

        /// <summary>
        /// 每日营业发送决策中心短信提醒
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void SendMessageToDecisionMaker(Object sender, System.Timers.ElapsedEventArgs e)
        {
            DataTable tb = new DataTable();

            // daysum is flag/time/mobile/local. A segment 0 of "0" disables the job, segment 1 is
            // the send time, segment 2 an extra mobile, and a segment 3 of "1" sends to each
            // recipient row.
            string daysum = MessageAutoModel.daysum;
            string[] strdaysum = daysum.Split('/');
            if (strdaysum[0] == "0")
            {
                return;
            }
            if (string.IsNullOrEmpty(daysum))
            {
                return;
            }
            if (strdaysum.Length == 0 || string.IsNullOrEmpty(strdaysum[0]))
            {
                return;
            }
            // Only the hour and minute of segment 1 are compared with now, so with "21:30" the job
            // runs whenever the handler fires during minute 21:30 and seconds are ignored.
            DateTime date = Convert.ToDateTime(strdaysum[1].ToString().Trim());
            string hour = date.ToString("HH");
            string minute = date.ToString("mm");
            DateTime datenow = System.DateTime.Now;
            if (Convert.ToInt32(hour) == Convert.ToInt32(datenow.Hour) && Convert.ToInt32(minute) == Convert.ToInt32(datenow.Minute))
            {
                // Each matching run writes its time to the JugleInfo log before any query.
                ErrorLog.WriteOtherLog("JugleInfo","执行时间："+datenow.ToString()+"\r\n");
                DataTable dtall = new DataTable();
                // SendType "0", "1" and "2" each use a different DataBll recipient query. Any
                // other value leaves dtall empty, so the local loop below sends nothing.
                if (ProductModel.SendType == @"0")
                {
                    dtall = DataBll.GetNoteRmp();
                }
                else if (ProductModel.SendType == @"1")
                {
                    dtall = DataBll.GetWxrmp();
                }
                else if (ProductModel.SendType == @"2")
                {
                    dtall = DataBll.GetWxAndSmsrmp();
                }
                //发送本地
                if (strdaysum[3] == "1")
                {
                    List<string> Branchs = new List<string>();
                    // Each row supplies column 0 the role label, 1 the mobile, 2 the area, 3 the
                    // branch and 4 the card id for WeChat. A 总部 row queries "ALL", a 区域 row every
                    // branch returned by GetBranchByArea, and any other row its own branch.
                    foreach (DataRow dr in dtall.Rows)
                    {
                        DataTable dttem = new DataTable();
                        if (dr[0].ToString().Equals("总部"))
                        {
                            Branchs.Add("ALL");
                        }
                        else if (dr[0].ToString().Equals("区域"))
                        {
                            if (!string.IsNullOrEmpty(dr[2].ToString()))
                            {
                                DataTable dtBranch=DataBll.GetBranchByArea(dr[2].ToString());
                                if (dtBranch != null && dtBranch.Rows.Count > 0)
                                {
                                    foreach (DataRow drBranch in dtBranch.Rows)
                                    {
                                        Branchs.Add(drBranch[0].ToString());
                                    }
                                }
                                else
                                {
                                    // Each continue is reached before anything is added, so
                                    // Branchs is still empty when the next row starts.
                                    continue;
                                }
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(dr[3].ToString()))
                            {
                                Branchs.Add(dr[3].ToString());
                            }
                            else
                            {
                                continue;
                            }
                        }
                        // GetSaleData gets the collected branch list; for a 区域 row this may hold
                        // several branch numbers at once.
                        dttem = DataBll.GetSaleData(Branchs);

                        string mess1 = "";
                        if (dttem == null || dttem.Rows.Count < 1)
                        {
                            mess1 = "今天没有营业。";
                        }
                        else
                        {
                            // Each result row appends its amount, cost and margin text with no
                            // separator between rows. An empty or null result gives the fixed
                            // no-business text instead.
                            for (int i = 0; i <= dttem.Rows.Count - 1; i++)
                            {
                                mess1 += "总销售金额为：" + dttem.Rows[i][0].ToString() + "，" + "总销售成本为：" + dttem.Rows[i][1].ToString() + "，" + "总销售毛利为：" + dttem.Rows[i][2].ToString();
                            }
                        }
                        // The send_type system parameter decides the channel: "0" means SMS only,
                        // "1" WeChat only, and anything else both. The WeChat insert is also
                        // skipped when IsSendWeiXin reports true for now and this card.
                        if (SIGfunc.GetSysParm("send_type", "0") != "0" && !DataBll.IsSendWeiXin(datenow,dr[4].ToString()))//发送微信
                        {
                            DataBll.InsertJugleWX(dr[4].ToString(), "K", mess1, dr[3].ToString());
                        }
                        if (SIGfunc.GetSysParm("send_type", "0") != "1")//发送短信
                        {
                            try
                            {
                                string errorMsg=string.Empty;
                                // The send result is used only to log success; a false return
                                // writes nothing, while an exception is logged with its text
                                // appended to the message.
                                if (sendMessage.SendMessageByJxt(mess1, dr[1].ToString(), out errorMsg))
                                {
                                    DataBll.InsertLog(mess1, dr[1].ToString(), "每日营业情况自动发送", @"决策者");
                                }
                                
                            }
                            catch (Exception ex)
                            {
                                DataBll.InsertLog(mess1 + "错误" + ex.ToString(), dr[1].ToString(), "每日营业情况自动发送", @"决策者");
                            }
                        }
                        // Clearing here keeps one row's branches out of the next row's query.
                        Branchs.Clear();
                    }
                }
                // The extra-mobile section runs whenever segment 2 is non-empty, even when segment
                // 3 is not "1", and always totals all branches.
                if (!string.IsNullOrEmpty(strdaysum[2].ToString()))
                {

                    DataTable dttem = new DataTable();
                    List<string> Branchs = new List<string>();
                    Branchs.Add("ALL");
                    dttem = DataBll.GetSaleData(Branchs);
                    string mess1 = "";
                    if (dttem == null || dttem.Rows.Count < 1)
                    {
                        mess1 = "今天没有营业。";
                    }
                    else
                    {
                        for (int i = 0; i <= dttem.Rows.Count - 1; i++)
                        {
                            mess1 += "总销售金额为：" + dttem.Rows[i][0].ToString() + "，" + "总销售成本为：" + dttem.Rows[i][1].ToString() + "，" + "总销售毛利为：" + dttem.Rows[i][2].ToString();
                        }
                    }
                    if (SIGfunc.GetSysParm("send_type", "0") != "0")//发送微信
                    {
                        // The WeChat target is the card id that GetCardIDByMobile finds for the
                        // extra mobile; the insert is skipped when IsSendWeiXin reports true for
                        // it.
                        string card_id = SIGfunc.GetCardIDByMobile(strdaysum[2]);
                        if(!DataBll.IsSendWeiXin(datenow,card_id))
                       DataBll.InsertJugleWX(card_id, "K", mess1);
                    }
                    // SMS to the extra mobile also requires segment 0 to be exactly "1". A flag of
                    // "2", for example, passes the early return but sends only through WeChat,
                    // when send_type allows it.
                    if (SIGfunc.GetSysParm("send_type", "0") != "1" && strdaysum[0].ToString().Equals("1"))//发送短信
                    {
                        try
                        {
                            string errorMsg = string.Empty;
                            if (sendMessage.SendMessageByJxt(mess1, strdaysum[2].ToString(), out errorMsg))
                            {
                                DataBll.InsertLog(mess1, strdaysum[2].ToString(), "每日营业情况自动发送", @"决策者");
                            }
                            
                        }
                        catch (Exception ex)
                        {
                            DataBll.InsertLog(mess1 + "错误" + ex.ToString(), strdaysum[2].ToString(), "每日营业情况自动发送", @"决策者");
                            // This path sets IsStartju rather than IsStart.
                            IsStartju = true;
                        }
                    }
                   
                }
            }

        }

    }
}
