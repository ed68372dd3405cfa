/*
 * Runs the automatic SMS and WeChat notifications for this product variant by overriding the timer
 * handlers of SendMessingBase. Each handler reads a '/'-separated setting from MessageAutoModel
 * whose first field "1" switches the feature on, and takes numbers and the message template from
 * the later fields. It then either passes them to sendMgService, or walks DataBll rows itself,
 * sending through sendMessage and recording status, breakpoint and log rows. ProductModel.SendType
 * and OnlySendWx decide, in the handlers that test them, whether an SMS is attempted. Failures go
 * to ErrorLog and set the shared IsStart or IsStartju flags, and handlers that pass IsStart by ref
 * also let the service change it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Timers;
using System.ServiceProcess;
using System.IO;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Linq;
using EVMETOR.AutoMess_SOLDABEX.Model;
using System.Security.Cryptography;
using EVMETOR.AutoMess_SOLDABEX.Comm;

namespace EVMETOR.AutoMess_SOLDABEX.BLL.ProductBLL
{
  /// <summary>
  /// Keeps no state of its own beyond what the base provides. Every public override has the
  /// System.Timers Elapsed handler signature (object, ElapsedEventArgs), and all of them share
  /// MessageAutoModel, MessageAgentModel, DataBll, sendMgService, sendMessage and the IsStart flag.
  /// </summary>
  public  class ProductEshopfs5: SendMessingBase
    {
      /// <summary>
      /// Hands the product settings to the base and also stores them in ProductModel, which the
      /// handlers below read for SendType and OnlySendWx.
      /// </summary>
      public ProductEshopfs5(ProductDataInfo p) : base(p)
        {
            ProductModel = p;
        }

    #region eshopfs5

    /// <summary>
    /// Stored-card low-balance reminder. The card_little setting has the form
    /// enabled/threshold/template: "1/50/text" gives AmountLess 50 and Datas "text", and any first
    /// field other than "1" makes the tick do nothing.
    /// </summary>
    public override void vip_CardLowerAmountSend(object sender, ElapsedEventArgs e)
        {
            // GetMessageInfo and isSendTime run before the try, so an exception inside them is not
            // caught or logged here. Either one returning false ends the tick quietly.
            if (!GetMessageInfo()) return;
            if (!isSendTime()) return;
            try
            {
                //是否开启
                string[] vipcard_little = MessageAutoModel.card_little.Split(new char[] { '/' });
                // Index 1 and index 2 are read only after the flag check, so a disabled setting
                // such as "0" with no further fields does not throw.
                if (vipcard_little[0].ToString().Equals("1"))
                {
                    // Convert.ToInt32 throws on a missing or non-numeric threshold. The catch
                    // below logs the exception and sets IsStart.
                    int AmountLess = Convert.ToInt32(vipcard_little[1]);
                    string Datas = vipcard_little[2].ToString();
                    #region 储值卡余额低于设定金额时，自动发送短信提醒
                    // The leading 1 and IsStart by ref go straight to the service, so the service
                    // can set IsStart itself.
                    sendMgService.VipStoredCardAmtLowerSendMessage(1, AmountLess, Datas, MessageAgentModel.userEnd, ref IsStart);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Logs ex.ToString(), so the stack trace is included. Several other handlers log
                // only ex.Message.
                ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Reminder for consumption above an amount. consumer_auto is enabled/amount/template, and
        /// vip_sale_single equal to "1" turns on the single-sale flag passed along with it.
        /// </summary>
        public override void vip_CheckConsumptionSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                // This handler checks only that agent settings exist. It does not call
                // GetMessageInfo or isSendTime.
                if (MessageAgentModel == null) return;
                string CheckConsumption = MessageAutoModel.consumer_auto;
                string[] consumer_auto = CheckConsumption.Split(new char[] { '/' });
                bool isSinglSale = MessageAutoModel.vip_sale_single == "1" ? true : false;
                if (consumer_auto[0].ToString().Equals("1"))
                {
                    int AmountLess = Convert.ToInt32(consumer_auto[1]);
                    string Datas = consumer_auto[2].ToString();
                    #region 短信发送
                    // Besides the amount and template, forwards the save window bounds, the
                    // userEnd suffix and allsalehh unchanged.
                    sendMgService.VipConsumeAmtAboveSendMessage(1, AmountLess, Datas, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, isSinglSale, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信报错：" + ex.Message);
                IsStart = true;
            }
        }

        /// <summary>
        /// Count-card usage reminder. consumer_jici is enabled/count/template, so "1/10/text" gives
        /// Jici 10 and Datas "text". A non-numeric count throws into the catch.
        /// </summary>
        public override void vip_GountConsumptionSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) return;
                string GountConsumption = MessageAutoModel.consumer_jici;
                string[] gount_jici = GountConsumption.Split(new char[] { '/' });

                if (gount_jici[0].ToString().Equals("1"))
                {
                    int Jici = Convert.ToInt32(gount_jici[1]);
                    string Datas = gount_jici[2].ToString();
                    #region 短信发送
                    sendMgService.VipTimeConsumeNumAboveSendMessage(1, Jici, Datas, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员计次消费X次以上】短信报错：" + ex.Message);
                IsStart = true;
            }
        }

        /// <summary>
        /// Deposit notice, where jc_save is enabled/template. This method has no try/catch, so a
        /// null setting, a short array or an exception from the service leaves the method without
        /// being logged here.
        /// </summary>
        public override void vip_DepositSend(object sender, ElapsedEventArgs e)
        {
            if (MessageAgentModel == null) return;
            //是否开启
            string SaveMoney = MessageAutoModel.jc_save;
            // Splits on every '/' with no count limit, so Datas at index 1 holds only the text up
            // to the first slash inside the template.
            string[] jc_save = SaveMoney.Split(new char[] { '/' });

            if (jc_save[0].ToString().Equals("1"))
            {
                string Datas = jc_save[1].ToString();
                #region 短信发送
                sendMgService.VipDepositSendMessage(1, Datas, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                #endregion
            }
        }

        /// <summary>
        /// Pickup notice, where qh_save is enabled/template. It has the same shape as the deposit
        /// handler, also without try/catch, and it forwards the save window and allsalehh.
        /// </summary>
        public override void vip_PickGoodsSend(object sender, ElapsedEventArgs e)
        {
            if (MessageAgentModel == null) return;
            //是否开启
            string PickGoods = MessageAutoModel.qh_save;
            string[] qh_save = PickGoods.Split(new char[] { '/' });
            if (qh_save[0].ToString().Equals("1"))
            {
                string Datas = qh_save[1].ToString();
                #region 短信发送
                sendMgService.VipPickupSendMessage(1, Datas, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                #endregion
            }
        }

        /// <summary>
        /// Return-goods notice, where th_save is enabled/template. It forwards the same save
        /// window, suffix and allsalehh as the deposit and pickup handlers.
        /// </summary>
        public override void vip_RenturnGoodsSend(object sender, ElapsedEventArgs e)
        {
            if (MessageAgentModel == null) return;
            //是否开启
            string ReturnMoney = MessageAutoModel.th_save;
            string[] th_save = ReturnMoney.Split(new char[] { '/' });

            if (th_save[0].ToString().Equals("1"))
            {
                string Datas = th_save[1].ToString();

                #region 短信发送
                sendMgService.VipReturnGoodsSendMessage(1, Datas, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                #endregion
            }
        }

        /// <summary>
        /// Birthday greeting X days ahead. vip is enabled/days/template, so "1/3/text" gives Tian
        /// 3. The send hours come from caretimestart and caretimeend rather than from the split
        /// setting.
        /// </summary>
        public override void vip_BirthdaySend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) return;
                #region 会员生日提前X天发送贺卡活动
                string Birthday = MessageAutoModel.vip;
                string[] Febellion = Birthday.Split(new char[] { '/' });
                if (Febellion[0].ToString().Equals("1"))
                {
                    int Tian = Convert.ToInt32(Febellion[1]);
                    string TimeStart = MessageAutoModel.caretimestart;
                    string TimeEnd = MessageAutoModel.caretimeend;
                    // The branch value is taken from vipbirthday_save, which is a separate setting
                    // from the split one.
                    string BranchNo = MessageAutoModel.vipbirthday_save;
                    string Content = Febellion[2].ToString();
                    #region 短信发送
                    sendMgService.VipBirthdayFrontDaySendMessage(1, Tian, TimeStart, TimeEnd, BranchNo, Content, MessageAgentModel.userEnd, ref IsStart);
                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员生日前X天】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Baby-birthday greeting with the same layout as the member birthday handler: babybirthday
        /// is enabled/days/template. It reuses the same care-time strings and vipbirthday_save
        /// branch value.
        /// </summary>
        public override void vip_BabyBirthdaySend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) return;
                #region 宝宝生日提前X天发送贺卡活动
                string Babybirthday = MessageAutoModel.vipbabybirthday;
                string[] BabyFebellion = Babybirthday.Split(new char[] { '/' });
                if (BabyFebellion[0].ToString().Equals("1"))
                {
                    int Tian = Convert.ToInt32(BabyFebellion[1]);
                    string TimeStart = MessageAutoModel.caretimestart;
                    string TimeEnd = MessageAutoModel.caretimeend;
                    string Branch_No = MessageAutoModel.vipbirthday_save;
                    string Content = BabyFebellion[2].ToString();
                    #region 短信发送
                    sendMgService.BabyBirthdayFrontDaySendMessage(1, Tian, TimeStart, TimeEnd, Branch_No, Content, MessageAgentModel.userEnd, ref IsStart);
                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Reminder when accumulated points reach X. acc_num is enabled/points/template, and the
        /// message is sent only while the current time lies inside the care-time window.
        /// </summary>
        public override void vip_CumulativeIntegralSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) return;
                //是否开启
                string Integral = MessageAutoModel.acc_num;
                string[] Integel = Integral.Split(new char[] { '/' });
                string TimeStart = MessageAutoModel.caretimestart;
                string TimeEend = MessageAutoModel.caretimeend;
                // Convert.ToDateTime on a time-only string fills in today's date, so "08:00" and
                // "20:00" become today's window. A malformed string throws into the catch before
                // the enable flag is even read.
                DateTime StatTime = Convert.ToDateTime(TimeStart);
                DateTime EendTime = Convert.ToDateTime(TimeEend);
                DateTime NowTime = DateTime.Now;
                // Both comparisons are strict. With start 08:00 and end 20:00, a tick at exactly
                // 08:00, at 20:00 or later sends nothing. This window test runs before the enable
                // flag.
                if (DateTime.Compare(StatTime, NowTime) < 0 && DateTime.Compare(EendTime, NowTime) > 0)
                {
                    if (Integel[0].ToString().Equals("1"))
                    {
                        int Sum = Convert.ToInt32(Integel[1]);
                        string Datas = Integel[2].ToString();
                        #region 短信发送
                        sendMgService.VipAccFullSendMessage(1, Sum, Datas, MessageAgentModel.userEnd, ref IsStart);
                        #endregion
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
        /// Reminder for remaining points. It uses the same enabled/points/template layout and the
        /// same strict care-time window as the accumulated-points handler.
        /// </summary>
        public override void vip_SurplusIntegralSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) return;
                //是否开启
                string intgral = MessageAutoModel.remainderIntegral;
                string[] Integel = intgral.Split(new char[] { '/' });
                string TimeStart = MessageAutoModel.caretimestart;
                string TimeEend = MessageAutoModel.caretimeend;
                DateTime StatTime = Convert.ToDateTime(TimeStart);
                DateTime EendTime = Convert.ToDateTime(TimeEend);
                DateTime NowTime = DateTime.Now;
                if (DateTime.Compare(StatTime, NowTime) < 0 && DateTime.Compare(EendTime, NowTime) > 0)
                {
                    if (Integel[0].Equals("1"))
                    {
                        int Sum = Convert.ToInt32(Integel[1]);
                        string Datas = Integel[2].ToString();
                        #region 短信发送
                        // Unlike the accumulated-points handler, this call also forwards the raw
                        // caretimestart and caretimeend strings to the service.
                        sendMgService.VipResidualAccEqualsSendMessage(1, Sum, Datas, MessageAgentModel.userEnd, MessageAutoModel.caretimestart, MessageAutoModel.caretimeend, ref IsStart);
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员剩余积分满X分】短信报错：" + ex.Message);
                IsStart = true;
            }
        }

        /// <summary>
        /// Stored-card recharge notice. card_save is enabled/template, and the save window, suffix
        /// and allsalehh go to the service.
        /// </summary>
        public override void vip_RechargeSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) return;
                string Recharge = MessageAutoModel.card_save;
                string[] StoredCard_Recharge = Recharge.Split(new char[] { '/' });

                if (StoredCard_Recharge[0].ToString().Equals("1"))
                {
                    string Datas = StoredCard_Recharge[1].ToString();

                    #region 短信发送
                    sendMgService.StoredCardRechargeSendMessage(1, Datas, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【储值卡充值】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Count-card recharge notice, with the same enabled/template shape and arguments as the
        /// stored-card recharge handler.
        /// </summary>
        public override void vip_CountRechargeSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) return;
                //是否开启
                string Recharge = MessageAutoModel.jici_save;
                string[] Consumption_Recharge = Recharge.Split(new char[] { '/' });
                if (Consumption_Recharge[0].ToString().Equals("1"))
                {
                    string Datas = Consumption_Recharge[1].ToString();
                    #region 短信发送
                    sendMgService.VipConsumeRechargeSendMessage(1, Datas, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【计次充值】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// New-card notice, where vip_new is enabled/template. It is skipped entirely when SendType
        /// is "1", even if the setting is on.
        /// </summary>
        public override void vip_NewEstablish(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) return;
                //是否开启
                string New_card = MessageAutoModel.vip_new;
                string[] VIP_new = New_card.Split(new char[] { '/' });
                if (VIP_new[0].ToString().Equals("1") && ProductModel.SendType != "1")
                {
                    string Datas = VIP_new[1].ToString();
                    // The care times are appended to today's date in yyyy-MM-dd form. A
                    // caretimestart of "09:00" becomes today at 09:00, and the service receives
                    // DateTime values rather than strings.
                    string Time = System.DateTime.Now.ToString("yyyy-MM-dd");
                    DateTime TimeStart = Convert.ToDateTime(Time + " " + MessageAutoModel.caretimestart);
                    DateTime TimeEend = Convert.ToDateTime(Time + " " + MessageAutoModel.caretimeend);
                    #region 短信发送
                    sendMgService.VipNewHairpinSendMessage(1, Datas, TimeStart, TimeEend, MessageAgentModel.userEnd, ref IsStart);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员新发卡】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Coupon-issue notice, where gift_grant is enabled/template. onlineorlinunder is forwarded
        /// as is.
        /// </summary>
        public override void vip_CouponSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) return;
                string CouponXh = MessageAutoModel.gift_grant;
                string[] CouponXH = CouponXh.Split(new char[] { '/' });
                // Fixed at "0" on every call. Nothing in this method changes it before it is
                // passed on.
                string IsValidDates = "0";
                if (CouponXH[0].ToString().Equals("1"))
                {
                    string Datas = CouponXH[1].ToString();
                    #region 短信发送
                    sendMgService.GiftCouponSendMessage(1, Datas, MessageAgentModel.userEnd, MessageAutoModel.onlineorlinunder, IsValidDates, ref IsStart);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【优惠券发送】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// The marking_send setting is enabled/template. There is no try/catch, and the service
        /// call takes no IsStart by ref, so this handler never sets IsStart.
        /// </summary>
        public override void vip_MarkingGivemoney(object sender, ElapsedEventArgs e)
        {
            if (MessageAgentModel == null) return;
            //是否开启
            string MarkingGivemoney = MessageAutoModel.marking_send;
            string[] marking_send = MarkingGivemoney.Split(new char[] { '/' });

            if (marking_send[0].ToString().Equals("1"))
            {
                string Datas = marking_send[1].ToString();

                // DateTime.ToString() with no format uses the current culture's default pattern.
                // The service receives both window bounds in that form.
                string TimeStart = MessageAutoModel.saveStartSendTiem.ToString();
                string TimeEnd = MessageAutoModel.saveEndSendTiem.ToString();
                #region 短信发送
                sendMgService.vip_MarkingGivemoney(TimeStart, TimeEnd, Datas, MessageAutoModel.allsalehh, MessageAgentModel.userEnd);
                #endregion
            }
        }

        /// <summary>
        /// Points-deduction notice, where vip_giv3 is enabled/template. Like the new-card handler,
        /// it is skipped when SendType is "1".
        /// </summary>
        public override void vip_GiftExchangeSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) return;
                //是否开启
                string vip_giv3 = MessageAutoModel.vip_giv3;
                string[] VIP_giv3 = vip_giv3.Split(new char[] { '/' });

                if (VIP_giv3[0].ToString().Equals("1") && ProductModel.SendType != "1")
                {
                    string Datas = VIP_giv3[1].ToString();
                    #region 短信发送
                    sendMgService.GiftBlankingSendMessage(1, Datas, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员积分冲减】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Rebate notice that, unlike most handlers, loops over the rows itself. It fills the
        /// template, sends or marks each row, and records status per row.
        /// </summary>
        public override void vip_RevaluationRebateSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) return;
                //是否开启
                DataTable dt = new DataTable();
                string RevaluationRebate = MessageAutoModel.fanli_save;
                string[] fanli_save = RevaluationRebate.Split(new char[] { '/' });

                // Rows are processed only when the fanli_save flag is "1" and SendType is not "1".
                if (fanli_save[0].ToString().Equals("1") && ProductModel.SendType != "1")
                {
                    // Fetches candidate rebate rows for the save window and allsalehh. Each row
                    // must carry the mobile, flow_no, flow_id, card_id, mess, oper_date and
                    // vip_name columns.
                    dt = DataBll.GetObjpoAllListfanli(MessageAutoModel.saveStartSendTiem.ToString(), MessageAutoModel.saveEndSendTiem.ToString(), MessageAutoModel.allsalehh);

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string Mobile = dt.Rows[i]["mobile"].ToString();
                        // A row with a blank or whitespace-only mobile is skipped before any
                        // template work and is left unmarked.
                        if (Mobile.Trim() == "")
                            continue;
                        string FlowNO = dt.Rows[i]["flow_no"].ToString();
                        string CardID = dt.Rows[i]["card_id"].ToString();
                        string OldMessage = dt.Rows[i]["mess"].ToString();
                        // Fills the template from index 1 with the row's mobile, flow number and
                        // card id. An empty result skips the row without marking it.
                        string Message = DataBll.SetParamtes(fanli_save[1].ToString(), Mobile, FlowNO, CardID, 0, "");
                        if (string.IsNullOrEmpty(Message)) continue;
                        DateTime OperDate = Convert.ToDateTime(dt.Rows[i]["oper_date"]);
                        // GetfanliGrantFromMess acts as a per-row gate on card, flow, operation
                        // time and the stored message. If it returns false, nothing is sent or
                        // marked.
                        if (!DataBll.GetfanliGrantFromMess(CardID, FlowNO, OperDate, OldMessage))
                            continue;
                        // Each row has its own try, so one failing row is logged and sets IsStart
                        // while the loop moves on to the next row.
                        try
                        {
                            // The negated test is true for SendType "0", for SendType "1", and for
                            // "2" unless WeChat-only is on and the card has an OpenID.
                            if (!(ProductModel.OnlySendWx && ProductModel.SendType == "2" && DataBll.IsOpenID(CardID)))
                            {
                                if (ProductModel.SendType == "0" || ProductModel.SendType == "2")
                                {
                                    string ErrorMsg = string.Empty;
                                    // Only a successful SMS marks the row through UpdateStatus1
                                    // and writes the log. A rejected send logs ErrorMsg and sets
                                    // IsStart, leaving the row unmarked.
                                    if (sendMessage.SendMessageByJxt(Message, Mobile, out ErrorMsg))
                                    {
                                        DataBll.UpdateStatus1(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString(), Message);
                                        // The logged text is the message followed by the userEnd
                                        // suffix, stored under the automatic-rebate label with the
                                        // member name and card id.
                                        DataBll.InsertLog((Message + MessageAgentModel.userEnd).ToString(), Mobile, "会员返利自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                    }
                                    else
                                    {
                                        ErrorLog.WriteErrorLog("发送【会员返利】短信给运营商时报错：" + ErrorMsg);
                                        IsStart = true;
                                    }
                                }
                                else if (ProductModel.SendType == "1" && ProductModel.OnlySendWx)
                                {
                                    DataBll.UpdateStatus1(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString(), Message);
                                }
                            }
                            // Marks the row for SendType "1", and for "2" only when WeChat-only
                            // is on and the card has an OpenID, so no SMS was attempted above.
                            if (ProductModel.SendType == "1" || (ProductModel.SendType == "2" && ProductModel.OnlySendWx && DataBll.IsOpenID(CardID)))
                            {
                                DataBll.UpdateStatus1(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString(), Message);
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorLog.WriteErrorLog("发送【会员返利】短信给运营商时报错：" + ex.Message);
                            IsStart = true;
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
        /// Voucher-expiry reminder. Only index 2 of gift_overdate is forwarded, so the setting
        /// needs three fields: "1/3/text" forwards "text", and index 1 is not read here.
        /// </summary>
        public override void vip_VoucherDaySend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) return;
                //是否开启
                string voucher_overdate = MessageAutoModel.gift_overdate;
                string[] gift_overdate = voucher_overdate.Split(new char[] { '/' });

                if (gift_overdate[0].ToString().Equals("1"))
                {
                    sendMgService.vip_VoucherDaySend(MessageAutoModel.caretimestart, MessageAutoModel.caretimeend, gift_overdate[2], MessageAutoModel.allsalehh, MessageAgentModel.userEnd);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员礼券还有N天到期，自动发送短信提醒】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Upgrade notice that walks the upgrade rows itself. Each row is treated according to
        /// SendType, and every row it treats as handled gets an upgrade record and a breakpoint.
        /// </summary>
        public override void vip_UpgradeSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) return;

                DataTable dt = new DataTable();
                string Upgrade = MessageAutoModel.vip_grade;
                string[] Vip_Grade = Upgrade.Split(new char[] { '/' });
                string TimeStarts = MessageAutoModel.caretimestart;
                string Timeends = MessageAutoModel.caretimeend;
                // A malformed care-time string throws here into the outer catch, which ends the
                // whole tick.
                DateTime Ti = Convert.ToDateTime(TimeStarts);
                DateTime Tie = Convert.ToDateTime(Timeends);
                DateTime dt2 = DateTime.Now;
                // The care-window gate runs before the enable flag. Returning here skips the row
                // loop for this tick.
                if (!(DateTime.Compare(Ti, dt2) < 0 && DateTime.Compare(Tie, dt2) > 0))
                {
                    return;
                }
                if (Vip_Grade[0].ToString().Equals("1"))
                {
                    // Lists upgrade records in the save window for allsalehh. Rows must carry
                    // mobile, flow_id, card_id, branch_no, oper_date and vip_name.
                    dt = DataBll.GetVipUpgradeList(MessageAutoModel.saveStartSendTiem.ToString(), MessageAutoModel.saveEndSendTiem.ToString(), MessageAutoModel.allsalehh);

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string Mobile = dt.Rows[i]["mobile"].ToString();
                        string flow_id = dt.Rows[i]["flow_id"].ToString();
                        if (Mobile.Trim() == "")
                            continue;
                        string CardID = dt.Rows[i]["card_id"].ToString();
                        // The flow-number argument is empty here, while the rebate handler passes
                        // the row's flow_no.
                        string Message = DataBll.SetParamtes(Vip_Grade[1].ToString(), Mobile, "", CardID, 0, "");
                        if (string.IsNullOrEmpty(Message)) continue;
                        DateTime OperDate = Convert.ToDateTime(dt.Rows[i]["oper_date"]);
                        // GetVipUpgradeGrantFromMess gates each card and operation time. If it
                        // returns false, the row gets no record and no breakpoint.
                        if (!DataBll.GetVipUpgradeGrantFromMess(CardID, OperDate))
                            continue;
                        try
                        {
                            string ErrorMsg = string.Empty;
                            // For SendType "0", the SMS goes first. A success inserts the upgrade
                            // record with GlobalVar.Send_flag_wx, writes the breakpoint for this
                            // flow_id and adds a log row.
                            if (ProductModel.SendType == "0")
                            {
                                if (sendMessage.SendMessageByJxt(Message, Mobile, out ErrorMsg))
                                {
                                    DataBll.InsertNewVipUpgrade(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["branch_no"].ToString(), OperDate, GlobalVar.Send_flag_wx, Message);
                                    // The breakpoint call takes the table name, the row's flow_id,
                                    // a label and "0". It is repeated on every path below that
                                    // treats the row as handled.
                                    DataBll.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flow_id, "会员升级", "0");
                                    DataBll.InsertLog((Message + MessageAgentModel.userEnd).ToString(), Mobile, "会员升级自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                }
                                else
                                {
                                    // Retries run only when ErrorTimerCanllbak is set. The
                                    // callback is told to Stop "_myTimer", up to three more sends
                                    // are tried, and the loop stops at the first success. For
                                    // example, if the first retry fails and the second succeeds,
                                    // the loop ends with two retries done.
                                    bool flaggg = false;
                                    if (ErrorTimerCanllbak != null)
                                    {
                                        ErrorTimerCanllbak.GetMessing("短信发送失败:失败短信为t_rm_vipupgrade_record表中" + flow_id + "的项,开始重新发送", "_myTimer", "Stop");
                                        for (int j = 0; j < 3 && !flaggg; j++)
                                        {
                                            flaggg = sendMessage.SendMessageByJxt(Message, Mobile, out ErrorMsg);
                                        }
                                        string flagggg = flaggg ? "成功" : "失败";
                                        ErrorTimerCanllbak.GetMessing("重新发送短信" + flagggg + ":" + flagggg + "短信为t_rm_vipupgrade_record表中" + flow_id + "的项", "_myTimer", "Start");
                                    }
                                    // After retries in this SendType "0" path, a success writes
                                    // only the breakpoint, with no upgrade record or log row. A
                                    // final failure is logged and leaves IsStart as it was.
                                    if (!flaggg)
                                    {
                                        ErrorLog.WriteErrorLog("发送【会员升级】短信给运营商时报错：" + ErrorMsg);
                                    }
                                    else
                                        DataBll.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flow_id, "会员升级", "0");
                                }
                            }
                            else if (ProductModel.SendType == "2")
                            {
                                // SendFlag is "0" when the card has an OpenID and "2" when it does
                                // not. That value is stored with the upgrade record on every
                                // SendType "2" path.
                                bool bl = DataBll.IsOpenID(CardID);
                                string SendFlag = "0";
                                if (!bl)
                                {
                                    SendFlag = "2";
                                }
                                // In WeChat-only mode, a card with an OpenID gets its record and
                                // breakpoint without any SMS, and the loop moves straight to the
                                // next row.
                                if (ProductModel.OnlySendWx && bl)
                                {
                                    DataBll.InsertNewVipUpgrade(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["branch_no"].ToString(), OperDate, SendFlag, Message);
                                    DataBll.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flow_id, "会员升级", "0");
                                    continue;
                                }
                                if (sendMessage.SendMessageByJxt(Message, Mobile, out ErrorMsg))
                                {
                                    DataBll.InsertNewVipUpgrade(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["branch_no"].ToString(), OperDate, SendFlag, Message);
                                    DataBll.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flow_id, "会员升级", "0");
                                    DataBll.InsertLog((Message + MessageAgentModel.userEnd).ToString(), Mobile, "会员升级自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                }
                                else
                                {
                                    bool flaggg = false;
                                    if (ErrorTimerCanllbak != null)
                                    {
                                        ErrorTimerCanllbak.GetMessing("短信发送失败:失败短信为t_rm_vipupgrade_record表中" + flow_id + "的项,开始重新发送", "_myTimer", "Stop");
                                        for (int j = 0; j < 3 && !flaggg; j++)
                                        {
                                            flaggg = sendMessage.SendMessageByJxt(Message, Mobile, out ErrorMsg);
                                        }
                                        string flagggg = flaggg ? "成功" : "失败";
                                        ErrorTimerCanllbak.GetMessing("重新发送短信" + flagggg + ":" + flagggg + "短信为t_rm_vipupgrade_record表中" + flow_id + "的项", "_myTimer", "Start");
                                    }
                                    // In this SendType "2" path, a final failure also sets
                                    // IsStart. A retry success inserts the upgrade record as well
                                    // as the breakpoint.
                                    if (!flaggg)
                                    {
                                        ErrorLog.WriteErrorLog("发送【会员升级】短信给运营商时报错：" + ErrorMsg);
                                        IsStart = true;
                                    }
                                    else
                                    {
                                        DataBll.InsertNewVipUpgrade(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["branch_no"].ToString(), OperDate, SendFlag, Message);
                                        DataBll.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flow_id, "会员升级", "0");
                                    }
                                }
                            }
                            else if (ProductModel.SendType == "1")
                            {
                                // SendType "1" sends no SMS here. It records the upgrade with flag
                                // "0" and writes the breakpoint, so the row is treated as handled.
                                DataBll.InsertNewVipUpgrade(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["branch_no"].ToString(), OperDate, "0", Message);
                                DataBll.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flow_id, "会员升级", "0");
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
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员升级】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Message-history cleanup. It does not check MessageAgentModel. clearmsg_save is
        /// enabled/count, and the count at index 1 is parsed with Convert.ToInt32.
        /// </summary>
        public override void Timing_Clearance(object sender, ElapsedEventArgs e)
        {
            try
            {
                string clear_mess = MessageAutoModel.clearmsg_save;
                string[] clear_messs = clear_mess.Split(new char[] { '/' });
                if (clear_messs[0].ToString().Equals("1"))
                {
                    DateTime start = MessageAutoModel.saveStartSendTiem;
                    DateTime end = MessageAutoModel.saveEndSendTiem;
                    DateTime now = DateTime.Now;
                    // This window uses the save DateTime fields, not the care-time strings. Both
                    // comparisons are strict, as in the other window checks.
                    if (DateTime.Compare(start, now) < 0 && DateTime.Compare(end, now) > 0)
                    {
                        // The same number from index 1 goes to both the query and the delete, and
                        // the delete runs only when the query returned rows. A non-numeric value
                        // throws into the catch.
                        DataTable dtVipMsgAllList = DataBll.GetVipMsgAllList(Convert.ToInt32(clear_messs[1]));
                        if (dtVipMsgAllList.Rows.Count > 0)
                        {
                            DataBll.DeleteVipMsgAllList(Convert.ToInt32(clear_messs[1]));
                        }
                        // Flow messages take no count argument. They are deleted whenever the
                        // query returns at least one row.
                        DataTable dtFlowMsgAllList = DataBll.GetFlowMsgAllList();
                        if (dtFlowMsgAllList.Rows.Count > 0)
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
        /// Reminder based on estimated usage days of purchased items. vipitem_advanceday is
        /// enabled/…/template, and only index 2 is forwarded.
        /// </summary>
        public override void vip_PurchaseItemDaySend(object sender, ElapsedEventArgs e)
        {
            if (MessageAgentModel == null) return;

            // The agent check and isSendTime both run before the try, so an exception inside them
            // is not caught here.
            if (!isSendTime()) return;

            // saleSMS_sendTitem must have the form start/end. These parses sit outside the try, so
            // a missing slash or a bad time throws out of the handler unlogged.
            string[] sAllTime = MessageAutoModel.saleSMS_sendTitem.Split('/');
            string sTimeStart = sAllTime[0];
            string sTimeEnd = sAllTime[1];
            DateTime dTimeStart = Convert.ToDateTime(sTimeStart);
            DateTime dTimeEnd = Convert.ToDateTime(sTimeEnd);
            DateTime nowTime = System.DateTime.Now;
            // Keeps only the hour, minute and second and moves them onto today's date. A stored
            // value of 21:00 on any day becomes today at 21:00.
            dTimeStart = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, dTimeStart.Hour, dTimeStart.Minute, dTimeStart.Second);
            dTimeEnd = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, dTimeEnd.Hour, dTimeEnd.Minute, dTimeEnd.Second);
            try
            {
                // Writes a progress line to the "main_run" log with a millisecond timestamp each
                // time the try is entered.
                ErrorLog.WriteOtherLog("main_run", string.Format("会员购买的商品根据推算使用天数，提前N天自动发送短信提醒 ...... 时间:{0}" + System.Environment.NewLine, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")));
                string vipitem_advanceday = MessageAutoModel.vipitem_advanceday;
                string[] vip_advanceday = vipitem_advanceday.Split(new char[] { '/' });

                if (vip_advanceday[0].ToString().Equals("1"))
                {
                    sendMgService.vip_PurchaseItemDaySend(MessageAutoModel.caretimestart, MessageAutoModel.caretimeend, vip_advanceday[2].ToString(), MessageAutoModel.allsalehh, MessageAgentModel.userEnd);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员购买的商品根据推算使用天数，提前N天自动发送短信提醒】短信报错：" + ex.ToString());
                // This catch restarts _myTimer directly rather than setting IsStart.
                _myTimer.Start();
            }
        }
        /// <summary>
        /// Sends item-usage instructions after checkout. It runs only when IsVafunc19on returns
        /// true and vip_iteminstructions is enabled.
        /// </summary>
        public override void vip_sendMessageToCustomerPartVipItemInstructions(object sender, ElapsedEventArgs e)
        {
            string ServerName = "会员买单后自动发送商品使用说明短信提醒";
            try
            {
                ErrorLog.WriteOtherLog("main_run", string.Format("{1} ...... 时间:{0}" + System.Environment.NewLine, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), ServerName));
                // The feature gate sits inside the try. If it returns false, a log line is written
                // and the tick ends.
                if (!IsVafunc19on())
                {
                    ErrorLog.WriteOtherLog("main_run", string.Format("营销功能未开启"));
                    return;
                }
                string vip_iteminstructions = MessageAutoModel.vip_iteminstructions;
                // A count of 2 keeps any slashes in the template: "1/use a/b" gives ["1", "use
                // a/b"], so content is the full text.
                string[] vipiteminstructions = vip_iteminstructions.Split(new char[] { '/' }, 2);
                if (vipiteminstructions[0].ToString().Equals("1"))
                {
                    string content = vipiteminstructions[1].ToString();
                    sendMgService.vip_sendMessageToCustomerPartVipItemInstructions(MessageAutoModel.saveStartSendTiem.ToString(), MessageAutoModel.saveEndSendTiem.ToString(), MessageAutoModel.allsalehh, content);
                }
            }
            catch (Exception ex)
            {
                // Logs only the stack trace, without the exception message, to a log named after
                // the service. No flag is set.
                ErrorLog.WriteOtherLog(ServerName, ex.StackTrace);
            }
        }

        /// <summary>
        /// Sends pending rows straight to an HTTP gateway chosen by MessageAgentModel.messageSend.
        /// A row is marked with UpdateSendFlag only when the gateway's reply matches that gateway's
        /// success code.
        /// </summary>
        public override void SpecialInfo(object sender, ElapsedEventArgs e)
        {
            try
            {
                // SendType "1" skips the whole batch, including the agent check.
                if (ProductModel.SendType != "1")
                {
                    if (MessageAgentModel == null)
                    {
                        return;
                    }

                    DataTable UnWriteMessageDataTable = new DataTable();
                    // Each pending row supplies mobile, mess and flow_id. flow_id is unboxed as
                    // decimal, so a column of another type throws outside the per-row try and ends
                    // the whole batch through the outer catch.
                    UnWriteMessageDataTable = DataBll.GetWaitForSendFlow();
                    foreach (DataRow MessageRow in UnWriteMessageDataTable.Rows)
                    {
                        string RequestString = "";
                        string TelephoneNumber = MessageRow["mobile"].ToString();
                        string UnWriteMessageContent = MessageRow["mess"].ToString();
                        decimal FlowId = (decimal)MessageRow["flow_id"];

                        // The gateway is chosen by an exact match on messageSend. Each branch
                        // builds a GET URL in which the message text is URL-encoded as GB2312.
                        if (MessageAgentModel.messageSend.Equals("吉信通"))
                        {
                            // This branch starts from linkRef and GB2312-encodes the id, password,
                            // mobile and content. The filter parameter gets the current time in
                            // the default culture format, unencoded.
                            RequestString = MessageAgentModel.linkRef + "id=" + System.Web.HttpUtility.UrlEncode(MessageAgentModel.userId, Encoding.GetEncoding("gb2312")) + "&pwd=" + System.Web.HttpUtility.UrlEncode(MessageAgentModel.userPwd, Encoding.GetEncoding("gb2312")) + "&to=" + System.Web.HttpUtility.UrlEncode(TelephoneNumber, Encoding.GetEncoding("gb2312")) + "&content=" + System.Web.HttpUtility.UrlEncode(UnWriteMessageContent, Encoding.GetEncoding("gb2312")) + "&time=&filter=" + System.DateTime.Now.ToString();
                        }
                        else if (MessageAgentModel.messageSend.Equals("三三得玖"))
                        {
                            // Here the user name is linkID and userId joined by ':'. The account
                            // values and the mobile go in unencoded, and only the content is
                            // encoded.
                            RequestString = "http://GATEWAY.IEMS.NET.CN/GsmsHttp?username=" + MessageAgentModel.linkID + ":" + MessageAgentModel.userId + "&password=" + MessageAgentModel.userPwd + "&from=001&to=" + TelephoneNumber + "&content=" + System.Web.HttpUtility.UrlEncode(UnWriteMessageContent, Encoding.GetEncoding("gb2312")) + "&presendTime=";
                        }
                        else if (MessageAgentModel.messageSend.Equals("快易通"))
                        {
                            // The fields go in the query: a GET has no body to post them in.
                            RequestString = "http://sdk2.zucp.net:8060/z_mdsmssend.aspx?sn=" + MessageAgentModel.userId + "&pwd=" + EncryptAndDecrypt.GetMd5(MessageAgentModel.userId + MessageAgentModel.userPwd) + "&mobile=" + TelephoneNumber + "&content=" + System.Web.HttpUtility.UrlEncode(UnWriteMessageContent, Encoding.GetEncoding("gb2312")) + "&ext=&rrid=&stime=";
                        }
                        else
                        {
                            // For any gateway name other than those checked above, the URL stays
                            // empty. WebRequest.Create then throws for the row, the inner catch
                            // logs it, and the row keeps its pending state.
                            RequestString = "";
                        }
                        try
                        {
                            // GetResponse throws on a connection failure and, for HTTP, on an
                            // error status. The inner catch logs this with the mobile number and
                            // moves to the next row.
                            WebRequest MyWebRequest = WebRequest.Create(RequestString);
                            string[] reStr;
                            using (WebResponse MyWebResponse = MyWebRequest.GetResponse())
                            using (Stream ReceiveStream = MyWebResponse.GetResponseStream())
                            using (StreamReader SRStreamReader = new StreamReader(ReceiveStream))
                            {
                                // The whole body is read with StreamReader's default UTF-8
                                // decoding and split on '/'. Only the first segment is examined
                                // after that.
                                reStr = SRStreamReader.ReadToEnd().Split('/');
                            }
                            int sendFlag = 0;
                            bool conversionInterrupt = false;
                            if (MessageAgentModel.messageSend.Equals("三三得玖"))
                            {
                                // For the second gateway, a first segment starting with "OK:"
                                // counts as success and is mapped to 200. Anything else ends
                                // processing of the row.
                                conversionInterrupt = !reStr[0].StartsWith("OK:");
                                if (!conversionInterrupt)
                                {
                                    sendFlag = 200;
                                }
                            }
                            else
                            {
                                // Every other gateway must return an integer first segment. For
                                // example, "0/..." yields 0, while non-numeric text makes the row
                                // skip its status update.
                                conversionInterrupt = !int.TryParse(reStr[0], out sendFlag);
                            }
                            if (conversionInterrupt)
                            {
                                // Skips UpdateSendFlag for this row only. The loop continues with
                                // the next pending row.
                                continue;
                            }
                            // The success codes differ: 200 (as mapped) for the second gateway, 1
                            // for the third, and 0 for any other name. Only a match calls
                            // UpdateSendFlag with the row's FlowId.
                            if (MessageAgentModel.messageSend.Equals("三三得玖"))
                            {
                                if (sendFlag == 200)
                                {
                                    DataBll.UpdateSendFlag(FlowId);
                                }
                            }
                            else if (MessageAgentModel.messageSend.Equals("快易通"))
                            {
                                if (sendFlag == 1)
                                {
                                    DataBll.UpdateSendFlag(FlowId);
                                }
                            }
                            else
                            {
                                if (sendFlag == 0)
                                {
                                    DataBll.UpdateSendFlag(FlowId);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorLog.WriteErrorLog("发送【待发送短信】给运营商时报错，手机号【" + TelephoneNumber + "】：" + ex.Message);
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
        /// Sends today's mobile-payment change messages to decision makers by SMS. It does nothing
        /// when SendType is "1".
        /// </summary>
        private void MobilePaymentToDecisionMakerSendMessage()
        {
            if (ProductModel.SendType != "1")
            {
                // The range covers today from 00:00:00 to 23:59:59, passed as formatted strings.
                DataTable dtMobilePayMess = DataBll.GetMobilePayMess(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"), DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));

                // dtMobilePayMess is dereferenced without a null check, so a null table throws out
                // of this method.
                foreach (DataRow iRow in dtMobilePayMess.Rows)
                {
                    // Each row is sent the text of its own row.
                    string messageContent = iRow["mess"].ToString();
                    try
                    {
                        string tel = iRow["mobile"].ToString();
                        string cardId = iRow["card_id"].ToString();
                        string ErrorMsg = string.Empty;
                        // A false return is not logged and leaves the row unmarked. Only a success
                        // updates the row by card id and flow_id and writes a decision-maker log
                        // entry.
                        if (sendMessage.SendMessageByJxt(messageContent, tel, out ErrorMsg) == true)
                        {
                            DataBll.Eshop5UpdateMobilePayMessDuanXin(cardId, iRow["flow_id"].ToString());
                            DataBll.InsertLog(messageContent, tel, "修改移动支付设置后自动发送", "决策者");
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception path logs column index 1 of the row as the number and sets
                        // IsStartju, not IsStart.
                        DataBll.InsertLog(messageContent + "错误" + ex.ToString(), iRow[1].ToString(), "修改移动支付设置后自动发送", "决策者");
                        IsStartju = true;
                    }
                }
            }
        }

        /// <summary>
        /// Turns a send-target row into branch numbers. If row[0] is "总部", it takes column 0 of
        /// every row from GetEffectiveBranchNos. If it is "区域", it expands the area code in row[2].
        /// Any other value uses row[3] alone.
        /// </summary>
        private List<string> GetSendBranchNos(DataRow row)
        {
            List<string> BranchNos = new List<string>();
            string SendObjer = row[0].ToString();//"区域"  "门店"
            DataTable getBranchNos = null;
            switch (SendObjer)
            {
                case "总部":
                    getBranchNos = DataBll.GetEffectiveBranchNos();
                    // A null or empty lookup yields an empty list rather than throwing.
                    if (getBranchNos != null && getBranchNos.Rows.Count > 0)
                    {
                        foreach (DataRow dr in getBranchNos.Rows)
                        {
                            BranchNos.Add(dr[0].ToString());
                        }
                    }
                    break;
                case "区域":
                    // An empty area code skips the lookup, so the caller gets an empty list.
                    if (!string.IsNullOrEmpty(row[2].ToString()))
                    {
                        getBranchNos = DataBll.GetBranchByAreaBranchNo(row[2].ToString());
                        if (getBranchNos != null && getBranchNos.Rows.Count > 0)
                        {
                            foreach (DataRow dr in getBranchNos.Rows)
                            {
                                BranchNos.Add(dr[0].ToString());
                            }
                        }
                    }
                    break;
                default:
                    // If row[3] is empty, the list stays empty. Otherwise it holds exactly one
                    // branch.
                    if (!string.IsNullOrEmpty(row[3].ToString()))
                    {
                        BranchNos.Add(row[3].ToString());
                    }
                    break;

            }
            return BranchNos;
        }

        /// <summary>
        /// 构造决策者短信内容
        /// </summary>
        /// <param name="dbMessInfo"></param>
        /// <param name="Content"></param>
        private void ConstructionContent(DataTable dbMessInfo, bool isSendDetailSaleData, ref string Content)
        {
            // Appends one segment per row to the caller's Content through ref, so any text already
            // in Content stays as a prefix.
            try
            {
                // A null or empty table replaces Content with the fixed no-business text instead
                // of appending to it.
                if (dbMessInfo == null || dbMessInfo.Rows.Count < 1)
                {
                    Content = "今天没有营业。";
                    return;
                }
                else
                {
                    // Summary mode reads columns 0 to 2 as sales, cost and margin. One row of 100,
                    // 60, 40 appends "总销售金额为：100，总销售成本为：60，总销售毛利为：40;".
                    if (!isSendDetailSaleData)
                    {
                        for (int n = 0; n <= dbMessInfo.Rows.Count - 1; n++)
                        {
                            Content += "总销售金额为：" + dbMessInfo.Rows[n][0].ToString() + "，总销售成本为：" + dbMessInfo.Rows[n][1].ToString() + "，总销售毛利为：" + dbMessInfo.Rows[n][2].ToString() + ";";
                        }
                    }
                    else
                    {
                        // Detail mode wraps column 1 in brackets as a label and reads columns 2 to
                        // 4. Each row's segment ends with ';', and all segments are joined with
                        // nothing between them.
                        for (int n = 0; n <= dbMessInfo.Rows.Count - 1; n++)
                        {
                            Content += "[" + dbMessInfo.Rows[n][1] + "]" + "总销售金额为：" + dbMessInfo.Rows[n][2].ToString() + "，总销售成本为：" + dbMessInfo.Rows[n][3].ToString() + "，总销售毛利为：" + dbMessInfo.Rows[n][4].ToString() + ";";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On an error, Content keeps the segments already appended, and IsStartju is set.
                ErrorLog.WriteErrorLog("构造决策者信息内容失败：" + ex.Message);
                IsStartju = true;
            }
        }

        /// <summary>
        /// Sends one decision-maker report over one or both channels, chosen by SendType, and
        /// checks each channel so the same report is not sent twice.
        /// </summary>
        private void SendMessagePolicyDecision(DateTime NowTime, string CardId, string Content, string BranchNo, string Tel, string Tel2)
        {
            try
            {
                // A WeChat record is queued when SendType is not "0" and IsSendWeiXin finds no
                // earlier one for this card at NowTime.
                if (ProductModel.SendType != "0" && !DataBll.IsSendWeiXin(NowTime, CardId))
                {
                    DataBll.Eshop5InsertJugleWX(CardId, "K", Content, BranchNo);
                }
                // An SMS goes out when SendType is not "1" and IsSendDuanXinJueCe finds no
                // matching send of this content. SendType "0" sends to Tel, and any other type
                // sends to Tel2.
                if (ProductModel.SendType != "1" && !DataBll.IsSendDuanXinJueCe(NowTime, CardId, Content))
                {
                    string ErrorMsg = string.Empty;
                    if (sendMessage.SendMessageByJxt(Content, ProductModel.SendType == "0" ? Tel : Tel2, out ErrorMsg))
                    {
                        // A successful send is recorded with flag "0" and the branch number, and a
                        // log row is written under Tel.
                        DataBll.Eshop5InsertJugleDuanXin(CardId, "K", Content, BranchNo, NowTime, "0");
                        DataBll.InsertLog(Content, Tel, "每日营业情况自动发送", "决策者");
                    }
                }
            }
            catch (Exception ex)
            {
                DataBll.InsertLog(Content + "错误" + ex.ToString(), Tel, "每日营业情况自动发送", "决策者");
                IsStartju = true;
            }
        }

        /// <summary>
        /// Variant keyed by mobile. The card id for WeChat is looked up via SIGfunc, and the SMS is
        /// sent only when IsChecked is true, with no duplicate check.
        /// </summary>
        private void SendMessagePolicyDecisionMicro(bool IsChecked, DateTime NowTime, string Mobile, string Content)
        {
            try
            {
                if (ProductModel.SendType != "0")
                {
                    string cardId = SIGfunc.GetCardIDByMobile(Mobile);
                    if (!DataBll.IsSendWeiXin(NowTime, cardId))
                    {
                        // This overload takes no branch number, unlike the call in
                        // SendMessagePolicyDecision.
                        DataBll.Eshop5InsertJugleWX(cardId, "K", Content);
                    }
                }

                if (ProductModel.SendType != "1")
                {
                    if (IsChecked)
                    {
                        string ErrorMsg = string.Empty;
                        if (sendMessage.SendMessageByJxt(Content, Mobile, out ErrorMsg))
                        {
                            DataBll.InsertLog(Content, Mobile, "每日营业情况自动发送", "决策者");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DataBll.InsertLog(Content + "错误" + ex.ToString(), Mobile, "每日营业情况自动发送", "决策者");
                IsStartju = true;
            }
        }

        #region 券
        /// <summary>
        /// 积分奖励活动提醒
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void VipBonusPointsSendMessage(object sender, ElapsedEventArgs e)
        {
            // vip_bonus_points is enabled/template. Index 1 is forwarded together with the save
            // window, the suffix and allsalehh.
            try
            {
                if (MessageAgentModel == null) return;
                //是否开启
                string integral = MessageAutoModel.vip_bonus_points;
                string[] vipbonuspoints = integral.Split(new char[] { '/' });

                if (vipbonuspoints[0].ToString().Equals("1"))
                {
                    string Datas = vipbonuspoints[1].ToString();
                    #region 短信发送
                    sendMgService.VipBonusPointsSendMessage(1, Datas, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("处理券会员积分奖励业务报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// PLUS会员购买提醒
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void PlusVipBuySendMessage(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) return;

                // The send-time gate sits inside the try here, so an exception from isSendTime is
                // logged and sets IsStart.
                if (!isSendTime()) return;

                //是否开启
                string PlusVipBayday = MessageAutoModel.plusvip_save;
                // A count of 2 keeps the whole template after the first slash: "1/a/b" gives Datas
                // "a/b".
                string[] Plus_Baday = PlusVipBayday.Split(new char[] { '/' }, 2);
                if (Plus_Baday[0].ToString().Equals("1"))
                {
                    string Datas = Plus_Baday[1].ToString();
                    #region 短信发送
                    sendMgService.PlusVipBuySendMessage(1, Datas, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("处理PLUS会员购买提醒业务报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// PLUS会员到期提醒
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void PlusVipFrontDaySendMessage(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) return;
                string PlusVipBaydayX = MessageAutoModel.plusvip_overdate;
                // A count of 3 keeps slashes in the template: "1/7/a/b" gives Tian 7 and Datas
                // "a/b". A non-numeric day count throws into the catch.
                string[] Plus_Baday_X = PlusVipBaydayX.Split(new char[] { '/' }, 3);
                if (Plus_Baday_X[0].ToString().Equals("1"))
                {
                    int Tian = Convert.ToInt32(Plus_Baday_X[1]);
                    string Datas = Plus_Baday_X[2].ToString();
                    #region 短信发送
                    // Unlike the birthday handlers, no branch value is passed. The care-time
                    // strings go to the service directly.
                    sendMgService.PlusVipFrontDaySendMessage(1, Tian, MessageAutoModel.caretimestart, MessageAutoModel.caretimeend, Datas, MessageAgentModel.userEnd, ref IsStart);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("处理PLUS会员到期提醒业务报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// plus会员生日提前X天发送贺卡活动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void vip_PlusBirthdaySend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) return;
                //是否开启
                string Plus_Birday = MessageAutoModel.plus_vip;
                string[] Plus_Febellion = Plus_Birday.Split(new char[] { '/' });

                // Only index 2 is forwarded, so the setting needs at least three fields even
                // though index 1 is not read here.
                if (Plus_Febellion[0].ToString().Equals("1"))
                {
                    sendMgService.vip_PlusBirthdaySend(MessageAutoModel.caretimestart, MessageAutoModel.caretimeend, Plus_Febellion[2].ToString(), MessageAutoModel.allsalehh, MessageAgentModel.userEnd);
                }
            }
            catch (Exception ex)
            {
                // Logs under the same label as the member birthday handler, and only ex.Message.
                ErrorLog.WriteErrorLog("发送【会员生日前X天】短信报错：" + ex.Message);
                IsStart = true;
            }
        }

        /// <summary>
        /// plus会员返利活动短信发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void vip_PlusRebateSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) return;
                //是否开启
                string Plus_Birday = MessageAutoModel.plusvip_rebate;
                // plusvip_rebate is enabled/template. Unlike most save-window handlers, this call
                // passes no allsalehh.
                string[] Plus_Febellion = Plus_Birday.Split(new char[] { '/' });

                if (Plus_Febellion[0].ToString().Equals("1"))
                {
                    string Datas = Plus_Febellion[1].ToString();
                    #region 短信发送
                    sendMgService.PlusRebateSendMessage(1, Datas, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, ref IsStart);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【PLUS会员购物返利】短信报错：" + ex.Message);
                IsStart = true;
            }
        }


        #endregion
        #endregion
    }
}
