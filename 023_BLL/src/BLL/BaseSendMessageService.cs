/*
 * Sends automatic member notifications for six triggers: member returns, member birthdays, baby
 * birthdays, reaching a points total, remaining points, and stored-value card payments. Each
 * method runs only when its isOpenFlag is 1. It then pulls candidate rows from bllDataOfSqlServer,
 * builds the text per row with SetParamtes, and delivers it according to GlobalVar.SendType: "0"
 * sends by SMS through sendMessage.SendMessageByJxt, "1" only records the row, and "2" records
 * WeChat-bound cards when OnlySendWx is set and sends SMS to the rest. After a send or record
 * step, the source and message rows are marked so they are not processed again. Failures are
 * written to ErrorLog and may set the caller's ref isStart to true, which nothing here resets to
 * false.
 */
using EVMETOR.AutoMess_SOLDABEX.Model;
using System;
using System.Data;
using EVMETOR.AutoMess_SOLDABEX.Comm;

namespace EVMETOR.AutoMess_SOLDABEX.BLL
{
    public partial class BaseSendMessageService : IBaseSendMessageService
    {
        /// <summary>
        /// 会员退货发送短信
        /// </summary>
        /// <param name="isOpenFlag">是否开启</param>
        /// <param name="sendContent">消息内容</param>
        /// <param name="saveStartSendTiem">日期</param>
        /// <param name="userEnd">免责声明</param>
        /// <param name="isStart">停止</param>
        public void VipReturnGoodsSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, int allsalehh, ref Boolean isStart)
        {
            // Always true, so the later OnlySendWx == flag tests simply mean "OnlySendWx is true".
            Boolean flag = true;
            // The outer try only catches failures outside the per-row handler, such as the query
            // itself. When it fires, the remaining rows are abandoned.
            try
            {
                // Any value other than 1 makes the whole method a no-op, and isStart is left
                // untouched.
                if (isOpenFlag.Equals(1))
                {
                    // The window bounds are passed as strings from DateTime.ToString(), so they
                    // use the current culture's date format. allsalehh is passed through to the
                    // query unchanged.
                    DataTable returnVipTable = bllDataOfSqlServer.GetCardThList(saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), allsalehh);
                    // The columns mobile, flow_no, flow_id, card_id, msflowid and vip_name must
                    // all exist in the result. A missing column throws inside the row loop or
                    // before the inner try, and that exception ends up in a catch.
                    for (int i = 0; i < returnVipTable.Rows.Count; i++)
                    {
                        string makeMobile = returnVipTable.Rows[i]["mobile"].ToString();
                        String flow_no = returnVipTable.Rows[i]["flow_no"].ToString(); //唯一批次号
                        String flow_id = returnVipTable.Rows[i]["flow_id"].ToString(); //唯一消费单号
                        string card_id = returnVipTable.Rows[i]["card_id"].ToString(); //机员卡号
                        // SetParamtes fills the template for this member. An empty result skips
                        // the row with nothing written back, so its status stays as it was.
                        string sms = bllDataOfSqlServer.SetParamtes(sendContent, makeMobile, flow_no, card_id, 0, ""); 
                        if (!String.IsNullOrEmpty(sms))
                        {
                            // The per-row try keeps one bad row from stopping the loop. The catch
                            // logs the error, sets isStart, and the loop goes on to the next row.
                            try
                            {

                                string BackMessageOfSend = string.Empty;
                                // A SendType outside "0", "1" and "2" matches no branch, so the
                                // row is neither sent nor marked.
                                if (GlobalVar.SendType == "0")
                                {
                                    // Whitespace-only numbers count as empty here and skip the row
                                    // without marking it. The branches that use IsNullOrEmpty
                                    // below would let "  " through.
                                    if (makeMobile.Trim() == "") continue;
                                    // Success is reported by the boolean return value. On failure,
                                    // BackMessageOfSend carries the provider's reply text, which
                                    // is logged below.
                                    if (sendMessage.SendMessageByJxt(sms, makeMobile, out BackMessageOfSend))
                                    {
                                        // The message row is keyed by msflowid, not flow_id.
                                        // Status "1" is written only after a successful SMS, while
                                        // the record-only paths write "2".
                                        bllDataOfSqlServer.Updatemess_t_vip_message(returnVipTable.Rows[i]["msflowid"].ToString(), sms, "1","","");
                                        // Inside the SendType "0" branch, the third argument
                                        // always evaluates to false.
                                        bllDataOfSqlServer.Eshop5UpdateStatus10(returnVipTable.Rows[i]["card_id"].ToString(), returnVipTable.Rows[i]["flow_no"].ToString(), GlobalVar.SendType == "2");
                                        // Records a breakpoint against t_rm_payflow using this
                                        // payflow's flow_id, with kind "0".
                                        bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_payflow", flow_id, "发送【会员退货】短信给运营商", "0");
                                        // The disclaimer userEnd is appended only to the logged
                                        // text. The SMS itself was sent without it.
                                        bllDataOfSqlServer.InsertLog(sms + userEnd, makeMobile, "退货自动发送", returnVipTable.Rows[i]["vip_name"].ToString(), returnVipTable.Rows[i]["card_id"].ToString());
                                    }
                                    else
                                    {
                                        // A failed send leaves the row unmarked and sets isStart.
                                        // The loop still goes on to the next row.
                                        ErrorLog.WriteErrorLog("发送【退货】短信给运营商时报错：" + BackMessageOfSend);
                                        isStart = true;
                                    }
                                }
                                else if (GlobalVar.SendType == "1")
                                {
                                    // Mode "1" sends nothing and writes no mess_t_vip_message
                                    // status, unlike the other methods. It only flags the return
                                    // and the breakpoint.
                                    bllDataOfSqlServer.Eshop5UpdateStatus10(returnVipTable.Rows[i]["card_id"].ToString(), returnVipTable.Rows[i]["flow_no"].ToString(), GlobalVar.SendType == "2");
                                    bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_payflow", flow_id, "发送【会员退货】短信给运营商", "0");
                                }
                                else if (GlobalVar.SendType == "2")
                                {
                                    // WeChat preference: when OnlySendWx is on, cards that have an
                                    // OpenID are only marked with status "2". All other cards fall
                                    // back to SMS.
                                    if (Model.GlobalVar.OnlySendWx == flag)
                                    {
                                        // IsOpenID decides per card whether the WeChat route
                                        // applies.
                                        if (bllDataOfSqlServer.IsOpenID(card_id))
                                        {
                                            bllDataOfSqlServer.Updatemess_t_vip_message(returnVipTable.Rows[i]["msflowid"].ToString(), sms, "2", "", "");
                                            bllDataOfSqlServer.Eshop5UpdateStatus10(returnVipTable.Rows[i]["card_id"].ToString(), returnVipTable.Rows[i]["flow_no"].ToString(), GlobalVar.SendType == "2");
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_payflow", flow_id, "发送【会员退货】短信给运营商", "0");
                                        }
                                        else
                                        {
                                            // Unlike the mode "0" check, this test does not trim,
                                            // so a blank-but-not-empty number still reaches the
                                            // SMS call.
                                            if (String.IsNullOrEmpty(makeMobile)) continue;
                                            if (sendMessage.SendMessageByJxt(sms, makeMobile, out BackMessageOfSend))
                                            {
                                                bllDataOfSqlServer.Updatemess_t_vip_message(returnVipTable.Rows[i]["msflowid"].ToString(), sms, "1","","");
                                                bllDataOfSqlServer.Eshop5UpdateStatus10(returnVipTable.Rows[i]["card_id"].ToString(), returnVipTable.Rows[i]["flow_no"].ToString(), GlobalVar.SendType == "2");
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_payflow", flow_id, "发送【会员退货】短信给运营商", "0");
                                                bllDataOfSqlServer.InsertLog(sms + userEnd, makeMobile, "退货自动发送", returnVipTable.Rows[i]["vip_name"].ToString(), returnVipTable.Rows[i]["card_id"].ToString());
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【退货】短信给运营商时报错：" + BackMessageOfSend);
                                                isStart = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                       // With OnlySendWx off, mode "2" behaves like mode "0" for
                                       // rows that have a mobile number. Rows without one are
                                       // skipped silently, without an error or marking.
                                       if(!String.IsNullOrEmpty(makeMobile))
                                        {
                                            if (sendMessage.SendMessageByJxt(sms, makeMobile, out BackMessageOfSend))
                                            {
                                                bllDataOfSqlServer.Updatemess_t_vip_message(returnVipTable.Rows[i]["msflowid"].ToString(), sms, "1","","");
                                                bllDataOfSqlServer.Eshop5UpdateStatus10(returnVipTable.Rows[i]["card_id"].ToString(), returnVipTable.Rows[i]["flow_no"].ToString(), GlobalVar.SendType == "2");
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_payflow", flow_id, "发送【会员退货】短信给运营商", "0");
                                                bllDataOfSqlServer.InsertLog(sms + userEnd, makeMobile, "退货自动发送", returnVipTable.Rows[i]["vip_name"].ToString(), returnVipTable.Rows[i]["card_id"].ToString());
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【退货】短信给运营商时报错：" + BackMessageOfSend);
                                                isStart = true;
                                            }
                                        }
                                    }
                                }                               
                            }
                            catch (Exception ex)
                            {
                                // ex.ToString() logs the full stack trace. The error-only paths in
                                // the points methods log just ex.Message.
                                ErrorLog.WriteErrorLog("发送【退货】短信给运营商时报错：" + ex.ToString());
                                isStart = true;
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when the query or anything outside the per-row try throws. No rows after
                // the failure point are handled.
                ErrorLog.WriteErrorLog("发送【退货】短信给运营商时报错：" + ex.ToString());
                isStart = true;
            }

        }
        /// <summary>
        /// 会员生日发送短信
        /// </summary>

        public void VipBirthdayFrontDaySendMessage(int isOpenFlag, int day, String time_Start, string time_end, string vipbirthday_save, string sendContent, string userEnd, ref Boolean isStart)
        {
            // Always true, so the check below means "OnlySendWx is true".
            Boolean flag = true;
            try
            {
                if (isOpenFlag.Equals(1))
                {
                    // Convert.ToDateTime throws on an unparsable string, which lands in the outer
                    // catch and sets isStart. If the strings carry only a time of day, parsing
                    // fills in today's date.
                    DateTime Dt_start = Convert.ToDateTime(time_Start);
                    DateTime Dt_end = Convert.ToDateTime(time_end);
                    DateTime Dt_now = System.DateTime.Now;
                    // Both comparisons are strict, so the current time must lie inside the window.
                    // With start 08:00 and end 20:00, a run at exactly 20:00 sends nothing.
                    if (DateTime.Compare(Dt_start, Dt_now) < 0 && DateTime.Compare(Dt_end, Dt_now) > 0)
                    {
                        // vipbirthday_save has the form "flag/hour". When the flag is "1", nothing
                        // is sent before that hour. For "1/9", a run at 8:30 gives hour 8 < 9 and
                        // returns, while a run at 9:05 goes on.
                        string[] timeArray = vipbirthday_save.Split('/');
                        Int32 time_h = System.DateTime.Now.Hour;
                        if (timeArray[0].ToString().Equals("1"))
                        {
                            // If the flag is "1" but there is no second part, indexing
                            // timeArray[1] throws. The outer catch then logs it and sets isStart.
                            Int32 time_m = Convert.ToInt32(timeArray[1].ToString());
                            if (time_h < time_m) return;
                        }

                        // day is passed straight to the query, which selects the members to greet.
                        // Each returned row must carry mobile, card_id, flow_id and vip_name.
                        DataTable VipTable = bllDataOfSqlServer.GetObjpoAllList2(day);
                        for (int i = 0; i <= VipTable.Rows.Count - 1; i++)
                        {
                            string makeMobile = VipTable.Rows[i]["mobile"].ToString();
                            string card_id = VipTable.Rows[i]["card_id"].ToString();
                            string flow_id = VipTable.Rows[i]["flow_id"].ToString();
                            // No batch number is passed for birthday messages, only the mobile and
                            // card, so the template can only use member-level values.
                            string sms = bllDataOfSqlServer.SetParamtes(sendContent, makeMobile, "", card_id, 0,"");
                            if (!String.IsNullOrEmpty(sms))
                            {
                                try
                                {
                                    string BackMessageOfSend = string.Empty;
                                    if (GlobalVar.SendType == "0")
                                    {
                                        // Only mode "0" trims the number before treating it as
                                        // empty.
                                        if (makeMobile.Trim() == "") continue;
                                        if (sendMessage.SendMessageByJxt(sms, makeMobile, out BackMessageOfSend))
                                        {
                                            // UpdateMess_t_vip_message, with a capital M, takes
                                            // (flow_id, status, text). This is a different
                                            // argument order from the Updatemess_t_vip_message
                                            // overload used by the other methods.
                                            bllDataOfSqlServer.UpdateMess_t_vip_message(flow_id, "1", sms);
                                            bllDataOfSqlServer.InsertLog(sms + userEnd, makeMobile, "会员生日前自动发送", VipTable.Rows[i]["vip_name"].ToString(), card_id);

                                        }
                                        else
                                        {
                                            ErrorLog.WriteErrorLog("发送【会员生日前X天】短信给运营商时报错：" + BackMessageOfSend);
                                            isStart = true;
                                        }
                                    }
                                    else if (GlobalVar.SendType == "1")
                                    {
                                        // Mode "1" only writes status "2" for the message row. No
                                        // breakpoint is recorded for birthdays in any mode.
                                        bllDataOfSqlServer.UpdateMess_t_vip_message(flow_id, "2", sms);
                                    }
                                    else if (GlobalVar.SendType == "2")
                                    {
                                        // With OnlySendWx on, members with an OpenID are marked
                                        // "2" without an SMS. The rest are texted.
                                        if (Model.GlobalVar.OnlySendWx == flag)
                                        {
                                            if (bllDataOfSqlServer.IsOpenID(card_id))
                                            {
                                                bllDataOfSqlServer.UpdateMess_t_vip_message(flow_id, "2", sms);
                                            }
                                            else
                                            {
                                                // An empty number skips the row without marking it.
                                                if (String.IsNullOrEmpty(makeMobile)) continue;
                                                if (sendMessage.SendMessageByJxt(sms, makeMobile, out BackMessageOfSend))
                                                {
                                                    bllDataOfSqlServer.UpdateMess_t_vip_message(flow_id, "1", sms);
                                                    bllDataOfSqlServer.InsertLog(sms + userEnd, makeMobile, "会员生日前自动发送", VipTable.Rows[i]["vip_name"].ToString(), card_id);
                                                }
                                                else
                                                {
                                                    ErrorLog.WriteErrorLog("发送【会员生日前X天】短信给运营商时报错：" + BackMessageOfSend);
                                                    isStart = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // With OnlySendWx off, only members with a mobile
                                            // number are handled. The others stay unmarked.
                                            if (!String.IsNullOrEmpty(makeMobile))
                                            {
                                                if (sendMessage.SendMessageByJxt(sms, makeMobile, out BackMessageOfSend))
                                                {
                                                    bllDataOfSqlServer.UpdateMess_t_vip_message(flow_id, "1", sms);
                                                    bllDataOfSqlServer.InsertLog(sms + userEnd, makeMobile, "会员生日前自动发送", VipTable.Rows[i]["vip_name"].ToString(), card_id);
                                                }
                                                else
                                                {
                                                    ErrorLog.WriteErrorLog("发送【会员生日前X天】短信给运营商时报错：" + BackMessageOfSend);
                                                    isStart = true;
                                                }
                                            }
                                        }

                                    }

                                }
                                catch (Exception ex)
                                {
                                    // One failing row sets isStart but does not stop the remaining
                                    // rows.
                                    ErrorLog.WriteErrorLog("发送【会员生日前X天】短信给运营商时报错：" + ex.ToString());
                                    isStart = true;
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers date parsing, the hour check and the query.
                ErrorLog.WriteErrorLog("发送【会员生日前X天】短信报错：" + ex.ToString());
                isStart = true;
            }

        }

        /// <summary>
        /// 宝宝生日前提醒
        /// </summary>
        public void BabyBirthdayFrontDaySendMessage(int isOpenFlag, int day, String time_Start, string time_end, string vipbirthday_save, string sendContent, string userEnd, ref Boolean isStart)
        {
            // Always true, so the later comparison just tests that OnlySendWx is true.
            Boolean flag = true;
            try
            {
                if (isOpenFlag.Equals(1))
                {
                    DateTime Dt_start = Convert.ToDateTime(time_Start);
                    DateTime Dt_end = Convert.ToDateTime(time_end);
                    DateTime Dt_now = System.DateTime.Now;
                    // Uses the same strict start/end window as the member birthday method. Outside
                    // it, the method returns without any work.
                    if (DateTime.Compare(Dt_start, Dt_now) < 0 && DateTime.Compare(Dt_end, Dt_now) > 0)
                    {
                        // Uses the same "flag/hour" gate. With flag "1", it returns while the
                        // current hour is still below the configured hour.
                        string[] timeArray = vipbirthday_save.Split('/');
                        Int32 time_h = System.DateTime.Now.Hour;
                        if (timeArray[0].ToString().Equals("1"))
                        {
                            Int32 time_m = Convert.ToInt32(timeArray[1].ToString());
                            if (time_h < time_m) return;
                        }

                        // Selects members whose baby's birthday falls day days ahead. Each row
                        // needs mobile, card_id, flow_id and vip_name.
                        DataTable VipTable = bllDataOfSqlServer.GetObjpoAllListBabyBirthday(day);
                        for (int i = 0; i <= VipTable.Rows.Count - 1; i++)
                        {
                            string makeMobile = VipTable.Rows[i]["mobile"].ToString();
                            string card_id = VipTable.Rows[i]["card_id"].ToString();
                            string flow_id = VipTable.Rows[i]["flow_id"].ToString();
                            string sms = bllDataOfSqlServer.SetParamtes(sendContent, makeMobile, "", card_id, 0,"");
                            if (!String.IsNullOrEmpty(sms))
                            {
                                try
                                {
                                    string BackMessageOfSend = string.Empty;
                                    if (GlobalVar.SendType == "0")
                                    {
                                        if (makeMobile.Trim() == "") continue;
                                        if (sendMessage.SendMessageByJxt(sms, makeMobile, out BackMessageOfSend))
                                        {
                                            // The message row is keyed by the row's flow_id, with
                                            // status "1" after a successful SMS.
                                            bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, sms, "1","","");
                                            // This InsertLog call passes no card_id, unlike the
                                            // other methods.
                                            bllDataOfSqlServer.InsertLog(sms + userEnd, makeMobile, "宝宝生日前自动发送", VipTable.Rows[i]["vip_name"].ToString());
                                        }
                                        else
                                        {
                                            // A provider failure here is only logged. isStart is
                                            // not set, so only exceptions raise it in this method.
                                            ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信给运营商时报错：" + BackMessageOfSend);
                                        }
                                    }
                                    else if (GlobalVar.SendType == "1")
                                    {
                                        // Mode "1" marks the row "2" without sending.
                                        bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, sms,"2","","");
                                    }
                                    else if (GlobalVar.SendType == "2")
                                    {
                                        // WeChat-bound cards are marked "2". Unbound cards with a
                                        // number are texted.
                                        if (Model.GlobalVar.OnlySendWx == flag)
                                        {
                                            if (bllDataOfSqlServer.IsOpenID(card_id))
                                            {
                                                bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, sms, "2", "","");
                                            }
                                            else
                                            {
                                                if (String.IsNullOrEmpty(makeMobile)) continue;
                                                if (sendMessage.SendMessageByJxt(sms, makeMobile, out BackMessageOfSend))
                                                {
                                                    bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, sms, "1", "","");
                                                    bllDataOfSqlServer.InsertLog(sms + userEnd, makeMobile, "宝宝生日前自动发送", VipTable.Rows[i]["vip_name"].ToString());
                                                }
                                                else
                                                {
                                                    // As in mode "0", a failed send does not set
                                                    // isStart.
                                                    ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信给运营商时报错：" + BackMessageOfSend);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Members without a mobile number are skipped and left
                                            // unmarked.
                                            if (!String.IsNullOrEmpty(makeMobile))
                                            {
                                                if (sendMessage.SendMessageByJxt(sms, makeMobile, out BackMessageOfSend))
                                                {
                                                    bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, sms, "1","","");
                                                    bllDataOfSqlServer.InsertLog(sms + userEnd, makeMobile, "宝宝生日前自动发送", VipTable.Rows[i]["vip_name"].ToString());
                                                }
                                                else
                                                {
                                                    ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信给运营商时报错：" + BackMessageOfSend);
                                                }
                                            }
                                        }

                                    }

                                }
                                catch (Exception ex)
                                {
                                    // Exceptions, unlike plain send failures, set isStart.
                                    ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信给运营商时报错：" + ex.ToString());
                                    isStart = true;
                                }
                            }
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信报错：" + ex.ToString());
                isStart = true;
            }
        }

        /// <summary>
        /// 会员积分达到 发送短信
        /// </summary>
        public void VipAccFullSendMessage(int isOpenFlag, int accNum, string sendContent, string userEnd, ref Boolean isStart)
        {
            // Always true, so the OnlySendWx comparison below means "OnlySendWx is true".
            Boolean flag = true;
            try
            {
                if (isOpenFlag.Equals(1))
                {


                    // accNum is the points level passed to the query. There is no time window or
                    // hour gate in this method, so it runs whenever the flag is 1.
                    DataTable VipAccTable = bllDataOfSqlServer.GetObjpoAllList5(accNum);
                    for (int i = 0; i <= VipAccTable.Rows.Count - 1; i++)
                    {
                        string makeMobile = VipAccTable.Rows[i]["mobile"].ToString();
                        string card_id = VipAccTable.Rows[i]["card_id"].ToString();
                        string flow_id = VipAccTable.Rows[i]["flow_id"].ToString();
                        // The template is filled per member, with no batch number.
                        string sms = bllDataOfSqlServer.SetParamtes(sendContent, makeMobile, "", card_id, 0,"");
                        if (!String.IsNullOrEmpty(sms))
                        {
                            try
                            {
                                string BackMessageOfSend = string.Empty;
                                if (GlobalVar.SendType == "0")
                                {
                                    if (makeMobile.Trim() == "") continue;
                                    if (sendMessage.SendMessageByJxt(sms, makeMobile, out BackMessageOfSend))
                                    {
                                        bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, sms,"1","","");
                                        // The breakpoint is recorded against t_rm_vip_info with
                                        // kind "2", keyed by the row's flow_id.
                                        bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_info", flow_id, "发送【会员积分满X分】短信给运营商", "2");
                                        bllDataOfSqlServer.InsertLog(sms + userEnd, makeMobile, "会员积分满自动发送", VipAccTable.Rows[i]["vip_name"].ToString(), card_id);
                                    }
                                    else
                                    {
                                        // Only logged. isStart stays unchanged on a refused send.
                                        ErrorLog.WriteErrorLog("发送【会员积分满X分】短信给运营商时报错：" + BackMessageOfSend);
                                    }
                                }
                                else if (GlobalVar.SendType == "1")
                                {
                                    // Mode "1" marks the message "2" and records the breakpoint
                                    // without sending.
                                    bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, sms,"2","","");
                                    bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_info", flow_id, "发送【会员积分满X分】短信给运营商", "2");
                                }
                                else if (GlobalVar.SendType == "2")
                                {
                                    // With OnlySendWx on, OpenID holders are marked "2" with a
                                    // breakpoint. The others are texted if they have a number.
                                    if (Model.GlobalVar.OnlySendWx == flag)
                                    {
                                        if (bllDataOfSqlServer.IsOpenID(card_id))
                                        {
                                            bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, sms,"2","","");
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_info", flow_id, "发送【会员积分满X分】短信给运营商", "2");
                                        }
                                        else
                                        {
                                            if (String.IsNullOrEmpty(makeMobile)) continue;
                                            if (sendMessage.SendMessageByJxt(sms, makeMobile, out BackMessageOfSend))
                                            {
                                                bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, sms, "1","","");
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_info", flow_id, "发送【会员积分满X分】短信给运营商", "2");
                                                bllDataOfSqlServer.InsertLog(sms + userEnd, makeMobile, "会员积分满自动发送", VipAccTable.Rows[i]["vip_name"].ToString(), card_id);
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【会员积分满X分】短信给运营商时报错：" + BackMessageOfSend);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With OnlySendWx off, rows without a number are left
                                        // untouched.
                                        if (!String.IsNullOrEmpty(makeMobile))
                                        {
                                            if (sendMessage.SendMessageByJxt(sms, makeMobile, out BackMessageOfSend))
                                            {
                                                bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, sms, "1","","");
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_info", flow_id, "发送【会员积分满X分】短信给运营商", "2");
                                                bllDataOfSqlServer.InsertLog(sms + userEnd, makeMobile, "会员积分满自动发送", VipAccTable.Rows[i]["vip_name"].ToString(), card_id);
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【会员积分满X分】短信给运营商时报错：" + BackMessageOfSend);
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Only the exception message is logged here, not the stack trace.
                                ErrorLog.WriteErrorLog("发送【会员积分满X分】短信给运营商时报错：" + ex.Message);
                                isStart = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员积分满X分】短信报错：" + ex.Message);
                isStart = true;
            }



        }


        /// <summary>
        /// 会员剩余积分
        /// </summary>
        public void VipResidualAccEqualsSendMessage(int isOpenFlag, int accNum, string sendContent, string userEnd, string time_start, string time_end, ref Boolean isStart)
        {
            // Always true, so the comparison below tests OnlySendWx alone.
            Boolean flag = true;
            try
            {
                if (isOpenFlag.Equals(1))
                {
                    DateTime Dt_start = Convert.ToDateTime(time_start);
                    DateTime Dt_end = Convert.ToDateTime(time_end);
                    DateTime Dt_now = System.DateTime.Now;
                    // The current time must be strictly between the parsed start and end. Parse
                    // failures go to the outer catch.
                    if (DateTime.Compare(Dt_start, Dt_now) < 0 && DateTime.Compare(Dt_end, Dt_now) > 0)
                    {
                        // Rows must include RemainderIntegral as well as mobile, card_id, flow_id
                        // and vip_name.
                        DataTable RemainderTable = bllDataOfSqlServer.GetRemainderIntegral(accNum);
                        for (int i = 0; i <= RemainderTable.Rows.Count - 1; i++)
                        {
                            string makeMobile = RemainderTable.Rows[i]["mobile"].ToString();
                            string card_id = RemainderTable.Rows[i]["card_id"].ToString();
                            string flow_id = RemainderTable.Rows[i]["flow_id"].ToString();
                            // Blank or whitespace-only numbers are dropped before the template is
                            // built. This is why the mode "0" branch below has no number check of
                            // its own.
                            if (makeMobile.Trim() == "") continue;
                            string sms = bllDataOfSqlServer.SetParamtes(sendContent, makeMobile, "", card_id, 0,"");
                            if (!String.IsNullOrEmpty(sms))
                            {
                                try
                                {
                                    string BackMessageOfSend = string.Empty;
                                    // Parses a decimal string and rounds it to Int32. A
                                    // non-numeric or empty value throws, which the per-row catch
                                    // logs while setting isStart.
                                    Int32 RemainderIntegral = Convert.ToInt32(Decimal.Parse(RemainderTable.Rows[i]["RemainderIntegral"].ToString()));
                                    if (GlobalVar.SendType == "0")
                                    {

                                        // On success, the breakpoint is written before the message
                                        // status, and both happen before the log.
                                        if (sendMessage.SendMessageByJxt(sms, makeMobile, out BackMessageOfSend))
                                        {
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_info", flow_id, "发送【会员剩余积分满自动发送】短信给运营商", "1");
                                            bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, sms, "1","","");
                                            // Unlike the other methods, the disclaimer userEnd is
                                            // not appended to the logged text here.
                                            bllDataOfSqlServer.InsertLog(sms.ToString(), makeMobile, "会员剩余积分满自动发送", RemainderTable.Rows[i]["vip_name"].ToString(), card_id);
                                        }
                                        else
                                        {
                                            // Send failures go to the named "RemainderIntegral"
                                            // log with the phone number. isStart is not set.
                                            ErrorLog.WriteOtherLog("RemainderIntegral", "发送给手机号码为" + makeMobile + "会员剩余积分短信失败！");
                                        }
                                    }
                                    else if (GlobalVar.SendType == "1")
                                    {
                                        bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, sms, "2","","");
                                        // Mode "1" records status "2" and a breakpoint of kind "1"
                                        // without sending.
                                        bllDataOfSqlServer.Putmess_t_sys_breakpoint("mess_t_vip_message", flow_id, "发送【会员剩余积分满自动发送】短信给运营商", "1");
                                    }
                                    else if (GlobalVar.SendType == "2")
                                    {
                                        // With OnlySendWx on, cards with an OpenID are marked "2"
                                        // and recorded. The others are texted.
                                        if (Model.GlobalVar.OnlySendWx == flag)
                                        {
                                            if (bllDataOfSqlServer.IsOpenID(card_id))
                                            {
                                                bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, sms, "2","","");
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("mess_t_vip_message", flow_id, "发送【会员剩余积分满自动发送】短信给运营商", "1");
                                            }
                                            else
                                            {
                                                if (String.IsNullOrEmpty(makeMobile)) continue;
                                                if (sendMessage.SendMessageByJxt(sms, makeMobile, out BackMessageOfSend))
                                                {
                                                    bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_info", flow_id, "发送【会员剩余积分满自动发送】短信给运营商", "1");
                                                    bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, sms,"1","","");
                                                    bllDataOfSqlServer.InsertLog(sms.ToString(), makeMobile, "会员剩余积分满自动发送", RemainderTable.Rows[i]["vip_name"].ToString(), card_id);
                                                }
                                                else
                                                {
                                                    ErrorLog.WriteOtherLog("RemainderIntegral", "发送给手机号码为" + makeMobile + "会员剩余积分短信失败！");
                                                }
                                            }
                                        }
                                        else
                                        {
                                           if(!String.IsNullOrEmpty(makeMobile))
                                            {
                                                if (sendMessage.SendMessageByJxt(sms, makeMobile, out BackMessageOfSend))
                                                {
                                                    bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_info", flow_id, "发送【会员剩余积分满自动发送】短信给运营商", "1");
                                                    bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, sms,"1","","");
                                                    bllDataOfSqlServer.InsertLog(sms.ToString(), makeMobile, "会员剩余积分满自动发送", RemainderTable.Rows[i]["vip_name"].ToString(), card_id);
                                                }
                                                else
                                                {
                                                    ErrorLog.WriteOtherLog("RemainderIntegral", "发送给手机号码为" + makeMobile + "会员剩余积分短信失败！");
                                                }
                                            }else
                                            {
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_info", flow_id, "发送【会员剩余积分满自动发送】短信给运营商", "1");
                                            }
                                        }

                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Any exception in a row, including the integral parse, sets
                                    // isStart and moves on to the next row.
                                    ErrorLog.WriteErrorLog("发送【会员剩余积分满X分】短信给运营商时报错：" + ex.Message);
                                    isStart = true;
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers window parsing and the query.
                ErrorLog.WriteErrorLog("发送【会员剩余积分满X分】短信报错：" + ex.Message);
                isStart = true;
            }
        }

        /// <summary>
        /// 储值卡消费发送短信
        /// </summary>
        /// <param name="isOpenFlag">是否开启</param>
        /// <param name="sendContent">消息内容</param>
        /// <param name="saveStartSendTiem">日期</param>
        /// <param name="userEnd">免责声明</param>
        /// <param name="isStart">停止</param>
        public void StoredCardConsumeSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, int allsalehh, string isxiaofei, double score, ref Boolean isStart)
        {
            // Always true, so the later comparison means "OnlySendWx is true".
            Boolean flag = true;
            try
            {
                if (isOpenFlag.Equals(1))
                {
                    // The window bounds go to the query as culture-formatted strings. Rows carry
                    // both flow_id and msflowid: the first keys the savelist breakpoint, the
                    // second keys the message row.
                    DataTable returnSaveTable = bllDataOfSqlServer.GetCardPay(saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), allsalehh);
                    for (int i = 0; i < returnSaveTable.Rows.Count; i++)
                    {
                        string makeMobile = returnSaveTable.Rows[i]["mobile"].ToString();
                        string flow_no = returnSaveTable.Rows[i]["flow_no"].ToString();
                        string flow_id = returnSaveTable.Rows[i]["flow_id"].ToString();
                        string sendiflow_id = returnSaveTable.Rows[i]["msflowid"].ToString();
                        // Rows with no batch number are skipped before anything is built or
                        // written.
                        if (String.IsNullOrEmpty(flow_no)) continue;
                        string card_id = returnSaveTable.Rows[i]["card_id"].ToString();
                        string vip_name = returnSaveTable.Rows[i]["vip_name"].ToString();
                        // This is the only method that passes flow_id to SetParamtes along with
                        // the batch number.
                        string sms = bllDataOfSqlServer.SetParamtes(sendContent, makeMobile, flow_no, card_id, 0, flow_id);
                        // When isxiaofei is "1", rows that fail the Isxiaofczandflow_no check are
                        // closed without sending, provided score is not negative.
                        if (isxiaofei == "1")
                        {
                            // For closed rows, the card and batch are flagged, the breakpoint is
                            // recorded, and the message row gets status "2" with a fixed note
                            // instead of the text. continue then skips the send logic.
                            if (!bllDataOfSqlServer.Isxiaofczandflow_no(flow_no, score) && score >= 0)
                            {
                                bllDataOfSqlServer.Eshop5UpdateSaveFlow_no(card_id, flow_no, GlobalVar.SendType == "2");
                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_savelist", flow_id, "储值卡付款自动发送", "1");
                                // The note replaces the message text, so this row's stored text is
                                // not the SMS that would have been sent.
                                bllDataOfSqlServer.Updatemess_t_vip_message(sendiflow_id, "开只发送消费短信，本条不发送", "2", "","");
                                continue;
                            }
                        }
                        if (!String.IsNullOrEmpty(sms))
                        {
                            try
                            {
                                string BackMessageOfSend = string.Empty;
                                // Mode "0" texts the member, then flags the savelist batch, writes
                                // the breakpoint, sets the message status to "1" and logs.
                                if (GlobalVar.SendType == "0")
                                {
                                    // Whitespace-only numbers are skipped here without any
                                    // marking.
                                    if (makeMobile.Trim() == "") continue;
                                    if (sendMessage.SendMessageByJxt(sms, makeMobile, out BackMessageOfSend))
                                    {
                                        // The third argument is false in this branch, because
                                        // SendType is "0".
                                        bllDataOfSqlServer.Eshop5UpdateSaveFlow_no(card_id, flow_no, GlobalVar.SendType == "2");
                                        bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_savelist", flow_id, "储值卡付款自动发送", "1");
                                        bllDataOfSqlServer.Updatemess_t_vip_message(sendiflow_id, sms, "1","","");
                                        bllDataOfSqlServer.InsertLog(sms + userEnd, makeMobile, "储值卡付款自动发送", vip_name, card_id);
                                    }
                                    else
                                    {
                                        ErrorLog.WriteErrorLog("发送【储值卡消费】短信给运营商时报错：" + BackMessageOfSend);
                                        // A refused send sets isStart and leaves the row unmarked.
                                        isStart = true;
                                    }
                                }
                                else if (GlobalVar.SendType == "1")
                                {
                                    // Mode "1" flags the batch, records the breakpoint and marks
                                    // the message "2" without sending.
                                    bllDataOfSqlServer.Eshop5UpdateSaveFlow_no(card_id, flow_no, GlobalVar.SendType == "2");
                                    bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_savelist", flow_id, "储值卡付款自动发送", "1");
                                    bllDataOfSqlServer.Updatemess_t_vip_message(sendiflow_id, sms, "2","","");
                                }
                                else if (GlobalVar.SendType == "2")
                                {
                                    // With OnlySendWx on, cards with an OpenID only get their
                                    // message row set to "2". The batch flag and breakpoint are
                                    // not written on that path.
                                    if (Model.GlobalVar.OnlySendWx == flag)
                                    {
                                        if (bllDataOfSqlServer.IsOpenID(card_id))
                                        {
                                            bllDataOfSqlServer.Updatemess_t_vip_message(sendiflow_id, sms, "2","","");
                                        }
                                        else
                                        {
                                            // This path has no empty-number check before the call,
                                            // so the number is passed to SendMessageByJxt as it
                                            // is.
                                            if (sendMessage.SendMessageByJxt(sms, makeMobile, out BackMessageOfSend))
                                            {
                                                bllDataOfSqlServer.Eshop5UpdateSaveFlow_no(card_id, flow_no, GlobalVar.SendType == "2");
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_savelist", flow_id, "储值卡付款自动发送", "1");
                                                bllDataOfSqlServer.Updatemess_t_vip_message(sendiflow_id, sms, "1","","");
                                                bllDataOfSqlServer.InsertLog(sms + userEnd, makeMobile, "储值卡付款自动发送", vip_name, card_id);
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【储值卡消费】短信给运营商时报错：" + BackMessageOfSend);
                                                isStart = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With OnlySendWx off, only rows with a mobile number are
                                        // sent. The others stay unmarked.
                                        if (!String.IsNullOrEmpty(makeMobile))
                                        {
                                            if (sendMessage.SendMessageByJxt(sms, makeMobile, out BackMessageOfSend))
                                            {
                                                bllDataOfSqlServer.Eshop5UpdateSaveFlow_no(card_id, flow_no, GlobalVar.SendType == "2");
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vip_savelist", flow_id, "储值卡付款自动发送", "1");
                                                bllDataOfSqlServer.Updatemess_t_vip_message(sendiflow_id, sms, "1","","");
                                                bllDataOfSqlServer.InsertLog(sms + userEnd, makeMobile, "储值卡付款自动发送", vip_name, card_id);
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【储值卡消费】短信给运营商时报错：" + BackMessageOfSend);
                                                isStart = true;
                                            }
                                        }
                                    }

                                }

                            }
                            catch (Exception ex)
                            {
                                // A per-row exception logs the stack trace, sets isStart and
                                // continues with the next row.
                                ErrorLog.WriteErrorLog("发送【储值卡消费】短信给运营商时报错：" + ex.ToString());
                                isStart = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when the query or code outside the per-row try throws, which ends
                // processing of the remaining rows.
                ErrorLog.WriteErrorLog("发送【储值卡消费】短信报错：" + ex.ToString());
                isStart = true;
            }
        }



    }
}
