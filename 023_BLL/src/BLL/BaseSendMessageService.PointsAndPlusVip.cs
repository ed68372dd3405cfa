/*
 * Reads batches of member events from the data layer (points awards, PLUS purchases, PLUS expiry
 * reminders, counted-package top-ups, referral commissions and PLUS shopping rebates), fills a
 * message template for each row, and then either sends it as an SMS through
 * sendMessage.SendMessageByJxt or only records it. Every job does nothing unless its isOpenFlag is
 * exactly 1. Routing depends on the shared Model.GlobalVar values. SendType "0" always sends an
 * SMS and "1" never does. "2" sends an SMS unless OnlySendWx is true and IsOpenID finds a binding.
 * After each handled row the jobs write status through bllDataOfSqlServer. Three of them also
 * advance a per-table breakpoint with Putmess_t_sys_breakpoint, and every successful SMS is
 * followed by an InsertLog entry. Errors go to ErrorLog.WriteErrorLog and are reported by setting
 * the caller's ref isStart to true; no method here ever sets it back to false.
 */
using System;
using System.Linq;
using EVMETOR.AutoMess_SOLDABEX.Comm;

namespace EVMETOR.AutoMess_SOLDABEX.BLL
{
    /// <summary>
    /// 各种群发短信的集合方法
    /// </summary>
    public partial class BaseSendMessageService: IBaseSendMessageService
    {
        #region 会员积分奖励群发短信

