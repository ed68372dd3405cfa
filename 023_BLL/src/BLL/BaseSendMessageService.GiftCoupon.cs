/*
 * Sends reminder messages for newly issued gift certificates by filling a text template with
 * per-certificate values and dispatching the result according to Model.GlobalVar.SendType. Rows
 * come from bllDataOfSqlServer.GetGiftBrantDataList(allsalehh), and the template decides between
 * two paths. When it contains #giftcert_num, each card gets one message built from its first
 * certificate, with the card's certificate count filled in. Otherwise each card's certificates are
 * rendered one by one, joined with semicolons and split into messages of at most 400 characters.
 * After each handled message the code writes a grant record, advances the t_rm_gift_certificate
 * breakpoint and, for SMS, writes a send log; SMS failures and exceptions set the caller's isStart
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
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
        /// 礼券发送提醒
        /// </summary>
        /// <param name="isOpenFlag">是否开启礼券发送提醒</param>
        /// <param name="sendContent">发送内容</param>
        /// <param name="userEnd">发送内容末尾落款</param>
        public void GiftCouponSendMessage(int isOpenFlag, string sendContent, string userEnd, int allsalehh, string onlymsg, ref bool isStart)
        {
            // Any exception in the method, including a failed Convert on a Flow_id, amount or date
            // column, ends the whole run in the catch at the bottom, so messages after the failing
            // row are not sent.
            try
            {
                // Only the value 1 enables the reminder; any other flag returns without reading
                // data or touching isStart.
                if (isOpenFlag.Equals(1))
                {
                    // The allsalehh value is passed straight to the query; a null table makes the
                    // whole method a no-op, and an empty table produces no messages on either
                    // path.
                    DataTable tb = bllDataOfSqlServer.GetGiftBrantDataList(allsalehh);
                    if (tb != null)
                    {
                        //每笔发送
                        if (sendContent.Contains("#giftcert_num"))
                        {
                            // The range stays "0"/"0" for an empty table and is shared by every
                            // card in this batch, not computed per card.
                            string maxflow_id = "0", minflow_id = "0";
                            if (tb.Rows.Count > 0)
                            {
                                // The first row is taken as the lowest Flow_id and the last row as
                                // the highest, so this range is correct only while the query
                                // returns rows in ascending Flow_id order.
                                minflow_id = tb.Rows[0]["Flow_id"].ToString();
                                maxflow_id = tb.Rows[tb.Rows.Count - 1]["Flow_id"].ToString();
                            }
                            int index = 0;
                            List<SendVipMessing> sendVipTemp = new List<SendVipMessing>();
                            // Keeps the unfilled template so it can be restored after each row,
                            // because sendContent itself is overwritten by the replacements below.
                            string giftTemplate = sendContent;
                            foreach (DataRow row in tb.Rows)
                            {
                                SendVipMessing tempModel111 = new SendVipMessing();
                                tempModel111.card_id = row["card_id"].ToString();
                                tempModel111.mobile = row["mobile"].ToString();
                                tempModel111.gift_kind = row["gift_kind"].ToString();
                                // Flow_id is parsed as an int here; text that is not a whole
                                // number throws and drops the run into the outer catch.
                                tempModel111.flow_id = Convert.ToInt32(row["Flow_id"].ToString());
                                tempModel111.maxflow_id = Convert.ToInt32(row["Flow_id"].ToString());

                                index++;
                                // Each placeholder is replaced only when the template contains it,
                                // so unused columns are never read or converted for that
                                // placeholder.
                                if (sendContent.Contains("#gift_limit_date"))
                                {
                                    string tempLimitDate = row["week"].ToString();
                                    // Trailing commas are stripped from the week list, so "1,3,5,"
                                    // is shown as "1,3,5".
                                    sendContent = sendContent.Replace("#gift_limit_date", tempLimitDate.TrimEnd(','));
                                }
                                if (sendContent.Contains("#gift_limit_money"))
                                {
                                    decimal tempMoney = Convert.ToDecimal(row["consume_amt"].ToString());
                                    // A zero minimum spend is shown as 不限; any other amount uses
                                    // N2 in the current culture, so 1234.5 becomes "1,234.50"
                                    // where commas group thousands.
                                    sendContent = sendContent.Replace("#gift_limit_money", tempMoney == 0 ? "不限" : tempMoney.ToString("N2"));
                                }
                                if (sendContent.Contains("#giftcert_no"))
                                {
                                    sendContent = sendContent.Replace("#giftcert_no", row["giftcert_no"].ToString());
                                }
                                if (sendContent.Contains("#gift_money"))
                                {
                                    sendContent = sendContent.Replace("#gift_money", row["gift_money"].ToString());
                                }
                                if (sendContent.Contains("#gift_begin_date"))
                                {
                                    // A DBNull begin date becomes an empty string rather than
                                    // throwing; other values are formatted as yyyy-MM-dd, so 5
                                    // March of a year shows as YYYY-03-05.
                                    sendContent = sendContent.Replace("#gift_begin_date", row["begin_date"].GetType() == typeof(DBNull) ? "" : Convert.ToDateTime(row["begin_date"]).ToString("yyyy-MM-dd"));
                                }
                                if (sendContent.Contains("#gift_end_date"))
                                {
                                    sendContent = sendContent.Replace("#gift_end_date", row["end_date"].GetType() == typeof(DBNull) ? "" : Convert.ToDateTime(row["end_date"]).ToString("yyyy-MM-dd"));
                                }
                                if (sendContent.Contains("#gift_type"))
                                {
                                    sendContent = sendContent.Replace("#gift_type", row["cert_type"].ToString());
                                }
                                if (sendContent.Contains("#gift_memo"))
                                {
                                    sendContent = sendContent.Replace("#gift_memo", row["memo"].ToString());
                                }
                                // The filled text is stored on this row's model before the
                                // template is restored on the next line.
                                tempModel111.content = sendContent;
                                // Restoring the template is required: without it the next row
                                // would find no placeholders left and would repeat the previous
                                // row's values.
                                sendContent = giftTemplate;
                                // Rows are merged per card_id. The first row for a card supplies
                                // the message text, and later rows only raise giftCount and
                                // maxflow_id; for example, card A with flows 10, 12 and 15 yields
                                // one message using row 10's text, count 3 and maxflow_id 15.
                                if (!sendVipTemp.Exists(x => x.card_id.Equals(tempModel111.card_id)))
                                {
                                    tempModel111.giftCount = 1;
                                    tempModel111.maxflow_id = tempModel111.flow_id;
                                    sendVipTemp.Add(tempModel111);
                                }
                                else
                                {
                                    SendVipMessing existModel = sendVipTemp.Find(x => x.card_id.Equals(tempModel111.card_id));
                                    existModel.giftCount += 1;
                                    existModel.maxflow_id = tempModel111.maxflow_id;
                                }
                            }

                            foreach (SendVipMessing temp in sendVipTemp)
                            {
                                // Card-level placeholders are filled through SetParamtes with the
                                // card's mobile and card_id only after merging, so this happens
                                // once per card rather than once per row.
                                temp.content = bllDataOfSqlServer.SetParamtes(temp.content, temp.mobile, "", temp.card_id, 0, "");
                                // The certificate count is substituted last, after every row for
                                // the card has been counted.
                                temp.content = temp.content.Replace("#giftcert_num", temp.giftCount.ToString());
                                string err = string.Empty;
                                // SendType selects the channel; values other than "0", "1" and "2"
                                // leave every card unsent and the breakpoint unchanged.
                                if (Model.GlobalVar.SendType == "0")
                                {
                                    // With SendType "0", cards without a mobile are skipped
                                    // entirely: no grant record, no breakpoint move and no log.
                                    if (!string.IsNullOrEmpty(temp.mobile))
                                    {
                                        if (sendMessage.SendMessageByJxt(temp.content, temp.mobile, out err))
                                        {
                                            // Only a successful send writes the grant record,
                                            // advances the breakpoint to this card's highest
                                            // Flow_id and logs the text with userEnd appended; the
                                            // appended signature is logged but not part of the
                                            // sent text.
                                            bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "1", temp.card_id, minflow_id, maxflow_id, "2", temp.content);
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", temp.maxflow_id.ToString(), "线下发送礼券", "0");
                                            bllDataOfSqlServer.InsertLog(temp.content + userEnd, temp.mobile, "赠送礼券后自动发送", "", temp.card_id);
                                        }
                                        else
                                        {
                                            ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错：" + err);
                                            // A failed send leaves this card's breakpoint where it
                                            // was and raises isStart for the caller, while the
                                            // loop continues with the remaining cards.
                                            isStart = true;
                                        }
                                    }
                                }
                                else if (Model.GlobalVar.SendType == "1")
                                {
                                    // SendType "1" sends nothing here; it writes the grant record
                                    // with different flag values for every card, whether or not it
                                    // has a mobile, and advances the breakpoint.
                                    bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "2", temp.card_id, minflow_id, maxflow_id, "0", temp.content);
                                    bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", temp.maxflow_id.ToString(), "线下发送礼券", "0");
                                }
                                else if (Model.GlobalVar.SendType == "2")
                                {
                                    // With OnlySendWx set, cards for which IsOpenID returns true
                                    // are handled exactly like SendType "1", and the remaining
                                    // cards fall back to SMS.
                                    if (Model.GlobalVar.OnlySendWx)
                                    {
                                        if (bllDataOfSqlServer.IsOpenID(temp.card_id))
                                        {
                                            bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "2", temp.card_id, minflow_id, maxflow_id, "0", temp.content);
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", temp.maxflow_id.ToString(), "线下发送礼券", "0");
                                        }
                                        else
                                        {
                                            // In this fallback a card with no mobile gets no
                                            // record and no breakpoint move.
                                            if (!string.IsNullOrEmpty(temp.mobile))
                                            {
                                                if (sendMessage.SendMessageByJxt(temp.content, temp.mobile, out err))
                                                {
                                                    bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "1", temp.card_id, minflow_id, maxflow_id, "2", temp.content);
                                                    bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", temp.maxflow_id.ToString(), "线下发送礼券", "0");
                                                    bllDataOfSqlServer.InsertLog(temp.content + userEnd, temp.mobile, "赠送礼券后自动发送", "", temp.card_id);
                                                }
                                                else
                                                {
                                                    ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错：" + err);
                                                    isStart = true;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Without OnlySendWx every card with a mobile gets an SMS,
                                        // and the grant record's last flag is "0" instead of "2"
                                        // used in the other SMS branches.
                                        if (!string.IsNullOrEmpty(temp.mobile))
                                        {
                                            if (sendMessage.SendMessageByJxt(temp.content, temp.mobile, out err))
                                            {
                                                bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "1", temp.card_id, minflow_id, maxflow_id, "0", temp.content);
                                                bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", temp.maxflow_id.ToString(), "线下发送礼券", "0");
                                                bllDataOfSqlServer.InsertLog(temp.content + userEnd, temp.mobile, "赠送礼券后自动发送", "", temp.card_id);
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错：" + err);
                                                isStart = true;
                                            }
                                        }
                                        else
                                        {
                                            // A card with no mobile is still recorded and its
                                            // breakpoint advanced even though no message was sent.
                                            bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "1", temp.card_id, minflow_id, maxflow_id, "0", temp.content);
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", temp.maxflow_id.ToString(), "线下发送礼券", "0");
                                        }                                        
                                    }                                    
                                }
                            }
                        }
                        else
                        {
                            // One entry per card_id keeps the vip_name and mobile from that card's
                            // first row; later rows for the same card only contribute certificate
                            // text below.
                            List<SendVipMessing> listSendVipModel = new List<SendVipMessing>();
                            foreach (DataRow row in tb.Rows)
                            {
                                string tempCardId = row["card_id"].ToString();
                                string tempVipName = row["vip_name"].ToString();
                                string tempMobile = row["mobile"].ToString();
                                if (!listSendVipModel.Exists(p => p.card_id.Equals(tempCardId)))
                                {
                                    SendVipMessing tempListModel = new SendVipMessing();
                                    tempListModel.card_id = tempCardId;
                                    tempListModel.vipname = tempVipName;
                                    tempListModel.mobile = tempMobile;
                                    listSendVipModel.Add(tempListModel);
                                }
                            }
                            // Same batch-wide range as the other path; "0"/"0" only when the table
                            // is empty.
                            string maxFlow_id = "0";
                            string minFlow_id = "0";
                            if (tb.Rows.Count > 0)
                            {
                                minFlow_id = tb.Rows[0]["Flow_id"].ToString();
                                maxFlow_id = tb.Rows[tb.Rows.Count - 1]["Flow_id"].ToString();
                            }

                            List<MessingModel> messingModelList = new List<MessingModel>();
                            //发再明细文本里面
                            foreach (SendVipMessing temp in listSendVipModel)
                            {
                                // Single quotes in card_id are doubled so the DataTable filter
                                // stays valid; a card_id of O'Neil becomes the literal 'O''Neil'.
                                DataRow[] rows = tb.Select("card_id= '" + temp.card_id.Replace("'", "''") + "'");
                                StringBuilder sb = new StringBuilder();
                                // The row count lets the loop recognise its last row, where the
                                // remaining buffered text is flushed.
                                int cou = rows.Count();
                                int index = 0;
                                // Highest Flow_id of the rows in the current message. Rows come
                                // in Flow_id order, so it is the last row appended.
                                string msgFlow_id = "0";
                                foreach (DataRow row in rows)
                                {
                                    index++;
                                    // Each row starts again from the untouched template with
                                    // card-level values filled, so one row's replacements never
                                    // leak into the next.
                                    string tempSendContent = bllDataOfSqlServer.SetParamtes(sendContent, temp.mobile, "", temp.card_id, 0, "");
                                    // maxFlow_id starts at the last row's value and only rises if
                                    // a row carries a higher Flow_id, so it is a running maximum
                                    // shared by all cards' messages.
                                    if (Convert.ToInt32(maxFlow_id) < Convert.ToInt32(row["Flow_id"].ToString()))
                                    {
                                        maxFlow_id = row["Flow_id"].ToString();
                                    }
                                    string GiftCode = row["giftcert_no"].ToString();
                                    string gift_kind = row["gift_kind"].ToString();
                                    if (tempSendContent.Contains("#gift_limit_date"))
                                    {
                                        string tempLimitDate = row["week"].ToString();
                                        tempSendContent = tempSendContent.Replace("#gift_limit_date", tempLimitDate.TrimEnd(','));
                                    }
                                    if (tempSendContent.Contains("#gift_limit_money"))
                                    {
                                        decimal tempMoney = Convert.ToDecimal(row["consume_amt"].ToString());
                                        tempSendContent = tempSendContent.Replace("#gift_limit_money", tempMoney == 0 ? "不限" : tempMoney.ToString("N2"));
                                    }
                                    if (tempSendContent.Contains("#giftcert_no"))
                                    {
                                        tempSendContent = tempSendContent.Replace("#giftcert_no", row["giftcert_no"].ToString());
                                    }
                                    if (tempSendContent.Contains("#gift_money"))
                                    {
                                        tempSendContent = tempSendContent.Replace("#gift_money", row["gift_money"].ToString());
                                    }
                                    if (tempSendContent.Contains("#gift_begin_date"))
                                    {
                                        tempSendContent = tempSendContent.Replace("#gift_begin_date", row["begin_date"].GetType() == typeof(System.DBNull) ? "" : Convert.ToDateTime(row["begin_date"]).ToString("yyyy-MM-dd"));
                                    }
                                    if (tempSendContent.Contains("#gift_end_date"))
                                    {
                                        tempSendContent = tempSendContent.Replace("#gift_end_date", row["end_date"].GetType() == typeof(System.DBNull) ? "" : Convert.ToDateTime(row["end_date"]).ToString("yyyy-MM-dd"));
                                    }
                                    if (tempSendContent.Contains("#gift_type"))
                                    {
                                        tempSendContent = tempSendContent.Replace("#gift_type", row["cert_type"].ToString());
                                    }
                                    if (tempSendContent.Contains("#gift_memo"))
                                    {
                                        tempSendContent = tempSendContent.Replace("#gift_memo", row["memo"].ToString());
                                    }
                                    // If appending this piece plus its ";" would push the buffer
                                    // past 400 characters, the buffer is emitted as a message
                                    // first. For example, with 380 buffered characters and a
                                    // 25-character piece, 380 + 26 = 406 > 400, so the 380
                                    // characters are emitted and the piece starts a new buffer.
                                    if (sb.ToString().Length + (tempSendContent + ";").Length > 400)
                                    {
                                        MessingModel modelMessage1 = new MessingModel();
                                        modelMessage1.mobile = temp.mobile;
                                        modelMessage1.content = sb.ToString();
                                        modelMessage1.minflowid = minFlow_id;
                                        modelMessage1.maxflowid = maxFlow_id;
                                        // msgFlow_id still holds the previous row's Flow_id here,
                                        // which is the last row inside the message being emitted,
                                        // because it is updated only after this block.
                                        modelMessage1.flow_id = msgFlow_id;
                                        modelMessage1.cardId = temp.card_id;
                                        modelMessage1.vipname = temp.vipname;
                                        messingModelList.Add(modelMessage1);

                                        sb.Clear();
                                        // The piece that did not fit becomes the start of the next
                                        // message, so no certificate text is lost at the split.
                                        sb.Append(tempSendContent + ";");
                                    }
                                    else
                                    {
                                        sb.Append(tempSendContent + ";");
                                    }
                                    // Updated after the split check so it always names the newest
                                    // row already in the buffer.
                                    msgFlow_id = row["Flow_id"].ToString();
                                    if (index == cou)
                                    {
                                        // The leftover buffer is emitted only when it is at most
                                        // 400 characters; each card therefore ends with one final
                                        // message holding its last certificates.
                                        if (sb.ToString() != null && sb.ToString().Length <= 400)
                                        {
                                            MessingModel modelMessage1 = new MessingModel();
                                            modelMessage1.mobile = temp.mobile;
                                            modelMessage1.content = sb.ToString();
                                            modelMessage1.minflowid = minFlow_id;
                                            modelMessage1.maxflowid = maxFlow_id;
                                            modelMessage1.flow_id = msgFlow_id;
                                            modelMessage1.cardId = temp.card_id;
                                            modelMessage1.vipname = temp.vipname;
                                            messingModelList.Add(modelMessage1);
                                        }
                                    }
                                }
                            }
                            // Messages from all cards are ordered by their flow_id, parsed as int,
                            // so sending and breakpoint updates proceed in ascending Flow_id order
                            // rather than grouped by card.
                            messingModelList = messingModelList.OrderBy(p => Convert.ToInt32(p.flow_id)).ToList();
                            //发送
                            foreach (MessingModel model in messingModelList)
                            {
                                string err = string.Empty;
                                // The same SendType values choose the channel here; other values
                                // send nothing and leave the breakpoint unchanged.
                                if (Model.GlobalVar.SendType == "0")
                                {
                                    // Messages for cards with an empty mobile are skipped with no
                                    // record or breakpoint change.
                                    if (model.mobile.Equals(""))
                                    {
                                        continue;
                                    }
                                    if (sendMessage.SendMessageByJxt(model.content, model.mobile, out err))
                                    {
                                        bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "1", model.cardId, model.minflowid, model.maxflowid, "2", model.content);
                                        // The breakpoint moves to the last Flow_id contained in
                                        // this specific message, not the card's overall maximum.
                                        bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", model.flow_id, "线下发送礼券", "0");
                                        bllDataOfSqlServer.InsertLog(model.content + userEnd, model.mobile, "赠送礼券后自动发送", model.vipname, model.cardId);
                                    }
                                    else
                                    {
                                        // Here a failure is only logged; isStart is not changed,
                                        // and the loop continues with the next message.
                                        ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错：" + err);
                                    }
                                }
                                else if (Model.GlobalVar.SendType == "1")
                                {
                                    // With SendType "1", only cards for which IsOpenID returns
                                    // true get a grant record and a breakpoint update; the others
                                    // produce nothing.
                                    if (bllDataOfSqlServer.IsOpenID(model.cardId))
                                    {
                                        bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "2", model.cardId, model.minflowid, model.maxflowid, "0", model.content);
                                        bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", model.flow_id, "线下发送礼券", "0");
                                    }
                                }
                                else if (Model.GlobalVar.SendType == "2")
                                {
                                    // SendType "2" on this path only sends SMS to cards with a
                                    // mobile and does not consult OnlySendWx.
                                    if (!string.IsNullOrEmpty(model.mobile))
                                    {
                                        if (sendMessage.SendMessageByJxt(model.content, model.mobile, out err))
                                        {
                                            bllDataOfSqlServer.Eshop5InsertNewGiftGrantNew("G", "1", model.cardId, model.minflowid, model.maxflowid, "2", model.content);
                                            // A successful send advances the breakpoint to this
                                            // message's last Flow_id and logs the text with
                                            // userEnd appended.
                                            bllDataOfSqlServer.Putmess_t_sys_breakpoint("t_rm_gift_certificate", model.flow_id, "线下发送礼券", "0");
                                            bllDataOfSqlServer.InsertLog(model.content + userEnd, model.mobile, "赠送礼券后自动发送", model.vipname, model.cardId);
                                        }
                                        else
                                        {
                                            ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错：" + err);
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
                // Logs the full exception text, including its stack trace, and raises isStart for
                // the caller.
                ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错" + ex.ToString());
                isStart = true;
            }
        }
    }
}
