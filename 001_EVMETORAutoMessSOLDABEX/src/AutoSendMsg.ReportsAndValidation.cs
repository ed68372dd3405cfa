/*
 * Runs the timed jobs and settings handlers of the AutoSendMsg form. One job reports to a remote
 * endpoint how many messages the database counts beyond those already reported. Several daily jobs
 * build sales summaries for decision makers, then either queue them as WeiXin records or send them
 * as SMS; others hand the work to service objects. The daily jobs read a slash-separated schedule
 * from "daysum" and act only when the current hour and minute match its time. btnOK_Click checks
 * every enabled option, persists the send mode and parameters, and restarts _myTimer with the new
 * interval in minutes.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Net;
using System.Windows.Forms;
using EVMETOR.AutoMess_SOLDABEX.Comm;
using EVMETOR.AutoMess_SOLDABEX.BLL;
using EVMETOR.AutoMess_SOLDABEX.Model;


namespace EVMETOR.AutoMess_SOLDABEX
{
    /// <summary>
    /// 窗体类
    /// </summary>
    public partial class AutoSendMsg : Form
    {
        /// <summary>
        /// Timer handler that reports new messages. It compares the database message count with
        /// _havenum, the count already accounted for, and posts only the difference as form fields.
        /// Example: GetMessageCount returns 150 and _havenum is 120, so the "num" field is sent as
        /// "30".
        /// </summary>
        private void SendMessageToCompany(object sender, System.Timers.ElapsedEventArgs
e)
        {
            // Supplier and net user come from system values that default to empty, so an unset
            // supplier reads as blank.
            string supply = bllDataOfSqlServer.GetSystemValue("mess_supplier",
"");
            string user_id = bllDataOfSqlServer.GetSystemValue("link_net_user",
"");
            long num = bllDataOfSqlServer.GetMessageCount();
            // Two conditions must both hold: the count has grown, and the supplier is non-blank
            // after trimming. If either fails, the handler does nothing and leaves the timer as it
            // was.
            if ((num - _havenum) > 0 && supply.Trim() != "")
            {
                System.Timers.Timer timer = sender as System.Timers.Timer;
                // The timer is switched off before the network call, so a slow post cannot run
                // alongside another Elapsed callback.
                timer.Enabled = false;
                string Key_id = bllDataOfSqlServer.GetSystemValue("Key_ID",
"");
                // Key_ID is stored encrypted and goes through Decrypt only when it holds
                // something; a blank setting is sent as it is.
                if (Key_id != "")
                {
                    Key_id = EVMETOR.AutoMess_SOLDABEX.Comm.EncryptAndDecrypt.Decrypt(Key_id);
                }
                // The field set: "sissappkey" is fixed to "sms", "num" carries the count
                // difference, and the rest identify the installation and supplier account.
                NameValueCollection nvcWebServer = new NameValueCollection();
                nvcWebServer.Add("sissappkey", "sms");
                nvcWebServer.Add("no", Key_id);
                nvcWebServer.Add("product", GlobalVar.AppName);
                nvcWebServer.Add("username", bllDataOfSqlServer.GetCustomName());
                nvcWebServer.Add("num", (num - _havenum).ToString());
                nvcWebServer.Add("supply", supply);
                nvcWebServer.Add("user_id", user_id);
 
                try
                {
                    using (WebClient wcWebServer = new WebClient())
                    {
                        // The fields are copied into a new collection, and that copy is what gets
                        // posted.
                        NameValueCollection nvcSender = new
NameValueCollection(nvcWebServer);
                        // UploadValues sends the collection as an url-encoded form POST and throws
                        // a WebException when the request fails. Such an exception lands in the
                        // catch below.
                        wcWebServer.UploadValues(
                            "http://www.vendor.example/online/sendMsgNum.aspx",
                            "POST",
                            nvcSender);
                    }
 
                    return; //发送成功就直接返回
                }
                catch (Exception)
                {
                }
                // Reached only when the post threw: the current count becomes the new baseline and
                // the timer is switched back on.
                _havenum = num;
                timer.Enabled = true;
            }
        }
 
        /// <summary>
        /// Daily report handler. It reads the schedule string from GetMessageInfoAuto, and the
        /// slash-separated parts are used this way: days[0] switches the job, days[1] is the time
        /// of day, days[2] is a designated mobile number, and days[3] set to "1" asks for
        /// per-recipient reports. Example: "1/18:30//1" fires at 18:30 and runs only the
        /// per-recipient block, because days[2] is empty.
        /// </summary>
        private void SendMessageToDecisionMakerForEshop4(object sender,
System.Timers.ElapsedEventArgs e)
        {
 
            DataTable dt = new DataTable();
            dt = bllDataOfSqlServer.GetMessageInfoAuto();
            // Only the first row of the auto-message settings is read. The split keeps empty
            // parts, so "1/18:30//1" still yields four entries.
            string daysum = dt.Rows[0]["daysum"].ToString();
            string[] days = daysum.Split('/');
            // A value of "0" in the first part turns the daily report off entirely.
            if (days[0] == "0")
            {
                return;
            }
            if (string.IsNullOrEmpty(daysum))
            {
                return;
            }
            if (days.Length == 0 || string.IsNullOrEmpty(days[0]))
            {
                return;
            }
            // Only the hour and minute of the parsed value are used, so any date part in the text
            // has no effect.
            DateTime time = Convert.ToDateTime(days[1].ToString().Trim());
            string hour = time.ToString("HH");
            string minute = time.ToString("mm");
 
            DateTime DateNow = DateTime.Now;
            // The match ignores seconds, so each timer tick inside the configured minute passes
            // this test. Example: a time of "08:05" gives hour "08" → 8 and minute "05" → 5, which
            // match 8:05:00 through 8:05:59.
            if (Convert.ToInt32(hour) == Convert.ToInt32(DateNow.Hour) &&
             Convert.ToInt32(minute) == Convert.ToInt32(DateNow.Minute))
            {
 
                // Each run that passes the time check writes its start time to the "JugleInfo"
                // log.
                ErrorLog.WriteOtherLog("JugleInfo", "执行时间：" +
DateNow.ToString() + "\r\n");
 
 
                DataTable dt1 = new DataTable();
                dt1 = bllDataOfSqlServer.GetMessageInfo();
                string supply = dt1.Rows[0]["mess_supplier"].ToString();
                string user = dt1.Rows[0]["link_net_user"].ToString();
                string pass = dt1.Rows[0]["link_net_pass"].ToString();
                string messName = dt1.Rows[0]["link_net_messname"].ToString(); //信息签名
                string id = dt1.Rows[0]["link_net_id"].ToString();
 
 
                DataTable dtrmp = new DataTable();
                // The recipient table depends on the in-memory send type: "0" loads the SMS
                // recipients from GetNoteRmp, and any other value loads GetWxrmp.
                if (GlobalVar.SendType == "0")
                {
                    dtrmp = bllDataOfSqlServer.GetNoteRmp();
                }
                else
                {
                    dtrmp = bllDataOfSqlServer.GetWxrmp();
                }
                //先判断总部、区域、门店(可能是部门，也可能是单店名称)，决策者，最后是指定的人
 
                //需要发总部、区域数据
                if (days[3] == "1")
                {
 
                    // Holds the branch keys for one recipient row and is passed to GetSaleData.
                    // Within each row, the columns are used like this: 0 is the level, 1 is the
                    // SMS number, 2 is the area, 3 is the branch, and 4 is the key checked by
                    // IsSendWeiXin.
                    List<string> list = new List<string>();
                    foreach (DataRow rmp in dtrmp.Rows)
                    {
                        DataTable dtCount = new DataTable();
                        // A head-office row asks for figures through a single "ALL" key in place
                        // of branch codes.
                        if (rmp[0].ToString().Equals("总部"))
                        {
                            list.Add("ALL");
                        }
                        else if (rmp[0].ToString().Equals("区域"))
                        {
                            // An area row with no area value, or with an area that has no
                            // branches, is skipped. Nothing has been added to the list at that
                            // point, so it is still empty for the next row even though Clear is
                            // bypassed.
                            if (string.IsNullOrEmpty(rmp[2].ToString()))
                            {
                                continue;
                            }
                            DataTable dtArea = bllDataOfSqlServer.GetBranchByArea(rmp[2].ToString());
                            if (dtArea != null && dtArea.Rows.Count > 0)
                            {
                                foreach (DataRow drtmp in dtArea.Rows)
                                {
                                    // An area expands to every branch code in the first column of
                                    // GetBranchByArea's result, so one report covers the whole
                                    // area.
                                    list.Add(drtmp[0].ToString());
                                }
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else
                        {
                            // Any other level counts as a single branch taken from column 3; rows
                            // without one are skipped.
                            if (string.IsNullOrEmpty(rmp[3].ToString()))
                            {
                                continue;
                            }
                            list.Add(rmp[3].ToString());
                        }
                        // Each result row gives sales amount, cost and gross profit in columns 0
                        // to 2. A null or empty result becomes the no-business message instead.
                        dtCount = bllDataOfSqlServer.GetSaleData(list);
                        string strall = "";
                        if (dtCount == null || dtCount.Rows.Count < 1)
                        {
                            strall = "今天没有营业。";
                        }
                        else
                        {
                            // Several result rows are joined with no separator, so two rows give
                            // one string holding both triples back to back.
                            for (int i = 0; i <= dtCount.Rows.Count - 1; i++)
                            {
                                strall = strall + "总销售金额为：" +
dtCount.Rows[i][0].ToString() + "，总销售成本为：" + dtCount.Rows[i][1].ToString()
+ "，总销售毛利为：" + dtCount.Rows[i][2].ToString();
                            }
                        }
                        // The channel is read from the stored "send_type" parameter for each
                        // recipient: "1" queues a WeiXin record, and anything else sends SMS.
                        if (SIGfunc.GetSysParm("send_type", "0") == "1")
                        {
                            // Because every tick in the matching minute gets this far, this check
                            // on today's date and the row's key keeps the same recipient from
                            // being queued twice.
                            if (!bllDataOfSqlServer.IsSendWeiXin(DateNow, rmp[4].ToString()))
                            {
                                //如果存在guid，则不再插入记录
                                bllDataOfSqlServer.InsertJugleWX(rmp[4].ToString(), "K", strall, rmp[3].ToString());
                            }
                        }
                        else
                        {
                            try
                            {
                                // A true result from SendMessageByJxt logs the text as sent. An
                                // exception logs the text with the error attached. A false result
                                // logs nothing.
                                SendMessage client = new SendMessage();
                                string strMsg = string.Empty;
                                if (client.SendMessageByJxt(strall, rmp[1].ToString(), out strMsg))
                                {
                                    bllDataOfSqlServer.InsertLog(strall, rmp[1].ToString(), "每日营业情况自动发送", "决策者");
                                }
                            }
                            catch (Exception ex)
                            {
                                bllDataOfSqlServer.InsertLog(strall + "错误" + ex.ToString(), rmp[1].ToString(), "每日营业情况自动发送", "决策者");
                            }
 
                        }
 
                        // Empties the key list so the next recipient row starts with no branches.
                        list.Clear();
 
                    }
                }
 
                //先判断总部、区域、门店，决策者，最后是指定的人
                if (!string.IsNullOrEmpty(days[2].ToString()))
                {
                    // The designated-number report always covers every branch through the "ALL"
                    // key, whether or not days[3] asked for per-recipient reports.
                    DataTable dtsaleall = new DataTable();
                    List<string> list1 = new List<string>();
                    list1.Add("ALL");
                    dtsaleall = bllDataOfSqlServer.GetSaleData(list1);
 
                    string str = "";
                    if (dtsaleall == null || dtsaleall.Rows.Count < 1)
                    {
                        str = "今天没有营业。";
                    }
                    else
                    {
                        for (int k = 0; k <= dtsaleall.Rows.Count - 1; k++)
                        {
                            str = str + "总销售金额为：" + dtsaleall.Rows[k][0].ToString() + "，总销售成本为：" + dtsaleall.Rows[k][1].ToString() + "，总销售毛利为：" + dtsaleall.Rows[k][2].ToString();
                        }
                    }
                    if (SIGfunc.GetSysParm("send_type", "0") == "1")
                    {
                        // For WeiXin, the mobile number is turned into a card id first, and that
                        // id is what IsSendWeiXin checks and InsertJugleWX records.
                        string strcard = SIGfunc.GetCardIDByMobile(days[2]);
                        if (!bllDataOfSqlServer.IsSendWeiXin(DateNow, strcard))
                        {
                            //如果存在guid，则不再插入记录
                            bllDataOfSqlServer.InsertJugleWX(strcard, "K", str);
                        }
                    }
                    else
                    {
 
                        // For SMS, this report goes out only when days[0] is exactly "1"; any
                        // other non-"0" value skips it here.
                        if (days[0].ToString().Equals("1"))
                        {
                            try
                            {
                                SendMessage client = new SendMessage();
                                string strMsg = string.Empty;
                                if (client.SendMessageByJxt(str, days[2].ToString(), out strMsg))
                                {
                                    bllDataOfSqlServer.InsertLog(str, days[2].ToString(), "每日营业情况自动发送", "决策者");
                                }
                            }
                            catch (Exception ex)
                            {
                                bllDataOfSqlServer.InsertLog(str + "错误" + ex.ToString(), days[2].ToString(), "每日营业情况自动发送", "决策者");
                            }
                        }
                    }
                }
 
            }
        }
 
        /// <summary>
        /// Delegates the whole decision-maker job to shop5SendMessageService on every tick.
        /// </summary>
        private void SendMessageToDecisionMakerForEshopFS5(object sender, System.Timers.ElapsedEventArgs e)
        {
            shop5SendMessageService.ToDecisionMakerSendMessage();
        }
 
        private void SendMessageToDecisionMakerForEshopYYT6(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Runs the decision-maker job and then the stored-value expiry warning, in that order;
            // an exception from the first call means the second does not run on that tick.
            shop5SendMessageService.ToDecisionMakerSendMessage();
            brinoriaSendMessageService.VipStoredExpireWarn();
        }
 
        /// <summary>
        /// 此处是定时器触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendMessageToDecisionMakerForEbeauty(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Same schedule and report logic as the Eshop4 handler, with two differences. A send
            // type of "2" loads the combined recipient table. The channel tests use "!=" so that
            // "2" both queues WeiXin and sends SMS.
            System.Timers.Timer timer = sender as System.Timers.Timer;
            // The timer stays stopped for the whole run so that long database and send calls
            // cannot re-enter this handler. The early returns below still restart it on the way
            // out.
            timer.Stop();
            try
            {
            DataTable dt = new DataTable();
            dt = bllDataOfSqlServer.GetMessageInfoAuto();
            // If the settings table has no rows or the schedule has too few parts, the exception
            // that follows still passes through the finally below, so the timer restarts.
            string daysum = dt.Rows[0]["daysum"].ToString();
            string[] days = daysum.Split('/');
            if (days[0] == "0")
            {
                return;
            }
            if (string.IsNullOrEmpty(daysum))
            {
                return;
            }
            if (days.Length == 0 || string.IsNullOrEmpty(days[0]))
            {
                return;
            }
            DateTime time = Convert.ToDateTime(days[1].ToString().Trim());
            string hour = time.ToString("HH");
            string minute = time.ToString("mm");
 
            DateTime DateNow = DateTime.Now;
            if (Convert.ToInt32(hour) == Convert.ToInt32(DateNow.Hour) && Convert.ToInt32(minute) == Convert.ToInt32(DateNow.Minute))
            {
                ErrorLog.WriteOtherLog("JugleInfo", "执行时间：" + DateNow.ToString() + "\r\n");
                DataTable dtrmp = new DataTable();
 
                // A send type other than "0", "1" or "2" leaves dtrmp as a new, empty table, so
                // the per-recipient loop has no rows to visit.
                if (GlobalVar.SendType == "0")
                {
                    dtrmp = bllDataOfSqlServer.GetNoteRmp();
                }
                else if (GlobalVar.SendType == "1")
                {
                    dtrmp = bllDataOfSqlServer.GetWxrmp();
                }
                else if (GlobalVar.SendType == "2")
                {
                    dtrmp = bllDataOfSqlServer.GetWxAndSmsrmp();
                }
                //先判断总部、区域、门店(可能是部门，也可能是单店名称)，决策者，最后是指定的人
 
                //需要发总部、区域数据
                if (days[3] == "1")
                {
 
                    List<string> list = new List<string>();
                    // Row handling matches the Eshop4 handler: the level in column 0 decides
                    // whether the keys are "ALL", an area's branches, or one branch.
                    foreach (DataRow rmp in dtrmp.Rows)
                    {
                        DataTable dtCount = new DataTable();
                        if (rmp[0].ToString().Equals("总部"))
                        {
                            list.Add("ALL");
                        }
                        else if (rmp[0].ToString().Equals("区域"))
                        {
                            if (string.IsNullOrEmpty(rmp[2].ToString()))
                            {
                                continue;
                            }
                            DataTable dtArea = bllDataOfSqlServer.GetBranchByArea(rmp[2].ToString());
                            if (dtArea != null && dtArea.Rows.Count > 0)
                            {
                                foreach (DataRow drtmp in dtArea.Rows)
                                {
                                    list.Add(drtmp[0].ToString());
                                }
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(rmp[3].ToString()))
                            {
                                continue;
                            }
                            list.Add(rmp[3].ToString());
                        }
                        // The summary text is built the same way for every level; an empty or null
                        // result becomes the no-business message.
                        dtCount = bllDataOfSqlServer.GetSaleData(list);
                        string strall = "";
                        if (dtCount == null || dtCount.Rows.Count < 1)
                        {
                            strall = "今天没有营业。";
                        }
                        else
                        {
                            for (int i = 0; i <= dtCount.Rows.Count - 1; i++)
                            {
                                strall = strall + "总销售金额为：" + dtCount.Rows[i][0].ToString() + "，总销售成本为：" + dtCount.Rows[i][1].ToString() + "，总销售毛利为：" + dtCount.Rows[i][2].ToString();
                            }
                        }
                        // These two tests are independent. "0" sends SMS only, "1" queues WeiXin
                        // only, and "2" passes both, so one recipient gets a WeiXin record and an
                        // SMS.
                        if (SIGfunc.GetSysParm("send_type", "0") != "0")
                        {
                            if (!bllDataOfSqlServer.IsSendWeiXin(DateNow, rmp[4].ToString()))
                            {
                                //如果存在guid，则不再插入记录
                                bllDataOfSqlServer.InsertJugleWX(rmp[4].ToString(), "K", strall, rmp[3].ToString());
                            }
                        }
                        // Runs for "0" and "2". Failures are logged with the exception text, and a
                        // false result is not logged.
                        if (SIGfunc.GetSysParm("send_type", "0") != "1")
                        {
                            try
                            {
                                SendMessage client = new SendMessage();
                                string strMsg = string.Empty;
                                if (client.SendMessageByJxt(strall, rmp[1].ToString(), out strMsg))
                                {
                                    bllDataOfSqlServer.InsertLog(strall, rmp[1].ToString(), "每日营业情况自动发送", "决策者");
                                }
                            }
                            catch (Exception ex)
                            {
                                bllDataOfSqlServer.InsertLog(strall + "错误" + ex.ToString(), rmp[1].ToString(), "每日营业情况自动发送", "决策者");
                            }
 
                        }
 
                        // Clearing here mirrors the earlier handler; rows skipped by continue
                        // never added any keys.
                        list.Clear();
 
                    }
                }
 
                //先判断总部、区域、门店，决策者，最后是指定的人
                if (!string.IsNullOrEmpty(days[2].ToString()))
                {
                    // The designated number always gets the all-branch totals, whatever days[3]
                    // says.
                    DataTable dtsaleall = new DataTable();
                    List<string> list1 = new List<string>();
                    list1.Add("ALL");
                    dtsaleall = bllDataOfSqlServer.GetSaleData(list1);
 
                    string str = "";
                    if (dtsaleall == null || dtsaleall.Rows.Count < 1)
                    {
                        str = "今天没有营业。";
                    }
                    else
                    {
                        for (int k = 0; k <= dtsaleall.Rows.Count - 1; k++)
                        {
                            str = str + "总销售金额为：" + dtsaleall.Rows[k][0].ToString() + "，总销售成本为：" + dtsaleall.Rows[k][1].ToString() + "，总销售毛利为：" + dtsaleall.Rows[k][2].ToString();
                        }
                    }
                    // A send type of "2" reaches both this WeiXin branch and the SMS branch below.
                    if (SIGfunc.GetSysParm("send_type", "0") != "0")
                    {
                        string strcard = SIGfunc.GetCardIDByMobile(days[2]);
                        if (!bllDataOfSqlServer.IsSendWeiXin(DateNow, strcard))
                        {
                            //如果存在guid，则不再插入记录
                            bllDataOfSqlServer.InsertJugleWX(strcard, "K", str);
                        }
                    }
                    if (SIGfunc.GetSysParm("send_type", "0") != "1")
                    {
 
                        // As before, SMS to the designated number also needs days[0] to be exactly
                        // "1".
                        if (days[0].ToString().Equals("1"))
                        {
                            try
                            {
                                SendMessage client = new SendMessage();
                                string strMsg = string.Empty;
                                if (client.SendMessageByJxt(str, days[2].ToString(), out strMsg))
                                {
                                    bllDataOfSqlServer.InsertLog(str, days[2].ToString(), "每日营业情况自动发送", "决策者");
                                }
                            }
                            catch (Exception ex)
                            {
                                bllDataOfSqlServer.InsertLog(str + "错误" + ex.ToString(), days[2].ToString(), "每日营业情况自动发送", "决策者");
                            }
                        }
                    }
                }
 
            }
            }
            finally
            {
                // The timer restarts when each pass ends, so the interval is counted from the
                // end of the work, not from its start.
                timer.Start();
            }
        }
 
        /// <summary>
        /// Same delegation as the FS5 handler.
        /// </summary>
        private void SendMessageToDecisionMakerForEbeauty5_5(object sender, System.Timers.ElapsedEventArgs e)
        {
            shop5SendMessageService.ToDecisionMakerSendMessage();
        }
 
        private void SendMessageToDecisionMakerForEshop5(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Same delegation as the FS5 handler.
            shop5SendMessageService.ToDecisionMakerSendMessage();
        }
 
        private void SendMessageTODecisionMakeForEweight5(object sender, System.Timers.ElapsedEventArgs e)
        {
            // A new eWeight5 object is created for every tick, so nothing is carried between runs
            // through that object.
            new EVMETOR.AutoMess_SOLDABEX.Products.eWeight5().StartSendMessageOfDecisionMaker();
        }
 
        /// <summary>
        /// Save handler. Checks run in a fixed order; the first failure shows a message, focuses
        /// the control at fault and returns before anything is saved. Only options that are ticked
        /// need their message text, and some also need a numeric parameter. After that, OnVipCare
        /// and OnValidatePart can each stop the save, and then the send mode, parameters and timer
        /// interval are applied.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string interval = txtInterval.Text.Trim();
            // Options with a threshold need both a message text and a parameter box; the text is
            // checked first.
            if (cbx1.Checked)
            {
                if (txtEdit1.Text.Trim() == "")
                {
                    MessageBox.Show("选择了会员买单后消费金额大于X元，自动发送短信,短信用语不能为空！", GlobalVar.AppName);
                    txtEdit1.Focus();
                    return;
                }
                if (txt1.Text.Trim() == "")
                {
                    MessageBox.Show("消费金额的参数不能为空！", GlobalVar.AppName);
                    txt1.Focus();
                    return;
                }
            }
            if (cbxjici.Checked)
            {
                if (txtjici1.Text.Trim() == "")
                {
                    MessageBox.Show("选择了会员计次消费大于X次，自动发送短信,短信用语不能为空！", GlobalVar.AppName);
                    txtjici1.Focus();
                    return;
                }
                if (txtjici.Text.Trim() == "")
                {
                    MessageBox.Show("消费次数的参数不能为空！", GlobalVar.AppName);
                    txtjici.Focus();
                    return;
                }
            }
            if (cbxjc.Checked)
            {
                if (txtjc.Text.Trim() == "")
                {
                    MessageBox.Show("选择了会员寄存，自动发送短信,短信用语不能为空！", GlobalVar.AppName);
                    txtjc.Focus();
                    return;
                }
            }
            if (cbxqh.Checked)
            {
                if (txtqh.Text.Trim() == "")
                {
                    MessageBox.Show("选择了会员取货，自动发送短信,短信用语不能为空！", GlobalVar.AppName);
                    txtqh.Focus();
                    return;
                }
            }
            if (cbxth.Checked)
            {
                if (txtth.Text.Trim() == "")
                {
                    MessageBox.Show("选择了会员退货，自动发送短信,短信用语不能为空！", GlobalVar.AppName);
                    txtth.Focus();
                    return;
                }
            }
            if (cbVipGrade.Checked)
            {
                if (txtVipGrade.Text.Trim() == "")
                {
                    MessageBox.Show("选择了会员升级，自动发送短信,短信用语不能为空！", GlobalVar.AppName);
                    txtVipGrade.Focus();
                    return;
                }
            }
            if (ckbBonusPoints.Checked)
            {
                if (txtBonusPointsContent.Text.Trim() == "")
                {
                    MessageBox.Show("选择了会员积分奖励，自动发送短信,短信用语不能为空！", GlobalVar.AppName);
                    txtBonusPointsContent.Focus();
                    return;
                }
            }
            if (cbx2.Checked)
            {
                if (txtEdit2.Text.Trim() == "")
                {
                    MessageBox.Show("选择了会员储值消费后,自动发送短信提醒,短信用语不能为空！", GlobalVar.AppName);
                    txtEdit2.Focus();
                    return;
                }
            }
            if (cbx3.Checked)
            {
                if (txtEdit3.Text.Trim() == "")
                {
                    MessageBox.Show("选择了会员生日前X天,自动发送短信祝福,短信用语不能为空！", GlobalVar.AppName);
                    txtEdit3.Focus();
                    return;
                }
                if (txt3.Text.Trim() == "")
                {
                    MessageBox.Show("会员生日的参数不能为空！", GlobalVar.AppName);
                    txt3.Focus();
                    return;
                }
            } if (cbxPlusBirthday.Checked)
            {
                if (txtPlusBirthdayContent.Text.Trim() == "")
                {
                    MessageBox.Show("选择了PLUS会员生日前X天,自动发送短信祝福,短信用语不能为空！", GlobalVar.AppName);
                    txtPlusBirthdayContent.Focus();
                    return;
                }
                if (txtPlusBirthday.Text.Trim() == "")
                {
                    MessageBox.Show("PLUS会员生日的参数不能为空！", GlobalVar.AppName);
                    txtPlusBirthday.Focus();
                    return;
                }
            }
            if (cbx13.Checked)
            {
                if (txtEdit13.Text.Trim() == "")
                {
                    MessageBox.Show("选择了会员礼券还有N天到期，自动发送短信提醒,短信用语不能为空！", GlobalVar.AppName);
                    txtEdit13.Focus();
                    return;
                }
                if (txt13.Text.Trim() == "")
                {
                    MessageBox.Show("会员礼券还有N天到期的参数不能为空！", GlobalVar.AppName);
                    txt13.Focus();
                    return;
                }
            }
            if (cbx10.Checked)
            {
                if (tbGiftGrand.Text.Trim() == "")
                {
                    MessageBox.Show("选择了优惠券发送，自动发送短信提醒，短信用语不能为空！", GlobalVar.AppName);
                    tbGiftGrand.Focus();
                    return;
                }
            }
            if (cbxMarkingSend.Checked)
            {
                if (tbMarkingSend.Text.Trim() == "")
                {
                    MessageBox.Show("选择了营销赠送金额、积分发送提醒，短信用语不能为空！", GlobalVar.AppName);
                    tbMarkingSend.Focus();
                    return;
                }
            }
            if (cbxVipfaplan.Checked)
            {
                if (txtVipfaplan.Text.Trim() == "")
                {
                    MessageBox.Show("选择了会员分销提成计算，推荐人产生提成后提醒，短信用语不能为空！", GlobalVar.AppName);
                    txtVipfaplan.Focus();
                    return;
                }
            }
             if (cbBabyBirthday.Checked)
            {
                if (txtEditBabyBirthday.Text.Trim() == "")
                {
                    MessageBox.Show("选择了宝宝生日前X天,自动发送短信祝福,短信用语不能为空！", GlobalVar.AppName);
                    txtEditBabyBirthday.Focus();
                    return;
                }
                if (txtBabyBirthday.Text.Trim() == "")
                {
                    MessageBox.Show("宝宝生日的参数不能为空！", GlobalVar.AppName);
                    txtBabyBirthday.Focus();
                    return;
                }
            }
            if (cbx4.Checked)
            {
                if (txtEdit4.Text.Trim() == "")
                {
                    MessageBox.Show("选择了累计积分满X分以上会员，自动发送短信提醒，短信用语不能为空！", GlobalVar.AppName);
                    txtEdit4.Focus();
                    return;
                }
                if (txt4.Text.Trim() == "")
                {
                    MessageBox.Show("会员累计积分的参数不能为空！", GlobalVar.AppName);
                    txt4.Focus();
                    return;
                }
            }
            if (cbxRemainderIntegral.Checked)
            {
                if (string.IsNullOrEmpty(txtEditRemainderIntegral.Text.Trim()))
                {
                    MessageBox.Show("选择了剩余积分满X分以上会员，自动发送短信提醒，短信用语不能为空！", GlobalVar.AppName);
                    txtEditRemainderIntegral.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txtRemainderIntegral.Text.Trim()))
                {
                    MessageBox.Show("会员剩余积分的参数不能为空！", GlobalVar.AppName);
                    txtRemainderIntegral.Focus();
                    return;
                }
            }
            if (cbx5.Checked)
            {
                if (txtEdit5.Text.Trim() == "")
                {
                    MessageBox.Show("选择了会员充值后，自动发送短信提醒，短信用语不能为空！", GlobalVar.AppName);
                    txtEdit5.Focus();
                    return;
                }
            }
            if (cbxjicicz.Checked)
            {
                if (txtjicicz.Text.Trim() == "")
                {
                    MessageBox.Show("选择了会员计次充值后，自动发送短信提醒，短信用语不能为空！", GlobalVar.AppName);
                    txtjicicz.Focus();
                    return;
                }
            }
            if (cbx12.Checked)
            {
                if (txtfanli.Text.Trim() == "")
                {
                    MessageBox.Show("选择了会员充值返利后，自动发送短信提醒，短信用语不能为空！", GlobalVar.AppName);
                    txtfanli.Focus();
                    return;
                }
            }
            if (cbx6.Checked)
            {
                if (txtEdit6.Text.Trim() == "")
                {
                    MessageBox.Show("选择了会员储值卡金额低于X元，自动发送短信提醒，短信用语不能为空！", GlobalVar.AppName);
                    txtEdit6.Focus();
                    return;
                }
                if (txt6.Text.Trim() == "")
                {
                    MessageBox.Show("储值卡余额的参数不能为空！", GlobalVar.AppName);
                    txt6.Focus();
                    return;
                }
            }
 
            // The decision-maker check is skipped for the app codes "ishopfs" and "eshopfs",
            // compared in lowercase. Otherwise the save needs either the decision-maker option
            // ticked or a mobile number filled in.
            if (cbx7.Checked && GlobalVar.AppCode.ToLower()!="ishopfs" && GlobalVar.AppCode.ToLower()!="eshopfs")
            {
                if (!ckbDesFlag.Checked && string.IsNullOrEmpty(txtMoblie.Text.Trim()))
                {
                    MessageBox.Show("请勾选向决策者身份的管理员发送营业情况和接受微信或者填写制定接受短信人员手机号码！", GlobalVar.AppName);
                    txtMoblie.Focus();
                    return;
 
                }
 
                // This reads "send_type" as currently stored, which is the value before this click
                // writes the new one below. Answering Yes keeps an unbound number and the save
                // continues.
                if (SIGfunc.GetSysParm("send_type", "0") != "0" && !SIGfunc.IsBindMobile(txtMoblie.Text.Trim()))
                {
                    if (MessageBox.Show("当前决策人员手机号【" + txtMoblie.Text.Trim() + "】未绑定对应微商城，将无法接收微信信息，是否继续？", GlobalVar.AppName, MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }
            }
 
            // Detailed reports depend on the decision-maker option being ticked.
            if (IsSendDetailMessageToDecisionMaker.Checked && !ckbDesFlag.Checked)
            {
                MessageBox.Show("请先勾选向决策者身份的管理员发送营业情况选项!");
                return;
            }
 
            if (chbGift.Checked)
            {
                if (txtGift.Text.Trim() == "")
                {
                    MessageBox.Show("选择了会员礼品兑换，冲减积分短信提醒，短信用语不能为空！", GlobalVar.AppName);
                    txtGift.Focus();
                    return;
                }
            }
            if (chbNewCard.Checked)
            {
                if (txtNewCard.Text.Trim() == "")
                {
                    MessageBox.Show("选择了新办会员短信提醒，短信用语不能为空！", GlobalVar.AppName);
                    txtNewCard.Focus();
                    return;
                }
            }
            // The interval is in minutes and must parse as an integer above zero. For example, "0"
            // and "abc" are both rejected, each with its own message.
            if (string.IsNullOrEmpty(interval))
            {
                MessageBox.Show("请输入时间间隔！", GlobalVar.AppName);
                txtInterval.Focus();
                return;
            }
            int time;
            if (!int.TryParse(interval, out time))
            {
                MessageBox.Show("必须输入整数值！", GlobalVar.AppName);
                txtInterval.Focus();
                return;
            }
            if (time <= 0)
            {
                MessageBox.Show("必须输入正数值！", GlobalVar.AppName);
                txtInterval.Focus();
                return;
            }
            // The time window for consumption messages must start strictly before it ends; equal
            // values are rejected.
            if (dtpbeginTitem.Value >= dtpendTitem.Value)
            {
                MessageBox.Show("消费短信发送时间段设置错误！", GlobalVar.AppName);
                return;
            }
            if (cbxclearmsg.Checked)
            {
                if (txtdaymsg.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("请设置清除多少天前的短信记录！", GlobalVar.AppName);
                    txtdaymsg.Focus();
                    return;
                }
            }
            // The birthday start value must be an integer from 0 to 23, checked as missing, not a
            // number, negative, then above 23.
            if (cbxVipBirthday.Checked)
            {
                if (txtvipbirthdaytime.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("请设置会员生日信息发送开始时间！", GlobalVar.AppName);
                    txtvipbirthdaytime.Focus();
                    return;
                }
                // This local value is unrelated to the schedule parts used by the timer handlers.
                int days ;
                if (!int.TryParse(txtvipbirthdaytime.Text.Trim(),out days))
                {
                    MessageBox.Show("会员生日信息发送开始时间必须输入整数值！", GlobalVar.AppName);
                    txtvipbirthdaytime.Focus();
                    return;
                }
                if (days <0)
                {
                    MessageBox.Show("会员生日信息发送开始时间必须输入正数值！", GlobalVar.AppName);
                    txtvipbirthdaytime.Focus();
                    return;
                }
                if (days > 23)
                {
                    MessageBox.Show("会员生日信息发送开始时间设置错误(最大值23)！", GlobalVar.AppName);
                    txtvipbirthdaytime.Focus();
                    return;
                }
 
            }
            // Both of these methods return false to stop the save.
            if (!OnVipCare())
            {
                return;
            }
            if (!OnValidatePart())
            {
                return;
            }
 
            // onlySendWx is worked out from the checkbox here, but the mode checks below may reset
            // it.
            if (cbOnlySendWx.Checked)
            {
                onlySendWx = "1";
            }
            else
            {
                onlySendWx = "0";
            }
            // The three radio tests run one after another. The else of the combined-mode test
            // resets onlySendWx to "0", so the only-WeiXin option survives only in combined mode.
            // Example: only-WeiXin ticked with WeiXin mode selected → "1" here, then "0" below.
            if (rdoWeixin.Checked)
            {
                _send_type = "1";
                label16.Text = "接收微信人员手机号码：";
                groupBox3.Visible = false;
                // Setting Parent to null detaches the automatic-settings box from its tab. The SMS
                // and combined modes attach it back to tabAutoSetting and put that tab back into
                // tabControl1.
                gbxAutoSetting.Parent = null;
            }
            if (rdoMessWX.Checked)
            {
                _send_type = "2";
                label16.Text = "接收微信及短信人员手机号码：";
                groupBox3.Visible = true;
                gbxAutoSetting.Parent = tabAutoSetting;
                tabAutoSetting.Parent = tabControl1;
            }
            else
            {
                onlySendWx = "0";
            }
            if (rdoMessage.Checked)
            {
                _send_type = "0";
                label16.Text = "接收短信人员手机号码：";
                groupBox3.Visible = true;
                gbxAutoSetting.Parent = tabAutoSetting;
                tabAutoSetting.Parent = tabControl1;
            }
            // If no mode radio is checked, _send_type keeps its earlier value, and that earlier
            // value is what gets persisted.
            GlobalVar.SendType = _send_type;
            SIGfunc.SetSysParm("send_type", _send_type.Trim());
            GlobalVar.OnlySendWx = (onlySendWx == "1" ? true : false);
            SIGfunc.SetSysParm("onlySendWx", onlySendWx);
            // SaveParam runs after send_type and onlySendWx have been written; the success message
            // appears once it returns.
            SaveParam();
            MessageBox.Show("保存成功!", GlobalVar.AppName);
            // The timer is disabled before the new interval is set and re-enabled afterwards, so
            // the new period counts from this save.
            _myTimer.Enabled = false;
            // Minutes are converted to milliseconds; for example, 10 becomes 10 × 1000 × 60 =
            // 600000.
            _myTimer.Interval = time * 1000 * 60;
            _myTimer.Enabled = true;
            _myTimer.Start();
        }
 
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void AutoSendMsg_FormClosing(object sender,
FormClosingEventArgs e)
        {
        }
        private void AutoSendMsg_Resize(object sender, EventArgs e)
        {
        }
 
        private void notifyIcon1_doubleClick(object sender, EventArgs e)
        {
 
            // The form is shown from the tray icon only when it owns no open forms;
            // ActivateMainInstance then brings its window forward by handle.
            if (this.OwnedForms.Length == 0)
            {
                this.Visible = true;
                WinApi.ActivateMainInstance(this.Handle);
            }
        }
 
        /// <summary>
        /// Toggles the ID field. When shown, the user label and box sit beside it at fixed
        /// positions and both boxes are 135 wide. When hidden, the user controls move to the ID
        /// position and both boxes widen to 338, so the user box fills the row.
        /// </summary>
        private void SetIDVisible(bool bFlag)
        {
            if (bFlag)
            {
                lblID.Visible = true;
                txtID.Visible = true;
 
                lblUser.Left = 295;
                txtUser.Left = 357;
                txtUser.Width = 135;
                txtID.Width = 135;
            }
            else
            {
                lblID.Visible = false;
                txtID.Visible = false;
                lblUser.Left = lblID.Left;
                txtUser.Left = txtID.Left;
                txtUser.Width = 338;
                txtID.Width = 338;
            }
        }
 
        
 
        /// <summary>
        /// Changing the supplier clears the user name and password, puts a fixed default in the
        /// signature box, and fills in the gateway address for the two suppliers it knows by name.
        /// Any other choice leaves the address blank.
        /// </summary>
        private void cbbSupplier_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.ComboBox combo = sender as ComboBox;
            string strText = combo.Text.Trim();
            txtUser.Text = null;
            txtPass.Text = null;
            txtMessName.Text = "示例科技";
            if (strText == "吉信通")
            {
                txtAddr.Text = "http://service.winic.org:8009/sys_port/gateway/?";
            }
            else if (strText == "久宁短信")
            {
                txtAddr.Text = "http://sdk.entinfo.cn:8061/webservice.asmx/mdsmssend?";
            }
            else
            {
                txtAddr.Text = "";
            }
        }
    }
}
