/*
 * Runs one product's timer-driven member messaging by overriding the SendMessingBase handlers.
 * Nearly every handler reads a slash-separated setting from MessageAutoModel. When its first field
 * is "1" it passes the later fields to a send routine on sendMgService, DataBll or sendMessage;
 * SpecialInfo instead calls an SMS gateway over HTTP itself. Most handlers return early while
 * MessageAgentModel is null, and several are also gated by ProductModel.SendType, isSendTime or
 * GetMessageInfo. Many send calls receive the shared IsStart flag by ref, and most catch blocks
 * log the exception and set IsStart back to true. The handlers ignore the timer's sender and event
 * arguments; only SendMessageToDecisionMaker passes them on to the base.
 */
using System;
using System.Text;
using System.Timers;
using EVMETOR.AutoMess_SOLDABEX.Model;
using System.Data;
using System.Net;
using System.IO;
using System.Web;
using EVMETOR.AutoMess_SOLDABEX.Comm;

namespace EVMETOR.AutoMess_SOLDABEX.BLL.ProductBLL
{
    public class ProductEshop5 : SendMessingBase
    {
        /// <summary>
        /// Keeps the product settings in ProductModel; its SendType and OnlySendWx values decide
        /// below whether some handlers send at all.
        /// </summary>
        public ProductEshop5(ProductDataInfo p) : base(p)
        {
            ProductModel = p;
        }

        #region 处理营销业务

        /// <summary>
        /// 处理会员普通营销业务
        /// </summary>
        public override void vip_MarketingBusiness(object sender, ElapsedEventArgs e)
        {
            try
            {
                // All of the normal member marketing work happens inside
                // DataBll.ExecVipNormalMarkRun; this handler only keeps its exceptions away from
                // the timer.
                DataBll.ExecVipNormalMarkRun();
            }
            catch (Exception loge)
            {
                // Only the exception message is logged, not the stack trace, and unlike most
                // handlers IsStart is left untouched.
                ErrorLog.WriteErrorLog("处理会员普通营销业务报错：" + loge.Message);
            }
        }

        #endregion

        public override void vip_CardLowerAmountSend(object sender, ElapsedEventArgs e)
        {
            // GetMessageInfo is called before the try, so only exceptions raised after it reach
            // the logging catch; a false result ends this tick without sending.
            if (GetMessageInfo() == false)
            {
                return;
            }

            try
            {
                // When isSendTime returns false, nothing is sent this tick.
                if (isSendTime() == false)
                {
                    return;
                }

                DataTable vipTable = new DataTable();

                // card_little uses the layout flag/threshold/message: for "1/50/text" the flag
                // matches, card_little_num becomes 50 and "text" is the message; with fewer than
                // three fields the indexing throws and the catch logs it.
                string[] card_little = MessageAutoModel.card_little.Split('/');

                //《会员储值卡金额低于》发送短信
                if (card_little[0].ToString().Equals("1"))
                {
                    int card_little_num = Convert.ToInt32(card_little[1]);
                    string card_little_msg = card_little[2].ToString();

                    // IsStart goes by ref, so the service can change the shared flag that the
                    // catch blocks reset to true.
                    sendMgService.VipStoredCardAmtLowerSendMessage(1, card_little_num, card_little_msg, MessageAgentModel.userEnd, ref IsStart);
                }
            }
            catch (Exception loge)
            {
                ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信报错：" + loge.ToString());
                IsStart = true;
            }
        }

        public override void vip_CheckConsumptionSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable vipTable = new DataTable();

                // consumer_auto has the same flag/amount/message layout; Convert.ToInt32 needs a
                // whole number, so "1/99.5/text" throws a FormatException that the catch logs.
                string msgConsumption = MessageAutoModel.consumer_auto;
                string[] consumptionArray = msgConsumption.Split('/');

                // Only the exact string "1" turns the exclusion on; any other value, null
                // included, leaves it false.
                bool isSingleDiscountExclude = MessageAutoModel.vip_sale_single == "1" ? true : false;  //单品优惠同期间剔除

                //《会员消费X元以上》发送短信
                if (consumptionArray[0].ToString().Equals("1"))
                {
                    int consumer_amt = Convert.ToInt32(consumptionArray[1]);
                    string consumptionMsg = consumptionArray[2].ToString();

                    // No window check happens here; the stored send window, the exclusion flag,
                    // userEnd and allsalehh are all forwarded to the service.
                    sendMgService.VipConsumeAmtAboveSendMessage(1, consumer_amt, consumptionMsg, MessageAutoModel.saveStartSendTiem,
                        MessageAutoModel.saveEndSendTiem, isSingleDiscountExclude, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception loge)
            {
                ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信报错：" + loge.Message);
                IsStart = true;
            }
        }

        public override void vip_GountConsumptionSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable vipTable = new DataTable();

                // consumer_jici uses flag/count/message; the count from field 1 is held in
                // consumer_amt and passed as the threshold.
                string msgConsumptionCount = MessageAutoModel.consumer_jici;
                string[] consumptionCountArray = msgConsumptionCount.Split('/');

