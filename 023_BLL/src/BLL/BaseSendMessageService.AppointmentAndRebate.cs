/*
 * Sends member notices by pulling candidate rows for a time window from bllDataOfSqlServer and
 * routing each row by GlobalVar.SendType and GlobalVar.OnlySendWx, either to SMS through
 * sendMessage.SendMessageByJxt or to a WeChat official-account record. The notices are appointment
 * reminders, rebate notices, upgrade notices, item usage instructions, and stored-value or points
 * gift notices. Appointment rows carry ready text in their mess column; the other kinds fill a
 * template through SetParamtes. A successful SMS is followed by a status or record update and an
 * InsertLog entry; none of the WeChat routes call the SMS sender or InsertLog. Upgrade and gift
 * rows are also marked as handled through Putmess_t_sys_breakpoint. Most per-row failures are
 * logged and the loop moves on, and only the appointment method sets the caller's ref isStart
 * flag.
 */
using EVMETOR.AutoMess_SOLDABEX.Model;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using EVMETOR.AutoMess_SOLDABEX.Comm;

namespace EVMETOR.AutoMess_SOLDABEX.BLL
{
    /// <summary>
    /// 发送短信通用实体类
    /// </summary>
    public partial class BaseSendMessageService :IBaseSendMessageService
    {

