/*
 * Runs automated member SMS reminders on timer ticks, using System.Timers Elapsed handler
 * signatures, for one product configuration. Each override of a SendMessingBase handler reads one
 * setting string from MessageAutoModel and splits it on '/'. When the first segment is "1", it
 * passes the threshold, message template and send-window values to the matching sendMgService
 * method. Most handlers first return when MessageAgentModel is null, and several also need the
 * base checks GetMessageInfo, isSendTime or IsVafunc19on to pass. Most catch blocks log through
 * ErrorLog and set the shared IsStart flag to true, and most service calls also receive IsStart by
 * reference.
 */
using System;
using EVMETOR.AutoMess_SOLDABEX.Model;
using System.Data;
using EVMETOR.AutoMess_SOLDABEX.Comm;

namespace EVMETOR.AutoMess_SOLDABEX.BLL.ProductBLL
{
    /// <summary>
    /// Product-specific sender whose overrides decide, for each reminder type, whether the
    /// configured rule is on and then hand off to sendMgService. MessageAutoModel,
    /// MessageAgentModel, sendMgService, IsStart and _myTimer come from SendMessingBase.
    /// </summary>
    public class ProductEweight5 : SendMessingBase
    {


        /// <summary>
        /// Passes the product record to the base constructor and also keeps it in ProductModel,
        /// whose SendType is read by vip_GiftExchangeSend and SendMessageVipFaPlan.
        /// </summary>
        public ProductEweight5(ProductDataInfo p)
            : base(p)
        {
            ProductModel = p;
        }

        /// <summary>
        /// 【会员礼券还有N天到期，自动发送短信提醒】
        /// </summary>
        public override void vip_VoucherDaySend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Without an agent there is no userEnd to pass to the service, so the tick ends
                // before any setting is read.
                if (MessageAgentModel == null)
                    return;

                DataTable dt = new DataTable();
                string strsale = MessageAutoModel.gift_overdate;
                // gift_overdate is read as "flag/.../content". Segment 0 turns the rule on with
                // "1" and segment 2 is the template; segment 1 is not read here. An enabled value
                // with fewer than three segments throws IndexOutOfRangeException, which the catch
                // below logs.
                string[] arrsale = strsale.Split('/');

