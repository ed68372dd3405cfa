/*
 * Scans database rows for five automatic member-notification rules (low stored-card balance,
 * spending above an amount, counted-card consumption, deposit and pickup) and sends each
 * qualifying member an SMS or records a WeChat notice instead. Every public method reads a
 * DataTable through the shared DataOfSqlServer instance and fills the template for each row with
 * SetParamtes. It then picks a channel from Model.GlobalVar.SendType and OnlySendWx before calling
 * SendMessage.SendMessageByJxt. A delivered row is marked in the database and written to the send
 * log with InsertLog. Failures go to ErrorLog and are reported through the ref isStart flag, which
 * these methods only ever set to true and never reset.
 */
using System;
using System.Data;
using WxMessageSend.BLL.Comm;
using EVMETOR.AutoMess_SOLDABEX.Comm;

namespace EVMETOR.AutoMess_SOLDABEX.BLL
{
    /// <summary>
    /// 自动发送短信相关-共通
    /// </summary>
    public partial class BaseSendMessageService : IBaseSendMessageService
    {
        /// <summary>
        /// 数据库操作
        /// </summary>
        public DataOfSqlServer bllDataOfSqlServer;

        /// <summary>
        /// 发送短信
        /// </summary>
        public SendMessage sendMessage;

        /// <summary>
        /// Connection settings filled only by the ProductDataInfo constructor; the parameterless
        /// and callback constructors leave all five null.
        /// </summary>
        public string AppCode { get; set; }

        /// <summary>
        /// The values come from differently named ProductDataInfo members: ExampleName feeds
        /// ServerName, DBName feeds DataBase, Account feeds DbLogin and Password feeds DbPassword.
        /// </summary>
        public string ServerName { get; set; }

        public string DataBase { get; set; }

        public string DbLogin { get; set; }

        public string DbPassword { get; set; }

        /// <summary>
        /// Creates the database helper and the SMS sender used by every send method. The methods
        /// dereference both without null checks, so each constructor has to set them before any
        /// method runs.
        /// </summary>
        public BaseSendMessageService()
        {
            bllDataOfSqlServer = new DataOfSqlServer();
            sendMessage = new SendMessage();
        }