        /// <summary>
        /// 会员预约消息发送
        /// </summary>
        /// <param name="isOpenFlag">是否启用预约消息发送功能</param>
        /// <param name="saveStartSendTiem">开始时间</param>
        /// <param name="saveEndSendTiem">结束时间</param>
        /// <param name="userEnd">短信尾缀</param>
        /// <param name="isStart">异常发生时置为true</param>
        public void VipAppointmentSendMessage(int isOpenFlag, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string type,
                  string userEnd, ref bool isStart)
        {
            // This outer try guards the query and the column reads. A failure there, such as a
            // missing column in one row, ends the whole pass and sets isStart, while send failures
            // are caught per row further in.
            try
            {
                #region 发送预约短信

                // The feature runs only when the flag is exactly 1. Any other value, such as 0 or
                // 2, returns without querying anything.
                if (isOpenFlag.Equals(1))
                {
                    // Both window bounds are passed as DateTime.ToString() output, so their text
                    // follows the current culture's date format. Each returned row must supply
                    // mobile, flow_no, card_id, mess, flow_id and vip_name, because they are read
                    // by name below.
                    DataTable dtMarking = bllDataOfSqlServer.GetObjpoAllListAppointment(saveStartSendTiem.ToString(), saveEndSendTiem.ToString());
                    for (int k = 0; k < dtMarking.Rows.Count; k++)
                    {
                        string mobile = dtMarking.Rows[k]["mobile"].ToString();//手机号码
                        string flow_no = dtMarking.Rows[k]["flow_no"].ToString();//单据号
                        string card_id = dtMarking.Rows[k]["card_id"].ToString();//会员卡号
                        // The text to send comes ready-made from the row's mess column rather than
                        // from a template. A database NULL reads as DBNull, whose ToString is
                        // empty, so such rows are skipped by the check below.
                        string sendContent = dtMarking.Rows[k]["mess"].ToString();
                        if (!string.IsNullOrEmpty(sendContent))
                        {
                            // The per-row try means an exception while sending to one member is
                            // logged and sets isStart, and the loop still continues with the next
                            // row.
                            try
                            {
                                //发消息
                                string strErr = string.Empty;

                                // SendType "0" sends by SMS directly and SendType "2" chooses
                                // between WeChat and SMS. For any other value, "1" included, this
                                // method neither sends nor updates the row.
                                if (GlobalVar.SendType == "0")
                                {
                                    // A mobile made only of spaces counts as blank here because of
                                    // the Trim. The continue skips to the next row without logging
                                    // anything.
                                    if (mobile.Trim() == "")
                                    {
                                        continue;
                                    }
                                    // SendMessageByJxt reports success as its return value and
                                    // hands back error text through strErr. The status update and
                                    // log run only on success, so a failed send leaves the row
                                    // untouched by this method.
                                    if (sendMessage.SendMessageByJxt(sendContent, mobile, out strErr))
                                    {
                                        // This branch marks the row through UpdateStatus1, keyed
                                        // by card_id and flow_id, whereas the SendType "2"
                                        // branches use Updatemess_t_vip_message keyed by flow_id
                                        // alone.
                                        bllDataOfSqlServer.UpdateStatus1(dtMarking.Rows[k]["card_id"].ToString(), dtMarking.Rows[k]["flow_id"].ToString(), sendContent);
                                        //写日志,扣费
                                        bllDataOfSqlServer.InsertLog((sendContent + userEnd).ToString(), mobile, "预约信息发送", dtMarking.Rows[k]["vip_name"].ToString(), dtMarking.Rows[k]["card_id"].ToString());
                                    }
                                    else
                                    {
                                        //写到文件里1
                                        ErrorLog.WriteErrorLog("发送预约短信时报错：" + strErr);
                                    }
                                }
                                else if (GlobalVar.SendType == "2")
                                {
                                    // With OnlySendWx on, a member who has an open id gets the
                                    // WeChat route. Everyone else falls back to SMS.
                                    if (GlobalVar.OnlySendWx)//开启微信公众号时，将消息发送至微信公众号，仅发公众号消息
                                    {
                                        // IsOpenID is looked up by card_id. When it returns true,
                                        // the row is recorded with status "2" and no SMS is sent
                                        // or charged.
                                        if (bllDataOfSqlServer.IsOpenID(card_id))
                                        {
                                            //此处该预约信息状态不管新老，都发送公众消息
                                            bllDataOfSqlServer.Updatemess_t_vip_message(dtMarking.Rows[k]["flow_id"].ToString(), sendContent, "2", "", "");
                                        }
                                        else//客户没有关注微信公众号
                                        {
                                            // This test uses IsNullOrEmpty without Trim, so unlike
                                            // the SendType "0" branch, a mobile of only spaces
                                            // passes and is handed to the sender.
                                            if (!string.IsNullOrEmpty(mobile))
                                            {
                                                // This is the SMS fallback for members without an
                                                // open id. On success, the log entry gets the
                                                // userEnd suffix appended to the sent text.
                                                if (sendMessage.SendMessageByJxt(sendContent, mobile, out strErr))
                                                {
                                                    // The fallback SMS passes "1" and "2" as the status
                                                    // arguments, while the plain SMS path below passes
                                                    // "1" and "". Keep these values apart if the status
                                                    // handling changes.
                                                    bllDataOfSqlServer.Updatemess_t_vip_message(dtMarking.Rows[k]["flow_id"].ToString(), sendContent, "1", "2", "");
                                                    //写日志,扣费
                                                    bllDataOfSqlServer.InsertLog((sendContent + userEnd).ToString(), mobile, "预约信息发送", dtMarking.Rows[k]["vip_name"].ToString(), dtMarking.Rows[k]["card_id"].ToString());
                                                }
                                                else
                                                {
                                                    // The failure text from the sender is written to the
                                                    // error log before the flag is raised.
                                                    ErrorLog.WriteErrorLog("发送预约短信时报错：" + strErr);
                                                    // Only this fallback failure and the two catch
                                                    // blocks set isStart. A failed SMS in the other two
                                                    // SMS paths is just logged.
                                                    isStart = true;
                                                }
                                            }
                                        }
                                    }
                                    else//没有开启微信公众号开关，发送至手机
                                    {
                                        // With OnlySendWx off, a non-empty mobile goes straight to
                                        // SMS, and a member with no mobile is silently skipped.
                                        if (!string.IsNullOrEmpty(mobile))
                                        {
                                            // The status update and the charged log entry follow
                                            // only a successful send. The log text is the message
                                            // plus userEnd, e.g. "Your visit is at 3pm" + userEnd.
                                            if (sendMessage.SendMessageByJxt(sendContent, mobile, out strErr))
                                            {
                                                // This marks the row by flow_id with status "1" and
                                                // empty extra arguments, the same values the rebate
                                                // SMS paths use.
                                                bllDataOfSqlServer.Updatemess_t_vip_message(dtMarking.Rows[k]["flow_id"].ToString(), sendContent, "1", "", "");
                                                //写日志,扣费
                                                bllDataOfSqlServer.InsertLog((sendContent + userEnd).ToString(), mobile, "预约信息发送", dtMarking.Rows[k]["vip_name"].ToString(), dtMarking.Rows[k]["card_id"].ToString());
                                            }
                                            else
                                            {
                                                // In this path a send failure is logged without
                                                // raising isStart.
                                                ErrorLog.WriteErrorLog("发送预约短信时报错：" + strErr);
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception sendExce)
                            {
                                //写到文件里1
                                ErrorLog.WriteErrorLog("发送预约短信时报错：" + sendExce.Message);
                                // An exception from one row's send is recorded and raises isStart,
                                // and the loop then moves to the next row.
                                isStart = true;
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception err)
            {
                //写到文件里1
                ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信报错：" + err.Message);
                // This catches what escapes the per-row try, such as a failed query or a missing
                // column. The pass ends there and isStart is set.
                isStart = true;
            }
        }

        /// <summary>
        /// 会员返利短信发送
        /// </summary>
        /// <param name="isOpenFlag">是否开启会员返利提醒</param>
        /// <param name="sendContent">发送内容</param>
        /// <param name="userEnd">扣费短信尾缀</param>
        public void vip_RevaluationRebateSend(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem,
                                    string userEnd, int allsalehh, ref bool isStart)
        {
            // This method never assigns isStart. Every failure is only written to the error log.
            try
            {
                #region 发送会员返利短信提醒到运营商

                // Only a flag value of 1 turns the rebate notice on. allsalehh is passed to the
                // query unchanged.
                if (isOpenFlag.Equals(1))
                {
                    // The rows must supply mobile, flow_no, card_id, mess, oper_date, flow_id and
                    // vip_name.
                    DataTable dtMarking = bllDataOfSqlServer.GetObjpoAllListfanli(saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), allsalehh);
                    //遍历 批量发送会员返利短信
                    for (int k = 0; k < dtMarking.Rows.Count; k++)
                    {
                        string mobile = dtMarking.Rows[k]["mobile"].ToString();
                        // Blank mobiles, including ones made only of spaces, are skipped before
                        // any template or duplicate work is done.
                        if (mobile.Trim() == "")
                        {
                            continue;
                        }
                        string flow_no = dtMarking.Rows[k]["flow_no"].ToString();
                        string card_id = dtMarking.Rows[k]["card_id"].ToString();
                        // The row's mess value is only used for the duplicate check below. The
                        // text actually sent is built from the sendContent template.
                        string sms_message = dtMarking.Rows[k]["mess"].ToString();

                        // SetParamtes fills the template with this row's mobile, flow_no and
                        // card_id. An empty or null result skips the row, so a template that
                        // yields nothing sends nothing.
                        string sendCont = bllDataOfSqlServer.SetParamtes(sendContent, mobile,
                            flow_no, card_id, 0, "");
                        if (!string.IsNullOrEmpty(sendCont))
                        {
                            // Convert.ToDateTime throws on a DBNull oper_date. Because that
                            // happens outside the per-row try, the outer catch would end the whole
                            // pass.
                            DateTime oper_date = Convert.ToDateTime(dtMarking.Rows[k]["oper_date"]);

                            //判断是否要插入会员返利t_vip_message,已插入过返利短信的不插
                            if (bllDataOfSqlServer.GetfanliGrantFromMess(card_id, flow_no, oper_date, sms_message))
                            {
                                // This is reached only when GetfanliGrantFromMess, keyed by
                                // card_id, flow_no, oper_date and the stored mess text, returns
                                // true. A false result skips the row entirely.
                                try
                                {
                                    string sendResult = string.Empty;

                                    // In SMS-only mode, the status update and the charged log both
                                    // depend on the send succeeding.
                                    if (GlobalVar.SendType == "0")//仅发送短信服务
                                    {
                                        // sendResult carries the sender's error text, which is
                                        // logged in the else branch.
                                        if (sendMessage.SendMessageByJxt(sendCont, mobile, out sendResult))
                                        {
                                            bllDataOfSqlServer.Updatemess_t_vip_message(dtMarking.Rows[k]["flow_id"].ToString(), sendCont, "1", "", "");
                                            //写日志,扣费
                                            bllDataOfSqlServer.InsertLog((sendCont + userEnd).ToString(), mobile, "会员返利自动发送", dtMarking.Rows[k]["vip_name"].ToString(), dtMarking.Rows[k]["card_id"].ToString());
                                        }
                                        else
                                        {
                                            // On a failed send the row's status is left alone, so
                                            // nothing marks it as sent.
                                            ErrorLog.WriteErrorLog("发送【会员返利】短信给运营商时报错：" + sendResult);
                                        }
                                    }
                                    else if (GlobalVar.SendType == "1")//仅发送微信推送服务
                                    {
                                        // In WeChat-only mode, the row is recorded with status "2"
                                        // without contacting the SMS sender or writing a charge
                                        // log.
                                        bllDataOfSqlServer.Updatemess_t_vip_message(dtMarking.Rows[k]["flow_id"].ToString(), sendCont, "2", "", "");
                                    }
                                    else if (GlobalVar.SendType == "2")//优先发送微信推送服务，没有微信服务时，发送短信
                                    {
                                        // This is the same open-id split as in the appointment
                                        // method. Members with an open id get status "2", and the
                                        // rest fall back to SMS.
                                        if (GlobalVar.OnlySendWx)//开启微信公众号时，将消息发送至微信公众号
                                        {
                                            // The open-id check is made per row, with one IsOpenID
                                            // call for each card_id.
                                            if (bllDataOfSqlServer.IsOpenID(card_id))
                                            {
                                                bllDataOfSqlServer.Updatemess_t_vip_message(dtMarking.Rows[k]["flow_id"].ToString(), sendCont, "2", "", "");
                                            }
                                            else//客户没有关注微信公众号，需要发送到手机
                                            {
                                                // The SMS fallback for members without an open id
                                                // follows. On success, the log text is the sent
                                                // message plus userEnd.
                                                if (!string.IsNullOrEmpty(mobile))
                                                {
                                                    // The send result decides whether the status update
                                                    // and log follow or an error is logged.
                                                    if (sendMessage.SendMessageByJxt(sendCont, mobile, out sendResult))
                                                    {
                                                        // Here the fallback SMS passes "1" with empty extra
                                                        // arguments, unlike the appointment fallback, which
                                                        // passes "1" and "2".
                                                        bllDataOfSqlServer.Updatemess_t_vip_message(dtMarking.Rows[k]["flow_id"].ToString(), sendCont, "1", "", "");
                                                        //写日志,扣费
                                                        bllDataOfSqlServer.InsertLog((sendCont + userEnd).ToString(), mobile, "会员返利自动发送", dtMarking.Rows[k]["vip_name"].ToString(), dtMarking.Rows[k]["card_id"].ToString());
                                                    }
                                                    else
                                                    {
                                                        // The sender's error text is logged and the loop
                                                        // continues with the next row.
                                                        ErrorLog.WriteErrorLog("发送【会员返利】短信给运营商时报错：" + sendResult);
                                                    }
                                                }
                                            }
                                        }
                                        else//没有开启微信公众号开关，发送到手机
                                        {
                                            // With OnlySendWx off, every row that reaches this
                                            // point is sent by SMS.
                                            if (!string.IsNullOrEmpty(mobile))
                                            {
                                                // Success leads to a status update and a charged log
                                                // entry; failure leads only to an error-log entry.
                                                if (sendMessage.SendMessageByJxt(sendCont, mobile, out sendResult))
                                                {
                                                    // The status update is keyed by the row's flow_id
                                                    // with status "1".
                                                    bllDataOfSqlServer.Updatemess_t_vip_message(dtMarking.Rows[k]["flow_id"].ToString(), sendCont, "1", "", "");
                                                    //写日志,扣费
                                                    bllDataOfSqlServer.InsertLog((sendCont + userEnd).ToString(), mobile, "会员返利自动发送", dtMarking.Rows[k]["vip_name"].ToString(), dtMarking.Rows[k]["card_id"].ToString());
                                                }
                                                else
                                                {
                                                    // A failed send here is logged under the same rebate
                                                    // error prefix as the other branches.
                                                    ErrorLog.WriteErrorLog("发送【会员返利】短信给运营商时报错：" + sendResult);
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception eee)
                                {
                                    // Only the exception message is logged here, not the stack
                                    // trace, and the loop goes on to the next row.
                                    ErrorLog.WriteErrorLog("发送【会员返利】短信给运营商时报错：" + eee.Message);
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception err)
            {
                // Failures outside the per-row try, such as the query or an oper_date conversion,
                // stop the remaining rows and are only logged.
                ErrorLog.WriteErrorLog("发送【会员返利】短信给运营商时报错：" + err.Message);
            }
        }

        /// <summary>
        /// 会员升级提醒
        /// </summary>
        /// <param name="isOpenFlag">是否开启会员升级提醒</param>
        /// <param name="sendContent">发送内容</param>
        public void vip_UpgradeSend(int isOpenFlag, string sendContent,string caretimestart,string caretimeend, string userEnd, int allsalehh, ref bool isStart)
        {
            // The outer catch is empty, so any exception outside the per-row try ends the pass
            // without a trace.
            try
            {
                #region 发送会员升级提醒到运营商

                // Only a flag value of 1 enables upgrade notices.
                if (isOpenFlag.Equals(1))
                {
                    string startTime = caretimestart;//开始时间
                    string endTime = caretimeend;//结束时间

                    // caretimestart and caretimeend are parsed as DateTime values. A time-only
                    // string such as "08:00" parses to today at that time.
                    DateTime dt1 = Convert.ToDateTime(startTime);
                    DateTime dt2 = Convert.ToDateTime(endTime);
                    DateTime dt3 = System.DateTime.Now;
                    
                    // The window is exclusive at both ends. With a start of "08:00" and an end of
                    // "20:00", a run at 07:30 or at exactly 20:00 returns early, and a run at
                    // 12:00 goes on.
                    if (DateTime.Compare(dt1, dt3) >= 0 || DateTime.Compare(dt2, dt3) <= 0)//不在发送时间内
                    {
                        return;
                    }

                    string hmsFormat="yyyy-MM-dd";

                    string sendDbStartTime = DateTime.Now.ToString(hmsFormat);
                    string sendDbEndTime = DateTime.Now.ToString(hmsFormat);
                    DateTime sendTimeStart = Convert.ToDateTime(sendDbStartTime + " " + caretimestart);
                    DateTime sendTimeEnd = Convert.ToDateTime(sendDbEndTime + " " + caretimeend);

                    // The query receives the raw caretimestart and caretimeend strings, not the
                    // parsed DateTime values.
                    DataTable dtMarking = bllDataOfSqlServer.GetVipUpgradeList(caretimestart, caretimeend, allsalehh);

                    for (int k = 0; k < dtMarking.Rows.Count; k++)
                    {
                        string mobile = dtMarking.Rows[k]["mobile"].ToString();
                        string flow_id = dtMarking.Rows[k]["flow_id"].ToString();

                        // Rows whose mobile is blank after trimming are skipped for every
                        // SendType, WeChat-only included.
                        if (mobile.Trim() == "")
                        {
                            continue;
                        }
                        string card_id = dtMarking.Rows[k]["card_id"].ToString();
                        // The template gets an empty flow_no here, so any placeholder for it is
                        // filled with nothing.
                        string sendCont = bllDataOfSqlServer.SetParamtes(sendContent, mobile,
                            "", card_id, 0, "");
                        if (!string.IsNullOrEmpty(sendCont))
                        {
                            // oper_date is read outside the per-row try, so a DBNull value here
                            // ends the pass through the empty outer catch.
                            DateTime oper_date = Convert.ToDateTime(dtMarking.Rows[k]["oper_date"]);
                            //判断是否要插入会员升级提醒,已插入过升级提醒的不插
                            if (bllDataOfSqlServer.GetVipUpgradeGrantFromMess(card_id, oper_date))
                            {
                                // This is reached only when GetVipUpgradeGrantFromMess(card_id,
                                // oper_date) returns true, which is the guard against recording
                                // the same upgrade twice.
                                try
                                {
                                    string sendResult = string.Empty;
                                    // Each successful route makes the same three writes in order:
                                    // an InsertNewVipUpgrade record, a breakpoint on
                                    // t_rm_vipupgrade_record for this flow_id, and, for SMS only,
                                    // the charged log. They are separate calls, so an exception
                                    // partway through leaves the earlier writes in place. SendType
                                    // "1" writes the record with "0" and the breakpoint, but sends
                                    // no SMS.
                                    if (GlobalVar.SendType == "0")//仅发送短信服务
                                    {
                                        // In SMS-only mode, the record is written with "2" as its
                                        // fourth argument, and only after a successful send.
                                        if (sendMessage.SendMessageByJxt(sendCont, mobile, out sendResult))
                                        {
                                            //记录会员升级消息
                                            bllDataOfSqlServer.InsertNewVipUpgrade(dtMarking.Rows[k]["card_id"].ToString(),
                                                dtMarking.Rows[k]["branch_no"].ToString(), oper_date, "2", sendCont);

                                            //写记录到断点表，下次不用处理此次记录
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flow_id, "会员升级", "0");

                                            //写日志,扣费
                                            bllDataOfSqlServer.InsertLog((sendCont + userEnd).ToString(), mobile, "会员升级自动发送", dtMarking.Rows[k]["vip_name"].ToString(), dtMarking.Rows[k]["card_id"].ToString());
                                        }
                                        else
                                        {
                                            // A failed send writes no record and no breakpoint.
                                            ErrorLog.WriteErrorLog("发送【会员升级】短信给运营商时报错：" + sendResult);
                                        }
                                    }
                                    else if (GlobalVar.SendType == "1")//仅发送微信推送服务
                                    {

                                        //发送会员升级消息至微信公众号
                                        bllDataOfSqlServer.InsertNewVipUpgrade(dtMarking.Rows[k]["card_id"].ToString(),
                                            dtMarking.Rows[k]["branch_no"].ToString(), oper_date, "0", sendCont);

                                        //写记录到断点表，下次不用处理此次记录
                                        bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flow_id, "会员升级", "0");
                                    }
                                    else if (GlobalVar.SendType == "2")//优先发送微信推送服务，没有微信服务时，发送短信
                                    {
                                        // With OnlySendWx on, members with an open id get a record
                                        // with "0" and a breakpoint. Everyone else goes to SMS.
                                        if (GlobalVar.OnlySendWx)//开启微信公众号时，将消息发送至微信公众号
                                        {
                                            // The WeChat route writes the same record and
                                            // breakpoint as SendType "1", with no log entry.
                                            if (bllDataOfSqlServer.IsOpenID(card_id))
                                            {
                                                //发送会员升级消息至微信公众号
                                                bllDataOfSqlServer.InsertNewVipUpgrade(dtMarking.Rows[k]["card_id"].ToString(),
                                                    dtMarking.Rows[k]["branch_no"].ToString(), oper_date, "0", sendCont);

                                                //写记录到断点表，下次不用处理此次记录
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flow_id, "会员升级", "0");
                                            }
                                            else//客户没有关注微信公众号，需要发送到手机
                                            {
                                                if (!string.IsNullOrEmpty(mobile))
                                                {
                                                    // A successful fallback SMS records the upgrade with
                                                    // "2", as the SMS-only mode does.
                                                    if (sendMessage.SendMessageByJxt(sendCont, mobile, out sendResult))
                                                    {
                                                        //记录会员升级消息
                                                        bllDataOfSqlServer.InsertNewVipUpgrade(dtMarking.Rows[k]["card_id"].ToString(),
                                                            dtMarking.Rows[k]["branch_no"].ToString(), oper_date, "2", sendCont);

                                                        //写记录到断点表，下次不用处理此次记录
                                                        bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flow_id, "会员升级", "0");

                                                        //写日志,扣费
                                                        bllDataOfSqlServer.InsertLog((sendCont + userEnd).ToString(), mobile, "会员升级自动发送", dtMarking.Rows[k]["vip_name"].ToString(), dtMarking.Rows[k]["card_id"].ToString());
                                                    }
                                                    else
                                                    {
                                                        // The failure leaves neither a record nor a
                                                        // breakpoint for this flow_id.
                                                        ErrorLog.WriteErrorLog("发送【会员升级】短信给运营商时报错：" + sendResult);
                                                    }
                                                }
                                            }
                                        }
                                        else//没有开启微信公众号开关
                                        {
                                            //如果电话号码不为空，发短信到手机
                                            if (!string.IsNullOrEmpty(mobile))
                                            {
                                                // With OnlySendWx off, a successful SMS records the
                                                // upgrade with "0", not the "2" used by the other
                                                // SMS paths.
                                                if (sendMessage.SendMessageByJxt(sendCont, mobile, out sendResult))
                                                {
                                                    //记录会员升级消息
                                                    bllDataOfSqlServer.InsertNewVipUpgrade(dtMarking.Rows[k]["card_id"].ToString(),
                                                        dtMarking.Rows[k]["branch_no"].ToString(), oper_date, "0", sendCont);

                                                    //写记录到断点表，下次不用处理此次记录
                                                    bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flow_id, "会员升级", "0");

                                                    //写日志,扣费
                                                    bllDataOfSqlServer.InsertLog((sendCont + userEnd).ToString(), mobile, "会员升级自动发送", dtMarking.Rows[k]["vip_name"].ToString(), dtMarking.Rows[k]["card_id"].ToString());
                                                }
                                                else
                                                {
                                                    // Failed sends are logged with the sender's result
                                                    // text.
                                                    ErrorLog.WriteErrorLog("发送【会员升级】短信给运营商时报错：" + sendResult);
                                                }
                                            }
                                            else//发送至微信公众号
                                            {
                                                if (bllDataOfSqlServer.IsOpenID(card_id))
                                                {
                                                    //发送会员升级消息至微信公众号
                                                    bllDataOfSqlServer.InsertNewVipUpgrade(dtMarking.Rows[k]["card_id"].ToString(),
                                                        dtMarking.Rows[k]["branch_no"].ToString(), oper_date, "0", sendCont);

                                                    //写记录到断点表，下次不用处理此次记录
                                                    bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flow_id, "会员升级", "0");
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception eee)
                                {
                                    // The full exception text, stack trace included, is logged,
                                    // and the loop continues with the next row.
                                    ErrorLog.WriteErrorLog("发送【会员升级】短信给运营商时报错：" + eee.ToString());
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 给客户发送商品使用时间期限说明
        /// </summary>
        public void vip_sendMessageToCustomerPartVipItemInstructions(string saveStartSendTiem, string saveEndSendTiem, int allsalehh, string Sendcontent)
        {
            // This method has no on/off flag and no outer try. An exception from the query, a
            // column read or the template step propagates to the caller.
            DataTable dtMarking = bllDataOfSqlServer.GetVipConsumeItemInstructions(saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), allsalehh);
            // This fixed text is the category for both InsertLog and WriteOtherLog below. This
            // method passes no userEnd suffix to InsertLog.
            string sendMessageBy = "会员买单后自动发送商品使用说明短信提醒";
            for (int k = 0; k < dtMarking.Rows.Count; k++)
            {
                //会员手机号码
                string mobile = dtMarking.Rows[k]["mobile"].ToString();
                //短信返回结果
                string sendResult = string.Empty;
                //消息ID
                string flow_id = dtMarking.Rows[k]["flow_id"].ToString();
                //会员卡号
                string card_id = dtMarking.Rows[k]["card_id"].ToString();
                //会员名称
                string vip_name = dtMarking.Rows[k]["vip_name"].ToString();
                //商品名称
                string SendItemName = dtMarking.Rows[k]["item_name"].ToString().Trim();
                //商品说明
                string SendItemTiem = dtMarking.Rows[k]["item_instructions"].ToString().Trim();
                //消息内容
                string sendCont = bllDataOfSqlServer.SetParamtes(Sendcontent, mobile,
                               "", card_id, 0, "");
                // The placeholders are replaced after SetParamtes, using the trimmed item_name and
                // item_instructions columns. For example, "Use #item_name within
                // #item_instructions" with "Facial" and "30 days" becomes "Use Facial within 30
                // days".
                sendCont = sendCont.Replace("#item_name", SendItemName);
                sendCont = sendCont.Replace("#item_instructions", SendItemTiem);
                //开始发送消息
                try
                {
                    // The blank-mobile check sits inside this branch, so in SendType "1" a row
                    // with no mobile is still marked for WeChat.
                    if (GlobalVar.SendType == "0")//仅发送短信服务
                    {
                        if (mobile.Trim() == "")
                        {
                            continue;
                        }
                        // A successful send is followed by a status update with "1" and a log
                        // entry. A failure goes only to WriteOtherLog.
                        bool IsSendSMG = sendMessage.SendMessageByJxt(sendCont, mobile, out sendResult);
                        if (IsSendSMG)
                        {
                            //发送成功后修改消息发送状态
                            bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, sendCont, "1", "", "");
                            //记录短信发送日志信息
                            bllDataOfSqlServer.InsertLog(sendCont.ToString(), mobile, sendMessageBy, vip_name, card_id);
                        }
                        else
                        {
                            // Failures here go to WriteOtherLog under the category text, not to
                            // WriteErrorLog as in the other methods.
                            ErrorLog.WriteOtherLog(sendMessageBy, sendResult);
                        }
                    }
                    else if (GlobalVar.SendType == "1")//仅发送微信推送服务
                    {
                        //修改消息发送状态
                        bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, sendCont, "2", "", "");
                    }
                    else if (GlobalVar.SendType == "2")//优先发送微信推送服务，没有微信服务时，发送短信
                    {
                        // Members with an open id are marked with status "2". The rest take the
                        // SMS route.
                        if (GlobalVar.OnlySendWx)//开启微信公众号时，将消息发送至微信公众号
                        {
                            // IsOpenID is keyed by card_id, as in the other methods.
                            if (bllDataOfSqlServer.IsOpenID(card_id))
                            {
                                //修改消息发送状态
                                bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, sendCont, "2", "", "");
                            }
                            else//客户没有关注微信公众号，需要发送到手机
                            {
                                // Unlike the SendType "0" check, this test does not trim, so a
                                // mobile of only spaces is handed to the sender.
                                if (string.IsNullOrEmpty(mobile))
                                {
                                    continue;
                                }
                                // The send result decides between the status update with log and
                                // the other-log entry.
                                bool IsSendSMG = sendMessage.SendMessageByJxt(sendCont, mobile, out sendResult);
                                if (IsSendSMG)
                                {
                                    //发送成功后修改消息发送状态
                                    bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, sendCont, "1", "", "");
                                    //记录短信发送日志信息
                                    bllDataOfSqlServer.InsertLog(sendCont.ToString(), mobile, sendMessageBy, vip_name, card_id);
                                }
                                else
                                {
                                    // The sender's result text is written under the category.
                                    ErrorLog.WriteOtherLog(sendMessageBy, sendResult);
                                }
                            }
                        }
                        else//没有开启微信公众号开关
                        {
                            // With OnlySendWx off, rows without a mobile are left as they are and
                            // nothing is logged.
                            if (!string.IsNullOrEmpty(mobile))
                            {
                                // The same success and failure handling as the SMS-only branch
                                // applies here.
                                bool IsSendSMG = sendMessage.SendMessageByJxt(sendCont, mobile, out sendResult);
                                if (IsSendSMG)
                                {
                                    //发送成功后修改消息发送状态
                                    bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, sendCont, "1", "", "");
                                    //记录短信发送日志信息
                                    bllDataOfSqlServer.InsertLog(sendCont.ToString(), mobile, sendMessageBy, vip_name, card_id);
                                }
                                else
                                {
                                    // A failed send is recorded with WriteOtherLog only.
                                    ErrorLog.WriteOtherLog(sendMessageBy, sendResult);
                                }
                            }
                        }
                    }
                }
                catch (Exception eee)
                {
                    // Only the stack trace is logged, not the exception message. The loop then
                    // continues.
                    ErrorLog.WriteOtherLog(sendMessageBy, eee.StackTrace);
                }
            }
        }


        /// <summary>
        /// 会员储值赠送短信方法
        /// </summary>
        public void vip_MarkingGivemoney(string saveStartSendTiem, string saveEndSendTiem, string sendContent, int allsalehh, string userEnd)
        {
            #region 发送营销短信赠送储值信息
            // The outer catch is empty, so a failed query or a bad row outside the per-row try
            // ends the pass with nothing logged.
            try
            {
                // The rows must supply sav_flow_id, acc_flow_id, mobile, card_id, consum_amt,
                // acc_num and vip_name.
                DataTable dtMarking = bllDataOfSqlServer.GetMarkingSendDataList(saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), allsalehh);
                for (int k = 0; k < dtMarking.Rows.Count; k++)
                {
                    // A database NULL comes back as DBNull.Value rather than null, and its
                    // ToString is empty, so a missing id becomes "" either way. Each id that is
                    // non-empty drives its own status update and breakpoint below.
                    string savflow_id = dtMarking.Rows[k]["sav_flow_id"] == null ? "" : dtMarking.Rows[k]["sav_flow_id"].ToString();//储值流水号
                    string accflow_id = dtMarking.Rows[k]["acc_flow_id"] == null ? "" : dtMarking.Rows[k]["acc_flow_id"].ToString();//充积分流水号
                    string mobile = dtMarking.Rows[k]["mobile"].ToString();//手机号码
                    string card_id = dtMarking.Rows[k]["card_id"].ToString();//会员卡号
                    // decimal.Parse throws on an empty or non-numeric string, using the current
                    // culture. A NULL amount or points value therefore ends the whole pass through
                    // the empty outer catch.
                    decimal sav_amt = decimal.Parse(dtMarking.Rows[k]["consum_amt"].ToString());//短信赠送储值
                    decimal acc_num = decimal.Parse(dtMarking.Rows[k]["acc_num"].ToString());//短信赠送积分
                    // The template is filled first. An empty or null result skips the row.
                    string sendContCreatWxMarking = bllDataOfSqlServer.SetParamtes(sendContent, mobile,
                        "", card_id, 0, "");
                    if (!string.IsNullOrEmpty(sendContCreatWxMarking))
                    {
                        // The amounts are formatted with two decimals, so a consum_amt of 50
                        // appears as "50.00" and an acc_num of 200 appears as "200.00".
                        if (sendContCreatWxMarking.Contains("#market_send_amt"))
                        {
                            sendContCreatWxMarking = sendContCreatWxMarking.Replace("#market_send_amt", sav_amt.ToString("f2"));
                        }
                        if (sendContCreatWxMarking.Contains("#market_send_point"))
                        {
                            sendContCreatWxMarking = sendContCreatWxMarking.Replace("#market_send_point", acc_num.ToString("f2"));
                        }
                        // The per-row try logs send and database failures with the full exception
                        // text and continues with the next row.
                        try
                        {
                            //发消息
                            string sendResult = string.Empty;

                            // In SMS-only mode, blank-after-trim mobiles are skipped and the send
                            // must succeed before anything is written.
                            if (GlobalVar.SendType == "0")//仅发送短信服务
                            {
                                // The continue skips this row with no log entry.
                                if (mobile.Trim() == "")
                                {
                                    continue;
                                }
                                // After a successful send, each non-empty flow id gets its status
                                // update and breakpoint on t_rm_vip_savelist or t_rm_vip_acclist.
                                // After that come the marking record and the charged log.
                                if (sendMessage.SendMessageByJxt(sendContCreatWxMarking, mobile, out sendResult))
                                {
                                    if (!string.IsNullOrEmpty(savflow_id))
                                    {
                                        // The third argument evaluates to false in this branch and
                                        // to true in the SendType "2" branches, because it
                                        // compares SendType with "2".
                                        bllDataOfSqlServer.Eshop5UpdateStatus2(dtMarking.Rows[k]["card_id"].ToString(), savflow_id, GlobalVar.SendType == "2");
                                        //写记录到断点表，下次不用处理此次记录
                                        bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_savelist", savflow_id, "营销赠送金额，积分", "0");
                                    }
                                    if (!string.IsNullOrEmpty(accflow_id))
                                    {
                                        bllDataOfSqlServer.Eshop5UpdateStatus3(dtMarking.Rows[k]["card_id"].ToString(), accflow_id, GlobalVar.SendType == "2");
                                        //写记录到断点表，下次不用处理此次记录
                                        bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_acclist", accflow_id, "营销赠送金额，积分", "0");
                                    }
                                    // The marking record is written even when savflow_id is empty,
                                    // with "1" and "2" as its status arguments.
                                    bllDataOfSqlServer.Eshop5InsertNewMarking(card_id, savflow_id, sav_amt.ToString(), "1", "2", sendContCreatWxMarking);
                                    //写日志,扣费
                                    bllDataOfSqlServer.InsertLog((sendContCreatWxMarking + userEnd).ToString(), mobile, "营销送积分/储值自动发送", dtMarking.Rows[k]["vip_name"].ToString(), dtMarking.Rows[k]["card_id"].ToString());
                                }
                                else
                                {
                                    // A failed send leaves no status update, breakpoint or marking
                                    // record.
                                    ErrorLog.WriteErrorLog("发送【营销送积分/储值】短信给运营商时报错：" + sendResult);
                                }
                            }
                            else if (GlobalVar.SendType == "1")//仅发送微信推送服务
                            {
                                //写短信消息流水表 2表示微信
                                
                                bllDataOfSqlServer.Eshop5InsertNewMarking(card_id, savflow_id, sav_amt.ToString(), "2", "0", sendContCreatWxMarking);

                                // In WeChat-only mode, a marking record with "2" and "0" is
                                // written first, then the breakpoints. The status update calls and
                                // the charge log are not made.
                                if (!string.IsNullOrEmpty(savflow_id))
                                {
                                    //写记录到断点表，下次不用处理此次记录
                                    bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_savelist", savflow_id, "营销赠送金额，积分", "0");
                                }
                                if (!string.IsNullOrEmpty(accflow_id))
                                {
                                    //写记录到断点表，下次不用处理此次记录
                                    bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_acclist", accflow_id, "营销赠送金额，积分", "0");
                                }                            
                            }
                            else if (GlobalVar.SendType == "2")//优先发送微信推送服务，没有微信服务时，发送短信
                            {
                                // With OnlySendWx on, members with an open id get the WeChat
                                // record. The others take the SMS fallback.
                                if (GlobalVar.OnlySendWx)//开启微信公众号时，将消息发送至微信公众号
                                {
                                    // The open-id check is by card_id.
                                    if (bllDataOfSqlServer.IsOpenID(card_id))
                                    {
                                        //写短信消息流水表 2表示微信
                                        bllDataOfSqlServer.Eshop5InsertNewMarking(card_id, savflow_id, sav_amt.ToString(), "2", "0", sendContCreatWxMarking);

                                        // The savings breakpoint is written only when a savings
                                        // flow id exists.
                                        if (!string.IsNullOrEmpty(savflow_id))
                                        {
                                            //写记录到断点表，下次不用处理此次记录
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_savelist", savflow_id, "营销赠送金额，积分", "0");
                                        }
                                        // The continue only skips the points breakpoint, which is
                                        // the last step for this row anyway.
                                        if (string.IsNullOrEmpty(accflow_id))
                                        {
                                            continue;
                                        }
                                        //写记录到断点表，下次不用处理此次记录
                                        bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_acclist", accflow_id, "营销赠送金额，积分", "0");
                                    }
                                    else//客户没有关注微信公众号，需要发送到手机
                                    {
                                        // A null or empty mobile skips the row. A mobile of only
                                        // spaces is still sent.
                                        if (string.IsNullOrEmpty(mobile))
                                        {
                                            continue;
                                        }
                                        // Success triggers the same writes as the SMS-only path,
                                        // in the same order.
                                        if (sendMessage.SendMessageByJxt(sendContCreatWxMarking, mobile, out sendResult))
                                        {
                                            if (!string.IsNullOrEmpty(savflow_id))
                                            {
                                                // Here the flag argument is true, because SendType
                                                // is "2" in this branch.
                                                bllDataOfSqlServer.Eshop5UpdateStatus2(dtMarking.Rows[k]["card_id"].ToString(), savflow_id, GlobalVar.SendType == "2");
                                                //写记录到断点表，下次不用处理此次记录
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_savelist", savflow_id, "营销赠送金额，积分", "0");
                                            }
                                            if (!string.IsNullOrEmpty(accflow_id))
                                            {
                                                bllDataOfSqlServer.Eshop5UpdateStatus3(dtMarking.Rows[k]["card_id"].ToString(), accflow_id, GlobalVar.SendType == "2");
                                                //写记录到断点表，下次不用处理此次记录
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_acclist", accflow_id, "营销赠送金额，积分", "0");
                                            }
                                            // The fallback marking record uses "1" and "2", the
                                            // same values as the SMS-only path.
                                            bllDataOfSqlServer.Eshop5InsertNewMarking(card_id, savflow_id, sav_amt.ToString(), "1", "2", sendContCreatWxMarking);
                                            //写日志,扣费
                                            bllDataOfSqlServer.InsertLog((sendContCreatWxMarking + userEnd).ToString(), mobile, "营销送积分/储值自动发送", dtMarking.Rows[k]["vip_name"].ToString(), dtMarking.Rows[k]["card_id"].ToString());
                                        }
                                        else
                                        {
                                            // The failure is logged and nothing is written for
                                            // this row.
                                            ErrorLog.WriteErrorLog("发送【营销送积分/储值】短信给运营商时报错：" + sendResult);
                                        }
                                    }
                                }
                                else//没有开启微信公众号开关
                                {
                                    // With OnlySendWx off, a row with a mobile goes to SMS. A row
                                    // without one goes to the WeChat record, and no open-id check
                                    // is made.
                                    if (!string.IsNullOrEmpty(mobile))
                                    {
                                        // Success triggers status updates, breakpoints, the
                                        // marking record and the charged log.
                                        if (sendMessage.SendMessageByJxt(sendContCreatWxMarking, mobile, out sendResult))
                                        {
                                            if (!string.IsNullOrEmpty(savflow_id))
                                            {
                                                bllDataOfSqlServer.Eshop5UpdateStatus2(dtMarking.Rows[k]["card_id"].ToString(), savflow_id, GlobalVar.SendType == "2");
                                                //写记录到断点表，下次不用处理此次记录
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_savelist", savflow_id, "营销赠送金额，积分", "0");
                                            }
                                            if (!string.IsNullOrEmpty(accflow_id))
                                            {
                                                bllDataOfSqlServer.Eshop5UpdateStatus3(dtMarking.Rows[k]["card_id"].ToString(), accflow_id, GlobalVar.SendType == "2");
                                                //写记录到断点表，下次不用处理此次记录
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_acclist", accflow_id, "营销赠送金额，积分", "0");
                                            }
                                            // This path writes the marking record with "1" and
                                            // "0", unlike the "1" and "2" used by the other SMS
                                            // paths.
                                            bllDataOfSqlServer.Eshop5InsertNewMarking(card_id, savflow_id, sav_amt.ToString(), "1", "0", sendContCreatWxMarking);
                                            //写日志,扣费
                                            bllDataOfSqlServer.InsertLog((sendContCreatWxMarking + userEnd).ToString(), mobile, "营销送积分/储值自动发送", dtMarking.Rows[k]["vip_name"].ToString(), dtMarking.Rows[k]["card_id"].ToString());
                                        }
                                        else
                                        {
                                            // A failed send writes nothing for the row.
                                            ErrorLog.WriteErrorLog("发送【营销送积分/储值】短信给运营商时报错：" + sendResult);
                                        }
                                    }
                                    else//发送至微信公众号
                                    {
                                        //写短信消息流水表 2表示微信
                                        bllDataOfSqlServer.Eshop5InsertNewMarking(card_id, savflow_id, sav_amt.ToString(), "2", "0", sendContCreatWxMarking);

                                        // The savings breakpoint follows the WeChat marking record
                                        // when a savings id exists.
                                        if (!string.IsNullOrEmpty(savflow_id))
                                        {
                                            //写记录到断点表，下次不用处理此次记录
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_savelist", savflow_id, "营销赠送金额，积分", "0");
                                        }
                                        // The points breakpoint is written when a points id
                                        // exists.
                                        if (!string.IsNullOrEmpty(accflow_id))
                                        {
                                            //写记录到断点表，下次不用处理此次记录
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_acclist", accflow_id, "营销赠送金额，积分", "0");
                                        }                                    

                                    }
                                }
                            }
                        }
                        catch (Exception sendExce)
                        {
                            // The full exception text is logged and the loop continues with the
                            // next row.
                            ErrorLog.WriteErrorLog("发送【营销送积分/储值】短信给运营商时报错：" + sendExce.ToString());
                        }

                    }
                }
            }
            catch (Exception)
            {
            }
            #endregion
        }
    }
}
