/*
 * Sends a daily sales summary to decision makers and forwards mobile-payment notices.
 * ToDecisionMakerSendMessage first runs MobilePaymentToDecisionMakerSendMessage, then reads the
 * slash-separated "daysum" setting and acts only during the minute it names. It serves each
 * recipient row and a headquarters number. The text comes from ConstructionContent over sales
 * queries for branch lists, taken from GetSendBranchNos or from all effective branches.
 * SendMessagePolicyDecision or SendMessagePolicyDecisionMicro then delivers it.
 * ProductModle.SendType chooses SMS ("0"), WeChat ("1") or both ("2") throughout.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Collections.Generic;
using EVMETOR.AutoMess_SOLDABEX.Model;
using EVMETOR.AutoMess_SOLDABEX.BLL;
using EVMETOR.AutoMess_SOLDABEX.Comm;

namespace EVMETOR.AutoMess_SOLDABEX.BusinessService.Shop5
{
    public class Shop5SendMessageNewService : IShop5SendMessageService
    {
        #region 构造函数、类的局部变量
        /// <summary>
        /// Supplies every query, insert and log call in this class.
        /// </summary>
        private SendMessingeBLL bllDataOfSqlServer;
        /// <summary>
        /// Used only by SendMessagePolicyDecision; the other two senders create their own
        /// SendMessage instance.
        /// </summary>
        private SendMessage sendMessage;
        /// <summary>
        /// Only SendType is read from it, to pick channels, recipient queries and SMS numbers.
        /// </summary>
        ProductDataInfo ProductModle;

        public Shop5SendMessageNewService(ProductDataInfo p)
        {
            this.ProductModle = p;
            bllDataOfSqlServer = new SendMessingeBLL(p);
            sendMessage = new SendMessage();
        }
        #endregion

        #region 接口实现
        /// <summary>
        /// 决策者服务
        /// </summary>
        public void ToDecisionMakerSendMessage()
        {
            //移动支付决策者操作提醒
            MobilePaymentToDecisionMakerSendMessage();
            DataTable dbMessInfo = bllDataOfSqlServer.GetMessageInfoAuto();
            // daysum is split on '/'. [0] must be non-empty and not "0", [1] is the send time and
            // [2] is the headquarters number. A [3] of "1" turns on per-recipient sending, and a
            // [4] of "1" turns on per-branch detail. Example: "1/20:00//1/0" is on and fires at
            // 20:00. It skips headquarters because [2] is empty, and it sends one total per
            // recipient row.
            string daysum = dbMessInfo.Rows[0]["daysum"].ToString();
            if (string.IsNullOrEmpty(daysum) || !daysum.Contains("/"))
                return;
            string[] startSplit = daysum.Split('/');
            // Without a '/', or with [0] empty or "0", nothing after the mobile-payment step runs.
            if (startSplit.Length == 0 || string.IsNullOrEmpty(startSplit[0]) || startSplit[0] == "0")//不进行操作
                return;
            // Only the hour and minute of the parsed time are used.
            DateTime daysumDateTime = Convert.ToDateTime(startSplit[1].Trim());
            string messH = daysumDateTime.ToString("HH");
            string messM = daysumDateTime.ToString("mm");
            DateTime NowTime = DateTime.Now;
            bool isSend = false;
            // A call made in any minute other than the configured hour and minute does nothing
            // beyond the mobile-payment step.
            isSend = Convert.ToInt32(messH) == Convert.ToInt32(NowTime.Hour) && Convert.ToInt32(messM) == Convert.ToInt32(NowTime.Minute);

            if (isSend)
            {
                ErrorLog.WriteOtherLog("JugleInfo", "执行时间：" + NowTime.ToString() + "\r\n");
                // The recipient rows come from a query picked by SendType; any other value leaves
                // dbRmp null.
                DataTable dbRmp = new DataTable();
                //发送单据类型:0、短信;1、微信
                switch (ProductModle.SendType)
                {
                    case "0"://短信
                        dbRmp = bllDataOfSqlServer.GetNoteRmp();
                        break;
                    case "1"://微信
                        dbRmp = bllDataOfSqlServer.GetWxrmp();
                        break;
                    case "2"://短信 + 微信
                        dbRmp = bllDataOfSqlServer.GetWxAndSmsrmp();
                        break;
                    default:
                        dbRmp = null;
                        break;
                }
                try
                {
                    bool isSendDetailSaleData = startSplit.Length > 4 && startSplit[4] == "1";
                    //区域、门店发送
                    bool isSend_one = startSplit.Length > 3 && startSplit[3] == "1";
                    // Per-recipient sending runs only when part [3] is "1".
                    if (isSend_one)
                    {
                        foreach (DataRow row in dbRmp.Rows)
                        {
                            //得出发送给的门店集合
                            List<string> brancNoList = this.GetSendBranchNos(row);
                            // Rows whose scope yields no branches are skipped.
                            if (brancNoList == null || brancNoList.Count == 0) continue;
                            string txtBranchnos = string.Empty;
                            foreach (string no in brancNoList)
                            {
                                txtBranchnos = txtBranchnos + no + ",";
                            }
                            ErrorLog.WriteErrorLog("发送门店集合：" + txtBranchnos);
                            string content_one = string.Empty;
                            //发送者卡号
                            string cardId_one = row[4].ToString();
                            //手机号码
                            string Tel_one = row[3].ToString();
                            // The names do not match how the values are used. Tel_one is row[3]
                            // and is passed as the BranchNo argument, Tel_Two (row[1]) is passed
                            // as Tel, and row[4] is the card id.
                            string Tel_Two = row[1].ToString();
                            string tel = string.Empty;
                            // row[5] is read only when SendType is "2", where it becomes the SMS
                            // number.
                            if (ProductModle.SendType == "2") 
                            {
                                //发送微信中的手机号码
                                tel = row[5].ToString();
                            }
                            // Without detail, one query totals all of the row's branches and one
                            // message is sent.
                            if (!isSendDetailSaleData)//如果不编辑分门店销售情况，则一次性获取总门店销售情况
                            {
                                DataTable dbSaleData = bllDataOfSqlServer.GetSaleData(brancNoList);
                                if (dbSaleData != null && dbSaleData.Rows.Count > 0)
                                {
                                    ConstructionContent(dbSaleData, isSendDetailSaleData, ref content_one);
                                    
                                    SendMessagePolicyDecision(NowTime, cardId_one, content_one.TrimEnd(new char[] { ';' }), Tel_one, Tel_Two,tel);
                                }
                                content_one = string.Empty;
                                brancNoList.Clear();
                            }
                            else
                            {
                                //如果编辑分门店销售情况，则由于一次停留过长，发送失败，没有到计划时间发送，则分、多次进行发送
                                List<string> list = new List<string>();

                                // Branches are sent in groups of five. When i reaches 4 with more
                                // than four branches left, those five are queried, sent and
                                // removed, and the loop starts again. Example: 12 branches send 5
                                // and 5 inside the loop, then the last 2 go out below; exactly 5
                                // leaves nothing for the block below.
                                for (int i = 0; i < brancNoList.Count; i++)
                                {
                                    list.Add(brancNoList[i]);
                                    if (brancNoList.Count > 4 && i == 4)
                                    {
                                        DataTable dbBranchSaleData = bllDataOfSqlServer.GetBranchSaleData(list);
                                        if (dbBranchSaleData != null && dbBranchSaleData.Rows.Count > 0)
                                        {
                                            this.ConstructionContent(dbBranchSaleData, isSendDetailSaleData, ref content_one);

                                            SendMessagePolicyDecision(NowTime, cardId_one, content_one.TrimEnd(new char[] { ';' }), Tel_one, Tel_Two,tel);
                                        }
                                        brancNoList.RemoveRange(0, 5);
                                        list.Clear();

                                        content_one = string.Empty;
                                        // The loop's increment turns -1 into 0, so the scan
                                        // restarts on the shortened list.
                                        i = -1;
                                    }
                                }
                                // Sends the remaining group of fewer than five, or all branches
                                // when there were four or fewer.
                                if (brancNoList.Count > 0)
                                {
                                    DataTable dbBranchSaleData = bllDataOfSqlServer.GetBranchSaleData(brancNoList);
                                    if (dbBranchSaleData != null && dbBranchSaleData.Rows.Count > 0)
                                    {
                                        ConstructionContent(dbBranchSaleData, isSendDetailSaleData, ref content_one);

                                        SendMessagePolicyDecision(NowTime, cardId_one, content_one.TrimEnd(new char[] { ';' }), Tel_one, Tel_Two,tel);
                                    }
                                    brancNoList.Clear();

                                    content_one = string.Empty;
                                }
                            }
                        }
                    }
                    //总部发送
                    string Tel_two = startSplit[2].ToString();
                    // The headquarters path depends only on part [2] holding a number, not on part
                    // [3]. It covers every effective branch.
                    if (!string.IsNullOrEmpty(Tel_two))
                    {
                        string content_Two = string.Empty;
                        List<string> Branchnos = new List<string>();
                        DataTable dbBranchNos = bllDataOfSqlServer.GetEffectiveBranchNos();
                        if (dbBranchNos != null && dbBranchNos.Rows.Count > 0)
                        {
                            foreach (DataRow branchNos_row in dbBranchNos.Rows)
                            {
                                Branchnos.Add(branchNos_row[0].ToString());
                            }
                        }
                        string txtBranchnos = string.Empty;
                        foreach (string no in Branchnos)
                        {
                            txtBranchnos = txtBranchnos + no + ",";
                        }
                        ErrorLog.WriteErrorLog("发送门店集合：" + txtBranchnos);
                        // Only a part [0] of exactly "1" allows the headquarters SMS; other
                        // non-zero values get this far but send no SMS.
                        bool isChecked = startSplit[0].ToString().Equals("1");
                        if (!isSendDetailSaleData)
                        {
                            //如果不编辑分门店销售情况，则一次性获取总门店销售情况
                            DataTable dbTable = bllDataOfSqlServer.GetSaleData(Branchnos);
                            if (dbTable != null && dbTable.Rows.Count > 0)
                            {
                                ConstructionContent(dbTable, isSendDetailSaleData, ref content_Two);
                                SendMessagePolicyDecisionMicro(isChecked, NowTime, Tel_two, content_Two.TrimEnd(new char[] { ';' }));
                            }
                            content_Two = string.Empty;
                            Branchnos.Clear();
                        }
                        else
                        {
                            //如果编辑分门店销售情况，则由于一次停留过长，发送失败，没有到计划时间发送，则分、多次进行发送
                            List<string> list = new List<string>();
                            // Uses the same five-at-a-time grouping as the per-recipient path, all
                            // sent to the headquarters number.
                            for (int i = 0; i < Branchnos.Count; i++)
                            {
                                list.Add(Branchnos[i]);
                                //发送总部每门店销售数据
                                if (Branchnos.Count > 4 && i == 4)
                                {
                                    DataTable dbBranchSaleData = bllDataOfSqlServer.GetBranchSaleData(list);
                                    if (dbBranchSaleData != null && dbBranchSaleData.Rows.Count > 0)
                                    {
                                        ConstructionContent(dbBranchSaleData, isSendDetailSaleData, ref content_Two);
                                        SendMessagePolicyDecisionMicro(isChecked, NowTime, Tel_two, content_Two.TrimEnd(new char[] { ';' }));
                                    }
                                    Branchnos.RemoveRange(0, 5);
                                    list = new List<string>();
                                    list.Clear();
                                    content_Two = string.Empty;

                                    i = -1;
                                }
                            }
                            if (Branchnos.Count > 0)
                            {
                                DataTable dbBranchSaleData = bllDataOfSqlServer.GetBranchSaleData(Branchnos);
                                if (dbBranchSaleData != null && dbBranchSaleData.Rows.Count > 0)
                                {
                                    ConstructionContent(dbBranchSaleData, isSendDetailSaleData, ref content_Two);
                                    SendMessagePolicyDecisionMicro(isChecked, NowTime, Tel_two, content_Two.TrimEnd(new char[] { ';' }));
                                }
                                Branchnos.Clear();
                                list = new List<string>();
                                list.Clear();
                                content_Two = string.Empty;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in either path stops the rest of this call and is only logged.
                    ErrorLog.WriteErrorLog("执行决策者信息异常：" + ex.Message);
                }
            }
        }
        #endregion

        #region 移动支付发送短信
        /// <summary>
        /// 移动支付发送短信
        /// </summary>
        private void MobilePaymentToDecisionMakerSendMessage()
        {
            // Runs for every SendType except "1", so pure WeChat sends no mobile-payment SMS.
            if (ProductModle.SendType != "1")
            {
                // Selects today's messages by passing the day's first and last second as strings.
                DataTable dbMessInfo = bllDataOfSqlServer.GetMobilePayMess(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"), DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                foreach (DataRow dr in dbMessInfo.Rows)
                {
                    // Each row is sent the text of its own row.
                    string messContent = dr["mess"].ToString();
                    try
                    {
                        SendMessage SendMessageBLL = new SendMessage();
                        string mobile = dr["mobile"].ToString();
                        string cardId = dr["card_id"].ToString();
                        string ResultMsg = string.Empty;
                        // Only a successful send marks the row by card id and flow_id and writes a
                        // log; a false result changes neither.
                        if (SendMessageBLL.SendMessageByJxt(messContent, mobile, out ResultMsg))
                        {
                            this.bllDataOfSqlServer.Eshop5UpdateMobilePayMessDuanXin(cardId, dr["flow_id"].ToString());
                            this.bllDataOfSqlServer.InsertLog(messContent, mobile, "修改移动支付设置后自动发送", "决策者");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Column 1 is used as the number here because the mobile variable is
                        // declared inside the try block.
                        this.bllDataOfSqlServer.InsertLog(messContent + "错误" + ex.ToString(), dr[1].ToString(), "修改移动支付设置后自动发送", "决策者");
                    }
                }
            }

        }
        #endregion

        #region 服务方法
        /// <summary>
        /// 构建推送者发送门店编码
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private List<string> GetSendBranchNos(DataRow row)
        {
            List<string> brancNoList = new List<string>();
            // Column 0 picks the scope. "总部" means all effective branches, "区域" means the branches
            // under the area in column 2, and any other value means the single branch in column 3.
            string types = row[0].ToString();
            switch (types)
            {
                case "总部":
                    DataTable dbTable = bllDataOfSqlServer.GetEffectiveBranchNos();
                    if (dbTable != null && dbTable.Rows.Count > 0)
                    {
                        foreach (DataRow drEff in dbTable.Rows)
                        {
                            brancNoList.Add(drEff[0].ToString());
                        }
                    }
                    break;
                case "区域":
                    if (!string.IsNullOrEmpty(row[2].ToString()))
                    {
                        DataTable dt = bllDataOfSqlServer.GetBranchByAreaBranchNo(row[2].ToString());
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            foreach (DataRow drArea in dt.Rows)
                            {
                                brancNoList.Add(drArea[0].ToString());
                            }
                        }
                    }
                    break;
                default:
                    if (!string.IsNullOrEmpty(row[3].ToString()))
                    {
                        brancNoList.Add(row[3].ToString());
                    }
                    break;
            }
            return brancNoList;
        }

        /// <summary>
        /// 构建短信发送内容
        /// </summary>
        /// <param name="dbMessInfo">内容查询结果集</param>
        /// <param name="isSendDetailSaleData">是否发送门店销售详情</param>
        /// <param name="Content">内容</param>
        private void ConstructionContent(DataTable dbMessInfo, bool isSendDetailSaleData, ref string Content)
        {
            try
            {
                // Null or empty input gives a fixed no-business sentence, but the callers in this
                // class pass only tables that have rows.
                if (dbMessInfo == null || dbMessInfo.Rows.Count < 1)
                {
                    Content = "今天没有营业。";
                }
                else
                {
                    //不编辑分门店销售情况，则发送方式如下
                    if (!isSendDetailSaleData)
                    {
                        // Total mode reads columns 0 to 2 of each row as sales, cost and gross
                        // profit. Each part ends with ';', which the callers trim from the end.
                        for (var i = 0; i <= dbMessInfo.Rows.Count - 1; i++)
                        {
                            Content += "总销售金额为：" + dbMessInfo.Rows[i][0].ToString() + "，总销售成本为：" + dbMessInfo.Rows[i][1].ToString() + "，总销售毛利为：" + dbMessInfo.Rows[i][2].ToString() + ";";
                        }
                    }
                    else
                    {
                        //编辑分门店销售情况，则发送方式如下
                        for (var i = 0; i <= dbMessInfo.Rows.Count - 1; i++)
                        {
                            // Detail mode puts column 1 in brackets, followed by columns 2 to 4.
                            Content += "[" + dbMessInfo.Rows[i][1] + "]总销售金额为：" + dbMessInfo.Rows[i][2].ToString() + "，总销售成本为：" + dbMessInfo.Rows[i][3].ToString() + "，总销售毛利为：" + dbMessInfo.Rows[i][4].ToString() + ";";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception, the text built so far stays in Content and can still be
                // sent.
                ErrorLog.WriteErrorLog("构造决策者信息内容失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 发送短信、微信
        /// </summary>
        /// <param name="NowTime">发送短信、微信的时间</param>
        /// <param name="CardId">发送者卡号</param>
        /// <param name="Content">发送内容</param>
        /// <param name="BranchNo">门店编码</param>
        /// <param name="Tel">手机号码</param>
        /// <param name="personSendTel">发微信时,手机号码</param>
        private void SendMessagePolicyDecision(DateTime NowTime, string CardId, string Content, string BranchNo, string Tel, string personSendTel)
        {
            // WeChat and SMS each have their own prior-send check for this card and time; a
            // channel is skipped when its check reports true.
            try
            {
                //发送单据类型:0、短信;1、微信
                if (ProductModle.SendType != "0" && !bllDataOfSqlServer.IsSendWeiXin(NowTime, CardId))
                {
                    // Outside pure SMS mode, WeChat is not sent directly; a record typed "K" is
                    // inserted with the branch number.
                    bllDataOfSqlServer.Eshop5InsertJugleWX(CardId, "K", Content, BranchNo);
                }
                if (ProductModle.SendType != "1")
                {
                    string ResultMsg = string.Empty;
                    if (!bllDataOfSqlServer.IsSendDuanXinJueCe(NowTime, CardId))
                    {
                        // SendType "0" texts Tel (row[1]); SendType "2" texts personSendTel
                        // (row[5]).
                        if (sendMessage.SendMessageByJxt(Content, ProductModle.SendType == "0" ? Tel : personSendTel, out ResultMsg))
                        {
                            // The SMS record and the log are written only after a successful send.
                            bllDataOfSqlServer.Eshop5InsertJugleDuanXin(CardId, "K", Content, BranchNo, NowTime);
                            bllDataOfSqlServer.InsertLog(Content, Tel, "每日营业情况自动发送", "决策者");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged against Tel, whichever number was actually used.
                bllDataOfSqlServer.InsertLog(Content + "错误" + ex.ToString(), Tel, "每日营业情况自动发送", "决策者");
            }
        }

        /// <summary>
        /// 发送信息
        /// </summary>
        /// <param name="IsChecked">是否发送短信</param>
        /// <param name="NowTime">发送短信、微信的时间</param>
        /// <param name="Mobile">手机号码</param>
        /// <param name="Content">发送内容</param>
        private void SendMessagePolicyDecisionMicro(bool IsChecked, DateTime NowTime, string Mobile, string Content)
        {
            // For headquarters, WeChat is queued for the card id looked up from the mobile number,
            // unless IsSendWeiXin reports a prior send.
            try
            {
                //发送单据类型:0、短信;1、微信
                if (ProductModle.SendType != "0")
                {
                    string cardid = SIGfunc.GetCardIDByMobile(Mobile);
                    if (!bllDataOfSqlServer.IsSendWeiXin(NowTime, cardid))
                    {
                        bllDataOfSqlServer.Eshop5InsertJugleWX(cardid, "K", Content);
                    }
                }
                if (ProductModle.SendType != "1")
                {
                    // SMS goes out only when part [0] is "1", with no prior-send check before it.
                    if (IsChecked)
                    {
                        SendMessage SendMessageBLL = new SendMessage();
                        string ResultMsg = string.Empty;
                        if (SendMessageBLL.SendMessageByJxt(Content, Mobile, out ResultMsg))
                        {
                            // Success writes only a log line; no SMS record is inserted.
                            bllDataOfSqlServer.InsertLog(Content, Mobile, "每日营业情况自动发送", "决策者");
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                bllDataOfSqlServer.InsertLog(Content + "错误" + ex.ToString(), Mobile, "每日营业情况自动发送", "决策者");
            }
        }
        #endregion
    }
}