                //《会员计次消费X次以上》发送短信
                if (consumptionCountArray[0].ToString().Equals("1"))
                {
                    int consumer_amt = Convert.ToInt32(consumptionCountArray[1]);
                    string consumptionMsg = consumptionCountArray[2].ToString();

                    sendMgService.VipTimeConsumeNumAboveSendMessage(1, consumer_amt, consumptionMsg, MessageAutoModel.saveStartSendTiem,
                        MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception loge)
            {
                ErrorLog.WriteErrorLog("发送【会员计次消费X次以上】短信报错：" + loge.Message);
                IsStart = true;
            }
        }

        public override void vip_DepositSend(object sender, ElapsedEventArgs e)
        {
            // The deposit, pickup and return handlers have no try block, so exceptions from Split,
            // indexing or the service propagate out of the handler instead of being logged here,
            // and IsStart is not reset.
            if (MessageAgentModel == null)
                return;

            DataTable vipTable = new DataTable();
            // jc_save uses the two-field layout flag/message with no number; "1/text" sends
            // "text".
            string depositMsg = MessageAutoModel.jc_save;
            string[] depositArray = depositMsg.Split('/');

            //《会员酬金发放通知》发送短信
            if (depositArray[0].ToString().Equals("1"))
            {
                string deposit_msg = depositArray[1].ToString();

                sendMgService.VipDepositSendMessage(1, deposit_msg, MessageAutoModel.saveStartSendTiem,
                    MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
            }
        }

        public override void vip_PickGoodsSend(object sender, ElapsedEventArgs e)
        {
            if (MessageAgentModel == null)
                return;

            DataTable vipTable = new DataTable();
            // qh_save uses the same flag/message layout as jc_save.
            string pickupMsg = MessageAutoModel.qh_save;
            string[] pickupArray = pickupMsg.Split('/');

            //《会员取货成功通知》发送短信
            if (pickupArray[0].ToString().Equals("1"))
            {
                string pickupAmt = pickupArray[1].ToString();

                sendMgService.VipPickupSendMessage(1, pickupAmt, MessageAutoModel.saveStartSendTiem,
                    MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
            }
        }

        public override void vip_RenturnGoodsSend(object sender, ElapsedEventArgs e)
        {
            if (MessageAgentModel == null)
                return;

            DataTable vipTable = new DataTable();
            // th_save also uses flag/message; field 1 is forwarded under the name return_amt.
            string returnMsg = MessageAutoModel.th_save;
            string[] returnArray = returnMsg.Split('/');

            //《会员退货成功通知》发送短信
            if (returnArray[0].ToString().Equals("1"))
            {
                string return_amt = returnArray[1].ToString();

                sendMgService.VipReturnGoodsSendMessage(1, return_amt, MessageAutoModel.saveStartSendTiem,
                    MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
            }
        }

        public override void vip_BirthdaySend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;
                // The vip setting is flag/days/content: "1/3/text" gives vipNum 3; the care-time
                // strings and vipbirthday_save are passed along unparsed.
                string msgVip = MessageAutoModel.vip;
                string[] vipArray = msgVip.Split('/');
                if (vipArray[0].ToString().Equals("1"))
                {
                    int vipNum = Convert.ToInt32(vipArray[1]);
                    string pCareTimeStart = MessageAutoModel.caretimestart;
                    string pCareTimeEnd = MessageAutoModel.caretimeend;
                    string pVipBirthdaySave = MessageAutoModel.vipbirthday_save;
                    string vipVipcontent = vipArray[2].ToString();

                    sendMgService.VipBirthdayFrontDaySendMessage(1, vipNum, pCareTimeStart, pCareTimeEnd, pVipBirthdaySave, vipVipcontent,
                        MessageAgentModel.userEnd, ref IsStart);
                }
            }
            catch (Exception loge)
            {
                ErrorLog.WriteErrorLog("发送【会员生日前X天】短信报错：" + loge.ToString());
                IsStart = true;
            }
        }

        public override void vip_BabyBirthdaySend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;
                // vipbabybirthday uses the same flag/days/content layout and reuses the member
                // settings caretimestart, caretimeend and vipbirthday_save.
                string msgBabyBirthday = MessageAutoModel.vipbabybirthday;
                string[] babybirthdayArray = msgBabyBirthday.Split('/');
                if (babybirthdayArray[0].ToString().Equals("1"))
                {
                    int babybirthNum = Convert.ToInt32(babybirthdayArray[1]);
                    string pCareTimeStart = MessageAutoModel.caretimestart;
                    string pCareTimeEnd = MessageAutoModel.caretimeend;
                    string pVipBirthdaySave = MessageAutoModel.vipbirthday_save;
                    string babybirthContent = babybirthdayArray[2].ToString();

                    sendMgService.BabyBirthdayFrontDaySendMessage(1, babybirthNum, pCareTimeStart, pCareTimeEnd, pVipBirthdaySave, babybirthContent,
                        MessageAgentModel.userEnd, ref IsStart);
                }
            }
            catch (Exception loge)
            {
                ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信报错：" + loge.ToString());
                IsStart = true;
            }
        }

        public override void vip_CumulativeIntegralSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable vipTable = new DataTable();

