/*
 * Runs the timed automatic-message jobs for one product configuration. Each override is a timer
 * Elapsed handler. Most of them read a slash-separated setting from MessageAutoModel, check that
 * its first field is "1", and pass the parsed threshold and message template to sendMgService, or
 * hand a marketing run to DataBll. A few handlers do the work here instead. SpecialInfo and
 * Timing_Clearance drain the queue of waiting messages and flag each row the gateway accepts;
 * VipStoredExpireWarnSendMessage builds, sends and records stored-card expiry reminders through
 * three private helpers; and HeartCheckInSiteManage posts to the site's connection test near fixed
 * hours. State shared with the base class includes MessageAgentModel, MessageAutoModel,
 * ProductModel, the sendMessage sender and the IsStart flag, which handlers pass by reference to
 * service calls and set to true when they catch an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using EVMETOR.AutoMess_SOLDABEX.Model;
using EVMETOR.AutoMess_SOLDABEX.DAL;
using System.IO;
using System.Net;
using System.Timers;
using System.Web;
using EVMETOR.AutoMess_SOLDABEX.Comm;

namespace EVMETOR.AutoMess_SOLDABEX.BLL.ProductBLL
{
    /// <summary>
    /// Overrides the base handlers and adds only the two properties below; the models, services,
    /// flags and timer used here are declared outside this class.
    /// </summary>
    public class ProductEykl : SendMessingBase
    {
        #region 属性
        /// <summary>
        /// Used only by VipStoredExpireWarnSendMessage to load the stored-card records that are due
        /// a reminder.
        /// </summary>
        VipStoredBLL bllVipStored { get; set; }
        /// <summary>
        /// Used by VipStoredExpireWarnSend to count reminders already sent for a sheet and channel,
        /// so the same reminder is not sent again.
        /// </summary>
        mess_t_vip_message messageBll { get; set; }
        #endregion

        #region 构造函数
        /// <summary>
        /// Passes the product settings to the base constructor, assigns ProductModel here as well,
        /// and creates the two helper objects this instance owns.
        /// </summary>
        public ProductEykl(Model.ProductDataInfo p) : base(p)
        {
            this.ProductModel = p;
            this.bllVipStored = new VipStoredBLL();
            this.messageBll = new mess_t_vip_message();
        } 
        #endregion

        #region 发送短信方法
        /// <summary>
        /// 会员储值卡金额低于设定额度
        /// </summary>
        public override void vip_CardLowerAmountSend(object sender, ElapsedEventArgs e)
        {
            // GetMessageInfo must return true before anything else runs; unlike the other
            // handlers, this one does not test MessageAgentModel for null itself.
            if (!GetMessageInfo())
                return;
            // Both gates sit outside the try block, so an exception thrown by either of them is
            // not logged by this handler.
            if (!isSendTime())
                return;
            try
            {
                DataTable dtShiYounaSong = new DataTable();

                // card_little has the form switch/threshold/template. For example, "1/50/text"
                // gives a lower amount of 50 and the template "text". Any switch other than "1"
                // skips the send. With this unlimited split, only the text up to the next slash
                // becomes the template.
                string vip_Refis = MessageAutoModel.card_little;
                string[] Refis = vip_Refis.Split('/');
                if (Refis[0].ToString().Equals("1"))
                {
                    int num = Convert.ToInt32(Refis[1]);
                    string save = Refis[2].ToString();
                    // isOpenFlag is fixed at 1 because the switch has already been checked; the
                    // service receives IsStart by reference and can change it.
                    sendMgService.VipStoredCardAmtLowerSendMessage(isOpenFlag: 1, lowerAmt: num, sendContent: save, userEnd: MessageAgentModel.userEnd, isStart: ref IsStart);
                }
            }
            catch (Exception er)
            {
                // Logs the full exception text, stack included, and sets the shared IsStart flag
                // to true.
                ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信报错：" + er.ToString());
                this.IsStart = true;
            }
        }

        /// <summary>
        /// 会员消费X元以上 -- 消费单自动发送
        /// </summary>
        public override void vip_CheckConsumptionSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Only a missing agent stops this handler; there is no GetMessageInfo or
                // isSendTime check here.
                if (MessageAgentModel == null)
                    return;

                DataTable dtGoodService = new DataTable();
                // consumer_auto follows the same switch/amount/template layout: "1/200/text"
                // passes 200 as the price and "text" as the template.
                string[] p = MessageAutoModel.consumer_auto.Split('/');
                // 开启的会员自动发送才发送短信
                bool allflag = MessageAutoModel.vip_sale_single == "1" ? true : false;
                // Write receives the raw switch field before it is compared.
                Write(p[0].ToString());
                if (p[0].ToString().Equals("1"))
                {
                    int s = Convert.ToInt32(p[1]);
                    string save = p[2].ToString();
                    // Besides the amount and template, the service gets the save-time window, the
                    // single-sale flag and allsalehh from MessageAutoModel.
                    sendMgService.VipConsumeAmtAboveSendMessage(isOpenFlag: 1, price: s, sendContent: save, saveStartSendTiem: MessageAutoModel.saveStartSendTiem, saveEndSendTiem: MessageAutoModel.saveEndSendTiem, vipSaleSingle: allflag, userEnd: MessageAgentModel.userEnd, allsalehh: MessageAutoModel.allsalehh, isStart: ref IsStart);
                }
            }
            catch (Exception er)
            {
                // Logs only the exception message, not the stack, before setting IsStart.
                ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信报错：" + er.Message);
                this.IsStart = true;
            }
        }
        /// <summary>
        /// 会员计次消费X次以上 
        /// </summary>
        public override void vip_GountConsumptionSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable dtShiYounaSong = new DataTable();

                string jici_Refis = MessageAutoModel.consumer_jici;
                // consumer_jici is switch/count/template, so "1/5/text" passes 5 as consumeNum; a
                // non-numeric middle field makes Convert.ToInt32 throw into the catch.
                string[] Refis = jici_Refis.Split('/');
                if (Refis[0].ToString().Equals("1"))
                {
                    int num = Convert.ToInt32(Refis[1]);
                    string save = Refis[2].ToString();
                    sendMgService.VipTimeConsumeNumAboveSendMessage(isOpenFlag: 1, consumeNum: num, sendContent: save, saveStartSendTiem: MessageAutoModel.saveStartSendTiem, saveEndSendTiem: MessageAutoModel.saveEndSendTiem, userEnd: MessageAgentModel.userEnd, allsalehh: MessageAutoModel.allsalehh, isStart: ref IsStart);
                }
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("发送【会员计次消费X次以上】短信报错：" + er.Message);
                this.IsStart = true;
            }
        }
        /// <summary>
        /// 计次消费X次以上 
        /// </summary>
        private void VipTimeConsumeNumAboveSendMessage(int isOpenFlag, int consumeNum, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart)
        {
            // Queries timed-consumption rows itself and handles them one by one. It fills each
            // row's template, then sends an SMS, writes a grant row, or both, depending on
            // GlobalVar.SendType. SENDType is fixed at true and only compared with
            // GlobalVar.OnlySendWx, so mode "2" branches on whether only-WeChat sending is on.
            bool SENDType = true;
            try
            {
                DataOfSqlServer d2 = new DataOfSqlServer();
                SendMessage sm = new SendMessage();
                // Any isOpenFlag other than 1 does nothing. The query receives the window bounds
                // as their default string form and allsalehh from MessageAutoModel.
                if (isOpenFlag.Equals(1))
                {
                    // 获取计次消费满的数据
                    DataTable dtOpt = d2.GetObjpoAllListijici(consumeNum, saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), MessageAutoModel.allsalehh);
                    for (int i = 0; i < dtOpt.Rows.Count; i++)
                    {
                        // Each row must carry mobile, flow_no, card_id, consum_branch_name,
                        // expire_date, branch_no, server_name, oper_date and vip_name. A missing
                        // column throws and ends the whole loop through the outer catch.
                        string mobile = dtOpt.Rows[i]["mobile"].ToString();
                        string SheetID = dtOpt.Rows[i]["flow_no"].ToString();
                        string vipcode = dtOpt.Rows[i]["card_id"].ToString();
                        string branchName = SIGfunc.TryStr(dtOpt.Rows[i]["consum_branch_name"].ToString());
                        DateTime? endTime = SIGfunc.TryDateTime(dtOpt.Rows[i]["expire_date"].ToString());
                        string branch_no2 = dtOpt.Rows[i]["branch_no"].ToString();
                        // The template is filled in steps. The literal "#branch_name" goes first,
                        // then the expiry time in yyyy-MM-dd HH:mm:ss form, or an empty string
                        // when expire_date does not parse, then the server name and the sheet
                        // number. SetParamtes then gets this partly filled text with the mobile,
                        // sheet and card.
                        string rowContent = sendContent.Replace("#branch_name", branchName);
                        rowContent = rowContent.Replace(MessageLabel.StoredExpireTime.Field, endTime != null ? endTime.Value.ToString("yyyy-MM-dd HH:mm:ss") : "");
                        rowContent = rowContent.Replace(MessageLabel.StoredName.Field, SIGfunc.TryStr(dtOpt.Rows[i]["server_name"].ToString()));
                        rowContent = rowContent.Replace(MessageLabel.StoredSheetNo.Field, SheetID);
                        string outStr = d2.SetParamtes(rowContent, mobile, SheetID, vipcode, 0, "");
                        // An empty result from SetParamtes skips the row without recording
                        // anything.
                        if (!string.IsNullOrEmpty(outStr))
                        {
                            DateTime operdate = Convert.ToDateTime(dtOpt.Rows[i]["oper_date"]);
                            // oper_date is converted without a guard, so a bad value throws. The
                            // row is handled only when GetjiciGrantFromMess returns true for this
                            // card, sheet and operation time.
                            if (d2.GetjiciGrantFromMess(vipcode, SheetID, operdate))
                            {
                                try
                                {
                                    string outmess = string.Empty;
                                    // Mode "0" sends an SMS, mode "1" writes a record only, and
                                    // mode "2" depends on GlobalVar.OnlySendWx; any other value
                                    // does nothing for the row.
                                    if (GlobalVar.SendType == "0")
                                    {
                                        // In mode "0" a blank mobile skips the row with no record
                                        // written.
                                        if (mobile.Trim() == "")
                                            continue;
                                        else
                                        {
                                            // Only a successful send writes the grant row with
                                            // status "2" and the log entry. A failure logs the
                                            // gateway text and sets isStart to true, and the loop
                                            // still moves on to the next row.
                                            if (sm.SendMessageByJxt(outStr, mobile, out outmess))
                                            {
                                                //发送短信成功，写入数据库
                                                d2.Eshop5InsertNewjiciGrant(dtOpt.Rows[i]["card_id"].ToString(), dtOpt.Rows[i]["flow_no"].ToString(), Convert.ToDateTime(dtOpt.Rows[i]["oper_date"]), outStr, "2", branch_no2, "计次消费");
                                                d2.InsertLog((outStr + userEnd).ToString(), mobile, "会员计次消费满自动发送", dtOpt.Rows[i]["vip_name"].ToString(), dtOpt.Rows[i]["card_id"].ToString());
                                                continue;
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【会员计次消费X次以上】短信给运营商时报错：" + outmess);
                                                isStart = true;
                                            }
                                        }
                                    }
                                    else if (GlobalVar.SendType == "1")
                                    {
                                        // Mode "1" records the grant with status "0" and sends
                                        // nothing.
                                        d2.Eshop5InsertNewjiciGrant(dtOpt.Rows[i]["card_id"].ToString(), dtOpt.Rows[i]["flow_no"].ToString(), Convert.ToDateTime(dtOpt.Rows[i]["oper_date"]), outStr, "0", branch_no2, "计次消费");
                                        continue;
                                    }
                                    else if (GlobalVar.SendType == "2")
                                    {
                                        if (GlobalVar.OnlySendWx == SENDType)
                                        {
                                            // With only-WeChat on, a card that has an openid is
                                            // recorded with status "0" and gets no SMS. A card
                                            // without one gets an SMS if it has a mobile, recorded
                                            // as "2" on success, and nothing at all if the mobile
                                            // is empty.
                                            if (d2.IsOpenID(vipcode))//有openid
                                            {
                                                d2.Eshop5InsertNewjiciGrant(dtOpt.Rows[i]["card_id"].ToString(), dtOpt.Rows[i]["flow_no"].ToString(), Convert.ToDateTime(dtOpt.Rows[i]["oper_date"]), outStr, "0", branch_no2, "计次消费");
                                                continue;
                                            }
                                            else
                                            {
                                                if (!string.IsNullOrEmpty(mobile))
                                                {
                                                    if (sm.SendMessageByJxt(outStr, mobile, out outmess))
                                                    {
                                                        //发送短信成功，写入数据库
                                                        d2.Eshop5InsertNewjiciGrant(dtOpt.Rows[i]["card_id"].ToString(), dtOpt.Rows[i]["flow_no"].ToString(), Convert.ToDateTime(dtOpt.Rows[i]["oper_date"]), outStr, "2", branch_no2, "计次消费");
                                                        d2.InsertLog((outStr + userEnd).ToString(), mobile, "会员计次消费满自动发送", dtOpt.Rows[i]["vip_name"].ToString(), dtOpt.Rows[i]["card_id"].ToString());
                                                    }
                                                    else
                                                    {
                                                        // In this branch a gateway failure is logged, but
                                                        // isStart is left unchanged, unlike in mode "0".
                                                        ErrorLog.WriteErrorLog("发送【会员计次消费X次以上】短信给运营商时报错：" + outmess);
                                                    }
                                                    continue;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // With only-WeChat off, an SMS is tried when a mobile
                                            // exists, and a success is recorded with status "0". A
                                            // card without a mobile is still recorded with status
                                            // "0", with no SMS.
                                            if (!string.IsNullOrEmpty(mobile))
                                            {
                                                if (sm.SendMessageByJxt(outStr, mobile, out outmess))
                                                {
                                                    //发送短信成功，写入数据库
                                                    d2.Eshop5InsertNewjiciGrant(dtOpt.Rows[i]["card_id"].ToString(), dtOpt.Rows[i]["flow_no"].ToString(), Convert.ToDateTime(dtOpt.Rows[i]["oper_date"]), outStr, "0", branch_no2, "计次消费");
                                                    d2.InsertLog((outStr + userEnd).ToString(), mobile, "会员计次消费满自动发送", dtOpt.Rows[i]["vip_name"].ToString(), dtOpt.Rows[i]["card_id"].ToString());
                                                }
                                                else
                                                {
                                                    ErrorLog.WriteErrorLog("发送【会员计次消费X次以上】短信给运营商时报错：" + outmess);
                                                }
                                            }
                                            else
                                            {
                                                d2.Eshop5InsertNewjiciGrant(dtOpt.Rows[i]["card_id"].ToString(), dtOpt.Rows[i]["flow_no"].ToString(), Convert.ToDateTime(dtOpt.Rows[i]["oper_date"]), outStr, "0", branch_no2, "计次消费");
                                            }
                                        }
                                    }
                                }
                                catch (Exception er)
                                {
                                    // An exception for one row is logged and sets isStart, and the
                                    // loop carries on with the next row.
                                    ErrorLog.WriteErrorLog("发送【会员计次消费X次以上】短信给运营商时报错：" + er.Message);
                                    isStart = true;
                                }
                            }

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-row block, such as the query or column access,
                // which stop any remaining rows.
                ErrorLog.WriteErrorLog("发送【会员计次消费X次以上】短信报错：" + ex.Message);
                isStart = true;
            }
        }

        /// <summary>
        /// 会员充值满x元
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void vip_DepositSend(object sender, ElapsedEventArgs e)
        {
            // This handler has no try/catch, so a malformed jc_save or a failing service call
            // throws out of the handler.
            if (MessageAgentModel == null)
                return;

            DataTable dtShiYounaSong = new DataTable();

            string jc_Refis = MessageAutoModel.jc_save;
            // jc_save is switch/template: "1/text" sends with template "text", and there is no
            // threshold field.
            string[] Refis = jc_Refis.Split('/');
            if (Refis[0].ToString().Equals("1"))
            {
                string save = Refis[1].ToString();
                sendMgService.VipDepositSendMessage(isOpenFlag: 1, sendContent: save, saveStartSendTiem: MessageAutoModel.saveStartSendTiem, saveEndSendTiem: MessageAutoModel.saveEndSendTiem, userEnd: MessageAgentModel.userEnd, allsalehh: MessageAutoModel.allsalehh, isStart: ref IsStart);
            }
        }

        /// <summary>
        /// 会员提货重量不为0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void vip_PickGoodsSend(object sender, ElapsedEventArgs e)
        {
            // No try/catch here either. qh_save uses the same switch/template layout, and the
            // window and allsalehh come from MessageAutoModel.
            if (MessageAgentModel == null)
                return;

            DataTable dtShiYounaSong = new DataTable();

            string qh_Refis = MessageAutoModel.qh_save;
            string[] Refis = qh_Refis.Split('/');
            if (Refis[0].ToString().Equals("1"))
            {
                string save = Refis[1].ToString();
                sendMgService.VipPickupSendMessage(isOpenFlag: 1, sendContent: save, saveStartSendTiem: MessageAutoModel.saveStartSendTiem, saveEndSendTiem: MessageAutoModel.saveEndSendTiem, userEnd: MessageAgentModel.userEnd, allsalehh: MessageAutoModel.allsalehh, isStart: ref IsStart);
            }
        }

        /// <summary>
        /// 会员返货重量不为0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void vip_RenturnGoodsSend(object sender, ElapsedEventArgs e)
        {
            // Same shape as the pickup handler, but it reads th_save and calls the return-goods
            // service; there is no try/catch.
            if (MessageAgentModel == null)
                return;

            DataTable dtShiYounaSong = new DataTable();

            string th_Refis = MessageAutoModel.th_save;
            string[] Refis = th_Refis.Split('/');
            if (Refis[0].ToString().Equals("1"))
            {
                string save = Refis[1].ToString();
                sendMgService.VipReturnGoodsSendMessage(isOpenFlag: 1, sendContent: save, saveStartSendTiem: MessageAutoModel.saveStartSendTiem, saveEndSendTiem: MessageAutoModel.saveEndSendTiem, userEnd: MessageAgentModel.userEnd, allsalehh: MessageAutoModel.allsalehh, isStart: ref IsStart);
            }
        }

        /// <summary>
        /// 会员生日前X天
        /// </summary>
        public override void vip_BirthdaySend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;
                // vip is switch/days/template, so "1/3/text" passes day 3. The care window and
                // vipbirthday_save go to the service as strings for it to interpret.
                string vip_Refis = MessageAutoModel.vip;

                string[] Refis = vip_Refis.Split('/');
                if (Refis[0].ToString().Equals("1"))
                {
                    int n = Convert.ToInt32(Refis[1]);
                    string SendStartTime = MessageAutoModel.caretimestart;
                    string SendEndTime = MessageAutoModel.caretimeend;
                    string SendTime = MessageAutoModel.vipbirthday_save;
                    string save = Refis[2].ToString();
                    sendMgService.VipBirthdayFrontDaySendMessage(isOpenFlag: 1, day: n, time_Start: SendStartTime, time_end: SendEndTime, vipbirthday_save: SendTime, sendContent: save, userEnd: MessageAgentModel.userEnd, isStart: ref IsStart);
                }
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("发送【会员生日前X天】短信报错：" + er.ToString());
                this.IsStart = true;
            }
        }
        /// <summary>
        /// 会员生日通知赠券
        /// </summary>
        public override void vip_PlusBirthdaySend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable dtShiYounaSong = new DataTable();

                // Only the switch and the third field of plus_vip are used, and this service call
                // does not receive IsStart.
                string jc_Refis = MessageAutoModel.plus_vip;
                string[] Refis = jc_Refis.Split('/');
                if (Refis[0].ToString().Equals("1"))
                {
                    sendMgService.vip_PlusBirthdaySend(MessageAutoModel.caretimestart, MessageAutoModel.caretimeend, Refis[2].ToString(), MessageAutoModel.allsalehh, MessageAgentModel.userEnd);
                }
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("发送【会员生日前X天】短信报错：" + er.Message);
                this.IsStart = true;
            }
        }
        /// <summary>
        /// PLUS会员购物返利
        /// </summary>
        public override void vip_PlusRebateSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable dtShiYounaSong = new DataTable();

                // plusvip_rebate is switch/template; the service gets the save window but not
                // allsalehh.
                string jc_Refis = MessageAutoModel.plusvip_rebate;
                string[] Refis = jc_Refis.Split('/');
                if (Refis[0].ToString().Equals("1"))
                {
                    string save = Refis[1].ToString();

                    sendMgService.PlusRebateSendMessage(isOpenFlag: 1, sendContent: save, saveStartSendTiem: MessageAutoModel.saveStartSendTiem, saveEndSendTiem: MessageAutoModel.saveEndSendTiem, userEnd: MessageAgentModel.userEnd, isStart: ref IsStart);
                }
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("发送【PLUS会员购物返利】短信报错：" + er.Message);
                this.IsStart = true;
            }
        }
        /// <summary>
        /// 宝宝生日前X天
        /// </summary>
        public override void vip_BabyBirthdaySend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;
                // vipbabybirthday uses the same switch/days/template layout as the member birthday
                // setting, and shares caretimestart, caretimeend and vipbirthday_save with it.
                string vip_Refis = MessageAutoModel.vipbabybirthday;

                string[] Refis = vip_Refis.Split('/');
                if (Refis[0].ToString().Equals("1"))
                {
                    int n = Convert.ToInt32(Refis[1]);
                    string SendStartTime = MessageAutoModel.caretimestart;
                    string SendEndTime = MessageAutoModel.caretimeend;
                    string SendTime = MessageAutoModel.vipbirthday_save;
                    string save = Refis[2].ToString();
                    sendMgService.BabyBirthdayFrontDaySendMessage(isOpenFlag: 1, day: n, time_Start: SendStartTime, time_end: SendEndTime, vipbirthday_save: SendTime, sendContent: save, userEnd: MessageAgentModel.userEnd, isStart: ref IsStart);
                }
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信报错：" + er.Message);
                this.IsStart = true;
            }
        }
        /// <summary>
        /// 会员积分满X分
        /// </summary>
        public override void vip_CumulativeIntegralSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable dtShiYounaSong = new DataTable();

                string acc_Refis = MessageAutoModel.acc_num;
                string[] Refis = acc_Refis.Split('/');
                string SendStartTime1 = MessageAutoModel.caretimestart;
                string SendEndTime1 = MessageAutoModel.caretimeend;

                // Convert.ToDateTime on a time-only string such as "08:00" yields today at 08:00,
                // so the window is tested against today. A string that does not parse throws into
                // the catch.
                DateTime sendsstarttime = Convert.ToDateTime(SendStartTime1);
                DateTime sendsendTime = Convert.ToDateTime(SendEndTime1);
                DateTime dtnows = DateTime.Now;
                // The run goes ahead only when now is strictly after the start and strictly before
                // the end; at exactly the start time it is skipped. The switch is tested only
                // after this window check.
                if (DateTime.Compare(sendsstarttime, dtnows) < 0 && DateTime.Compare(sendsendTime, dtnows) > 0)
                {
                    if (Refis[0].ToString().Equals("1"))
                    {
                        int num = Convert.ToInt32(Refis[1]);
                        string save = Refis[2].ToString();
                        sendMgService.VipAccFullSendMessage(isOpenFlag: 1, accNum: num, sendContent: save, userEnd: MessageAgentModel.userEnd, isStart: ref IsStart);
                    }
                }
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("发送【会员积分满X分】短信报错：" + er.Message);
                this.IsStart = true;
            }
        }
        /// <summary>
        /// 会员剩余积分满X分
        /// </summary>
        public override void vip_SurplusIntegralSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable dtShiYounaSong = new DataTable();

                // remainderIntegral is switch/points/template. The care window strings are passed
                // to the service rather than checked here.
                string vip_Refis = MessageAutoModel.remainderIntegral;
                string[] Refis = vip_Refis.Split('/');
                string SendStartTime = MessageAutoModel.caretimestart;
                string SendEndTime = MessageAutoModel.caretimeend;
                if (Refis[0].Equals("1"))//如果发送设置服启用
                {
                    int num = Convert.ToInt32(Refis[1]);
                    string save = Refis[2].ToString();
                    sendMgService.VipResidualAccEqualsSendMessage(isOpenFlag: 1, accNum: num, sendContent: save, userEnd: MessageAgentModel.userEnd, time_start: SendStartTime, time_end: SendEndTime, isStart: ref IsStart);
                }
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("发送【会员剩余积分满X分】短信报错：" + er.Message);
                this.IsStart = true;
            }
        }
        /// <summary>
        /// 储值卡充值
        /// </summary>
        public override void vip_RechargeSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable dtShiYounaSong = new DataTable();

                // card_save is switch/template; the service gets the save window, allsalehh and
                // IsStart.
                string card_save = MessageAutoModel.card_save;
                string[] Refis = card_save.Split('/');
                if (Refis[0].ToString().Equals("1"))
                {
                    string save = Refis[1].ToString();
                    sendMgService.StoredCardRechargeSendMessage(isOpenFlag: 1, sendContent: save, saveStartSendTiem: MessageAutoModel.saveStartSendTiem, saveEndSendTiem: MessageAutoModel.saveEndSendTiem, userEnd: MessageAgentModel.userEnd, allsalehh: MessageAutoModel.allsalehh, isStart: ref IsStart);
                }
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("发送【储值卡充值】短信报错：" + er.Message);
                this.IsStart = true;
            }
        }

        /// <summary>
        /// 计次充值
        /// </summary>
        public override void vip_CountRechargeSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable dtShiYounaSong = new DataTable();

                // jici_save is switch/template, read the same way as card_save.
                string jici_save = MessageAutoModel.jici_save;
                string[] Refis = jici_save.Split('/');
                if (Refis[0].ToString().Equals("1"))
                {
                    string save = Refis[1].ToString();
                    sendMgService.VipConsumeRechargeSendMessage(isOpenFlag: 1, sendContent: save, saveStartSendTiem: MessageAutoModel.saveStartSendTiem, saveEndSendTiem: MessageAutoModel.saveEndSendTiem, userEnd: MessageAgentModel.userEnd, allsalehh: MessageAutoModel.allsalehh, isStart: ref IsStart);
                }
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("发送【计次充值】短信报错：" + er.ToString());
                this.IsStart = true;
            }
        }

        /// <summary>
        /// 计次充值
        /// </summary>
        private void VipConsumeRechargeSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart)
        {
            // Performs the same steps as vip_CountRechargeSend: it reads jici_save, the window and
            // allsalehh from MessageAutoModel and passes the shared IsStart field to the service.
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable dtShiYounaSong = new DataTable();

                string jici_save = MessageAutoModel.jici_save;
                string[] Refis = jici_save.Split('/');
                if (Refis[0].ToString().Equals("1"))
                {
                    string save = Refis[1].ToString();
                    sendMgService.VipConsumeRechargeSendMessage(isOpenFlag: 1, sendContent: save, saveStartSendTiem: MessageAutoModel.saveStartSendTiem, saveEndSendTiem: MessageAutoModel.saveEndSendTiem, userEnd: MessageAgentModel.userEnd, allsalehh: MessageAutoModel.allsalehh, isStart: ref IsStart);
                }
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("发送【计次充值】短信报错：" + er.ToString());
                this.IsStart = true;
            }
        }

        /// <summary>
        /// 会员新发卡
        /// </summary>
        public override void vip_NewEstablish(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable dtShiYounaSong = new DataTable();

                string vip_new = MessageAutoModel.vip_new;
                string[] Refis = vip_new.Split('/');
                if (Refis[0].ToString().Equals("1"))
                {
                    string save = Refis[1].ToString();
                    // The care start and end are treated as time-of-day strings and joined to
                    // today's date, so "08:00" and "20:00" become today 08:00 to today 20:00. A
                    // value holding a date already makes the joined string fail to parse.
                    string time_str = DateTime.Now.ToString("yyyy-MM-dd");
                    DateTime startTime_str = Convert.ToDateTime(time_str + " " + MessageAutoModel.caretimestart);
                    DateTime endTime_str = Convert.ToDateTime(time_str + " " + MessageAutoModel.caretimeend);
                    sendMgService.VipNewHairpinSendMessage(isOpenFlag: 1, sendContent: save, saveStartSendTiem: startTime_str, saveEndSendTiem: endTime_str, userEnd: MessageAgentModel.userEnd, isStart: ref IsStart);
                }
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("发送【会员新发卡】短信报错：" + er.ToString());
                this.IsStart = true;
            }
        }
        /// <summary>
        /// 会员礼品冲减
        /// </summary>
        public override void vip_GiftExchangeSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable dtShiYounaSong = new DataTable();

                string vip_Refis = MessageAutoModel.vip_giv3;
                string[] Refis = vip_Refis.Split('/');
                // Skips the send when ProductModel.SendType is "1", even if the switch is on.
                if (Refis[0].ToString().Equals("1") && ProductModel.SendType != "1")
                {
                    string save = Refis[1].ToString();
                    sendMgService.GiftBlankingSendMessage(isOpenFlag: 1, sendContent: save, userEnd: MessageAgentModel.userEnd, allsalehh: MessageAutoModel.allsalehh, isStart: ref IsStart);
                }
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("发送【会员积分冲减】短信报错：" + er.ToString());
                this.IsStart = true;
            }
        }
        /// <summary>
        /// 会员购买商品赠券
        /// </summary>
        public override void vip_CouponSend(object sender, ElapsedEventArgs e)
        {
            if (MessageAgentModel == null)
                return;

            // This handler has no try/catch. gift_grant is switch/template with an optional third
            // field.
            string vip_Refis = MessageAutoModel.gift_grant;
            string[] Refis = vip_Refis.Split('/');

            // coupon_type stays "0" when gift_grant has only two fields; "1/text/2" makes it "2".
            // The service receives onlineorlinunder in its allsalehh slot.
            string coupon_type = "0";
            if (Refis.Length >= 3)
            {
                coupon_type = Refis[2].ToString();
            }

            if (Refis[0].ToString().Equals("1"))
            {
                string save = Refis[1].ToString();
                sendMgService.GiftCouponSendMessage(isOpenFlag: 1, sendContent: save, userEnd: MessageAgentModel.userEnd, allsalehh: MessageAutoModel.onlineorlinunder, onlymsg: coupon_type, isStart: ref IsStart);
            }
        }

        /// <summary>
        /// 会员升级
        /// </summary>
        public override void vip_UpgradeSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                // vip_grade is switch/template; the care window is passed as strings.
                string vip_Refis = MessageAutoModel.vip_grade;
                string[] Refis = vip_Refis.Split('/');
                if (Refis[0].ToString().Equals("1"))
                {
                    string save = Refis[1].ToString();
                    sendMgService.vip_UpgradeSend(isOpenFlag: 1, sendContent: save, caretimestart: MessageAutoModel.caretimestart, caretimeend: MessageAutoModel.caretimeend, userEnd: MessageAgentModel.userEnd, allsalehh: MessageAutoModel.allsalehh, isStart: ref IsStart);
                }
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("发送【会员升级】短信报错：" + er.ToString());
                this.IsStart = true;
            }
        }
        /// <summary>
        /// 券类会员积分加分
        /// </summary>
        public override void VipBonusPointsSendMessage(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                // vip_bonus_points is switch/template, and only the second field is used as the
                // template.
                string jifenjiangli = MessageAutoModel.vip_bonus_points;
                string[] Refis = jifenjiangli.Split('/');
                if (Refis[0].ToString().Equals("1"))
                {
                    string save = Refis[1].ToString();
                    sendMgService.VipBonusPointsSendMessage(isOpenFlag: 1, sendContent: save, saveStartSendTiem: MessageAutoModel.saveStartSendTiem, saveEndSendTiem: MessageAutoModel.saveEndSendTiem, userEnd: MessageAgentModel.userEnd, allsalehh: MessageAutoModel.allsalehh, isStart: ref IsStart);
                }
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("处理券会员积分奖励业务报错：" + er.ToString());
                this.IsStart = true;
            }
        }
        /// <summary>
        /// PLUS会员会员购买提醒
        /// </summary>
        public override void PlusVipBuySendMessage(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                // isSendTime is checked after the agent check and before the setting is read.
                if (!isSendTime())
                    return;
                string vip_Refis = MessageAutoModel.plusvip_save;
                // The split limit of 2 keeps any further slashes in the template, so "1/a/b" gives
                // the template "a/b".
                string[] Refis = vip_Refis.Split(new char[] { '/' }, 2);
                if (Refis[0].ToString().Equals("1"))
                {
                    string save = Refis[1].ToString();
                    sendMgService.PlusVipBuySendMessage(1, save, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("处理PLUS会员购买提醒业务报错：" + er.ToString());
                this.IsStart = true;
            }
        }

        /// <summary>
        /// PLUS用户会员到期提醒
        /// </summary>
        public override void PlusVipFrontDaySendMessage(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                string vip_Refis = MessageAutoModel.plusvip_overdate;
                // Splits into at most three parts: "1/7/a/b" gives 7 and the template "a/b". A
                // non-number in the middle throws into the catch.
                string[] Refis = vip_Refis.Split(new char[] { '/' }, 3);
                if (Refis[0].ToString().Equals("1"))
                {
                    int a = Convert.ToInt32(Refis[1]);
                    string save = Refis[2].ToString();
                    sendMgService.PlusVipFrontDaySendMessage(1, a, MessageAutoModel.caretimestart, MessageAutoModel.caretimeend, save, MessageAgentModel.userEnd, ref IsStart);
                }
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("处理PLUS会员到期提醒业务报错：" + er.ToString());
                this.IsStart = true;
            }
        }
        /// <summary>
        /// 客户充值计次套餐提醒
        /// </summary>
        public override void VipJiciPackageRechargeSendMessage(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                string vip_Refis = MessageAutoModel.pkg_save;
                // Limited to two parts like plusvip_save, so the whole remainder after the first
                // slash is the template.
                string[] Refis = vip_Refis.Split(new char[] { '/' }, 2);
                if (Refis[0].ToString().Equals("1"))
                {
                    string save = Refis[1].ToString();
                    sendMgService.VipJiciPackageRechargeSendMessage(1, save, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("处理会员计次套餐充值提醒业务报错：" + er.ToString());
                this.IsStart = true;
            }
        }
        /// <summary>
        /// 会员普通营销方案
        /// </summary>
        public override void vip_MarketingBusiness(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Hands the whole run to DataBll. A failure is only logged, and IsStart is not
                // set.
                this.DataBll.ExecVipNormalMarkRun();
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("处理会员普通营销业务报错：" + er.Message);
            }
        }
        /// <summary>
        /// 会员分销提成计算后，推荐人产生提成提醒
        /// </summary>
        public override void SendMessageVipFaPlan(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                string vip_FaPlan = MessageAutoModel.vip_faPlan;
                string[] Refis = vip_FaPlan.Split('/');
                // Like the gift handler, it sends only when the switch is on and
                // ProductModel.SendType is not "1".
                if (Refis[0].ToString().Equals("1") && ProductModel.SendType != "1")
                {
                    string save = Refis[1].ToString();
                    sendMgService.VipFaPlanSendMessage(isOpenFlag: 1, sendContent: save, saveStartSendTiem: MessageAutoModel.saveStartSendTiem, saveEndSendTiem: MessageAutoModel.saveEndSendTiem, userEnd: MessageAgentModel.userEnd, allsalehh: MessageAutoModel.allsalehh, isStart: ref IsStart);
                }
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("发送【会员分销提成计算后，推荐人产生提成提醒】短信报错：" + er.ToString());
                this.IsStart = true;
            }
        }

        /// <summary>
        /// 会员买单后自动发送商品说明短信提醒
        /// </summary>
        public override void vip_sendMessageToCustomerPartVipItemInstructions(object sender, ElapsedEventArgs e)
        {
            string task_name = "会员买单后自动发送商品使用说明短信提醒";
            try
            {
                // Writes a start line to the main_run log first, then stops if IsVafunc19on
                // returns false; MessageAgentModel is not checked.
                ErrorLog.WriteOtherLog("main_run", string.Format("{1} ...... 时间:{0}" + Environment.NewLine, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), task_name));
                if (!IsVafunc19on())
                {
                    ErrorLog.WriteOtherLog("main_run", string.Format("营销功能未开启"));
                    return;
                }

                DataTable dtShiYounaSong = new DataTable();

                string vip_faPlan = MessageAutoModel.vip_iteminstructions;
                // Limited to two parts, so the template may itself contain slashes.
                string[] Refis = vip_faPlan.Split(new char[] { '/' }, 2);
                if (Refis[0].ToString().Equals("1"))
                {
                    string save = Refis[1].ToString();
                    sendMgService.vip_sendMessageToCustomerPartVipItemInstructions(MessageAutoModel.saveStartSendTiem.ToString(), MessageAutoModel.saveEndSendTiem.ToString(), MessageAutoModel.allsalehh, save);
                }
            }
            catch (Exception er)
            {
                // Only the stack trace is logged, under the task name, and IsStart is not touched.
                ErrorLog.WriteOtherLog(task_name, er.StackTrace);
            }
        }

        /// <summary>
        /// 会员购买的商品根据推算使用天数，提前N天自动发送短信提醒
        /// </summary>
        public override void vip_PurchaseItemDaySend(object sender, ElapsedEventArgs e)
        {
            if (MessageAgentModel == null)
                return;

            if (!isSendTime())
                return;
            // saleSMS_sendTitem must hold start/end. A value without a slash throws here, outside
            // the try block.
            string[] strtimearr = MessageAutoModel.saleSMS_sendTitem.Split('/');// 发送日期数组
            string strtime = strtimearr[0];
            string endtime = strtimearr[1]; // 发送结束时间
            DateTime starttime1 = Convert.ToDateTime(strtime);
            DateTime endtime1 = Convert.ToDateTime(endtime);
            DateTime now = DateTime.Now;

            // Keeps only the time of each bound and moves it onto today, so "09:30" becomes today
            // at 09:30.
            starttime1 = new DateTime(now.Year, now.Month, now.Day, starttime1.Hour, starttime1.Minute, starttime1.Second);
            endtime1 = new DateTime(now.Year, now.Month, now.Day, endtime1.Hour, endtime1.Minute, endtime1.Second);

            string messagetype = MessageAgentModel.messageSend;
            string username = MessageAgentModel.userId;
            string userpwd = MessageAgentModel.userPwd;
            // Wraps a non-empty signature in square brackets, so "abc" becomes "[abc]"; with no
            // signature set it is empty.
            string userEnds = (string.IsNullOrEmpty(MessageAgentModel.userEnd) ? "" : "[" + MessageAgentModel.userEnd + "]");
            string linkRefs = MessageAgentModel.linkRef;
            string linkIDs = MessageAgentModel.linkID;
            try
            {
                ErrorLog.WriteOtherLog("main_run", string.Format("会员购买的商品根据推算使用天数，提前N天自动发送短信提醒 ...... 时间:{0}" + Environment.NewLine, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")));

                DataTable dtShiYounaSong = new DataTable();

                string vip_itemreservation = MessageAutoModel.vipitem_advanceday;
                string[] Refis = vip_itemreservation.Split('/');

                // Only the switch and the third field of vipitem_advanceday reach the service,
                // together with the care window strings.
                if (Refis[0].ToString().Equals("1"))
                {
                    sendMgService.vip_PurchaseItemDaySend(MessageAutoModel.caretimestart, MessageAutoModel.caretimeend, Refis[2].ToString(), MessageAutoModel.allsalehh, MessageAgentModel.userEnd);
                }
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("发送【会员购买的商品根据推算使用天数，提前N天自动发送短信提醒】短信报错：" + er.ToString());
                // On failure this handler restarts the inherited _myTimer instead of setting
                // IsStart.
                this._myTimer.Start();
            }
        }
        /// <summary>
        /// 待发运营商信息(通用)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void SpecialInfo(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Runs only when ProductModel.SendType is not "1" and an agent is configured. Each
                // waiting row supplies mobile, mess and a flow_id that is cast to decimal.
                if (ProductModel.SendType != "1" && MessageAgentModel != null)
                {
                    DataTable tableSource = new DataTable();
                    tableSource = this.DataBll.GetWaitForSendFlow();
                    foreach (DataRow row in tableSource.Rows)
                    {
                        string rawurl = "";
                        string mobile = row["mobile"].ToString();
                        string outStr = row["mess"].ToString();
                        decimal oID = (decimal)row["flow_id"];
                        // The gateway is chosen by the exact name in messageSend. The first form
                        // GB2312-encodes the id, password, number and text and ends with the
                        // current time. The other two encode only the text.
                        if (this.MessageAgentModel.messageSend.Equals("吉信通"))
                        {
                            rawurl = this.MessageAgentModel.linkRef + "id=" + HttpUtility.UrlEncode((string)this.MessageAgentModel.userId, Encoding.GetEncoding("gb2312")) + "&pwd=" + HttpUtility.UrlEncode((string)this.MessageAgentModel.userPwd, Encoding.GetEncoding("gb2312")) + "&to=" + HttpUtility.UrlEncode((string)mobile, Encoding.GetEncoding("gb2312")) + "&content=" + HttpUtility.UrlEncode((string)outStr, Encoding.GetEncoding("gb2312")) + "&time=&filter=" + DateTime.Now.ToString();
                        }
                        else if (this.MessageAgentModel.messageSend.Equals("三三得玖"))
                        {
                            rawurl = "http://GATEWAY.IEMS.NET.CN/GsmsHttp?username=" + this.MessageAgentModel.linkID + ":" + this.MessageAgentModel.userId + "&password=" + this.MessageAgentModel.userPwd + "&from=001&to=" + mobile + "&content=" + HttpUtility.UrlEncode((string)outStr, Encoding.GetEncoding("gb2312")) + "&presendTime=";
                        }
                        else if (this.MessageAgentModel.messageSend.Equals("快易通"))
                        {
                            // The fields go in the query: a GET has no body to post them in.
                            rawurl = "http://sdk2.zucp.net:8060/z_mdsmssend.aspx?sn=" + this.MessageAgentModel.userId + "&pwd=" + EncryptAndDecrypt.GetMd5(this.MessageAgentModel.userId + this.MessageAgentModel.userPwd) + "&mobile=" + mobile + "&content=" + HttpUtility.UrlEncode((string)outStr, Encoding.GetEncoding("gb2312")) + "&ext=&rrid=&stime=";
                        }
                        else
                        {
                            // An unknown gateway name leaves the address empty. Any exception from
                            // the request below is caught for that row and logged with the
                            // address, and the row stays unflagged.
                            rawurl = "";
                        }
                        try
                        {
                            // 创建一个WebRequest对象来指向需要发送http请求的url地址 
                            WebRequest httpRequest = WebRequest.Create(rawurl);
                            // The response body is read in full and split on '/', and only the
                            // first piece is examined.
                            string[] statusStr;
                            // 获得服务端响应对象 
                            using (WebResponse httpResponse = httpRequest.GetResponse())
                            //获得相应的数据流 
                            using (Stream receiveStream = httpResponse.GetResponseStream())
                            //读取数据流 
                            using (StreamReader readerOfStream = new StreamReader(receiveStream))
                            {
                                //显示以字符串方式保存的请求响应 
                                statusStr = readerOfStream.ReadToEnd().Split('/');
                            }

                            int statusInt = 0;
                            bool IsParse = false;
                            // For the second gateway a reply starting with "OK:" is mapped to 200;
                            // for the others the first piece must parse as an integer. An
                            // unreadable reply skips the row without flagging it.
                            if (this.MessageAgentModel.messageSend.Equals("三三得玖"))
                            {
                                IsParse = !statusStr[0].StartsWith("OK:");
                                if (!IsParse)
                                {
                                    statusInt = 200;
                                }
                            }
                            else
                            {
                                IsParse = !int.TryParse(statusStr[0], out statusInt);
                            }
                            if (IsParse)
                            {
                                continue;
                            }
                            // Success codes differ by gateway: 200 (the mapped "OK:") for the
                            // second, 1 for the third, and 0 for the rest. Only a success calls
                            // UpdateSendFlag, so any other reply leaves the row waiting for the
                            // next run.
                            if (this.MessageAgentModel.messageSend.Equals("三三得玖"))
                            {
                                if (statusInt == 200)//200发送成功
                                {
                                    this.DataBll.UpdateSendFlag(oID);
                                }
                            }
                            else if (this.MessageAgentModel.messageSend.Equals("快易通"))
                            {
                                if (statusInt == 1)//1发送成功
                                {
                                    this.DataBll.UpdateSendFlag(oID);
                                }
                            }
                            else
                            {
                                if (statusInt == 0)
                                {
                                    this.DataBll.UpdateSendFlag(oID);
                                }
                            }
                        }
                        catch (Exception er)
                        {
                            ErrorLog.WriteErrorLog("发送【待发送短信】给运营商时报错，短信地址【" + rawurl + "】：" + er.Message);
                        }
                    }
                }
            }
            catch (Exception er)
            {
                // Reached only when reading the queue or a row's columns fails; this stops the
                // remaining rows and sets IsStart.
                ErrorLog.WriteErrorLog("发送【待发送短信】短信报错：" + er.Message);
                this.IsStart = true;
            }
        }

        /// <summary>
        /// 精准营销 
        /// </summary>
        public override void vip_AccurateMarking(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Texts arrive ready-made in the mess column, and no agent or send-time check is
                // made. A null or empty table does nothing.
                DataTable dtList = this.DataBll.GetMkSendContent(MessageAutoModel.allsalehh);
                if (dtList != null && dtList.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtList.Rows)
                    {
                        string mobile = dr["mobile"].ToString();
                        string vipCode = dr["card_id"].ToString();
                        string flowId = dr["flow_id"].ToString();
                        string vipName = (dr["vip_name"] == null ? "" : dr["vip_name"]).ToString();
                        if (mobile.Trim() == "")
                            continue;
                        string sendContent = (dr["mess"] == null ? "" : dr["mess"]).ToString();
                        string planNo = (dr["plan_no"] == null ? "" : dr["plan_no"]).ToString();
                        // A card is left to WeChat only when ProductModel.OnlySendWx is set,
                        // SendType is "2" and the card has an openid; this test reads
                        // ProductModel, not GlobalVar.
                        if (ProductModel.OnlySendWx && ProductModel.SendType == "2" && this.DataBll.IsOpenID(vipCode))//仅发微信消息&&类型为两者&&有openpid
                            continue;
                        // SMS goes out for SendType "0" or "2"; type "1" and any other value skip
                        // the row. A success calls UpdateStatus1 and logs the text with the
                        // signature appended. A failure is only logged, so the row stays as it
                        // was.
                        if (ProductModel.SendType == "0" || ProductModel.SendType == "2")
                        {
                            try
                            {
                                string errMessage = string.Empty;
                                if (sendMessage.SendMessageByJxt(sendContent, mobile, out errMessage))//短信类型
                                {
                                    //发送短信成功，写入数据库
                                    this.DataBll.UpdateStatus1(vipCode, flowId, sendContent);
                                    this.DataBll.InsertLog((sendContent + MessageAgentModel.userEnd).ToString(), mobile, "精准营销短信文本自动发送", vipName, vipCode);
                                }
                                else
                                {
                                    ErrorLog.WriteErrorLog("发送精准营销短信通知错误：" + errMessage);
                                }
                            }
                            catch (Exception ex)
                            {
                                // An exception for one row is logged, and the loop continues with
                                // the next row.
                                ErrorLog.WriteErrorLog("精准营销文本短信错误：" + ex.ToString());
                            }
                        }
                        else
                            continue;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送精准营销-营销文本信息错误：" + ex.ToString());
                this.IsStart = true;
            }
        }

        /// <summary>
        /// 处理券使用营销方案业务
        /// </summary>
        public override void SendMessageToLsMark(object sender, ElapsedEventArgs e)
        {
            // Writes a line to the ls_mark_run log before the run. On failure the flag set is
            // IsStratLa, not IsStart.
            ErrorLog.WriteOtherLog("ls_mark_run", string.Format("准备处理券使用营销方案业务 " + Environment.NewLine));

            try
            {
                this.DataBll.ExecVipLsMarkRun();
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("处理券使用营销方案业务报错：" + er.Message);
                this.IsStratLa = true;
            }
        }

        /// <summary>
        /// 会员消费交易计算返利
        /// </summary>
        public override void vip_MarkingGivemoney(object sender, ElapsedEventArgs e)
        {
            // No try/catch here. marking_send is switch/template, and the save window goes to the
            // service in its default string form.
            if (MessageAgentModel == null)
                return;

            DataTable dtShiYounaSong = new DataTable();

            string vip_Refis = MessageAutoModel.marking_send;
            string[] Refis = vip_Refis.Split('/');
            if (Refis[0].ToString().Equals("1"))
            {
                string save = Refis[1].ToString();
                sendMgService.vip_MarkingGivemoney(MessageAutoModel.saveStartSendTiem.ToString(), MessageAutoModel.saveEndSendTiem.ToString(), save, MessageAutoModel.allsalehh, MessageAgentModel.userEnd);
            }
        }

        /// <summary>
        /// 会员返利
        /// </summary>
        public override void vip_RevaluationRebateSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable dtShiYounaSong = new DataTable();

                // fanli_save is switch/template; the service gets the save window, allsalehh and
                // IsStart.
                string vip_Refis = MessageAutoModel.fanli_save;
                string[] Refis = vip_Refis.Split('/');
                if (Refis[0].ToString().Equals("1"))
                {
                    string save = Refis[1].ToString();
                    sendMgService.vip_RevaluationRebateSend(1, save, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, MessageAgentModel.userEnd, MessageAutoModel.allsalehh, ref IsStart);
                }
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("发送【会员返利】短信报错：" + er.Message);
                this.IsStart = true;
            }
        }

        /// <summary>
        /// 会员礼券还有N天到期，自动发送短信提醒
        /// </summary>
        public override void vip_VoucherDaySend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;

                DataTable dtShiYounaSong = new DataTable();

                string vip_Refis = MessageAutoModel.gift_overdate;
                string[] Refis = vip_Refis.Split('/');
                if (Refis[0].ToString().Equals("1"))
                {
                    // The third field of gift_overdate is the template, and the care window
                    // strings go to the service unchanged.
                    sendMgService.vip_VoucherDaySend(MessageAutoModel.caretimestart, MessageAutoModel.caretimeend, Refis[2], MessageAutoModel.allsalehh, MessageAgentModel.userEnd);
                }
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("发送【会员礼券还有N天到期，自动发送短信提醒】短信报错：" + er.ToString());
                this.IsStart = true;
            }
        }

        /// <summary>
        /// 待发运营商信息(通用)
        /// </summary>
        public override void Timing_Clearance(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Drains the same waiting queue as SpecialInfo but only when SendType is "0",
                // sending through the shared sendMessage sender. A row is flagged only on success,
                // and a failed send leaves it queued with no log line.
                if (ProductModel.SendType == "0")
                {
                    DataTable tableSource = new DataTable();
                    tableSource = this.DataBll.GetWaitForSendFlow();
                    foreach (DataRow row in tableSource.Rows)
                    {
                        // rawurl is never filled in this handler and appears only, empty, in the
                        // error text.
                        string rawurl = "";
                        string mobile = row["mobile"].ToString();
                        string outStr = row["mess"].ToString();
                        decimal oID = (decimal)row["flow_id"];
                        try
                        {
                            string errMessage = string.Empty;
                            if (sendMessage.SendMessageByJxt(outStr, mobile, out errMessage))
                            {
                                this.DataBll.UpdateSendFlag(oID);
                            }
                        }
                        catch (Exception er)
                        {
                            ErrorLog.WriteErrorLog("发送【待发送短信】给运营商时报错，短信地址【" + rawurl + "】：" + er.Message);
                            // An exception for one row sets IsStart and the loop continues with
                            // the next row.
                            this.IsStart = true;
                        }
                    }
                }
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("发送【待发送短信】短信报错：" + er.Message);
                this.IsStart = true;
            }
        }
        #endregion

        /// <summary>
        /// 消息给决定者
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void SendMessageToDecisionMaker(object sender, ElapsedEventArgs e)
        {
            // Adds nothing to the base behaviour.
            base.SendMessageToDecisionMaker(sender, e);
        }

        /// <summary>
        /// 储值卡过期提醒
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void VipStoredExpireWarnSendMessage(object sender, ElapsedEventArgs e)
        {
            // The care window strings are parsed as times of today, as elsewhere. Outside the open
            // window the run stops before any database read.
            string startTime = MessageAutoModel.caretimestart;
            string endTime = MessageAutoModel.caretimeend;
            DateTime dateStart = Convert.ToDateTime(startTime);
            DateTime dateEnd = Convert.ToDateTime(endTime);
            DateTime dateNow = DateTime.Now;
            if (DateTime.Compare(dateStart, dateNow) >= 0 || DateTime.Compare(dateEnd, dateNow) <= 0)
                return;
            // stored_expire_warn is read as a system parameter and split by ResolveSysValue. Field
            // 0 is the switch, field 1 a number passed to FindStoredExpireWarnDay, and field 2 the
            // template.
            var sysValue = SIGfunc.GetMessSysParm("stored_expire_warn", string.Empty);
            if (string.IsNullOrEmpty(sysValue))
                return;
            var values = SIGfunc.ResolveSysValue(sysValue);
            if (values == null || values.Length < 1)
                return;
            // The switch must be on, and the days value must be positive. For example "1/0/..."
            // stops here.
            if (values[0] != "1" || SIGfunc.TryInt(values[1]) <= 0)
                return;
            // A missing or empty template stops the run.
            if (values.Length < 3 || string.IsNullOrEmpty(values[2]))
                return;
            //是否发送对应储值卡过期预警提醒
            var list = bllVipStored.FindStoredExpireWarnDay(SIGfunc.TryInt(values[1]));
            // With no records due, nothing is built, sent or written.
            if (list == null || list.Count <= 0)
                return;
            // Builds one transfer per record for the mode in GlobalVar.SendType, then sends every
            // record that has transfers, then writes back each outcome. Each call appends to
            // MessTransfers, so a record carries one transfer per run.
            AdjustVipStoredExpireWarn(list, values[2], GlobalVar.SendType);
            foreach (var item in list)
            {
                if (item.MessTransfers != null && item.MessTransfers.Count > 0)
                {
                    VipStoredExpireWarnSend(item);
                }
            }
            foreach (var item in list)
            {
                if (item.MessTransfers != null && item.MessTransfers.Count > 0)
                {
                    foreach (var info in item.MessTransfers)
                    {
                        // A new DataOfSqlServer is created for each transfer. A log entry is
                        // written for every transfer, whatever its status.
                        var dos = new DataOfSqlServer();
                        // Sended maps to message status "1" and NoneSend to "2". SendFail and any
                        // other status leave the message row unchanged.
                        if (info.SendStatus == CommonEnum.MessSendStatus.Sended)
                            dos.UpdateMess_t_vip_message(item.flow_id, "1", info.Message);
                        else if (info.SendStatus == CommonEnum.MessSendStatus.NoneSend)
                            dos.UpdateMess_t_vip_message(item.flow_id, "2", info.Message);
                        //记录日志
                        DataBll.InsertLog(info.Message, info.MessNo, string.Format("计次充值到期提醒:单据号：{0},发送状态：{1},发送方式：{2}", item.StoredSheetNo, EnumHelper.GetEnumDescription(info.SendStatus), EnumHelper.GetEnumDescription(info.ReceiveType)), item.VipFullName);
                    }
                }
            }
        }

        /// <summary>
        /// 储值卡过期提醒-发送短信
        /// </summary>
        /// <param name="item"></param>
        private void VipStoredExpireWarnSend(Model.StoredExpireWarn item)
        {
            // Sends the transfers of one record and records the outcome in each transfer's
            // SendStatus; the caller writes the outcome to the database afterwards.
            if (item.MessTransfers == null || item.MessTransfers.Count <= 0)
                return;
            string errMessage;
            foreach (var info in item.MessTransfers)
            {
                // Only transfers still in WaitSend are handled, so a transfer already marked is
                // not sent twice.
                if (info.SendStatus != CommonEnum.MessSendStatus.WaitSend)
                    continue;
                // A sheet that already has a sent reminder on this channel is marked NoneSend and
                // skipped.
                if (messageBll.CountByStoredSended(item.StoredSheetNo, info.ReceiveType) > 0)//已过滤
                {
                    info.SendStatus = CommonEnum.MessSendStatus.NoneSend;
                    continue;
                }
                // Sms and WebChatandSms both send an SMS to MessNo and set Sended or SendFail from
                // the result, and the gateway error text is dropped. A WebChat transfer matches no
                // branch and keeps its status.
                if (info.ReceiveType == CommonEnum.MessReceiveType.Sms)
                {
                    errMessage = string.Empty;
                    if (!sendMessage.SendMessageByJxt(info.Message, info.MessNo, out errMessage))
                        info.SendStatus = CommonEnum.MessSendStatus.SendFail;
                    else
                        info.SendStatus = CommonEnum.MessSendStatus.Sended;
                }
                else if (info.ReceiveType == CommonEnum.MessReceiveType.OnlyWebChat)
                {
                    // For OnlyWebChat, a card with an openid is marked NoneSend, so the later
                    // write-back stores "2". Without an openid it falls back to SMS when MessNo is
                    // non-empty, and is left as it was when MessNo is empty.
                    if (DataBll.IsOpenID(item.VipCardId))
                        info.SendStatus = CommonEnum.MessSendStatus.NoneSend;
                    else
                    {
                        if (string.IsNullOrEmpty(info.MessNo))//已过滤
                            continue;
                        errMessage = string.Empty;
                        if (!sendMessage.SendMessageByJxt(info.Message, info.MessNo, out errMessage))
                            info.SendStatus = CommonEnum.MessSendStatus.SendFail;
                        else
                            info.SendStatus = CommonEnum.MessSendStatus.Sended;
                    }
                }
                else if (info.ReceiveType == CommonEnum.MessReceiveType.WebChatandSms)
                {
                    errMessage = string.Empty;
                    if (!sendMessage.SendMessageByJxt(info.Message, info.MessNo, out errMessage))
                        info.SendStatus = CommonEnum.MessSendStatus.SendFail;
                    else
                        info.SendStatus = CommonEnum.MessSendStatus.Sended;
                }
            }
        }

        /// <summary>
        /// 组装储值卡过期提醒实体，并生成如何发送
        /// </summary>
        /// <param name="list"></param>
        /// <param name="message"></param>
        /// <param name="sendType"></param>
        private void AdjustVipStoredExpireWarn(List<Model.StoredExpireWarn> list, string message, string sendType = "0")
        {
            if (list == null || list.Count <= 0)
                return;
            foreach (var item in list)
            {
                // Mode "0" builds an Sms transfer and "1" a WebChat one. Mode "2" builds
                // OnlyWebChat or WebChatandSms depending on GlobalVar.OnlySendWx. Any other mode
                // adds nothing, so the record is skipped later.
                switch (sendType)
                {
                    case "0":
                        AdjustVipStoredExpireWarn(item, message, CommonEnum.MessReceiveType.Sms);
                        break;
                    case "1":
                        AdjustVipStoredExpireWarn(item, message, CommonEnum.MessReceiveType.WebChat);
                        break;
                    case "2":
                        if (GlobalVar.OnlySendWx)
                        {
                            AdjustVipStoredExpireWarn(item, message, CommonEnum.MessReceiveType.OnlyWebChat);
                        }
                        else
                        {
                            AdjustVipStoredExpireWarn(item, message, CommonEnum.MessReceiveType.WebChatandSms);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 组装储值卡过期提醒实体，并生成如何发送
        /// </summary>
        /// <param name="item"></param>
        /// <param name="message"></param>
        /// <param name="sendType"></param>
        private void AdjustVipStoredExpireWarn(Model.StoredExpireWarn item, string message, CommonEnum.MessReceiveType sendType)
        {
            // Creates the transfer list on first use, so each record can collect transfers across
            // calls.
            if (item.MessTransfers == null)
                item.MessTransfers = new List<Model.MessTransferContent>();
            Model.MessTransferContent info = new MessTransferContent
            {
                ReceiveType = sendType,
                OriginMessage = message
            };
            // Picks the address per channel: the mobile for Sms and WebChatandSms, the openid for
            // WebChat. For OnlyWebChat it uses the openid when the card has one, otherwise the
            // mobile if it is non-empty. A null mobile or openid becomes an empty string.
            switch (info.ReceiveType)
            {
                case CommonEnum.MessReceiveType.Sms: info.MessNo = item.VipMobbile ?? ""; break;
                case CommonEnum.MessReceiveType.WebChat: info.MessNo = item.VipOpenId ?? ""; break;
                case CommonEnum.MessReceiveType.OnlyWebChat:
                    // When the card has neither an openid nor a mobile, MessNo is not assigned
                    // here.
                    if (DataBll.IsOpenID(item.VipCardId))
                        info.MessNo = item.VipOpenId ?? "";
                    else if (!string.IsNullOrEmpty(item.VipMobbile))
                        info.MessNo = item.VipMobbile ?? ""; break;
                case CommonEnum.MessReceiveType.WebChatandSms: info.MessNo = item.VipMobbile ?? ""; break;
            }
            // The text is resolved before the transfer is added, so each transfer keeps its own
            // filled Message alongside OriginMessage.
            ResolveContent(item, info);
            item.MessTransfers.Add(info);
        }

        /// <summary>
        /// 解析计次储值卡提醒本文
        /// </summary>
        /// <param name="item"></param>
        /// <param name="info"></param>
        private void ResolveContent(Model.StoredExpireWarn item, Model.MessTransferContent info)
        {
            // SetParamtes fills the general placeholders using only the card id, with an empty
            // mobile and sheet. The stored-card name, the expiry time in yyyy/MM/dd HH:mm:ss form
            // (empty when none) and the sheet number are then replaced only where present.
            info.Message = DataBll.SetParamtes(info.OriginMessage, string.Empty, string.Empty, item.VipCardId, 0, "");
            if (info.Message.Contains(MessageLabel.StoredName.Field))
            {
                info.Message = info.Message.Replace(MessageLabel.StoredName.Field, item.StoredPlanName);
            }
            if (info.Message.Contains(MessageLabel.StoredExpireTime.Field))
            {
                info.Message = info.Message.Replace(MessageLabel.StoredExpireTime.Field, item.ExpireDate.HasValue ? item.ExpireDate.Value.ToString("yyyy/MM/dd HH:mm:ss") : "");
            }
            if (info.Message.Contains(MessageLabel.StoredSheetNo.Field))
            {
                info.Message = info.Message.Replace(MessageLabel.StoredSheetNo.Field, item.StoredSheetNo);
            }
        }

        /// <summary>
        /// 预约信息提醒-sendMgService
        /// </summary>
        public override void vip_AppointmentSend(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (MessageAgentModel == null)
                    return;
                if (!isSendTime())
                    return;
                // Two independent switches: vipapp_confirm sends with type "2" and vipapp_cancel
                // with type "3". Either can be on without the other, and both depend on isSendTime
                // passing.
                string vip_Refis = MessageAutoModel.vipapp_confirm;
                string[] Refis = vip_Refis.Split('/');
                if (Refis[0].ToString().Equals("1"))
                {
                    sendMgService.VipAppointmentSendMessage(1, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, type: "2", userEnd: MessageAgentModel.userEnd, isStart: ref IsStart);
                }
                vip_Refis = MessageAutoModel.vipapp_cancel;
                string[] Refis2 = vip_Refis.Split('/');
                if (Refis2[0].ToString().Equals("1"))
                {
                    sendMgService.VipAppointmentSendMessage(1, MessageAutoModel.saveStartSendTiem, MessageAutoModel.saveEndSendTiem, type: "3", userEnd: MessageAgentModel.userEnd, isStart: ref IsStart);
                }
            }
            catch (Exception er)
            {
                ErrorLog.WriteErrorLog("发送【预约】短信报错：" + er.Message);
                this.IsStart = true;
            }
        }
        /// <summary>
        /// Posts to the site's TestConnection API only in the ten minutes before one of the listed
        /// hours. A reply containing "Code" counts as success; otherwise a background task retries
        /// up to twice more.
        /// </summary>
        public override void HeartCheckInSiteManage(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Each hour is compared at minute 0, second 1. At 07:55 the target 08:00:01 falls
                // before now plus ten minutes, so the check runs; at 08:05 it does not.
                var hours = new[] { 0, 8, 10, 12, 16, 20 };
                var afterMinutes = 10;
                var now = DateTime.Now;
                var isCheck = false;
                foreach (var hour in hours)
                {
                    // Hours below 10 are padded with a leading zero so the built string parses,
                    // for example "08:00:01".
                    var sTime = Convert.ToDateTime(string.Format("{0} {1}:00:01", now.ToString("yyyy-MM-dd"), (hour < 10 ? "0" + hour : hour.ToString())));
                    // The same hour on the next day is also tested so hour 0 is caught before
                    // midnight: at 23:55 today's 00:00:01 has passed, but tomorrow's is five
                    // minutes away.
                    var eTime = Convert.ToDateTime(string.Format("{0} {1}:00:01", now.AddDays(1).ToString("yyyy-MM-dd"), (hour < 10 ? "0" + hour : hour.ToString())));
                    if ((now < sTime && now.AddMinutes(afterMinutes) > sTime) || (now < eTime && now.AddMinutes(afterMinutes) > eTime))
                    {
                        isCheck = true;
                        break;
                    }
                }
                if (!isCheck)
                    return;
                // SiteUrl is loaded from the website_domain system value when it is empty and kept
                // on ProductModel for later runs. With no domain at all the check is skipped.
                if (string.IsNullOrWhiteSpace(ProductModel.SiteUrl))
                {
                    var dos = new DataOfSqlServer();
                    ProductModel.SiteUrl = dos.GetSystemValue("website_domain", "");
                }
                if (string.IsNullOrWhiteSpace(ProductModel.SiteUrl))
                    return;
                string url = string.Format("{0}/api/eShopAPI/TestConnection", ProductModel.SiteUrl);
                var apiResult = WxMessageSend.Comm.SmartHttp.Post(url, null);
                // A logging failure is swallowed so it cannot stop the check.
                try
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine();
                    sb.Append($"{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}-{"HeartCheckInSiteManage"}:访问地址:{url},访问结果：{apiResult}");
                    sb.AppendLine();
                    sb.Append($"===================================================================");
                    ErrorLog.WriteOtherLog("TestConnection", sb.ToString());
                }
                catch { }
                // A non-blank reply containing "Code" ends the check; a blank reply or any other
                // reply starts the retries.
                if (!string.IsNullOrWhiteSpace(apiResult) && apiResult.Contains("Code"))
                    return;
                //失败，几秒后再次访问
                var tsk = new System.Threading.Tasks.Task(() =>
                {
                    // Tries twice more, stops at the first reply containing "Code", and sleeps ten
                    // seconds after each failed try, logging every attempt.
                    int tryCount = 2;
                    while (tryCount > 0)
                    {
                        var result = WxMessageSend.Comm.SmartHttp.Post(url, null);
                        try
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.AppendLine();
                            sb.Append($"{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}-{"HeartCheckInSiteManage"}:访问地址:{url},访问结果：{result}");
                            sb.AppendLine();
                            sb.Append($"===================================================================");
                            ErrorLog.WriteOtherLog("TestConnection", sb.ToString());
                        }
                        catch { }
                        if (!string.IsNullOrWhiteSpace(result) && result.Contains("Code"))
                            tryCount = 0;
                        else
                        {
                            tryCount--;
                            System.Threading.Thread.Sleep(10 * 1000);
                        }
                    }
                });
                // The task is started and not awaited, so the handler returns at once, and an
                // exception inside the task does not reach the catch below.
                tsk.Start();
            }
            catch
            {
                // Any other failure is logged as a fixed text without the exception details.
                ErrorLog.WriteOtherLog("TestConnection", "心跳检测失败");
            }
        }
    }
}
