/*
 * Scans stored-value card recharges, count-based recharges and newly issued member cards, and
 * sends each member a notification built from a template. Each method loads rows through
 * bllDataOfSqlServer and fills the template with SetParamtes. It then branches on
 * Model.GlobalVar.SendType: "0" sends an SMS through sendMessage.SendMessageByJxt, "1" only writes
 * status records, and "2" with OnlySendWx checks IsOpenID and falls back to SMS for members
 * without an open id. A handled row is marked through status, message-record, breakpoint and log
 * calls. Failures are written to ErrorLog and reported to the caller through the ref flag isStart
 * instead of being rethrown.
 */
using EVMETOR.AutoMess_SOLDABEX.Model;
using System;
using System.Data;
using System.Windows.Forms;
using EVMETOR.AutoMess_SOLDABEX.Comm;

namespace EVMETOR.AutoMess_SOLDABEX.BLL
{
    /// <summary>
    /// 发送消息，基础类
    /// </summary>
    public partial class BaseSendMessageService : IBaseSendMessageService
    {
        /// <summary>
        /// 发送消息模块，储值卡充值
        /// </summary>
        /// <param name="isOpenFlag">消息发送标记 1：打开 2：关闭</param>
        /// <param name="sendContent">发送消息内容</param>
        /// <param name="saveStartSendTiem">储值卡充值，开始时间</param> 
        /// <param name="saveEndSendTiem">储值卡充值，结束时间</param>  
        /// <param name="userEnd">店铺用户后缀</param>
        /// <param name="allsalehh">储值卡充值，营销店铺ID</param>     
        /// <param name="isStart">遇到严重问题设置为：true</param>
        public void StoredCardRechargeSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, int allsalehh, ref bool isStart)
        {
            // The outer try covers the query and the per-row field reads outside the inner try, so
            // a failure in either ends the pass and skips all remaining rows.
            try
            {
                // Runs only when the flag is exactly 1 and SendType is not "1"; with flag 2 or
                // SendType "1" the method returns without querying anything.
                if (isOpenFlag.Equals(1) && Model.GlobalVar.SendType != "1")
                {
                    // The time bounds are passed as strings from DateTime.ToString(), so their
                    // format follows the current culture; allsalehh is the marketing shop id from
                    // the parameter list.
                    DataTable dtsave = bllDataOfSqlServer.GetCardSave(saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), allsalehh);
                    for (int i = 0; i < dtsave.Rows.Count; i++)
                    {
                        // Columns are read with ToString(), so a DBNull value becomes an empty
                        // string rather than throwing; msflowid is the key later given to
                        // Updatemess_t_vip_message.
                        string mobile = dtsave.Rows[i]["mobile"].ToString();
                        string card_id = dtsave.Rows[i]["card_id"].ToString();
                        string flow_no = dtsave.Rows[i]["flow_no"].ToString();
                        string flow_id = dtsave.Rows[i]["flow_id"].ToString();
                        string msflowid = dtsave.Rows[i]["msflowid"].ToString();
                        // Rows without a flow number are skipped with no status, record or log
                        // call.
                        if (!string.IsNullOrEmpty(flow_no))
                        {
                            // SetParamtes fills the template for this member; when it returns null
                            // or empty the row is skipped without being marked.
                            string messageStr = bllDataOfSqlServer.SetParamtes(sendContent, mobile, flow_no, card_id, 0m, "");
                            if (!string.IsNullOrEmpty(messageStr))
                            {
                                // The inner try isolates one row: an exception is logged, isStart
                                // is set, and the loop moves on to the next row.
                                try
                                {
                                    string strErrorMsg = string.Empty;
                                    if (Model.GlobalVar.SendType == "0")
                                    {
                                        // The continue inside the try moves straight to the next
                                        // row, so a blank or whitespace-only mobile leaves that
                                        // row unmarked.
                                        if (mobile.Trim() == "")
                                            continue;
                                        // Marking happens only after SendMessageByJxt returns
                                        // true. The order is status update, message record with
                                        // "1", breakpoint on t_rm_vip_savelist, then the log
                                        // entry.
                                        if (sendMessage.SendMessageByJxt(messageStr, mobile, out strErrorMsg))
                                        {
                                            // The third argument evaluates to false in this branch
                                            // because SendType is "0" here.
                                            bllDataOfSqlServer.Eshop5UpdateStatus2(card_id, flow_id, Model.GlobalVar.SendType == "2");
                                            bllDataOfSqlServer.Updatemess_t_vip_message(msflowid, messageStr, "1", "", "");
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_savelist", flow_id, "储值卡充值", "2");
                                            // The log stores messageStr with userEnd appended,
                                            // which is not exactly the text that was sent.
                                            bllDataOfSqlServer.InsertLog((messageStr + userEnd).ToString(), mobile, "储值卡充值自动发送", dtsave.Rows[i]["vip_name"].ToString(), dtsave.Rows[i]["card_id"].ToString());
                                        }
                                        else
                                        {
                                            // A provider failure is logged with the returned error
                                            // text and raises isStart, but the row stays unmarked
                                            // and the loop continues.
                                            ErrorLog.WriteErrorLog("发送【储值卡充值】短信给运营商时报错：" + strErrorMsg);
                                            isStart = true;
                                        }
                                    }
                                    else if (Model.GlobalVar.SendType == "1")
                                    {
                                        bllDataOfSqlServer.Eshop5UpdateStatus2(card_id, flow_id, Model.GlobalVar.SendType == "2");
                                        bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_savelist", flow_id, "储值卡充值", "2");
                                    }
                                    else if (Model.GlobalVar.SendType == "2")
                                    {
                                        if (Model.GlobalVar.OnlySendWx == false)
                                        {

                                        }
                                        else
                                        {
                                            if (Model.GlobalVar.OnlySendWx == true)
                                            {
                                                // When IsOpenID returns true no SMS is sent; the row
                                                // is marked with message status "2", and the status
                                                // call receives true because SendType is "2".
                                                if (bllDataOfSqlServer.IsOpenID(card_id))//会员关注微信公众号
                                                {
                                                    bllDataOfSqlServer.Eshop5UpdateStatus2(card_id, flow_id, Model.GlobalVar.SendType == "2");
                                                    bllDataOfSqlServer.Updatemess_t_vip_message(msflowid, messageStr, "2", "", "");
                                                    bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_savelist", flow_id, "储值卡充值", "2");
                                                }
                                                else//会员没有关注微信公众号。如果有手机号，发送给用户。再更新状态
                                                {
                                                    // A member with neither an open id nor a mobile is
                                                    // skipped unmarked. Otherwise the SMS path matches
                                                    // the SendType "0" branch, including setting isStart
                                                    // on failure.
                                                    if (!string.IsNullOrEmpty(mobile))
                                                    {
                                                        if (sendMessage.SendMessageByJxt(messageStr, mobile, out strErrorMsg))
                                                        {
                                                            bllDataOfSqlServer.Eshop5UpdateStatus2(card_id, flow_id, Model.GlobalVar.SendType == "2");
                                                            bllDataOfSqlServer.Updatemess_t_vip_message(msflowid, messageStr, "1", "", "");
                                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_savelist", flow_id, "储值卡充值", "2");
                                                            bllDataOfSqlServer.InsertLog((messageStr + userEnd).ToString(), mobile, "储值卡充值自动发送", dtsave.Rows[i]["vip_name"].ToString(), dtsave.Rows[i]["card_id"].ToString());
                                                        }
                                                        else
                                                        {
                                                            ErrorLog.WriteErrorLog("发送【储值卡充值】短信给运营商时报错：" + strErrorMsg);
                                                            isStart = true;
                                                        }
                                                    }
                                                }                                             
                                            }
                                        }
                                    }
                                }
                                catch (Exception tryEx)
                                {
                                    // Per-row exceptions, including failures inside the data-layer
                                    // calls, are logged with their full text and set isStart
                                    // before the next row is tried.
                                    ErrorLog.WriteErrorLog("发送【储值卡充值】短信给运营商时报错：" + tryEx.ToString());
                                    isStart = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when the query or a row read outside the inner try fails; the rows not
                // yet handled are skipped for this pass.
                ErrorLog.WriteErrorLog("发送【储值卡充值】短信报错：" + ex.ToString());
                isStart = true;
            }
        }

        /// <summary>
        /// 发送消息模块，计次充值
        /// </summary>
        /// <param name="isOpenFlag">消息发送标记 1：打开 2：关闭</param>
        /// <param name="sendContent">发送消息内容</param>
        /// <param name="saveStartSendTiem">计次充值，开始时间</param> 
        /// <param name="saveEndSendTiem">计次充值，结束时间</param>  
        /// <param name="userEnd">店铺用户后缀</param>
        /// <param name="allsalehh">计次充值，营销店铺ID</param>     
        /// <param name="isStart">遇到严重问题设置为：true</param>
        public void VipConsumeRechargeSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, int allsalehh, ref bool isStart)
        {
            // The same two-level error handling as the stored-card method applies: outer failures
            // end the pass, inner ones end only the current row.
            try
            {
                // Only the flag is checked here, so unlike the stored-card method, SendType "1"
                // also reaches the loop.
                if (isOpenFlag.Equals(1))
                {
                    // GetjiciSave receives the same culture-formatted string bounds and shop id as
                    // the stored-card query.
                    DataTable dtsave = bllDataOfSqlServer.GetjiciSave(saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), allsalehh);
                    for (int i = 0; i < dtsave.Rows.Count; i++)
                    {
                        string mobile = dtsave.Rows[i]["mobile"].ToString();
                        string card_id = dtsave.Rows[i]["card_id"].ToString();
                        string flow_no = dtsave.Rows[i]["flow_no"].ToString();
                        string flow_id = dtsave.Rows[i]["flow_id"].ToString();
                        string branch_name = dtsave.Rows[i]["branch_name"].ToString();
                        string server_name = dtsave.Rows[i]["server_name"].ToString();
                        // Convert.ToDateTime sits outside the inner try, so an oper_date that
                        // cannot be converted, such as DBNull, throws into the outer catch and
                        // stops the remaining rows. expire_date goes through SIGfunc.TryDateTime
                        // instead and may be null.
                        DateTime oper_date = Convert.ToDateTime(dtsave.Rows[i]["oper_date"]);
                        DateTime? expire_date = SIGfunc.TryDateTime(dtsave.Rows[i]["expire_date"]);                       
                        if (!string.IsNullOrEmpty(flow_no))
                        {
                            // Placeholders are replaced in a per-row copy so sendContent keeps its
                            // markers for the next row. For example, a row with a null expire_date
                            // gets its operation time as yyyy-MM-dd HH:mm:ss for #sale_date and an
                            // empty string for the expiry marker.
                            string rowContent = sendContent;
                            rowContent = rowContent.Replace("#sale_date", oper_date.ToString("yyyy-MM-dd HH:mm:ss"));
                            rowContent = rowContent.Replace("#branch_name", branch_name);
                            rowContent = rowContent.Replace(MessageLabel.StoredExpireTime.Field, expire_date.HasValue ? expire_date.Value.ToString("yyyy-MM-dd HH:mm:ss") : "");
                            rowContent = rowContent.Replace(MessageLabel.StoredName.Field, server_name);
                            rowContent = rowContent.Replace(MessageLabel.StoredSheetNo.Field, flow_no);

                            // SetParamtes runs after the local replacements, so it receives a
                            // template in which the sale date, branch, expiry, name and
                            // sheet-number markers are already filled.
                            string messageStr = bllDataOfSqlServer.SetParamtes(rowContent, mobile, flow_no, card_id, 0m, "");
                            if (!string.IsNullOrEmpty(messageStr))
                            {
                                try
                                {
                                    string strErrorMsg = string.Empty;
                                    if (Model.GlobalVar.SendType == "0")
                                    {
                                        if (mobile.Trim() == "")
                                            continue;
                                        // On success the breakpoint on t_rm_vip_stored is written
                                        // before the message record. The record is keyed by
                                        // flow_id, because this method reads no msflowid column.
                                        if (sendMessage.SendMessageByJxt(messageStr, mobile, out strErrorMsg))
                                        {
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_stored", flow_id, "计次充值", "0");
                                            bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, messageStr, "1", "", "");
                                            bllDataOfSqlServer.InsertLog((messageStr + userEnd).ToString(), mobile, "计次充值自动发送", dtsave.Rows[i]["vip_name"].ToString(), dtsave.Rows[i]["card_id"].ToString());
                                        }
                                        else
                                        {
                                            // Unlike the other two methods, a failed SMS here is
                                            // only logged: isStart stays unchanged and the loop
                                            // continues.
                                            ErrorLog.WriteErrorLog("发送【计次充值】短信给运营商时报错：" + strErrorMsg);

                                        }
                                    }
                                    else if (Model.GlobalVar.SendType == "1")
                                    {
                                        // SendType "1" sends nothing. It records the message with
                                        // status "2", updates status through Eshop5UpdateStatus3
                                        // with false, and writes the breakpoint.
                                        bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, messageStr, "2", "", "");
                                        bllDataOfSqlServer.Eshop5UpdateStatus3(card_id, flow_id, false);

                                        bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_stored", flow_id, "计次充值", "0");
                                    }
                                    else if (Model.GlobalVar.SendType == "2")
                                    {
                                        if (Model.GlobalVar.OnlySendWx == false)
                                        {

                                        }
                                        else
                                        {
                                            if (Model.GlobalVar.OnlySendWx == true)
                                            {
                                                // Open-id members get the same three calls as
                                                // SendType "1"; the rest fall back to SMS only when
                                                // they have a mobile.
                                                if (bllDataOfSqlServer.IsOpenID(card_id))//会员关注微信公众号
                                                {    
                                                    bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, messageStr, "2", "", "");
                                                    bllDataOfSqlServer.Eshop5UpdateStatus3(card_id, flow_id, false);
                                                    bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_stored", flow_id, "计次充值", "0");
                                                }
                                                else//会员没有关注微信公众号。如果有手机号，发送给用户。再更新状态
                                                {
                                                    if (!string.IsNullOrEmpty(mobile))
                                                    {
                                                        if (sendMessage.SendMessageByJxt(messageStr, mobile, out strErrorMsg))
                                                        {
                                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_stored", flow_id, "计次充值", "0");
                                                            bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, messageStr, "1", "", "");
                                                            bllDataOfSqlServer.InsertLog((messageStr + userEnd).ToString(), mobile, "计次充值自动发送", dtsave.Rows[i]["vip_name"].ToString(), dtsave.Rows[i]["card_id"].ToString());
                                                        }
                                                        else
                                                        {
                                                            // As in the SendType "0" branch of this method, an
                                                            // SMS failure here does not set isStart.
                                                            ErrorLog.WriteErrorLog("发送【计次充值】短信给运营商时报错：" + strErrorMsg);

                                                        }
                                                    }
                                                }                                            
                                            }
                                        }
                                    }
                                }
                                catch (Exception tryEx)
                                {
                                    // Exceptions still raise isStart even though provider failures
                                    // in this method do not.
                                    ErrorLog.WriteErrorLog("发送【计次充值】短信给运营商时报错：" + tryEx.ToString());
                                    isStart = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the failure of the query or row parsing; the rows that were not yet handled
                // get no attempt in this call.
                ErrorLog.WriteErrorLog("发送【计次充值】短信报错：" + ex.ToString());
                isStart = true;
            }
        }


        /// <summary>
        /// 发送消息模块，会员新发卡
        /// </summary>
        /// <param name="isOpenFlag">消息发送标记 1：打开 2：关闭</param>
        /// <param name="sendContent">发送消息内容</param>
        /// <param name="saveStartSendTiem">会员新发卡，开始时间</param> 
        /// <param name="saveEndSendTiem">会员新发卡，结束时间</param>  
        /// <param name="userEnd">店铺用户后缀</param>     
        /// <param name="isStart">遇到严重问题设置为：true</param>
        public void VipNewHairpinSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart)
        {
            // This method takes no shop id, and its query takes no time bounds; filtering is done
            // row by row below.
            try
            {
                // Only the flag is checked, so every SendType value reaches the loop.
                if (isOpenFlag.Equals(1))
                {
                    // GetVipNewCard is called without arguments, so the send window is applied in
                    // memory against each row's oper_date.
                    DataTable dt = bllDataOfSqlServer.GetVipNewCard();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Conversion happens outside the inner try, so a bad oper_date aborts the
                        // whole pass through the outer catch.
                        DateTime oper_date = Convert.ToDateTime(dt.Rows[i]["oper_date"]);
                        // Both bounds are inclusive. With a start of 10:00:00 and an end of
                        // 10:05:00, an oper_date of 10:05:00 passes, while 09:59:59 or 10:05:01 is
                        // skipped.
                        if (!(oper_date < saveStartSendTiem) && !(oper_date > saveEndSendTiem))
                        {
                            string mobile = dt.Rows[i]["mobile"].ToString();
                            string vipId = dt.Rows[i]["card_id"].ToString();
                            // No flow number applies here, so an empty string takes its place and
                            // card_id is passed as the member id.
                            string messageStr = bllDataOfSqlServer.SetParamtes(sendContent, mobile, "", vipId, 0m, "");
                            if (!string.IsNullOrEmpty(messageStr))
                            {
                                try
                                {
                                    string strErrorMsg = string.Empty;
                                    if (Model.GlobalVar.SendType == "0")
                                    {
                                        if (mobile.Trim() == "")
                                            continue;
                                        // Only the message record, keyed by the row's flow_id, and
                                        // the log are written. There is no status or breakpoint
                                        // call as in the recharge methods.
                                        if (sendMessage.SendMessageByJxt(messageStr, mobile, out strErrorMsg))
                                        {
                                            bllDataOfSqlServer.Updatemess_t_vip_message(dt.Rows[i]["flow_id"].ToString(), messageStr, "1", "", "");
                                            bllDataOfSqlServer.InsertLog((messageStr + userEnd).ToString(), mobile, "新办会员自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                        }
                                        else
                                        {
                                            ErrorLog.WriteErrorLog("发送【会员新发卡】短信给运营商时报错：" + strErrorMsg);
                                            // In this branch a provider failure raises isStart,
                                            // unlike the WeChat fallback further down.
                                            isStart = true;
                                        }
                                    }
                                    else if (Model.GlobalVar.SendType == "1")
                                    {
                                        // SendType "1" sends nothing and only records the message
                                        // with status "2".
                                        bllDataOfSqlServer.Updatemess_t_vip_message(dt.Rows[i]["flow_id"].ToString(), messageStr, "2", "", "");
                                    }
                                    else if (Model.GlobalVar.SendType== "2")
                                    {
                                        if (Model.GlobalVar.OnlySendWx == false)
                                        {

                                        }
                                        else
                                        {
                                            if (Model.GlobalVar.OnlySendWx == true)
                                            {
                                                // Open-id members are recorded with status "2" and
                                                // receive no SMS.
                                                if (bllDataOfSqlServer.IsOpenID(vipId))//会员关注微信公众号
                                                {
                                                    bllDataOfSqlServer.Updatemess_t_vip_message(dt.Rows[i]["flow_id"].ToString(), messageStr, "2", "", "");
                                                }
                                                else//会员没有关注微信公众号。如果有手机号，发送给用户。再更新状态
                                                {
                                                    if (!string.IsNullOrEmpty(mobile))
                                                    {
                                                        if (sendMessage.SendMessageByJxt(messageStr, mobile, out strErrorMsg))
                                                        {
                                                            bllDataOfSqlServer.Updatemess_t_vip_message(dt.Rows[i]["flow_id"].ToString(), messageStr, "1", "", "");
                                                            bllDataOfSqlServer.InsertLog((messageStr + userEnd).ToString(), mobile, "新办会员自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                                        }
                                                        else
                                                        {
                                                            // In this fallback path a failed SMS is only logged
                                                            // and isStart is left as it was.
                                                            ErrorLog.WriteErrorLog("发送【会员新发卡】短信给运营商时报错：" + strErrorMsg);

                                                        }
                                                    }
                                                }                                               
                                            }
                                        }

                                    }
                                }
                                catch (Exception tryEx)
                                {
                                    ErrorLog.WriteErrorLog("发送【会员新发卡】短信给运营商时报错：" + tryEx.ToString());
                                    // Any exception while handling this row, including one from
                                    // the data-layer calls, raises isStart and the loop continues.
                                    isStart = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached if GetVipNewCard or a date conversion fails; no further rows are
                // processed in this call.
                ErrorLog.WriteErrorLog("发送【会员新发卡】短信报错：" + ex.ToString());
                isStart = true;
            }
        }
        
    }
}
