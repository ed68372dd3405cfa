/*
 * Sends member notifications for three kinds of events: gift certificates granted to member cards,
 * points deductions, and member grade upgrades. Each public method reads pending rows through
 * bllDataOfSqlServer and fills a message template per row with SetParamtes and the row's columns.
 * It then picks a channel from Model.GlobalVar.SendType, Model.GlobalVar.OnlySendWx and, for
 * gifts, the onlymsg argument. SMS goes out through sendMessage.SendMessageByJxt. A row counts as
 * handled only after the send succeeds or it is recorded for WeChat; only then is the grant or
 * message record written and, for gifts and upgrades, the source table's breakpoint advanced
 * through Putmess_t_sys_breakpoint. Failures go to ErrorLog, and the ref flag isStart is set to
 * true on caught exceptions and some send failures but is never cleared here.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Collections.Generic;

using WxMessageSend.Model;
using WxMessageSend.Model.SettingMessing;
using WxMessageSend.BLL.Comm;
using EVMETOR.AutoMess_SOLDABEX.Comm;

namespace EVMETOR.AutoMess_SOLDABEX.BLL
{
    public partial class BaseSendMessageService : IBaseSendMessageService
    {
        #region 发送礼券相关文案
        /// <summary>
        /// Builds gift certificate notices from GetOnlineGiftBrantDataList in one of two shapes.
        /// When the template holds #giftcert_num, each card gets one message built from its first
        /// row plus the number of its certificates. Otherwise every certificate row is rendered,
        /// and a card's rows are joined with ";" and split into batches at a 400-character
        /// threshold. Nothing is sent unless isOpenFlag is 1 and the table is non-null. Any
        /// exception is logged and sets isStart.
        /// </summary>
        public void GiftOnlineCounpSendMessage(int isOpenFlag, string sendContent, string userEnd, int allsalehh,string onlymsg, ref bool isStart)
        {
            try
            {
                // Any value other than 1 turns this notice off, and the method returns without
                // reading data.
                if (isOpenFlag.Equals(1))
                {
                    int count = 0;
                    // allsalehh is passed to the query unchanged; the row order of this table
                    // matters below, because the first and last rows supply the Flow_id range.
                    DataTable dtOnlineCourps = bllDataOfSqlServer.GetOnlineGiftBrantDataList(allsalehh);

                    //线上赠送礼券
                    if (dtOnlineCourps != null)
                    {
                        // Count mode: one message per card, with #giftcert_num replaced by how
                        // many rows that card has. The other mode starts at the listSendVip2
                        // block.
                        if (sendContent.Contains("#giftcert_num"))
                        {
                            // Both stay "0" for an empty table; otherwise they take the Flow_id of
                            // the first and last rows as the query returned them, not a computed
                            // minimum and maximum.
                            string max_flow_id = "0";
                            string min_flow_id = "0";
                            if (dtOnlineCourps.Rows.Count > 0)
                            {
                                min_flow_id = dtOnlineCourps.Rows[0]["Flow_id"].ToString();
                                max_flow_id = dtOnlineCourps.Rows[dtOnlineCourps.Rows.Count - 1]["Flow_id"].ToString();
                            }
                            // Holds one entry per card_id, in the order each card first appears in
                            // the table.
                            List<SendVipMessing> listSendVip = new List<SendVipMessing>();
                            foreach (DataRow row in dtOnlineCourps.Rows)
                            {
                                SendVipMessing model = new SendVipMessing();

                                model.card_id = row["card_id"].ToString();
                                model.mobile = row["mobile"].ToString();
                                model.gift_kind = row["gift_kind"].ToString();
                                // Flow_id must parse as an int; a non-numeric value throws here,
                                // and the outer catch stops the whole run.
                                model.maxflow_id = Convert.ToInt32(row["Flow_id"].ToString());
                                model.vipname = row["vip_name"].ToString();
                                count++;
                                // Starts at 1 for this row; for a repeated card the count is added
                                // to the existing entry instead.
                                model.giftCount = 1;
                                // Each row works on a fresh copy of the template, so placeholders
                                // filled for one row do not carry into the next.
                                string rowContent = sendContent;
                                if (rowContent.Contains("#gift_limit_date"))
                                {
                                    // Trailing commas are removed, so a week value of "1,3,5,"
                                    // becomes "1,3,5".
                                    string week = row["week"].ToString();
                                    rowContent = rowContent.Replace("#gift_limit_date", week.TrimEnd(','));
                                }
                                if (rowContent.Contains("#gift_limit_money"))
                                {
                                    // A zero amount is shown as the text 不限; any other amount uses
                                    // the N2 format, so 88 becomes "88.00", with separators that
                                    // follow the current culture.
                                    decimal ing = Convert.ToDecimal(row["consume_amt"].ToString());
                                    rowContent = rowContent.Replace("#gift_limit_money", ing.Equals(0) ? "不限" : ing.ToString("N2"));
                                }
                                if (rowContent.Contains("#giftcert_no"))
                                {
                                    rowContent = rowContent.Replace("#giftcert_no", row["giftcert_no"].ToString());
                                }
                                if (rowContent.Contains("#gift_money"))
                                {
                                    rowContent = rowContent.Replace("#gift_money", row["gift_money"].ToString());
                                }
                                if (rowContent.Contains("#gift_begin_date"))
                                {
                                    // A DBNull date yields an empty string; otherwise only the
                                    // date part is printed, as yyyy-MM-dd.
                                    rowContent = rowContent.Replace("#gift_begin_date", row["begin_date"].GetType().Equals(typeof(DBNull)) ? "" : Convert.ToDateTime(row["begin_date"]).ToString("yyyy-MM-dd"));
                                }
                                if (rowContent.Contains("#gift_end_date"))
                                {
                                    rowContent = rowContent.Replace("#gift_end_date", row["end_date"].GetType().Equals(typeof(DBNull)) ? "" : Convert.ToDateTime(row["end_date"]).ToString("yyyy-MM-dd"));
                                }
                                if (rowContent.Contains("#gift_type"))
                                {
                                    rowContent = rowContent.Replace("#gift_type", row["cert_type"].ToString());
                                }
                                if (rowContent.Contains("#gift_memo"))
                                {
                                    rowContent = rowContent.Replace("#gift_memo", row["memo"].ToString());
                                }
                                model.content = rowContent;
                                //是否会员已存在：存在的话，礼券赠送插入最大编号，次数增加
                                if (!listSendVip.Exists(x => x.card_id.Equals(model.card_id)))
                                {
                                    listSendVip.Add(model);
                                }
                                else
                                {
                                    // A card with rows at Flow_id 10, 12 and 15 ends with the text
                                    // built from row 10, giftCount 3 and maxflow_id 15; the
                                    // content built for the later rows is discarded.
                                    SendVipMessing messging = listSendVip.Find(x => x.card_id.Equals(model.card_id));
                                    messging.giftCount += 1;
                                    messging.maxflow_id = model.maxflow_id;
                                }
                            }
                            foreach (var item in listSendVip)
                            {
                                // #giftcert_num is replaced after SetParamtes has filled the
                                // member fields, using the per-card count from the grouping loop
                                // above.
                                item.content = bllDataOfSqlServer.SetParamtes(item.content, item.mobile, "", item.card_id, 0, "");
                                item.content = item.content.Replace("#giftcert_num", item.giftCount.ToString());
                                // The channel depends on GlobalVar.SendType being "0", "1" or "2";
                                // any other value sends and records nothing for this card.
                                string msgError = string.Empty;

                                #region 发送短信则将电话发送状态置为1
                                //短信0、微信1、其他2
                                if (Model.GlobalVar.SendType == "0")//短信
                                {
                                    // Cards without a mobile number are skipped and leave no
                                    // record.
                                    if (!string.IsNullOrEmpty(item.mobile))
                                    {
                                        // On success the grant is recorded with "1" as its second
                                        // argument, the t_rm_gift_certificate breakpoint moves to
                                        // this card's maxflow_id, and the send is logged with
                                        // userEnd appended. On failure only the error is logged,
                                        // so the breakpoint does not move for this card.
                                        if (sendMessage.SendMessageByJxt(item.content, item.mobile, out msgError))
                                        {
                                            bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "1", item.card_id, min_flow_id, max_flow_id, "2", item.content);//优化库
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", item.maxflow_id.ToString(), "线上发送礼券", "1");

                                            bllDataOfSqlServer.InsertLog(item.content + userEnd, item.mobile, "赠送礼券后自动发送", item.vipname, item.card_id);
                                        }
                                        else
                                        {
                                            ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错：" + msgError);
                                        }
                                    }
                                }
                                else if (Model.GlobalVar.SendType == "1")//微信统一
                                {
                                    // Unless onlymsg is "1", no SMS goes out here: the grant is
                                    // recorded with "2" and status "0", and the breakpoint is
                                    // advanced.
                                    if (onlymsg != "1")
                                    {
                                        bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "2", item.card_id, min_flow_id, max_flow_id, "0", item.content);
                                        bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", item.maxflow_id.ToString(), "线上发送礼券", "1");
                                    }
                                    else if (!string.IsNullOrEmpty(item.mobile))
                                    {
                                        // With onlymsg "1" this mode behaves like SendType "0" and
                                        // sends by SMS.
                                        if (sendMessage.SendMessageByJxt(item.content, item.mobile, out msgError))
                                        {
                                            bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "1", item.card_id, min_flow_id, max_flow_id, "2", item.content);//优化库
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", item.maxflow_id.ToString(), "线上发送礼券", "1");

                                            bllDataOfSqlServer.InsertLog(item.content + userEnd, item.mobile, "赠送礼券后自动发送", item.vipname, item.card_id);
                                        }
                                        else
                                        {
                                            ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错：" + msgError);
                                        }
                                    }

                                }
                                else if (Model.GlobalVar.SendType == "2")//微信优先
                                {
                                    // onlymsg "1" forces SMS even in this mode.
                                    if (onlymsg == "1")
                                    {
                                        if (!string.IsNullOrEmpty(item.mobile))
                                        {
                                            if (sendMessage.SendMessageByJxt(item.content, item.mobile, out msgError))
                                            {
                                                bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "1", item.card_id, min_flow_id, max_flow_id, "2", item.content);//优化库
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", item.maxflow_id.ToString(), "线上发送礼券", "1");

                                                bllDataOfSqlServer.InsertLog(item.content + userEnd, item.mobile, "赠送礼券后自动发送", item.vipname, item.card_id);
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错：" + msgError);
                                            }
                                        }
                                    }
                                    else if (Model.GlobalVar.OnlySendWx)//仅微信
                                    {
                                        // With OnlySendWx, a card for which IsOpenID returns true
                                        // is recorded for WeChat instead of being sent an SMS.
                                        if (bllDataOfSqlServer.IsOpenID(item.card_id))
                                        {
                                            bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "2", item.card_id, min_flow_id, max_flow_id, "0", item.content);
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", item.maxflow_id.ToString(), "线上发送礼券", "1");
                                            continue;
                                        }
                                        else if (string.IsNullOrEmpty(item.mobile))
                                        {
                                            // A card with no open ID and no mobile is dropped with
                                            // no record and no breakpoint update.
                                            continue;
                                        }
                                        else if (sendMessage.SendMessageByJxt(item.content, item.mobile, out msgError))
                                        {
                                            bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "1", item.card_id, min_flow_id, max_flow_id, "2", item.content);
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", item.maxflow_id.ToString(), "线上发送礼券", "1");
                                            bllDataOfSqlServer.InsertLog(item.content + userEnd, item.mobile, "赠送礼券后自动发送", item.vipname, item.card_id);
                                            continue;
                                        }
                                        else
                                        {
                                            ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错：" + msgError);
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        // Without OnlySendWx the mobile decides. A card with a
                                        // mobile is sent an SMS, recorded here with status "0"
                                        // rather than "2".
                                        if (!string.IsNullOrEmpty(item.mobile))
                                        {
                                            if (sendMessage.SendMessageByJxt(item.content, item.mobile, out msgError))
                                            {
                                                bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "1", item.card_id, min_flow_id, max_flow_id, "0", item.content);
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", item.maxflow_id.ToString(), "线上发送礼券", "1");
                                                bllDataOfSqlServer.InsertLog(item.content + userEnd, item.mobile, "赠送礼券后自动发送", item.vipname, item.card_id);
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错：" + msgError);
                                            }
                                        }
                                        else
                                        {
                                            // A card without a mobile is recorded as WeChat ("2")
                                            // with no send attempt.
                                            bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "2", item.card_id, min_flow_id, max_flow_id, "0", item.content);
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", item.maxflow_id.ToString(), "线上发送礼券", "1");
                                        }
                                    }
                                }

                                #endregion
                            }
                            // Count-mode templates end here and never reach the batching path
                            // below.
                            return;
                        }

                        // Batch mode: distinct cards in the order they first appear. Each card's
                        // rows are fetched again later with DataTable.Select.
                        List<SendVipMessing> listSendVip2 = new List<SendVipMessing>();
                        for (int i = 0; i < dtOnlineCourps.Rows.Count; i++)
                        {
                            string cardId = dtOnlineCourps.Rows[i]["card_id"].ToString();
                            string vipName = dtOnlineCourps.Rows[i]["vip_name"].ToString();
                            string mobile = dtOnlineCourps.Rows[i]["mobile"].ToString();

                            if (!listSendVip2.Exists(x => x.card_id.Equals(cardId)))
                            {
                                SendVipMessing model = new SendVipMessing();
                                model.card_id = cardId;
                                model.vipname = vipName;
                                model.mobile = mobile;
                                listSendVip2.Add(model);
                            }
                        }

                        // Same first-row and last-row starting values as in count mode;
                        // max_flow_id2 can then grow while the rows are scanned.
                        string max_flow_id2 = "0";
                        string min_flow_id2 = "0";
                        if (dtOnlineCourps.Rows.Count > 0)
                        {
                            min_flow_id2 = dtOnlineCourps.Rows[0]["Flow_id"].ToString();
                            max_flow_id2 = dtOnlineCourps.Rows[dtOnlineCourps.Rows.Count - 1]["Flow_id"].ToString();
                        }

                        // Collects the batches of every card before any of them is sent.
                        List<MessingModel> messingList = new List<MessingModel>();
                        foreach (SendVipMessing vip in listSendVip2)
                        {
                            //获取相同会员卡号的行信息
                            DataRow[] lastCourpRows = dtOnlineCourps.Select("card_id= '" + vip.card_id.Replace("'", "''") + "'");

                            StringBuilder sbContent = new StringBuilder();

                            // count2 and the counter j detect the card's last row, so its open
                            // batch can be queued.
                            int count2 = lastCourpRows.Count();
                            int j = 0;
                            // Highest Flow_id of the rows in the current batch. Rows come in
                            // Flow_id order, so it is the last row appended.
                            string batchFlow_id = "0";
                            foreach (DataRow row in lastCourpRows)
                            {
                                j++;
                                // The raw template is filled again for each row, so every
                                // certificate gets its own copy of the member fields from
                                // SetParamtes.
                                string message = bllDataOfSqlServer.SetParamtes(sendContent, vip.mobile, "", vip.card_id, 0, "");
                                // The comparison is numeric, so "10" beats "9". max_flow_id2 ends
                                // as the largest Flow_id seen across all cards, and the send loop
                                // passes it to the grant insert.
                                if (Convert.ToInt32(max_flow_id2) < Convert.ToInt32(row["Flow_id"].ToString()))
                                {
                                    max_flow_id2 = row["Flow_id"].ToString();
                                }
                                if (message.Contains("#gift_limit_date"))
                                {
                                    string week = row["week"].ToString();
                                    message = message.Replace("#gift_limit_date", week.TrimEnd(','));
                                }
                                if (message.Contains("#gift_limit_money"))
                                {
                                    decimal ing = Convert.ToDecimal(row["consume_amt"].ToString());
                                    message = message.Replace("#gift_limit_money", ing.Equals(0) ? "不限" : ing.ToString("N2"));
                                }
                                if (message.Contains("#giftcert_no"))
                                {
                                    message = message.Replace("#giftcert_no", row["giftcert_no"].ToString());
                                }
                                if (message.Contains("#gift_money"))
                                {
                                    message = message.Replace("#gift_money", row["gift_money"].ToString());
                                }
                                if (message.Contains("#gift_begin_date"))
                                {
                                    message = message.Replace("#gift_begin_date", row["begin_date"].GetType().Equals(typeof(DBNull)) ? "" : Convert.ToDateTime(row["begin_date"]).ToString("yyyy-MM-dd"));
                                }
                                if (message.Contains("#gift_end_date"))
                                {
                                    message = message.Replace("#gift_end_date", row["end_date"].GetType().Equals(typeof(DBNull)) ? "" : Convert.ToDateTime(row["end_date"]).ToString("yyyy-MM-dd"));
                                }
                                if (message.Contains("#gift_type"))
                                {
                                    message = message.Replace("#gift_type", row["cert_type"].ToString());
                                }
                                if (message.Contains("#gift_memo"))
                                {
                                    message = message.Replace("#gift_memo", row["memo"].ToString());
                                }
                                // Batches are cut at 400 characters, counting the ";" separators.
                                // With 150-character entries, 0+150 and 150+150 are appended. Then
                                // 300+150=450 exceeds 400, so the 300-character batch is queued
                                // and the third entry starts a new one.
                                if ((sbContent.ToString().Length + (message + ";").Length) > 400)
                                {
                                    // The queued batch takes the card's identity and the Flow_id
                                    // range known at this point; maxflowid is a snapshot, and the
                                    // send loop uses max_flow_id2 instead.
                                    MessingModel messingModel = new MessingModel();
                                    messingModel.mobile = vip.mobile;
                                    messingModel.content = sbContent.ToString();
                                    messingModel.minflowid = min_flow_id2;
                                    messingModel.maxflowid = max_flow_id2;
                                    messingModel.flow_id = batchFlow_id;
                                    messingModel.cardId = vip.card_id;
                                    messingModel.vipname = vip.vipname;
                                    messingList.Add(messingModel);

                                    // The entry that crossed the threshold opens the next batch
                                    // instead of being dropped.
                                    sbContent.Clear();
                                    sbContent.Append(message + ";");
                                }
                                else
                                {
                                    sbContent.Append(message + ";");
                                }
                                // This is assigned after the flush check, so a flushed batch
                                // carries the Flow_id of its own last row, not of the row that
                                // overflowed it.
                                batchFlow_id = row["Flow_id"].ToString();
                                if (j == count2)
                                {
                                    // The card's final batch is queued when its last row is
                                    // reached, provided the text is within 400 characters.
                                    if (sbContent.ToString() != null && sbContent.ToString().Length <= 400)
                                    {
                                        MessingModel messingModel = new MessingModel();
                                        messingModel.mobile = vip.mobile;
                                        messingModel.content = sbContent.ToString();
                                        messingModel.minflowid = min_flow_id2;
                                        messingModel.maxflowid = max_flow_id2;
                                        messingModel.flow_id = batchFlow_id;
                                        messingModel.cardId = vip.card_id;
                                        messingModel.vipname = vip.vipname;
                                        messingList.Add(messingModel);
                                    }
                                }
                            }
                        }
                        // Sent in Flow_id order, so the breakpoint only moves forward.
                        messingList = messingList.OrderBy(p => Convert.ToInt32(p.flow_id)).ToList();
                        // Each batch is one send. min_flow_id2 and max_flow_id2 span the whole
                        // table, while the breakpoint uses the batch's own flow_id.
                        foreach (MessingModel messingModel in messingList)
                        {
                            string msgError = string.Empty;

                            #region 发送短信则将电话发送状态置为1
                            //短信0、微信1、其他2
                            if (Model.GlobalVar.SendType == "0")//短信
                            {
                                // Every batch goes by SMS; a failure only logs, and the breakpoint
                                // is not moved.
                                if (sendMessage.SendMessageByJxt(messingModel.content, messingModel.mobile, out msgError))
                                {
                                    bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "1", messingModel.cardId, min_flow_id2, max_flow_id2, "2", messingModel.content);//优化库
                                    bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", messingModel.flow_id, "线下发送礼券", "1");

                                    bllDataOfSqlServer.InsertLog(messingModel.content + userEnd, messingModel.mobile, "赠送礼券后自动发送", messingModel.vipname, messingModel.cardId);
                                }
                                else
                                {
                                    ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错：" + msgError);
                                }
                            }
                            else if (Model.GlobalVar.SendType == "1")//微信统一
                            {
                                // Same rule as in count mode: unless onlymsg is "1", the batch is
                                // recorded for WeChat and the breakpoint moved, with no SMS.
                                if (onlymsg != "1")
                                {
                                    bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "2", messingModel.cardId, min_flow_id2, max_flow_id2, "0", messingModel.content);
                                    bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", messingModel.flow_id, "赠送礼券后自动发送", "1");
                                }
                                else if (sendMessage.SendMessageByJxt(messingModel.content, messingModel.mobile, out msgError))
                                {
                                    bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "1", messingModel.cardId, min_flow_id2, max_flow_id2, "2", messingModel.content);//优化库
                                    bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", messingModel.flow_id, "线上发送礼券", "1");

                                    bllDataOfSqlServer.InsertLog(messingModel.content + userEnd, messingModel.mobile, "赠送礼券后自动发送", messingModel.vipname, messingModel.cardId);
                                }
                                else
                                {
                                    ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错：" + msgError);
                                }
                            }
                            else if (Model.GlobalVar.SendType == "2")//微信优先
                            {
                                if (onlymsg == "1")
                                {
                                    if (sendMessage.SendMessageByJxt(messingModel.content, messingModel.mobile, out msgError))
                                    {
                                        bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "1", messingModel.cardId, min_flow_id2, max_flow_id2, "2", messingModel.content);//优化库
                                        bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", messingModel.flow_id, "线上发送礼券", "1");
                                        bllDataOfSqlServer.InsertLog(messingModel.content + userEnd, messingModel.mobile, "赠送礼券后自动发送", messingModel.vipname, messingModel.cardId);
                                    }
                                    else
                                    {
                                        ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错：" + msgError);
                                    }
                                }
                                else if (Model.GlobalVar.OnlySendWx)//仅微信
                                {
                                    // Cards with an open ID go to WeChat. A batch whose card has
                                    // no open ID and no mobile is skipped, and the breakpoint is
                                    // not moved.
                                    if (bllDataOfSqlServer.IsOpenID(messingModel.cardId))
                                    {
                                        bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "2", messingModel.cardId, max_flow_id2, max_flow_id2, "0", messingModel.content);
                                        bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", messingModel.flow_id, "赠送礼券后自动发送", "1");
                                        continue;
                                    }
                                    else if (string.IsNullOrEmpty(messingModel.mobile))
                                    {
                                        continue;
                                    }
                                    else if (sendMessage.SendMessageByJxt(messingModel.content, messingModel.mobile, out msgError))
                                    {
                                        bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "1", messingModel.cardId, min_flow_id2, max_flow_id2, "2", messingModel.content);
                                        bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", messingModel.flow_id, "线上发送礼券", "1");
                                        bllDataOfSqlServer.InsertLog(messingModel.content + userEnd, messingModel.mobile, "赠送礼券后自动发送", messingModel.vipname, messingModel.cardId);
                                        continue;
                                    }
                                    else
                                    {
                                        ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错：" + msgError);
                                        continue;
                                    }
                                }
                                else
                                {
                                    // Without OnlySendWx, batches with a mobile go by SMS and the
                                    // rest are recorded for WeChat, as in count mode.
                                    if (!string.IsNullOrEmpty(messingModel.mobile))
                                    {
                                        if (sendMessage.SendMessageByJxt(messingModel.content, messingModel.mobile, out msgError))
                                        {
                                            bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "1", messingModel.cardId, min_flow_id2, max_flow_id2, "0", messingModel.content);
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", messingModel.flow_id, "线上发送礼券", "1");
                                            bllDataOfSqlServer.InsertLog(messingModel.content + userEnd, messingModel.mobile, "赠送礼券后自动发送", messingModel.vipname, messingModel.cardId);
                                        }
                                        else
                                        {
                                            ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错：" + msgError);
                                        }
                                    }
                                    else
                                    {
                                        bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "2", messingModel.cardId, max_flow_id2, max_flow_id2, "0", messingModel.content);
                                        bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", messingModel.flow_id, "赠送礼券后自动发送", "1");
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a bad Flow_id, amount or date value, ends the run; the
                // remaining cards or batches are not sent in this call.
                ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错" + ex);
                isStart = true;
            }
        }
        #endregion

        #region 发送冲减积分
        //-----------------------发送冲减积分------------------------------------------------
        public void GiftBlankingSendMessage(int isOpenFlag, string sendContent, string userEnd, int allsalehh, ref bool isStart)
        {
            // Notifies members of points deductions read from GetVipGift, one message per row.
            // giv_acc_num is passed into SetParamtes as the amount. Each handled row is marked
            // through Updatemess_t_vip_message with "1" for SMS or "2" for WeChat. Only SendType
            // "0" and "2" send anything; any other value leaves every row untouched. Unlike the
            // gift method, an SMS failure here also sets isStart.
            try
            {
                // Disabled unless isOpenFlag is 1.
                if (isOpenFlag.Equals(1))
                {
                    DataTable dt_zpdl = new DataTable();

                    // The query result replaces the empty table. A null result makes Rows throw,
                    // which the catch turns into a log entry and isStart.
                    dt_zpdl = bllDataOfSqlServer.GetVipGift(allsalehh);

                    for (int i = 0; i < dt_zpdl.Rows.Count; i++)
                    {
                        string mobile = dt_zpdl.Rows[i]["mobile"].ToString();
                        string vipcardid = dt_zpdl.Rows[i]["card_id"].ToString();
                        decimal giftMoney = 0;
                        // An unparseable or DBNull value leaves giftMoney at 0 instead of
                        // throwing.
                        decimal.TryParse(dt_zpdl.Rows[i]["giv_acc_num"].ToString(), out giftMoney);

                        string sendMessging_value = bllDataOfSqlServer.SetParamtes(sendContent, mobile, "", vipcardid, giftMoney, "");

                        // An empty result from SetParamtes skips the row without marking it.
                        if (!string.IsNullOrEmpty(sendMessging_value))
                        {
                            string msgError = string.Empty;

                            #region 发送短信则将电话发送状态置为1
                            //短信0、微信1、其他2
                            if (Model.GlobalVar.SendType == "0")//短信
                            {
                                // The mobile is trimmed before the check, so a number made only of
                                // spaces counts as absent.
                                if (!mobile.Trim().Equals(""))
                                {
                                    if (sendMessage.SendMessageByJxt(sendMessging_value, mobile, out msgError))
                                    {
                                        // The row's flow_id is marked "1" together with the final
                                        // text, and the send is then logged with userEnd.
                                        bllDataOfSqlServer.Updatemess_t_vip_message(dt_zpdl.Rows[i]["flow_id"].ToString(), sendMessging_value, "1", "", "");
                                        bllDataOfSqlServer.InsertLog(sendMessging_value + userEnd, mobile, "积分兑换自动发送", dt_zpdl.Rows[i]["vip_name"].ToString());
                                    }
                                    else
                                    {
                                        ErrorLog.WriteErrorLog("发送冲减积分通知错误：" + msgError);
                                        // The loop goes on to the next row after a failed send,
                                        // and isStart stays true for the rest of the call.
                                        isStart = true;
                                    }
                                }
                            }
                            else if (Model.GlobalVar.SendType == "2")//微信优先
                            {
                                if (Model.GlobalVar.OnlySendWx)//仅微信
                                {
                                    // With OnlySendWx, a card with an open ID is marked "2"
                                    // without any send.
                                    if (bllDataOfSqlServer.IsOpenID(vipcardid))
                                    {
                                        bllDataOfSqlServer.Updatemess_t_vip_message(dt_zpdl.Rows[i]["flow_id"].ToString(), sendMessging_value, "2", "", "");
                                        continue;
                                    }
                                    else if (string.IsNullOrEmpty(mobile))
                                    {
                                        // A row with no open ID and no mobile is left unmarked.
                                        continue;
                                    }
                                    else if (sendMessage.SendMessageByJxt(sendMessging_value, mobile, out msgError))
                                    {
                                        bllDataOfSqlServer.Updatemess_t_vip_message(dt_zpdl.Rows[i]["flow_id"].ToString(), sendMessging_value, "1", "", "");
                                        bllDataOfSqlServer.InsertLog(sendMessging_value + userEnd, mobile, "积分兑换自动发送", dt_zpdl.Rows[i]["vip_name"].ToString());
                                        continue;
                                    }
                                    else
                                    {
                                        ErrorLog.WriteErrorLog("发送冲减积分通知错误：" + msgError);
                                        isStart = true;
                                        continue;
                                    }
                                }
                                else
                                {
                                    // Without OnlySendWx only rows with a mobile are sent; rows
                                    // without one are left unmarked.
                                    if (!string.IsNullOrEmpty(mobile))
                                    {
                                        if (sendMessage.SendMessageByJxt(sendMessging_value, mobile, out msgError))
                                        {
                                            bllDataOfSqlServer.Updatemess_t_vip_message(dt_zpdl.Rows[i]["flow_id"].ToString(), sendMessging_value, "1", "", "");
                                            bllDataOfSqlServer.InsertLog(sendMessging_value + userEnd, mobile, "积分兑换自动发送", dt_zpdl.Rows[i]["vip_name"].ToString());
                                        }
                                        else
                                        {
                                            ErrorLog.WriteErrorLog("发送冲减积分通知错误：" + msgError);
                                            isStart = true;
                                        }
                                    }
                                }
                            }

                            #endregion
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop, so rows after the failing one are not processed in
                // this call.
                ErrorLog.WriteErrorLog("冲减积分通知错误：" + ex);
                isStart = true;
            }
        }
        #endregion

        #region 发送会员升级
        //----会员升级同步方法---
        public void VipAutoUpGradeMessage(string sendContent, DateTime startTime, DateTime endTime, string userEnd, int allsalehh, ref bool isStart)
        {
            // Sends grade-upgrade notices for the GetVipUpgradeList rows between startTime and
            // endTime. Each row with a non-blank mobile is handed to the private overload, which
            // does the eligibility check, the send and the bookkeeping. No isOpenFlag gate applies
            // to this notice.
            try
            {
                // Both times are passed through DateTime.ToString(), so their text follows the
                // current culture.
                DataTable dtVipUpgrad = bllDataOfSqlServer.GetVipUpgradeList(startTime.ToString(), endTime.ToString(), allsalehh);

                // A null or empty result returns without touching isStart.
                if (dtVipUpgrad == null || dtVipUpgrad.Rows == null || dtVipUpgrad.Rows.Count <= 0) return;

                for (int i = 0; i < dtVipUpgrad.Rows.Count; i++)
                {
                    // A DBNull cell converts to an empty string through ToString(), so a missing
                    // mobile ends up empty here.
                    string mobbile = dtVipUpgrad.Rows[i]["mobile"] != null ? dtVipUpgrad.Rows[i]["mobile"].ToString() : string.Empty;
                    string cardId = dtVipUpgrad.Rows[i]["card_id"] != null ? dtVipUpgrad.Rows[i]["card_id"].ToString() : string.Empty;
                    string vipName = dtVipUpgrad.Rows[i]["vip_name"] != null ? dtVipUpgrad.Rows[i]["vip_name"].ToString() : string.Empty;
                    string branch_no = dtVipUpgrad.Rows[i]["branch_no"] != null ? dtVipUpgrad.Rows[i]["branch_no"].ToString() : string.Empty;
                    string flow_id = dtVipUpgrad.Rows[i]["flow_id"].ToString();
                    // oper_date must convert to DateTime. A DBNull or invalid value throws, and
                    // the catch then ends the loop for all remaining rows.
                    DateTime operdate = Convert.ToDateTime(dtVipUpgrad.Rows[i]["oper_date"]);
                    // Whitespace-only mobiles are skipped as well as empty ones.
                    if (!(string.IsNullOrEmpty(mobbile) || mobbile.Trim().Equals("")))
                    {
                        VipAutoUpGradeMessage(cardId, vipName, mobbile, branch_no, sendContent, userEnd, operdate, flow_id, ref isStart);
                    }
                }
            }
            catch (Exception ex)
            {
                // ex.ToString() includes the stack trace in the log entry.
                ErrorLog.WriteErrorLog("发送【会员升级】短信报错：" + ex.ToString());
                isStart = true;
            }
        }

        /// <summary>
        /// Sends one upgrade notice. It fills the template and stops if the text is empty or if
        /// GetVipUpgradeGrantFromMess(cardId, operdate) returns false. It then either sends an SMS
        /// or, for a WeChat-only card with an open ID, records the upgrade through
        /// Eshop5InsertNewVipGradeWX. Failures inside the try are logged here and set isStart.
        /// </summary>
        private void VipAutoUpGradeMessage(string cardId, string vipName, string mobbile, string branchNo, string sendContent, string userEnd, DateTime operdate, string flow_id, ref bool isStart)
        {
            // SetParamtes and the eligibility check run before the try, so an exception from
            // either reaches the caller's catch and ends the loop over the remaining rows.
            string sendMessging_value = bllDataOfSqlServer.SetParamtes(sendContent, mobbile, "", cardId, 0, "");

            if (string.IsNullOrEmpty(sendMessging_value)) return;
            if (!bllDataOfSqlServer.GetVipUpgradeGrantFromMess(cardId, operdate)) return;
            try
            {
                // The SMS path is taken unless all three of these hold: OnlySendWx is set,
                // SendType is "2", and the card has an open ID. Short-circuit evaluation means
                // IsOpenID is queried only when the first two hold.
                string msgError = string.Empty;
                //根据相关参数取得不同的短信发送标志
                if (!Model.GlobalVar.OnlySendWx || Model.GlobalVar.SendType != "2" || !bllDataOfSqlServer.IsOpenID(cardId))
                {
                    bool sendSuccess = sendMessage.SendMessageByJxt(sendMessging_value, mobbile, out msgError);
                    if (sendSuccess)
                    {
                        // On success the upgrade is recorded with GlobalVar.Send_flag_wx, the
                        // t_rm_vipupgrade_record breakpoint moves to this row's flow_id, and the
                        // send is logged.
                        bllDataOfSqlServer.InsertNewVipUpgrade(cardId, branchNo, operdate, Model.GlobalVar.Send_flag_wx, sendMessging_value);
                        bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flow_id, "会员升级", "0");
                        bllDataOfSqlServer.InsertLog(sendMessging_value + userEnd, mobbile, "会员升级自动发送", vipName, cardId);
                    }
                    else
                    {
                        // needResend ends true only if one of the retries succeeds.
                        bool needResend = false;
                        // Retries happen only when ErrorTimerCanllbak is set; without it, a single
                        // failure is final.
                        if (null != ErrorTimerCanllbak)
                        {
                            // The callback gets Stop for _myTimer before the retries and Start
                            // after them, whatever their outcome.
                            ErrorTimerCanllbak.GetMessing("短信发送失败:失败短信为t_rm_vipupgrade_record表中" + flow_id + "的项,开始重新发送", "_myTimer", "Stop");
                            // Up to three more attempts, ending at the first success; counting the
                            // first call, that is at most four sends.
                            for (int i = 0; !needResend && i < 3; i++)
                            {
                                needResend = sendMessage.SendMessageByJxt(sendMessging_value, mobbile, out msgError);
                            }

                            string log = needResend ? "成功" : "失败";
                            ErrorTimerCanllbak.GetMessing("重新发送短信" + log + ":" + log + "短信为t_rm_vipupgrade_record表中" + flow_id + "的项", "_myTimer", "Start");
                        }

                        // When every attempt fails, the row is not recorded and the breakpoint is
                        // not moved.
                        if (!needResend)
                        {
                            ErrorLog.WriteErrorLog("发送【会员升级】短信给运营商时报错：" + msgError);
                        }
                        else
                        {
                            // A success on retry is recorded and advances the breakpoint like a
                            // first-try success, but no InsertLog entry is written.
                            bllDataOfSqlServer.InsertNewVipUpgrade(cardId, branchNo, operdate, Model.GlobalVar.Send_flag_wx, sendMessging_value);
                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_vipupgrade_record", flow_id, "会员升级", "0");
                        }
                    }
                    // The WeChat block below is reached only when the SMS condition was false.
                    return;
                }
                // Reaching this point requires OnlySendWx, so this condition holds whenever it is
                // evaluated. The upgrade is stored for WeChat, and no breakpoint is written on
                // this path.
                if (Model.GlobalVar.SendType == "1" || Model.GlobalVar.OnlySendWx)//微信统一，仅微信
                {
                    bllDataOfSqlServer.Eshop5InsertNewVipGradeWX(cardId, branchNo, operdate, sendMessging_value);
                    ErrorLog.WriteErrorLog("发送【会员升级】短信给运营商时报错：" + msgError);
                }
            }
            catch (Exception ex)
            {
                // Catches failures from the send, the retries and the record writes for this
                // member; the caller then goes on with its next row.
                ErrorLog.WriteErrorLog("发送【会员升级】短信给运营商时报错：" + ex.ToString());
                isStart = true;
            }
        }
        #endregion
    }
}