        /// <summary>
        /// Assigned only by the callback constructor below; the parameterless and ProductDataInfo
        /// constructors leave it null.
        /// </summary>
        public WxMessageSend.BLL.Comm.ErrorClass ErrorTimerCanllbak;
        /// <summary>
        /// Creates its own collaborators instead of chaining to the parameterless constructor, so
        /// any change to that constructor's setup has to be repeated here as well.
        /// </summary>
        public BaseSendMessageService(WxMessageSend.BLL.Comm.ErrorClass CallbackEvent)
        {
            bllDataOfSqlServer = new DataOfSqlServer();
            sendMessage = new SendMessage();
            this.ErrorTimerCanllbak = CallbackEvent;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so both collaborators exist before the
        /// connection settings are copied over from the product record.
        /// </summary>
        public BaseSendMessageService(Model.ProductDataInfo p) : this()
        {
            this.AppCode = p.AppCode;
            this.ServerName = p.ExampleName;
            this.DataBase = p.DBName;
            this.DbLogin = p.Account;
            this.DbPassword = p.Password;
        }

        /// <summary>
        /// 会员储值卡金额低于自动发送
        /// </summary>
        /// <param name="isOpenFlag">是否开启</param>
        /// <param name="lowerAmt">低于金额限制</param>
        /// <param name="sendContent">发送内容</param>
        /// <param name="userEnd">发送后缀</param>
        /// <param name="isStart">是否启用设置功能</param>
        public void VipStoredCardAmtLowerSendMessage(int isOpenFlag, int lowerAmt, string sendContent, string userEnd, ref bool isStart)
        {
            // The outer try catches failures from the query or from reading a row, such as Decrypt
            // throwing or a missing column. One such exception ends the loop, so the rows after it
            // are not processed in this call.
            try
            {
                // Only the value 1 enables the rule. Any other value makes the call do nothing and
                // leaves isStart untouched.
                if (isOpenFlag.Equals(1))
                {
                    // The query receives the threshold, but each row's balance is checked again
                    // below after decryption, so the returned rows are only candidates.
                    DataTable dt = bllDataOfSqlServer.GetVipSaveScore(lowerAmt);
                    for (int i = 0; i <= dt.Rows.Count - 1; i++)
                    {
                        Decimal residualAmt = 0;
                        // The stored balance is encrypted text. If the decrypted value does not
                        // parse, TryParse leaves residualAmt at 0, which then counts as below any
                        // positive lowerAmt.
                        Decimal.TryParse(EncryptAndDecrypt.Decrypt(dt.Rows[i]["residual_amt"].ToString()), out residualAmt);
                        // The decrypted amount is divided by 10000 and rounded to the nearest
                        // integer, with halves going to the even neighbour. For example, 1234567
                        // gives 123.4567 and then 123, while 25000 gives 2.5 and then 2.
                        int temp_residualAmt = Convert.ToInt32(residualAmt / 10000);

                        // The comparison is strict: with lowerAmt 200, a balance of 199 qualifies
                        // and a balance of exactly 200 does not.
                        if (temp_residualAmt < lowerAmt)
                        {
                            string mobile = dt.Rows[i]["mobile"].ToString();
                            string cardId = dt.Rows[i]["card_id"].ToString();
                            string flowId = dt.Rows[i]["flow_id"].ToString();
                            // Rows with a blank mobile are dropped before any channel is chosen.
                            // In this rule, even the WeChat path is only reached for members who
                            // have a mobile number.
                            if (mobile.Trim() != "")
                            {
                                // SetParamtes fills the template with this member's mobile and
                                // card, passing an empty flow number. An empty result skips the
                                // row without marking it.
                                string strContent = bllDataOfSqlServer.SetParamtes(sendContent, mobile, "", cardId, 0, "");
                                if (!String.IsNullOrEmpty(strContent))
                                {
                                    // This per-row try means an exception while sending or
                                    // updating is logged and sets isStart, and the loop then moves
                                    // on to the next member instead of ending the run.
                                    try
                                    {
                                        string strMsg = string.Empty;
                                        // SendType "0" means SMS only and "2" means mixed. Any
                                        // other value, including "1", sends nothing for this rule
                                        // and leaves the row unmarked.
                                        if (Model.GlobalVar.SendType == "0")
                                        {
                                            bool OK = sendMessage.SendMessageByJxt(strContent, mobile, out strMsg);
                                            if (OK)
                                            {
                                                // Status "1" is written only after the provider
                                                // accepts the SMS. The log entry gets userEnd
                                                // appended, while the text stored with the status
                                                // does not.
                                                bllDataOfSqlServer.UpdateMess_t_vip_message(flowId, "1", strContent);
                                                bllDataOfSqlServer.InsertLog(strContent + userEnd, mobile, "储值卡余额提醒自动发送", dt.Rows[i]["vip_name"].ToString(), cardId);
                                            }

                                            else
                                            {
                                                // A refused send leaves the row's status unchanged
                                                // and reports the failure to the caller through
                                                // isStart.
                                                ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信给运营商时报错：" + strMsg);
                                                isStart = true;
                                            }
                                        }
                                        else if (Model.GlobalVar.SendType == "2")
                                        {
                                            // With OnlySendWx true, a card that has an open ID is
                                            // marked with status "2" and gets no SMS. Only cards
                                            // without an open ID fall through to SMS.
                                            bool ispd = Model.GlobalVar.OnlySendWx;
                                            // 发送类型：先发微信，如无关注微信再发短信
                                            if (ispd == true)
                                            {
                                                if (bllDataOfSqlServer.IsOpenID(cardId))
                                                {
                                                    // Unlike the SMS paths, the WeChat path writes no
                                                    // send-log entry; continue skips the SMS attempt for
                                                    // this member.
                                                    bllDataOfSqlServer.UpdateMess_t_vip_message(flowId, "2", strContent);
                                                    continue;
                                                }
                                                if (string.IsNullOrEmpty(mobile))
                                                {
                                                    continue;
                                                }
                                                // 执行短信发送
                                                if (sendMessage.SendMessageByJxt(strContent, mobile, out strMsg))
                                                {
                                                    bllDataOfSqlServer.UpdateMess_t_vip_message(flowId, "1", strContent);
                                                    bllDataOfSqlServer.InsertLog(strContent + userEnd, mobile, "储值卡余额提醒自动发送", dt.Rows[i]["vip_name"].ToString(), cardId);
                                                }
                                                else
                                                {
                                                    ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信给运营商时报错：" + strMsg);
                                                    isStart = true;
                                                }
                                            }
                                            else
                                            {
                                                // With OnlySendWx false, mixed mode behaves like SMS
                                                // only: the open ID is never checked and rows
                                                // without a mobile stay unmarked.
                                                if (!string.IsNullOrEmpty(mobile)) // 发送短信消息
                                                {
                                                    if (sendMessage.SendMessageByJxt(strContent, mobile, out strMsg))
                                                    {
                                                        bllDataOfSqlServer.UpdateMess_t_vip_message(flowId, "1", strContent);
                                                        bllDataOfSqlServer.InsertLog(strContent + userEnd, mobile, "储值卡余额提醒自动发送", dt.Rows[i]["vip_name"].ToString(), cardId);
                                                    }
                                                    else
                                                    {
                                                        ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信给运营商时报错：" + strMsg);
                                                        isStart = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // The full exception text, including the stack trace, is
                                        // logged here, while isStart tells the caller at least one
                                        // member failed.
                                        ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信给运营商时报错：" + ex.ToString());
                                        isStart = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when the query or the per-row reading throws. The rows after the failing
                // one wait for a later call.
                ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信报错：" + ex.ToString());
                isStart = true;
            }
        }

        /// <summary>
        /// 会员消费满+消费时间限制自动发送
        /// </summary>
        /// <param name="isOpenFlag">是否开启</param>
        /// <param name="price">消费金额</param>
        /// <param name="sendContent">发送内容</param>
        /// <param name="saveStartSendTiem">消费开始时间</param>
        /// <param name="saveEndSendTiem">消费结束时间</param>
        /// <param name="vipSaleSingle">用1标记 此单 已成功发送</param>
        /// <param name="userEnd">发送后缀</param>
        /// <param name="isStart">是否启用设置功能</param>
        public void VipConsumeAmtAboveSendMessage(int isOpenFlag, int price, string sendContent, DateTime saveStartSendTiem,
                                                     DateTime saveEndSendTiem, bool vipSaleSingle, string userEnd, int allsalehh, ref bool isStart)
        {
            // This method has no per-row try. One exception while sending or marking any row ends
            // the loop and sets isStart through the outer catch.
            try
            {
                if (isOpenFlag.Equals(1))
                {
                    // The time window is passed as text from DateTime.ToString(), which follows
                    // the current culture's date format. The amount and allsalehh are handed to
                    // the query unchanged; no amount check is repeated here.
                    DataTable dt = bllDataOfSqlServer.GetObjpoAllListiShop4(price, saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), allsalehh);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string strMsg = string.Empty;
                        string mobile = dt.Rows[i]["mobile"].ToString();
                        string flowNo = dt.Rows[i]["flow_no"].ToString();
                        string cardId = dt.Rows[i]["card_id"].ToString();
                        // The content is built before the channel is chosen, with the sale's flow
                        // number included. It is built even for rows that end up being skipped.
                        string strContent = bllDataOfSqlServer.SetParamtes(sendContent, mobile, flowNo, cardId, 0, "");
                        if (Model.GlobalVar.SendType == "0")
                        {
                            // In SMS-only mode, both a non-blank mobile and non-empty content are
                            // required; otherwise the row is skipped and left unmarked.
                            if (mobile.Trim() != "" && !String.IsNullOrEmpty(strContent))
                            {
                                if (sendMessage.SendMessageByJxt(strContent, mobile, out strMsg))
                                {
                                    // This update takes the flow ID, the content, status "1" and
                                    // two empty strings. That is a different argument order from
                                    // UpdateMess_t_vip_message, which the balance rule uses.
                                    bllDataOfSqlServer.Updatemess_t_vip_message(dt.Rows[i]["flow_id"].ToString(), strContent, "1", "", "");
                                    bllDataOfSqlServer.InsertLog(strContent + userEnd, mobile, "会员消费满自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                }
                                else
                                {
                                    ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信给运营商时报错：" + strMsg);
                                    isStart = true;
                                }
                            }
                        }
                        else if (Model.GlobalVar.SendType == "2")
                        {
                            bool ispd = Model.GlobalVar.OnlySendWx;
                            // 发送类型：先发微信，如无关注微信再发短信
                            if (ispd == true)
                            {
                                // A card with an open ID is marked with status "2" and skipped for
                                // SMS. Other cards fall through to SMS if they have a mobile.
                                if (bllDataOfSqlServer.IsOpenID(cardId))
                                {
                                    bllDataOfSqlServer.Updatemess_t_vip_message(dt.Rows[i]["flow_id"].ToString(), strContent, "2", "", "");
                                    continue;
                                }
                                if (string.IsNullOrEmpty(mobile))
                                {
                                    continue;
                                }
                                // 执行短信发送
                                if (sendMessage.SendMessageByJxt(strContent, mobile, out strMsg))
                                {
                                    bllDataOfSqlServer.Updatemess_t_vip_message(dt.Rows[i]["flow_id"].ToString(), strContent, "1", "", "");
                                    bllDataOfSqlServer.InsertLog(strContent + userEnd, mobile, "会员消费满自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                }
                                else
                                {
                                    ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信给运营商时报错：" + strMsg);
                                    isStart = true;
                                }
                            }
                            else
                            {
                                // With OnlySendWx false, an SMS goes to any row with a mobile, and
                                // rows without one stay unmarked.
                                if (!string.IsNullOrEmpty(mobile)) // 发送短信消息
                                {
                                    if (sendMessage.SendMessageByJxt(strContent, mobile, out strMsg))
                                    {
                                        bllDataOfSqlServer.Updatemess_t_vip_message(dt.Rows[i]["flow_id"].ToString(), strContent, "1", "", "");
                                        bllDataOfSqlServer.InsertLog(strContent + userEnd, mobile, "会员消费满自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                    }
                                    else
                                    {
                                        ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信给运营商时报错：" + strMsg);
                                        isStart = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged here, so the stack trace of the failure is not kept.
                ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信报错：" + ex.Message);
                isStart = true;
            }
        }

        /// <summary>
        /// 会员计次消费X次以上
        /// </summary>
        /// <param name="isOpenFlag">是否开启</param>
        /// <param name="consumeNum">消费次数限制</param>
        /// <param name="sendContent">发送内容</param>
        /// <param name="saveStartSendTiem">消费开始时间限制</param>
        /// <param name="saveEndSendTiem">消费结束时间限制</param>
        /// <param name="isStart">是否启用设置功能</param>
        public void VipTimeConsumeNumAboveSendMessage(int isOpenFlag, int consumeNum, string sendContent, DateTime saveStartSendTiem,
                                                         DateTime saveEndSendTiem, string userEnd, int allsalehh, ref bool isStart)
        {
            // The outer try covers the query, the column reads, the oper_date conversion, the
            // sent-check and template resolution. An exception in any of these ends the run for
            // the remaining rows.
            try
            {
                if (isOpenFlag.Equals(1))
                {
                    // consumeNum, the window text and allsalehh are handed straight to the query.
                    // The method itself does no count check on the returned rows.
                    DataTable dt = bllDataOfSqlServer.GetObjpoAllListijici(consumeNum, saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), allsalehh);
                    // The original template is kept so every row starts from the same text.
                    string scopy = sendContent;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        sendContent = scopy;
                        // 手机号，流水号，流水ID，储值卡卡号
                        string mobile = dt.Rows[i]["mobile"].ToString(); string flowId = dt.Rows[i]["flow_id"].ToString();
                        // Both the flow ID (used for the breakpoint) and the flow number (used in
                        // the content and grant record) are read per row. The oper_date conversion
                        // below runs outside the per-row try, so a null or non-date value ends the
                        // run.
                        string flowNo = dt.Rows[i]["flow_no"].ToString(); string cardId = dt.Rows[i]["card_id"].ToString();
                        // 店代码
                        string consumBranchno = dt.Rows[i]["consum_branch_no"].ToString();
                        // 转换之后的短信内容
                        string strContent = bllDataOfSqlServer.SetParamtes(sendContent, mobile, flowNo, cardId, 0, "");
                        // 操作时间  针对 #sale_data 一些参数的转换
                        DateTime TimeOperDate = Convert.ToDateTime(dt.Rows[i]["oper_date"]);
                        // 检查是否已经发送过短信
                        if (bllDataOfSqlServer.GetjiciGrantFromMess(cardId, flowNo, TimeOperDate))
                        {
                            // 转换消费日期
                            strContent = strContent.Replace("#sale_date", TimeOperDate.ToString("yyyy-MM-dd HH:mm:ss"));
                            // Only rows that pass GetjiciGrantFromMess reach here. Each success
                            // path below writes a grant record with the same card, flow number and
                            // operation date that the check received. Both #sale_date and the
                            // expiry date use the yyyy-MM-dd HH:mm:ss format.
                            strContent = VipTimeConsumeNumAboveTemplateResolve(strContent, dt.Rows[i]);
                            // Exceptions in this per-row try are logged and set isStart, and the
                            // loop continues. A refused SMS in this rule is only logged and leaves
                            // isStart unchanged, so the caller sees no failure unless an exception
                            // occurs.
                            try
                            {
                                string strMsg = string.Empty;
                                // This rule has three modes: "0" is SMS only, "1" records WeChat
                                // only for cards with an open ID, and "2" is mixed.
                                if (Model.GlobalVar.SendType == "0")
                                {
                                    // Empty content skips the row before any send, so the row gets
                                    // no grant record and no breakpoint.
                                    if (string.IsNullOrEmpty(strContent))
                                    {
                                        continue;
                                    }
                                    if (mobile.Trim() != "")
                                    {
                                        // 执行短信发送
                                        if (sendMessage.SendMessageByJxt(strContent, mobile, out strMsg))
                                        {
                                            // In SMS-only mode the send flag comes from
                                            // Model.GlobalVar.Send_flag_wx, whereas the mixed-mode
                                            // SMS paths pass the literals "2" or "0".
                                            bllDataOfSqlServer.Eshop5InsertNewjiciGrant(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_no"].ToString(), Convert.ToDateTime(dt.Rows[i]["oper_date"]),
                                                 strContent, Model.GlobalVar.Send_flag_wx, consumBranchno, "计次消费");
                                            // After the grant record, the processed flow ID is
                                            // stored under the stored-saleflow table name with
                                            // this rule's label and "0". The send-log entry is
                                            // written last.
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_stored_saleflow", flowId, "会员计次消费X次以上", "0");

                                            // 发送信息保存
                                            bllDataOfSqlServer.InsertLog(strContent + userEnd, mobile, "会员计次消费满自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                        }
                                        else
                                        {
                                            // No isStart change here; the row simply stays without
                                            // a grant record.
                                            ErrorLog.WriteErrorLog("发送【会员计次消费X次以上】短信给运营商时报错：" + strMsg);
                                        }
                                    }
                                }
                                else if (Model.GlobalVar.SendType == "1")
                                {
                                    // 判断微信是否关注  如果关注只发微信
                                    if (bllDataOfSqlServer.IsOpenID(cardId))
                                    {
                                        // A card with an open ID gets a WeChat grant and a
                                        // breakpoint, with no SMS and no log entry. A card without
                                        // one is left unrecorded in this mode.
                                        bllDataOfSqlServer.Eshop5InsertNewjiciGrantWX(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_no"].ToString(), Convert.ToDateTime(dt.Rows[i]["oper_date"]),
                                            strContent, consumBranchno, "计次消费");
                                        bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_stored_saleflow", flowId, "会员计次消费X次以上", "0");
                                    }
                                }
                                else if (Model.GlobalVar.SendType == "2")
                                {
                                    bool ispd = Model.GlobalVar.OnlySendWx;
                                    // 发送类型：先发微信，如无关注微信再发短信
                                    if (ispd == true)
                                    {
                                        // 判断微信是否关注
                                        if (bllDataOfSqlServer.IsOpenID(cardId))
                                        {
                                            // This is the same WeChat recording as SendType "1";
                                            // continue then skips the SMS attempt for this row.
                                            bllDataOfSqlServer.Eshop5InsertNewjiciGrantWX(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_no"].ToString(), Convert.ToDateTime(dt.Rows[i]["oper_date"]),
                                                strContent, consumBranchno, "计次消费");
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_stored_saleflow", flowId, "会员计次消费X次以上", "0");
                                            continue;
                                        }
                                        // A card with neither an open ID nor a mobile is skipped
                                        // and left unrecorded.
                                        if (string.IsNullOrEmpty(mobile))
                                        {
                                            continue;
                                        }
                                        // 执行短信发送
                                        if (sendMessage.SendMessageByJxt(strContent, mobile, out strMsg))
                                        {
                                            // Send flag "2" records an SMS sent in mixed mode with
                                            // OnlySendWx true.
                                            bllDataOfSqlServer.Eshop5InsertNewjiciGrant(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_no"].ToString(), Convert.ToDateTime(dt.Rows[i]["oper_date"]),
                                                strContent, "2", consumBranchno, "计次消费");
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_stored_saleflow", flowId, "会员计次消费X次以上", "0");

                                            // 发送信息保存
                                            bllDataOfSqlServer.InsertLog(strContent + userEnd, mobile, "会员计次消费满自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                        }
                                        else
                                        {
                                            ErrorLog.WriteErrorLog("发送【会员计次消费X次以上】短信给运营商时报错：" + strMsg);
                                        }
                                    }
                                    else
                                    {
                                        // With OnlySendWx false, the priority is reversed: an SMS
                                        // goes out when a mobile exists, and a WeChat record is
                                        // made only when the mobile is empty and the card has an
                                        // open ID.
                                        if (!string.IsNullOrEmpty(mobile)) // 发送短信消息
                                        {
                                            if (sendMessage.SendMessageByJxt(strContent, mobile, out strMsg))
                                            {
                                                // Send flag "0" records an SMS sent in mixed mode
                                                // with OnlySendWx false.
                                                bllDataOfSqlServer.Eshop5InsertNewjiciGrant(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_no"].ToString(), Convert.ToDateTime(dt.Rows[i]["oper_date"]),
                                                strContent, "0", consumBranchno, "计次消费");
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_stored_saleflow", flowId, "会员计次消费X次以上", "0");

                                                // 发送信息保存
                                                bllDataOfSqlServer.InsertLog(strContent + userEnd, mobile, "会员计次消费满自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【会员计次消费X次以上】短信给运营商时报错：" + strMsg);
                                            }
                                        }
                                        else if (bllDataOfSqlServer.IsOpenID(cardId))
                                        {
                                            // Reached only for rows with an empty mobile whose
                                            // card has an open ID.
                                            bllDataOfSqlServer.Eshop5InsertNewjiciGrantWX(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_no"].ToString(), Convert.ToDateTime(dt.Rows[i]["oper_date"]),
                                                strContent, "计次消费", "");
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_stored_saleflow", flowId, "会员计次消费X次以上", "0");
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Only ex.Message is logged, without the stack trace.
                                ErrorLog.WriteErrorLog("发送【会员计次消费X次以上】短信报错：" + ex.Message);
                                isStart = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-row try. Rows after the failing one are not
                // processed in this call.
                ErrorLog.WriteErrorLog("发送【会员计次消费X次以上】短信报错：" + ex.Message);
                isStart = true;
            }
        }

        // 计次消费短信自动发送-（微信，短信通用模板）

        private string VipTimeConsumeNumAboveTemplateResolve(string content, DataRow row)
        {
            // 排除一下参数不存在的情况
            if (row == null || string.IsNullOrWhiteSpace(content))
            {
                // A null row, or content that is null, empty or whitespace, is returned as it is
                // without any replacement.
                return content;
            }

            // row["expire_date"] throws ArgumentException if the query result has no such column.
            // Because the caller resolves templates outside its per-row try, that exception ends
            // the caller's run.
            DateTime? expire_date = SIGfunc.TryDateTime(row["expire_date"]);

            // 转换储值有效期
            content = content.Replace(Model.MessageLabel.StoredExpireTime.Field,
                          expire_date != null ? ((DateTime)expire_date).ToString("yyyy-MM-dd HH:mm:ss") : ""); // 值为记次卡有效期
            // string.Replace throws when the search text is null or empty, so each MessageLabel
            // Field used here must be non-empty. Placeholders missing from the text are simply
            // left alone, and every occurrence of a present one is replaced.
            content = content.Replace(Model.MessageLabel.StoredName.Field, SIGfunc.TryStr(row["server_name"]));     // 值为卡类型
            content = content.Replace(Model.MessageLabel.StoredSheetNo.Field, SIGfunc.TryStr(row["flow_no"]));      // 值为记次金额
            
            // 转换门店名称
            content = content.Replace("#branch_name", SIGfunc.TryStr(row["consum_branch_name"]));
            // Returns the content after all four replacements; this is the final text the caller
            // sends or records.
            return content;
        }

        /// <summary>
        /// 寄存短信自动发送
        /// </summary>
        /// <param name="isOpenFlag">是否开启</param>
        /// <param name="sendContent">发送内容</param>
        /// <param name="isStart">是否启用设置功能</param>
        public void VipDepositSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem,
                                             DateTime saveEndSendTiem, string userEnd, int allsalehh, ref bool isStart)
        {
            // The outer try also covers the branch-code truncation and date conversion, which run
            // before the per-row try.
            try
            {
                if (isOpenFlag.Equals(1))
                {
                    // The same window text and allsalehh arguments are used as in the other rules,
                    // with no amount or count filter.
                    DataTable dt = bllDataOfSqlServer.GetCardJcList(saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), allsalehh);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string mobile = dt.Rows[i]["mobile"].ToString();
                        string flowNo = dt.Rows[i]["flow_no"].ToString();
                        string flowId = dt.Rows[i]["flow_id"].ToString();
                        // This rule uses card_no for the content, the open-ID checks and the
                        // grants, but the send-log entries read card_id.
                        string card_no = dt.Rows[i]["card_no"].ToString();
                        string strContent = bllDataOfSqlServer.SetParamtes(sendContent, mobile, flowNo, card_no, 0, "");
                        DateTime opdate = Convert.ToDateTime(dt.Rows[i]["oper_date"]);
                        string branch_no = dt.Rows[i]["branch_no"].ToString();
                        if (!string.IsNullOrEmpty(branch_no))
                        {
                            // Keeps the first four characters, so "0001005" becomes "0001". A
                            // non-empty value shorter than four characters throws
                            // ArgumentOutOfRangeException outside the per-row try and ends the
                            // run.
                            branch_no = branch_no.Substring(0, 4);
                        }
                        // The true argument selects the deposit case. The pickup rule passes false
                        // to this same check and to Eshop5InsertNewjcqhGrant.
                        if (bllDataOfSqlServer.GetjcqhGrantFromMess(card_no, flowNo, opdate, true))
                        {
                            try
                            {
                                string strMsg = string.Empty;
                                // "0" is SMS only, "1" records WeChat, and "2" is mixed. Empty
                                // content is checked only in SMS-only mode here.
                                if (Model.GlobalVar.SendType == "0")
                                {
                                    if (string.IsNullOrEmpty(strContent))
                                    {
                                        continue;
                                    }
                                    if (mobile.Trim() != "")
                                    {
                                        if (sendMessage.SendMessageByJxt(strContent, mobile, out strMsg))
                                        {
                                            // On SMS-only success, the two string flags after the
                                            // deposit flag are "1","2". The WeChat paths pass
                                            // "2","0", and the mixed SMS paths pass "1","2" or
                                            // "1","0".
                                            bllDataOfSqlServer.Eshop5InsertNewjcqhGrant(dt.Rows[i]["card_no"].ToString(), dt.Rows[i]["flow_no"].ToString(), opdate, branch_no, true,
                                                             "1", "2", strContent);
                                            // The breakpoint is stored under the luggage table
                                            // with "0" as the last argument. The pickup rule uses
                                            // "1" for the same table.
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_tend_luggage_info", flowId, "寄存短信自动发送", "0");
                                            bllDataOfSqlServer.InsertLog(strContent + userEnd, mobile, "寄存短信自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                        }
                                        else
                                        {
                                            ErrorLog.WriteErrorLog("发送【寄存】短信给运营商时报错：" + strMsg);
                                            isStart = true;
                                        }
                                    }
                                }
                                else if (Model.GlobalVar.SendType == "1")
                                {
                                    // In this mode the grant is recorded without an open-ID check
                                    // and without sending anything. Every row that passes the
                                    // check therefore gets a WeChat record and a breakpoint.
                                    bllDataOfSqlServer.Eshop5InsertNewjcqhGrant(dt.Rows[i]["card_no"].ToString(), dt.Rows[i]["flow_no"].ToString(), opdate, branch_no, true,
                                                               "2", "0", strContent);
                                    bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_tend_luggage_info", flowId, "寄存短信自动发送", "0");
                                   
                                }
                                else if (Model.GlobalVar.SendType == "2")
                                {
                                    bool ispd = Model.GlobalVar.OnlySendWx;
                                    // 发送类型：先发微信，如无关注微信再发短信
                                    if (ispd == true)
                                    {
                                        // 判断微信是否关注
                                        if (bllDataOfSqlServer.IsOpenID(dt.Rows[i]["card_no"].ToString()))
                                        {
                                            // A followed card gets a WeChat grant and breakpoint
                                            // with no SMS and no log entry; continue skips the SMS
                                            // below.
                                            bllDataOfSqlServer.Eshop5InsertNewjcqhGrant(dt.Rows[i]["card_no"].ToString(), dt.Rows[i]["flow_no"].ToString(), opdate, branch_no, true,
                                                                   "2", "0", strContent);
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_tend_luggage_info", flowId, "寄存短信自动发送", "0");
                                            continue;
                                        }
                                        // 执行短信发送
                                        if (sendMessage.SendMessageByJxt(strContent, mobile, out strMsg))
                                        {
                                            // SMS success in this branch records the flags
                                            // "1","2", the same as SMS-only mode.
                                            bllDataOfSqlServer.Eshop5InsertNewjcqhGrant(dt.Rows[i]["card_no"].ToString(), dt.Rows[i]["flow_no"].ToString(), opdate, branch_no, true,
                                                                   "1", "2", strContent);
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_tend_luggage_info", flowId, "寄存短信自动发送", "0");
                                            bllDataOfSqlServer.InsertLog(strContent + userEnd, mobile, "寄存短信自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                        }
                                        else
                                        {
                                            ErrorLog.WriteErrorLog("发送【寄存】短信给运营商时报错：" + strMsg);
                                            isStart = true;
                                        }
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(mobile)) // 发送短信消息
                                        {
                                            if (sendMessage.SendMessageByJxt(strContent, mobile, out strMsg))
                                            {
                                                // With OnlySendWx false, an SMS grant uses "1","0"
                                                // instead of "1","2".
                                                bllDataOfSqlServer.Eshop5InsertNewjcqhGrant(dt.Rows[i]["card_no"].ToString(), dt.Rows[i]["flow_no"].ToString(), opdate, branch_no, true,
                                                                      "1", "0", strContent);
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_tend_luggage_info", flowId, "寄存短信自动发送", "0");
                                                bllDataOfSqlServer.InsertLog(strContent + userEnd, mobile, "寄存短信自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【寄存】短信给运营商时报错：" + strMsg);
                                                isStart = true;
                                            }
                                        }
                                        else if (bllDataOfSqlServer.IsOpenID(dt.Rows[i]["card_no"].ToString()))
                                        {
                                            // Only reached when the mobile is empty. A card with
                                            // an open ID then gets a WeChat record; any other card
                                            // stays unrecorded.
                                            bllDataOfSqlServer.Eshop5InsertNewjcqhGrant(dt.Rows[i]["card_no"].ToString(), dt.Rows[i]["flow_no"].ToString(), opdate, branch_no, true,
                                                                  "2", "0", strContent);
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_tend_luggage_info", flowId, "寄存短信自动发送", "0");
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // The inner catch logs the full exception text and lets the loop
                                // continue with the next row.
                                ErrorLog.WriteErrorLog("发送【寄存】短信给运营商时报错：" + ex.ToString());
                                isStart = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The outer catch logs only the message, and the remaining rows are skipped.
                ErrorLog.WriteErrorLog("发送【寄存】短信给运营商时报错：" + ex.Message);
                isStart = true;
            }
        }

        /// <summary>
        /// 取货短信自动发送
        /// </summary>
        /// <param name="isOpenFlag">是否开启</param>
        /// <param name="sendContent">发送内容</param>
        /// <param name="isStart">是否启用设置功能</param>
        public void VipPickupSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem,
                                            DateTime saveEndSendTiem, string userEnd, int allsalehh, ref bool isStart)
        {
            // The pickup rule mirrors the deposit rule but passes false as the deposit flag and
            // "1" to the breakpoint.
            try
            {
                if (isOpenFlag.Equals(1))
                {
                    DataTable dt = bllDataOfSqlServer.GetCardQhList(saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), allsalehh);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string mobile = dt.Rows[i]["mobile"].ToString();
                        string flowNo = dt.Rows[i]["flow_no"].ToString();
                        string flowId = dt.Rows[i]["flow_id"].ToString();
                        string card_no = dt.Rows[i]["card_no"].ToString();
                        string strContent = bllDataOfSqlServer.SetParamtes(sendContent, mobile, flowNo, card_no, 0, "");
                        // Empty content skips the row before the date, branch and grant checks, in
                        // every send mode.
                        if (!string.IsNullOrEmpty(strContent))
                        {
                            // oper_date and the branch code are read outside the per-row try. A
                            // bad date or a non-empty branch shorter than four characters ends the
                            // run through the outer catch.
                            DateTime opdate = Convert.ToDateTime(dt.Rows[i]["oper_date"]);
                            string branch_no = dt.Rows[i]["branch_no"].ToString();
                            if (!string.IsNullOrEmpty(branch_no))
                            {
                                branch_no = branch_no.Substring(0, 4);
                            }
                            // false selects the pickup case, both in this check and in the grant
                            // inserts below.
                            if (bllDataOfSqlServer.GetjcqhGrantFromMess(card_no, flowNo, opdate, false))
                            {
                                try
                                {
                                    string strMsg = string.Empty;
                                    if (Model.GlobalVar.SendType == "0")
                                    {
                                        if (mobile.Trim() != "")
                                        {
                                            if (sendMessage.SendMessageByJxt(strContent, mobile, out strMsg))
                                            {
                                                bllDataOfSqlServer.Eshop5InsertNewjcqhGrant(dt.Rows[i]["card_no"].ToString(), dt.Rows[i]["flow_no"].ToString(), opdate, branch_no, false,
                                                                 "1", "2", strContent);
                                                // The breakpoint's last argument "1" separates
                                                // pickup from deposit's "0" on the same luggage
                                                // table.
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_tend_luggage_info", flowId, "取货短信自动发送", "1");
                                                bllDataOfSqlServer.InsertLog(strContent + userEnd, mobile, "取货短信自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【取货】短信给运营商时报错：" + strMsg);
                                                isStart = true;
                                            }
                                        }
                                    }
                                    else if (Model.GlobalVar.SendType == "1")
                                    {
                                        // Recorded without an open-ID check or any send, as in the
                                        // deposit rule.
                                        bllDataOfSqlServer.Eshop5InsertNewjcqhGrant(dt.Rows[i]["card_no"].ToString(), dt.Rows[i]["flow_no"].ToString(), opdate, branch_no, false,
                                                                  "2", "0", strContent);
                                        bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_tend_luggage_info", flowId, "取货短信自动发送", "1");
                                     
                                    }
                                    else if (Model.GlobalVar.SendType == "2")
                                    {
                                        bool ispd = Model.GlobalVar.OnlySendWx;
                                        // 发送类型：先发微信，如无关注微信再发短信
                                        if (ispd == true)
                                        {
                                            // 判断微信是否关注
                                            if (bllDataOfSqlServer.IsOpenID(dt.Rows[i]["card_no"].ToString()))
                                            {
                                                // A followed card gets a WeChat grant with flags
                                                // "2","0" and no SMS; continue moves to the next
                                                // row.
                                                bllDataOfSqlServer.Eshop5InsertNewjcqhGrant(dt.Rows[i]["card_no"].ToString(), dt.Rows[i]["flow_no"].ToString(), opdate, branch_no, false,
                                                                       "2", "0", strContent);
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_tend_luggage_info", flowId, "取货短信自动发送", "1");
                                                continue;
                                            }
                                            // A card with neither an open ID nor a mobile is
                                            // skipped and left unrecorded.
                                            if (string.IsNullOrEmpty(mobile))
                                            {
                                                continue;
                                            }
                                            // 执行短信发送
                                            if (sendMessage.SendMessageByJxt(strContent, mobile, out strMsg))
                                            {
                                                // SMS success in mixed mode with OnlySendWx true
                                                // records the flags "1","2".
                                                bllDataOfSqlServer.Eshop5InsertNewjcqhGrant(dt.Rows[i]["card_no"].ToString(), dt.Rows[i]["flow_no"].ToString(), opdate, branch_no, false,
                                                                       "1", "2", strContent);
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_tend_luggage_info", flowId, "取货短信自动发送", "1");
                                                bllDataOfSqlServer.InsertLog(strContent + userEnd, mobile, "取货短信自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【取货】短信给运营商时报错：" + strMsg);
                                                isStart = true;
                                            }
                                        }
                                        else
                                        {
                                            if (!string.IsNullOrEmpty(mobile)) // 发送短信消息
                                            {
                                                if (sendMessage.SendMessageByJxt(strContent, mobile, out strMsg))
                                                {
                                                    // With OnlySendWx false, SMS success records
                                                    // "1","0".
                                                    bllDataOfSqlServer.Eshop5InsertNewjcqhGrant(dt.Rows[i]["card_no"].ToString(), dt.Rows[i]["flow_no"].ToString(), opdate, branch_no, false,
                                                                       "1", "0", strContent);
                                                    bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_tend_luggage_info", flowId, "取货短信自动发送", "1");
                                                    bllDataOfSqlServer.InsertLog(strContent + userEnd, mobile, "取货短信自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                                }
                                                else
                                                {
                                                    ErrorLog.WriteErrorLog("发送【取货】短信给运营商时报错：" + strMsg);
                                                    isStart = true;
                                                }
                                            }
                                            else if (bllDataOfSqlServer.IsOpenID(dt.Rows[i]["card_no"].ToString()))
                                            {
                                                // Reached only when the mobile is empty and the card
                                                // has an open ID.
                                                bllDataOfSqlServer.Eshop5InsertNewjcqhGrant(dt.Rows[i]["card_no"].ToString(), dt.Rows[i]["flow_no"].ToString(), opdate, branch_no, false,
                                                                      "2", "0", strContent);
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_tend_luggage_info", flowId, "取货短信自动发送", "1");
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Logs the full exception, sets isStart, and continues with
                                    // the next row.
                                    ErrorLog.WriteErrorLog("发送【取货】短信给运营商时报错：" + ex.ToString());
                                    isStart = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches query and pre-check failures; the rows after the failing one are not
                // processed in this call.
                ErrorLog.WriteErrorLog("发送【取货】短信给运营商时报错：" + ex.ToString());
                isStart = true;
            }
        }
    }
}
