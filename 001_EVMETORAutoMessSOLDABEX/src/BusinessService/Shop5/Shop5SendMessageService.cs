/*
 * Sends daily sales summaries to decision makers as SMS messages and/or saved WeChat records, but
 * only when the current hour and minute match a configured send time. ToDecisionMakerSendMessage
 * first sends today's mobile-payment reminders. It then parses a slash-separated settings string
 * and picks recipient rows according to GlobalVar.SendType. For each recipient it gets a store
 * list from GetSendBranchNos, builds text with ConstructionContent, and passes it to
 * SendMessagePolicyDecision. A separate summary for one fixed number goes through
 * SendMessagePolicyDecisionMicro. Send type "0" means SMS only, "1" means WeChat records only, and
 * "2" means both. All database reads and writes go through the one DataOfSqlServer field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using EVMETOR.AutoMess_SOLDABEX.Comm;
using EVMETOR.AutoMess_SOLDABEX.BLL;
using EVMETOR.AutoMess_SOLDABEX.Model;
namespace EVMETOR.AutoMess_SOLDABEX.BusinessService.Shop5
{
    public class Shop5SendMessageService : IShop5SendMessageService
    {
        /// <summary>
        /// The single data-access object for every query, send record and log row written by this
        /// class.
        /// </summary>
        private DataOfSqlServer bllDataOfSqlServer;

        /// <summary>
        /// Used only by SendMessagePolicyDecision; the mobile-payment and Micro paths each create
        /// their own SendMessage per send.
        /// </summary>
        private SendMessage sendMessage;

        public Shop5SendMessageService()
        {
            bllDataOfSqlServer = new DataOfSqlServer();
            sendMessage = new SendMessage();
        }
        #region 移动支付决策者发送情况
        /// <summary>
        /// 移动支付决策者发送情况
        /// </summary>
        public void ToDecisionMakerSendMessage()
        {
            // Runs on every call, before the time check below, so mobile-payment reminders do not
            // wait for the configured minute.
            MobilePaymentToDecisionMakerSendMessage();

            DataTable dt = bllDataOfSqlServer.GetMessageInfoAuto();
            // Row 0 is read without a count check. The fields split out below are: 0 the
            // fixed-number SMS flag, 1 the send time, 2 the fixed mobile number, 3 the
            // per-recipient flag, 4 the per-store detail flag. For example, "1/08:30//1/0" enables
            // sending at 08:30 with no fixed number, turns on per-recipient sends, and gives
            // totals only.
            string daysum = dt.Rows[0]["daysum"].ToString();
            if (string.IsNullOrEmpty(daysum) || !daysum.Contains("/"))
            {
                return;
            }
            string[] autosetdate = daysum.Split('/');
            // An empty or "0" first field disables the whole run before the time is even checked.
            if (autosetdate.Length == 0 || string.IsNullOrEmpty(autosetdate[0]) || autosetdate[0] == "0")
            {
                return;
            }

            // Only the hour and minute of this value are used below; any date part is ignored.
            DateTime sdate = Convert.ToDateTime(autosetdate[1].Trim());
            DateTime dt1 = DateTime.Now;

            bool mintflag = false;
            // The send fires only when the call lands inside the configured minute; a setting of
            // 08:30 matches any time from 08:30:00 to 08:30:59.
            if (Convert.ToInt32(sdate.ToString("HH")) == Convert.ToInt32(dt1.Hour))
            {
                if (Convert.ToInt32(sdate.ToString("mm")) == Convert.ToInt32(dt1.Minute))
                {
                    mintflag = true;
                }
            }
            if (mintflag)
            {
                ErrorLog.WriteOtherLog("JugleInfo", "执行时间：" + dt1.ToString() + "\r\n");
                #region 构造短信发送内容
                DataTable saledata = new DataTable();
                // Recipient rows come from a different query per send type; in mode "2", column 5
                // of each row holds the second phone number.
                switch (GlobalVar.SendType)
                {
                    case "0":
                        saledata = bllDataOfSqlServer.GetNoteRmp();
                        break;
                    case "1":
                        saledata = bllDataOfSqlServer.GetWxrmp();
                        break;
                    case "2":
                        saledata = bllDataOfSqlServer.GetWxAndSmsrmp();
                        break;
                    default:
                        saledata = null;
                        break;
                }

                try
                {
                    bool isSendDetailSaleData = false;
                    // Field 4 set to "1" switches from one combined total to per-store lines sent
                    // in batches of five stores.
                    if (autosetdate.Length > 4 && autosetdate[4] == "1")
                    {
                        isSendDetailSaleData = true;
                    }

                    bool isSendweekdata = false;
                    // Field 3 set to "1" enables one send per recipient row; otherwise only the
                    // fixed-number summary below runs.
                    if (autosetdate.Length > 3 && autosetdate[3] == "1")
                    {
                        isSendweekdata = true;
                    }

                    if (isSendweekdata)
                    {
                        #region 发送全国信息
                        foreach (DataRow row in saledata.Rows)
                        {
                            // The columns used from each recipient row are: 0 the level, 1 the
                            // phone, 2 the area branch number, 3 the own branch number, 4 the card
                            // id, and 5 the second phone.
                            List<string> branchnolist = GetSendBranchNos(row);
                            if (branchnolist == null || branchnolist.Count == 0)
                            {
                                continue;
                            }

                            #region 记录发送的门店集合
                            string strbranchnolist = string.Empty;
                            foreach (string no in branchnolist)
                            {
                                // Builds a comma-joined list with a trailing comma, such as
                                // "001,002,", used only for the log line.
                                strbranchnolist += no + ",";
                            }
                            ErrorLog.WriteErrorLog("发送门店集合：" + strbranchnolist);
                            #endregion

                            string Content = string.Empty;
                            string cardid = row[4].ToString();
                            string desbranchno = row[3].ToString();
                            string tel = row[1].ToString();
                            string tel2 = string.Empty;
                            if (GlobalVar.SendType == "2")
                            {
                                tel2 = row[5].ToString();
                            }

                            if (!isSendDetailSaleData)
                            {

                                // In totals mode, one query covers every store in the list.
                                // ConstructionContent ends each segment with ';', and TrimEnd
                                // removes the last one before sending.
                                DataTable dbMessInfo = bllDataOfSqlServer.GetSaleData(branchnolist);
                                if (dbMessInfo != null && dbMessInfo.Rows.Count > 0)
                                {
                                    ConstructionContent(dbMessInfo, isSendDetailSaleData, ref Content);
                                    SendMessagePolicyDecision(dt1, cardid, Content.TrimEnd(';'), desbranchno, tel, tel2);
                                }
                                // Content is cleared because ConstructionContent appends to it
                                // rather than replacing it.
                                Content = string.Empty;
                                branchnolist.Clear();
                                continue;
                            }
                            #region 按照门店分批发送消息
                            List<string> branchnolistToMess = new List<string>();
                            // Each time the batch reaches five items (i == 4), it is sent, the
                            // first five stores are removed, and i restarts at 0 on the shorter
                            // list. With 12 stores, two batches of five are sent here and the last
                            // 2 go out at the remainder step below. With exactly 5 stores,
                            // everything is sent here and nothing is left over.
                            for (var i = 0; i < branchnolist.Count; i++)
                            {
                                branchnolistToMess.Add(branchnolist[i]);
                                if (branchnolist.Count > 4 && i == 4)
                                {
                                    DataTable dbMessInfo = bllDataOfSqlServer.GetBranchSaleData(branchnolistToMess);
                                    if (dbMessInfo != null && dbMessInfo.Rows.Count > 0)
                                    {
                                        ConstructionContent(dbMessInfo, isSendDetailSaleData, ref Content);
                                        SendMessagePolicyDecision(dt1, cardid, Content.TrimEnd(';'), desbranchno, tel, tel2);
                                    }
                                    branchnolist.RemoveRange(0, 5);
                                    branchnolistToMess.Clear();
                                    Content = string.Empty;
                                    // Set to -1 so the loop increment brings i back to 0 on the
                                    // shortened list.
                                    i = -1;
                                }
                            }
                            // Sends the remaining one to four stores that never filled a batch of
                            // five.
                            if (branchnolist.Count > 0)
                            {
                                DataTable dbMessInfo = bllDataOfSqlServer.GetBranchSaleData(branchnolist);
                                if (dbMessInfo != null && dbMessInfo.Rows.Count > 0)
                                {
                                    ConstructionContent(dbMessInfo, isSendDetailSaleData, ref Content);
                                    SendMessagePolicyDecision(dt1, cardid, Content.TrimEnd(';'), desbranchno, tel, tel2);
                                }
                                branchnolist.Clear();
                                Content = string.Empty;
                            }
                            #endregion
                        }
                        #endregion
                    }
                    #region 发送指定号码门店汇总
                    // Index 2 is read without a length check, so the settings string must have at
                    // least three fields by this point. This part runs whether or not
                    // per-recipient sending is on.
                    string ToMobile = autosetdate[2].ToString();
                    if (!string.IsNullOrEmpty(ToMobile))
                    {
                        List<string> branchnolistMicro = new List<string>();
                        // The fixed number always gets a summary over every effective store,
                        // whatever recipient levels exist.
                        DataTable dbsendMessInfo = bllDataOfSqlServer.GetEffectiveBranchNos();
                        if (dbsendMessInfo != null && dbsendMessInfo.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dbsendMessInfo.Rows)
                            {
                                branchnolistMicro.Add(dr[0].ToString());
                            }
                        }

                        #region 记录发送的门店集合
                        string strbranchnolistMicro = string.Empty;
                        foreach (string no in branchnolistMicro)
                        {
                            strbranchnolistMicro += no + ",";
                        }
                        ErrorLog.WriteErrorLog("发送门店集合：" + strbranchnolistMicro);
                        #endregion

                        string ContentMicro = string.Empty;
                        bool IsCheckedMicro = false;
                        // Only "1" allows an SMS to the fixed number. Any other non-zero value
                        // still writes the WeChat record but sends no SMS.
                        if (autosetdate[0].ToString().Equals("1"))
                        {
                            IsCheckedMicro = true;
                        }
                        if (!isSendDetailSaleData)
                        {
                            DataTable dbsendMessInfoMicro = bllDataOfSqlServer.GetSaleData(branchnolistMicro);
                            if (dbsendMessInfoMicro != null && dbsendMessInfoMicro.Rows.Count > 0)
                            {
                                ConstructionContent(dbsendMessInfoMicro, isSendDetailSaleData, ref ContentMicro);
                                SendMessagePolicyDecisionMicro(IsCheckedMicro, dt1, ToMobile, ContentMicro.TrimEnd(';'));
                            }
                            ContentMicro = string.Empty;
                            branchnolistMicro.Clear();
                        }
                        else
                        {
                            #region 按照门店分批发送消息
                            List<string> branchnolistMicro2 = new List<string>();
                            // Uses the same five-store batching as the per-recipient loop,
                            // including the reset of i to 0 after each batch.
                            for (var i = 0; i < branchnolistMicro.Count; i++)
                            {
                                branchnolistMicro2.Add(branchnolistMicro[i]);
                                if (branchnolistMicro.Count > 4 && i == 4)
                                {
                                    DataTable dbMessInfo = bllDataOfSqlServer.GetBranchSaleData(branchnolistMicro2);
                                    if (dbMessInfo != null && dbMessInfo.Rows.Count > 0)
                                    {
                                        ConstructionContent(dbMessInfo, isSendDetailSaleData, ref ContentMicro);
                                        SendMessagePolicyDecisionMicro(IsCheckedMicro, dt1, ToMobile, ContentMicro.TrimEnd(';'));
                                    }
                                    branchnolistMicro.RemoveRange(0, 5);
                                    branchnolistMicro2 = new List<string>();
                                    branchnolistMicro2.Clear();
                                    ContentMicro = string.Empty;
                                    i = -1;
                                }
                            }

                            if (branchnolistMicro.Count > 0)
                            {
                                DataTable dbMessInfo = bllDataOfSqlServer.GetBranchSaleData(branchnolistMicro);
                                if (dbMessInfo != null && dbMessInfo.Rows.Count > 0)
                                {
                                    ConstructionContent(dbMessInfo, isSendDetailSaleData, ref ContentMicro);
                                    SendMessagePolicyDecisionMicro(IsCheckedMicro, dt1, ToMobile, ContentMicro.TrimEnd(';'));
                                }
                                branchnolistMicro.Clear();
                                branchnolistMicro2 = new List<string>();
                                branchnolistMicro2.Clear();
                                ContentMicro = string.Empty;
                            }
                            #endregion
                        }
                    }
                    #endregion

                }
                catch (Exception ex)
                {
                    // Any exception here ends the remaining recipients and the fixed-number part
                    // for this run; only the message text is logged.
                    ErrorLog.WriteErrorLog("执行决策者信息异常：" + ex.Message);
                    //日志里记录
                }
                #endregion
            }
        }

        /// <summary>
        /// 移动支付决策者发送提醒短信
        /// </summary>
        private void MobilePaymentToDecisionMakerSendMessage()
        {
            // In WeChat-only mode the reminders are skipped, because they are sent only by SMS.
            if (GlobalVar.SendType == "1")
            {
                return;
            }
            //移动支付决策者提醒
            DataTable dt = bllDataOfSqlServer.GetMobilePayMess(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"), DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
            if (dt == null)
            {
                return;
            }
            foreach (DataRow dr in dt.Rows)
            {
                // Each recipient is sent the text of its own row.
                string mess = dr["mess"].ToString();
                try
                {
                    SendMessage send = new SendMessage();
                    string Mobile = dr["mobile"].ToString();
                    string CardID = dr["card_id"].ToString();

                    string resutlt = string.Empty;
                    // Only after a successful send is the row marked with its card id and flow id
                    // and written to the log.
                    if (send.SendMessageByJxt(mess, Mobile, out resutlt))
                    {
                        bllDataOfSqlServer.Eshop5UpdateMobilePayMessDuanXin(CardID, dr["flow_id"].ToString());
                        bllDataOfSqlServer.InsertLog(mess, Mobile, "修改移动支付设置后自动发送", "决策者");
                    }
                }
                catch (Exception ex)
                {
                    // A failure is logged against the number in column 1, and the loop moves on to
                    // the next row.
                    bllDataOfSqlServer.InsertLog(mess + "错误" + ex.ToString(), dr[1].ToString(), "修改移动支付设置后自动发送", "决策者");
                }

            }
        }
        #endregion

        #region 根据决策者提醒信息获取需要发短信的门店列表
        /// <summary>
        /// 根据决策者提醒信息获取需要发短信的门店列表
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private List<string> GetSendBranchNos(DataRow row)
        {

            List<string> list = new List<string>();

            // Column 0 selects the scope. "总部" gives every effective store, "区域" gives the stores
            // under the area number in column 2, and any other value gives just the store in
            // column 3. An empty result makes the caller skip the recipient.
            switch (row[0].ToString())
            {
                case "总部":
                    #region 获取全门店信息
                    DataTable dt = bllDataOfSqlServer.GetEffectiveBranchNos();
                    if (dt == null || dt.Rows.Count <= 0)
                    {
                        return list;
                    }

                    foreach (DataRow dr in dt.Rows)
                    {
                        list.Add(dr[0].ToString());
                    }
                    return list;
                    #endregion
                case "区域":
                    #region 获取区域门店信息
                    // An empty area number returns an empty list without running the query.
                    if (string.IsNullOrEmpty(row[2].ToString()))
                    {
                        return list;
                    }
                    DataTable dt2 = bllDataOfSqlServer.GetBranchByAreaBranchNo(row[2].ToString());
                    if (dt2 == null || dt2.Rows.Count <= 0)
                    {
                        return list;
                    }
                    foreach (DataRow dr in dt2.Rows)
                    {
                        list.Add(dr[0].ToString());
                    }
                    return list;
                    #endregion

            }

            // Reached only for levels other than the two cases above, which return directly.
            if (!string.IsNullOrEmpty(row[3].ToString()))
            {
                list.Add(row[3].ToString());
            }

            return list;
        }
        #endregion

        #region 构造决策者提醒短信内容
        /// <summary>
        /// 构造决策者提醒短信内容
        /// </summary>
        /// <param name="dbMessInfo"></param>
        /// <param name="Content"></param>
        /// <returns></returns>
        private void ConstructionContent(DataTable dbMessInfo, bool isSendDetailSaleData, ref string Content)
        {
            try
            {
                // None of the callers in this class reach this branch, because each one checks
                // that the table has rows before calling.
                if (dbMessInfo == null || dbMessInfo.Rows.Count < 1)
                {
                    Content = "今天没有营业。";
                }
                else
                {
                    // Totals mode reads columns 0 to 2 as amount, cost and profit. Detail mode
                    // uses column 1 as a bracketed store label and columns 2 to 4 for the figures.
                    // Two detail rows therefore give "[A]…;[B]…;" before the caller trims the last
                    // ';'.
                    if (!isSendDetailSaleData)
                    {
                        for (int j = 0; j <= dbMessInfo.Rows.Count - 1; j++)
                        {
                            Content += "总销售金额为：" + dbMessInfo.Rows[j][0].ToString() + "，总销售成本为：" + dbMessInfo.Rows[j][1].ToString() + "，总销售毛利为：" + dbMessInfo.Rows[j][2].ToString() + ";";
                        }
                    }
                    else
                    {
                        for (int j = 0; j <= dbMessInfo.Rows.Count - 1; j++)
                        {
                            Content += "[" + dbMessInfo.Rows[j][1] + "]总销售金额为：" + dbMessInfo.Rows[j][2].ToString() + "，总销售成本为：" + dbMessInfo.Rows[j][3].ToString() + "，总销售毛利为：" + dbMessInfo.Rows[j][4].ToString() + ";";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After a failure, Content keeps whatever segments were appended before the error,
                // and no exception reaches the caller.
                ErrorLog.WriteErrorLog("构造决策者信息内容失败：" + ex.Message);
            }
        }
        #endregion

        #region 发送决策者提醒短信方法
        /// <summary>
        /// 发送决策者提醒短信方法
        /// </summary>
        /// <param name="Content"></param>
        /// <param name="Tel"></param>
        /// <param name="BranchNo"></param>
        private void SendMessagePolicyDecision(DateTime NowTime, string CardId, string Content, string BranchNo, string Tel, string Tel2)
        {
            try
            {


                // 保存微信发送记录
                if (GlobalVar.SendType != "0" && !bllDataOfSqlServer.IsSendWeiXin(NowTime, CardId))
                {
                    bllDataOfSqlServer.Eshop5InsertJugleWX(CardId, "K", Content, BranchNo);
                }

                if (GlobalVar.SendType != "1")
                {

                    string result = string.Empty;
                    // The SMS is skipped if this card has already been sent the same content for
                    // this send time. It goes to Tel in mode "0" and to Tel2 in mode "2".
                    if (!bllDataOfSqlServer.IsSendDuanXinJueCe(NowTime, CardId, Content))
                    {
                        if (sendMessage.SendMessageByJxt(Content, GlobalVar.SendType == "0" ? Tel : Tel2, out result))
                        {
                            // 保存短信发送记录
                            bllDataOfSqlServer.Eshop5InsertJugleDuanXin(CardId, "K", Content, BranchNo, NowTime, "0");
                            bllDataOfSqlServer.InsertLog(Content, Tel, "每日营业情况自动发送", "决策者");
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged with the content and Tel but not rethrown, so the caller
                // goes on to its next batch or recipient.
                bllDataOfSqlServer.InsertLog(Content + "错误" + ex.ToString(), Tel, "每日营业情况自动发送", "决策者");
            }
        }


        /// <summary>
        /// 发送决策者提醒短信方法Micro
        /// </summary>
        /// <param name="Content"></param>
        /// <param name="Mobile"></param>
        private void SendMessagePolicyDecisionMicro(bool IsChecked, DateTime NowTime, string Mobile, string Content)
        {
            try
            {
                if (GlobalVar.SendType != "0")
                {
                    // The card id is looked up from the mobile number, and the WeChat record is
                    // saved without a branch number.
                    string CardID = SIGfunc.GetCardIDByMobile(Mobile);
                    if (!bllDataOfSqlServer.IsSendWeiXin(NowTime, CardID))
                    {
                        bllDataOfSqlServer.Eshop5InsertJugleWX(CardID, "K", Content);
                    }
                }

                if (GlobalVar.SendType != "1")
                {
                    // IsChecked comes from settings field 0 and controls only the SMS; the WeChat
                    // record above does not depend on it.
                    if (IsChecked)
                    {
                        SendMessage sendmsg = new SendMessage();
                        string result = string.Empty;
                        if (sendmsg.SendMessageByJxt(Content, Mobile, out result))
                        {
                            bllDataOfSqlServer.InsertLog(Content, Mobile, "每日营业情况自动发送", "决策者");
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // As in the per-recipient sender, errors are logged and swallowed so the caller's
                // batch loop continues.
                bllDataOfSqlServer.InsertLog(Content + "错误" + ex.ToString(), Mobile, "每日营业情况自动发送", "决策者");
            }
        }
        #endregion
    }
}