                string msgAcc = MessageAutoModel.acc_num;
                string[] accArray = msgAcc.Split('/');
                string caretimestart = MessageAutoModel.caretimestart;
                string caretimeend = MessageAutoModel.caretimeend;

                // Both times are parsed before the flag is tested, so an unparsable care time is
                // logged even when the feature is off; a time-only value such as "09:00" parses to
                // today at 09:00.
                DateTime saveStart = Convert.ToDateTime(caretimestart);
                DateTime saveEnd = Convert.ToDateTime(caretimeend);

                DateTime nowTime = DateTime.Now;

                //此时此刻在设定的时间段内才发送
                if (DateTime.Compare(saveStart, nowTime) < 0 && DateTime.Compare(saveEnd, nowTime) > 0 && accArray[0].ToString().Equals("1"))
                {
                    int acc_num = Convert.ToInt32(accArray[1]);
                    string accContent = accArray[2].ToString();

                    sendMgService.VipAccFullSendMessage(1, acc_num, accContent, MessageAgentModel.userEnd, ref IsStart);
                }
            }
            catch (Exception loge)
            {
                ErrorLog.WriteErrorLog("发送【会员积分满X分】短信报错：" + loge.Message);
                IsStart = true;
            }
        }

        public override void vip_SurplusIntegralSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable vipTable = new DataTable();

                string msgRemainder = MessageAutoModel.remainderIntegral;
                // remainderIntegral is flag/points/content; unlike the accumulated-points handler,
                // the care window is passed to the service as strings rather than checked here.
                string[] remainderArray = msgRemainder.Split('/');
                string caretimestart = MessageAutoModel.caretimestart;
                string caretimeend = MessageAutoModel.caretimeend;

                //《会员剩余积分满X分》发送短信
                if (remainderArray[0].Equals("1"))
                {
                    int remainderAcc = Convert.ToInt32(remainderArray[1]);
                    string remainderContent = remainderArray[2].ToString();
                    sendMgService.VipResidualAccEqualsSendMessage(1, remainderAcc, remainderContent,
                        MessageAgentModel.userEnd, caretimestart, caretimeend, ref IsStart);
                }
            }
            catch (Exception loge)
            {
                ErrorLog.WriteErrorLog("发送【会员剩余积分满X分】短信报错：" + loge.Message);
                IsStart = true;
            }
        }

        public override void vip_CardConsumptionSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable vipTable = new DataTable();

                string msgSavecard = MessageAutoModel.savecard_pay;
                // savecard_pay only switches this feature on and supplies the text; the amount
                // threshold is read from consumer_auto, the setting of the consume-over-X handler.
                string[] savecardArray = msgSavecard.Split('/');

                //《储值卡消费》发送短信
                if (savecardArray[0].ToString().Equals("1"))
                {
                    string msgConsumption = MessageAutoModel.consumer_auto;
                    string[] consumptionArray = msgConsumption.Split('/');

                    // pConsumption_amt ends as -1 when consumer_auto has no second field ("1"), as
                    // 0 when that field is not a number ("1/abc/x"), and as the parsed value
                    // otherwise ("1/200/x" gives 200).
                    double pConsumption_amt = -1;

                    if (consumptionArray.Length > 1)
                    {
                        double pConsumption_amtTemp = 0;
                        bool convertFlag = false;
                        convertFlag = double.TryParse(consumptionArray[1], out pConsumption_amtTemp);
                        if (convertFlag)
                        {
                            // TryParse has already succeeded with the same culture, so this second
                            // parse yields the same value as pConsumption_amtTemp.
                            pConsumption_amt = Convert.ToDouble(consumptionArray[1]);
                        }
                        else
                        {
                            pConsumption_amt = 0;
                        }
                    }

                    // Field 1 of savecard_pay is forwarded as savecard_pay_amt together with
                    // ConsumptionAndStored_msg and the threshold worked out above.
                    string savecard_pay_amt = savecardArray[1].ToString();

                    sendMgService.StoredCardConsumeSendMessage(1, savecard_pay_amt, MessageAutoModel.saveStartSendTiem,
                        MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh,
                        MessageAutoModel.ConsumptionAndStored_msg, pConsumption_amt, ref IsStart);
                }
            }
            catch (Exception loge)
            {
                ErrorLog.WriteErrorLog("发送【储值卡消费】短信报错：" + loge.ToString());
                IsStart = true;
            }
        }

        public override void vip_RechargeSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                // card_save is flag/text; this handler creates no table and goes straight from the
                // setting to the service.
                string savecardMsg = MessageAutoModel.card_save;
                string[] savecardArray = savecardMsg.Split('/');

                //《储值卡充值》发送短信
                if (savecardArray[0].ToString().Equals("1"))
                {
                    string savecard_amt = savecardArray[1].ToString();
                    sendMgService.StoredCardRechargeSendMessage(1, savecard_amt, MessageAutoModel.saveStartSendTiem,
                        MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception loge)
            {
                ErrorLog.WriteErrorLog("发送【储值卡充值】短信报错：" + loge.ToString());
                IsStart = true;
            }
        }

        public override void vip_CountRechargeSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable vipTable = new DataTable();

                // jici_save is flag/text; field 1 is forwarded as vip_count.
                string vipCount = MessageAutoModel.jici_save;
                string[] vipCountArray = vipCount.Split('/');

                //《计次充值》发送短信
                if (vipCountArray[0].ToString().Equals("1"))
                {
                    string vip_count = vipCountArray[1].ToString();

                    sendMgService.VipConsumeRechargeSendMessage(1, vip_count, MessageAutoModel.saveStartSendTiem,
                        MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception loge)
            {
                ErrorLog.WriteErrorLog("发送【计次充值】短信报错：" + loge.ToString());
                IsStart = true;
            }
        }

        public override void vip_NewEstablish(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable vipTable = new DataTable();
                string vipnew = MessageAutoModel.vip_new;
                string[] vipnewArray = vipnew.Split('/');

                //《会员新发卡》发送短信
                if (vipnewArray[0].ToString().Equals("1"))
                {
                    string send_msg = vipnewArray[1];

                    // The care times are taken as times of day and joined to today's date: a
                    // caretimestart of "08:30" becomes today at 08:30, and the window goes to the
                    // service as DateTime values.
                    string strDate = DateTime.Now.ToString("yyyy-MM-dd");
                    DateTime startSendTime = Convert.ToDateTime(strDate + " " + MessageAutoModel.caretimestart);
                    DateTime endSendTime = Convert.ToDateTime(strDate + " " + MessageAutoModel.caretimeend);

                    sendMgService.VipNewHairpinSendMessage(1, send_msg, startSendTime, endSendTime, MessageAgentModel.userEnd, ref IsStart);
                }
            }
            catch (Exception loge)
            {
                ErrorLog.WriteErrorLog("发送【会员新发卡】短信报错：" + loge.ToString());
                IsStart = true;
            }
        }

        public override void vip_CouponSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                string gift_grant = MessageAutoModel.gift_grant;
                string[] giftArray = gift_grant.Split('/');
                //20150303--加是否有自定义过期时间的判断(没有的话,为兼容旧版，默认全部发送，有的话则0-发送全部,1-发送大于0天的,2-发送大于10天的)
                string specialType = "0";
                // With "1/text" only two fields exist and specialType stays "0"; with "1/text/2"
                // it becomes "2". Field 2 is passed on as given, without a range check.
                if (giftArray.Length >= 3)
                {
                    specialType = giftArray[2].ToString();
                }

                //《优惠券发送》发送短信
                if (giftArray[0].ToString().Equals("1"))
                {
                    string gift_amt = giftArray[1].ToString();

                    // onlineorlinunder is forwarded unchanged; this service call takes no send
                    // window.
                    sendMgService.GiftCouponSendMessage(1, gift_amt, MessageAgentModel.userEnd, MessageAutoModel.onlineorlinunder, specialType, ref IsStart);
                }
            }
            catch (Exception loge)
            {
                ErrorLog.WriteErrorLog("发送【优惠券发送】短信报错：" + loge.ToString());
                IsStart = true;
            }
        }

        public override void vip_MarkingGivemoney(object sender, ElapsedEventArgs e)
        {
            // No try block here either, and this service overload takes no IsStart; the send
            // window is turned into strings with the current culture's default DateTime format.
            if (MessageAgentModel == null)
                return;

            DataTable vipTable = new DataTable();
            string marking_send = MessageAutoModel.marking_send;
            string[] markingArray = marking_send.Split('/');

            //《营销发券通知》发送短信
            if (markingArray[0].ToString().Equals("1"))
            {
                string marking_msg = markingArray[1].ToString();

                sendMgService.vip_MarkingGivemoney(MessageAutoModel.saveStartSendTiem.ToString(),
                    MessageAutoModel.saveEndSendTiem.ToString(), marking_msg, MessageAutoModel.allsalehh, MessageAgentModel.userEnd);
            }
        }

        public override void vip_GiftExchangeSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable vipTable = new DataTable();
                string vip_giv3 = MessageAutoModel.vip_giv3;
                string[] giv3Array = vip_giv3.Split('/');

                //《会员积分冲减》发送短信
                if (giv3Array[0].ToString().Equals("1") && ProductModel.SendType != "1")
                {
                    string giv3_msg = giv3Array[1].ToString();

                    sendMgService.GiftBlankingSendMessage(1, giv3_msg, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception loge)
            {
                ErrorLog.WriteErrorLog("发送【会员积分冲减】短信报错：" + loge.ToString());
                IsStart = true;
            }
        }

        public override void vip_RevaluationRebateSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable vipTable = new DataTable();
                string vipfanli_save = MessageAutoModel.fanli_save;
                // fanli_save is flag/text; field 1 is the message forwarded to the service.
                string[] vipfanliArray = vipfanli_save.Split('/');

                //《会员返利》发送短信
                if (vipfanliArray[0].ToString().Equals("1"))
                {
                    string fanli_msg = vipfanliArray[1];

                    sendMgService.vip_RevaluationRebateSend(1, fanli_msg, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception loge)
            {
                ErrorLog.WriteErrorLog("发送【会员返利】短信报错：" + loge.Message);
                IsStart = true;
            }
        }

        public override void vip_VoucherDaySend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable vipTable = new DataTable();
                string gift_overdate = MessageAutoModel.gift_overdate;
                string[] overdateArray = gift_overdate.Split('/');

                //《会员礼券还有N天到期，自动发送短信提醒》发送短信
                if (overdateArray[0].ToString().Equals("1"))
                {
                    // Only field 2 of gift_overdate is forwarded; field 1 is not read by this
                    // handler, and IsStart is not passed.
                    sendMgService.vip_VoucherDaySend(MessageAutoModel.caretimestart, MessageAutoModel.caretimeend,
                        overdateArray[2], MessageAutoModel.allsalehh, MessageAgentModel.userEnd);
                }
            }
            catch (Exception loge)
            {
                ErrorLog.WriteErrorLog("发送【会员礼券还有N天到期，自动发送短信提醒】短信报错：" + loge.ToString());
                IsStart = true;
            }
        }

        public override void vip_UpgradeSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                string vip_grade = MessageAutoModel.vip_grade;
                // vip_grade is flag/text; the care window goes to the service as the raw setting
                // strings.
                string[] gradeArray = vip_grade.Split('/');

                //《会员升级》发送短信
                if (gradeArray[0].ToString().Equals("1"))
                {
                    string grade_vipcontent = gradeArray[1].ToString();

                    sendMgService.vip_UpgradeSend(1, grade_vipcontent, MessageAutoModel.caretimestart, MessageAutoModel.caretimeend,
                        MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception loge)
            {
                ErrorLog.WriteErrorLog("发送【会员升级】短信报错：" + loge.ToString());
                IsStart = true;
            }
        }

        public override void Timing_Clearance(object sender, ElapsedEventArgs e)
        {
            try
            {
                string msgclear = MessageAutoModel.clearmsg_save;
                // clearmsg_save is flag/number: "1/30" turns clearing on and passes 30 to both the
                // member-message query and its delete. This handler does not consult
                // MessageAgentModel.
                string[] cleraArry = msgclear.Split('/');
                if (cleraArry[0].ToString().Equals("1"))  //定时清除所有发送信息设置
                {
                    DateTime saveStartSendTiem = MessageAutoModel.saveStartSendTiem;
                    DateTime saveEndSendTiem = MessageAutoModel.saveEndSendTiem;
                    DateTime nowTime = System.DateTime.Now;
                    // Clearing runs only strictly inside the stored send window, using the same
                    // strict comparison as the points handler.
                    if (DateTime.Compare(saveStartSendTiem, nowTime) < 0 && DateTime.Compare(saveEndSendTiem, nowTime) > 0)
                    {
                        DataTable vipDataTable = DataBll.GetVipMsgAllList(Convert.ToInt32(cleraArry[1]));
                        // The delete runs only when the query returns rows; the flow message list
                        // is then checked and cleared on its own, with no number passed.
                        if (vipDataTable.Rows.Count > 0)
                        {
                            DataBll.DeleteVipMsgAllList(Convert.ToInt32(cleraArry[1]));
                        }

                        DataTable flowDataTable = DataBll.GetFlowMsgAllList();
                        if (flowDataTable.Rows.Count > 0)
                        {
                            DataBll.DeleteFlowMsgAllList();
                        }
                    }
                }
            }
            catch (Exception loge)
            {
                ErrorLog.WriteErrorLog("自动清除短信记录报错：" + loge.ToString());
                IsStart = true;
            }
        }

        public override void vip_PurchaseItemDaySend(object sender, ElapsedEventArgs e)
        {
            // Both gates sit outside the try, so their exceptions are not logged by this handler.
            if (MessageAgentModel == null)
                return;

            if (isSendTime() == false)
            {
                return;
            }

            string[] striTime = MessageAutoModel.saleSMS_sendTitem.Split('/');
            string stiTime = striTime[0];
            string stoTime = striTime[1];
            DateTime stiTimeS = Convert.ToDateTime(stiTime);
            DateTime stoTimeS = Convert.ToDateTime(stoTime);
            DateTime now = DateTime.Now;
            stiTimeS = new DateTime(now.Year, now.Month, now.Day, stiTimeS.Hour, stiTimeS.Minute, stiTimeS.Second);
            stoTimeS = new DateTime(now.Year, now.Month, now.Day, stoTimeS.Hour, stoTimeS.Minute, stoTimeS.Second);

            try
            {
                // A main_run log line is written on every tick that passes the gates, before the
                // feature flag is checked.
                ErrorLog.WriteOtherLog("main_run", string.Format("会员购买的商品根据推算使用天数，提前N天自动发送短信提醒 ...... 时间:{0}" + Environment.NewLine,
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")));
                DataTable vipTable = new DataTable();

                string vipitem_advanceday = MessageAutoModel.vipitem_advanceday;
                string[] vipitemAdvancedayArray = vipitem_advanceday.Split('/');
                // vipitem_advanceday's field 2 is forwarded; field 1 is not read here.
                if (vipitemAdvancedayArray[0].ToString().Equals("1"))
                {
                    sendMgService.vip_PurchaseItemDaySend(MessageAutoModel.caretimestart, MessageAutoModel.caretimeend,
                        vipitemAdvancedayArray[2].ToString(), MessageAutoModel.allsalehh, MessageAgentModel.userEnd);
                }
            }
            catch (Exception loge)
            {
                ErrorLog.WriteErrorLog("发送【会员购买的商品根据推算使用天数，提前N天自动发送短信提醒】短信报错：" + loge.ToString());
                // Unlike the other handlers, this catch calls _myTimer.Start() rather than setting
                // IsStart.
                _myTimer.Start();
            }
        }
        public override void vip_sendMessageToCustomerPartVipItemInstructions(object sender, ElapsedEventArgs e)
        {
            // string.Format with no arguments returns the text as it is; it labels the log line
            // and names the log used in the catch.
            string version = string.Format("会员买单后自动发送商品使用说明短信提醒");
            try
            {
                ErrorLog.WriteOtherLog("main_run", string.Format("{1} ...... 时间:{0}" + Environment.NewLine,
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), version));
                // The IsVafunc19on check comes before the setting is read, so with it off only the
                // "not enabled" line is logged.
                if (IsVafunc19on() == false)
                {
                    ErrorLog.WriteOtherLog("main_run", string.Format("营销功能未开启"));
                    return;
                }
                DataTable vipTable = new DataTable();
                string vip_iteminstructions = MessageAutoModel.vip_iteminstructions;
                // Splitting into at most two parts keeps later slashes in the message: "1/Use a/b"
                // gives msg "Use a/b".
                string[] vipitemArray = vip_iteminstructions.Split(new char[] { '/' }, 2);
                if (vipitemArray[0].ToString().Equals("1"))
                {
                    string msg = vipitemArray[1].ToString();
                    sendMgService.vip_sendMessageToCustomerPartVipItemInstructions(MessageAutoModel.saveStartSendTiem.ToString(),
                        MessageAutoModel.saveEndSendTiem.ToString(), MessageAutoModel.allsalehh, msg);
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written, under the log named by version; the message
                // text is not included and IsStart is not changed.
                ErrorLog.WriteOtherLog(version, string.Format("{0}", ex.StackTrace));
            }
        }

        public override void PlusVipBuySendMessage(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                if (isSendTime() == false)
                {
                    return;
                }

                // Two-part split, so the PLUS purchase text may itself contain slashes.
                string[] plusvip_save = MessageAutoModel.plusvip_save.Split(new char[] { '/' }, 2);
                //开启PlusVIP购买短信提醒
                if (plusvip_save[0].ToString().Equals("1"))
                {
                    string sendContent = plusvip_save[1].ToString();

                    sendMgService.PlusVipBuySendMessage(1, sendContent,
                        MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("处理PLUS会员购买提醒业务报错：" + ex.ToString());

                IsStart = true;
            }
        }

        public override void PlusVipFrontDaySendMessage(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;
                // Three-part split: "1/15/Due in 15 days/renew" gives limitDay 15 and content "Due
                // in 15 days/renew".
                string[] overdateArray = MessageAutoModel.plusvip_overdate.Split(new char[] { '/' }, 3);
                if (overdateArray[0].ToString().Equals("1"))
                {
                    int limitDay = Convert.ToInt32(overdateArray[1]);
                    string sendContent = overdateArray[2].ToString();

                    sendMgService.PlusVipFrontDaySendMessage(1, limitDay, MessageAutoModel.caretimestart,
                        MessageAutoModel.caretimeend, sendContent, MessageAgentModel.userEnd, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("处理PLUS会员到期提醒业务报错：" + ex.ToString());

                IsStart = true;
            }
        }

        public override void vip_PlusBirthdaySend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable vipTable = new DataTable();
                // plus_vip's field 2 is forwarded; field 1 is not read, and IsStart is not passed.
                string plusvip = MessageAutoModel.plus_vip;
                string[] plusvipArray = plusvip.Split('/');

                //《PLUS会员生日前X天》发送短信
                if (plusvipArray[0].ToString().Equals("1"))
                {
                    sendMgService.vip_PlusBirthdaySend(MessageAutoModel.caretimestart, MessageAutoModel.caretimeend, plusvipArray[2].ToString(), MessageAutoModel.allsalehh, MessageAgentModel.userEnd);
                }
            }
            catch (Exception loge)
            {
                ErrorLog.WriteErrorLog("发送【会员生日前X天】短信报错：" + loge.Message);
                IsStart = true;
            }
        }

        public override void VipJiciPackageRechargeSendMessage(object sender, ElapsedEventArgs e)
        {
        }

        /// <summary>
        /// 执行特殊信息，开关是否关闭，根据表字段判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void SpecialInfo(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Direct gateway sending is skipped entirely when SendType is "1" or no agent
                // settings are loaded.
                if (ProductModel.SendType != "1" && MessageAgentModel != null)
                {
                    DataTable vipTable = new DataTable();
                    // Each row must carry mobile, mess and flow_id; flow_id is unboxed straight to
                    // decimal, so a column of another type or a NULL throws, and the outer catch
                    // ends the whole batch.
                    vipTable = DataBll.GetWaitForSendFlow();

                    string strUrl = "";
                    string pMblnet;
                    string strMessage;
                    decimal pFlow_ID;
                    //批量发送数据
                    foreach (DataRow dr in vipTable.Rows)
                    {
                        strUrl = "";
                        pMblnet = dr["mobile"].ToString();
                        strMessage = dr["mess"].ToString();
                        pFlow_ID = (decimal)dr["flow_id"];
                        // Only the three providers named below get a request URL here; for any
                        // other provider strUrl stays empty, WebRequest.Create throws, and the
                        // inner catch logs the error and moves on to the next row, so those rows
                        // keep their unsent flag.
                        if (MessageAgentModel.messageSend.Equals("吉信通"))
                        {
                            // linkRef is used as the URL prefix and "id=" is appended directly, so
                            // it has to end where a query parameter can start; the four values are
                            // URL-encoded in gb2312.
                            strUrl = MessageAgentModel.linkRef + "id=" + HttpUtility.UrlEncode(MessageAgentModel.userId, Encoding.GetEncoding("gb2312"))
                                + "&pwd=" + HttpUtility.UrlEncode(MessageAgentModel.userPwd, Encoding.GetEncoding("gb2312")) +
                                "&to=" + HttpUtility.UrlEncode(pMblnet, Encoding.GetEncoding("gb2312")) + "&content=" + HttpUtility.UrlEncode(strMessage, Encoding.GetEncoding("gb2312")) + "&time=&filter=" +
                                DateTime.Now.ToString();
                        }
                        else if (MessageAgentModel.messageSend.Equals("三三得玖"))
                        {
                            // The user name is linkID and userId joined by a colon; only the
                            // content is URL-encoded, while the password and mobile go in as they
                            // are.
                            strUrl = "http://GATEWAY.IEMS.NET.CN/GsmsHttp?username=" + MessageAgentModel.linkID + ":" + MessageAgentModel.userId + "&password=" + MessageAgentModel.userPwd + "&from=001&to=" + pMblnet + "&content=" + HttpUtility.UrlEncode(strMessage, Encoding.GetEncoding("gb2312")) + "&presendTime=";
                        }
                        else if (MessageAgentModel.messageSend.Equals("快易通"))
                        {
                            // The fields go in the query: a GET has no body to post them in.
                            strUrl = "http://sdk2.zucp.net:8060/z_mdsmssend.aspx?sn=" + MessageAgentModel.userId + "&pwd=" + EncryptAndDecrypt.GetMd5(MessageAgentModel.userId + MessageAgentModel.userPwd) + "&mobile=" + pMblnet + "&content=" + HttpUtility.UrlEncode(strMessage, Encoding.GetEncoding("gb2312")) + "&ext=&rrid=&stime=";
                        }
                        else
                        {
                            strUrl = "";
                        }

                        try
                        {
                            WebRequest myRequest = WebRequest.Create(strUrl);
                            WebResponse myResponse = myRequest.GetResponse();
                            Stream myStream = myResponse.GetResponseStream();
                            StreamReader myReader = new StreamReader(myStream);
                            // The response body is split on '/', and only its first segment
                            // decides the outcome.
                            string[] sTemp = myReader.ReadToEnd().Split('/');
                            myStream.Close();
                            myReader.Close();
                            //短信返回结果
                            int result = 0;
                            bool convertFlag = false;
                            //三三得玖短信发送成功返回以“OK:”开头，失败返回“ERROR:”
                            if (MessageAgentModel.messageSend.Equals("三三得玖"))
                            {
                                // For this branch convertFlag is true on failure: "OK:12345" sets
                                // result to 200, while "ERROR:..." leads to the continue below.
                                convertFlag = !sTemp[0].StartsWith("OK:");
                                if (!convertFlag)
                                {
                                    result = 200;
                                }
                            }
                            else
                                convertFlag = !int.TryParse(sTemp[0], out result);

                            // Failed or unparsable replies skip the update, so the row keeps its
                            // unsent flag.
                            if (convertFlag)
                            {
                                continue;
                            }
                            // Each branch has its own success code: 200 (set above) for the
                            // colon-style reply, 1 for the MD5-password branch and 0 for any
                            // other; a reply of "0" in the first branch marks that flow_id as
                            // sent.
                            if (MessageAgentModel.messageSend.Equals("三三得玖"))
                            {
                                if (result == 200)
                                {
                                    DataBll.UpdateSendFlag(pFlow_ID);
                                }
                            }
                            else if (MessageAgentModel.messageSend.Equals("快易通"))
                            {
                                if (result == 1)
                                {
                                    DataBll.UpdateSendFlag(pFlow_ID);
                                }
                            }
                            else
                            {
                                if (result == 0)
                                {
                                    DataBll.UpdateSendFlag(pFlow_ID);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The error text names linkRef even for branches whose URL does not
                            // use it.
                            ErrorLog.WriteErrorLog("发送【待发送短信】给运营商时报错，短信地址【" + MessageAgentModel.linkRef + "】：" + ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reaching this catch ends the batch; rows not yet processed stay unsent until a
                // later tick.
                ErrorLog.WriteErrorLog("发送【待发送短信】短信报错：" + ex.Message);
                IsStart = true;
            }
        }

        /// <summary>
        /// 精准营销--营销文本直接发送短信
        /// </summary>
        public override void vip_AccurateMarking(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Rows come from GetMkSendContent for allsalehh, and each needs mobile, card_id,
                // flow_id, vip_name, mess and plan_no columns.
                DataTable dt = DataBll.GetMkSendContent(MessageAutoModel.allsalehh);

                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        string mobile = dr["mobile"].ToString();  //接收者手机号码
                        string cardid = dr["card_id"].ToString();  //会员卡号
                        string flow_id = dr["flow_id"].ToString();
                        // A database NULL comes back as DBNull, whose ToString is an empty string,
                        // so these fields read as "" in that case.
                        string vipName = (dr["vip_name"] == null ? "" : dr["vip_name"]).ToString(); //会员名字
                        // Rows whose mobile is empty or only whitespace are skipped before
                        // anything else is checked.
                        if (mobile.Trim() == "")
                            continue;

                        string sendContent = (dr["mess"] == null ? "" : dr["mess"]).ToString();  //短信发送内容
                        string plan_no = (dr["plan_no"] == null ? "" : dr["plan_no"]).ToString();//方案编号

                        //除了营销文本直接发送短信外，是否发送公众号消息
                        if (ProductModel.OnlySendWx && ProductModel.SendType == "2" )
                        {
                            if (DataBll.IsOpenID(cardid))
                            {
                                continue;
                            }                           
                        }                        

                        // Only SendType "0" or "2" sends; for any other value, "1" included, the
                        // rows are read but nothing is sent or updated.
                        if (ProductModel.SendType == "0" || ProductModel.SendType == "2")
                        {
                            // The try around each row means one failed send is logged and the loop
                            // moves on to the next member.
                            try
                            {
                                //公共类吉信通接口的方法
                                string strMsg = string.Empty;
                                //发送短信
                                if (sendMessage.SendMessageByJxt(sendContent, mobile, out strMsg))
                                {
                                    DataBll.UpdateStatus1(cardid, flow_id, sendContent);
                                    DataBll.InsertLog((sendContent + MessageAgentModel.userEnd).ToString(), mobile, "精准营销短信文本自动发送", vipName, cardid);
                                }
                                else
                                {
                                    ErrorLog.WriteErrorLog("发送精准营销短信通知错误：" + strMsg);
                                }
                            }
                            catch (Exception loge)
                            {
                                ErrorLog.WriteErrorLog("精准营销文本短信错误：" + loge.ToString());
                            }
                        }

                    }
                }
            }
            catch (Exception loge)
            {
                ErrorLog.WriteErrorLog("发送精准营销-营销文本信息错误：" + loge.ToString());

                IsStart = true;
            }
        }

        public override void SendMessageToDecisionMaker(object sender, ElapsedEventArgs e)
        {
            // Keeps the base class behaviour for this handler.
            base.SendMessageToDecisionMaker(sender, e);
        }

        /// <summary>
        /// 划券使用触发营销方案
        /// </summary>
        public override void SendMessageToLsMark(object sender, ElapsedEventArgs e)
        {
            // Writes a line to the ls_mark_run log on every tick, before the work runs.
            ErrorLog.WriteOtherLog("ls_mark_run", string.Format("准备处理券使用营销方案业务 " + Environment.NewLine));
            try
            {
                DataBll.ExecVipLsMarkRun();
            }
            catch (Exception loge)
            {
                ErrorLog.WriteErrorLog("处理券使用营销方案业务报错：" + loge.Message);
                // This handler sets IsStratLa, a separate flag from the IsStart used by the
                // message handlers.
                IsStratLa = true;
            }
        }
        /// <summary>
        /// 发送会员分销提成计算后，推荐人产生提成提醒
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void SendMessageVipFaPlan(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                string vip_faPlan = MessageAutoModel.vip_faPlan;
                string[] vip_faPlanArray = vip_faPlan.Split('/');

                // vip_faPlan is flag/text, and SendType "1" blocks this handler as it does the
                // gift-exchange one.
                if (vip_faPlanArray[0].ToString().Equals("1") && ProductModel.SendType != "1")
                {
                    string fanli_msg = vip_faPlanArray[1];

                    sendMgService.VipFaPlanSendMessage(1, fanli_msg, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception loge)
            {
                ErrorLog.WriteErrorLog("发送【会员分销提成计算后，推荐人产生提成提醒】短信报错：" + loge.ToString());
                IsStart = true;
            }
        }
        /// <summary>
        ///处理会员积分奖励
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void VipBonusPointsSendMessage(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                // vip_bonus_points is split at every slash, so only the text up to the second
                // slash is sent, unlike the two-part split in the PLUS purchase handler.
                string[] vipbonus_points = MessageAutoModel.vip_bonus_points.Split('/');
                //开启会员积分奖励短信提醒
                if (vipbonus_points[0].ToString().Equals("1"))
                {
                    string sendContent = vipbonus_points[1].ToString();

                    sendMgService.VipBonusPointsSendMessage(1, sendContent,
                        MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("处理券会员积分奖励业务报错：" + ex.ToString());

                IsStart = true;
            }
        }

        public override void vip_CheckConsumptionSend20190302(object sender, ElapsedEventArgs e)
        {

        }
    }
}