                if (arrsale[0].ToString() == "1")
                {
                    // This call takes no ref IsStart, so only the catch below changes the flag in
                    // this handler.
                    sendMgService.vip_VoucherDaySend(MessageAutoModel.caretimestart, MessageAutoModel.caretimeend, arrsale[2], MessageAutoModel.allsalehh, MessageAgentModel.userEnd);
                }
            }
            catch (Exception ef)
            {
                ErrorLog.WriteErrorLog("发送【会员礼券还有N天到期，自动发送短信提醒】短信报错：" + ef.ToString());
                // After a failure IsStart is set to true; this is the same flag the other handlers
                // pass by reference.
                IsStart = true;
            }
        }

        /// <summary>
        /// 【会员储值卡金额低于】
        /// </summary>
        public override void vip_CardLowerAmountSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            // GetMessageInfo and isSendTime are base checks, and either one returning false ends
            // the tick before any parsing. This handler has no MessageAgentModel null check of its
            // own.
            if (!GetMessageInfo())
            {
                return;
            }

            if (!isSendTime())
            {
                return;
            }

            try
            {
                DataTable dt = new DataTable();
                string strsale = MessageAutoModel.card_little;
                // card_little follows "flag/limit/content", so "1/50/text" gives limits 50 and
                // content "text". A non-numeric limit makes Convert.ToInt32 throw FormatException
                // into the catch. Split('/') also cuts the content at any further slash, so
                // "1/50/a/b" yields content "a".
                string[] arrsale = strsale.Split('/');

                if (arrsale[0].ToString() == "1")
                {
                    int limits = Convert.ToInt32(arrsale[1]);
                    string strcontent = arrsale[2].ToString();
                    // IsStart goes by reference, so the service can update the flag that the other
                    // handlers share.
                    sendMgService.VipStoredCardAmtLowerSendMessage(1, limits, strcontent, MessageAgentModel.userEnd, ref IsStart);
                }
            }
            catch (Exception ec)
            {
                // This catch only logs; IsStart keeps whatever value the service or earlier code
                // left in it.
                ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信报错：" + ec.ToString());
            }
        }

        /// <summary>
        /// 【宝宝生日前X天】
        /// </summary>
        public override void vip_BabyBirthdaySend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                string strprinttpl_print = MessageAutoModel.vipbabybirthday;
                // vipbabybirthday uses the same "flag/limit/content" layout, where limits is the X
                // of the summary. For example, "1/3/text" passes 3 and "text".
                string[] arrtpls_print = strprinttpl_print.Split('/');

                if (arrtpls_print[0].ToString() == "1")
                {
                    int limits = Convert.ToInt32(arrtpls_print[1]);
                    string sendrimestar = MessageAutoModel.caretimestart;
                    string sendrimeends = MessageAutoModel.caretimeend;
                    // vipbirthday_save is also read by vip_BirthdaySend, so both birthday
                    // reminders receive the same setting value.
                    string birthday_save = MessageAutoModel.vipbirthday_save;
                    string strcontent = arrtpls_print[2].ToString();
                    sendMgService.BabyBirthdayFrontDaySendMessage(1, limits, sendrimestar, sendrimeends, birthday_save, strcontent, MessageAgentModel.userEnd, ref IsStart);
                }
            }
            catch (Exception ec)
            {
                // Unlike vip_BirthdaySend, this catch only logs and leaves IsStart unchanged.
                ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信报错：" + ec.ToString());
            }
        }

        /// <summary>
        /// 【会员生日前X天】
        /// </summary>
        public override void vip_BirthdaySend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                string strprinttpl_print = MessageAutoModel.vip;
                // MessageAutoModel.vip has the "flag/limit/content" form, and a non-numeric limit
                // segment throws into the catch below.
                string[] arrtpls_print = strprinttpl_print.Split('/');

                if (arrtpls_print[0].ToString() == "1")
                {
                    int limits = Convert.ToInt32(arrtpls_print[1]);
                    string sendrimestar = MessageAutoModel.caretimestart;
                    string sendrimeends = MessageAutoModel.caretimeend;
                    string birthday_save = MessageAutoModel.vipbirthday_save;
                    string strcontent = arrtpls_print[2].ToString();
                    sendMgService.VipBirthdayFrontDaySendMessage(1, limits, sendrimestar, sendrimeends, birthday_save, strcontent, MessageAgentModel.userEnd, ref IsStart);
                }
            }
            catch (Exception ec)
            {
                ErrorLog.WriteErrorLog("发送【会员生日前X天】短信报错：" + ec.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// 【会员消费X元以上】
        /// </summary>
        public override void vip_CheckConsumptionSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable dt = new DataTable();
                string strsale = MessageAutoModel.consumer_auto;
                string[] arrsale = strsale.Split('/');
                // singleSale is true only when vip_sale_single equals "1"; any other value,
                // including null, gives false.
                bool singleSale = MessageAutoModel.vip_sale_single == "1";

                if (arrsale[0].ToString() == "1")
                {
                    int limits = Convert.ToInt32(arrsale[1]);
                    string strcontent = arrsale[2].ToString();
                    // This rule's window comes from saveStartSendTiem/saveEndSendTiem rather than
                    // caretimestart/caretimeend, and allsalehh is passed alongside it.
                    sendMgService.VipConsumeAmtAboveSendMessage(1, limits, strcontent, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, singleSale, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception ec)
            {
                // Only ec.Message is logged here, so the stack trace is not kept.
                ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信报错：" + ec.Message);
                IsStart = true;
            }
        }

        /// <summary>
        /// 【会员积分满X分】
        /// </summary>
        public override void vip_CumulativeIntegralSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable dt = new DataTable();
                string strsale = MessageAutoModel.acc_num;
                string[] arrsale = strsale.Split('/');

                string caretimestart = MessageAutoModel.caretimestart;
                string caretimeend = MessageAutoModel.caretimeend;
                // Convert.ToDateTime on a time-only string such as "08:00" yields today at 08:00,
                // so the window is compared on the current day.
                DateTime caretimestartTime = Convert.ToDateTime(caretimestart);
                DateTime caretimeendTime = Convert.ToDateTime(caretimeend);
                DateTime nowTime = DateTime.Now;

                // All three conditions must hold: start strictly before now, end strictly after
                // now, and flag "1". With "08:00" and "20:00", a tick at 12:00 sends, while ticks
                // at 07:59 or exactly 20:00 do nothing. The window is parsed before the flag is
                // checked, so an unparsable time throws even when the rule is off.
                if (DateTime.Compare(caretimestartTime, nowTime) < 0 && DateTime.Compare(caretimeendTime, nowTime) > 0 && arrsale[0].ToString() == "1")
                {
                    int limits = Convert.ToInt32(arrsale[1]);
                    string strcontent = arrsale[2].ToString();
                    sendMgService.VipAccFullSendMessage(1, limits, strcontent, MessageAgentModel.userEnd, ref IsStart);
                }
            }
            catch (Exception ec)
            {
                ErrorLog.WriteErrorLog("发送【会员积分满X分】短信报错：" + ec.Message);
                IsStart = true;
            }
        }

        /// <summary>
        /// 【会员剩余积分满X分】
        /// </summary>
        public override void vip_SurplusIntegralSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable dt = new DataTable();
                string strsale = MessageAutoModel.remainderIntegral;
                // remainderIntegral is "flag/limit/content". Split always returns at least one
                // element, so arrsale[0] exists even for an empty string.
                string[] arrsale = strsale.Split('/');

                var sendrimestar = MessageAutoModel.caretimestart;
                // The window strings are passed to the service unparsed, unlike in
                // vip_CumulativeIntegralSend.
                var sendrimeends = MessageAutoModel.caretimeend;

                if (arrsale[0].Equals("1"))
                {
                    int limits = Convert.ToInt32(arrsale[1]);
                    string strcontent = arrsale[2].ToString();
                    sendMgService.VipResidualAccEqualsSendMessage(1, limits, strcontent, MessageAgentModel.userEnd, sendrimestar, sendrimeends, ref IsStart);
                }
            }
            catch (Exception ec)
            {
                ErrorLog.WriteErrorLog("发送【会员剩余积分满X分】短信报错：" + ec.Message);
                IsStart = true;
            }
        }

        /// <summary>
        /// 【会员积分冲减】
        /// </summary>
        public override void vip_GiftExchangeSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable dt = new DataTable();
                string strsale = MessageAutoModel.vip_giv3;
                string[] arrsale = strsale.Split('/');

                // Besides the flag, ProductModel.SendType must differ from "1"; with SendType "1"
                // the rule is skipped even when enabled. vip_giv3 has the form "flag/content",
                // with the template at segment 1.
                if (arrsale[0].ToString() == "1" && ProductModel.SendType != "1")
                {
                    string strcontent = arrsale[1].ToString();
                    sendMgService.GiftBlankingSendMessage(1, strcontent, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception ec)
            {
                ErrorLog.WriteErrorLog("发送【会员积分冲减】短信报错：" + ec.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        ///  储值卡充值
        /// </summary>
        public override void vip_RechargeSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                string strprinttpl_print = MessageAutoModel.card_save;
                // card_save has the form "flag/content", so "1/text" sends the template "text".
                string[] arrtpls_print = strprinttpl_print.Split('/');

                if (arrtpls_print[0].ToString() == "1")
                {
                    string strcontent = arrtpls_print[1].ToString();
                    sendMgService.StoredCardRechargeSendMessage(1, strcontent, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception ec)
            {
                ErrorLog.WriteErrorLog("发送【储值卡充值】短信报错：" + ec.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// 【会员发卷精准提醒】
        /// </summary>
        public override void vip_CouponSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The catch for this body is empty, so any exception here is dropped without a log
            // entry and without changing IsStart.
            try
            {
                if (MessageAgentModel == null)
                    return;
                
                string strsale = MessageAutoModel.gift_grant;
                string[] arrsale = strsale.Split('/');
                string money = "0";
                // gift_grant's third segment is optional. "1/text" leaves money at "0", while
                // "1/text/20" gives money "20", which is passed on as a string.
                if (arrsale.Length >= 3)
                {
                    money = arrsale[2].ToString();
                }

                if (arrsale[0].ToString() == "1")
                {
                    string strcontent = arrsale[1].ToString();
                    // onlineorlinunder is passed through unchanged along with the amount.
                    sendMgService.GiftCouponSendMessage(1, strcontent, MessageAgentModel.userEnd, MessageAutoModel.onlineorlinunder, money, ref IsStart);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 【会员新发卡】
        /// </summary>
        public override void vip_NewEstablish(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable dt = new DataTable();
                string strsale = MessageAutoModel.vip_new;
                // vip_new has the form "flag/content".
                string[] arrsale = strsale.Split('/');

                if (arrsale[0].ToString() == "1")
                {
                    string strcontent = arrsale[1].ToString();
                    string datatime = DateTime.Now.ToString("yyyy-MM-dd");
                    // Today's date in yyyy-MM-dd form is joined with the configured time, so
                    // caretimestart "09:00" becomes today at 09:00. The service therefore receives
                    // DateTime values for the current day rather than raw strings.
                    DateTime saveStartSendTiem_p = Convert.ToDateTime(datatime + " " + MessageAutoModel.caretimestart);
                    DateTime saveEndSendTiem_p = Convert.ToDateTime(datatime + " " + MessageAutoModel.caretimeend);
                    sendMgService.VipNewHairpinSendMessage(1, strcontent, saveStartSendTiem_p, saveEndSendTiem_p, MessageAgentModel.userEnd, ref IsStart);
                }
            }
            catch (Exception ec)
            {
                ErrorLog.WriteErrorLog("发送【会员新发卡】短信报错：" + ec.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// 会员积分奖励提醒短信
        /// </summary>
        public override void VipBonusPointsSendMessage(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                string strsale = MessageAutoModel.vip_bonus_points;
                // vip_bonus_points has the form "flag/content", with the template at segment 1.
                string[] arrsale = strsale.Split('/');
                if (arrsale[0].ToString() == "1")
                {
                    string strcontent = arrsale[1].ToString();
                    sendMgService.VipBonusPointsSendMessage(1, strcontent, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception ec)
            {
                // The log text differs from the other handlers, but the handling is the same: log,
                // then set IsStart to true.
                ErrorLog.WriteErrorLog("处理券会员积分奖励业务报错：" + ec.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Plus会员购买提醒
        /// </summary>
        public override void PlusVipBuySendMessage(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                // The isSendTime gate runs inside the try, after the null check, so a failure in
                // it is caught and logged.
                if (!isSendTime())
                {
                    return;
                }

                string strsale = MessageAutoModel.plusvip_save;
                // Splitting with a count of 2 keeps everything after the first slash as content,
                // so "1/a/b" gives content "a/b" rather than "a".
                string[] arrsale = strsale.Split(new char[] { '/' }, 2);
                if (arrsale[0].ToString() == "1")
                {
                    string strcontent = arrsale[1].ToString();
                    sendMgService.PlusVipBuySendMessage(1, strcontent, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception ec)
            {
                ErrorLog.WriteErrorLog("处理PLUS会员购买提醒业务报错：" + ec.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// Plus会员有效期到期提醒
        /// </summary>
        public override void PlusVipFrontDaySendMessage(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                string strsale = MessageAutoModel.plusvip_overdate;
                // A count of 3 keeps slashes inside the template, so "1/7/a/b" gives limits 7 and
                // content "a/b".
                string[] arrsale = strsale.Split(new char[] { '/' }, 3);
                if (arrsale[0].ToString() == "1")
                {
                    int limits = Convert.ToInt32(arrsale[1]);
                    string strcontent = arrsale[2].ToString();
                    // The care window strings go to the service unparsed.
                    sendMgService.PlusVipFrontDaySendMessage(1, limits, MessageAutoModel.caretimestart, MessageAutoModel.caretimeend, strcontent, MessageAgentModel.userEnd, ref IsStart);
                }
            }
            catch (Exception ec)
            {
                ErrorLog.WriteErrorLog("处理PLUS会员到期提醒业务报错：" + ec.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// vip计次发券
        /// </summary>
        public override void VipJiciPackageRechargeSendMessage(object sender, System.Timers.ElapsedEventArgs e)
        {
        }

        /// <summary>
        /// 【客户经理工作报表自动发送】
        /// </summary>
        public override void SendMessageToDecisionMaker(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Delegates unchanged to the base implementation, so this product adds nothing of its
            // own to the report.
            base.SendMessageToDecisionMaker(sender, e);
        }

        /// <summary>
        /// 【会员生日提醒发送】
        /// </summary>
        public override void vip_PlusBirthdaySend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable dt = new DataTable();
                string strsale = MessageAutoModel.plus_vip;
                // plus_vip is read only at segments 0 and 2; the segment-2 template goes to the
                // service with the care window and allsalehh.
                string[] arrsale = strsale.Split('/');

                if (arrsale[0].ToString() == "1")
                {
                    sendMgService.vip_PlusBirthdaySend(MessageAutoModel.caretimestart, MessageAutoModel.caretimeend, arrsale[2].ToString(), MessageAutoModel.allsalehh, MessageAgentModel.userEnd);
                }
            }
            catch (Exception ef)
            {
                // The log text reuses the wording of vip_BirthdaySend and records only ef.Message.
                ErrorLog.WriteErrorLog("发送【会员生日前X天】短信报错：" + ef.Message);
                IsStart = true;
            }
        }

        /// <summary>
        /// 【会员退货】
        /// </summary>
        public override void vip_RenturnGoodsSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            // No try/catch wraps this handler, so a missing content segment or a service exception
            // leaves the Elapsed handler unlogged.
            if (MessageAgentModel == null)
                return;

            DataTable dt = new DataTable();
            string strsale = MessageAutoModel.th_save;
            // th_save has the form "flag/content", with the template at segment 1.
            string[] arrsale = strsale.Split('/');

            if (arrsale[0].ToString() == "1")
            {
                string strcontent = arrsale[1].ToString();
                sendMgService.VipReturnGoodsSendMessage(1, strcontent, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
            }
        }

        /// <summary>
        /// 【会员返利】
        /// </summary>
        public override void vip_RevaluationRebateSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable dt = new DataTable();
                string strsale = MessageAutoModel.fanli_save;
                // fanli_save has the form "flag/content"; only ex.Message is logged on failure.
                string[] arrsale = strsale.Split('/');

                if (arrsale[0].ToString() == "1")
                {
                    string strcontent = arrsale[1].ToString();
                    sendMgService.vip_RevaluationRebateSend(1, strcontent, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员返利】短信报错：" + ex.Message);
                IsStart = true;
            }
        }

        /// <summary>
        /// 【会员寄存】
        /// </summary>
        public override void vip_DepositSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            // This handler has the same shape as vip_RenturnGoodsSend, reading jc_save, and also
            // has no try/catch.
            if (MessageAgentModel == null)
                return;

            DataTable dt = new DataTable();
            string strsale = MessageAutoModel.jc_save;
            string[] arrsale = strsale.Split('/');

            if (arrsale[0].ToString() == "1")
            {
                string strcontent = arrsale[1].ToString();
                sendMgService.VipDepositSendMessage(1, strcontent, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
            }
        }

        /// <summary>
        /// 【会员取货】
        /// </summary>
        public override void vip_PickGoodsSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            // This handler has the same shape again, reading qh_save for pickups, also without a
            // try/catch.
            if (MessageAgentModel == null)
                return;

            DataTable dt = new DataTable();
            string strsale = MessageAutoModel.qh_save;
            string[] arrsale = strsale.Split('/');

            if (arrsale[0].ToString() == "1")
            {
                string strcontent = arrsale[1].ToString();
                sendMgService.VipPickupSendMessage(1, strcontent, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
            }
        }

        /// <summary>
        /// 【会员升级】
        /// </summary>
        public override void vip_UpgradeSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                string strsale = MessageAutoModel.vip_grade;
                // vip_grade has the form "flag/content", and the care window is passed as strings.
                string[] arrsale = strsale.Split('/');

                if (arrsale[0].ToString() == "1")
                {
                    string strcontent = arrsale[1].ToString();
                    sendMgService.vip_UpgradeSend(1, strcontent, MessageAutoModel.caretimestart, MessageAutoModel.caretimeend, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);

                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员升级】短信报错：" + ex.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// 【会员购买的商品根据推算使用天数，提前N天自动发送短信提醒】
        /// </summary>
        public override void vip_PurchaseItemDaySend(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (MessageAgentModel == null)
                return;

            // Both the agent check and the base isSendTime gate must pass before the send-time
            // setting is parsed.
            if (!isSendTime())
            {
                return;
            }

            // saleSMS_sendTitem must hold at least "start/end". This parsing runs outside the try,
            // so a missing segment or an unparsable time is not caught by the handler.
            string[] sendTimes = MessageAutoModel.saleSMS_sendTitem.Split('/');
            string StartSendTime = sendTimes[0];
            string endSendTime = sendTimes[1];

            DateTime StartSendTimeP = Convert.ToDateTime(StartSendTime);
            DateTime endSendTimeP = Convert.ToDateTime(endSendTime);
            DateTime nowTime = System.DateTime.Now;
            // Only the hour, minute and second of each parsed value are kept and set on today's
            // date, so "21:30:00" becomes today at 21:30:00.
            StartSendTimeP = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, StartSendTimeP.Hour, StartSendTimeP.Minute, StartSendTimeP.Second);
            endSendTimeP = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, endSendTimeP.Hour, endSendTimeP.Minute, endSendTimeP.Second);

            try
            {
                // Writes a progress line with a millisecond timestamp to the main_run log on each
                // tick that gets this far.
                ErrorLog.WriteOtherLog("main_run", string.Format("会员购买的商品根据推算使用天数，提前N天自动发送短信提醒 ...... 时间:{0}" + Environment.NewLine, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")));
                DataTable dt = new DataTable();
                string strsale = MessageAutoModel.vipitem_advanceday;
                // vipitem_advanceday is read only at segments 0 and 2, like gift_overdate.
                string[] arrsale = strsale.Split('/');

                if (arrsale[0].ToString() == "1")
                {
                    sendMgService.vip_PurchaseItemDaySend(MessageAutoModel.caretimestart, MessageAutoModel.caretimeend, arrsale[2].ToString(), MessageAutoModel.allsalehh, MessageAgentModel.userEnd);
                }
            }
            catch (Exception ec)
            {
                ErrorLog.WriteErrorLog("发送【会员购买的商品根据推算使用天数，提前N天自动发送短信提醒】短信报错：" + ec.ToString());
                // Instead of setting IsStart, this catch calls Start on the base _myTimer.
                _myTimer.Start();
            }
        }

        /// <summary>
        /// 【会员分销提成计算后，推荐人产生提成提醒】
        /// </summary>
        public override void SendMessageVipFaPlan(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                string strsale = MessageAutoModel.vip_faPlan;
                string[] arrsale = strsale.Split('/');
                // This uses the same SendType gate as vip_GiftExchangeSend: the rule is skipped
                // for SendType "1" even when enabled.
                if (arrsale[0].ToString() == "1" && ProductModel.SendType != "1")
                {
                    string strcontent = arrsale[1].ToString();
                    sendMgService.VipFaPlanSendMessage(1, strcontent, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception ec)
            {
                ErrorLog.WriteErrorLog("发送【会员分销提成计算后，推荐人产生提成提醒】短信报错：" + ec.ToString());
                IsStart = true;
            }
        }

        /// <summary>
        /// 标记赠送发券消息推送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void vip_MarkingGivemoney(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (MessageAgentModel == null)
                return;

            DataTable dt = new DataTable();
            // marking_send has the form "flag/content"; the window values are turned into strings
            // with ToString before the call, and there is no try/catch here.
            string strsale = MessageAutoModel.marking_send;
            string[] arrsale = strsale.Split('/');

            if (arrsale[0].ToString() == "1")
            {
                string strcontent = arrsale[1].ToString();
                sendMgService.vip_MarkingGivemoney(MessageAutoModel.saveStartSendTiem.ToString(), MessageAutoModel.saveEndSendTiem.ToString(), strcontent, MessageAutoModel.allsalehh, MessageAgentModel.userEnd);
            }
        }

        /// <summary>
        /// 【会员买单后自动发送商品使用说明短信提醒】
        /// </summary>
        public override void vip_sendMessageToCustomerPartVipItemInstructions(object sender, System.Timers.ElapsedEventArgs e)
        {
            // string.Format with no arguments returns the text unchanged; serviceName labels both
            // the run log line and the error log.
            string serviceName = string.Format("会员买单后自动发送商品使用说明短信提醒");

            try
            {
                ErrorLog.WriteOtherLog("main_run", string.Format("{1} ...... 时间:{0}" + Environment.NewLine, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), serviceName));

                // The base check IsVafunc19on must return true; otherwise a note is written to
                // main_run and the tick ends.
                if (!IsVafunc19on())
                {
                    ErrorLog.WriteOtherLog("main_run", string.Format("营销功能未开启", new object[0]));
                    return;
                }
                
                DataTable dt = new DataTable();
                string strsale = MessageAutoModel.vip_iteminstructions;
                // A count of 2 keeps any slashes inside the template.
                string[] arrsale = strsale.Split(new char[] { '/' }, 2);
                if (arrsale[0].ToString() == "1")
                {
                    string strcontent = arrsale[1].ToString();
                    // No userEnd or IsStart is passed here, so this handler never reads
                    // MessageAgentModel.
                    sendMgService.vip_sendMessageToCustomerPartVipItemInstructions(MessageAutoModel.saveStartSendTiem.ToString(), MessageAutoModel.saveEndSendTiem.ToString(), MessageAutoModel.allsalehh, strcontent);
                }
            }
            catch (Exception ec)
            {
                // Only the stack trace is logged, under serviceName, and IsStart is left
                // unchanged.
                ErrorLog.WriteOtherLog(serviceName, ec.StackTrace);
            }
        }
    }
}
