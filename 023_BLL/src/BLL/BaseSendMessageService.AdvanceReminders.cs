/*
 * Picks member reminders from query helpers, fills message templates, and either sends each
 * message by SMS or only sets a status on its row. It then records the outcome. The
 * voucher-expiry, usage-day and PLUS-birthday methods act only while the current time lies
 * strictly inside a window given by the caller. They then branch on GlobalVar.SendType: "0" sends
 * SMS, "1" only sets status "2", and "2" chooses between the two using OnlySendWx and IsOpenID. A
 * successful SMS sets status "1" and writes a log row; a failed one writes only an error log.
 * Every send runs inside its own try, so one bad row does not stop the rest.
 */
using EVMETOR.AutoMess_SOLDABEX.BLL;
using EVMETOR.AutoMess_SOLDABEX.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using WxMessageSend.Model;
using WxMessageSend.Model.SettingMessing;
using EVMETOR.AutoMess_SOLDABEX.Comm;

namespace EVMETOR.AutoMess_SOLDABEX.BLL
{
    public partial class BaseSendMessageService : IBaseSendMessageService
    {

        /// <summary>
        /// 会员礼券还有N天到期，自动发送短信提醒
        /// </summary>
        public void vip_VoucherDaySend(string caretimestart, string caretimeend, string sendContent, int allsalehh, string userEnd)
        {
            // The outer try catches a window string that fails to parse and any query or template
            // error raised before sending. It logs the full exception text, and the method then
            // returns with nothing sent.
            try
            {
                string dt_begin_time = caretimestart;
                string dt_end_time = caretimeend;
                // Convert.ToDateTime throws on text it cannot parse, and that exception lands in
                // the outer catch at the end of the method.
                DateTime dt1 = Convert.ToDateTime(dt_begin_time);
                DateTime dt2 = Convert.ToDateTime(dt_end_time);
                DateTime now = DateTime.Now;
                // Both bounds are exclusive. With a window of 08:00 to 20:00, a run at exactly
                // 08:00 or at exactly 20:00 does nothing, and neither does any time outside the
                // window.
                if (DateTime.Compare(dt1, now) < 0 && DateTime.Compare(dt2, now) > 0)
                {
                    // The table can hold several rows for one card_id, each carrying one voucher's
                    // fields. The loop below reduces them to one entry per member, and the later
                    // Select gathers each member's rows again.
                    DataTable dt = bllDataOfSqlServer.GetObjpoAllList13(0);
                    List<SendVipMessing> newListSendVipMessing = new List<SendVipMessing>();
                    foreach (DataRow rows in dt.Rows)
                    {
                        string cardId = rows["card_id"].ToString();
                        string vipName = rows["vip_name"].ToString();
                        string mobile = rows["mobile"].ToString();
                        //去掉重复的行
                        if (!newListSendVipMessing.Exists(p => { return p.card_id.Equals(cardId); }))
                        {
                            // Only the first row seen for a card_id is kept, so that row's
                            // vip_name and mobile are used for every message to that card, even if
                            // later rows differ.
                            SendVipMessing sendMessing = new SendVipMessing();
                            sendMessing.card_id = cardId;
                            sendMessing.vipname = vipName;
                            sendMessing.mobile = mobile;
                            newListSendVipMessing.Add(sendMessing);
                        }
                    }
                    //存储新生成的短信内容
                    List<MessingModel> listDat = new List<MessingModel>();
                    //生成每一位符合短信发送条件会员的短信内容
                    foreach (SendVipMessing item in newListSendVipMessing)
                    {
                        // A fresh buffer for each member holds the voucher fragments that are
                        // waiting to be cut into messages of at most 400 characters.
                        StringBuilder sb = new StringBuilder();
                        //临时储存的mobile
                        string tempMobiile = item.mobile;
                        //临时储存的cardid
                        string tempCardId = item.card_id;
                        // Single quotes are doubled because DataTable.Select parses its filter as
                        // an expression with quoted string literals. Without this, a card_id that
                        // contains a quote would break the filter or throw.
                        DataRow[] dr = dt.Select(" card_id= '" + item.card_id.Replace("'", "''") + "'");
                        // linecount and countTemp let the loop tell when it is on this member's
                        // last row, which is when the leftover buffer gets flushed.
                        int linecount = dr.Count();//本次与该会员有关系的总行数
                        int countTemp = 0;//本次已经处理的行数
                        // messFowId holds the flow_id of the row most recently added to the
                        // buffer. It starts empty for each member.
                        string messFowId = "";
                        foreach (var value in dr)
                        {
                            countTemp += 1;
                            // SetParamtes builds the text from the template for this member. If it
                            // returns null or empty, the row adds nothing, but countTemp has
                            // already counted it.
                            string messStr = bllDataOfSqlServer.SetParamtes(sendContent, tempMobiile, "", tempCardId, 0, "");
                            if (!string.IsNullOrEmpty(messStr))
                            {
                                // prevFlowId keeps the flow_id of the row before this one. When
                                // the buffer overflows, the text flushed ends with that earlier
                                // row, so the flushed message is tagged with it and not with the
                                // current row.
                                string prevFlowId = messFowId;
                                messFowId = value["flow_id"].ToString();
                                if (messStr.Contains("#giftcert_no"))
                                {
                                    // The voucher placeholders are filled only when they occur,
                                    // each from the matching column of the current row. The
                                    // gift_type placeholder reads the cert_type column.
                                    messStr = messStr.Replace("#giftcert_no", value["giftcert_no"].ToString());
                                }
                                if (messStr.Contains("#gift_money"))
                                {
                                    messStr = messStr.Replace("#gift_money", value["gift_money"].ToString());
                                }
                                if (messStr.Contains("#gift_begin_date"))
                                {
                                    // A DBNull begin_date becomes an empty string. Any other value
                                    // is converted and written as year-month-day with dashes.
                                    // end_date below follows the same rule.
                                    messStr = messStr.Replace("#gift_begin_date", value["begin_date"].GetType() == typeof(System.DBNull) ? "" : Convert.ToDateTime(value["begin_date"]).ToString("yyyy-MM-dd"));
                                }
                                if (messStr.Contains("#gift_end_date"))
                                {
                                    messStr = messStr.Replace("#gift_end_date", value["end_date"].GetType() == typeof(System.DBNull) ? "" : Convert.ToDateTime(value["end_date"]).ToString("yyyy-MM-dd"));
                                }
                                if (messStr.Contains("#gift_type"))
                                {
                                    messStr = messStr.Replace("#gift_type", value["cert_type"].ToString());
                                }
                                if (messStr.Contains("#gift_memo"))
                                {
                                    messStr = messStr.Replace("#gift_memo", value["gift_memo"].ToString());
                                }
                                //验证内容的长度
                                if ((sb.Length + (messStr + ";").Length) > 400)
                                {
                                    // Fragments are joined with ";" into batches of at most 400
                                    // characters. Example: with 380 characters buffered and a
                                    // 30-character fragment (31 with its separator), 411 exceeds
                                    // 400. The 380 characters are queued as one message with the
                                    // previous row's flow_id, and the new fragment starts the next
                                    // batch.
                                    MessingModel messing = new MessingModel();
                                    messing.mobile = tempMobiile;
                                    messing.content = sb.ToString();
                                    messing.flow_id = prevFlowId;
                                    messing.cardId = tempCardId;
                                    messing.vipname = item.vipname;
                                    listDat.Add(messing);
                                    // The buffer is cleared only after its text has been copied
                                    // into the queued message, so the next batch starts empty
                                    // before the current fragment is appended.
                                    sb.Clear();
                                    sb.Append(messStr + ";");
                                }
                                else
                                {
                                    sb.Append(messStr + ";");
                                }
                                //没有超过长度而且已经是最后一行数据
                                if (countTemp == linecount && sb.ToString() != null && sb.ToString().Length <= 400)
                                {
                                    // On the member's last row, the rest of the buffer is queued
                                    // under this row's flow_id. Each queued message therefore
                                    // carries only the flow_id of the last row folded into it.
                                    MessingModel messing = new MessingModel();
                                    messing.mobile = tempMobiile;
                                    messing.content = sb.ToString();
                                    messing.flow_id = messFowId;
                                    messing.cardId = tempCardId;
                                    messing.vipname = item.vipname;
                                    listDat.Add(messing);
                                }
                            }
                        }
                    }

                    // The sending pass runs only after every member's messages have been built, so
                    // a failure while building them stops the run before anything is sent.
                    foreach (MessingModel item in listDat)
                    {
                        try
                        {
                            // errMsg receives the failure text from SendMessageByJxt and goes into
                            // the error log when that call returns false.
                            string errMsg = string.Empty;
                            //短信
                            if (GlobalVar.SendType == "0")
                            {
                                // In SMS-only mode, a message whose mobile is blank or only spaces
                                // is skipped without any status change or log.
                                if (item.mobile.Trim() == "")
                                {
                                    continue;
                                }
                                // On success the flow_id gets status "1" and a log row is written,
                                // with userEnd appended to the content. On failure only the error
                                // log records the text from SendMessageByJxt.
                                if (sendMessage.SendMessageByJxt(item.content, item.mobile, out errMsg))
                                {
                                    bllDataOfSqlServer.UpdateMess_t_vip_message(item.flow_id, "1", item.content);
                                    bllDataOfSqlServer.InsertLog((item.content + userEnd).ToString(), item.mobile, "会员礼券还有N天到期", item.vipname, item.cardId);
                                }
                                else
                                {
                                    ErrorLog.WriteErrorLog("发送【会员礼券还有N天到期，自动发送短信提醒】短信给运营商时报错：" + errMsg);
                                }
                            }
                            //微信
                            else if (GlobalVar.SendType == "1")
                            {
                                // Mode "1" transmits nothing here. It only stores status "2" and
                                // the content against the flow_id, and writes no log row.
                                bllDataOfSqlServer.UpdateMess_t_vip_message(item.flow_id, "2", item.content);
                            }
                            //先发送微信若没有再发送短信
                            else if (GlobalVar.SendType == "2")
                            {
                                // When OnlySendWx is false, the binding is not checked. The
                                // message goes by SMS if a mobile exists, and otherwise nothing
                                // happens to it.
                                bool isOnlyWx = GlobalVar.OnlySendWx;
                                if (!isOnlyWx)
                                {
                                    if (!string.IsNullOrEmpty(item.mobile))
                                    { 
                                        if (sendMessage.SendMessageByJxt(item.content, item.mobile, out errMsg))
                                        {
                                            bllDataOfSqlServer.UpdateMess_t_vip_message(item.flow_id, "1", item.content);
                                            bllDataOfSqlServer.InsertLog((item.content + userEnd).ToString(), item.mobile, "会员礼券还有N天到期", item.vipname, item.cardId);
                                        }
                                        else
                                        {
                                            ErrorLog.WriteErrorLog("发送【会员礼券还有N天到期，自动发送短信提醒】短信给运营商时报错：" + errMsg);
                                        }
                                    }
                                }
                                else
                                {
                                    //是否绑定微信
                                    bool isOpened = bllDataOfSqlServer.IsOpenID(item.cardId);
                                    //绑定了微信
                                    if (isOpened)
                                    {
                                        // A card that IsOpenID reports as bound gets status "2"
                                        // with no SMS. An unbound card falls back to SMS below,
                                        // and only if it has a mobile.
                                        bllDataOfSqlServer.UpdateMess_t_vip_message(item.flow_id, "2", item.content);
                                    }
                                    else
                                    {
                                        //没有绑定微信，发送短信
                                        if (!string.IsNullOrEmpty(item.mobile))
                                        {
                                            if (sendMessage.SendMessageByJxt(item.content, item.mobile, out errMsg))
                                            {
                                                bllDataOfSqlServer.UpdateMess_t_vip_message(item.flow_id, "1", item.content);
                                                bllDataOfSqlServer.InsertLog((item.content + userEnd).ToString(), item.mobile, "会员礼券还有N天到期", item.vipname, item.cardId);
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【会员礼券还有N天到期，自动发送短信提醒】短信给运营商时报错：" + errMsg);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // This catch covers a single message, so an exception while sending it
                            // or updating its row is logged and the loop moves on to the next
                            // message.
                            ErrorLog.WriteErrorLog("发送【会员礼券还有N天到期，自动发送短信提醒】短信给运营商时报错：" + ex.ToString());
                        }
                    }



                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员礼券还有N天到期，自动发送短信提醒】短信报错：" + ex.ToString());
            }
        }

        /// <summary>
        /// 会员购买的商品根据推算使用天数，提前N天自动发送短信提醒
        /// </summary>
        public void vip_PurchaseItemDaySend(string caretimestart, string caretimeend, string sendContent, int allsalehh, string userEnd)
        {

            // Exceptions that reach the outer catch of this method are discarded without any log
            // entry.
            try
            {
                // Progress lines go to the "main_run" log with a millisecond timestamp. They mark
                // the start of each call.
                ErrorLog.WriteOtherLog("main_run", string.Format("会员购买的商品根据推算使用天数，提前N天自动发送短信提醒 ...... 时间:{0}" + Environment.NewLine, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")));

                #region 重置需要计算的时间
                // The query runs before the window check, so its row count is logged on every
                // call, even when the window then stops any sending.
                DataTable ict = bllDataOfSqlServer.GetVipUseDays(0);
                ErrorLog.WriteOtherLog("main_run", string.Format("会员购买的商品根据推算使用天数，提前N天自动发送短信提醒 本次处理数据行数：{0}...... 时间:{1}" + Environment.NewLine, ict.Rows.Count, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")));
                #endregion

                #region 重置短信发送开始时间和结束时间
                string dt_begin_time = caretimestart;
                string dt_end_time = caretimeend;
                DateTime dt1 = Convert.ToDateTime(dt_begin_time);
                DateTime dt2 = Convert.ToDateTime(dt_end_time);
                DateTime now = DateTime.Now;
                #endregion

                // The same exclusive window applies here: the current time must be strictly after
                // the start and strictly before the end.
                if (DateTime.Compare(dt1, now) < 0 && DateTime.Compare(dt2, now) > 0)
                {
                    // Each row becomes its own message. Unlike the voucher method, rows are
                    // neither grouped by card nor joined, so a member with three qualifying items
                    // gets three messages.
                    for (int countNumber = 0; countNumber <= ict.Rows.Count - 1; countNumber++)
                    {
                        string mobile = ict.Rows[countNumber]["mobile"].ToString();
                        string cardid = ict.Rows[countNumber]["card_id"].ToString();
                        string item_no = ict.Rows[countNumber]["item_no"].ToString();
                        string item_name = ict.Rows[countNumber]["item_name"].ToString();
                        string flow_id = ict.Rows[countNumber]["flow_id"].ToString();
                        // Rows with a blank mobile are skipped before any template work, whatever
                        // the send mode, so the checks for an empty mobile further down never
                        // fail.
                        if (mobile.Trim() == "")
                        {
                            continue;
                        }
                        // This template step sits outside the per-row try. An exception from
                        // SetParamtes or from the Contains and Replace calls ends the whole loop
                        // in the silent outer catch instead of skipping one row.
                        string messStr = bllDataOfSqlServer.SetParamtes(sendContent, mobile, "", cardid, 0, "");
                        if (messStr.Contains("#use_item"))
                        {
                            // The item is written as name followed by number in parentheses. For
                            // example, item_name "Soap" and item_no "A1" give "Soap(A1)".
                            messStr = messStr.Replace("#use_item", string.Format("{0}({1})", item_name, item_no));
                        }
                        if (messStr.Contains("#use_day"))
                        {
                            messStr = messStr.Replace("#use_day", ict.Rows[countNumber]["use_day"].ToString());
                        }
                        // From here down, an exception affects only this row. It is logged with
                        // its full text and the loop continues.
                        try
                        {
                            string errMsg = string.Empty;
                            if (GlobalVar.SendType == "0")
                            {
                                // Updatemess_t_vip_message, with a lower-case m, takes its
                                // arguments in a different order from UpdateMess_t_vip_message:
                                // flow_id, then content, then status, then two empty strings.
                                if (sendMessage.SendMessageByJxt(messStr, mobile, out errMsg))
                                {
                                    //更新短信发送状态
                                    bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, messStr, "1", "", "");
                                    //写短信发送log信息
                                    bllDataOfSqlServer.InsertLog((messStr + userEnd).ToString(), mobile, "会员购买的商品根据推算使用天数，提前N天自动发送短信提醒", ict.Rows[countNumber]["vip_name"].ToString(), cardid);

                                }
                                else
                                {
                                    ErrorLog.WriteErrorLog("发送【会员购买的商品根据推算使用天数，提前N天自动发送短信提醒】短信给运营商时报错：" + errMsg);
                                }
                            }
                            //微信
                            else if (GlobalVar.SendType == "1")
                            {
                                // Mode "1" only records status "2" with the finished text. No SMS
                                // is sent and no log row is written.
                                bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, messStr, "2", "", "");
                            }
                            //先发送微信若没有再发送短信
                            else if (GlobalVar.SendType == "2")
                            {
                                // OnlySendWx false means SMS whenever a mobile exists. True means
                                // IsOpenID decides between status "2" and an SMS fallback.
                                bool isOnlyWx = GlobalVar.OnlySendWx;
                                if (!isOnlyWx)
                                {
                                    if (!string.IsNullOrEmpty(mobile))
                                    { 
                                        if (sendMessage.SendMessageByJxt(messStr, mobile, out errMsg))
                                        {
                                            //更新短信发送状态
                                            bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, messStr, "1", "", "");
                                            //写短信发送log信息
                                            bllDataOfSqlServer.InsertLog((messStr + userEnd).ToString(), mobile, "会员购买的商品根据推算使用天数，提前N天自动发送短信提醒", ict.Rows[countNumber]["vip_name"].ToString(), cardid);

                                        }
                                        else
                                        {
                                            ErrorLog.WriteErrorLog("发送【会员购买的商品根据推算使用天数，提前N天自动发送短信提醒】短信给运营商时报错：" + errMsg);
                                        }
                                    }
                                }
                                else
                                {
                                    //是否绑定微信
                                    bool isOpened = bllDataOfSqlServer.IsOpenID(cardid);
                                    //绑定了微信
                                    if (isOpened)
                                    {
                                        // A bound card is marked with status "2" and gets no SMS.
                                        bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, messStr, "2", "", "");
                                    }
                                    else
                                    {
                                        //没绑定微信，发送短信
                                        if (!string.IsNullOrEmpty(mobile))
                                        {
                                            if (sendMessage.SendMessageByJxt(messStr, mobile, out errMsg))
                                            {
                                                //更新短信发送状态
                                                bllDataOfSqlServer.Updatemess_t_vip_message(flow_id, messStr, "1", "", "");
                                                //写短信发送log信息
                                                bllDataOfSqlServer.InsertLog((messStr + userEnd).ToString(), mobile, "会员购买的商品根据推算使用天数，提前N天自动发送短信提醒", ict.Rows[countNumber]["vip_name"].ToString(), cardid);

                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【会员购买的商品根据推算使用天数，提前N天自动发送短信提醒】短信给运营商时报错：" + errMsg);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorLog.WriteErrorLog("发送【会员购买的商品根据推算使用天数，提前N天自动发送短信提醒】短信给运营商时报错：" + ex.ToString());
                        }
                    }
                }
            }
            catch (Exception)
            { ;}
        }

        /// <summary>
        /// PLUS会员生日前自动发送
        /// </summary>
        public void vip_PlusBirthdaySend(string caretimestart, string caretimeend, string sendContent, int allsalehh, string userEnd)
        {
            // As in the usage-day method, exceptions that reach the outer catch are dropped
            // silently.
            try
            {
                string dt_begin_time = caretimestart;
                string dt_end_time = caretimeend;
                DateTime dt1 = Convert.ToDateTime(dt_begin_time);
                DateTime dt2 = Convert.ToDateTime(dt_end_time);
                DateTime now = DateTime.Now;
                if (DateTime.Compare(dt1, now) < 0 && DateTime.Compare(dt2, now) > 0)
                {
                    // Unlike the usage-day method, the query runs only after the window check
                    // passes, so nothing is read outside the window.
                    DataTable ict = bllDataOfSqlServer.GetPlusVipInfo(0);
                    for (int countNumber = 0; countNumber <= ict.Rows.Count - 1; countNumber++)
                    {
                        string mobile = ict.Rows[countNumber]["mobile"].ToString();
                        string cardId = ict.Rows[countNumber]["card_id"].ToString();
                        string flow_id = ict.Rows[countNumber]["flow_id"].ToString();
                        // Rows with a blank mobile are skipped, so later branches always have a
                        // non-empty mobile.
                        if (mobile.Trim() == "")
                        {
                            continue;
                        }
                        // No placeholders beyond those handled by SetParamtes are replaced. Its
                        // result is sent as it stands and is not checked for empty.
                        string messStr = bllDataOfSqlServer.SetParamtes(sendContent, mobile, "", cardId, 0, "");
                        try
                        {
                            string errMsg = string.Empty;
                            //短信
                            if (GlobalVar.SendType == "0")
                            {
                                // On success the row gets status "1" and a log row, with userEnd
                                // appended to the logged text.
                                if (sendMessage.SendMessageByJxt(messStr, mobile, out errMsg))
                                {
                                    bllDataOfSqlServer.UpdateMess_t_vip_message(flow_id, "1", messStr);
                                    bllDataOfSqlServer.InsertLog((messStr + userEnd).ToString(), mobile, "PLUS会员生日前自动发送", ict.Rows[countNumber]["vip_name"].ToString(), cardId);
                                }
                                else
                                {
                                    // This failure log does not include errMsg, so the text
                                    // returned by SendMessageByJxt is not kept.
                                    ErrorLog.WriteErrorLog("发送【会员生日前X天】短信给运营商时报错");
                                }
                            }
                            //微信
                            else if (GlobalVar.SendType == "1")
                            {
                                // Mode "1" only stores status "2" and the content. No log row is
                                // written.
                                bllDataOfSqlServer.UpdateMess_t_vip_message(flow_id, "2", messStr);
                            }
                            //先发送微信若没有再发送短信
                            else if (GlobalVar.SendType == "2")
                            {
                                // Same channel choice as the other methods: without OnlySendWx SMS
                                // is used directly, and with it the IsOpenID result picks status
                                // "2" or SMS.
                                bool isOnlyWx = GlobalVar.OnlySendWx;
                                if (!isOnlyWx)
                                {
                                    if (!string.IsNullOrEmpty(mobile))
                                    {
                                        if (sendMessage.SendMessageByJxt(messStr, mobile, out errMsg))
                                        {
                                            bllDataOfSqlServer.UpdateMess_t_vip_message(flow_id, "1", messStr);
                                            bllDataOfSqlServer.InsertLog((messStr + userEnd).ToString(), mobile, "PLUS会员生日前自动发送", ict.Rows[countNumber]["vip_name"].ToString(), cardId);
                                        }
                                        else
                                        {
                                            ErrorLog.WriteErrorLog("发送【会员生日前X天】短信给运营商时报错");
                                        }
                                    }
                                }
                                else
                                {
                                    //是否绑定微信
                                    bool isOpened = bllDataOfSqlServer.IsOpenID(cardId);
                                    //绑定了微信
                                    if (isOpened)
                                    {
                                        bllDataOfSqlServer.UpdateMess_t_vip_message(flow_id, "2", messStr);
                                    }
                                    else
                                    {
                                        //没绑定微信，发送短信
                                        if (!string.IsNullOrEmpty(mobile))
                                        {
                                            if (sendMessage.SendMessageByJxt(messStr, mobile, out errMsg))
                                            {
                                                bllDataOfSqlServer.UpdateMess_t_vip_message(flow_id, "1", messStr);
                                                bllDataOfSqlServer.InsertLog((messStr + userEnd).ToString(), mobile, "PLUS会员生日前自动发送", ict.Rows[countNumber]["vip_name"].ToString(), cardId);
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【会员生日前X天】短信给运营商时报错");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Only ex.Message is logged here, not the stack trace.
                            ErrorLog.WriteErrorLog("发送【会员生日前X天】短信给运营商时报错" + ex.Message);
                        }
                    }
                }
            }
            catch (Exception)
            { ;}
        }



        /// <summary>
        /// 调用存储过程：发送会员消费后的推送短信
        /// </summary>
        public void write_consume_push_msg()
        {
            try
            {
                // Runs the named stored procedure with no arguments and ignores any result. Any
                // exception is caught and logged with its message only.
                bllDataOfSqlServer.RunProcedure("pr_wxsf_write_consume_push_msg");
            }
            catch (Exception except)
            {
                ErrorLog.WriteErrorLog("调用pr_wxsf_write_consume_push_msg出错:" + except.Message);
            }
        }
        /// <summary>
        /// 调用存储过程：写入推送消息
        /// </summary>
        public void write_push_msg()
        {
            try
            {
                // Same pattern as write_consume_push_msg, calling a different stored procedure.
                bllDataOfSqlServer.RunProcedure("pr_wxsf_write_push_msg");
            }
            catch (Exception except)
            {
                ErrorLog.WriteErrorLog("调用pr_wxsf_write_push_msg出错:" + except.Message);
            }
        }

        /// <summary>
        /// Reads rows from GetObjpoAllListiShop4 using Price, the settings' start and end times as
        /// strings, and Allsalehh. It then sends or marks one message per row according to
        /// sendmodel.SendType. It does no clock check of its own, and it records status through
        /// UppdateVip_messStatus with Messname appended to each log row.
        /// </summary>
        public void VipConsumeAmtAboveSendMessage(SettingModel sendmodel, decimal Price)
        {
            try
            {
                // When IsSend is false, the method does nothing.
                if (sendmodel.IsSend)
                {
                    #region 自动发送会员消费满X元的短信

                    // Only IsMessingorWeiXin or the enum's zero value gets past this test. The
                    // switch below can therefore reach the IsMessingorWeiXin case, or a case only
                    // if its member has value zero; otherwise no case matches and nothing happens.
                    if (sendmodel.SendType == SendEnum.SendType.IsMessingorWeiXin || sendmodel.SendType == default(SendEnum.SendType))
                    {
                        // DateTime.ToString uses the current culture, so the window reaches the
                        // query as text whose format depends on that culture.
                        System.Data.DataTable dt = bllDataOfSqlServer.GetObjpoAllListiShop4(Price, sendmodel.BeginDateTime.ToString(), sendmodel.EndDateTime.ToString(), sendmodel.Allsalehh);
                        for (int countNumber = 0; countNumber < dt.Rows.Count; countNumber++)
                        {
                            string mobile = dt.Rows[countNumber]["mobile"].ToString();
                            if (mobile.Trim() == "")
                            {
                                continue;
                            }
                            // flow_no is passed to SetParamtes here, while the other methods pass
                            // an empty string in that position.
                            string flowno = dt.Rows[countNumber]["flow_no"].ToString();
                            string cardId = dt.Rows[countNumber]["card_id"].ToString();
                            string          flow_id = dt.Rows[countNumber]["flow_id"].ToString();
                            // An empty or null result from SetParamtes skips the row with no
                            // status change.
                            string messStr = bllDataOfSqlServer.SetParamtes(sendmodel.SendContent, mobile, flowno, cardId, 0, "");
                            if (string.IsNullOrEmpty(messStr))
                            {
                                continue;
                            }
                            try
                            {
                                switch (sendmodel.SendType)
                                {
                                    case SendEnum.SendType.IsMessing:
                                        // User, Password and MessSupplier are checked only for
                                        // being non-empty. They are not passed to SendMessageByJxt
                                        // in this call. If any is missing, the row is left as it
                                        // was.
                                        if (!string.IsNullOrEmpty(sendmodel.User) && !string.IsNullOrEmpty(sendmodel.Password) && !string.IsNullOrEmpty(sendmodel.MessSupplier))
                                        {
                                            string errMsg = string.Empty;
                                            if (sendMessage.SendMessageByJxt(messStr, mobile, out errMsg))
                                            {
                                                //更新短信发送状态
                                                bllDataOfSqlServer.UppdateVip_messStatus(flow_id, "1", messStr);
                                                //写短信发送log信息
                                                bllDataOfSqlServer.InsertLog((messStr + sendmodel.Messname).ToString(), mobile, "会员消费满自动发送", dt.Rows[countNumber]["vip_name"].ToString(), dt.Rows[countNumber]["card_id"].ToString());
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信给运营商时报错：" + errMsg);
                                            }
                                        }
                                        break;
                                    // IsWeixin sends nothing. It stores status "2" with the text
                                    // and writes a log row.
                                    case SendEnum.SendType.IsWeixin:
                                        //更新微信发送状态
                                        bllDataOfSqlServer.UppdateVip_messStatus(flow_id, "2", messStr);
                                        //写微信发送log信息
                                        bllDataOfSqlServer.InsertLog((messStr + sendmodel.Messname).ToString(), mobile, "会员消费满自动发送", dt.Rows[countNumber]["vip_name"].ToString(), dt.Rows[countNumber]["card_id"].ToString());
                                        break;
                                    case SendEnum.SendType.IsMessingorWeiXin:
                                        // If all three settings are present, an SMS is attempted.
                                        // If any is missing, this case sends nothing but still
                                        // sets status "1" and writes a log row, as its own
                                        // comments say, for the other channel to use.
                                        if (!string.IsNullOrEmpty(sendmodel.User) && !string.IsNullOrEmpty(sendmodel.Password) && !string.IsNullOrEmpty(sendmodel.MessSupplier))
                                        {
                                            string errMsg = string.Empty;
                                            if (sendMessage.SendMessageByJxt(messStr, mobile, out errMsg))
                                            {
                                                //更新短信发送状态
                                                bllDataOfSqlServer.UppdateVip_messStatus(flow_id, "1", messStr);
                                                //写短信发送log信息
                                                bllDataOfSqlServer.InsertLog((messStr + sendmodel.Messname).ToString(), mobile, "会员消费满自动发送", dt.Rows[countNumber]["vip_name"].ToString(), dt.Rows[countNumber]["card_id"].ToString());
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信给运营商时报错：" + errMsg);
                                            }
                                        }
                                        else
                                        {
                                            //更新短信发送状态给微信使用
                                            bllDataOfSqlServer.UppdateVip_messStatus(flow_id, "1", messStr);
                                            //写短信发送log信息给微信使用
                                            bllDataOfSqlServer.InsertLog((messStr + sendmodel.Messname).ToString(), mobile, "会员消费满自动发送", dt.Rows[countNumber]["vip_name"].ToString(), dt.Rows[countNumber]["card_id"].ToString());
                                        }
                                        break;
                                    // IsOnlyWeiXIn is handled the same way as IsWeixin: status "2"
                                    // and a log row, with no SMS.
                                    case SendEnum.SendType.IsOnlyWeiXIn:
                                        //更新微信发送状态
                                        bllDataOfSqlServer.UppdateVip_messStatus(flow_id, "2", messStr);
                                        //写微信发送log信息
                                        bllDataOfSqlServer.InsertLog((messStr + sendmodel.Messname).ToString(), mobile, "会员消费满自动发送", dt.Rows[countNumber]["vip_name"].ToString(), dt.Rows[countNumber]["card_id"].ToString());
                                        break;
                                }
                            }
                            catch (Exception ex)
                            {
                                // This catch covers one row, so the loop goes on to the next row
                                // after logging.
                                ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信给运营商时报错：" + ex.Message);
                            }
                        }
                    }


                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Errors from the query itself or from reading the settings end the method here,
                // and the exception message is logged.
                ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信报错：" + ex.Message);
            }
        }
    }
}
