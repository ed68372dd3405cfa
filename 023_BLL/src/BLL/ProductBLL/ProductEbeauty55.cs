/*
 * Implements timer-driven handlers that turn stored member-event settings into outgoing SMS
 * notices, plus a few jobs that run marketing procedures or purge old message records. Most
 * handlers share one shape: they read a slash-separated setting string from MessageAutoModel,
 * require its first field to be "1", take a threshold or day count and a message template from the
 * later fields, and hand these to a sendMgService method along with MessageAgentModel.userEnd. The
 * inherited IsStart flag is passed by reference into those service calls, and most catch blocks
 * set it to true. A few handlers send by themselves instead: they load pending rows through
 * DataBll, build or read each text, send it with sendMessage.SendMessageByJxt or a raw HTTP
 * gateway request, and then write status and log records through DataBll. ProductModel.SendType
 * and OnlySendWx decide, row by row, whether a text goes out by SMS or is only recorded.
 */
using System;
using System.Text;
using EVMETOR.AutoMess_SOLDABEX.BLL;
using EVMETOR.AutoMess_SOLDABEX.Model;
using System.Data;
using System.IO;
using System.Net;
using System.Web;
using EVMETOR.AutoMess_SOLDABEX.Comm;

namespace EVMETOR.AutoMess_SOLDABEX.BLL.ProductBLL
{
    /// <summary>
    /// Every public method here is an override that takes a timer's sender and ElapsedEventArgs. No
    /// handler reads either argument itself, and SendMessageToDecisionMaker only forwards them. All
    /// other work depends on the models, services and flags inherited from SendMessingBase.
    /// </summary>
    public class ProductEbeauty55 : SendMessingBase
    {
        /// <summary>
        /// Passes the product settings to the base constructor and also stores them in
        /// ProductModel. Later handlers read SendType and OnlySendWx from ProductModel to choose
        /// between SMS sending and record-only paths.
        /// </summary>
        public ProductEbeauty55(Model.ProductDataInfo p)
            : base(p)
        {
            this.ProductModel = p;
        }

        /// <summary>
        /// Runs the general member marketing procedure through DataBll.ExecVipNormalMarkRun. It has
        /// no agent or setting check. Its catch logs only the exception message and leaves IsStart
        /// untouched.
        /// </summary>
        public override void vip_MarketingBusiness(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {

                DataBll.ExecVipNormalMarkRun();
            }
            catch (Exception el)
            {
                ErrorLog.WriteErrorLog("处理会员普通营销业务报错：" + el.Message);
            }
        }

        /// <summary>
        /// Sends the low stored-value balance notice. The two base-class guards end the tick
        /// silently when either returns false. card_little is read as flag/threshold/text; for
        /// example, "1/50/Balance low" gives CardAmt 50 and the text "Balance low".
        /// </summary>
        public override void vip_CardLowerAmountSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (!GetMessageInfo()) { return; }
            if (!isSendTime()) { return; }
            try
            {


                DataTable dtContent = new DataTable();
                string CardLittle = MessageAutoModel.card_little;//获取短信发送内容

                // Split has no limit here, so a '/' inside the message text cuts it short.
                // "1/50/Low a/b" sends only "Low a" as the template.
                string[] CardLittleArray = CardLittle.Split('/');
                if (CardLittleArray[0].ToString().Equals("1"))
                {
                    // A non-numeric threshold makes Convert.ToInt32 throw FormatException, and a
                    // setting with too few fields throws IndexOutOfRangeException. Both land in
                    // the catch below, which logs the error and sets IsStart.
                    int CardAmt = Convert.ToInt32(CardLittleArray[1]);
                    string CardSendmess = CardLittleArray[2].ToString();

                    sendMgService.VipStoredCardAmtLowerSendMessage(1, CardAmt, CardSendmess, MessageAgentModel.userEnd, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                // ex.ToString() writes the exception type and stack trace as well as the message.
                // Some other handlers log only ex.Message.
                ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Sends the notice for spending above an amount. consumer_auto follows flag/amount/text.
        /// The save window bounds, the single-sale flag, userEnd and allsalehh are passed through
        /// unchanged to VipConsumeAmtAboveSendMessage.
        /// </summary>
        public override void vip_CheckConsumptionSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }
                DataTable dtContent = new DataTable();
                string ConsumptionType = MessageAutoModel.consumer_auto;
                string[] ConsumptionArray = ConsumptionType.Split('/');
                // vip_sale_single counts as true only for the exact string "1". Any other value,
                // including null, gives false.
                bool IsSingle = (MessageAutoModel.vip_sale_single == "1" ? true : false);
                if (ConsumptionArray[0].ToString().Equals("1"))
                {
                    int ConsumptionAmtServe = Convert.ToInt32(ConsumptionArray[1]);
                    string ConsumptionMessage = ConsumptionArray[2].ToString();  //获取短信发送内容
                    sendMgService.VipConsumeAmtAboveSendMessage(1, ConsumptionAmtServe, ConsumptionMessage, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, IsSingle, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信报错：" + ex.Message);
                IsStart = true;
            }
        }

        /// <summary>
        /// Sends the notice for count-based consumption above a number of uses, reading
        /// consumer_jici as flag/count/text. It has the same shape as vip_CheckConsumptionSend,
        /// except that no single-sale flag is passed.
        /// </summary>
        public override void vip_GountConsumptionSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }
                DataTable dtContent = new DataTable();
                string ConsumptionType = MessageAutoModel.consumer_jici;
                string[] CountArray = ConsumptionType.Split('/');
                if (CountArray[0].ToString().Equals("1"))
                {
                    int CountAmtServe = Convert.ToInt32(CountArray[1]);
                    string CountMessage = CountArray[2].ToString();  //获取短信发送内容
                    sendMgService.VipTimeConsumeNumAboveSendMessage(1, CountAmtServe, CountMessage, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员计次消费X次以上】短信报错：" + ex.Message);
                IsStart = true;
            }
        }

        /// <summary>
        /// Sends the deposit notice. jc_save has only two fields, flag and text, so index 1 holds
        /// the template. This handler and the next two have no try block, so a null setting or a
        /// missing second field raises out of the handler instead of being logged.
        /// </summary>
        public override void vip_DepositSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (MessageAgentModel == null) { return; }
            DataTable dtContent = new DataTable();
            string DepositType = MessageAutoModel.jc_save;
            string[] CashArray = DepositType.Split('/');
            if (CashArray[0].ToString().Equals("1"))
            {
                string CashMessage = CashArray[1].ToString();  //获取短信发送内容
                sendMgService.VipDepositSendMessage(1, CashMessage, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
            }
        }

        /// <summary>
        /// Sends the pickup notice from qh_save. It uses the same two-field flag/text layout, and
        /// passes the save window, userEnd and allsalehh as vip_DepositSend does.
        /// </summary>
        public override void vip_PickGoodsSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (MessageAgentModel == null) { return; }
            DataTable dtContent = new DataTable();
            string PickType = MessageAutoModel.qh_save;
            string[] PickArray = PickType.Split('/');
            if (PickArray[0].ToString().Equals("1"))
            {
                string PickMessage = PickArray[1].ToString();  //获取短信发送内容
                sendMgService.VipPickupSendMessage(1, PickMessage, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
            }
        }

        /// <summary>
        /// Sends the return-goods notice from th_save. Its layout and service call shape match the
        /// deposit and pickup handlers.
        /// </summary>
        public override void vip_RenturnGoodsSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (MessageAgentModel == null) { return; }
            DataTable dtContent = new DataTable();
            string RenturnType = MessageAutoModel.th_save;
            string[] RenturnArray = RenturnType.Split('/');
            if (RenturnArray[0].ToString().Equals("1"))
            {
                string RenturnMessage = RenturnArray[1].ToString();  //获取短信发送内容
                sendMgService.VipReturnGoodsSendMessage(1, RenturnMessage, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
            }
        }

        /// <summary>
        /// Sends the birthday reminder. The vip setting is flag/days/text, so "1/3/Happy birthday"
        /// gives FrontDay 3 and that text. The care window and vipbirthday_save are forwarded as
        /// raw strings, and parsing them is left to the service.
        /// </summary>
        public override void vip_BirthdaySend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }

