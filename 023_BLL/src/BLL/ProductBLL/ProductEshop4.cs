/*
 * Timer-driven notification handlers for member and store events: low card balance, large
 * purchases, birthdays, point totals, card payments and top-ups, new cards, gift exchanges,
 * coupons, queued resends and a daily sales summary. Each handler reads a '/'-separated setting
 * from MessageAutoModel, where the first part "1" switches it on and later parts hold a threshold
 * and/or the message template. It then asks DataBll for candidate rows, builds the text with
 * DataBll.SetParamtes and sends it through sendMessage.SendMessageByJxt. After a send it writes a
 * marker or status row plus a log entry. ProductModel.SendType picks between the SMS path and a
 * marker-only WeChat path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using EVMETOR.AutoMess_SOLDABEX.Model;
using EVMETOR.AutoMess_SOLDABEX.Comm;

namespace EVMETOR.AutoMess_SOLDABEX.BLL.ProductBLL
{
    /// <summary>
    /// Every handler overrides a base-class timer callback and relies on base members such as
    /// DataBll, sendMessage, MessageAutoModel, MessageAgentModel and _myTimer. Failures inside one
    /// row's send are caught per row, so one bad number does not stop the rest of the batch.
    /// </summary>
    public class ProductEshop4:SendMessingBase
    {
        /// <summary>
        /// The data object goes to the base constructor and is also assigned to ProductModel here,
        /// because every handler reads ProductModel.SendType to choose its delivery path.
        /// </summary>
        public ProductEshop4(ProductDataInfo p)
            : base(p)
        {
            this.ProductModel = p;
        }

        /// <summary>
        /// Unlike most handlers, this one is gated by GetMessageInfo() returning true rather than
        /// by a MessageAgentModel null check. It runs before the try block, so an exception from it
        /// is not caught here.
        /// </summary>
        public override void vip_CardLowerAmountSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (!GetMessageInfo())
            {
                return;
            }
            try
            {
                DataTable dt = new DataTable();

                // card_little has the form "flag/threshold/template". For example, "1/50/text"
                // gives temp[0]="1" (on), temp[1]="50" and temp[2] as the template. Fewer than
                // three parts throws IndexOutOfRangeException, which the outer catch logs.
                string _NotesAccBalance = MessageAutoModel.card_little;
                string[] temp = _NotesAccBalance.Split('/');
                if (temp[0].ToString().Equals("1"))
                {
                    //发送短信
                    dt = DataBll.GetVipSaveScore(System.Convert.ToInt32(temp[0]));
                    // Each row is a card holding a stored balance. The balance column is read
                    // encrypted and decrypted per row.
                    for (int i = 0; i <= dt.Rows.Count - 1; i++)
                    {
                        // If decryption yields something that is not a decimal string,
                        // Convert.ToDecimal throws. That exception is outside the inner try, so
                        // the outer catch ends the whole pass and later rows are skipped until the
                        // next tick.
                        decimal residual_amt = System.Convert.ToDecimal(EncryptAndDecrypt.Decrypt(dt.Rows[i]["residual_amt"].ToString()));
                        // The decimal is first converted to int, which rounds and throws
                        // OverflowException above int.MaxValue, then integer-divided by 10000. For
                        // example, 450000 gives 45, and with threshold "50" the test 45 < 50
                        // selects the card. 499999 gives 49 and 500000 gives 50, which is not
                        // selected.
                        int residual_amt_s = System.Convert.ToInt32(residual_amt) / 10000;
                        if (residual_amt_s < System.Convert.ToInt32(temp[1]))
                        {
                            string mobile = dt.Rows[i]["mobile"].ToString();
                            string _card_id = dt.Rows[i]["card_id"].ToString();
                            // Rows with a blank mobile are skipped before any database lookup or
                            // send.
                            if (mobile.Trim() != "")
                            {
                                // A non-empty result means a notice for this card at this
                                // threshold is already recorded. Only an empty table lets the send
                                // go ahead, and this is what stops the same card being messaged on
                                // every tick.
                                DataTable newdt = DataBll.GetVipStoredAmt(_card_id, System.Convert.ToInt32(temp[1]));
                                if (newdt.Rows.Count == 0)
                                {
                                    string _mess = DataBll.SetParamtes(temp[2].ToString(), mobile, "", _card_id, 0, "");
                                    try
                                    {
                                        // SendType "0" sends the SMS and then records the "D"
                                        // marker. SendType "1" only writes the WeChat marker
                                        // through the Wx variant and sends nothing here. Any other
                                        // value does nothing for the row.
                                        if (this.ProductModel.SendType == "0") //2015-09-17短信微网同时发送
                                        {
                                            string resultDesc = string.Empty;
                                            sendMessage.SendMessageByJxt(_mess, mobile, out resultDesc);
                                            // The marker is written only if SendMessageByJxt
                                            // returns without throwing. Its bool result is
                                            // ignored, so a send that reports failure is still
                                            // marked as done.
                                            DataBll.InsertNewVipScore(_card_id, "D", System.Convert.ToInt32(temp[1]));
                                            DataBll.InsertLog((_mess + MessageAgentModel.userEnd).ToString(), mobile, "储值卡余额提醒自动发送", dt.Rows[i]["vip_name"].ToString(), _card_id);
                                        }
                                        else if (this.ProductModel.SendType == "1")
                                        {
                                            DataBll.InsertNewVipScoreWx(_card_id, "D", System.Convert.ToInt32(temp[1]));
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        // This catch covers a single row. It logs only the
                                        // exception message and lets the loop carry on with the
                                        // next card.
                                        ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信给运营商时报错" + ex.Message);

                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信报错：" + ex.ToString());
                // After an unexpected error the timer is started again, so later ticks still fire
                // if it had been stopped.
                _myTimer.Start();
            }
        
        }
         //会员消费sX元以上
        public override void vip_CheckConsumptionSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Notifies members whose purchase reaches the amount in consumer_auto
            // ("flag/amount/template"). Only the SMS path exists: with any SendType other than
            // "0", nothing is sent.
            try
            {
                if (MessageAgentModel == null)
                {
                    return;
                }
                DataTable dt = new DataTable();

                string _consumer_auto = MessageAutoModel.consumer_auto;
                string[] temp = _consumer_auto.Split('/');
                // When vip_sale_single is "1", each sent row also gets the Eshop5UpdateStatus2
                // update keyed by card_id and flow_no, in addition to UpdateStatus1.
                bool isFlag = MessageAutoModel.vip_sale_single == "1" ? true : false;
                // The query is limited by the saveStartSendTiem/saveEndSendTiem window and
                // allsalehh, with temp[1] parsed as the amount. A non-numeric temp[1] throws
                // before any row is read.
                if (temp[0].ToString().Equals("1") && this.ProductModel.SendType == "0")
                {
                    //发送短信
                    dt = DataBll.GetObjpoAllListiShop4(System.Convert.ToInt32(temp[1]), MessageAutoModel.saveStartSendTiem.ToString(), MessageAutoModel.saveEndSendTiem.ToString(), MessageAutoModel.allsalehh);
                    // Each row is one sale. Passing flow_no into SetParamtes lets the template
                    // refer to that sale.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string mobile = dt.Rows[i]["mobile"].ToString();
                        if (mobile.Trim() != "")
                        {
                            string flow_no = dt.Rows[i]["flow_no"].ToString();
                            string _card_id = dt.Rows[i]["card_id"].ToString();
                            string _mess = DataBll.SetParamtes(temp[2].ToString(), mobile, flow_no, _card_id, 0, "");
                            try
                            {
                                string resultDesc = string.Empty;
                                // The status updates and the log entry run only if this call does
                                // not throw. Its bool result is not checked.
                                sendMessage.SendMessageByJxt(_mess, mobile, out resultDesc);
                                if (isFlag)
                                {
                                    DataBll.Eshop5UpdateStatus2(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_no"].ToString());
                                }
                                // UpdateStatus1 stores the sent text against the row's card_id and
                                // flow_id. It is keyed by flow_id, while the optional update above
                                // uses flow_no.
                                DataBll.UpdateStatus1(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString(),_mess);
                                DataBll.InsertLog((_mess + MessageAgentModel.userEnd).ToString(), mobile, "会员消费满自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                            }
                            catch (Exception ex)
                            {
                                ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信给运营商时报错" + ex.Message);
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // A failure outside the per-row try, such as a bad config split or a failed query,
                // is logged and the timer is restarted.
                ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信报错：" + ex.Message);
                _myTimer.Start();
            }
        }

        /// <summary>
        /// Sends birthday greetings a configured number of days ahead, but only inside the daily
        /// time_Start–time_end window. The setting vip has the form "flag/days/template".
        /// </summary>
        public override void vip_BirthdaySend(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                {
                    return;
                }
                DataTable dt = new DataTable();

                string _epatch_auto = MessageAutoModel.vip;
                string[] temp = _epatch_auto.Split('/');
                if (temp[0].ToString().Equals("1"))
                {
                    //发送短信
                    string time1 = MessageAutoModel.time_Start;
                    string time2 = MessageAutoModel.time_end;
                    // When time_Start and time_end hold only a time of day, Convert.ToDateTime
                    // puts them on today's date, so the comparison below becomes a clock-time
                    // window.
                    DateTime dt1 = Convert.ToDateTime(time1);
                    DateTime dt2 = Convert.ToDateTime(time2);
                    DateTime dt3 = DateTime.Now;
                    // Both bounds are exclusive: with a window of 09:00 to 21:00, a tick at
                    // exactly 09:00:00 does not send and a tick at 09:00:01 does.
                    if (DateTime.Compare(dt1, dt3) < 0 && DateTime.Compare(dt2, dt3) > 0)
                    {
                        // temp[1] is parsed as the day count passed to the query. A non-integer
                        // value throws and the outer catch logs it.
                        dt = DataBll.GetObjpoAllList2(Convert.ToInt32(temp[1]));
                        for (int i = 0; i <= dt.Rows.Count - 1; i++)
                        {
                            string mobile = dt.Rows[i]["mobile"].ToString();
                            string _card_id = dt.Rows[i]["card_id"].ToString();
                            if (mobile.Trim() != "")
                            {
                                // The message is built before the yearly check, so templates are
                                // rendered even for cards that are then skipped.
                                string _mess = DataBll.SetParamtes(temp[2].ToString(), mobile, "", _card_id, 0, "");
                                // True means this card has not yet been marked for the current
                                // year. The marker written after sending ("7" for member
                                // birthdays) makes the next tick in the same year return false.
                                if (DataBll.GetVipBirthdaySendYear(_card_id, Convert.ToString(DateTime.Now.Year).Trim()))
                                {
                                    try
                                    {
                                      
                                        if (this.ProductModel.SendType == "0") //2015-09-17短信微网同时发送
                                        {
                                            string resultDesc = string.Empty;
                                            sendMessage.SendMessageByJxt(_mess, mobile, out resultDesc);
                                            DataBll.InsertNewVipBirthday(_card_id, DateTime.Now.Year.ToString(), "7");
                                            DataBll.InsertLog((_mess + MessageAgentModel.userEnd).ToString(), mobile, "会员生日前自动发送", dt.Rows[i]["vip_name"].ToString(), _card_id);
                                        }
                                        else if (this.ProductModel.SendType == "1")
                                        {
                                            // The WeChat path writes only the year marker, with
                                            // the same "7" kind, and sends nothing itself.
                                            DataBll.InsertNewVipBirthdayWx(_card_id, DateTime.Now.Year.ToString(), "7");
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ErrorLog.WriteErrorLog("发送【会员生日前X天】短信给运营商时报错" + ex.Message);

                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this catch does not restart _myTimer.
                ErrorLog.WriteErrorLog("发送【会员生日前X天】短信报错：" + ex.Message);

            }
        }

        //宝宝信息 宝宝生日XX天前发送
        public override void vip_BabyBirthdaySend(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Same flow as the member birthday handler, but it uses the vipbabybirthday setting
            // and the baby-birthday query, and it records kind "B" instead of "7".
            try
            {
                if (MessageAgentModel == null)
                {
                    return;
                }
                DataTable dt = new DataTable();

                string _epatch_auto = MessageAutoModel.vipbabybirthday;
                string[] temp = _epatch_auto.Split('/');
                if (temp[0].ToString().Equals("1"))
                {
                    //发送短信
                    string time1 = MessageAutoModel.time_Start;
                    string time2 = MessageAutoModel.time_end;
                    DateTime dt1 = Convert.ToDateTime(time1);
                    DateTime dt2 = Convert.ToDateTime(time2);
                    DateTime dt3 = DateTime.Now;
                    // Uses the same exclusive time_Start/time_end window as the member birthday
                    // send.
                    if (DateTime.Compare(dt1, dt3) < 0 && DateTime.Compare(dt2, dt3) > 0)
                    {
                        dt = DataBll.GetObjpoAllListBabyBirthday(Convert.ToInt32(temp[1]));
                        for (int i = 0; i <= dt.Rows.Count - 1; i++)
                        {
                            string mobile = dt.Rows[i]["mobile"].ToString();
                            string _card_id = dt.Rows[i]["card_id"].ToString();
                            if (mobile.Trim() != "")
                            {
                                string _mess = DataBll.SetParamtes(temp[2].ToString(), mobile, "", _card_id, 0, "");
                                //根据宝宝信息表  发送宝宝生日短信
                                if (DataBll.GetBabyBirthdaySendYear(_card_id, Convert.ToString(DateTime.Now.Year).Trim()))
                                {
                                    try
                                    {
                                        if (this.ProductModel.SendType == "0") //2015-09-17短信微网同时发送
                                        {
                                            string resultDesc = string.Empty;
                                            sendMessage.SendMessageByJxt(_mess, mobile, out resultDesc);
                                            DataBll.InsertNewVipBirthday(_card_id, DateTime.Now.Year.ToString(), "B");
                                            // This log call omits the card_id argument that the
                                            // other birthday log passes.
                                            DataBll.InsertLog((_mess + MessageAgentModel.userEnd).ToString(), mobile, "宝宝生日前自动发送", dt.Rows[i]["vip_name"].ToString());
                                        }
                                        else if (this.ProductModel.SendType == "1")
                                        {
                                            DataBll.InsertNewVipBirthdayWx(_card_id, DateTime.Now.Year.ToString(), "B");
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信给运营商时报错" + ex.Message);
                                        // Here a single row's failure also restarts _myTimer, and
                                        // then the loop continues.
                                        _myTimer.Start();
                                        
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信报错：" + ex.Message);
                _myTimer.Start();
            }
        }

        //会员积分满sX发送
        public override void vip_CumulativeIntegralSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Notifies members whose accumulated points reach the threshold in acc_num
            // ("flag/points/template"). The marker "J" is keyed by card and threshold, so a card
            // is not messaged twice for the same threshold.
            try
            {
                if (MessageAgentModel == null)
                {
                    return;
                }
                DataTable dt = new DataTable();

                string _epatch_auto = MessageAutoModel.acc_num;
                string[] temp = _epatch_auto.Split('/');
                if (temp[0].ToString().Equals("1"))
                {
                    //发送短信
                    dt = DataBll.GetObjpoAllList5(Convert.ToInt32(temp[1]));
                    for (int i = 0; i <= dt.Rows.Count - 1; i++)
                    {
                        string mobile = dt.Rows[i]["mobile"].ToString();
                        string _card_id = dt.Rows[i]["card_id"].ToString();
                        if (mobile.Trim() != "")
                        {
                            // An empty result from GetVipSendScore means no "J" marker exists yet
                            // for this card at this threshold, so the message may be sent.
                            DataTable newdt = DataBll.GetVipSendScore(_card_id, Convert.ToInt32(temp[1]));
                            string _mess = DataBll.SetParamtes(temp[2].ToString(), mobile, "", _card_id, 0, "");
                            if (newdt.Rows.Count == 0)
                            {
                                try
                                {
                                    //短信微网同时发
                                    if (this.ProductModel.SendType == "0")
                                    {
                                        string resultDesc = string.Empty;
                                        sendMessage.SendMessageByJxt(_mess, mobile, out resultDesc);
                                        DataBll.InsertNewVipScore(_card_id, "J", Convert.ToInt32(temp[1]));
                                        DataBll.InsertLog((_mess + MessageAgentModel.userEnd).ToString(), mobile, "会员积分满自动发送", dt.Rows[i]["vip_name"].ToString(), _card_id);

                                    }
                                    else if (this.ProductModel.SendType == "1")
                                    {
                                        DataBll.InsertNewVipScoreWx(_card_id, "J", Convert.ToInt32(temp[1]));
                                    }

                                   
                                }
                                catch (Exception ex)
                                {
                                    // The log line includes the rendered text and the mobile so
                                    // the failed message can be traced. The timer is also
                                    // restarted.
                                    ErrorLog.WriteErrorLog("发送【会员积分满X分】短信给运营商时报错，短信地址内容为：" + _mess + "," + "手机号：" + mobile + ex.Message);
                                    _myTimer.Start();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员积分满X分】短信报错：" + ex.Message);
                _myTimer.Start();
            }
        }

        //会员剩余sX发送
        public override void vip_SurplusIntegralSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            // There is no MessageAgentModel null check here, and the log below omits userEnd, so
            // it does not depend on that model.
            try
            {
                DataTable dt = new DataTable();

                // remainderIntegral has the form "flag/points/template". temp[1] only filters the
                // query, while the "already sent" check uses each row's own RemainderIntegral
                // value.
                string _epatch_auto = MessageAutoModel.remainderIntegral;
                string[] temp = _epatch_auto.Split('/');
                if (temp[0].Equals("1"))
                {
                    //发送短信
                    dt = DataBll.GetRemainderIntegral(Convert.ToInt32(temp[1]));
                    for (int i = 0; i <= dt.Rows.Count - 1; i++)
                    {
                        string mobile = dt.Rows[i]["mobile"].ToString();
                        string _card_id = dt.Rows[i]["card_id"].ToString();
                        if (mobile.Trim() != "")
                        {
                           //单次发送
                            bool resultBool = DataBll.IsSendRemainderIntegralMessage(_card_id,Convert.ToInt32(dt.Rows[i]["RemainderIntegral"]));
                            string _mess = DataBll.SetParamtes(temp[2].ToString(), mobile, "", _card_id, 0, "");
                            // The send proceeds only when the check returns false, which means
                            // nothing is yet recorded for this card and remainder value.
                            if (!resultBool)
                            {

                                try
                                {
                                    // This is the only handler that also sends SMS when SendType
                                    // is "2". It has no WeChat branch.
                                    if (this.ProductModel.SendType == "0" || this.ProductModel.SendType == "2")
                                    {
                                        string resultDesc = string.Empty;
                                        sendMessage.SendMessageByJxt(_mess, mobile, out resultDesc);
                                        // The "R" marker stores the row's current remainder, not
                                        // temp[1]. A later run with a different remainder value is
                                        // checked against that new value.
                                        DataBll.InsertNewVipScore(_card_id, "R", Convert.ToInt32(dt.Rows[i]["RemainderIntegral"]));
                                        DataBll.InsertLog((_mess).ToString(), mobile, "会员剩余积分满自动发送", dt.Rows[i]["vip_name"].ToString(), _card_id);
                                    }

                                }
                                catch (Exception ex)
                                {
                                    ErrorLog.WriteErrorLog("发送【会员剩余积分满X分】短信给运营商时报错：" + ex.Message);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员剩余积分满X分】短信报错：" + ex.Message);

            }
        }
        //3.8储值卡消费发送
        public override void vip_CardConsumptionSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Notifies stored-value card payments. savecard_pay has only "flag/template", so
            // temp[1] here is the template, not a threshold. Only SendType "0" sends.
            try
            {
                if (MessageAgentModel == null)
                {
                    return;
                }
                DataTable dt = new DataTable();

                string _epatch_auto = MessageAutoModel.savecard_pay;
                string[] temp = _epatch_auto.Split('/');
                if (temp[0].ToString().Equals("1") && this.ProductModel.SendType == "0")
                {
                    //发送短信
                    dt = DataBll.GetCardPay(MessageAutoModel.saveStartSendTiem.ToString(), MessageAutoModel.saveEndSendTiem.ToString(), MessageAutoModel.allsalehh);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string mobile = dt.Rows[i]["mobile"].ToString();
                        string flow_no = dt.Rows[i]["flow_no"].ToString();
                        if (mobile.Trim() != "")
                        {
                            string card_id = dt.Rows[i]["card_id"].ToString();
                            // This call uses the five-argument SetParamtes overload, unlike the
                            // six-argument calls elsewhere.
                            string _mess = DataBll.SetParamtes(temp[1].ToString(), mobile, flow_no, card_id, 0);
                            try
                            {
                                string resultDesc = string.Empty;
                                sendMessage.SendMessageByJxt(_mess, mobile, out resultDesc);
                                // Kind "5" marks a payment notice. UpdateStatus2 then flags the
                                // source flow_id, and both run only if the send does not throw.
                                DataBll.InsertCardIdScore(card_id, "5");
                                DataBll.UpdateStatus2(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString());
                                DataBll.InsertLog((_mess + MessageAgentModel.userEnd).ToString(), mobile, "储值卡付款自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                            }
                            catch (Exception ex)
                            {
                                ErrorLog.WriteErrorLog("发送【储值卡消费】短信给运营商时报错，短信地址内容为：" + _mess + "," + "手机号：" + mobile + ex.Message);
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【储值卡消费】短信报错：" + ex.Message);
            }
        }


        //8.4储值卡充值通知发送
        public override void vip_RechargeSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Top-up notices mirror the card-payment handler: card_save is "flag/template",
            // SendType "0" only, marker kind "4".
            try
            {
                if (MessageAgentModel == null)
                {
                    return;
                }
                DataTable dt = new DataTable();

                string _epatch_auto = MessageAutoModel.card_save;
                string[] temp = _epatch_auto.Split('/');
                if (temp[0].ToString().Equals("1") && this.ProductModel.SendType == "0")
                {
                    //发送短信
                    dt = DataBll.GetCardSave(MessageAutoModel.saveStartSendTiem.ToString(), MessageAutoModel.saveEndSendTiem.ToString(), MessageAutoModel.allsalehh);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string mobile = dt.Rows[i]["mobile"].ToString();
                        string card_id = dt.Rows[i]["card_id"].ToString();
                        // flow_no is read before the mobile check and passed to SetParamtes so the
                        // template can refer to the top-up record.
                        string flow_no = dt.Rows[i]["flow_no"].ToString();

                        if (mobile.Trim() != "")
                        {
                            string _mess = DataBll.SetParamtes(temp[1].ToString(), mobile, flow_no, card_id, 0);
                            try
                            {
                                string resultDesc = string.Empty;
                                sendMessage.SendMessageByJxt(_mess, mobile, out resultDesc);
                                DataBll.InsertCardIdScore(card_id, "4");
                                DataBll.UpdateStatus2(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString());
                                DataBll.InsertLog((_mess + MessageAgentModel.userEnd).ToString(), mobile, "储值卡充值自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                            }
                            catch (Exception ex)
                            {
                                ErrorLog.WriteErrorLog("发送【储值卡充值】短信给运营商时报错" + ex.Message);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【储值卡充值】短信报错：" + ex.Message);
            }
        }

        /// <summary>
        /// Greets newly issued cards. GetVipNewCard takes no window, so the date filtering happens
        /// per row below.
        /// </summary>
        public override void vip_NewEstablish(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                {
                    return;
                }
                DataTable dt = new DataTable();

                string _epatch_auto = MessageAutoModel.vip_new;
                string[] temp = _epatch_auto.Split('/');
                if (temp[0].ToString().Equals("1") && this.ProductModel.SendType == "0")
                {
                    ////发送短信
                    dt = DataBll.GetVipNewCard();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {

                        // Rows whose oper_date falls outside saveStartSendTiem..saveEndSendTiem
                        // are skipped, and both ends count as inside. A DBNull oper_date makes
                        // Convert.ToDateTime throw InvalidCastException, which ends the pass
                        // through the outer catch.
                        DateTime startTime = Convert.ToDateTime(dt.Rows[i]["oper_date"]);
                        if (startTime < MessageAutoModel.saveStartSendTiem || startTime > MessageAutoModel.saveEndSendTiem)
                        {
                            continue;
                        }
                        else
                        {
                            string mobile = dt.Rows[i]["mobile"].ToString();
                            string card_id = dt.Rows[i]["card_id"].ToString();
                            if (mobile.Trim() != "")
                            {
                                string _mess = DataBll.SetParamtes(temp[1].ToString(), mobile, "", card_id, 0);
                                try
                                {
                                    string resultDesc = string.Empty;
                                    sendMessage.SendMessageByJxt(_mess, mobile, out resultDesc);
                                    DataBll.UpdateStatus1(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString(), _mess);
                                    DataBll.InsertLog((_mess + MessageAgentModel.userEnd).ToString(), mobile, "新办会员自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                }
                                catch (Exception ex)
                                {
                                    ErrorLog.WriteErrorLog("发送【会员新发卡】短信给运营商时报错" + ex.Message);
                                    // Failures set IsStart to false instead of restarting
                                    // _myTimer, both for a single row and in the outer catch.
                                    IsStart = false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员新发卡】短信报错：" + ex.Message);
                IsStart = false;
            }
        }
        //2.4积分兑换礼品通知
        public override void vip_GiftExchangeSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            #region 礼品兑换通知
            // This handler and the coupon handler have no outer try, so an exception from the
            // config split or the query leaves the method and the remaining rows are not
            // processed.
            if (MessageAgentModel == null)
            {
                return;
            }
            DataTable dt = new DataTable();

            string _epatch_auto = MessageAutoModel.vip_giv3;
            string[] temp = _epatch_auto.Split('/');
            if (temp[0].ToString().Equals("1"))
            {
                dt = DataBll.GetVipGift(MessageAutoModel.allsalehh);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string mobile = dt.Rows[i]["mobile"].ToString();
                    string card_id = dt.Rows[i]["card_id"].ToString();
                    if (mobile.Trim() != "")
                    {
                        decimal clearAccount = 0;
                        // giv_acc_num is parsed leniently: an empty or non-numeric value leaves
                        // clearAccount at 0, and that value is passed into the template as the
                        // amount.
                        decimal.TryParse(dt.Rows[i]["giv_acc_num"].ToString(), out clearAccount);
                        string _mess = DataBll.SetParamtes(temp[1].ToString(), mobile, "", card_id, clearAccount, "");
                        try
                        {
                            string resultDesc = string.Empty;
                            // This send ignores SendType and always takes the SMS path.
                            // UpdateStatus1 then records the text against card_id and flow_id.
                            sendMessage.SendMessageByJxt(_mess, mobile, out resultDesc);
                            DataBll.UpdateStatus1(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString(), _mess);
                            DataBll.InsertLog((_mess + MessageAgentModel.userEnd).ToString(), mobile, "积分兑换自动发送", dt.Rows[i]["vip_name"].ToString());
                        }
                        catch (Exception ex)
                        {
                            ErrorLog.WriteErrorLog("冲减积分通知错误：" + ex.ToString());
                        }
                    }
                }
            }
            #endregion
        }

        //3.24优惠券赠送发送
        public override void vip_CouponSend(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (MessageAgentModel == null)
            {
                return;
            }
            DataTable dt = new DataTable();

            string _epatch_auto = MessageAutoModel.gift_grant;
            string[] temp = _epatch_auto.Split('/');
            if (temp[0].ToString().Equals("1"))
            {
                //发送短信
                dt = DataBll.GetGiftBrantDataList(MessageAutoModel.allsalehh);
                if (dt != null)
                {
                    foreach (System.Data.DataRow row in dt.Rows)
                    {
                        string mobile = row["mobile"].ToString();
                        string card_id = row["card_id"].ToString();
                        string giftcert_no = row["giftcert_no"].ToString();
                        string _mess = DataBll.SetParamtes(temp[1].ToString(), mobile, "", card_id, 0, "");
                        string giftKind = row["gift_kind"].ToString(); // 0 现金券  1 折扣券
                        // True means this certificate has not yet been notified for the card.
                        // InsertNewGiftGrant/InsertNewGiftGrantWX record it afterwards.
                        if (DataBll.GetGiftGrantFromMess(card_id, giftcert_no))
                        {
                            // The placeholders are filled after SetParamtes. For example, a
                            // template containing "#gift_money" with gift_money 20 becomes "20",
                            // and dates are written as yyyy-MM-dd.
                            if (_mess.Contains("#giftcert_no"))
                            {
                                _mess = _mess.Replace("#giftcert_no", row["giftcert_no"].ToString());
                            }
                            if (_mess.Contains("#gift_money"))
                            {
                                _mess = _mess.Replace("#gift_money", row["gift_money"].ToString());
                            }
                            if (_mess.Contains("#gift_begin_date"))
                            {
                                // A DBNull begin_date or end_date throws outside the inner try,
                                // and with no outer try the whole handler stops at that row.
                                _mess = _mess.Replace("#gift_begin_date", Convert.ToDateTime(row["begin_date"]).ToString("yyyy-MM-dd"));
                            }
                            if (_mess.Contains("#gift_end_date"))
                            {
                                _mess = _mess.Replace("#gift_end_date", Convert.ToDateTime(row["end_date"]).ToString("yyyy-MM-dd"));
                            }

                            try
                            {
                                if (this.ProductModel.SendType == "0") //2015-09-17短信微网同时发送
                                {
                                    string resultDesc = string.Empty;
                                    sendMessage.SendMessageByJxt(_mess, mobile, out resultDesc);
                                    DataBll.InsertNewGiftGrant(card_id, row["giftcert_no"].ToString(), row["gift_money"].ToString());

                                    DataBll.InsertLog((_mess + MessageAgentModel.userEnd).ToString(), mobile, "赠送礼券后自动发送", row["vip_name"].ToString(), card_id);
                                }
                                else if (this.ProductModel.SendType == "1" && giftKind == "0")
                                {
                                    DataBll.InsertNewGiftGrantWX(card_id, row["giftcert_no"].ToString(), row["gift_money"].ToString());
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错" + ex.Message);
                            }
                        }

                    }
                }
            }
        }
        //定时清数据
        public override void Timing_Clearance(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // 添加发送代发送短信
                #region 添加发送代发送短信

                if (this.ProductModel.SendType == "0")
                {
                    // Resends queued messages. Each row carries its own finished text, so no
                    // template is applied.
                    DataTable dt = new DataTable();
                    dt = DataBll.GetWaitForSendFlow();
                    foreach (DataRow row in dt.Rows)
                    {
                        string callLink = "";
                        string mobile = row["mobile"].ToString();
                        string _mess = row["mess"].ToString();
                        // This is a direct unboxing cast, so it works only when the flow_id column
                        // is decimal. Any other type throws InvalidCastException outside the
                        // per-row try, and the outer catch ends the pass.
                        decimal flow_id = (decimal)row["flow_id"];
                        try
                        {
                            string resultDesc = string.Empty;
                            // A row is flagged only when the send returns true. Rows whose send
                            // fails or throws stay unflagged.
                            if (sendMessage.SendMessageByJxt(_mess, mobile, out resultDesc))
                            {
                                DataBll.UpdateSendFlag(flow_id);
                            }

                        }
                        catch (Exception ex)
                        {
                            ErrorLog.WriteErrorLog("发送【待发送短信】给运营商时报错，短信地址【" + callLink + "】：" + ex.Message);
                        }
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【待发送短信】短信报错：" + ex.Message);
            }
        }
        //对决策人每日发送营业情况
        public override void SendMessageToDecisionMaker(object sender, System.Timers.ElapsedEventArgs e)
        {

            // daysum has the form "flag/time/mobile/perRecipientFlag": temp[1] is the daily send
            // time, temp[2] an extra summary mobile, and temp[3] "1" turns on the per-recipient
            // messages.
            string _daysum = MessageAutoModel.daysum;
            string[] temp = _daysum.Split('/');
            if (temp[0] == "0")
            {
                return;
            }

            if (String.IsNullOrEmpty(_daysum))
            {
                return;
            }

            if (temp.Length == 0 || String.IsNullOrEmpty(temp[0]))
            {
                return;
            }

            // Only hour and minute are compared, so the body runs on every tick during the
            // matching minute. For example, temp[1]="18:30" matches any time from 18:30:00 to
            // 18:30:59. A time string that does not parse throws, and this method has no try.
            DateTime startTime = Convert.ToDateTime(temp[1].ToString().Trim());
            string str2 = startTime.ToString("HH");
            string str3 = startTime.ToString("mm");

            DateTime xanst = DateTime.Now;

            if ((Convert.ToInt32(str2) == Convert.ToInt32(xanst.Hour)) && (Convert.ToInt32(str3) == Convert.ToInt32(xanst.Minute)))
            {

                ErrorLog.WriteOtherLog("JugleInfo", "执行时间：" + xanst.ToString() + "\r\n");

                //获取决策者信息
                DataTable dt = new DataTable();
                // The recipient list comes from GetNoteRmp for SendType "0" and from GetWxrmp
                // otherwise. The send below is chosen by the send_type system parameter, not by
                // SendType.
                if (this.ProductModel.SendType == "0")
                {
                    dt = DataBll.GetNoteRmp();
                }
                else
                {
                    dt = DataBll.GetWxrmp();
                }



                //1.决策人发短信
                if (temp[3] == "1")
                {
                    // The branch list is shared across recipients and emptied at the end of each
                    // pass. The continue paths skip Clear, but nothing has been added by then, so
                    // the list is still empty.
                    List<string> branch = new List<string>();
                    foreach (DataRow row in dt.Rows)
                    {
                        DataTable saleData = new DataTable();
                        // Column 0 holds the recipient kind: headquarters adds "ALL", a region
                        // expands its column 2 area into its branches, and anything else uses the
                        // single branch in column 3.
                        if (row[0].ToString().Equals("总部"))
                        {
                            branch.Add("ALL");
                        }
                        else
                        {
                            //按区域查询

                            if (row[0].ToString().Equals("区域"))
                            {
                                if (String.IsNullOrEmpty(row[2].ToString()))
                                {
                                    continue;
                                }
                                DataTable sotre = DataBll.GetBranchByArea(row[2].ToString());
                                if (sotre == null || sotre.Rows.Count <= 0)
                                {
                                    continue;
                                }
                                foreach (DataRow _row in sotre.Rows)
                                {
                                    branch.Add(_row[0].ToString());
                                }
                            }
                            else
                            {
                                //按分店数据查询
                                if (String.IsNullOrEmpty(row[3].ToString()))
                                {
                                    continue;
                                }
                                branch.Add(row[3].ToString());
                            }
                        }
                        saleData = DataBll.GetSaleData(branch);


                        string sm = "";
                        if (saleData == null || saleData.Rows.Count < 1)
                        {
                            sm = "今天没有营业。";
                        }
                        else
                        {
                            // Each sales row appends amount, cost and gross profit with no
                            // separator. An empty or null result uses the fixed no-business text
                            // instead.
                            for (int i = 0; i <= saleData.Rows.Count - 1; i++)
                            {
                                sm += "总销售金额为：" + saleData.Rows[i][0].ToString() + "，总销售成本为：" + saleData.Rows[i][1].ToString() + "，总销售毛利为：" + saleData.Rows[i][2].ToString();
                            }
                        }

                        if (SIGfunc.GetSysParm("send_type", "0") == "1")
                        {
                            // IsSendWeiXin keyed by the current time and the column 4 card id
                            // keeps the same minute's repeated ticks from inserting duplicate
                            // WeChat rows.
                            if (!DataBll.IsSendWeiXin(xanst, row[4].ToString()))
                            {
                                DataBll.InsertJugleWX(row[4].ToString(), "K", sm, row[3].ToString());
                            }
                        }
                        else
                        {
                            try
                            {
                                string resultDesc = string.Empty;
                                // The log entry is written only when the send returns true. A
                                // thrown error is logged with its text instead, and IsStartju is
                                // set to true.
                                if (sendMessage.SendMessageByJxt(sm, row[1].ToString(), out resultDesc))
                                {
                                    DataBll.InsertLog((sm).ToString(), row[1].ToString(), "每日营业情况自动发送", "决策者");
                                }
                            }
                            catch (Exception ex)
                            {
                                DataBll.InsertLog((sm + "错误" + ex.ToString()), row[1].ToString(), "每日营业情况自动发送", "决策者");
                                IsStartju = true;
                            }
                        }

                        branch.Clear();

                    }
                }
                // Independently of temp[3], a non-empty temp[2] receives the all-branch summary.
                if (!String.IsNullOrEmpty(temp[2].ToString()))
                {
                    DataTable allSaleData = new DataTable();
                    List<string> allbranch = new List<string>();
                    allbranch.Add("ALL");
                    allSaleData = DataBll.GetSaleData(allbranch);

                    string sm2 = "";
                    if (allSaleData == null || allSaleData.Rows.Count < 1)
                    {
                        sm2 = "今天没有营业。";
                    }
                    else
                    {
                        for (int i = 0; i <= allSaleData.Rows.Count - 1; i++)
                        {
                            sm2 += "总销售金额为：" + allSaleData.Rows[i][0].ToString() + "，总销售成本为：" + allSaleData.Rows[i][1].ToString() + "，总销售毛利为：" + allSaleData.Rows[i][2].ToString();
                        }
                    }
                    if (SIGfunc.GetSysParm("send_type", "0") == "1")
                    {
                        // On the WeChat path the card id is looked up from the temp[2] mobile. The
                        // SMS path runs only when temp[0] is exactly "1".
                        string __card_id = SIGfunc.GetCardIDByMobile(temp[2]);

                        if (!DataBll.IsSendWeiXin(xanst, __card_id))
                        {
                            DataBll.InsertJugleWX(__card_id, "K", sm2);
                        }
                    }
                    else if (temp[0].ToString().Equals("1"))
                    {
                        try
                        {
                            string resultDesc = string.Empty;
                            if (sendMessage.SendMessageByJxt(sm2, temp[2].ToString(), out resultDesc))
                            {
                                DataBll.InsertLog((sm2).ToString(), temp[2].ToString(), "每日营业情况自动发送", "决策者");
                            }
                        }
                        catch (Exception ex)
                        {
                            DataBll.InsertLog((sm2 + "错误" + ex.ToString()), temp[2].ToString(), "每日营业情况自动发送", "决策者");
                            IsStartju = true;
                        }
                    }
                }
            }
        }
    }
}