        /// <summary>
        /// Sends the points-award text for each row that GetVipBonusPoints returns. Rows for which
        /// IsSendVipBonusPoints(FLOW_ID, card_id) is true are skipped with no writes. There is no
        /// per-row try block. Any exception, from reading a column to a failed insert, reaches the
        /// outer handler, which logs it, sets isStart and ends the loop for the remaining rows. A
        /// failed SMS is only logged and leaves isStart unchanged.
        /// </summary>
        public void VipBonusPointsSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, int allsalehh,ref bool isStart)
        {
            try
            {
                // Any value other than 1, such as 0 or a negative number, turns this job off
                // before any query runs.
                if (!isOpenFlag.Equals(1))
                {
                    return;
                }
                //给会员积分奖励发送短信
                System.Data.DataTable aTable = bllDataOfSqlServer.GetVipBonusPoints(saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), allsalehh);
                // Rows are handled one at a time in table order. The window bounds above were
                // passed as strings from DateTime.ToString(), so their format follows the current
                // culture.
                for (int i = 0; i < aTable.Rows.Count; i++)
                {
                    System.Data.DataRow bRow = aTable.Rows[i];
                    string mobile = bRow["mobile"].ToString();
                    string card_no = bRow["card_no"].ToString();
                    string card_id = bRow["card_id"].ToString();
                    // Convert.ToDateTime throws for a DBNull ope_date. With no per-row try here,
                    // that stops the loop through the outer handler.
                    System.DateTime ope_date = Convert.ToDateTime(bRow["ope_date"]);
                    string branch_no = bRow["branch_no"].ToString();
                    // FLOW_ID is the key passed to the already-sent check (together with card_id),
                    // to SetParamtes, to the status insert and to the breakpoint.
                    string FLOW_ID = bRow["flow_id"].ToString();

                    if (!bllDataOfSqlServer.IsSendVipBonusPoints(FLOW_ID, card_id))
                    {
                        //替换输入参数
                        string contentVipBonusPoints = bllDataOfSqlServer.SetParamtes(sendContent, mobile, string.Empty, card_id, 0, FLOW_ID);

                        // The DataRow indexer yields DBNull.Value rather than null for a database
                        // null, and DBNull.ToString() is empty. A null acc_num therefore also
                        // arrives here as an empty string.
                        string accnum = bRow["acc_num"] == null ? string.Empty : bRow["acc_num"].ToString();
                        // #point_send is filled only after SetParamtes has run. The value is
                        // acc_num parsed and formatted with N2 in the current culture. For
                        // example, "1234.5" becomes "1,234.50" under a culture with comma grouping
                        // and a period decimal.
                        if (contentVipBonusPoints.Contains("#point_send"))
                        {
                            if (!string.IsNullOrEmpty(accnum))
                            {
                                contentVipBonusPoints = contentVipBonusPoints.Replace("#point_send", Convert.ToDouble(accnum).ToString("N2"));
                            }
                            else
                            {
                                // An empty acc_num removes the placeholder, so the text carries no
                                // number at that spot.
                                contentVipBonusPoints = contentVipBonusPoints.Replace("#point_send", "");
                            } 
                        }

                          // A template that resolves to an empty string is skipped with no status
                          // insert, breakpoint or log.
                          if (!string.IsNullOrEmpty(contentVipBonusPoints))
                          {
                              string error;
                              // SendType is compared as a string. Any value other than "0", "1" or
                              // "2" leaves the row untouched.
                              if (Model.GlobalVar.SendType == "0")
                              {
                                  // Under SendType "0" a row without a mobile is passed over with
                                  // nothing written.
                                  if (!string.IsNullOrEmpty(mobile))
                                  {
                                      // The status insert, breakpoint and log run only when
                                      // SendMessageByJxt returns true. On false, error holds the
                                      // gateway's message text.
                                      if (sendMessage.SendMessageByJxt(contentVipBonusPoints, mobile, out error))
                                      {
                                          // An empty acc_num is recorded as zero points, so the
                                          // row is recorded after the text has gone out.
                                          bllDataOfSqlServer.InsertVipBonusPoints(card_id, string.IsNullOrEmpty(accnum) ? 0m : Convert.ToDecimal(accnum), branch_no, ope_date, FLOW_ID, "2", contentVipBonusPoints);
                                          // The breakpoint receives the source table name, the
                                          // row's FLOW_ID, a job label and "1". The two other jobs
                                          // here that write breakpoints pass "0" as the last
                                          // argument.
                                          bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_acclist", FLOW_ID, "会员积分奖励", "1");
                                          // The logged text is the message with userEnd appended.
                                          // userEnd is never part of the SMS itself.
                                          bllDataOfSqlServer.InsertLog((contentVipBonusPoints + userEnd).ToString(), mobile, "会员积分奖励自动发送", bRow["vip_name"].ToString(), card_id);
                                      }
                                      else
                                      {
                                          // A failed send writes nothing for the row and does not
                                          // touch isStart.
                                          ErrorLog.WriteErrorLog("发送【会员积分奖励】短信给运营商时报错：" + error);
                                      }
                                  }
                              }
                              else if (Model.GlobalVar.SendType == "1")
                              {
                                  // SendType "1" sends nothing from this method. It records the
                                  // text with status "0" and moves the breakpoint, whereas an SMS
                                  // under SendType "0" records "2".
                                  bllDataOfSqlServer.InsertVipBonusPoints(card_id, Convert.ToDecimal(accnum), branch_no, ope_date, FLOW_ID, "0", contentVipBonusPoints);
                                  bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_acclist", FLOW_ID, "会员积分奖励", "1");
                              }
                              else if (Model.GlobalVar.SendType == "2")
                              {
                                  //[2014-12-05]添加，区分发短信给会员时，是只通过会员短信发送还是优先通过微信发送。
                                  bool onlySendMessage = Model.GlobalVar.OnlySendWx;
                                  // With OnlySendWx false, members with a mobile get the SMS, and
                                  // members without one get the record-only writes used by
                                  // SendType "1".
                                  if (!onlySendMessage)
                                  {
                                      if (!string.IsNullOrEmpty(mobile))
                                      {
                                          if (sendMessage.SendMessageByJxt(contentVipBonusPoints, mobile, out error))
                                          {
                                              // A successful SMS on this path is recorded with
                                              // status "0", not the "2" used by the SendType "0"
                                              // path.
                                              bllDataOfSqlServer.InsertVipBonusPoints(card_id, Convert.ToDecimal(accnum), branch_no, ope_date, FLOW_ID, "0", contentVipBonusPoints);
                                              bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_acclist", FLOW_ID, "会员积分奖励", "1");
                                              bllDataOfSqlServer.InsertLog((contentVipBonusPoints + userEnd).ToString(), mobile, "会员积分奖励自动发送", bRow["vip_name"].ToString(), card_id);
                                          }
                                          else
                                          {
                                              ErrorLog.WriteErrorLog("发送【会员积分奖励】短信给运营商时报错：" + error);
                                          }
                                      }
                                      else
                                      {
                                          // With no mobile, the row is recorded and the breakpoint
                                          // advanced without any send.
                                          bllDataOfSqlServer.InsertVipBonusPoints(card_id, Convert.ToDecimal(accnum), branch_no, ope_date, FLOW_ID, "0", contentVipBonusPoints);
                                          bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_acclist", FLOW_ID, "会员积分奖励", "1");
                                      }
                                  }
                                  else if (onlySendMessage)
                                  {
                                      //[2014-12-05],判断当前会员是否有绑定过微信
                                      if (bllDataOfSqlServer.IsOpenID(card_id))
                                      {
                                          // A member with a bound OpenID is recorded with status
                                          // "0", and no SMS goes out from here.
                                          bllDataOfSqlServer.InsertVipBonusPoints(card_id, Convert.ToDecimal(accnum), branch_no, ope_date, FLOW_ID, "0", contentVipBonusPoints);
                                          bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_acclist", FLOW_ID, "会员积分奖励", "1");
                                      }
                                      else
                                      {
                                          // Without an OpenID the member gets an SMS only if a
                                          // mobile exists. A row with neither gets no writes at
                                          // all.
                                          if (!string.IsNullOrEmpty(mobile))
                                          {
                                              if (sendMessage.SendMessageByJxt(contentVipBonusPoints, mobile, out error))
                                              {
                                                  // This SMS path records status "2", matching
                                                  // SendType "0" rather than the other SendType "2"
                                                  // SMS path.
                                                  bllDataOfSqlServer.InsertVipBonusPoints(card_id, Convert.ToDecimal(accnum), branch_no, ope_date, FLOW_ID, "2", contentVipBonusPoints);
                                                  bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_acclist", FLOW_ID, "会员积分奖励", "1");
                                                  bllDataOfSqlServer.InsertLog((contentVipBonusPoints + userEnd).ToString(), mobile, "会员积分奖励自动发送", bRow["vip_name"].ToString(), card_id);
                                              }
                                              else
                                              {
                                                  ErrorLog.WriteErrorLog("发送【会员积分奖励】短信给运营商时报错：" + error);
                                              }
                                          }
                                      }
                                  }
                              }
                          }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged here. The other jobs log ex.ToString(), which includes
                // the stack trace.
                ErrorLog.WriteErrorLog("发送【会员积分奖励】短信给运营商时报错：" + ex.Message.ToString());
                // This handler is the only place in this job that sets isStart.
                isStart = true;
            }
        }

        #endregion

        #region 购买plus会员群发短信

        /// <summary>
        /// Notifies PLUS purchases for each row from GetPlusVipBuy that has a flow_no. The flow
        /// status goes through BrinoRia6UpdatePlusFlowStatus. After an SMS, Eshop5InserNewPlus
        /// follows; when nothing is sent, InsertPlusVipBuyWx follows. The breakpoint on
        /// t_rm_vip_plusflow moves in both cases. A per-row try around the dispatch lets a failing
        /// row log and set isStart while the loop goes on. Exceptions raised before that try, such
        /// as from SetParamtes, end the loop through the outer handler. Failed sends are logged
        /// without setting isStart.
        /// </summary>
        public void PlusVipBuySendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, int allsalehh, ref bool isStart)
        {
            try
            {
                if (isOpenFlag.Equals(1))
                {
                    // 添加PLUS会员购买的通知短信
                    System.Data.DataTable dtPlusVipBuy = bllDataOfSqlServer.GetPlusVipBuy(saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), allsalehh);
                    // Columns are read by name from Rows[i] at the point of use, including
                    // vip_name, which is read only for the log.
                    for (int i = 0; i < dtPlusVipBuy.Rows.Count; i++)
                    {
                        string plusBuyMobile = dtPlusVipBuy.Rows[i]["mobile"].ToString();
                        string plusBuyCardId = dtPlusVipBuy.Rows[i]["card_id"].ToString();
                        string flow_no = dtPlusVipBuy.Rows[i]["flow_no"].ToString();
                        string FLOW_ID = dtPlusVipBuy.Rows[i]["flow_id"].ToString();

                        // A row whose flow_no is empty, or DBNull (whose ToString() is empty), is
                        // skipped with no writes.
                        if (!string.IsNullOrEmpty(flow_no))
                        {
                            //替换输入参数
                            string contentPlusBuy = bllDataOfSqlServer.SetParamtes(sendContent, plusBuyMobile, flow_no, plusBuyCardId, 0, FLOW_ID);

                            // Both flow_no and FLOW_ID were passed to SetParamtes above, whereas
                            // the points job passes an empty flow_no.
                            if (!string.IsNullOrEmpty(contentPlusBuy))
                            {
                                try
                                {
                                    string error = string.Empty;
                                    if (Model.GlobalVar.SendType == "0")
                                    {
                                        // This continue, inside the per-row try, moves to the next
                                        // row. Under SendType "0", a blank or whitespace-only
                                        // mobile means no send and no writes.
                                        if (plusBuyMobile.Trim() == "")
                                        {
                                            continue;
                                        }
                                        if (sendMessage.SendMessageByJxt(contentPlusBuy, plusBuyMobile, out error))
                                        {
                                            // The third argument is the expression SendType ==
                                            // "2". Inside this SendType "0" branch it always
                                            // evaluates to false.
                                            bllDataOfSqlServer.BrinoRia6UpdatePlusFlowStatus(plusBuyCardId, FLOW_ID, Model.GlobalVar.SendType == "2");
                                            // The date is today's local date as yyyy-MM-dd with
                                            // zero-padded month and day. "U" and "2" are passed as
                                            // given; the OnlySendWx-false SMS path passes "0" in
                                            // place of "2".
                                            bllDataOfSqlServer.Eshop5InserNewPlus(plusBuyCardId, System.DateTime.Now.ToString("yyyy-MM-dd"), "U", "2", contentPlusBuy);
                                            // The breakpoint moves only after both status writes
                                            // above have succeeded. An exception in either one
                                            // skips it.
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_plusflow", FLOW_ID, "购买plus会员", "0");
                                            bllDataOfSqlServer.InsertLog((contentPlusBuy + userEnd).ToString(), plusBuyMobile, "PLUS会员购买自动发送", dtPlusVipBuy.Rows[i]["vip_name"].ToString(), plusBuyCardId);
                                        }
                                        else
                                        {
                                            // A failed send writes nothing for the row and leaves
                                            // isStart unchanged.
                                            ErrorLog.WriteErrorLog("发送【PLUS会员购买】短信给运营商时报错：" + error);
                                        }
                                    }
                                    else if (Model.GlobalVar.SendType == "1")
                                    {
                                        // Inside the SendType "1" branch, SendType == "1" is true,
                                        // so the flow status update gets true, unlike the false
                                        // passed under SendType "0".
                                        bllDataOfSqlServer.BrinoRia6UpdatePlusFlowStatus(plusBuyCardId, FLOW_ID, Model.GlobalVar.SendType == "1");
                                        bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_plusflow", FLOW_ID, "购买plus会员", "0");
                                        // InsertPlusVipBuyWx takes the same date, "U" and text as
                                        // Eshop5InserNewPlus but no status string. It is the call
                                        // used on each path here that sends no SMS.
                                        bllDataOfSqlServer.InsertPlusVipBuyWx(plusBuyCardId, System.DateTime.Now.ToString("yyyy-MM-dd"), "U", contentPlusBuy);
                                    }
                                    else if (Model.GlobalVar.SendType == "2")
                                    {
                                        //[2014-12-05]添加，区分发短信给会员时，是只通过会员短信发送还是优先通过微信发送。
                                        bool onlySendMessage = Model.GlobalVar.OnlySendWx;
                                        // With OnlySendWx false, the member gets an SMS when a
                                        // mobile exists, and otherwise the same record-only writes
                                        // as SendType "1".
                                        if (!onlySendMessage)
                                        {
                                            if (!string.IsNullOrEmpty(plusBuyMobile))
                                            {
                                                if (sendMessage.SendMessageByJxt(contentPlusBuy, plusBuyMobile, out error))
                                                {
                                                    // Here SendType == "2" is true, so the update gets
                                                    // true, and Eshop5InserNewPlus then receives "0"
                                                    // where the SendType "0" path passes "2".
                                                    bllDataOfSqlServer.BrinoRia6UpdatePlusFlowStatus(plusBuyCardId, FLOW_ID, Model.GlobalVar.SendType == "2");
                                                    bllDataOfSqlServer.Eshop5InserNewPlus(plusBuyCardId, System.DateTime.Now.ToString("yyyy-MM-dd"), "U", "0", contentPlusBuy);
                                                    bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_plusflow", FLOW_ID, "购买plus会员", "0");
                                                    bllDataOfSqlServer.InsertLog((contentPlusBuy + userEnd).ToString(), plusBuyMobile, "PLUS会员购买自动发送", dtPlusVipBuy.Rows[i]["vip_name"].ToString(), plusBuyCardId);
                                                }
                                                else
                                                {
                                                    ErrorLog.WriteErrorLog("发送【PLUS会员购买】短信给运营商时报错：" + error);
                                                }
                                            }
                                            else
                                            {
                                                // This branch runs under SendType "2", so SendType
                                                // == "1" evaluates to false. The update gets false,
                                                // the same value the SendType "0" path passes.
                                                bllDataOfSqlServer.BrinoRia6UpdatePlusFlowStatus(plusBuyCardId, FLOW_ID, Model.GlobalVar.SendType == "1");
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_plusflow", FLOW_ID, "购买plus会员", "0");
                                                bllDataOfSqlServer.InsertPlusVipBuyWx(plusBuyCardId, System.DateTime.Now.ToString("yyyy-MM-dd"), "U", contentPlusBuy);
                                            }
                                        }
                                        else if (onlySendMessage)
                                        {
                                            //[2014-12-05],判断当前会员是否有绑定过微信
                                            if (bllDataOfSqlServer.IsOpenID(plusBuyCardId))
                                            {
                                                // With SendType "2", the SendType == "1" argument is
                                                // again false on this record-only path.
                                                bllDataOfSqlServer.BrinoRia6UpdatePlusFlowStatus(plusBuyCardId, FLOW_ID, Model.GlobalVar.SendType == "1");
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_plusflow", FLOW_ID, "购买plus会员", "0");
                                                bllDataOfSqlServer.InsertPlusVipBuyWx(plusBuyCardId, System.DateTime.Now.ToString("yyyy-MM-dd"), "U", contentPlusBuy);
                                            }
                                            else
                                            {
                                                // With no OpenID and no mobile, nothing is written
                                                // for the row.
                                                if (!string.IsNullOrEmpty(plusBuyMobile))
                                                {
                                                    if (sendMessage.SendMessageByJxt(contentPlusBuy, plusBuyMobile, out error))
                                                    {
                                                        // This path passes true and then "2". That pairing
                                                        // differs from the SendType "0" path (false, "2")
                                                        // and from the other SMS path (true, "0").
                                                        bllDataOfSqlServer.BrinoRia6UpdatePlusFlowStatus(plusBuyCardId, FLOW_ID, Model.GlobalVar.SendType == "2");
                                                        bllDataOfSqlServer.Eshop5InserNewPlus(plusBuyCardId, System.DateTime.Now.ToString("yyyy-MM-dd"), "U", "2", contentPlusBuy);
                                                        bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_plusflow", FLOW_ID, "购买plus会员", "0");
                                                        bllDataOfSqlServer.InsertLog((contentPlusBuy + userEnd).ToString(), plusBuyMobile, "PLUS会员购买自动发送", dtPlusVipBuy.Rows[i]["vip_name"].ToString(), plusBuyCardId);
                                                    }
                                                    else
                                                    {
                                                        ErrorLog.WriteErrorLog("发送【PLUS会员购买】短信给运营商时报错：" + error);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // This per-row handler logs the full exception, sets isStart
                                    // and lets the for loop continue with the next row.
                                    ErrorLog.WriteErrorLog("发送【PLUS会员购买】短信给运营商时报错：" + ex.ToString());
                                    isStart = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This handler is reached only by exceptions outside the per-row try, such as from
                // GetPlusVipBuy, a row read or SetParamtes. It ends the job for this call.
                ErrorLog.WriteErrorLog("发送【PLUS会员购买】短信报错：" + ex.ToString());
                isStart = true;
            }
        }

        #endregion

        #region PLUS会员到期前X天群发短信

        /// <summary>
        /// Sends the PLUS expiry reminder for rows from GetPlusVipFrontDay(day), but only while the
        /// current time lies strictly inside the time_Start..time_end window. Rows with a blank
        /// mobile are skipped before any other work. The message row's status is set with
        /// UpdateMess_t_vip_message: "1" after an SMS, or "2" when the row is recorded without a
        /// send. No breakpoint is written. Unlike the points and purchase jobs, a failed send here
        /// also sets isStart.
        /// </summary>
        public void PlusVipFrontDaySendMessage(int isOpenFlag, int day, string time_Start, string time_end, string sendContent, string userEnd, ref bool isStart)
        {
            try
            {
                // 添加PLUS会员到期前X天的通知短信
                if (isOpenFlag.Equals(1))
                {
                    // Convert.ToDateTime on a time-only string such as "08:30" gives that time on
                    // today's date, which lets the pair act as a daily window. A null string gives
                    // DateTime.MinValue, and an unparsable one throws FormatException, which the
                    // outer handler catches.
                    DateTime dt_timeStart = Convert.ToDateTime(time_Start);
                    DateTime dt_timeEnd = Convert.ToDateTime(time_end);
                    DateTime TimeNow = DateTime.Now;
                    // Both comparisons are strict. With 08:00 and 20:00, a call at 12:00 runs,
                    // while a call at exactly 08:00 or 20:00, or outside that range, does nothing.
                    // A start later than the end never runs.
                    if (DateTime.Compare(dt_timeStart, TimeNow) < 0 && DateTime.Compare(dt_timeEnd, TimeNow) > 0)
                    {
                        // day goes straight to the query. This job takes no send window and no
                        // allsalehh.
                        System.Data.DataTable dtPlusVipDay = bllDataOfSqlServer.GetPlusVipFrontDay(day);
                        // Using <= Count - 1 visits the same rows as < Count. An empty table runs
                        // no iterations.
                        for (int i = 0; i <= dtPlusVipDay.Rows.Count - 1; i++)
                        {
                            string mobile = dtPlusVipDay.Rows[i]["mobile"].ToString();
                            string card_id = dtPlusVipDay.Rows[i]["card_id"].ToString();
                            string FLOW_ID = dtPlusVipDay.Rows[i]["flow_id"].ToString();

                            // Blank or whitespace-only mobiles are skipped here, before
                            // SetParamtes. In this job, even the record-only SendType "1" and
                            // OpenID paths therefore require a mobile.
                            if (!(mobile.Trim() == ""))
                            {
                                //替换输入参数
                                string contentPlusValid = bllDataOfSqlServer.SetParamtes(sendContent, mobile, string.Empty, card_id, 0, string.Empty);

                                // SetParamtes above received empty strings for both flow_no and
                                // the flow id, unlike the purchase job.
                                if (!string.IsNullOrEmpty(contentPlusValid))
                                {
                                    try
                                    {
                                        string error = string.Empty;
                                        // Under SendType "0", a successful SMS marks the row "1"
                                        // and writes a log. A failure logs the error and sets
                                        // isStart.
                                        if (Model.GlobalVar.SendType == "0")
                                        {
                                            if (sendMessage.SendMessageByJxt(contentPlusValid, mobile, out error))
                                            {
                                                // UpdateMess_t_vip_message takes three arguments
                                                // (FLOW_ID, status, text). It is a different method
                                                // from the five-argument Updatemess_t_vip_message
                                                // used by the package and commission jobs.
                                                bllDataOfSqlServer.UpdateMess_t_vip_message(FLOW_ID, "1", contentPlusValid);
                                                bllDataOfSqlServer.InsertLog((contentPlusValid + userEnd).ToString(), mobile, "PLUS会员到期前自动发送", dtPlusVipDay.Rows[i]["vip_name"].ToString(), card_id);
                                            }
                                            else
                                            {
                                                // In this job a failed send also sets isStart, and
                                                // the loop still continues with the next row.
                                                ErrorLog.WriteErrorLog("发送【PLUS会员到期前X天】短信给运营商时报错：" + error);
                                                isStart = true;
                                            }
                                        }
                                        else if (Model.GlobalVar.SendType == "1")
                                        {
                                            // SendType "1" marks the row "2" without sending and
                                            // without a log entry.
                                            bllDataOfSqlServer.UpdateMess_t_vip_message(FLOW_ID, "2", contentPlusValid);
                                        }
                                        else if (Model.GlobalVar.SendType == "2")
                                        {
                                            //[2014-12-05]添加，区分发短信给会员时，是只通过会员短信发送还是优先通过微信发送。
                                            bool onlySendMessage = Model.GlobalVar.OnlySendWx;
                                            // With OnlySendWx false, only the SMS path exists.
                                            // There is no record-only fallback here.
                                            if (!onlySendMessage)
                                            {
                                                if (!string.IsNullOrEmpty(mobile))
                                                {
                                                    if (sendMessage.SendMessageByJxt(contentPlusValid, mobile, out error))
                                                    {
                                                        bllDataOfSqlServer.UpdateMess_t_vip_message(FLOW_ID, "1", contentPlusValid);
                                                        bllDataOfSqlServer.InsertLog((contentPlusValid + userEnd).ToString(), mobile, "PLUS会员到期前自动发送", dtPlusVipDay.Rows[i]["vip_name"].ToString(), card_id);
                                                    }
                                                    else
                                                    {
                                                        ErrorLog.WriteErrorLog("发送【PLUS会员到期前X天】短信给运营商时报错：" + error);
                                                        isStart = true;
                                                    }
                                                }
                                            }
                                            else if (onlySendMessage)
                                            {
                                                //[2014-12-05],判断当前会员是否有绑定过微信
                                                if (bllDataOfSqlServer.IsOpenID(card_id))
                                                {
                                                    // A member with a bound OpenID is marked "2", and no
                                                    // SMS is sent.
                                                    bllDataOfSqlServer.UpdateMess_t_vip_message(FLOW_ID, "2", contentPlusValid);
                                                }
                                                else
                                                {
                                                    // Without an OpenID, the member falls back to an
                                                    // SMS. Success marks "1"; failure logs and sets
                                                    // isStart.
                                                    if (!string.IsNullOrEmpty(mobile))
                                                    {
                                                        if (sendMessage.SendMessageByJxt(contentPlusValid, mobile, out error))
                                                        {
                                                            bllDataOfSqlServer.UpdateMess_t_vip_message(FLOW_ID, "1", contentPlusValid);
                                                            bllDataOfSqlServer.InsertLog((contentPlusValid + userEnd).ToString(), mobile, "PLUS会员到期前自动发送", dtPlusVipDay.Rows[i]["vip_name"].ToString(), card_id);
                                                        }
                                                        else
                                                        {
                                                            ErrorLog.WriteErrorLog("发送【PLUS会员到期前X天】短信给运营商时报错：" + error);
                                                            isStart = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // This per-row handler logs the exception, sets isStart
                                        // and lets the loop go on.
                                        ErrorLog.WriteErrorLog("发送【PLUS会员到期前X天】短信给运营商时报错：" + ex.ToString());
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
                // This outer handler catches failures from parsing the window strings, the query
                // or reading a row, and ends the job for this call.
                ErrorLog.WriteErrorLog("发送【PLUS会员到期前X天】短信报错：" + ex.ToString());
                isStart = true;
            }
        }

        #endregion

        #region 计次套餐充值群发短信

        /// <summary>
        /// Notifies counted-package top-ups for rows from GetJiciPackageSave that have a flow_no.
        /// It fills two package placeholders after SetParamtes. It sends only when
        /// GetJiciPackageGrantFromMess returns true for the row. Status goes through UpdateStatus1
        /// on the SendType "0" path and through Updatemess_t_vip_message elsewhere, together with a
        /// breakpoint on t_rm_vip_stored_package. Failed sends are logged without setting isStart.
        /// </summary>
        public void VipJiciPackageRechargeSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, int allsalehh, ref bool isStart)
        {
            try
            {
                //计次套餐充值的通知短信
                if (isOpenFlag.Equals(1))
                {
                    System.Data.DataTable dtJiciPackgeGra = bllDataOfSqlServer.GetJiciPackageSave(saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), allsalehh);
                    for (int i = 0; i < dtJiciPackgeGra.Rows.Count; i++)
                    {
                        string LMobile = dtJiciPackgeGra.Rows[i]["mobile"].ToString();
                        string card_id = dtJiciPackgeGra.Rows[i]["card_id"].ToString();
                        string flow_no = dtJiciPackgeGra.Rows[i]["flow_no"].ToString();
                        string FLOW_ID = dtJiciPackgeGra.Rows[i]["flow_id"].ToString();
                        // default_valid_date is inserted verbatim as whatever its column's
                        // ToString() gives, which for a date column follows the current culture. A
                        // DBNull value gives an empty string.
                        string default_valid_date = dtJiciPackgeGra.Rows[i]["default_valid_date"].ToString();
                        string server_name = dtJiciPackgeGra.Rows[i]["server_name"].ToString();
                        // oper_date is parsed before the flow_no check, so a DBNull value throws
                        // even for rows that would be skipped, and the outer handler ends the
                        // loop.
                        System.DateTime oper_date = Convert.ToDateTime(dtJiciPackgeGra.Rows[i]["oper_date"]);

                        // A row with an empty flow_no gets no template work and no writes.
                        if (!string.IsNullOrEmpty(flow_no))
                        {
                            //替换输入参数
                            string contentJiciPackege = bllDataOfSqlServer.SetParamtes(sendContent, LMobile, flow_no, card_id, 0, string.Empty);
                            // Replace changes every occurrence, so a template that uses
                            // #stored_name twice shows server_name twice.
                            if (contentJiciPackege.Contains("#stored_name"))
                            {
                                contentJiciPackege = contentJiciPackege.Replace("#stored_name", server_name);
                            }
                            if (contentJiciPackege.Contains("#stored_expire_time"))
                            {
                                contentJiciPackege = contentJiciPackege.Replace("#stored_expire_time", default_valid_date);
                            }

                            // An empty final text skips the row before the grant check is made.
                            if (!string.IsNullOrEmpty(contentJiciPackege))
                            {
                                // The row is handled only when
                                // GetJiciPackageGrantFromMess(card_id, flow_no, oper_date) returns
                                // true. On false, nothing is written or logged.
                                if (bllDataOfSqlServer.GetJiciPackageGrantFromMess(card_id, flow_no, oper_date))
                                {
                                    try
                                    {
                                        string error = string.Empty;
                                        if (Model.GlobalVar.SendType == "0")
                                        {
                                            // This continue, inside the per-row try, skips rows
                                            // with a blank mobile under SendType "0" with no
                                            // writes.
                                            if (LMobile.Trim() == "")
                                            {
                                                continue;
                                            }
                                            if (sendMessage.SendMessageByJxt(contentJiciPackege, LMobile, out error))
                                            {
                                                // On this path the breakpoint is written before
                                                // UpdateStatus1. UpdateStatus1 is used instead of
                                                // the Updatemess_t_vip_message call that the
                                                // SendType "1" and "2" paths make.
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_stored_package", FLOW_ID, "计次套餐充值", "0");
                                                bllDataOfSqlServer.UpdateStatus1(card_id, FLOW_ID, contentJiciPackege);
                                                bllDataOfSqlServer.InsertLog((contentJiciPackege + userEnd).ToString(), LMobile, "计次套餐充值自动发送", dtJiciPackgeGra.Rows[i]["vip_name"].ToString(), dtJiciPackgeGra.Rows[i]["card_id"].ToString());
                                            }
                                            else
                                            {
                                                // A failed send writes nothing for the row and
                                                // leaves isStart unchanged.
                                                ErrorLog.WriteErrorLog("发送【计次套餐充值】短信给运营商时报错：" + error);
                                            }
                                        }
                                        else if (Model.GlobalVar.SendType == "1")
                                        {
                                            // SendType "1" marks the row "2", with two empty
                                            // trailing arguments, and moves the breakpoint. No SMS
                                            // is sent and no log is written.
                                            bllDataOfSqlServer.Updatemess_t_vip_message(FLOW_ID, contentJiciPackege, "2", "", "");
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_stored_package", FLOW_ID, "计次套餐充值", "0");
                                        }
                                        else if (Model.GlobalVar.SendType == "2")
                                        {
                                            //[2014-12-05]添加，区分发短信给会员时，是只通过会员短信发送还是优先通过微信发送。
                                            bool onlySendMessage = Model.GlobalVar.OnlySendWx;
                                            if (!onlySendMessage)
                                            {
                                                // With no mobile and OnlySendWx false, nothing is
                                                // sent or marked, and the breakpoint is not
                                                // written.
                                                if (!string.IsNullOrEmpty(LMobile))
                                                {
                                                    // The status "1" update and the breakpoint run only
                                                    // after SendMessageByJxt returns true.
                                                    if (sendMessage.SendMessageByJxt(contentJiciPackege, LMobile, out error))
                                                    {
                                                        bllDataOfSqlServer.Updatemess_t_vip_message(FLOW_ID, contentJiciPackege, "1", "", "");
                                                        // The breakpoint advances only after a
                                                        // successful send.
                                                        bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_stored_package", FLOW_ID, "计次套餐充值", "0");
                                                        bllDataOfSqlServer.InsertLog((contentJiciPackege + userEnd).ToString(), LMobile, "计次套餐充值自动发送", dtJiciPackgeGra.Rows[i]["vip_name"].ToString(), dtJiciPackgeGra.Rows[i]["card_id"].ToString());
                                                    }
                                                    else
                                                    {
                                                        ErrorLog.WriteErrorLog("发送【计次套餐充值】短信给运营商时报错：" + error);
                                                    }
                                                }
                                            }
                                            else if (onlySendMessage)
                                            {
                                                //[2014-12-05],判断当前会员是否有绑定过微信
                                                if (bllDataOfSqlServer.IsOpenID(card_id))
                                                {
                                                    // A member with a bound OpenID gets the same
                                                    // record-only writes as SendType "1".
                                                    bllDataOfSqlServer.Updatemess_t_vip_message(FLOW_ID, contentJiciPackege, "2", "", "");
                                                    bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_stored_package", FLOW_ID, "计次套餐充值", "0");
                                                }
                                                else
                                                {
                                                    if (!string.IsNullOrEmpty(LMobile))
                                                    {
                                                        if (sendMessage.SendMessageByJxt(contentJiciPackege, LMobile, out error))
                                                        {
                                                            // This path writes the breakpoint before the status
                                                            // update, while the OnlySendWx-false path writes
                                                            // them the other way round. The same two calls run
                                                            // either way.
                                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_stored_package", FLOW_ID, "计次套餐充值", "0");
                                                            bllDataOfSqlServer.Updatemess_t_vip_message(FLOW_ID, contentJiciPackege, "1", "", "");
                                                            bllDataOfSqlServer.InsertLog((contentJiciPackege + userEnd).ToString(), LMobile, "计次套餐充值自动发送", dtJiciPackgeGra.Rows[i]["vip_name"].ToString(), dtJiciPackgeGra.Rows[i]["card_id"].ToString());
                                                        }
                                                        else
                                                        {
                                                            ErrorLog.WriteErrorLog("发送【计次套餐充值】短信给运营商时报错：" + error);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // This per-row handler logs the exception, sets isStart
                                        // and lets the loop go on.
                                        ErrorLog.WriteErrorLog("发送【计次套餐充值】短信给运营商时报错：" + ex.ToString());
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

                // This outer handler is reached by failures in the query, a row read, SetParamtes
                // or a Replace. It ends the job for this call.
                ErrorLog.WriteErrorLog("发送【计次套餐充值】短信报错：" + ex.ToString());
                isStart = true;
            }
        }

        #endregion

        #region 会员分销提成计算，推荐人产生提成后群发短信

        /// <summary>
        /// Notifies referrers of commission for each row from GetVipFaPlanList. There is no flow_no
        /// guard, so every row goes to SetParamtes. #royalty_amt is filled from flow_amt. Status is
        /// set with Updatemess_t_vip_message: "1" after an SMS, or "2" when the row is recorded
        /// without a send. No breakpoint is written. A failed send sets isStart, and the loop
        /// continues.
        /// </summary>
        public void VipFaPlanSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, int allsalehh, ref bool isStart)
        {
            try
            {
                if (isOpenFlag.Equals(1))
                {
                    //会员分销提成计算，推荐人产生提成
                    System.Data.DataTable dtVipFaPlanSave = bllDataOfSqlServer.GetVipFaPlanList(saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), allsalehh);
                    for (int i = 0; i < dtVipFaPlanSave.Rows.Count; i++)
                    {
                        string LMobile = dtVipFaPlanSave.Rows[i]["mobile"].ToString();
                        string card_id = dtVipFaPlanSave.Rows[i]["card_id"].ToString();
                        string FLOW_ID = dtVipFaPlanSave.Rows[i]["flow_id"].ToString();
                        // vip_name is read once here, whereas the other jobs read it from the row
                        // at log time.
                        string vip_name = dtVipFaPlanSave.Rows[i]["vip_name"].ToString();

                        //替换输入参数
                        string contentVipFaPlan = bllDataOfSqlServer.SetParamtes(sendContent, LMobile, string.Empty, card_id, 0, string.Empty);
                        if (contentVipFaPlan.Contains("#royalty_amt"))
                        {
                            // flow_amt is read only when the template contains #royalty_amt, and
                            // is then formatted with N2. For example, 12.5 becomes "12.50", and
                            // 1234 becomes "1,234.00" under a comma-grouping culture. This read is
                            // outside the per-row try, so a DBNull value ends the loop through the
                            // outer handler.
                            string royalty_amt = Convert.ToDouble(dtVipFaPlanSave.Rows[i]["flow_amt"]).ToString("N2");
                            contentVipFaPlan = contentVipFaPlan.Replace("#royalty_amt", royalty_amt);
                        }

                        // An empty final text skips the row with no writes.
                        if (!string.IsNullOrEmpty(contentVipFaPlan))
                        {
                            string error = string.Empty;
                            try
                            {
                                if (Model.GlobalVar.SendType == "0")
                                {
                                    // This continue skips blank mobiles under SendType "0" with no
                                    // writes.
                                    if (LMobile.Trim() == "")
                                    {
                                        continue;
                                    }
                                    if (sendMessage.SendMessageByJxt(contentVipFaPlan, LMobile, out error))
                                    {
                                        // The row is marked "1" only after SendMessageByJxt
                                        // returns true. Both trailing arguments are empty strings.
                                        bllDataOfSqlServer.Updatemess_t_vip_message(FLOW_ID, contentVipFaPlan, "1", "", "");
                                        bllDataOfSqlServer.InsertLog((contentVipFaPlan + userEnd).ToString(), LMobile, "会员分销提成计算，推荐人产生提成后自动发送", vip_name, card_id);
                                    }
                                    else
                                    {
                                        ErrorLog.WriteErrorLog("发送【会员分销提成计算，推荐人产生提成】短信给运营商时报错：" + error);
                                        // A failed send sets isStart, and the loop continues with
                                        // the next row.
                                        isStart = true;
                                    }
                                }
                                else if (Model.GlobalVar.SendType == "1")
                                {
                                    // SendType "1" marks the row "2" without sending and without a
                                    // log entry.
                                    bllDataOfSqlServer.Updatemess_t_vip_message(FLOW_ID, contentVipFaPlan, "2", "", "");
                                }
                                else if (Model.GlobalVar.SendType == "2")
                                {
                                    //[2014-12-05]添加，区分发短信给会员时，是只通过会员短信发送还是优先通过微信发送。
                                    bool onlySendMessage = Model.GlobalVar.OnlySendWx;
                                    // With OnlySendWx false, only the SMS path exists. A member
                                    // without a mobile gets no writes.
                                    if (!onlySendMessage)
                                    {
                                        if (!string.IsNullOrEmpty(LMobile))
                                        {
                                            if (sendMessage.SendMessageByJxt(contentVipFaPlan, LMobile, out error))
                                            {
                                                bllDataOfSqlServer.Updatemess_t_vip_message(FLOW_ID, contentVipFaPlan, "1", "", "");
                                                bllDataOfSqlServer.InsertLog((contentVipFaPlan + userEnd).ToString(), LMobile, "会员分销提成计算，推荐人产生提成后自动发送", vip_name, card_id);
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【会员分销提成计算，推荐人产生提成】短信给运营商时报错：" + error);
                                                isStart = true;
                                            }
                                        }
                                    }
                                    else if (onlySendMessage)
                                    {
                                        //[2014-12-05],判断当前会员是否有绑定过微信
                                        if (bllDataOfSqlServer.IsOpenID(card_id))
                                        {
                                            // A member with a bound OpenID is marked "2", and no
                                            // SMS is sent.
                                            bllDataOfSqlServer.Updatemess_t_vip_message(FLOW_ID, contentVipFaPlan, "2", "", "");
                                        }
                                        else
                                        {
                                            // Without an OpenID, the member falls back to an SMS
                                            // when a mobile exists. Failure logs and sets isStart.
                                            if (!string.IsNullOrEmpty(LMobile))
                                            {
                                                if (sendMessage.SendMessageByJxt(contentVipFaPlan, LMobile, out error))
                                                {
                                                    bllDataOfSqlServer.Updatemess_t_vip_message(FLOW_ID, contentVipFaPlan, "1", "", "");
                                                    bllDataOfSqlServer.InsertLog((contentVipFaPlan + userEnd).ToString(), LMobile, "会员分销提成计算，推荐人产生提成后自动发送", vip_name, card_id);
                                                }
                                                else
                                                {
                                                    ErrorLog.WriteErrorLog("发送【会员分销提成计算，推荐人产生提成】短信给运营商时报错：" + error);
                                                    isStart = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // This per-row handler logs the exception, sets isStart and lets
                                // the loop go on.
                                ErrorLog.WriteErrorLog("发送【会员分销提成计算，推荐人产生提成】短信给运营商时报错：" + ex.ToString());
                                isStart = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This outer handler is reached by failures in the query, a row read, SetParamtes
                // or the flow_amt conversion. It ends the job for this call.
                ErrorLog.WriteErrorLog("发送【会员分销提成计算，推荐人产生提成】短信报错：" + ex.ToString());
                isStart = true;
            }
        }

        #endregion

        #region PlsVip-会员购物返利通知短信

        /// <summary>
        /// Notifies PLUS members of shopping rebates for rows from GetPlusRebate that have a
        /// flow_no. Unlike the other window jobs, it takes no allsalehh. Each handled row gets
        /// InsertNewPlusRebatenew. Eshop5UpdateStatus2 follows only after a successful SMS, and no
        /// breakpoint is written. Under SendType "1", only members with a bound OpenID are
        /// recorded. A failed send sets isStart only on the SendType "0" path.
        /// </summary>
        public void PlusRebateSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart)
        {
            try
            {
                if (isOpenFlag.Equals(1))
                {
                    // PLUS会员购物返利
                    System.Data.DataTable dtPlusRebate = bllDataOfSqlServer.GetPlusRebate(saveStartSendTiem.ToString(), saveEndSendTiem.ToString());
                    for (int i = 0; i < dtPlusRebate.Rows.Count; i++)
                    {
                        string mobile = dtPlusRebate.Rows[i]["mobile"].ToString();
                        string card_id = dtPlusRebate.Rows[i]["card_id"].ToString();
                        // flow_id is not held in a local here. It is read from the row only when
                        // Eshop5UpdateStatus2 is called.
                        string flow_no = dtPlusRebate.Rows[i]["flow_no"].ToString();

                        // A row with an empty flow_no gets no template work and no writes.
                        if (!string.IsNullOrEmpty(flow_no))
                        {
                            //替换输入参数
                            string content_plus = bllDataOfSqlServer.SetParamtes(sendContent, mobile, flow_no, card_id, 0, string.Empty);

                            if (!string.IsNullOrEmpty(content_plus))
                            {
                                try
                                {
                                    string error = string.Empty;
                                    if (Model.GlobalVar.SendType == "0")
                                    {
                                        if (mobile.Trim() == "")
                                        {
                                            // This continue skips blank mobiles under SendType "0"
                                            // with no writes.
                                            continue;
                                        }
                                        if (sendMessage.SendMessageByJxt(content_plus, mobile, out error))
                                        {
                                            // After this SMS the two status strings are "1","2".
                                            // The SendType "2" SMS paths pass "1","0" (OnlySendWx
                                            // false) or "1","2" (no OpenID), and the record-only
                                            // paths pass "2","0".
                                            bllDataOfSqlServer.InsertNewPlusRebatenew(card_id, "X", "1", "2", content_plus);
                                            // The third argument is SendType == "2". It is false
                                            // on this SendType "0" path and true on both SendType
                                            // "2" SMS paths.
                                            bllDataOfSqlServer.Eshop5UpdateStatus2(dtPlusRebate.Rows[i]["card_id"].ToString(), dtPlusRebate.Rows[i]["flow_id"].ToString(), Model.GlobalVar.SendType == "2");
                                            bllDataOfSqlServer.InsertLog((content_plus + userEnd).ToString(), mobile, "PLUS会员购物返利自动发送", dtPlusRebate.Rows[i]["vip_name"].ToString(), dtPlusRebate.Rows[i]["card_id"].ToString());
                                        }
                                        else
                                        {
                                            ErrorLog.WriteErrorLog("发送【PLUS会员购物返利】短信给运营商时报错：" + error);
                                            // This is the only place in this job where a failed
                                            // send sets isStart. The SendType "2" failures are
                                            // only logged.
                                            isStart = true;
                                        }
                                    }
                                    else if (Model.GlobalVar.SendType == "1")
                                    {
                                        //会员PLUS返利是数据通知,不需要发送短信给PLUS会员
                                        if (bllDataOfSqlServer.IsOpenID(card_id))
                                        {
                                            // Under SendType "1", a record is written only for
                                            // members with a bound OpenID; the rest get nothing.
                                            // Neither record-only path calls Eshop5UpdateStatus2.
                                            bllDataOfSqlServer.InsertNewPlusRebatenew(card_id, "X", "2", "0", content_plus);
                                        }
                                    }
                                    else if (Model.GlobalVar.SendType == "2")
                                    {
                                        //[2014-12-05]添加，区分发短信给会员时，是只通过会员短信发送还是优先通过微信发送。
                                        bool onlySendMessage = Model.GlobalVar.OnlySendWx;
                                        if (!onlySendMessage)
                                        {
                                            // With OnlySendWx false, only the SMS path exists. A
                                            // member without a mobile gets no writes.
                                            if (!string.IsNullOrEmpty(mobile))
                                            {
                                                if (sendMessage.SendMessageByJxt(content_plus, mobile, out error))
                                                {
                                                    bllDataOfSqlServer.InsertNewPlusRebatenew(card_id, "X", "1", "0", content_plus);
                                                    bllDataOfSqlServer.Eshop5UpdateStatus2(dtPlusRebate.Rows[i]["card_id"].ToString(), dtPlusRebate.Rows[i]["flow_id"].ToString(), Model.GlobalVar.SendType == "2");
                                                    bllDataOfSqlServer.InsertLog((content_plus + userEnd).ToString(), mobile, "PLUS会员购物返利自动发送", dtPlusRebate.Rows[i]["vip_name"].ToString(), dtPlusRebate.Rows[i]["card_id"].ToString());
                                                }
                                                else
                                                {
                                                    ErrorLog.WriteErrorLog("发送【PLUS会员购物返利】短信给运营商时报错：" + error);
                                                }
                                            }
                                        }
                                        else if (onlySendMessage)
                                        {
                                            //[2014-12-05],判断当前会员是否有绑定过微信
                                            if (bllDataOfSqlServer.IsOpenID(card_id))
                                            {
                                                // A member with a bound OpenID gets the "2","0"
                                                // record and no SMS.
                                                bllDataOfSqlServer.InsertNewPlusRebatenew(card_id, "X", "2", "0", content_plus);
                                            }
                                            else
                                            {
                                                // Without an OpenID, the member gets an SMS only if
                                                // a mobile exists; otherwise the row gets no writes.
                                                if (!string.IsNullOrEmpty(mobile))
                                                {
                                                    if (sendMessage.SendMessageByJxt(content_plus, mobile, out error))
                                                    {
                                                        bllDataOfSqlServer.InsertNewPlusRebatenew(card_id, "X", "1", "2", content_plus);
                                                        bllDataOfSqlServer.Eshop5UpdateStatus2(dtPlusRebate.Rows[i]["card_id"].ToString(), dtPlusRebate.Rows[i]["flow_id"].ToString(), Model.GlobalVar.SendType == "2");
                                                        bllDataOfSqlServer.InsertLog((content_plus + userEnd).ToString(), mobile, "PLUS会员购物返利自动发送", dtPlusRebate.Rows[i]["vip_name"].ToString(), dtPlusRebate.Rows[i]["card_id"].ToString());
                                                    }
                                                    else
                                                    {
                                                        ErrorLog.WriteErrorLog("发送【PLUS会员购物返利】短信给运营商时报错：" + error);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // This per-row handler logs the exception, sets isStart and
                                    // lets the loop go on.
                                    ErrorLog.WriteErrorLog("发送【PLUS会员购物返利】短信给运营商时报错：" + ex.ToString());
                                    isStart = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This outer handler is reached by failures in the query, a row read or
                // SetParamtes. It ends the job for this call.
                ErrorLog.WriteErrorLog("发送【PLUS会员购物返利】短信报错：" + ex.ToString());
                isStart = true;
            }

        }

        #endregion

    }
}