                string Birthday = MessageAutoModel.vip;
                string[] BirthdayArray = Birthday.Split('/');
                if (BirthdayArray[0].ToString().Equals("1"))
                {
                    int FrontDay = Convert.ToInt32(BirthdayArray[1]);
                    string caretimestart = MessageAutoModel.caretimestart;
                    string caretimeend = MessageAutoModel.caretimeend;
                    string vipbirthday_save = MessageAutoModel.vipbirthday_save;
                    string Message = BirthdayArray[2].ToString(); //获取短信发送内容
                    sendMgService.VipBirthdayFrontDaySendMessage(1, FrontDay, caretimestart, caretimeend, vipbirthday_save, Message, MessageAgentModel.userEnd, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员生日前X天】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Follows the same flow as vip_BirthdaySend, but reads vipbabybirthday and calls
        /// BabyBirthdayFrontDaySendMessage. It reuses vipbirthday_save rather than a separate
        /// setting.
        /// </summary>
        public override void vip_BabyBirthdaySend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }

                string BabyBirthday = MessageAutoModel.vipbabybirthday;
                string[] BabyBirthdayArray = BabyBirthday.Split('/');
                if (BabyBirthdayArray[0].ToString().Equals("1"))
                {
                    int FrontDay = Convert.ToInt32(BabyBirthdayArray[1]);
                    string caretimestart = MessageAutoModel.caretimestart;
                    string caretimeend = MessageAutoModel.caretimeend;
                    string vipbirthday_save = MessageAutoModel.vipbirthday_save;
                    string Message = BabyBirthdayArray[2].ToString(); //获取短信发送内容
                    sendMgService.BabyBirthdayFrontDaySendMessage(1, FrontDay, caretimestart, caretimeend, vipbirthday_save, Message, MessageAgentModel.userEnd, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Sends the accumulated-points notice. Unlike most handlers, it checks the care window
        /// itself before calling the service.
        /// </summary>
        public override void vip_CumulativeIntegralSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }
                DataTable dtContent = new DataTable();
                string IntegralType = MessageAutoModel.acc_num;
                string[] IntegralArray = IntegralType.Split('/');
                string caretimestart = MessageAutoModel.caretimestart;
                string caretimeend = MessageAutoModel.caretimeend;
                // Convert.ToDateTime on a time-only string such as "09:00" fills in today's date,
                // so the comparison below tests the time of day. Both bounds are strict: with
                // 09:00 to 21:00, a tick at exactly 09:00 or 21:00 sends nothing. The times are
                // parsed before the enable flag is checked, so an unparsable care time throws even
                // when the feature is off.
                DateTime CaretimeStart = Convert.ToDateTime(caretimestart);
                DateTime Caretimeend = Convert.ToDateTime(caretimeend);
                DateTime Caretime = DateTime.Now;
                if (DateTime.Compare(CaretimeStart, Caretime) < 0 && DateTime.Compare(Caretimeend, Caretime) > 0)
                {
                    if (IntegralArray[0].ToString().Equals("1"))
                    {
                        // The second field of acc_num is parsed as the integer threshold passed to
                        // VipAccFullSendMessage, together with the template from the third field.
                        int IntegralDay = Convert.ToInt32(IntegralArray[1]);
                        string IntegralMessage = IntegralArray[2].ToString(); //获取短信发送内容
                        sendMgService.VipAccFullSendMessage(1, IntegralDay, IntegralMessage, MessageAgentModel.userEnd, ref IsStart);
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
        /// Sends the remaining-points notice from remainderIntegral, laid out as
        /// flag/threshold/text. Unlike vip_CumulativeIntegralSend, it does not test the care window
        /// here. It passes caretimestart and caretimeend as strings to the service.
        /// </summary>
        public override void vip_SurplusIntegralSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }
                DataTable dtContent = new DataTable();
                string ResidualIntegral = MessageAutoModel.remainderIntegral;//余积分大于等于N分
                string[] ResidualIntegralArray = ResidualIntegral.Split('/');
                if (ResidualIntegralArray[0].Equals("1"))
                {
                    int IntegralDay = Convert.ToInt32(ResidualIntegralArray[1]);
                    string IntegralMessage = ResidualIntegralArray[2].ToString();
                    sendMgService.VipResidualAccEqualsSendMessage(1, IntegralDay, IntegralMessage, MessageAgentModel.userEnd, MessageAutoModel.caretimestart, MessageAutoModel.caretimeend, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员剩余积分满X分】短信报错：" + ex.Message);
                IsStart = true;
            }
        }

        /// <summary>
        /// Sends the stored-value recharge notice from card_save, laid out as flag/text. The
        /// unlimited Split keeps only the part of the text before any further '/'.
        /// </summary>
        public override void vip_RechargeSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }
                string StoredRecharge = MessageAutoModel.card_save;
                string[] StoredRechargeArray = StoredRecharge.Split('/');
                if (StoredRechargeArray[0].ToString().Equals("1"))
                {
                    string Message = StoredRechargeArray[1].ToString();//获取短信发送内容
                    sendMgService.StoredCardRechargeSendMessage(1, Message, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【储值卡充值】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Sends the PLUS membership purchase notice. The Split is limited to two parts, so
        /// everything after the first '/' is the text, slashes included: "1/Welcome a/b" gives
        /// "Welcome a/b". This handler also checks isSendTime, as the card-balance and
        /// purchased-item handlers do.
        /// </summary>
        public override void PlusVipBuySendMessage(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }
                if (!isSendTime()) { return; }
                string PlusVipSend = MessageAutoModel.plusvip_save;//获取是否开启发送施工
                string[] PlusVipSendArray = PlusVipSend.Split(new char[] { '/' }, 2);
                if (PlusVipSendArray[0].ToString().Equals("1"))
                {
                    string PlusVipSendContent = PlusVipSendArray[1].ToString();//获取短信发送内容
                    sendMgService.PlusVipBuySendMessage(1, PlusVipSendContent, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("处理PLUS会员购买提醒业务报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Sends the PLUS expiry reminder. Split(..., 3) keeps any '/' inside the third field, so
        /// "1/7/Renew a/b" yields Day 7 and the text "Renew a/b".
        /// </summary>
        public override void PlusVipFrontDaySendMessage(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }
                string PlusVipRemind = MessageAutoModel.plusvip_overdate;
                string[] PlusVipRemindArray = PlusVipRemind.Split(new char[] { '/' }, 3);
                if (PlusVipRemindArray[0].ToString().Equals("1"))
                {
                    int Day = Convert.ToInt32(PlusVipRemindArray[1]);
                    string Message = PlusVipRemindArray[2].ToString();
                    sendMgService.PlusVipFrontDaySendMessage(1, Day, MessageAutoModel.caretimestart, MessageAutoModel.caretimeend, Message, MessageAgentModel.userEnd, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("处理PLUS会员到期提醒业务报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Sends the timed-package recharge notice. pkg_save is split into at most two parts, so
        /// the text in field 1 may contain '/'.
        /// </summary>
        public override void VipJiciPackageRechargeSendMessage(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }
                string JiciVipSend = MessageAutoModel.pkg_save;//获取是否开启发送施工
                string[] JiciVipSendArray = JiciVipSend.Split(new char[] { '/' }, 2);
                if (JiciVipSendArray[0].ToString().Equals("1"))
                {
                    string JiciVipSendContent = JiciVipSendArray[1].ToString();//获取短信发送内容
                    sendMgService.VipJiciPackageRechargeSendMessage(1, JiciVipSendContent, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("处理会员计次套餐充值提醒业务报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Sends the count-recharge notice from jici_save, laid out as flag/text. The unlimited
        /// Split means only the part before any second '/' is used as the text.
        /// </summary>
        public override void vip_CountRechargeSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }
                DataTable dtContent = new DataTable();
                string CountTimes = MessageAutoModel.jici_save;
                string[] CountTimesArray = CountTimes.Split('/');
                if (CountTimesArray[0].ToString().Equals("1"))
                {
                    string Message = CountTimesArray[1].ToString();//获取短信发送内容
                    sendMgService.VipConsumeRechargeSendMessage(1, Message, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【计次充值】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Sends the new-card notice. The enable flag is read first; then SendType "1" ends the
        /// handler without sending.
        /// </summary>
        public override void vip_NewEstablish(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }
                DataTable dtContent = new DataTable();
                string NewEstablish = MessageAutoModel.vip_new;
                string[] NewEstablishArray = NewEstablish.Split('/');
                if (NewEstablishArray[0].ToString().Equals("1"))
                {
                    if (ProductModel.SendType == "1") { return; }
                    string Message = NewEstablishArray[1].ToString();//获取短信发送内容
                    // Builds today's send window by joining today's date with each configured care
                    // time. For example, caretimestart "09:00" becomes today at 09:00. Both parts
                    // must parse together under the current culture, or the catch below logs the
                    // error.
                    string str = DateTime.Now.ToString("yyyy-MM-dd");//获取当天日期
                    DateTime saveStartTime = Convert.ToDateTime(str + " " + MessageAutoModel.caretimestart);
                    DateTime saveEndTime = Convert.ToDateTime(str + " " + MessageAutoModel.caretimeend);
                    sendMgService.VipNewHairpinSendMessage(1, Message, saveStartTime, saveEndTime, MessageAgentModel.userEnd, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员新发卡】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Sends the coupon-issue notice. gift_grant is laid out as flag/text, with an optional
        /// third field for the operation type.
        /// </summary>
        public override void vip_CouponSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }
                string GiftSend = MessageAutoModel.gift_grant;//获取是否开启发送施工
                string[] GiftSendArray = GiftSend.Split('/');
                // opertype defaults to "0" when the third field is absent: "1/Coupon ready" passes
                // "0", and "1/Coupon ready/2" passes "2". The length check comes before any index
                // past 1 is read, so a two-field setting is accepted.
                string opertype = "0";
                if (GiftSendArray.Length >= 3)
                {
                    opertype = GiftSendArray[2].ToString();
                }
                if (GiftSendArray[0].ToString().Equals("1"))
                {
                    string GiftSendContent = GiftSendArray[1].ToString();//获取短信发送内容
                    sendMgService.GiftCouponSendMessage(1, GiftSendContent, MessageAgentModel.userEnd, MessageAutoModel.onlineorlinunder, opertype, ref IsStart);

                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【优惠券发送】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Sends the marketing gift-money notice. It has no try block and does not pass IsStart.
        /// The save window bounds are converted with DateTime.ToString(), so the service receives
        /// them in the current culture's format.
        /// </summary>
        public override void vip_MarkingGivemoney(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (MessageAgentModel == null) { return; }
            DataTable dtContent = new DataTable();
            string VipAcount = MessageAutoModel.marking_send;
            string[] VipAcountArray = VipAcount.Split('/');
            if (VipAcountArray[0].ToString().Equals("1"))
            {
                string MarkingTxt = VipAcountArray[1].ToString();
                sendMgService.vip_MarkingGivemoney(MessageAutoModel.saveStartSendTiem.ToString(), MessageAutoModel.saveEndSendTiem.ToString(), MarkingTxt, MessageAutoModel.allsalehh, MessageAgentModel.userEnd);
            }
        }

        /// <summary>
        /// Sends the points write-off notice from vip_giv3, laid out as flag/text. It returns
        /// without sending when SendType is "1", after the enable flag has been read.
        /// </summary>
        public override void vip_GiftExchangeSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }
                DataTable dtContent = new DataTable();
                string GiftExchange = MessageAutoModel.vip_giv3;
                string[] GiftExchangeArray = GiftExchange.Split('/');
                if (GiftExchangeArray[0].ToString().Equals("1"))
                {
                    if (ProductModel.SendType == "1") { return; }
                    string GiftExchangeTxt = GiftExchangeArray[1].ToString();//获取短信发送内容
                    sendMgService.GiftBlankingSendMessage(1, GiftExchangeTxt, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员积分冲减】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Sends the rebate notice row by row here rather than in a service method. The rows come
        /// from GetObjpoAllListfanli for the save window, formatted as strings, and allsalehh.
        /// </summary>
        public override void vip_RevaluationRebateSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }
                DataTable dtvipinfo = new DataTable();
                string OutMoney = MessageAutoModel.fanli_save;
                string[] OutMoneyArray = OutMoney.Split('/');
                if (OutMoneyArray[0].ToString().Equals("1"))
                {
                    if (ProductModel.SendType == "1") { return; }
                    dtvipinfo = DataBll.GetObjpoAllListfanli(MessageAutoModel.saveStartSendTiem.ToString(), MessageAutoModel.saveEndSendTiem.ToString(), MessageAutoModel.allsalehh);
                    for (int i = 0; i < dtvipinfo.Rows.Count; i++)
                    {
                        string MobileNumberStr = dtvipinfo.Rows[i]["mobile"].ToString();
                        // Rows with a blank or whitespace-only mobile number are skipped, and no
                        // record is written for them.
                        if (MobileNumberStr.Trim() == "")
                        {
                            continue;
                        }
                        string FlowNo = dtvipinfo.Rows[i]["flow_no"].ToString();
                        string cardid = dtvipinfo.Rows[i]["card_id"].ToString();
                        string mess = dtvipinfo.Rows[i]["mess"].ToString();
                        // SetParamtes returns the text built from the fanli_save template for this
                        // member and flow. An empty result means nothing is sent or recorded for
                        // the row.
                        string SendMess = DataBll.SetParamtes(OutMoneyArray[1].ToString(), MobileNumberStr, FlowNo, cardid, 0, "");
                        if (!string.IsNullOrEmpty(SendMess))
                        {
                            DateTime creat_date = Convert.ToDateTime(dtvipinfo.Rows[i]["oper_date"]);
                            // GetfanliGrantFromMess must return true before anything is sent. It
                            // receives the card, the flow number, the operation date and the row's
                            // mess value.
                            if (DataBll.GetfanliGrantFromMess(cardid, FlowNo, creat_date, mess))
                            {
                                // This inner try keeps one failing row from stopping the loop. Its
                                // catch logs the error and sets IsStart, and the loop goes on with
                                // the next row.
                                try
                                {
                                    // When OnlySendWx is on, SendType is "2" and the member has an
                                    // OpenID, the row takes this branch, and no SMS is sent for
                                    // it.
                                    if (ProductModel.OnlySendWx && ProductModel.SendType == "2" && DataBll.IsOpenID(cardid))
                                    {
                                        if (ProductModel.SendType == "1" && ProductModel.OnlySendWx)
                                        {
                                            DataBll.UpdateStatus1(dtvipinfo.Rows[i]["card_id"].ToString(), dtvipinfo.Rows[i]["flow_id"].ToString(), SendMess);
                                        }
                                    }
                                    else
                                    {
                                        // An SMS goes out only for SendType "0" or "2". On
                                        // success, the row's status is updated with the sent text,
                                        // and a log entry is written whose content has userEnd
                                        // appended. On failure, the gateway error text is logged
                                        // and IsStart is set.
                                        if (ProductModel.SendType == "0" || ProductModel.SendType == "2")
                                        {
                                            string errMsg = string.Empty;
                                            bool re = sendMessage.SendMessageByJxt(SendMess, MobileNumberStr, out errMsg);
                                            if (re)
                                            {
                                                DataBll.UpdateStatus1(dtvipinfo.Rows[i]["card_id"].ToString(), dtvipinfo.Rows[i]["flow_id"].ToString(), SendMess);
                                                DataBll.InsertLog((SendMess + MessageAgentModel.userEnd).ToString(), MobileNumberStr, "会员返利自动发送", dtvipinfo.Rows[i]["vip_name"].ToString(), dtvipinfo.Rows[i]["card_id"].ToString());
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【会员返利】短信给运营商时报错：" + errMsg);
                                                IsStart = true;
                                            }
                                        }
                                    }
                                }
                                catch (Exception ea)
                                {
                                    ErrorLog.WriteErrorLog("发送【会员返利】短信给运营商时报错：" + ea.Message);
                                    IsStart = true;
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
        /// Sends the voucher-expiry reminder. Only fields 0 and 2 of gift_overdate are read, so the
        /// setting needs at least three fields even though field 1 is ignored here. The text in
        /// field 2 goes to the service with the care window strings, allsalehh and userEnd.
        /// </summary>
        public override void vip_VoucherDaySend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }
                DataTable dtContent = new DataTable();
                string Demom = MessageAutoModel.gift_overdate;
                string[] DemomArray = Demom.Split('/');
                if (DemomArray[0].ToString().Equals("1"))
                {
                    sendMgService.vip_VoucherDaySend(MessageAutoModel.caretimestart, MessageAutoModel.caretimeend, DemomArray[2], MessageAutoModel.allsalehh, MessageAgentModel.userEnd);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员礼券还有N天到期，自动发送短信提醒】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Sends the member-upgrade notice row by row, with a retry path when the gateway call
        /// fails.
        /// </summary>
        public override void vip_UpgradeSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }
                DataTable dtvipinfo = new DataTable();
                string VipGrade = MessageAutoModel.vip_grade;
                string[] VipGradeArray = VipGrade.Split('/');
                string caretimestart = MessageAutoModel.caretimestart;
                string caretimeend = MessageAutoModel.caretimeend;
                // The care times are parsed as today's times of day. The handler returns unless
                // start < now < end, the same strict window as in vip_CumulativeIntegralSend,
                // written here as its negation.
                DateTime CaretimeStart = Convert.ToDateTime(caretimestart);
                DateTime Caretimeend = Convert.ToDateTime(caretimeend);
                DateTime time = DateTime.Now;
                if (DateTime.Compare(CaretimeStart, time) >= 0 || DateTime.Compare(Caretimeend, time) <= 0)
                {
                    return;
                }
                if (VipGradeArray[0].ToString().Equals("1"))
                {
                    // Loads the upgrade rows for the save window and allsalehh. Each row is read
                    // for its mobile, flow_id, card_id, oper_date, branch_no and vip_name columns.
                    dtvipinfo = DataBll.GetVipUpgradeList(MessageAutoModel.saveStartSendTiem.ToString(), MessageAutoModel.saveEndSendTiem.ToString(), MessageAutoModel.allsalehh);
                    for (int i = 0; i < dtvipinfo.Rows.Count; i++)
                    {
                        string MemberNumber = dtvipinfo.Rows[i]["mobile"].ToString();
                        string flow_id = dtvipinfo.Rows[i]["flow_id"].ToString();//后台日志使用
                        if (MemberNumber.Trim() == "")
                        {
                            continue;
                        }
                        //发送会员升级短信
                        //-------------------------------------发送会员升级开始--------------------------------------
                        string cardid = dtvipinfo.Rows[i]["card_id"].ToString();
                        // The template is field 1 of vip_grade. The flow-number argument is passed
                        // empty here, unlike in the rebate handler.
                        string SendvipUpgradeStr = DataBll.SetParamtes(VipGradeArray[1].ToString(), MemberNumber, "", cardid, 0, "");
                        if (!string.IsNullOrEmpty(SendvipUpgradeStr))
                        {
                            DateTime creat_date = Convert.ToDateTime(dtvipinfo.Rows[i]["oper_date"]);
                            // GetVipUpgradeGrantFromMess decides per card and operation date
                            // whether the row is processed. Rows for which it returns false are
                            // left alone.
                            if (DataBll.GetVipUpgradeGrantFromMess(cardid, creat_date))
                            {
                                try
                                {
                                    string errMsg = string.Empty;
                                    // With SendType "0", each qualifying row gets an SMS. A
                                    // successful send writes the upgrade record with
                                    // GlobalVar.Send_flag_wx, the breakpoint entry for flow_id,
                                    // and a log entry with userEnd appended.
                                    if (ProductModel.SendType == "0")
                                    {
                                        //操作数据库
                                        if (sendMessage.SendMessageByJxt(SendvipUpgradeStr, MemberNumber, out  errMsg))
                                        {
                                            DataBll.InsertNewVipUpgrade(dtvipinfo.Rows[i]["card_id"].ToString(), dtvipinfo.Rows[i]["branch_no"].ToString(), creat_date, Model.GlobalVar.Send_flag_wx, SendvipUpgradeStr);
                                            DataBll.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flow_id, "会员升级", "0");
                                            DataBll.InsertLog((SendvipUpgradeStr + MessageAgentModel.userEnd).ToString(), MemberNumber, "会员升级自动发送", dtvipinfo.Rows[i]["vip_name"].ToString(), dtvipinfo.Rows[i]["card_id"].ToString());
                                        }
                                        else
                                        {
                                            // On failure, the error callback is told to stop
                                            // _myTimer, up to three more sends are tried, and then
                                            // it is told to start the timer again. The loop ends
                                            // early on success: original fails, first retry fails,
                                            // second retry succeeds makes three sends in all. With
                                            // no callback set, no retry happens and ReSend1 stays
                                            // false.
                                            bool ReSend1 = false;
                                            if (ErrorTimerCanllbak != null)
                                            {
                                                ErrorTimerCanllbak.GetMessing("短信发送失败:失败短信为t_rm_vipupgrade_record表中" + flow_id + "的项,开始重新发送", "_myTimer", "Stop");
                                                //自动重连三次
                                                for (int t = 0; !ReSend1 && t < 3; t++)
                                                {
                                                    ReSend1 = sendMessage.SendMessageByJxt(SendvipUpgradeStr, MemberNumber, out  errMsg);
                                                }
                                                string sendflag1 = ReSend1 ? "成功" : "失败";
                                                ErrorTimerCanllbak.GetMessing("重新发送短信" + sendflag1 + ":" + sendflag1 + "短信为t_rm_vipupgrade_record表中" + flow_id + "的项", "_myTimer", "Start");
                                            }
                                            // In this SendType "0" path, a successful retry writes
                                            // only the breakpoint entry. The upgrade record and
                                            // log entry written on a direct success are not
                                            // written here.
                                            if (!ReSend1)//重新发送失败
                                            {
                                                ErrorLog.WriteErrorLog("发送【会员升级】短信给运营商时报错：" + errMsg);
                                            }
                                            else
                                            {
                                                DataBll.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flow_id, "会员升级", "0");
                                            }
                                        }
                                    }
                                    else if (ProductModel.SendType == "2")
                                    {
                                        // SendFlag is "0" for members with an OpenID and "2" for
                                        // members without one. The value is stored with every
                                        // upgrade record written under SendType "2".
                                        bool isOpenID = DataBll.IsOpenID(cardid);
                                        string SendFlag = "0";
                                        if (!isOpenID)
                                        {
                                            SendFlag = "2";
                                        }
                                        // An SMS is sent unless OnlySendWx is on and the member
                                        // has an OpenID. With OnlySendWx off, every qualifying
                                        // member gets an SMS. With it on, only members without an
                                        // OpenID do, and the rest take the record-only branch
                                        // below.
                                        if (!ProductModel.OnlySendWx || (ProductModel.OnlySendWx && !isOpenID))
                                        {
                                            //操作数据库
                                            if (sendMessage.SendMessageByJxt(SendvipUpgradeStr, MemberNumber, out  errMsg))
                                            {
                                                DataBll.InsertNewVipUpgrade(dtvipinfo.Rows[i]["card_id"].ToString(), dtvipinfo.Rows[i]["branch_no"].ToString(), creat_date, SendFlag, SendvipUpgradeStr);
                                                DataBll.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flow_id, "会员升级", "0");
                                                DataBll.InsertLog((SendvipUpgradeStr + MessageAgentModel.userEnd).ToString(), MemberNumber, "会员升级自动发送", dtvipinfo.Rows[i]["vip_name"].ToString(), dtvipinfo.Rows[i]["card_id"].ToString());
                                            }
                                            else
                                            {
                                                bool ReSend1 = false;
                                                if (ErrorTimerCanllbak != null)
                                                {
                                                    ErrorTimerCanllbak.GetMessing("短信发送失败:失败短信为t_rm_vipupgrade_record表中" + flow_id + "的项,开始重新发送", "_myTimer", "Stop");
                                                    //自动重连三次
                                                    for (int t = 0; !ReSend1 && t < 3; t++)
                                                    {
                                                        ReSend1 = sendMessage.SendMessageByJxt(SendvipUpgradeStr, MemberNumber, out  errMsg);
                                                    }
                                                    string sendflag1 = ReSend1 ? "成功" : "失败";
                                                    ErrorTimerCanllbak.GetMessing("重新发送短信" + sendflag1 + ":" + sendflag1 + "短信为t_rm_vipupgrade_record表中" + flow_id + "的项", "_myTimer", "Start");
                                                }
                                                // In this SendType "2" path, a successful retry
                                                // writes both the upgrade record and the breakpoint
                                                // entry. A final failure also sets IsStart.
                                                if (!ReSend1)//重新发送失败
                                                {
                                                    ErrorLog.WriteErrorLog("发送【会员升级】短信给运营商时报错：" + errMsg);
                                                    IsStart = true;
                                                }
                                                else
                                                {
                                                    DataBll.InsertNewVipUpgrade(dtvipinfo.Rows[i]["card_id"].ToString(), dtvipinfo.Rows[i]["branch_no"].ToString(), creat_date, SendFlag, SendvipUpgradeStr);
                                                    DataBll.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flow_id, "会员升级", "0");
                                                }

                                            }
                                        }
                                        else if (ProductModel.OnlySendWx)
                                        {
                                            // This is the record-only path: the upgrade record
                                            // with SendFlag "0" and the breakpoint entry are
                                            // written without contacting the gateway.
                                            if (isOpenID)
                                            {
                                                DataBll.InsertNewVipUpgrade(dtvipinfo.Rows[i]["card_id"].ToString(), dtvipinfo.Rows[i]["branch_no"].ToString(), creat_date, SendFlag, SendvipUpgradeStr);
                                                DataBll.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flow_id, "会员升级", "0");
                                            }
                                        }
                                    }
                                    else if (ProductModel.SendType == "1")
                                    {
                                        //只发送微信，更新已发送
                                        DataBll.InsertNewVipUpgrade(dtvipinfo.Rows[i]["card_id"].ToString(), dtvipinfo.Rows[i]["branch_no"].ToString(), creat_date, "0", SendvipUpgradeStr);
                                        // With SendType "1", each qualifying row gets an upgrade
                                        // record with flag "0" and a breakpoint entry, and no SMS
                                        // is sent.
                                        DataBll.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flow_id, "会员升级", "0");
                                    }

                                }
                                catch (Exception ea)
                                {
                                    ErrorLog.WriteErrorLog("发送【会员升级】短信给运营商时报错：" + ea.ToString());
                                    IsStart = true;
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
        /// Purges stored message records. clearmsg_save is flag/N, and N is passed to both the
        /// query and the delete of member message records. It runs only strictly inside the save
        /// window, and it has no agent null check because it sends nothing.
        /// </summary>
        public override void Timing_Clearance(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {

                string ClearSend = MessageAutoModel.clearmsg_save;
                string[] ClearSendArray = ClearSend.Split('/');
                DataTable dtvip = new DataTable();
                if (ClearSendArray[0].ToString().Equals("1"))
                {
                    DateTime StartTime = MessageAutoModel.saveStartSendTiem;
                    DateTime EndTiem = MessageAutoModel.saveEndSendTiem;
                    DateTime DateTimeNow = DateTime.Now;
                    if (DateTime.Compare(StartTime, DateTimeNow) < 0 && DateTime.Compare(EndTiem, DateTimeNow) > 0)
                    {
                        dtvip = DataBll.GetVipMsgAllList(Convert.ToInt32(ClearSendArray[1]));
                        // Each delete call runs only when the matching query returned at least one
                        // row. Flow message records are queried and deleted without a parameter.
                        if (dtvip.Rows.Count > 0)
                        {
                            DataBll.DeleteVipMsgAllList(Convert.ToInt32(ClearSendArray[1]));
                        }

                        DataTable dtflow = DataBll.GetFlowMsgAllList();
                        if (dtflow.Rows.Count > 0)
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
        /// Sends the reminder for purchased items. After the guards, only field 2 of
        /// vipitem_advanceday, the care window strings, allsalehh and userEnd are passed to the
        /// service.
        /// </summary>
        public override void vip_PurchaseItemDaySend(object sender, System.Timers.ElapsedEventArgs e)//针对会员购买的商品根据推算使用天数，提前N天自动发送短信提醒
        {
            if (MessageAgentModel == null) { return; }
            if (!isSendTime()) { return; }
            // saleSMS_sendTitem must be "start/end", for example "08:00/20:00". These parses run
            // before the try block, so a missing '/' or an unparsable time leaves the handler with
            // an exception instead of a log entry.
            string[] sendTime = MessageAutoModel.saleSMS_sendTitem.Split('/');
            string strStartTime = sendTime[0];
            string strEndTime = sendTime[1];
            DateTime startTime1 = Convert.ToDateTime(strStartTime);
            DateTime endTime1 = Convert.ToDateTime(strEndTime);
            DateTime nowTime = DateTime.Now;
            // Keeps only the hour, minute and second of each configured time and places them on
            // today's date. So "08:00" becomes today at 08:00:00, whatever date the parsed value
            // carried.
            startTime1 = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, startTime1.Hour, startTime1.Minute, startTime1.Second);
            endTime1 = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, endTime1.Hour, endTime1.Minute, endTime1.Second);
            // userEnd is wrapped in brackets when set: "Shop" gives "[Shop]", while null or empty
            // gives an empty string.
            string messageSend = MessageAgentModel.messageSend, userId = MessageAgentModel.userId, userPwd = MessageAgentModel.userPwd, userEnd = String.IsNullOrEmpty(MessageAgentModel.userEnd) ? "" : ("[" + MessageAgentModel.userEnd + "]"), linkRef = MessageAgentModel.linkRef, linkID = MessageAgentModel.linkID;
            try
            {
                ErrorLog.WriteOtherLog("main_run", string.Format("会员购买的商品根据推算使用天数，提前N天自动发送短信提醒 ...... 时间:{0}" + Environment.NewLine, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")));

                DataTable dtvipinfo = new DataTable();
                string PurchaseItemOut = MessageAutoModel.vipitem_advanceday;
                string[] PurchaseItemOutArray = PurchaseItemOut.Split('/');
                if (PurchaseItemOutArray[0].ToString().Equals("1"))
                {
                    sendMgService.vip_PurchaseItemDaySend(MessageAutoModel.caretimestart, MessageAutoModel.caretimeend, PurchaseItemOutArray[2].ToString(), MessageAutoModel.allsalehh, MessageAgentModel.userEnd);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员购买的商品根据推算使用天数，提前N天自动发送短信提醒】短信报错：" + ex.ToString());
                // On failure, this handler calls _myTimer.Start() rather than setting IsStart.
                _myTimer.Start();
            }
        }

        //会员买单后自动发送商品使用说明短信提醒
        public override void vip_sendMessageToCustomerPartVipItemInstructions(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Sends the item-instructions notice. It is gated by IsVafunc19on rather than by the
            // agent model. When that returns false, a line is written to the main_run log and
            // nothing else happens.
            string strMsg = "会员买单后自动发送商品使用说明短信提醒";
            try
            {
                ErrorLog.WriteOtherLog("main_run", string.Format("{1} ...... 时间:{0}" + Environment.NewLine, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), strMsg));
                if (!IsVafunc19on())
                {
                    ErrorLog.WriteOtherLog("main_run", string.Format("营销功能未开启"));
                    return;
                }
                DataTable dtvipinfo = new DataTable();
                string PurchaseItemOut = MessageAutoModel.vip_iteminstructions;
                // The Split is limited to two parts, so the text in field 1 may contain '/'. The
                // catch writes only the stack trace, to a log named after strMsg, and leaves
                // IsStart unchanged.
                string[] PurchaseItemOutArray = PurchaseItemOut.Split(new char[] { '/' }, 2);
                if (PurchaseItemOutArray[0].ToString().Equals("1"))
                {
                    string txt = PurchaseItemOutArray[1].ToString();
                    sendMgService.vip_sendMessageToCustomerPartVipItemInstructions(MessageAutoModel.saveStartSendTiem.ToString(), MessageAutoModel.saveEndSendTiem.ToString(), MessageAutoModel.allsalehh, txt);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteOtherLog(strMsg, ex.StackTrace);
            }
        }

        /// <summary>
        /// Sends queued messages straight to an HTTP SMS gateway, one request per row from
        /// GetWaitForSendFlow. The gateway is chosen by MessageAgentModel.messageSend. Rows are
        /// marked with UpdateSendFlag only when the gateway reply signals success.
        /// </summary>
        public override void SpecialInfo(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // SendType "1" or a missing agent model ends the handler before any row is read.
                if (ProductModel.SendType == "1" || MessageAgentModel == null) { return; }
                DataTable dtflow = new DataTable();
                dtflow = DataBll.GetWaitForSendFlow();
                foreach (DataRow dr in dtflow.Rows)
                {
                    string strSendSms = "";
                    string phoneNumbStr = dr["mobile"].ToString();
                    string Content = dr["mess"].ToString();
                    // The cast unboxes flow_id, so the column must hold decimal values. Any other
                    // type, or DBNull, throws InvalidCastException. The outer catch takes that
                    // exception, which ends the loop for all remaining rows.
                    decimal flowId = (decimal)dr["flow_id"];
                    // Gateway names are compared with exact, case-sensitive Equals. The same
                    // comparisons pick the reply rule further down.
                    if (MessageAgentModel.messageSend.Equals("吉信通"))
                    {
                        // Each field is URL-encoded with the gb2312 code page, so the gateway
                        // receives the Chinese text in that encoding. The time parameter is left
                        // blank, and the filter value is the current local time.
                        strSendSms = MessageAgentModel.linkRef + "id=" + HttpUtility.UrlEncode(MessageAgentModel.userId, Encoding.GetEncoding("gb2312")) + "&pwd=" + HttpUtility.UrlEncode(MessageAgentModel.userPwd, Encoding.GetEncoding("gb2312")) + "&to=" + HttpUtility.UrlEncode(phoneNumbStr, Encoding.GetEncoding("gb2312")) + "&content=" + HttpUtility.UrlEncode(Content, Encoding.GetEncoding("gb2312")) + "&time=&filter=" + DateTime.Now;
                    }
                    else if (MessageAgentModel.messageSend.Equals("三三得玖"))
                    {
                        // This gateway receives the username as linkID and userId joined by ':', a
                        // fixed sender field, and the password as stored. Only the content is
                        // URL-encoded.
                        strSendSms = "http://GATEWAY.IEMS.NET.CN/GsmsHttp?username=" + MessageAgentModel.linkID + ":" + MessageAgentModel.userId + "&password=" + MessageAgentModel.userPwd + "&from=001&to=" + phoneNumbStr + "&content=" + HttpUtility.UrlEncode(Content, Encoding.GetEncoding("gb2312")) + "&presendTime=";
                    }
                    else if (MessageAgentModel.messageSend.Equals("快易通"))
                    {
                        // The fields go in the query: a GET has no body to post them in.
                        strSendSms = "http://sdk2.zucp.net:8060/z_mdsmssend.aspx?sn=" + MessageAgentModel.userId + "&pwd=" + EncryptAndDecrypt.GetMd5(MessageAgentModel.userId + MessageAgentModel.userPwd) + "&mobile=" + phoneNumbStr + "&content=" + HttpUtility.UrlEncode(Content, Encoding.GetEncoding("gb2312")) + "&ext=&rrid=&stime=";
                    }
                    else
                    {
                        // For any other gateway name the URL stays empty, so WebRequest.Create
                        // throws below. The inner catch logs that error and moves on to the next
                        // row, so the row is never marked as sent.
                        strSendSms = "";
                    }

                    try
                    {
                        // WebRequest.Create and GetResponse throw on a malformed URL, a network
                        // error or an HTTP error status. The inner catch logs the error together
                        // with linkRef and moves on, leaving that row unmarked.
                        WebRequest myRequest = WebRequest.Create(strSendSms);
                        string[] sendMsg;
                        using (WebResponse myResponse = myRequest.GetResponse())
                        using (System.IO.Stream newStream = myResponse.GetResponseStream())
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(newStream))
                        {
                            // The whole reply body is read and split on '/'. Only the first piece
                            // decides the result.
                            sendMsg = sr.ReadToEnd().Split('/');
                        }
                        int sendResult = 0;
                        bool sendResultFlag = false;
                        if (MessageAgentModel.messageSend.Equals("三三得玖"))
                        {
                            // For the second gateway branch, a reply that starts with "OK:" counts
                            // as success and is mapped to 200, so the marking step below can test
                            // a number. Any other reply skips the row.
                            sendResultFlag = !sendMsg[0].StartsWith("OK:");
                            if (!sendResultFlag)
                            {
                                sendResult = 200;
                            }
                        }
                        else
                        {
                            // The other gateways must reply with an integer as the first piece. A
                            // non-numeric reply skips the row without marking or logging. For
                            // example, the reply "0/..." parses to 0.
                            sendResultFlag = !int.TryParse(sendMsg[0], out sendResult);
                        }
                        if (sendResultFlag)
                        {
                            continue;
                        }
                        else
                        {
                            // Success codes differ per gateway: 200 (mapped from "OK:") for the
                            // second branch, 1 for the third and 0 for the first. A reply such as
                            // "-1" parses but matches no code, so the row stays unmarked and
                            // nothing is logged.
                            if (MessageAgentModel.messageSend.Equals("三三得玖"))
                            {
                                if (sendResult == 200)
                                {
                                    DataBll.UpdateSendFlag(flowId);
                                }
                            }
                            else if (MessageAgentModel.messageSend.Equals("快易通"))
                            {
                                if (sendResult == 1)
                                {
                                    DataBll.UpdateSendFlag(flowId);
                                }
                            }
                            else
                            {
                                if (sendResult == 0)
                                {
                                    DataBll.UpdateSendFlag(flowId);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.WriteErrorLog("发送【待发送短信】给运营商时报错，短信地址【" + MessageAgentModel.linkRef + "】：" + ex.Message);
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
        /// Sends the precise-marketing texts that are already stored in each row's mess column, for
        /// the rows returned by GetMkSendContent(allsalehh). No template is applied; the stored
        /// text is sent as it is.
        /// </summary>
        public override void vip_AccurateMarking(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                DataTable dt = DataBll.GetMkSendContent(MessageAutoModel.allsalehh);
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        string MobileNumberStr = dr["mobile"].ToString();
                        string cardid = dr["card_id"].ToString();
                        string flowid = dr["flow_id"].ToString();
                        string vipname = dr["vip_name"] == null ? "" : dr["vip_name"].ToString();
                        if (MobileNumberStr.Trim() == "")
                        {
                            continue;
                        }
                        string SendMess = dr["mess"] == null ? "" : dr["mess"].ToString();
                        string strPlanNo = dr["plan_no"] == null ? "" : dr["plan_no"].ToString();  //方案号
                        // When OnlySendWx is on, SendType is "2" and the member has an OpenID, the
                        // row falls into this empty branch, and nothing is sent or written for it.
                        if (ProductModel.OnlySendWx && ProductModel.SendType == "2" && DataBll.IsOpenID(cardid))
                        {

                        }
                        else
                        {
                            // Rows under SendType "1" are likewise left untouched. Each SMS
                            // attempt has its own try, so a failure is logged and the loop
                            // continues. Failures here do not set IsStart.
                            if (ProductModel.SendType == "0" || ProductModel.SendType == "2")
                            {
                                #region 精准营销短信发送运营商
                                try
                                {
                                    string errMsg = string.Empty;
                                    if (sendMessage.SendMessageByJxt(SendMess, MobileNumberStr, out errMsg))
                                    {
                                        //操作数据库
                                        DataBll.UpdateStatus1(cardid, flowid, SendMess);
                                        // The logged text is the sent message with userEnd
                                        // appended, tagged with the member's name and card.
                                        DataBll.InsertLog((SendMess + MessageAgentModel.userEnd).ToString(), MobileNumberStr, "精准营销短信文本自动发送", vipname, cardid);
                                    }
                                    else
                                    {
                                        ErrorLog.WriteErrorLog("发送精准营销短信通知错误：" + errMsg);
                                    }
                                }
                                catch (Exception ea)
                                {
                                    ErrorLog.WriteErrorLog("精准营销文本短信错误：" + ea.ToString());
                                }
                                #endregion
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送精准营销-营销文本信息错误：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Defers entirely to the base implementation and passes the timer arguments on.
        /// </summary>
        public override void SendMessageToDecisionMaker(object sender, System.Timers.ElapsedEventArgs e)
        {
            base.SendMessageToDecisionMaker(sender, e);
        }

        /// <summary>
        /// Runs the coupon-use marketing procedure after writing a marker line to the ls_mark_run
        /// log. Its catch sets IsStratLa, a flag separate from IsStart.
        /// </summary>
        public override void SendMessageToLsMark(object sender, System.Timers.ElapsedEventArgs e)
        {
            ErrorLog.WriteOtherLog("ls_mark_run", string.Format("准备处理券使用营销方案业务 " + Environment.NewLine));
            try
            {

                DataBll.ExecVipLsMarkRun();
            }
            catch (Exception el)
            {
                ErrorLog.WriteErrorLog("处理券使用营销方案业务报错：" + el.Message);
                IsStratLa = true;
            }
        }

        /// <summary>
        /// Sends the distribution-commission notice from vip_faPlan, laid out as flag/text. It
        /// returns without sending when SendType is "1", after the enable flag has been read.
        /// </summary>
        public override void SendMessageVipFaPlan(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }
                string VipFaPlanSend = MessageAutoModel.vip_faPlan;//获取是否开启发送施工
                string[] VipFaPlanSendArray = VipFaPlanSend.Split('/');
                if (VipFaPlanSendArray[0].ToString().Equals("1"))
                {
                    if (ProductModel.SendType == "1") { return; }
                    string VipFaPlanSendContent = VipFaPlanSendArray[1].ToString();//获取短信发送内容
                    sendMgService.VipFaPlanSendMessage(1, VipFaPlanSendContent, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员分销提成计算后，推荐人产生提成提醒】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Sends the points-reward notice from vip_bonus_points, laid out as flag/text. It passes
        /// the template to the service with the save window, userEnd and allsalehh.
        /// </summary>
        public override void VipBonusPointsSendMessage(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }
                string VipBonusPoints = MessageAutoModel.vip_bonus_points;//获取是否开启发送施工
                string[] VipBonusPointsArray = VipBonusPoints.Split('/');
                if (VipBonusPointsArray[0].ToString().Equals("1"))
                {
                    string VipBonusPointsContent = VipBonusPointsArray[1].ToString();//获取短信发送内容
                    sendMgService.VipBonusPointsSendMessage(1, VipBonusPointsContent, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("处理券会员积分奖励业务报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Sends appointment notices. Confirmation and cancellation each have their own setting,
        /// and both call the same service method in one tick. If the confirmation call throws, the
        /// cancellation check is skipped for that tick.
        /// </summary>
        public override void vip_AppointmentSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            //施工预约信息确认发送
            try
            {
                if (MessageAgentModel == null) { return; }

                string AppConfirmSend = MessageAutoModel.vipapp_confirm;//获取是否开启发送施工
                string[] AppConfirmSendArray = AppConfirmSend.Split('/');
                if (AppConfirmSendArray[0].ToString().Equals("1"))
                {
                    // Only the enable flag of each setting is read; no template text is passed.
                    // The type code "2" marks the confirmation and "3" the cancellation.
                    sendMgService.VipAppointmentSendMessage(1, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, "2", MessageAgentModel.userEnd, ref IsStart);
                }


                AppConfirmSend = MessageAutoModel.vipapp_cancel;//获取是否开启发送施工
                AppConfirmSendArray = AppConfirmSend.Split('/');
                if (AppConfirmSendArray[0].ToString().Equals("1"))
                {
                    sendMgService.VipAppointmentSendMessage(1, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, "3", MessageAgentModel.userEnd, ref IsStart);
                }

            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【预约】短信报错：" + ex.Message);
                IsStart = true;
            }
        }

        /// <summary>
        /// Sends the PLUS member birthday notice. Only fields 0 and 2 of plus_vip are read, so the
        /// setting needs at least three fields even though field 1 is ignored here.
        /// </summary>
        public override void vip_PlusBirthdaySend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null) { return; }
                DataTable dtvipinfo = new DataTable();
                string PlusVipDemom = MessageAutoModel.plus_vip;
                string[] PlusVipDemomArray = PlusVipDemom.Split('/');
                if (PlusVipDemomArray[0].ToString().Equals("1"))
                {
                    sendMgService.vip_PlusBirthdaySend(MessageAutoModel.caretimestart, MessageAutoModel.caretimeend, PlusVipDemomArray[2].ToString(), MessageAutoModel.allsalehh, MessageAgentModel.userEnd);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员生日前X天】短信报错：" + ex.Message);
                IsStart = true;
            }
        }
    }
}
