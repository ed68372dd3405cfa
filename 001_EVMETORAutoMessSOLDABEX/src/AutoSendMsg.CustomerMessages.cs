/*
 * Runs one tick of the automatic customer SMS job. It reads a settings row (GetMessageInfoAuto)
 * and a gateway account row (GetMessageInfo), checks the account fields, and disables _myTimer. It
 * then takes one branch by GlobalVar.AppCode. Each reminder section in a branch is switched on by
 * a slash-separated "flag/…/template" column. A section queries its candidate members through
 * bllDataOfSqlServer, skips blank mobiles, often checks an already-sent record, sends, and writes
 * status, record and log rows. The first branch builds gateway requests inline per supplier, the
 * next ones call sendMessage.SendMessageByJxt or hand whole sections to sendMesageService, and the
 * last delegates to Products.eWeight5. Most branches finish with the pending-message queue; the
 * timer is enabled again at the end, or sooner wherever a catch calls _myTimer.Start.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Threading;
using System.Timers;
using System.Web;
using System.Data.SqlClient;
using EVMETOR.AutoMess_SOLDABEX.Comm;
using EVMETOR.AutoMess_SOLDABEX.Products;
using EVMETOR.AutoMess_SOLDABEX.Model;
namespace EVMETOR.AutoMess_SOLDABEX
{
    public partial class AutoSendMsg : Form
    {
        /// <summary>
        /// Elapsed handler for a System.Timers.Timer. The sender and event arguments are never
        /// read; all input comes from the two settings tables and from GlobalVar. GlobalVar.AppCode
        /// picks the branch and GlobalVar.SendType picks what each section writes: values "0", "1"
        /// and "2" lead to different combinations of SMS sends and Wx-suffixed inserts.
        /// </summary>
        private void SendMessageToCustomer(object sender, System.Timers.ElapsedEventArgs e)
        {
            DataTable customerSendMessageInfo = new DataTable();
            // The new table above is replaced at once. Every section reads only row 0 of this
            // table, so it must hold at least one row. Each reminder type is one column holding a
            // slash-separated string, for example "1/50/text", where a first field of "1" switches
            // the section on.
            customerSendMessageInfo = bllDataOfSqlServer.GetMessageInfoAuto();
            // The queue reads below look back allsalehh hours (今日消费), a setting of this table.
            int allsalehh = SIGfunc.TryInt(customerSendMessageInfo.Rows[0]["allsalehh"], 12);

            //发送消费提示短信
            string premessTitem = customerSendMessageInfo.Rows[0]["saleSMS_sendTitem"].ToString();
            // The send window is stored as "start/end". For example "08:00/21:00" gives startTime
            // "08:00" and timeOut "21:00". Indexing [1] needs the '/' to be present in the stored
            // value.
            string[] premessSendTitem = premessTitem.Split('/');
            string startTime = premessSendTitem[0];
            string timeOut = premessSendTitem[1];
            // If either half is empty, as in "/21:00", both ends come from the two date pickers
            // instead. Only hour, minute and second of either source are used later, because each
            // branch rebuilds the window on today's date.
            if (string.IsNullOrEmpty(premessSendTitem[0]) || string.IsNullOrEmpty(premessSendTitem[1]))
            {
                // Only the time of day in this picker text matters; the date part is replaced when
                // the branch rebuilds the window.
                startTime = dtpbeginTitem.Value.ToString("yyy-MM-dd HH:mm");
                timeOut = dtpendTitem.Value.ToString("yyy-MM-dd HH:mm");
            }
            //刷新会员普通标签定时任务
            if (GlobalVar.AppCode.ToLower() == "eshop5" || GlobalVar.AppCode.ToLower() == "soldabex11")
            {
                // Runs for these two codes before any gateway check. It therefore happens on every
                // tick, even when the account fields are incomplete and the method returns early
                // below.
                try
                {
                    // The refresh has no result to use here; only a thrown exception is observed.
                    bllDataOfSqlServer.ExecVipNormalMarkRun();
                }
                catch (Exception ex)
                {
                    Comm.ErrorLog.WriteErrorLog("处理会员普通营销业务报错：" + ex.Message);
                    // The timer has not been disabled yet at this point, so Start just keeps it
                    // running. The tick goes on to the sending sections despite the failure.
                    _myTimer.Start();
                }
            }
            DataTable messageInfo = new DataTable();
            // Second settings table: the gateway account. Only row 0 is read. Its fields are
            // captured once into locals shared by every section and by the pending queue.
            messageInfo = bllDataOfSqlServer.GetMessageInfo();
            string supplier = messageInfo.Rows[0]["mess_supplier"].ToString();//运营商
            string messageID = messageInfo.Rows[0]["link_net_user"].ToString();//账户号码
            // The password is used in three forms below: plain in the device-code supplier's
            // fields, hashed for the MD5 supplier, and as pwd for the others.
            string messagePassword = messageInfo.Rows[0]["link_net_pass"].ToString();//MD5密钥              
            // A non-empty sign name is wrapped in 【】, so "ABC" becomes "【ABC】". An empty name
            // stays empty, so appending messageSign to a text adds nothing. The sign is appended
            // to posted content in the first branch and to every logged text that uses it.
            string messageSign = string.IsNullOrEmpty(messageInfo.Rows[0]["link_net_messname"].ToString()) ? messageInfo.Rows[0]["link_net_messname"].ToString() : "【" + messageInfo.Rows[0]["link_net_messname"].ToString() + "】"; //用户签名
            // Base gateway address, used as a URL prefix by the device-code supplier in some
            // sections and by the pending queues. It is concatenated, not combined as a Uri.
            string linkNetRef = messageInfo.Rows[0]["link_net_ref"].ToString(); //地址       
            // Device code, needed only by the supplier whose username is built as linkNetDeviceId
            // + ":" + messageID. Below it is called the device-code supplier. The supplier whose
            // pwd is GetMd5(messageID + messagePassword) is the MD5 supplier, and the supplier
            // whose address carries id, pwd, to and time is the third supplier.
            string linkNetDeviceId = messageInfo.Rows[0]["link_net_id"].ToString(); //设备码    
            // The account fields are checked only when SendType is "0" or "2", the values under
            // which sections call the gateway; with "1" all checks are skipped. Each return comes
            // before the timer is disabled, so a missing field leaves the timer running and each
            // tick re-reads the settings and returns again.
            if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
            {
                // Trim makes whitespace-only values count as missing; for example a supplier of "
                // " returns here.
                if (string.IsNullOrEmpty(supplier.Trim()))
                {
                    return;
                }
                if (string.IsNullOrEmpty(messageID.Trim()))
                {
                    return;
                }
                if (string.IsNullOrEmpty(messagePassword.Trim()))
                {
                    return;
                }
                if (string.IsNullOrEmpty(linkNetRef.Trim()))
                {
                    return;
                }
                // The device code is required only for the device-code supplier; an empty device
                // code is accepted for every other supplier.
                if (supplier == "三三得玖" && string.IsNullOrEmpty(linkNetDeviceId.Trim()))
                {
                    return;
                }
            }
            // Disabling the timer keeps further Elapsed events from starting while this pass runs,
            // and the last line turns it back on. Any catch that calls _myTimer.Start sets Enabled
            // back to true at once, before this pass has finished.
            _myTimer.Enabled = false;

            // First branch: every section builds its gateway request inline, per supplier. AppCode
            // is lowered before comparing, so any casing of the two codes matches. The sections
            // have no outer try, and each per-member catch is empty, so a failed send leaves no
            // trace in the log.
            if (GlobalVar.AppCode.ToLower() == "ishopfs" || GlobalVar.AppCode.ToLower() == "eshopfs")
            {
                // Only the time of day in the window strings survives. Both ends are rebuilt on
                // today's date: "08:00" and "21:00" give today 08:00:00 to today 21:00:00. The
                // queries below receive these values as DateTime.ToString text, which follows the
                // current culture.
                DateTime newStartTime = Convert.ToDateTime(startTime);
                DateTime newEndTime = Convert.ToDateTime(timeOut);
                // nowTime is read once, so both ends get the same calendar day even if the tick
                // straddles midnight.
                DateTime nowTime = DateTime.Now;
                newStartTime = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, newStartTime.Hour, newStartTime.Minute, newStartTime.Second);
                newEndTime = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, newEndTime.Hour, newEndTime.Minute, newEndTime.Second);

                DataTable vipStoredAmt = new DataTable();

                #region 会员储值卡金额低于，自动发送短信提醒
                // card_little holds "flag/threshold/template", e.g. "1/50/…". [0] equal to "1"
                // switches the low-balance section on, [1] is the threshold and [2] the template.
                // Only the text up to the next '/' becomes the template, so a template containing
                // '/' is cut short.
                string saveLittle = customerSendMessageInfo.Rows[0]["card_little"].ToString();
                string[] sysType = saveLittle.Split('/');

                if (sysType[0].ToString().Equals("1"))
                {
                    // Candidate cards come from GetVipSaveScore. The balance test and the
                    // already-sent test are made here, row by row.
                    vipStoredAmt = bllDataOfSqlServer.GetVipSaveScore(Convert.ToInt32(sysType[0]));

                    // Rows are visited in the order the query returns them; an empty table sends
                    // nothing.
                    for (int i = 0; i <= vipStoredAmt.Rows.Count - 1; i++)
                    {
                        // residual_amt is stored encrypted. Decrypt must yield a numeric string,
                        // or Convert.ToDecimal throws.
                        decimal accurateStoredCardAmount = Convert.ToDecimal(EncryptAndDecrypt.Decrypt(vipStoredAmt.Rows[i]["residual_amt"].ToString()));

                        // Convert.ToInt32 rounds to the nearest integer (halves to even), then the
                        // integer division drops the remainder. A decrypted 123456.5 becomes
                        // 123456 and then 12; 9999 becomes 0. The threshold is compared against
                        // this reduced value.
                        int storedCardAmount = Convert.ToInt32(accurateStoredCardAmount) / 10000;
                        // With "1/50/…", a reduced balance of 12 is below 50 and the card goes on;
                        // 50 or more is skipped. sysType[1] must be numeric for Convert.ToInt32.
                        if (storedCardAmount < Convert.ToInt32(sysType[1]))
                        {
                            string mobile = vipStoredAmt.Rows[i]["mobile"].ToString();
                            // card_id is the key of both the already-sent check and the record
                            // written after sending.
                            string cardID = vipStoredAmt.Rows[i]["card_id"].ToString();
                            // Rows without a mobile are skipped with no record written, so they
                            // are examined again on every tick.
                            if (mobile.Trim() != "")
                            {

                                // Already-sent check: GetVipStoredAmt looks for an earlier record
                                // for this card and threshold, and only zero rows lets the send go
                                // ahead. It pairs with InsertNewVipScore(cardID, "D", threshold),
                                // which is written only after the gateway has answered.
                                DataTable sendVipStoredAmtCount = bllDataOfSqlServer.GetVipStoredAmt(cardID, Convert.ToInt32(sysType[1]));
                                if (sendVipStoredAmtCount.Rows.Count == 0)
                                {
                                    // SetParamtes fills the template for this member. The flow
                                    // number is passed empty and the amount as zero.
                                    string txtMessInfo1 = bllDataOfSqlServer.SetParamtes(sysType[2].ToString(), mobile, "", cardID, new decimal(0), "");

                                    // The same link_net_pass column as messagePassword, read
                                    // again. It becomes pwd for the third supplier and for any
                                    // other supplier value.
                                    string messagePassword1 = messageInfo.Rows[0]["link_net_pass"].ToString();

                                    // The form body has one of three shapes. The MD5 supplier gets
                                    // sn/pwd/mobile/content/ext/rrid/stime. The device-code
                                    // supplier gets username/password/from/to/content/presendTime.
                                    // Everything else gets id/pwd/mobile/content.
                                    StringBuilder postData = new StringBuilder();
                                    // Only the message text is URL-encoded, in gb2312. messageID,
                                    // the passwords and the mobile are inserted raw, so they must
                                    // not contain '&' or '='.
                                    if (supplier.Equals("快易通"))
                                    {
                                        // pwd is the MD5 of account and password joined with no
                                        // separator: account "A1" and password "p" hash the string
                                        // "A1p". The sign is appended before encoding, so "Hi"
                                        // with "【ABC】" sends "Hi【ABC】".
                                        postData.Append("sn=" + messageID + "&pwd=" + EncryptAndDecrypt.GetMd5(messageID + messagePassword) + "&mobile=" + mobile + "&content=" + HttpUtility.UrlEncode(txtMessInfo1 + messageSign, Encoding.GetEncoding("gb2312")) + "&ext=&rrid=&stime=");
                                    }
                                    else if (supplier.Equals("三三得玖"))
                                    {
                                        // username joins device code and account with a colon, so
                                        // device "D9" and account "A1" give "D9:A1". The password
                                        // is sent in plain text here, not hashed.
                                        postData.Append("username=" + linkNetDeviceId + ":" + messageID + "&password=" + messagePassword + "&from=001&to=" + mobile + "&content=" + HttpUtility.UrlEncode(txtMessInfo1 + messageSign, Encoding.GetEncoding("gb2312")) + "&presendTime=");
                                    }
                                    else
                                    {
                                        // Any other supplier, including the third one, gets this
                                        // id/pwd body.
                                        postData.Append("id=" + messageID + "&pwd=" + messagePassword1 + "&mobile=" + mobile + "&content=" + HttpUtility.UrlEncode(txtMessInfo1 + messageSign, Encoding.GetEncoding("gb2312")));
                                    }

                                    byte[] data = null;

                                    // The body is already URL-encoded, so for ASCII content gb2312
                                    // and GBK give identical bytes. The two only differ when a raw
                                    // field such as messageID, a password or the mobile holds
                                    // non-ASCII characters.
                                    if (supplier.Equals("快易通"))
                                    {
                                        data = Encoding.GetEncoding("gb2312").GetBytes(postData.ToString());
                                    }
                                    else
                                    {
                                        data = Encoding.GetEncoding("GBK").GetBytes(postData.ToString());
                                    }

                                    // Target address per supplier. The third supplier receives
                                    // every field twice, in its query string and in the id/pwd
                                    // body built above. The device-code supplier also repeats its
                                    // fields in the query. The MD5 supplier's fixed address has an
                                    // empty query and relies on the body alone.
                                    string sendMessageAdd1 = "";
                                    //吉信通
                                    if (supplier.Equals("吉信通"))
                                    {
                                        //http://service.winic.org:8009/sys_port/gateway/?id=用户名&pwd=接口密码&to=手机号&content=短信内容&time=  定时发送时间
                                        sendMessageAdd1 = "http://service.winic.org:8009/sys_port/gateway/?id=" + HttpUtility.UrlEncode(messageID, Encoding.GetEncoding("gb2312")) + "&pwd=" + HttpUtility.UrlEncode(messagePassword1, Encoding.GetEncoding("gb2312")) + "&to=" + HttpUtility.UrlEncode(mobile, Encoding.GetEncoding("gb2312")) + "&content=" + HttpUtility.UrlEncode(txtMessInfo1 + messageSign, Encoding.GetEncoding("gb2312")) + "&time=";
                                    }
                                    else if (supplier.Equals("三三得玖"))
                                    {
                                        // linkNetRef is concatenated directly with "username=", so
                                        // the configured address has to end with its own '?' or
                                        // '&'. The consumption section and the pending queue use
                                        // linkNetRef the same way, while the birthday and later
                                        // sections of this branch use a fixed host for this
                                        // supplier.
                                        sendMessageAdd1 = linkNetRef + "username=" + linkNetDeviceId + ":" + messageID + "&password=" + messagePassword + "&from=001&to=" + mobile + "&content=" + HttpUtility.UrlEncode(txtMessInfo1 + messageSign, Encoding.GetEncoding("gb2312")) + "&presendTime=";
                                    }
                                    else if (supplier.Equals("快易通"))        //快易通
                                    {
                                        sendMessageAdd1 = "http://sdk2.zucp.net:8060/z_mdsmssend.aspx?";
                                    }
                                    else
                                    {
                                        // Any other supplier gets no URL: WebRequest.Create
                                        // throws, the empty catch swallows it, and no record is
                                        // written.
                                        sendMessageAdd1 = "";
                                    }

                                    try
                                    {
                                        // The bookkeeping rows are written only after the gateway
                                        // has answered. Its reply is closed unread, so a
                                        // rejection in the reply text still counts as sent.
                                        HttpWebRequest conn1 = (HttpWebRequest)WebRequest.Create(sendMessageAdd1);
                                        // Timeout is in milliseconds: 5000 gives five seconds for
                                        // GetRequestStream and for GetResponse. A timeout surfaces
                                        // as a WebException, caught below, and the card stays
                                        // without a "D" record.
                                        conn1.Timeout = 5000;
                                        conn1.Method = "POST";
                                        conn1.ContentType = "application/x-www-form-urlencoded";
                                        // ContentLength comes from the same array that is written
                                        // next, so the declared length and the bytes sent always
                                        // agree.
                                        conn1.ContentLength = data.Length;
                                        // Closing the request stream completes the body, and
                                        // GetResponse then waits for the reply. An HTTP error
                                        // status also throws from GetResponse, which skips both
                                        // bookkeeping calls.
                                        Stream writer1 = conn1.GetRequestStream();
                                        writer1.Write(data, 0, data.Length);
                                        writer1.Close();
                                        conn1.GetResponse().Close();
                                        // Writes the "D" record that GetVipStoredAmt finds on
                                        // later ticks, keyed by card and the configured threshold.
                                        bllDataOfSqlServer.InsertNewVipScore(cardID, "D", Convert.ToInt32(sysType[1]));
                                        // The log row stores the signed text, the mobile, a fixed
                                        // section label and the member name; this overload takes
                                        // no card id.
                                        bllDataOfSqlServer.InsertLog((txtMessInfo1 + messageSign).ToString(), mobile, "储值卡余额提醒自动发送", vipStoredAmt.Rows[i]["vip_name"].ToString());
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }
                    }
                }

                #endregion

                #region 会员消费自动发短信提醒

                // consumer_auto uses the same "flag/threshold/template" layout. With "1/200/…",
                // 200 is the amount argument of GetObjpoAllList4 and [2] the template.
                DataTable objpoConsumerInfo = new DataTable();
                string consumerAuto = customerSendMessageInfo.Rows[0]["consumer_auto"].ToString();
                string[] consumerType = consumerAuto.Split('/');
                //电商模式判断
                bool eShopFlag = (customerSendMessageInfo.Rows[0]["vip_sale_single"].ToString() == "1");
                if (consumerType[0].ToString().Equals("1"))
                {
                    // The window strings bound this query to today's send window. Unlike the
                    // stored-card queries below, allsalehh is not passed.
                    objpoConsumerInfo = bllDataOfSqlServer.GetObjpoAllList4(Convert.ToInt32(consumerType[1]), newStartTime.ToString(), newEndTime.ToString());

                    // One message per returned sale row, so a member with two qualifying sales
                    // gets two messages.
                    for (int i = 0; i < objpoConsumerInfo.Rows.Count; i++)
                    {
                        string mobile = objpoConsumerInfo.Rows[i]["mobile"].ToString();
                        if (mobile.Trim() != "")
                        {
                            // flow_no and flow_id are different columns of the row: flow_no goes
                            // into the template and the Eshop5UpdateStatus2 call, flow_id into
                            // UpdateStatus1.
                            string flowNo = objpoConsumerInfo.Rows[i]["flow_no"].ToString();
                            string cardID = objpoConsumerInfo.Rows[i]["card_id"].ToString();

                            // This sale's flow number is passed to SetParamtes, unlike the balance
                            // reminder; the amount argument stays zero.
                            string txtMessInfo2 = bllDataOfSqlServer.SetParamtes(consumerType[2].ToString(), mobile, flowNo, cardID, new decimal(0), "");

                            string messagePassword2 = messageInfo.Rows[0]["link_net_pass"].ToString();

                            // Body, encoding and address are built exactly as in the low-balance
                            // section; only the text and the mobile differ.
                            StringBuilder postData = new StringBuilder();
                            if (supplier.Equals("快易通"))
                            {
                                postData.Append("sn=" + messageID + "&pwd=" + EncryptAndDecrypt.GetMd5(messageID + messagePassword) + "&mobile=" + mobile + "&content=" + HttpUtility.UrlEncode(txtMessInfo2 + messageSign, Encoding.GetEncoding("gb2312")) + "&ext=&rrid=&stime=");
                            }
                            else if (supplier.Equals("三三得玖"))
                            {
                                postData.Append("username=" + linkNetDeviceId + ":" + messageID + "&password=" + messagePassword + "&from=001&to=" + mobile + "&content=" + HttpUtility.UrlEncode(txtMessInfo2 + messageSign, Encoding.GetEncoding("gb2312")) + "&presendTime=");
                            }
                            else
                            {
                                postData.Append("id=" + messageID + "&pwd=" + messagePassword2 + "&mobile=" + mobile + "&content=" + HttpUtility.UrlEncode(txtMessInfo2 + messageSign, Encoding.GetEncoding("gb2312")));
                            }

                            byte[] data = null;

                            if (supplier.Equals("快易通"))
                            {
                                data = Encoding.GetEncoding("gb2312").GetBytes(postData.ToString());
                            }
                            else
                            {
                                data = Encoding.GetEncoding("GBK").GetBytes(postData.ToString());
                            }

                            string sendMessageAdd2 = "";
                            //吉信通
                            if (supplier.Equals("吉信通"))
                            {
                                //http://service.winic.org:8009/sys_port/gateway/?id=用户名&pwd=接口密码&to=手机号&content=短信内容&time=  定时发送时间
                                sendMessageAdd2 = "http://service.winic.org:8009/sys_port/gateway/?id=" + HttpUtility.UrlEncode(messageID, Encoding.GetEncoding("gb2312")) + "&pwd=" + HttpUtility.UrlEncode(messagePassword2, Encoding.GetEncoding("gb2312")) + "&to=" + HttpUtility.UrlEncode(mobile, Encoding.GetEncoding("gb2312")) + "&content=" + HttpUtility.UrlEncode(txtMessInfo2 + messageSign, Encoding.GetEncoding("gb2312")) + "&time=";
                            }
                            else if (supplier.Equals("三三得玖"))
                            {
                                // Like the low-balance section, the device-code supplier's address
                                // here is prefixed with linkNetRef.
                                sendMessageAdd2 = linkNetRef + "username=" + linkNetDeviceId + ":" + messageID + "&password=" + messagePassword + "&from=001&to=" + mobile + "&content=" + HttpUtility.UrlEncode(txtMessInfo2 + messageSign, Encoding.GetEncoding("gb2312")) + "&presendTime=";
                            }
                            else if (supplier.Equals("快易通"))        //快易通
                            {
                                sendMessageAdd2 = "http://sdk2.zucp.net:8060/z_mdsmssend.aspx?";
                            }
                            else
                            {
                                sendMessageAdd2 = "";
                            }
                            // No already-sent check precedes this post. The status updates after
                            // it are the only bookkeeping this section writes, and they run only
                            // once the gateway has answered.
                            try
                            {
                                HttpWebRequest conn2 = (HttpWebRequest)WebRequest.Create(sendMessageAdd2);
                                conn2.Timeout = 5000;
                                conn2.Method = "POST";
                                conn2.ContentType = "application/x-www-form-urlencoded";
                                conn2.ContentLength = data.Length;
                                Stream writer2 = conn2.GetRequestStream();
                                writer2.Write(data, 0, data.Length);
                                writer2.Close();
                                conn2.GetResponse().Close();
                                if (eShopFlag)
                                {
                                    bllDataOfSqlServer.Eshop5UpdateStatus2(objpoConsumerInfo.Rows[i]["card_id"].ToString(),
                                        objpoConsumerInfo.Rows[i]["flow_no"].ToString());
                                }
                                // UpdateStatus1 stores the sent text, without the sign, against
                                // this card and flow_id.
                                bllDataOfSqlServer.UpdateStatus1(objpoConsumerInfo.Rows[i]["card_id"].ToString(),
                                    objpoConsumerInfo.Rows[i]["flow_id"].ToString(), txtMessInfo2);
                                // The log keeps the signed text, as in the other sections of this
                                // branch.
                                bllDataOfSqlServer.InsertLog((txtMessInfo2 + messageSign).ToString(),
                                    mobile, "会员消费满自动发送", objpoConsumerInfo.Rows[i]["vip_name"].ToString());
                            }
                            catch
                            {
                            }
                        }
                    }
                }

                #endregion

                #region 会员生日前X天，自动发送短信提醒

                // vip holds "flag/…/template". [1] goes to GetObjpoAllList2 as an integer.
                DataTable vipBirthdayInfo = new DataTable();
                string vipBirthday = customerSendMessageInfo.Rows[0]["vip"].ToString();
                string[] vipBirthdayType = vipBirthday.Split('/');
                if (vipBirthdayType[0].ToString().Equals("1"))
                {
                    // Besides the send window, birthday reminders have their own
                    // time_Start/time_end pair in the settings row. Both must parse as dates, or
                    // Convert.ToDateTime throws.
                    string timeStart = customerSendMessageInfo.Rows[0]["time_Start"].ToString();
                    string TimeEnd = customerSendMessageInfo.Rows[0]["time_end"].ToString();
                    DateTime timeStart1 = Convert.ToDateTime(timeStart);
                    DateTime TimeEnd1 = Convert.ToDateTime(TimeEnd);
                    DateTime TimeNow = DateTime.Now;
                    // Both comparisons are strict: the reminder goes out only while now lies
                    // strictly between the two values. With 09:00 and 20:00, a tick at exactly
                    // 09:00 or 20:00 sends nothing. A time-only setting parses onto today's date.
                    if (DateTime.Compare(timeStart1, TimeNow) < 0 && DateTime.Compare(TimeEnd1, TimeNow) > 0)
                    {
                        // The query runs only inside that gate, so outside the period the table
                        // stays empty and the loop does nothing.
                        vipBirthdayInfo = bllDataOfSqlServer.GetObjpoAllList2(Convert.ToInt32(vipBirthdayType[1]));
                        for (int i = 0; i <= vipBirthdayInfo.Rows.Count - 1; i++)
                        {
                            // sex holds the row's mobile column and is the recipient number
                            // throughout this section.
                            string sex = vipBirthdayInfo.Rows[i]["mobile"].ToString();
                            string cardID = vipBirthdayInfo.Rows[i]["card_id"].ToString();
                            if (sex.Trim() != "")
                            {
                                // The template is filled before the already-sent check, so
                                // SetParamtes also runs for members the check then skips.
                                string txtMessInfo11 = bllDataOfSqlServer.SetParamtes(vipBirthdayType[2].ToString(), sex, "", cardID, new decimal(0), "");
                                // GetVipBirthdaySendYear takes the card and the current year as
                                // text, e.g. "2030". A true result lets the send proceed. It pairs
                                // with InsertNewVipBirthday(card, year, "7"), written after a
                                // successful post.
                                if (bllDataOfSqlServer.GetVipBirthdaySendYear(cardID, Convert.ToString(DateTime.Now.Year).Trim()))
                                {
                                    // Same password column as messagePassword, used as pwd by the
                                    // third supplier.
                                    string messagePassword11 = messageInfo.Rows[0]["link_net_pass"].ToString();

                                    StringBuilder postData = new StringBuilder();
                                    if (supplier.Equals("快易通"))
                                    {
                                        postData.Append("sn=" + messageID + "&pwd=" + EncryptAndDecrypt.GetMd5(messageID + messagePassword) + "&mobile=" + sex + "&content=" + HttpUtility.UrlEncode(txtMessInfo11 + messageSign, Encoding.GetEncoding("gb2312")) + "&ext=&rrid=&stime=");
                                    }
                                    else if (supplier.Equals("三三得玖"))
                                    {
                                        postData.Append("username=" + linkNetDeviceId + ":" + messageID + "&password=" + messagePassword + "&from=001&to=" + sex + "&content=" + HttpUtility.UrlEncode(txtMessInfo11 + messageSign, Encoding.GetEncoding("gb2312")) + "&presendTime=");
                                    }
                                    else
                                    {
                                        postData.Append("id=" + messageID + "&pwd=" + messagePassword11 + "&mobile=" + sex + "&content=" + HttpUtility.UrlEncode(txtMessInfo11 + messageSign, Encoding.GetEncoding("gb2312")));
                                    }

                                    byte[] data = null;

                                    if (supplier.Equals("快易通"))
                                    {
                                        data = Encoding.GetEncoding("gb2312").GetBytes(postData.ToString());
                                    }
                                    else
                                    {
                                        data = Encoding.GetEncoding("GBK").GetBytes(postData.ToString());
                                    }

                                    string sendMessageAdd11 = "";
                                    if (supplier.Equals("吉信通"))
                                    {
                                        //http://service.winic.org:8009/sys_port/gateway/?id=用户名&pwd=接口密码&to=手机号&content=短信内容&time=  定时发送时间
                                        sendMessageAdd11 = "http://service.winic.org:8009/sys_port/gateway/?id=" + HttpUtility.UrlEncode(messageID, Encoding.GetEncoding("gb2312")) + "&pwd=" + HttpUtility.UrlEncode(messagePassword11, Encoding.GetEncoding("gb2312")) + "&to=" + HttpUtility.UrlEncode(sex, Encoding.GetEncoding("gb2312")) + "&content=" + HttpUtility.UrlEncode(txtMessInfo11 + messageSign, Encoding.GetEncoding("gb2312")) + "&time=";
                                    }
                                    else if (supplier.Equals("三三得玖"))
                                    {
                                        // Here the device-code supplier's address is a fixed
                                        // gateway host rather than linkNetRef, unlike the
                                        // low-balance and consumption sections.
                                        sendMessageAdd11 = "http://GATEWAY.IEMS.NET.CN/GsmsHttp?username=" + linkNetDeviceId + ":" + messageID + "&password=" + messagePassword + "&from=001&to=" + sex + "&content=" + HttpUtility.UrlEncode(txtMessInfo11 + messageSign, Encoding.GetEncoding("gb2312")) + "&presendTime=";
                                    }
                                    else if (supplier.Equals("快易通")) //快易通
                                    {
                                        sendMessageAdd11 = "http://sdk2.zucp.net:8060/z_mdsmssend.aspx?";
                                    }
                                    else
                                    {
                                        sendMessageAdd11 = "";
                                    }
                                    try
                                    {
                                        // Same five-second POST as above; failures are swallowed
                                        // and no birthday record is written.
                                        HttpWebRequest conn11 = (HttpWebRequest)WebRequest.Create(sendMessageAdd11);
                                        conn11.Timeout = 5000;
                                        conn11.Method = "POST";
                                        conn11.ContentType = "application/x-www-form-urlencoded";
                                        conn11.ContentLength = data.Length;
                                        Stream writer11 = conn11.GetRequestStream();
                                        writer11.Write(data, 0, data.Length);
                                        writer11.Close();
                                        conn11.GetResponse().Close();
                                        // The year string and the type code "7" form the record
                                        // that GetVipBirthdaySendYear checks. The baby-birthday
                                        // sections use "B" with the same insert method.
                                        bllDataOfSqlServer.InsertNewVipBirthday(cardID, DateTime.Now.Year.ToString(), "7");
                                        // The log row uses the mobile held in sex and the fixed
                                        // birthday label.
                                        bllDataOfSqlServer.InsertLog((txtMessInfo11 + messageSign).ToString(), sex, "会员生日前自动发送", vipBirthdayInfo.Rows[i]["vip_name"].ToString());
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }
                    }
                }

                #endregion

                #region 会员积分满X分，自动发送短信提醒

                // acc_num is "flag/threshold/template" for points reminders. [1] is both the
                // GetObjpoAllList5 argument and the key of the already-sent check.
                DataTable accNumFullInfo = new DataTable();
                string vipAccNumFull = customerSendMessageInfo.Rows[0]["acc_num"].ToString();
                string[] vipAccNumFullType = vipAccNumFull.Split('/');
                if (vipAccNumFullType[0].ToString().Equals("1"))
                {
                    accNumFullInfo = bllDataOfSqlServer.GetObjpoAllList5(Convert.ToInt32(vipAccNumFullType[1]));
                    for (int i = 0; i <= accNumFullInfo.Rows.Count - 1; i++)
                    {
                        string sex = accNumFullInfo.Rows[i]["mobile"].ToString();
                        string cardID = accNumFullInfo.Rows[i]["card_id"].ToString();

                        if (sex.Trim() != "")
                        {
                            // GetVipSendScore looks for an earlier record for this card and
                            // threshold, and zero rows allows the send. Both the check and the
                            // template fill run for every row that has a mobile.
                            DataTable vipAccFullAlreadySend = bllDataOfSqlServer.GetVipSendScore(cardID, Convert.ToInt32(vipAccNumFullType[1]));
                            string txtMessInfo4 = bllDataOfSqlServer.SetParamtes(vipAccNumFullType[2].ToString(), sex, "", cardID, new decimal(0), "");
                            if (vipAccFullAlreadySend.Rows.Count == 0)
                            {
                                string messagePassword4 = messageInfo.Rows[0]["link_net_pass"].ToString();

                                StringBuilder postData = new StringBuilder();
                                if (supplier.Equals("快易通"))
                                {
                                    postData.Append("sn=" + messageID + "&pwd=" + EncryptAndDecrypt.GetMd5(messageID + messagePassword) + "&mobile=" + sex + "&content=" + HttpUtility.UrlEncode(txtMessInfo4 + messageSign, Encoding.GetEncoding("gb2312")) + "&ext=&rrid=&stime=");
                                }
                                else if (supplier.Equals("三三得玖"))
                                {
                                    postData.Append("username=" + linkNetDeviceId + ":" + messageID + "&password=" + messagePassword + "&from=001&to=" + sex + "&content=" + HttpUtility.UrlEncode(txtMessInfo4 + messageSign, Encoding.GetEncoding("gb2312")) + "&presendTime=");
                                }
                                else
                                {
                                    postData.Append("id=" + messageID + "&pwd=" + messagePassword4 + "&mobile=" + sex + "&content=" + HttpUtility.UrlEncode(txtMessInfo4 + messageSign, Encoding.GetEncoding("gb2312")));
                                }

                                byte[] data = null;

                                if (supplier.Equals("快易通"))
                                {
                                    data = Encoding.GetEncoding("gb2312").GetBytes(postData.ToString());

                                }
                                else
                                {
                                    data = Encoding.GetEncoding("GBK").GetBytes(postData.ToString());
                                }

                                string sendMessageAdd4 = "";
                                if (supplier.Equals("吉信通"))
                                {
                                    //http://service.winic.org:8009/sys_port/gateway/?id=用户名&pwd=接口密码&to=手机号&content=短信内容&time=  定时发送时间
                                    sendMessageAdd4 = "http://service.winic.org:8009/sys_port/gateway/?id=" + HttpUtility.UrlEncode(messageID, Encoding.GetEncoding("gb2312")) + "&pwd=" + HttpUtility.UrlEncode(messagePassword4, Encoding.GetEncoding("gb2312")) + "&to=" + HttpUtility.UrlEncode(sex, Encoding.GetEncoding("gb2312")) + "&content=" + HttpUtility.UrlEncode(txtMessInfo4 + messageSign, Encoding.GetEncoding("gb2312")) + "&time=";
                                }
                                else if (supplier.Equals("三三得玖"))
                                {
                                    // Fixed host for the device-code supplier, as in the birthday
                                    // section.
                                    sendMessageAdd4 = "http://GATEWAY.IEMS.NET.CN/GsmsHttp?username=" + linkNetDeviceId + ":" + messageID + "&password=" + messagePassword + "&from=001&to=" + sex + "&content=" + HttpUtility.UrlEncode(txtMessInfo4 + messageSign, Encoding.GetEncoding("gb2312")) + "&presendTime=";
                                }
                                else if (supplier.Equals("快易通")) //快易通
                                {
                                    sendMessageAdd4 = "http://sdk2.zucp.net:8060/z_mdsmssend.aspx?";
                                }
                                else
                                {
                                    sendMessageAdd4 = "";
                                }
                                try
                                {
                                    HttpWebRequest conn4 = (HttpWebRequest)WebRequest.Create(sendMessageAdd4);
                                    conn4.Timeout = 5000;
                                    conn4.Method = "POST";
                                    conn4.ContentType = "application/x-www-form-urlencoded";
                                    conn4.ContentLength = data.Length;
                                    Stream writer4 = conn4.GetRequestStream();
                                    writer4.Write(data, 0, data.Length);
                                    writer4.Close();
                                    conn4.GetResponse().Close();
                                    // The "J" record written here is what GetVipSendScore finds
                                    // later. It shares InsertNewVipScore with the low-balance "D"
                                    // record and differs only in the type code.
                                    bllDataOfSqlServer.InsertNewVipScore(cardID, "J", Convert.ToInt32(vipAccNumFullType[1]));
                                    bllDataOfSqlServer.InsertLog((txtMessInfo4 + messageSign).ToString(), sex, "会员积分满自动发送", accNumFullInfo.Rows[i]["vip_name"].ToString());
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }

                #endregion

                #region 储值卡付款自动发送短信提醒

                // savecard_pay is "flag/template": [1] is the template itself, with no threshold.
                DataTable savePayInfo = new DataTable();
                string savePay = customerSendMessageInfo.Rows[0]["savecard_pay"].ToString();
                string[] savePayType = savePay.Split('/');
                if (savePayType[0].ToString().Equals("1"))
                {
                    // GetCardPay receives the window strings plus allsalehh.
                    savePayInfo = bllDataOfSqlServer.GetCardPay(newStartTime.ToString(), newEndTime.ToString(), allsalehh);
                    for (int i = 0; i < savePayInfo.Rows.Count; i++)
                    {
                        string mobile = savePayInfo.Rows[i]["mobile"].ToString();
                        // flowNo ties the message to this payment. It is read before the mobile
                        // check but used only when a mobile exists.
                        string flowNo = savePayInfo.Rows[i]["flow_no"].ToString();
                        if (mobile.Trim() != "")
                        {
                            string cardID = savePayInfo.Rows[i]["card_id"].ToString();
                            // The payment's flow number is passed so SetParamtes works on this
                            // transaction; the amount argument is zero.
                            string txtMessInfo5 = bllDataOfSqlServer.SetParamtes(savePayType[1].ToString(), mobile, flowNo, cardID, new decimal(0), "");

                            string messagePassword5 = messageInfo.Rows[0]["link_net_pass"].ToString();

                            StringBuilder postData = new StringBuilder();
                            if (supplier.Equals("快易通"))
                            {
                                postData.Append("sn=" + messageID + "&pwd=" + EncryptAndDecrypt.GetMd5(messageID + messagePassword) + "&mobile=" + mobile + "&content=" + HttpUtility.UrlEncode(txtMessInfo5 + messageSign, Encoding.GetEncoding("gb2312")) + "&ext=&rrid=&stime=");
                            }
                            else if (supplier.Equals("三三得玖"))
                            {
                                postData.Append("username=" + linkNetDeviceId + ":" + messageID + "&password=" + messagePassword + "&from=001&to=" + mobile + "&content=" + HttpUtility.UrlEncode(txtMessInfo5 + messageSign, Encoding.GetEncoding("gb2312")) + "&presendTime=");
                            }
                            else
                            {
                                postData.Append("id=" + messageID + "&pwd=" + messagePassword5 + "&mobile=" + mobile + "&content=" + HttpUtility.UrlEncode(txtMessInfo5 + messageSign, Encoding.GetEncoding("gb2312")));
                            }

                            byte[] data = null;

                            if (supplier.Equals("快易通"))
                            {
                                data = Encoding.GetEncoding("gb2312").GetBytes(postData.ToString());
                            }
                            else
                            {
                                data = Encoding.GetEncoding("GBK").GetBytes(postData.ToString());
                            }

                            string sendMessageAdd5 = "";
                            //吉信通
                            if (supplier.Equals("吉信通"))
                            {
                                //http://service.winic.org:8009/sys_port/gateway/?id=用户名&pwd=接口密码&to=手机号&content=短信内容&time=  定时发送时间
                                sendMessageAdd5 = "http://service.winic.org:8009/sys_port/gateway/?id=" + HttpUtility.UrlEncode(messageID, Encoding.GetEncoding("gb2312")) + "&pwd=" + HttpUtility.UrlEncode(messagePassword5, Encoding.GetEncoding("gb2312")) + "&to=" + HttpUtility.UrlEncode(mobile, Encoding.GetEncoding("gb2312")) + "&content=" + HttpUtility.UrlEncode(txtMessInfo5 + messageSign, Encoding.GetEncoding("gb2312")) + "&time=";
                            }
                            else if (supplier.Equals("三三得玖"))
                            {
                                sendMessageAdd5 = "http://GATEWAY.IEMS.NET.CN/GsmsHttp?username=" + linkNetDeviceId + ":" + messageID + "&password=" + messagePassword + "&from=001&to=" + mobile + "&content=" + HttpUtility.UrlEncode(txtMessInfo5 + messageSign, Encoding.GetEncoding("gb2312")) + "&presendTime=";
                            }
                            else if (supplier.Equals("快易通"))        //快易通
                            {
                                sendMessageAdd5 = "http://sdk2.zucp.net:8060/z_mdsmssend.aspx?";
                            }
                            else
                            {
                                sendMessageAdd5 = "";
                            }
                            try
                            {
                                HttpWebRequest conn5 = (HttpWebRequest)WebRequest.Create(sendMessageAdd5);
                                conn5.Timeout = 5000;
                                conn5.Method = "POST";
                                conn5.ContentType = "application/x-www-form-urlencoded";
                                conn5.ContentLength = data.Length;
                                Stream writer5 = conn5.GetRequestStream();
                                writer5.Write(data, 0, data.Length);
                                writer5.Close();
                                conn5.GetResponse().Close();
                                // After a successful post, InsertCardIdScore writes code "5" for
                                // payments; recharges use "4".
                                bllDataOfSqlServer.InsertCardIdScore(cardID, "5");
                                // UpdateStatus2 marks the payment row by card and flow_id. No
                                // check precedes the send, so these writes are the section's only
                                // bookkeeping.
                                bllDataOfSqlServer.UpdateStatus2(savePayInfo.Rows[i]["card_id"].ToString(),
                                    savePayInfo.Rows[i]["flow_id"].ToString());
                                bllDataOfSqlServer.InsertLog((txtMessInfo5 + messageSign).ToString(),
                                    mobile, "储值卡付款自动发送", savePayInfo.Rows[i]["vip_name"].ToString());
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }

                #endregion

                #region 储值卡充值自动发送短信提醒

                // card_save is "flag/template" for recharge notices.
                DataTable saveInfo = new DataTable();
                string save = customerSendMessageInfo.Rows[0]["card_save"].ToString();
                string[] saveType = save.Split('/');
                if (saveType[0].ToString().Equals("1"))
                {
                    // Same window and allsalehh arguments as the payment query.
                    saveInfo = bllDataOfSqlServer.GetCardSave(newStartTime.ToString(), newEndTime.ToString(), allsalehh);
                    for (int i = 0; i < saveInfo.Rows.Count; i++)
                    {
                        string mobile = saveInfo.Rows[i]["mobile"].ToString();
                        string cardID = saveInfo.Rows[i]["card_id"].ToString();
                        string flowNo = saveInfo.Rows[i]["flow_no"].ToString();
                        if (mobile.Trim() != "")
                        {
                            string txtMessInfo6 = bllDataOfSqlServer.SetParamtes(saveType[1].ToString(), mobile, flowNo, cardID, new decimal(0), "");

                            string messagePassword6 = messageInfo.Rows[0]["link_net_pass"].ToString();

                            StringBuilder postData = new StringBuilder();
                            //快易通
                            if (supplier.Equals("快易通"))
                            {
                                postData.Append("sn=" + messageID + "&pwd=" + EncryptAndDecrypt.GetMd5(messageID + messagePassword) + "&mobile=" + mobile + "&content=" + HttpUtility.UrlEncode(txtMessInfo6 + messageSign, Encoding.GetEncoding("gb2312")) + "&ext=&rrid=&stime=");
                            }
                            else if (supplier.Equals("三三得玖"))
                            {
                                postData.Append("username=" + linkNetDeviceId + ":" + messageID + "&password=" + messagePassword + "&from=001&to=" + mobile + "&content=" + HttpUtility.UrlEncode(txtMessInfo6 + messageSign, Encoding.GetEncoding("gb2312")) + "&presendTime=");
                            }
                            else
                            {
                                postData.Append("id=" + messageID + "&pwd=" + messagePassword6 + "&mobile=" + mobile + "&content=" + HttpUtility.UrlEncode(txtMessInfo6 + messageSign, Encoding.GetEncoding("gb2312")));
                            }

                            byte[] data = null;

                            if (supplier.Equals("快易通"))
                            {
                                data = Encoding.GetEncoding("gb2312").GetBytes(postData.ToString());
                            }
                            else
                            {
                                data = Encoding.GetEncoding("GBK").GetBytes(postData.ToString());
                            }

                            string sendMessageAdd6 = "";
                            //吉信通
                            if (supplier.Equals("吉信通"))
                            {
                                //http://service.winic.org:8009/sys_port/gateway/?id=用户名&pwd=接口密码&to=手机号&content=短信内容&time=  定时发送时间
                                sendMessageAdd6 = "http://service.winic.org:8009/sys_port/gateway/?id=" + HttpUtility.UrlEncode(messageID, Encoding.GetEncoding("gb2312")) + "&pwd=" + HttpUtility.UrlEncode(messagePassword6, Encoding.GetEncoding("gb2312")) + "&to=" + HttpUtility.UrlEncode(mobile, Encoding.GetEncoding("gb2312")) + "&content=" + HttpUtility.UrlEncode(txtMessInfo6 + messageSign, Encoding.GetEncoding("gb2312")) + "&time=";
                            }
                            else if (supplier.Equals("三三得玖"))
                            {
                                sendMessageAdd6 = "http://GATEWAY.IEMS.NET.CN/GsmsHttp?username=" + linkNetDeviceId + ":" + messageID + "&password=" + messagePassword + "&from=001&to=" + mobile + "&content=" + HttpUtility.UrlEncode(txtMessInfo6 + messageSign, Encoding.GetEncoding("gb2312")) + "&presendTime=";
                            }
                            else if (supplier.Equals("快易通"))        //快易通
                            {
                                sendMessageAdd6 = "http://sdk2.zucp.net:8060/z_mdsmssend.aspx?";
                            }
                            else
                            {
                                sendMessageAdd6 = "";
                            }
                            try
                            {
                                HttpWebRequest conn6 = (HttpWebRequest)WebRequest.Create(sendMessageAdd6);
                                conn6.Timeout = 5000;
                                conn6.Method = "POST";
                                conn6.ContentType = "application/x-www-form-urlencoded";
                                conn6.ContentLength = data.Length;
                                Stream writer6 = conn6.GetRequestStream();
                                writer6.Write(data, 0, data.Length);
                                writer6.Close();
                                conn6.GetResponse().Close();
                                // Code "4" distinguishes recharge entries from the payment entries
                                // written with "5".
                                bllDataOfSqlServer.InsertCardIdScore(cardID, "4");
                                bllDataOfSqlServer.UpdateStatus2(saveInfo.Rows[i]["card_id"].ToString(),
                                    saveInfo.Rows[i]["flow_id"].ToString());
                                bllDataOfSqlServer.InsertLog((txtMessInfo6 + messageSign).ToString(),
                                    mobile, "储值卡充值自动发送", saveInfo.Rows[i]["vip_name"].ToString());
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                #endregion

                #region 新办会员自动发送短信提醒

                // vip_new is "flag/template".
                DataTable vipNewCardInfo = new DataTable();
                string vipNewCard = customerSendMessageInfo.Rows[0]["vip_new"].ToString();
                string[] vipNewCardType = vipNewCard.Split('/');
                if (vipNewCardType[0].ToString().Equals("1"))
                {
                    // GetVipNewCard takes no arguments here. The second and third branches filter
                    // its rows by oper_date against the send window.
                    vipNewCardInfo = bllDataOfSqlServer.GetVipNewCard();
                    for (int i = 0; i < vipNewCardInfo.Rows.Count; i++)
                    {
                        string mobile = vipNewCardInfo.Rows[i]["mobile"].ToString();
                        string cardID = vipNewCardInfo.Rows[i]["card_id"].ToString();
                        if (mobile.Trim() != "")
                        {
                            string txtMessInfo7 = bllDataOfSqlServer.SetParamtes(vipNewCardType[1].ToString(), mobile, "", cardID, new decimal(0), "");

                            string messagePassword7 = messageInfo.Rows[0]["link_net_pass"].ToString();

                            StringBuilder postData = new StringBuilder();
                            //快易通
                            if (supplier.Equals("快易通"))
                            {
                                postData.Append("sn=" + messageID + "&pwd=" + EncryptAndDecrypt.GetMd5(messageID + messagePassword) + "&mobile=" + mobile + "&content=" + HttpUtility.UrlEncode(txtMessInfo7 + messageSign, Encoding.GetEncoding("gb2312")) + "&ext=&rrid=&stime=");
                            }
                            else if (supplier.Equals("三三得玖"))
                            {
                                postData.Append("username=" + linkNetDeviceId + ":" + messageID + "&password=" + messagePassword + "&from=001&to=" + mobile + "&content=" + HttpUtility.UrlEncode(txtMessInfo7 + messageSign, Encoding.GetEncoding("gb2312")) + "&presendTime=");
                            }
                            else
                            {
                                postData.Append("id=" + messageID + "&pwd=" + messagePassword7 + "&mobile=" + mobile + "&content=" + HttpUtility.UrlEncode(txtMessInfo7 + messageSign, Encoding.GetEncoding("gb2312")));
                            }

                            byte[] data = null;

                            if (supplier.Equals("快易通"))
                            {
                                data = Encoding.GetEncoding("gb2312").GetBytes(postData.ToString());
                            }
                            else
                            {
                                data = Encoding.GetEncoding("GBK").GetBytes(postData.ToString());
                            }

                            string sendMessageAdd7 = "";
                            //吉信通
                            if (supplier.Equals("吉信通"))
                            {
                                //http://service.winic.org:8009/sys_port/gateway/?id=用户名&pwd=接口密码&to=手机号&content=短信内容&time=  定时发送时间
                                sendMessageAdd7 = "http://service.winic.org:8009/sys_port/gateway/?id=" + HttpUtility.UrlEncode(messageID, Encoding.GetEncoding("gb2312")) + "&pwd=" + HttpUtility.UrlEncode(messagePassword7, Encoding.GetEncoding("gb2312")) + "&to=" + HttpUtility.UrlEncode(mobile, Encoding.GetEncoding("gb2312")) + "&content=" + HttpUtility.UrlEncode(txtMessInfo7 + messageSign, Encoding.GetEncoding("gb2312")) + "&time=";
                            }
                            else if (supplier.Equals("三三得玖"))
                            {
                                sendMessageAdd7 = "http://GATEWAY.IEMS.NET.CN/GsmsHttp?username=" + linkNetDeviceId + ":" + messageID + "&password=" + messagePassword + "&from=001&to=" + mobile + "&content=" + HttpUtility.UrlEncode(txtMessInfo7 + messageSign, Encoding.GetEncoding("gb2312")) + "&presendTime=";
                            }
                            else if (supplier.Equals("快易通"))        //快易通
                            {
                                sendMessageAdd7 = "http://sdk2.zucp.net:8060/z_mdsmssend.aspx?";
                            }
                            else
                            {
                                sendMessageAdd7 = "";
                            }
                            try
                            {
                                HttpWebRequest conn7 = (HttpWebRequest)WebRequest.Create(sendMessageAdd7);
                                conn7.Timeout = 5000;
                                conn7.Method = "POST";
                                conn7.ContentType = "application/x-www-form-urlencoded";
                                conn7.ContentLength = data.Length;
                                Stream writer7 = conn7.GetRequestStream();
                                writer7.Write(data, 0, data.Length);
                                writer7.Close();
                                conn7.GetResponse().Close();
                                // New-card rows are marked through UpdateStatus1 with their
                                // flow_id and the sent text, the same call the consumption section
                                // uses.
                                bllDataOfSqlServer.UpdateStatus1(vipNewCardInfo.Rows[i]["card_id"].ToString(),
                                    vipNewCardInfo.Rows[i]["flow_id"].ToString(), txtMessInfo7);
                                bllDataOfSqlServer.InsertLog((txtMessInfo7 + messageSign).ToString(),
                                    mobile, "新办会员自动发送", vipNewCardInfo.Rows[i]["vip_name"].ToString());
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }

                #endregion

                #region 积分兑换自动发送短信提醒

                // vip_giv3 is "flag/template" for points-exchange notices.
                DataTable vipGiv3Info = new DataTable();
                string vipGiv3 = customerSendMessageInfo.Rows[0]["vip_giv3"].ToString();
                string[] vipGiv3Type = vipGiv3.Split('/');
                if (vipGiv3Type[0].ToString().Equals("1"))
                {
                    // GetVipGift takes only allsalehh; the send window is not applied.
                    vipGiv3Info = bllDataOfSqlServer.GetVipGift(allsalehh);
                    for (int i = 0; i < vipGiv3Info.Rows.Count; i++)
                    {
                        string mobile = vipGiv3Info.Rows[i]["mobile"].ToString();
                        string cardID = vipGiv3Info.Rows[i]["card_id"].ToString();
                        if (mobile.Trim() != "")
                        {
                            decimal giv_acc_num = 0;
                            // A missing or non-numeric giv_acc_num leaves the value at 0 instead
                            // of throwing. It is the amount argument of SetParamtes, so "300"
                            // passes 300.
                            decimal.TryParse(vipGiv3Info.Rows[i]["giv_acc_num"].ToString(), out giv_acc_num);//兑换获得积分
                            string txtMessInfo8 = bllDataOfSqlServer.SetParamtes(vipGiv3Type[1].ToString(), mobile, "", cardID, giv_acc_num,"");

                            string messagePassword8 = messageInfo.Rows[0]["link_net_pass"].ToString();

                            StringBuilder postData = new StringBuilder();
                            //快易通
                            if (supplier.Equals("快易通"))
                            {
                                postData.Append("sn=" + messageID + "&pwd=" + EncryptAndDecrypt.GetMd5(messageID + messagePassword) + "&mobile=" + mobile + "&content=" + HttpUtility.UrlEncode(txtMessInfo8 + messageSign, Encoding.GetEncoding("gb2312")) + "&ext=&rrid=&stime=");
                            }
                            else if (supplier.Equals("三三得玖"))
                            {
                                postData.Append("username=" + linkNetDeviceId + ":" + messageID + "&password=" + messagePassword + "&from=001&to=" + mobile + "&content=" + HttpUtility.UrlEncode(txtMessInfo8 + messageSign, Encoding.GetEncoding("gb2312")) + "&presendTime=");
                            }
                            else
                            {
                                postData.Append("id=" + messageID + "&pwd=" + messagePassword8 + "&mobile=" + mobile + "&content=" + HttpUtility.UrlEncode(txtMessInfo8 + messageSign, Encoding.GetEncoding("gb2312")));
                            }

                            byte[] data = null;

                            if (supplier.Equals("快易通"))
                            {
                                data = Encoding.GetEncoding("gb2312").GetBytes(postData.ToString());
                            }
                            else
                            {
                                data = Encoding.GetEncoding("GBK").GetBytes(postData.ToString());
                            }

                            string sendMessageAdd8 = "";
                            //吉信通
                            if (supplier.Equals("吉信通"))
                            {
                                //http://service.winic.org:8009/sys_port/gateway/?id=用户名&pwd=接口密码&to=手机号&content=短信内容&time=  定时发送时间
                                sendMessageAdd8 = "http://service.winic.org:8009/sys_port/gateway/?id=" + HttpUtility.UrlEncode(messageID, Encoding.GetEncoding("gb2312")) + "&pwd=" + HttpUtility.UrlEncode(messagePassword8, Encoding.GetEncoding("gb2312")) + "&to=" + HttpUtility.UrlEncode(mobile, Encoding.GetEncoding("gb2312")) + "&content=" + HttpUtility.UrlEncode(txtMessInfo8 + messageSign, Encoding.GetEncoding("gb2312")) + "&time=";
                            }
                            else if (supplier.Equals("三三得玖"))
                            {
                                sendMessageAdd8 = "http://GATEWAY.IEMS.NET.CN/GsmsHttp?username=" + linkNetDeviceId + ":" + messageID + "&password=" + messagePassword + "&from=001&to=" + mobile + "&content=" + HttpUtility.UrlEncode(txtMessInfo8 + messageSign, Encoding.GetEncoding("gb2312")) + "&presendTime=";
                            }
                            else if (supplier.Equals("快易通"))        //快易通
                            {
                                sendMessageAdd8 = "http://sdk2.zucp.net:8060/z_mdsmssend.aspx?";
                            }
                            else
                            {
                                sendMessageAdd8 = "";
                            }
                            try
                            {
                                HttpWebRequest conn8 = (HttpWebRequest)WebRequest.Create(sendMessageAdd8);
                                conn8.Timeout = 5000;
                                conn8.Method = "POST";
                                conn8.ContentType = "application/x-www-form-urlencoded";
                                conn8.ContentLength = data.Length;
                                Stream writer8 = conn8.GetRequestStream();
                                writer8.Write(data, 0, data.Length);
                                writer8.Close();
                                conn8.GetResponse().Close();
                                // As for new cards, UpdateStatus1 with flow_id and text is this
                                // section's only bookkeeping.
                                bllDataOfSqlServer.UpdateStatus1(vipGiv3Info.Rows[i]["card_id"].ToString(),
                                    vipGiv3Info.Rows[i]["flow_id"].ToString(), txtMessInfo8);
                                bllDataOfSqlServer.InsertLog((txtMessInfo8 + messageSign).ToString(),
                                    mobile, "积分兑换自动发送", vipGiv3Info.Rows[i]["vip_name"].ToString());
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }

                #endregion

                #region 待发送信息处理
                // Pending queue: GetWaitForSendFlow returns texts that are already complete, each
                // row with mobile, mess and flow_id. Unlike the sections above, these go out as a
                // GET with every field in the query, and the reply body decides success.
                DataTable sendSms = new DataTable();
                sendSms = bllDataOfSqlServer.GetWaitForSendFlow();

                foreach (DataRow sms in sendSms.Rows)
                {
                    string sendMsgStr = "";
                    string sendMsgMobile = sms["mobile"].ToString();
                    string sendMsgContent = sms["mess"].ToString();
                    // An unboxing cast, so flow_id must come back as a decimal column; any other
                    // type throws InvalidCastException.
                    decimal sendMsgFlowId = (decimal)sms["flow_id"];

                    // mess is sent as stored; no sign is appended in the queue.
                    if (supplier.Equals("吉信通"))
                    {
                        //http://service.winic.org:8009/sys_port/gateway/?id=用户名&pwd=接口密码&to=手机号&content=短信内容&time=  定时发送时间
                        sendMsgStr = linkNetRef + "id=" + HttpUtility.UrlEncode(messageID, Encoding.GetEncoding("gb2312")) + "&pwd=" + HttpUtility.UrlEncode(messagePassword, Encoding.GetEncoding("gb2312")) + "&to=" + HttpUtility.UrlEncode(sendMsgMobile, Encoding.GetEncoding("gb2312")) + "&content=" + HttpUtility.UrlEncode(sendMsgContent, Encoding.GetEncoding("gb2312")) + "&time=";
                    }
                    else if (supplier.Equals("三三得玖"))
                    {
                        // Same linkNetRef-prefixed query as the low-balance section builds, now
                        // sent as a GET.
                        sendMsgStr = linkNetRef + "username=" + linkNetDeviceId + ":" + messageID + "&password=" + messagePassword + "&from=001&to=" + sendMsgMobile + "&content=" + HttpUtility.UrlEncode(sendMsgContent, Encoding.GetEncoding("gb2312")) + "&presendTime=";
                    }
                    else if (supplier.Equals("快易通"))        //快易通
                    {
                        // The MD5 supplier's fields go into the query of its fixed address,
                        // matching the POST body used above.
                        sendMsgStr = "http://sdk2.zucp.net:8060/z_mdsmssend.aspx?" + "sn=" + messageID + "&pwd=" + EncryptAndDecrypt.GetMd5(messageID + messagePassword) + "&mobile=" + sendMsgMobile + "&content=" + HttpUtility.UrlEncode(sendMsgContent, Encoding.GetEncoding("gb2312")) + "&ext=&rrid=&stime=";
                    }
                    else
                    {
                        sendMsgStr = "";
                    }

                    try
                    {
                        // GetResponse issues a GET. No Timeout is set here, so the default of 100
                        // seconds applies instead of the five seconds used for the posts.
                        WebRequest request = WebRequest.Create(sendMsgStr);
                        WebResponse response = request.GetResponse();
                        Stream stream = response.GetResponseStream();
                        StreamReader sr = new StreamReader(stream);
                        // The whole reply is read as text; closing the reader also closes the
                        // response stream.
                        string aa = sr.ReadToEnd();
                        sr.Close();
                        // Only the part before the first '/' is inspected: "OK:123/x" gives
                        // "OK:123", "0/5" gives "0".
                        string[] reArry = aa.Split('/');
                        int resultCode = 0;
                        bool isFailed = false;
                        // The device-code supplier reports success as a reply starting with "OK:",
                        // which is mapped to 200 so the flag step below treats all suppliers
                        // alike. The others must reply with an integer first field, such as "1" or
                        // "-2", or the row counts as failed.
                        if (supplier.Equals("三三得玖"))
                        {
                            isFailed = !reArry[0].StartsWith("OK:");
                            if (!isFailed)
                            {
                                resultCode = 200;
                            }
                        }
                        else
                        {
                            isFailed = !int.TryParse(reArry[0], out resultCode);
                        }
                        if (isFailed)
                        {
                            // A failed parse only skips the row; it stays unflagged.
                            continue;
                        }
                        else
                        {
                            if (supplier.Equals("三三得玖"))
                            {
                                if (resultCode == 200)
                                {
                                    // UpdateSendFlag marks this flow_id as sent.
                                    bllDataOfSqlServer.UpdateSendFlag(sendMsgFlowId);
                                }
                            }
                            else if (supplier.Equals("快易通"))
                            {
                                // The MD5 supplier counts only exactly 1 as success; any other
                                // integer leaves the row unflagged.
                                if (resultCode == 1)
                                {
                                    bllDataOfSqlServer.UpdateSendFlag(sendMsgFlowId);
                                }
                            }
                            else
                            {
                                // Every other supplier, including the third one, needs 0: "0" or
                                // "000" flags the row, while "-1" leaves it for a later tick.
                                if (resultCode == 0)
                                {
                                    bllDataOfSqlServer.UpdateSendFlag(sendMsgFlowId);
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                #endregion
            }
            else if (GlobalVar.AppCode == "eshop4")
            {
                // Second branch: AppCode is compared case-sensitively, so only the exact code
                // matches. Sections call sendMessage.SendMessageByJxt instead of building
                // requests. Each section has its own try, so a failing section is logged and the
                // next one still runs. The window is rebuilt onto today as in the first branch.
                DateTime newStartTime = Convert.ToDateTime(startTime);
                DateTime newEndTime = Convert.ToDateTime(timeOut);
                DateTime nowTime = DateTime.Now;
                newStartTime = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, newStartTime.Hour, newStartTime.Minute, newStartTime.Second);
                newEndTime = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, newEndTime.Hour, newEndTime.Minute, newEndTime.Second);
                try
                {
                    #region 会员储值卡金额低于，自动发送短信提醒

                    DataTable vipStoredAmt = new DataTable();
                    string saveLittle = customerSendMessageInfo.Rows[0]["card_little"].ToString();
                    string[] sysType = saveLittle.Split('/');

                    if (sysType[0].ToString().Equals("1"))
                    {
                        // Candidate cards come from the same query as in the first branch.
                        vipStoredAmt = bllDataOfSqlServer.GetVipSaveScore(Convert.ToInt32(sysType[0]));

                        for (int i = 0; i <= vipStoredAmt.Rows.Count - 1; i++)
                        {
                            decimal accurateStoredCardAmount = Convert.ToDecimal(EncryptAndDecrypt.Decrypt(vipStoredAmt.Rows[i]["residual_amt"].ToString()));

                            // Same reduction as in the first branch: rounding to an integer, then
                            // integer division by 10000, so 49999 becomes 4.
                            int storedCardAmount = Convert.ToInt32(accurateStoredCardAmount) / 10000;
                            if (storedCardAmount < Convert.ToInt32(sysType[1]))
                            {
                                string mobile = vipStoredAmt.Rows[i]["mobile"].ToString();
                                string cardID = vipStoredAmt.Rows[i]["card_id"].ToString();
                                if (mobile.Trim() != "")
                                {

                                    DataTable sendVipStoredAmtCount = bllDataOfSqlServer.GetVipStoredAmt(cardID, Convert.ToInt32(sysType[1]));
                                    if (sendVipStoredAmtCount.Rows.Count == 0)
                                    {
                                        string txtMessInfo1 = bllDataOfSqlServer.SetParamtes(sysType[2].ToString(), mobile, "", cardID,new decimal(0),"");
                                        try
                                        {
                                            string sendResponse = string.Empty;
                                            // SendType decides what is written. "0" sends and
                                            // records "D". "1" writes only the InsertNewVipScoreWx
                                            // record and sends nothing. "2" matches neither test
                                            // and leaves this card untouched.
                                            if (GlobalVar.SendType == "0")
                                            {
                                                // The boolean result of SendMessageByJxt is not read
                                                // and sendResponse is discarded. The record and log
                                                // therefore follow whenever the call returns without
                                                // throwing.
                                                sendMessage.SendMessageByJxt(txtMessInfo1, mobile, out sendResponse);
                                                bllDataOfSqlServer.InsertNewVipScore(cardID, "D", Convert.ToInt32(sysType[1]));
                                                // This InsertLog overload also takes the card id,
                                                // which the first branch's calls do not pass.
                                                bllDataOfSqlServer.InsertLog((txtMessInfo1 + messageSign).ToString(), mobile, "储值卡余额提醒自动发送", vipStoredAmt.Rows[i]["vip_name"].ToString(), cardID);
                                            }
                                            else if (GlobalVar.SendType == "1")
                                            {
                                                bllDataOfSqlServer.InsertNewVipScoreWx(cardID, "D", Convert.ToInt32(sysType[1]));
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // The error is logged with the section name. Start
                                            // re-enables the timer while the loop goes on with the
                                            // next card.
                                            Comm.ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信给运营商时报错" + ex.Message);
                                            _myTimer.Start();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex0)
                {
                    // The outer catch handles failures outside the per-card try, such as a
                    // non-numeric threshold or a Decrypt/Convert error. These stop the section's
                    // loop, so the remaining cards wait for a later tick. It logs the full
                    // ToString text instead of Message.
                    Comm.ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信报错：" + ex0.ToString());
                    _myTimer.Start();
                }

                #endregion

                #region 会员消费自动发短信提醒

                try
                {
                    DataTable objpoConsumerInfo = new DataTable();
                    string consumerAuto = customerSendMessageInfo.Rows[0]["consumer_auto"].ToString();
                    string[] consumerType = consumerAuto.Split('/');
                    //电商模式判断
                    bool eShopFlag = (customerSendMessageInfo.Rows[0]["vip_sale_single"].ToString() == "1");
                    // Consumption reminders here run only for SendType "0"; for "1" and "2" the
                    // section does nothing, not even a Wx record.
                    if (consumerType[0].ToString().Equals("1") && GlobalVar.SendType == "0")
                    {
                        // This query variant also takes allsalehh, unlike GetObjpoAllList4 in the
                        // first branch.
                        objpoConsumerInfo = bllDataOfSqlServer.GetObjpoAllListiShop4(Convert.ToInt32(consumerType[1]), newStartTime.ToString(), newEndTime.ToString(), allsalehh);

                        for (int i = 0; i < objpoConsumerInfo.Rows.Count; i++)
                        {
                            string mobile = objpoConsumerInfo.Rows[i]["mobile"].ToString();
                            if (mobile.Trim() != "")
                            {
                                string flowNo = objpoConsumerInfo.Rows[i]["flow_no"].ToString();
                                string cardID = objpoConsumerInfo.Rows[i]["card_id"].ToString();

                                string txtMessInfo2 = bllDataOfSqlServer.SetParamtes(consumerType[2].ToString(), mobile, flowNo, cardID,new decimal(0),"");
                                try
                                {
                                    string sendResponse = string.Empty;
                                    // As with the balance reminder, the send result is ignored,
                                    // and both status updates follow any call that does not throw.
                                    sendMessage.SendMessageByJxt(txtMessInfo2, mobile, out sendResponse);
                                    if (eShopFlag)
                                    {
                                        bllDataOfSqlServer.Eshop5UpdateStatus2(objpoConsumerInfo.Rows[i]["card_id"].ToString(),
                                            objpoConsumerInfo.Rows[i]["flow_no"].ToString());
                                    }
                                    // UpdateStatus1 keeps the unsigned text against card and
                                    // flow_id; the log below stores it with the sign.
                                    bllDataOfSqlServer.UpdateStatus1(objpoConsumerInfo.Rows[i]["card_id"].ToString(),
                                        objpoConsumerInfo.Rows[i]["flow_id"].ToString(), txtMessInfo2);
                                    bllDataOfSqlServer.InsertLog((txtMessInfo2 + messageSign).ToString(),
                                        mobile, "会员消费满自动发送", objpoConsumerInfo.Rows[i]["vip_name"].ToString(), objpoConsumerInfo.Rows[i]["card_id"].ToString());
                                }
                                catch (Exception ex)
                                {
                                    Comm.ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信给运营商时报错" + ex.Message);
                                    _myTimer.Start();
                                }
                            }
                        }
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信报错：" + ex0.Message);
                    _myTimer.Start();
                }

                #endregion

                #region 会员生日前X天，自动发送短信提醒

                try
                {
                    DataTable vipBirthdayInfo = new DataTable();
                    string vipBirthday = customerSendMessageInfo.Rows[0]["vip"].ToString();
                    string[] vipBirthdayType = vipBirthday.Split('/');
                    if (vipBirthdayType[0].ToString().Equals("1"))
                    {
                        string timeStart = customerSendMessageInfo.Rows[0]["time_Start"].ToString();
                        string TimeEnd = customerSendMessageInfo.Rows[0]["time_end"].ToString();
                        DateTime timeStart1 = Convert.ToDateTime(timeStart);
                        DateTime TimeEnd1 = Convert.ToDateTime(TimeEnd);
                        DateTime TimeNow = DateTime.Now;
                        // Same strict time_Start/time_end gate as in the first branch.
                        if (DateTime.Compare(timeStart1, TimeNow) < 0 && DateTime.Compare(TimeEnd1, TimeNow) > 0)
                        {
                            vipBirthdayInfo = bllDataOfSqlServer.GetObjpoAllList2(Convert.ToInt32(vipBirthdayType[1]));
                            for (int i = 0; i <= vipBirthdayInfo.Rows.Count - 1; i++)
                            {
                                string sex = vipBirthdayInfo.Rows[i]["mobile"].ToString();
                                string cardID = vipBirthdayInfo.Rows[i]["card_id"].ToString();
                                if (sex.Trim() != "")
                                {
                                    string txtMessInfo11 = bllDataOfSqlServer.SetParamtes(vipBirthdayType[2].ToString(), sex, "", cardID,new decimal(0),"");
                                    // The per-year check comes after the template fill, so
                                    // SetParamtes runs even for members already sent to this year.
                                    if (bllDataOfSqlServer.GetVipBirthdaySendYear(cardID, Convert.ToString(DateTime.Now.Year).Trim()))
                                    {
                                        try
                                        {
                                            string sendResponse = string.Empty;
                                            // Only "0" sends. "1" writes the Wx year record
                                            // without sending, and "2" does neither.
                                            if (GlobalVar.SendType == "0")
                                            {
                                                sendMessage.SendMessageByJxt(txtMessInfo11, sex, out sendResponse);
                                                bllDataOfSqlServer.InsertNewVipBirthday(cardID, DateTime.Now.Year.ToString(), "7");
                                                bllDataOfSqlServer.InsertLog((txtMessInfo11 + messageSign).ToString(), sex, "会员生日前自动发送", vipBirthdayInfo.Rows[i]["vip_name"].ToString(), cardID);
                                            }
                                            else if (GlobalVar.SendType == "1")
                                            {
                                                bllDataOfSqlServer.InsertNewVipBirthdayWx(cardID, DateTime.Now.Year.ToString(), "7");
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Comm.ErrorLog.WriteErrorLog("发送【会员生日前X天】短信给运营商时报错" + ex.Message);
                                            _myTimer.Start();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【会员生日前X天】短信报错：" + ex0.Message);
                    _myTimer.Start();
                }

                #endregion

                #region 宝宝生日前X天，自动发送短信提醒

                try
                {
                    DataTable vipBabyBirthdayInfo = new DataTable();
                    string vipBabyBirthday = customerSendMessageInfo.Rows[0]["vipbabybirthday"].ToString();
                    string[] vipBabyBirthdayType = vipBabyBirthday.Split('/');
                    // vipbabybirthday uses the same layout and the same time_Start/time_end gate
                    // as the member birthday; the rows come from GetObjpoAllListBabyBirthday.
                    if (vipBabyBirthdayType[0].ToString().Equals("1"))
                    {
                        string timeStart = customerSendMessageInfo.Rows[0]["time_Start"].ToString();
                        string TimeEnd = customerSendMessageInfo.Rows[0]["time_end"].ToString();
                        DateTime timeStart1 = Convert.ToDateTime(timeStart);
                        DateTime TimeEnd1 = Convert.ToDateTime(TimeEnd);
                        DateTime TimeNow = DateTime.Now;
                        if (DateTime.Compare(timeStart1, TimeNow) < 0 && DateTime.Compare(TimeEnd1, TimeNow) > 0)
                        {
                            vipBabyBirthdayInfo = bllDataOfSqlServer.GetObjpoAllListBabyBirthday(Convert.ToInt32(vipBabyBirthdayType[1]));
                            for (int i = 0; i <= vipBabyBirthdayInfo.Rows.Count - 1; i++)
                            {
                                string sex = vipBabyBirthdayInfo.Rows[i]["mobile"].ToString();
                                string cardID = vipBabyBirthdayInfo.Rows[i]["card_id"].ToString();
                                if (sex.Trim() != "")
                                {
                                    string txtMessInfo112 = bllDataOfSqlServer.SetParamtes(vipBabyBirthdayType[2].ToString(), sex, "", cardID, new decimal(0), "");
                                    // For babies the per-year check is GetBabyBirthdaySendYear,
                                    // paired with the "B" records below instead of "7".
                                    if (bllDataOfSqlServer.GetBabyBirthdaySendYear(cardID, Convert.ToString(DateTime.Now.Year).Trim())) //循环人的宝宝生日
                                    {
                                        try
                                        {
                                            string sendResponse = string.Empty;
                                            if (GlobalVar.SendType == "0")
                                            {
                                                sendMessage.SendMessageByJxt(txtMessInfo112, sex, out sendResponse);
                                                bllDataOfSqlServer.InsertNewVipBirthday(cardID, DateTime.Now.Year.ToString(), "B");
                                                // Logged through the shorter InsertLog overload,
                                                // without the card id.
                                                bllDataOfSqlServer.InsertLog((txtMessInfo112 + messageSign).ToString(), sex, "宝宝生日前自动发送", vipBabyBirthdayInfo.Rows[i]["vip_name"].ToString());
                                            }
                                            else if (GlobalVar.SendType == "1")
                                            {
                                                // The Wx variant of the same yearly record, also
                                                // with code "B".
                                                bllDataOfSqlServer.InsertNewVipBirthdayWx(cardID, DateTime.Now.Year.ToString(), "B");
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Comm.ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信给运营商时报错" + ex.Message);
                                            _myTimer.Start();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信报错：" + ex0.Message);
                    _myTimer.Start();
                }

                #endregion

                #region 会员积分满X分，自动发送短信提醒

                try
                {
                    DataTable accNumFullInfo = new DataTable();
                    string vipAccNumFull = customerSendMessageInfo.Rows[0]["acc_num"].ToString();
                    string[] vipAccNumFullType = vipAccNumFull.Split('/');
                    if (vipAccNumFullType[0].ToString().Equals("1"))
                    {
                        // Points candidates and the already-sent check work as in the first
                        // branch.
                        accNumFullInfo = bllDataOfSqlServer.GetObjpoAllList5(Convert.ToInt32(vipAccNumFullType[1]));
                        for (int i = 0; i <= accNumFullInfo.Rows.Count - 1; i++)
                        {
                            string sex = accNumFullInfo.Rows[i]["mobile"].ToString();
                            string cardID = accNumFullInfo.Rows[i]["card_id"].ToString();

                            if (sex.Trim() != "")
                            {
                                DataTable vipAccFullAlreadySend = bllDataOfSqlServer.GetVipSendScore(cardID, Convert.ToInt32(vipAccNumFullType[1]));
                                string txtMessInfo4 = bllDataOfSqlServer.SetParamtes(vipAccNumFullType[2].ToString(), sex, "", cardID,new decimal(0), "");
                                if (vipAccFullAlreadySend.Rows.Count == 0)
                                {
                                    try
                                    {
                                        string sendResponse = string.Empty;
                                        // Only "0" sends and writes the "J" record. "1" records
                                        // via InsertNewVipScoreWx without sending, and "2" does
                                        // neither.
                                        if (GlobalVar.SendType == "0")
                                        {
                                            sendMessage.SendMessageByJxt(txtMessInfo4, sex, out sendResponse);
                                            bllDataOfSqlServer.InsertNewVipScore(cardID, "J", Convert.ToInt32(vipAccNumFullType[1]));
                                            bllDataOfSqlServer.InsertLog((txtMessInfo4 + messageSign).ToString(), sex, "会员积分满自动发送", accNumFullInfo.Rows[i]["vip_name"].ToString(), cardID);
                                        }
                                        else if (GlobalVar.SendType == "1")
                                        {
                                            bllDataOfSqlServer.InsertNewVipScoreWx(cardID, "J", Convert.ToInt32(vipAccNumFullType[1]));
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // The log line includes the filled text and the mobile, so
                                        // a failing recipient can be found.
                                        Comm.ErrorLog.WriteErrorLog("发送【会员积分满X分】短信给运营商时报错，短信地址内容为：" + txtMessInfo4 + ",手机号：" + sex + ex.Message);
                                        _myTimer.Start();
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【会员积分满X分】短信报错：" + ex0.Message);
                    _myTimer.Start();
                }

                #endregion
                #region 冲减积分过期短信提醒
                try
                {
                    //发送冲减积分过期短信
                    DataTable vipReducedIntegral = new DataTable();
                    string vipUsePointRemind = customerSendMessageInfo.Rows[0]["remainderIntegral"].ToString();
                    string[] vipReducedIntegralType = vipUsePointRemind.Split('/');
                    // remainderIntegral: [1] is passed to GetRemainderIntegral and [2] is the
                    // template.
                    if (vipReducedIntegralType[0].Equals("1"))
                    {
                        vipReducedIntegral = bllDataOfSqlServer.GetRemainderIntegral(Convert.ToInt32(vipReducedIntegralType[1]));
                        for (int i = 0; i <= vipReducedIntegral.Rows.Count - 1; i++)
                        {
                            string sex = vipReducedIntegral.Rows[i]["mobile"].ToString();
                            string cardID = vipReducedIntegral.Rows[i]["card_id"].ToString();

                            if (sex.Trim() != "")
                            {
                                // IsSendRemainderIntegralMessage takes each row's own
                                // RemainderIntegral value, not the setting. The same value goes
                                // into the "R" record after sending, and the column must convert
                                // to an integer.
                                bool vipUsePointAlreadySend = bllDataOfSqlServer.IsSendRemainderIntegralMessage(cardID, Convert.ToInt32(vipReducedIntegral.Rows[i]["RemainderIntegral"]));
                                string txtMessInfo9 = bllDataOfSqlServer.SetParamtes(vipReducedIntegralType[2].ToString(), sex, "", cardID,new decimal(0),"");
                                if (!vipUsePointAlreadySend)
                                {
                                    try
                                    {
                                        string sendResponse = string.Empty;
                                        // Here both "0" and "2" send. No Wx record exists in this
                                        // section, so SendType "1" gets nothing from it.
                                        if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                        {
                                            sendMessage.SendMessageByJxt(txtMessInfo9, sex, out sendResponse);
                                            bllDataOfSqlServer.InsertNewVipScore(cardID, "R", Convert.ToInt32(vipReducedIntegral.Rows[i]["RemainderIntegral"]));
                                            // The logged text has no sign appended, unlike the
                                            // other sections.
                                            bllDataOfSqlServer.InsertLog(txtMessInfo9.ToString(), sex, "会员剩余积分满自动发送", vipReducedIntegral.Rows[i]["vip_name"].ToString(), cardID);
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        // Neither catch in this section restarts the timer;
                                        // failures are only logged.
                                        Comm.ErrorLog.WriteErrorLog("发送【会员剩余积分满X分】短信给运营商时报错：" + ex.Message);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【会员剩余积分满X分】短信报错：" + ex0.Message);
                }
                #endregion

                #region 储值卡付款自动发送短信提醒

                try
                {
                    DataTable savePayInfo = new DataTable();
                    string savePay = customerSendMessageInfo.Rows[0]["savecard_pay"].ToString();
                    string[] savePayType = savePay.Split('/');
                    // Stored-card payment reminders run only for SendType "0".
                    if (savePayType[0].ToString().Equals("1") && GlobalVar.SendType == "0")
                    {
                        savePayInfo = bllDataOfSqlServer.GetCardPay(newStartTime.ToString(), newEndTime.ToString(), allsalehh);
                        for (int i = 0; i < savePayInfo.Rows.Count; i++)
                        {
                            string mobile = savePayInfo.Rows[i]["mobile"].ToString();
                            string flowNo = savePayInfo.Rows[i]["flow_no"].ToString();
                            if (mobile.Trim() != "")
                            {
                                string cardID = savePayInfo.Rows[i]["card_id"].ToString();
                                string txtMessInfo5 = bllDataOfSqlServer.SetParamtes(savePayType[1].ToString(), mobile, flowNo, cardID,new decimal(0),"");
                                try
                                {
                                    string sendResponse = string.Empty;
                                    sendMessage.SendMessageByJxt(txtMessInfo5, mobile, out sendResponse);
                                    // Same "5" entry and UpdateStatus2 as in the first branch,
                                    // written whenever the send call returns.
                                    bllDataOfSqlServer.InsertCardIdScore(cardID, "5");
                                    bllDataOfSqlServer.UpdateStatus2(savePayInfo.Rows[i]["card_id"].ToString(),
                                        savePayInfo.Rows[i]["flow_id"].ToString());
                                    bllDataOfSqlServer.InsertLog((txtMessInfo5 + messageSign).ToString(),
                                        mobile, "储值卡付款自动发送", savePayInfo.Rows[i]["vip_name"].ToString(), savePayInfo.Rows[i]["card_id"].ToString());
                                }
                                catch (Exception ex)
                                {
                                    Comm.ErrorLog.WriteErrorLog("发送【储值卡消费】短信给运营商时报错，短信地址内容为：" + txtMessInfo5 + ",手机号：" + mobile + ex.Message);
                                    _myTimer.Start();
                                }
                            }
                        }
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【储值卡消费】短信报错：" + ex0.Message);
                    _myTimer.Start();
                }

                #endregion

                #region 储值卡充值自动发送短信提醒

                try
                {
                    DataTable saveInfo = new DataTable();
                    string save = customerSendMessageInfo.Rows[0]["card_save"].ToString();
                    string[] saveType = save.Split('/');
                    // Recharge reminders also run only for SendType "0".
                    if (saveType[0].ToString().Equals("1") && GlobalVar.SendType == "0")
                    {
                        saveInfo = bllDataOfSqlServer.GetCardSave(newStartTime.ToString(), newEndTime.ToString(), allsalehh);
                        for (int i = 0; i < saveInfo.Rows.Count; i++)
                        {
                            string mobile = saveInfo.Rows[i]["mobile"].ToString();
                            string cardID = saveInfo.Rows[i]["card_id"].ToString();
                            string flowNo = saveInfo.Rows[i]["flow_no"].ToString();
                            if (mobile.Trim() != "")
                            {
                                string txtMessInfo6 = bllDataOfSqlServer.SetParamtes(saveType[1].ToString(), mobile, flowNo, cardID,new decimal(0),"");
                                try
                                {
                                    string sendResponse = string.Empty;
                                    sendMessage.SendMessageByJxt(txtMessInfo6, mobile, out sendResponse);
                                    // "4" marks the recharge entry, as in the first branch.
                                    bllDataOfSqlServer.InsertCardIdScore(cardID, "4");
                                    bllDataOfSqlServer.UpdateStatus2(saveInfo.Rows[i]["card_id"].ToString(),
                                        saveInfo.Rows[i]["flow_id"].ToString());
                                    bllDataOfSqlServer.InsertLog((txtMessInfo6 + messageSign).ToString(),
                                        mobile, "储值卡充值自动发送", saveInfo.Rows[i]["vip_name"].ToString(), saveInfo.Rows[i]["card_id"].ToString());
                                }
                                catch (Exception ex)
                                {
                                    Comm.ErrorLog.WriteErrorLog("发送【储值卡充值】短信给运营商时报错" + ex.Message);
                                    _myTimer.Start();
                                }
                            }
                        }
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【储值卡充值】短信报错：" + ex0.Message);
                    _myTimer.Start();
                }

                #endregion

                #region 新办会员自动发送短信提醒

                try
                {
                    DataTable vipNewCardInfo = new DataTable();
                    string vipNewCard = customerSendMessageInfo.Rows[0]["vip_new"].ToString();
                    string[] vipNewCardType = vipNewCard.Split('/');
                    // New-card notices run only for SendType "0".
                    if (vipNewCardType[0].ToString().Equals("1") && GlobalVar.SendType == "0")
                    {
                        vipNewCardInfo = bllDataOfSqlServer.GetVipNewCard();
                        for (int i = 0; i < vipNewCardInfo.Rows.Count; i++)
                        {
                            // oper_date must convert to a DateTime. A DBNull value makes
                            // Convert.ToDateTime throw, which ends the whole section through the
                            // outer catch.
                            DateTime operDate = Convert.ToDateTime(vipNewCardInfo.Rows[i]["oper_date"]); //发卡日期
                            // Cards issued outside today's send window are skipped; the bounds are
                            // inclusive. With 08:00–21:00, a card issued at 07:30 today is passed
                            // over, while one issued at exactly 08:00 is sent.
                            if (operDate < newStartTime || operDate > newEndTime) continue;
                            string mobile = vipNewCardInfo.Rows[i]["mobile"].ToString();
                            string cardID = vipNewCardInfo.Rows[i]["card_id"].ToString();
                            if (mobile.Trim() != "")
                            {
                                string txtMessInfo7 = bllDataOfSqlServer.SetParamtes(vipNewCardType[1].ToString(), mobile, "", cardID,new decimal(0),"");
                                try
                                {
                                    string sendResponse = string.Empty;
                                    sendMessage.SendMessageByJxt(txtMessInfo7, mobile, out sendResponse);
                                    bllDataOfSqlServer.UpdateStatus1(vipNewCardInfo.Rows[i]["card_id"].ToString(),
                                        vipNewCardInfo.Rows[i]["flow_id"].ToString(), txtMessInfo7);
                                    bllDataOfSqlServer.InsertLog((txtMessInfo7 + messageSign).ToString(),
                                        mobile, "新办会员自动发送", vipNewCardInfo.Rows[i]["vip_name"].ToString(), vipNewCardInfo.Rows[i]["card_id"].ToString());
                                }
                                catch (Exception ex)
                                {
                                    Comm.ErrorLog.WriteErrorLog("发送【会员新发卡】短信给运营商时报错" + ex.Message);
                                    _myTimer.Start();
                                }
                            }
                        }
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【会员新发卡】短信报错：" + ex0.Message);
                    _myTimer.Start();
                }

                #endregion

                #region 积分兑换自动发送短信提醒

                DataTable vipGiv3Info = new DataTable();
                string vipGiv3 = customerSendMessageInfo.Rows[0]["vip_giv3"].ToString();
                string[] vipGiv3Type = vipGiv3.Split('/');
                // Points-exchange notices here have no outer try and no SendType test, so they go
                // out for every SendType.
                if (vipGiv3Type[0].ToString().Equals("1"))
                {
                    vipGiv3Info = bllDataOfSqlServer.GetVipGift(allsalehh);
                    for (int i = 0; i < vipGiv3Info.Rows.Count; i++)
                    {
                        string mobile = vipGiv3Info.Rows[i]["mobile"].ToString();
                        string cardID = vipGiv3Info.Rows[i]["card_id"].ToString();
                        if (mobile.Trim() != "")
                        {
                            decimal giv_acc_num = 0;
                            decimal.TryParse(vipGiv3Info.Rows[i]["giv_acc_num"].ToString(), out giv_acc_num);//兑换获得积分
                            // giv_acc_num is parsed as in the first branch, falling back to 0.
                            string txtMessInfo8 = bllDataOfSqlServer.SetParamtes(vipGiv3Type[1].ToString(), mobile, "", cardID, giv_acc_num,"");
                            try
                            {
                                string sendResponse = string.Empty;
                                sendMessage.SendMessageByJxt(txtMessInfo8, mobile, out sendResponse);
                                // The status update follows any send call that does not throw.
                                bllDataOfSqlServer.UpdateStatus1(vipGiv3Info.Rows[i]["card_id"].ToString(),
                                    vipGiv3Info.Rows[i]["flow_id"].ToString(), txtMessInfo8);
                                bllDataOfSqlServer.InsertLog((txtMessInfo8 + messageSign).ToString(),
                                    mobile, "积分兑换自动发送", vipGiv3Info.Rows[i]["vip_name"].ToString());
                            }
                            catch (Exception ex)
                            {
                                Comm.ErrorLog.WriteErrorLog("冲减积分通知错误：" + ex.ToString());
                            }
                        }
                    }
                }

                #endregion

                #region 赠送礼券后自动发送短信提醒

                DataTable vipGiftGrantInfo = new DataTable();
                // gift_grant is "flag/template".
                string Giftgrant = customerSendMessageInfo.Rows[0]["gift_grant"].ToString();
                string[] GiftgrantType = Giftgrant.Split('/');
                if (GiftgrantType[0].ToString().Equals("1"))
                {
                    // GetGiftBrantDataList takes allsalehh; a null result is treated as no rows.
                    vipGiftGrantInfo = bllDataOfSqlServer.GetGiftBrantDataList(allsalehh);
                    if (vipGiftGrantInfo != null)
                    {
                        foreach (DataRow gg in vipGiftGrantInfo.Rows)
                        {
                            string mobile = gg["mobile"].ToString();
                            string cardID = gg["card_id"].ToString();
                            string CertNo = gg["giftcert_no"].ToString();
                            // The template is filled for every row before GetGiftGrantFromMess
                            // decides whether this certificate still needs a message.
                            string txtMessInfo = bllDataOfSqlServer.SetParamtes(GiftgrantType[1].ToString(), mobile, "", cardID,new decimal(0),"");
                            string giftKind = gg["gift_kind"].ToString();
                            // GetGiftGrantFromMess(card, certificate number) gates the send.
                            // InsertNewGiftGrant below records card, certificate and amount after
                            // a send.
                            if (bllDataOfSqlServer.GetGiftGrantFromMess(cardID, CertNo))
                            {
                                // The #gift_* tokens are replaced after SetParamtes, from this
                                // row's columns. Dates print as yyyy-MM-dd, so a begin_date at any
                                // time of day shows only the day.
                                if (txtMessInfo.Contains("#giftcert_no"))
                                {
                                    txtMessInfo = txtMessInfo.Replace("#giftcert_no", gg["giftcert_no"].ToString());
                                }
                                if (txtMessInfo.Contains("#gift_money"))
                                {
                                    txtMessInfo = txtMessInfo.Replace("#gift_money", gg["gift_money"].ToString());
                                }
                                if (txtMessInfo.Contains("#gift_begin_date"))
                                {
                                    txtMessInfo = txtMessInfo.Replace("#gift_begin_date", Convert.ToDateTime(gg["begin_date"]).ToString("yyyy-MM-dd"));
                                }
                                if (txtMessInfo.Contains("#gift_end_date"))
                                {
                                    txtMessInfo = txtMessInfo.Replace("#gift_end_date", Convert.ToDateTime(gg["end_date"]).ToString("yyyy-MM-dd"));
                                }
                                try
                                {

                                    string sendResponse = string.Empty;

                                    // "0" sends and records. "1" records the Wx entry only for
                                    // gift_kind "0". "2" does nothing here.
                                    if (GlobalVar.SendType == "0")
                                    {
                                        sendMessage.SendMessageByJxt(txtMessInfo, mobile, out sendResponse);
                                        bllDataOfSqlServer.InsertNewGiftGrant(cardID, gg["giftcert_no"].ToString(), gg["gift_money"].ToString());
                                        bllDataOfSqlServer.InsertLog((txtMessInfo + messageSign).ToString(), mobile,
                                          "赠送礼券后自动发送",gg["vip_name"].ToString(),cardID);
                                    }
                                    else if (GlobalVar.SendType == "1" && giftKind == "0")
                                    {
                                        bllDataOfSqlServer.InsertNewGiftGrantWX(cardID, gg["giftcert_no"].ToString(), gg["gift_money"].ToString());
                                    }

                                }
                                catch (Exception ex)
                                {
                                    Comm.ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错" + ex.Message);
                                    _myTimer.Start();
                                }
                            }
                        }
                    }
                }

                #endregion

                #region 待发送信息处理
                try
                {
                    // Pending queue for this branch: only SendType "0", and each text is sent
                    // through SendMessageByJxt.
                    if (GlobalVar.SendType == "0")
                    {
                        DataTable sendSms = new DataTable();
                        sendSms = bllDataOfSqlServer.GetWaitForSendFlow();

                        foreach (DataRow sms in sendSms.Rows)
                        {
                            string sendMsgStr = "";
                            string sendMsgMobile = sms["mobile"].ToString();
                            string sendMsgContent = sms["mess"].ToString();
                            // Same unboxing cast as in the first branch; flow_id must be decimal.
                            decimal sendMsgFlowId = (decimal)sms["flow_id"];

                            try
                            {
                                string sendResponse = string.Empty;
                                // Here the return value counts: false leaves the flow row
                                // unflagged for a later tick, and sendResponse is not logged.
                                if (sendMessage.SendMessageByJxt(sendMsgContent, sendMsgMobile, out sendResponse))
                                {
                                    bllDataOfSqlServer.UpdateSendFlag(sendMsgFlowId);
                                }
                            }
                            catch (Exception ex)
                            {
                                Comm.ErrorLog.WriteErrorLog("发送【待发送短信】给运营商时报错，短信地址【" + sendMsgStr + "】：" + ex.Message);
                                _myTimer.Start();
                            }
                        }
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【待发送短信】短信报错：" + ex0.Message);
                    _myTimer.Start();
                }
                #endregion
            }
            else if (GlobalVar.AppCode == Model.ProductInfo.ehopYYT6_DB_Name)
            {
                // Third branch, for the code in ProductInfo.ehopYYT6_DB_Name, compared
                // case-sensitively. It mixes inline sections with calls into sendMesageService,
                // and the window is rebuilt onto today as before.
                DateTime newStartTime = Convert.ToDateTime(startTime);
                DateTime newEndTime = Convert.ToDateTime(timeOut);
                DateTime nowTime = DateTime.Now;
                newStartTime = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, newStartTime.Hour, newStartTime.Minute, newStartTime.Second);
                newEndTime = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, newEndTime.Hour, newEndTime.Minute, newEndTime.Second);
                // isFail is passed by ref to each sendMesageService call. It is checked once,
                // after the bonus-points section, where true restarts the timer.
                bool isFail = false;
                #region 会员储值卡金额低于，自动发送短信提醒
                try
                {
                    DataTable vipStoredAmt = new DataTable();
                    string saveLittle = customerSendMessageInfo.Rows[0]["card_little"].ToString();
                    string[] sysType = saveLittle.Split('/');

                    if (sysType[0].ToString().Equals("1"))
                    {
                        // Same low-balance candidates, reduction and already-sent check as in the
                        // second branch.
                        vipStoredAmt = bllDataOfSqlServer.GetVipSaveScore(Convert.ToInt32(sysType[0]));

                        for (int i = 0; i <= vipStoredAmt.Rows.Count - 1; i++)
                        {
                            decimal accurateStoredCardAmount = Convert.ToDecimal(EncryptAndDecrypt.Decrypt(vipStoredAmt.Rows[i]["residual_amt"].ToString()));

                            int storedCardAmount = Convert.ToInt32(accurateStoredCardAmount) / 10000;
                            if (storedCardAmount < Convert.ToInt32(sysType[1]))
                            {
                                string mobile = vipStoredAmt.Rows[i]["mobile"].ToString();
                                string cardID = vipStoredAmt.Rows[i]["card_id"].ToString();
                                if (mobile.Trim() != "")
                                {

                                    DataTable sendVipStoredAmtCount = bllDataOfSqlServer.GetVipStoredAmt(cardID, Convert.ToInt32(sysType[1]));
                                    if (sendVipStoredAmtCount.Rows.Count == 0)
                                    {
                                        string txtMessInfo1 = bllDataOfSqlServer.SetParamtes(sysType[2].ToString(), mobile, "", cardID, new decimal(0), "");
                                        try
                                        {
                                            string sendResponse = string.Empty;

                                            // The else-if makes "2" take only the first branch, so
                                            // it sends and records "D" but never writes the Wx
                                            // record; "1" writes only the Wx record.
                                            if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                            {
                                                sendMessage.SendMessageByJxt(txtMessInfo1, mobile, out sendResponse);
                                                bllDataOfSqlServer.InsertNewVipScore(cardID, "D", Convert.ToInt32(sysType[1]));
                                                bllDataOfSqlServer.InsertLog((txtMessInfo1 + messageSign).ToString(), mobile, "储值卡余额提醒自动发送", vipStoredAmt.Rows[i]["vip_name"].ToString(), cardID);
                                            }
                                            else if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                            {
                                                bllDataOfSqlServer.InsertNewVipScoreWx(cardID, "D", Convert.ToInt32(sysType[1]));
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Comm.ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信给运营商时报错" + ex.Message);
                                            _myTimer.Start();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信报错：" + ex0.ToString());
                    _myTimer.Start();
                }

                #endregion

                #region 会员消费自动发短信提醒

                try
                {
                    DataTable objpoConsumerInfo = new DataTable();
                    string consumerAuto = customerSendMessageInfo.Rows[0]["consumer_auto"].ToString();
                    string[] consumerType = consumerAuto.Split('/');
                    //电商模式判断
                    bool eShopFlag = (customerSendMessageInfo.Rows[0]["vip_sale_single"].ToString() == "1");
                    // consumer_auto [1] becomes the amount and [2] the template.
                    if (consumerType[0].ToString().Equals("1"))
                    {
                        int jine = Convert.ToInt32(consumerType[1]);
                        string messtext = consumerType[2].ToString();
                        // The service receives the window, eShopFlag, the sign and isFail, and
                        // does the querying, sending and bookkeeping itself; the leading 1 is
                        // passed the same way to every service call of this kind.
                        sendMesageService.VipConsumeAmtAboveSendMessage(1, jine, messtext, newStartTime, newEndTime, eShopFlag, messageSign, ref isFail);
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信报错：" + ex0.Message);
                    _myTimer.Start();
                }

                #endregion
                #region 会员消费X次,自动发送短信提醒
                try
                {
                    DataTable objpoTimesConsumerInfo = new DataTable();
                    // consumer_jici uses the same layout, with [1] the count handed to
                    // VipTimeConsumeNumAboveSendMessage.
                    string consumerTimes = customerSendMessageInfo.Rows[0]["consumer_jici"].ToString();
                    string[] consumerTimesType = consumerTimes.Split('/');
                    if (consumerTimesType[0].ToString().Equals("1"))
                    {
                        int cishu = Convert.ToInt32(consumerTimesType[1]); //消费次数
                        string messtext = consumerTimesType[2].ToString();
                        sendMesageService.VipTimeConsumeNumAboveSendMessage(1, cishu, messtext, newStartTime, newEndTime, messageSign, ref isFail);
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【会员计次消费X次以上】短信报错：" + ex0.Message);
                    _myTimer.Start();
                }
                #endregion
                #region 寄存服务自动发送短信提醒
                DataTable jcInfo = new DataTable();
                // jc_save is "flag/template" for deposit notices.
                string save = customerSendMessageInfo.Rows[0]["jc_save"].ToString();
                string[] saveType = save.Split('/');
                if (saveType[0].ToString().Equals("1"))
                {
                    // GetCardJcList takes the window and allsalehh.
                    jcInfo = bllDataOfSqlServer.GetCardJcList(newStartTime.ToString(), newEndTime.ToString(), allsalehh);
                    for (int i = 0; i < jcInfo.Rows.Count; i++)
                    {
                        string mobile = jcInfo.Rows[i]["mobile"].ToString();
                        string flowNo = jcInfo.Rows[i]["flow_no"].ToString();
                        if (mobile.Trim() != "")
                        {
                            string cardID = jcInfo.Rows[i]["card_no"].ToString();//参数里不支持会员卡号，这里临时修改为卡号替换一下，reamark里实则是会员卡号
                            string txtMessInfo = bllDataOfSqlServer.SetParamtes(saveType[1].ToString(), mobile, flowNo, cardID, new decimal(0), "");
                            // oper_date is part of the already-notified key, together with card_no
                            // and flow_no.
                            DateTime operDate = Convert.ToDateTime(jcInfo.Rows[i]["oper_date"]);
                            string branchNo = jcInfo.Rows[i]["branch_no"].ToString();
                            if (!string.IsNullOrEmpty(branchNo))
                            {
                                // Keeps the first four characters of branch_no, so "001203"
                                // becomes "0012". The shortened value is stored with the
                                // notification record.
                                branchNo = branchNo.Substring(0, 4);
                            }
                            // The last argument true selects deposit records; the pickup section
                            // passes false to the same check and insert methods.
                            if (bllDataOfSqlServer.GetjcqhGrantFromMess(cardID, flowNo, operDate, true)) //检索【寄存】通知替换后的内容是否已通知
                            {
                                try
                                {
                                    string sendResponse = string.Empty;
                                    // With OnlySendWx set, SendType "2" and IsOpenID true for the
                                    // card, the SMS path is skipped. The Wx insert further down
                                    // still runs.
                                    if (GlobalVar.OnlySendWx && GlobalVar.SendType == "2" && bllDataOfSqlServer.IsOpenID(cardID))
                                    {
                                    }
                                    else if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                    {
                                        // Only a true result records the notification and logs. A
                                        // false result logs sendResponse and leaves no record, so
                                        // the deposit is still unnotified on the next tick.
                                        if (sendMessage.SendMessageByJxt(txtMessInfo, mobile, out sendResponse))
                                        {
                                            // The arguments are card_no, flow_no, the date, the
                                            // shortened branch, the deposit flag true, "1",
                                            // GlobalVar.Send_flag_wx and the sent text.
                                            bllDataOfSqlServer.Eshop5InsertNewjcqhGrant(jcInfo.Rows[i]["card_no"].ToString(),
                                                jcInfo.Rows[i]["flow_no"].ToString(), operDate, branchNo, true, "1", GlobalVar.Send_flag_wx, txtMessInfo);
                                            bllDataOfSqlServer.InsertLog((txtMessInfo + messageSign).ToString(),
                                                mobile, "寄存短信自动发送", jcInfo.Rows[i]["vip_name"].ToString(), jcInfo.Rows[i]["card_id"].ToString());
                                        }
                                        else
                                        {
                                            Comm.ErrorLog.WriteErrorLog("发送【寄存】短信给运营商时报错：" + sendResponse);
                                        }
                                    }
                                    // This runs independently of the SMS result, so with "2" the
                                    // Wx record is written even when the SMS failed or was
                                    // skipped.
                                    if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                    {
                                        bllDataOfSqlServer.Eshop5InsertWXNewjcqhGrant(jcInfo.Rows[i]["card_no"].ToString(),
                                                jcInfo.Rows[i]["flow_no"].ToString(), operDate, branchNo, true, txtMessInfo);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Comm.ErrorLog.WriteErrorLog("发送【寄存】短信给运营商时报错：" + ex.ToString());
                                    _myTimer.Start();
                                }
                            }
                        }
                    }
                }
                #endregion
                #region 取货自动发送短信提醒
                DataTable qhInfo = new DataTable();
                string qh = customerSendMessageInfo.Rows[0]["qh_save"].ToString();
                // qh_save is "flag/template" for pickup notices, queried through GetCardQhList.
                string[] qhType = qh.Split('/');
                if (qhType[0].ToString().Equals("1"))
                {
                    qhInfo = bllDataOfSqlServer.GetCardQhList(newStartTime.ToString(), newEndTime.ToString(), allsalehh);
                    for (int i = 0; i < qhInfo.Rows.Count; i++)
                    {
                        string mobile = qhInfo.Rows[i]["mobile"].ToString();
                        string flowNo = qhInfo.Rows[i]["flow_no"].ToString();
                        if (mobile.Trim() != "")
                        {
                            string cardID = qhInfo.Rows[i]["card_no"].ToString();
                            string tempMessInfo = qhType[1].ToString();
                            // #branch_name is replaced from the row before SetParamtes runs,
                            // unlike the gift tokens, which are replaced afterwards.
                            if (tempMessInfo.Contains("#branch_name")) //#branch_name 柜组名称参数
                            {
                                tempMessInfo = tempMessInfo.Replace("#branch_name", qhInfo.Rows[i]["branch_name"].ToString());
                            }
                            string txtMessInfo = bllDataOfSqlServer.SetParamtes(tempMessInfo, mobile, flowNo, cardID, new decimal(0), "");
                            DateTime operDate = Convert.ToDateTime(qhInfo.Rows[i]["oper_date"]);
                            string branchNo = qhInfo.Rows[i]["branch_no"].ToString();
                            if (!string.IsNullOrEmpty(branchNo))
                            {
                                branchNo = branchNo.Substring(0, 4);
                            }
                            // false selects pickup records for the same check the deposit section
                            // uses.
                            if (bllDataOfSqlServer.GetjcqhGrantFromMess(cardID, flowNo, operDate, false)) //检索【取货】通知替换后的内容是否已通知
                            {
                                try
                                {
                                    string sendResponse = string.Empty;
                                    if (GlobalVar.OnlySendWx && GlobalVar.SendType == "2" && bllDataOfSqlServer.IsOpenID(cardID))
                                    {
                                    }
                                    else if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                    {
                                        if (sendMessage.SendMessageByJxt(txtMessInfo, mobile, out sendResponse))
                                        {
                                            bllDataOfSqlServer.Eshop5InsertNewjcqhGrant(qhInfo.Rows[i]["card_no"].ToString(),
                                                qhInfo.Rows[i]["flow_no"].ToString(), operDate, branchNo, false, "1", GlobalVar.Send_flag_wx, txtMessInfo);
                                            bllDataOfSqlServer.InsertLog((txtMessInfo + messageSign).ToString(),
                                                mobile, "取货短信自动发送", qhInfo.Rows[i]["vip_name"].ToString(), qhInfo.Rows[i]["card_id"].ToString());
                                        }
                                        else
                                        {
                                            Comm.ErrorLog.WriteErrorLog("发送【取货】短信给运营商时报错：" + sendResponse);
                                        }
                                    }
                                    if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                    {
                                        bllDataOfSqlServer.Eshop5InsertWXNewjcqhGrant(qhInfo.Rows[i]["card_no"].ToString(),
                                                qhInfo.Rows[i]["flow_no"].ToString(), operDate, branchNo, false, txtMessInfo);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Comm.ErrorLog.WriteErrorLog("发送【取货】短信给运营商时报错：" + ex.ToString());
                                    _myTimer.Start();
                                }
                            }
                        }
                    }
                }
                #endregion
                #region 退货自动发送短信提醒
                DataTable thInfo = new DataTable();
                string th = customerSendMessageInfo.Rows[0]["th_save"].ToString();
                // th_save is "flag/template" for return notices.
                string[] thType = th.Split('/');
                if (thType[0].ToString().Equals("1"))
                {
                    thInfo = bllDataOfSqlServer.GetCardThList(newStartTime.ToString(), newEndTime.ToString(), allsalehh);
                    for (int i = 0; i < thInfo.Rows.Count; i++)
                    {
                        string mobile = thInfo.Rows[i]["mobile"].ToString();
                        string flowNo = thInfo.Rows[i]["flow_no"].ToString();
                        if (mobile.Trim() != "")
                        {
                            // Return notices use card_id, unlike deposit and pickup, which use
                            // card_no.
                            string cardID = thInfo.Rows[i]["card_id"].ToString();
                            string txtMessInfo = bllDataOfSqlServer.SetParamtes(thType[1].ToString(), mobile, flowNo, cardID, new decimal(0), "");


                            try
                            {
                                string sendResponse = string.Empty;
                                // There is no already-notified check here. Eshop5UpdateStatus10
                                // after a successful send is the only bookkeeping, and its flag
                                // says whether SendType is "2". Under the OnlySendWx condition
                                // nothing is written at all.
                                if (GlobalVar.OnlySendWx && GlobalVar.SendType == "2" && bllDataOfSqlServer.IsOpenID(cardID))
                                {
                                }
                                else if (sendMessage.SendMessageByJxt(txtMessInfo, mobile, out sendResponse))
                                {
                                    bllDataOfSqlServer.Eshop5UpdateStatus10(thInfo.Rows[i]["card_id"].ToString(),
                                      thInfo.Rows[i]["flow_no"].ToString(), GlobalVar.SendType == "2");
                                    bllDataOfSqlServer.InsertLog((txtMessInfo + messageSign).ToString(),
                                        mobile, "退货自动发送", thInfo.Rows[i]["vip_name"].ToString(), thInfo.Rows[i]["card_id"].ToString());
                                }
                                else
                                {
                                    Comm.ErrorLog.WriteErrorLog("发送【退货】短信给运营商时报错：" + sendResponse);
                                }
                            }
                            catch (Exception ex)
                            {
                                Comm.ErrorLog.WriteErrorLog("发送【退货】短信给运营商时报错：" + ex.ToString());
                                _myTimer.Start();
                            }
                        }
                    }
                }
                #endregion
                #region 会员生日前X天，自动发送短信提醒

                try
                {
                    DataTable vipBirthdayInfo = new DataTable();
                    string vipBirthday = customerSendMessageInfo.Rows[0]["vip"].ToString();
                    string[] vipBirthdayType = vipBirthday.Split('/');
                    if (vipBirthdayType[0].ToString().Equals("1"))
                    {
                        string timeStart = customerSendMessageInfo.Rows[0]["time_Start"].ToString();
                        string TimeEnd = customerSendMessageInfo.Rows[0]["time_end"].ToString();
                        DateTime timeStart1 = Convert.ToDateTime(timeStart);
                        DateTime TimeEnd1 = Convert.ToDateTime(TimeEnd);
                        DateTime TimeNow = DateTime.Now;
                        if (DateTime.Compare(timeStart1, TimeNow) < 0 && DateTime.Compare(TimeEnd1, TimeNow) > 0)
                        {
                            vipBirthdayInfo = bllDataOfSqlServer.GetObjpoAllList2(Convert.ToInt32(vipBirthdayType[1]));
                            for (int i = 0; i <= vipBirthdayInfo.Rows.Count - 1; i++)
                            {
                                string sex = vipBirthdayInfo.Rows[i]["mobile"].ToString();
                                string cardID = vipBirthdayInfo.Rows[i]["card_id"].ToString();
                                if (sex.Trim() != "")
                                {
                                    string txtMessInfo11 = bllDataOfSqlServer.SetParamtes(vipBirthdayType[2].ToString(), sex, "", cardID, new decimal(0), "");
                                    if (bllDataOfSqlServer.GetVipBirthdaySendYear(cardID, Convert.ToString(DateTime.Now.Year).Trim()))
                                    {
                                        try
                                        {
                                            string sendResponse = string.Empty;
                                            // As in the second branch: only "0" sends, "1" writes
                                            // the Wx year record, "2" does neither.
                                            if (GlobalVar.SendType == "0")
                                            {
                                                sendMessage.SendMessageByJxt(txtMessInfo11, sex, out sendResponse);
                                                bllDataOfSqlServer.InsertNewVipBirthday(cardID, DateTime.Now.Year.ToString(), "7");
                                                bllDataOfSqlServer.InsertLog((txtMessInfo11 + messageSign).ToString(), sex, "会员生日前自动发送", vipBirthdayInfo.Rows[i]["vip_name"].ToString(), cardID);
                                            }
                                            else if (GlobalVar.SendType == "1")
                                            {
                                                bllDataOfSqlServer.InsertNewVipBirthdayWx(cardID, DateTime.Now.Year.ToString(), "7");
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Comm.ErrorLog.WriteErrorLog("发送【会员生日前X天】短信给运营商时报错" + ex.Message);
                                            _myTimer.Start();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【会员生日前X天】短信报错：" + ex0.Message);
                    _myTimer.Start();
                }

                #endregion
                #region 宝宝生日前X天，自动发送短信提醒

                try
                {
                    DataTable vipBabyBirthdayInfo = new DataTable();
                    string vipBabyBirthday = customerSendMessageInfo.Rows[0]["vipbabybirthday"].ToString();
                    string[] vipBabyBirthdayType = vipBabyBirthday.Split('/');
                    if (vipBabyBirthdayType[0].ToString().Equals("1"))
                    {
                        string timeStart = customerSendMessageInfo.Rows[0]["time_Start"].ToString();
                        string TimeEnd = customerSendMessageInfo.Rows[0]["time_end"].ToString();
                        DateTime timeStart1 = Convert.ToDateTime(timeStart);
                        DateTime TimeEnd1 = Convert.ToDateTime(TimeEnd);
                        DateTime TimeNow = DateTime.Now;
                        if (DateTime.Compare(timeStart1, TimeNow) < 0 && DateTime.Compare(TimeEnd1, TimeNow) > 0)
                        {
                            vipBabyBirthdayInfo = bllDataOfSqlServer.GetObjpoAllListBabyBirthday(Convert.ToInt32(vipBabyBirthdayType[1]));
                            for (int i = 0; i <= vipBabyBirthdayInfo.Rows.Count - 1; i++)
                            {
                                string sex = vipBabyBirthdayInfo.Rows[i]["mobile"].ToString();
                                string cardID = vipBabyBirthdayInfo.Rows[i]["card_id"].ToString();
                                if (sex.Trim() != "")
                                {
                                    string txtMessInfo112 = bllDataOfSqlServer.SetParamtes(vipBabyBirthdayType[2].ToString(), sex, "", cardID, new decimal(0), "");
                                    if (bllDataOfSqlServer.GetBabyBirthdaySendYear(cardID, Convert.ToString(DateTime.Now.Year).Trim())) //循环人的宝宝生日
                                    {
                                        try
                                        {
                                            string sendResponse = string.Empty;
                                            // Here "2" sends through the first branch; the else-if
                                            // keeps "2" from also writing the Wx record.
                                            if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                            {
                                                sendMessage.SendMessageByJxt(txtMessInfo112, sex, out sendResponse);
                                                bllDataOfSqlServer.InsertNewVipBirthday(cardID, DateTime.Now.Year.ToString(), "B");
                                                bllDataOfSqlServer.InsertLog((txtMessInfo112 + messageSign).ToString(), sex, "宝宝生日前自动发送", vipBabyBirthdayInfo.Rows[i]["vip_name"].ToString());
                                            }
                                            else if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                            {
                                                bllDataOfSqlServer.InsertNewVipBirthdayWx(cardID, DateTime.Now.Year.ToString(), "B");
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Comm.ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信给运营商时报错" + ex.Message);
                                            _myTimer.Start();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信报错：" + ex0.Message);
                    _myTimer.Start();
                }

                #endregion

                #region 会员积分满X分，自动发送短信提醒

                try
                {
                    DataTable accNumFullInfo = new DataTable();
                    string vipAccNumFull = customerSendMessageInfo.Rows[0]["acc_num"].ToString();
                    string[] vipAccNumFullType = vipAccNumFull.Split('/');
                    if (vipAccNumFullType[0].ToString().Equals("1"))
                    {
                        accNumFullInfo = bllDataOfSqlServer.GetObjpoAllList5(Convert.ToInt32(vipAccNumFullType[1]));
                        for (int i = 0; i <= accNumFullInfo.Rows.Count - 1; i++)
                        {
                            string sex = accNumFullInfo.Rows[i]["mobile"].ToString();
                            string cardID = accNumFullInfo.Rows[i]["card_id"].ToString();

                            if (sex.Trim() != "")
                            {
                                DataTable vipAccFullAlreadySend = bllDataOfSqlServer.GetVipSendScore(cardID, Convert.ToInt32(vipAccNumFullType[1]));
                                string txtMessInfo4 = bllDataOfSqlServer.SetParamtes(vipAccNumFullType[2].ToString(), sex, "", cardID, new decimal(0), "");
                                if (vipAccFullAlreadySend.Rows.Count == 0)
                                {
                                    try
                                    {
                                        string sendResponse = string.Empty;
                                        // Same pattern: "0" and "2" send and write "J", and only
                                        // "1" writes the Wx record.
                                        if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                        {
                                            sendMessage.SendMessageByJxt(txtMessInfo4, sex, out sendResponse);
                                            bllDataOfSqlServer.InsertNewVipScore(cardID, "J", Convert.ToInt32(vipAccNumFullType[1]));
                                            bllDataOfSqlServer.InsertLog((txtMessInfo4 + messageSign).ToString(), sex, "会员积分满自动发送", accNumFullInfo.Rows[i]["vip_name"].ToString(), cardID);
                                        }
                                        else if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                        {
                                            bllDataOfSqlServer.InsertNewVipScoreWx(cardID, "J", Convert.ToInt32(vipAccNumFullType[1]));
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Comm.ErrorLog.WriteErrorLog("发送【会员积分满X分】短信给运营商时报错，短信地址内容为：" + txtMessInfo4 + ",手机号：" + sex + ex.Message);
                                        _myTimer.Start();
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【会员积分满X分】短信报错：" + ex0.Message);
                    _myTimer.Start();
                }

                #endregion
                #region 冲减积分过期短信提醒
                try
                {
                    //发送冲减积分过期短信
                    DataTable vipReducedIntegral = new DataTable();
                    string vipUsePointRemind = customerSendMessageInfo.Rows[0]["remainderIntegral"].ToString();
                    string[] vipReducedIntegralType = vipUsePointRemind.Split('/');
                    if (vipReducedIntegralType[0].Equals("1"))
                    {
                        vipReducedIntegral = bllDataOfSqlServer.GetRemainderIntegral(Convert.ToInt32(vipReducedIntegralType[1]));
                        for (int i = 0; i <= vipReducedIntegral.Rows.Count - 1; i++)
                        {
                            string sex = vipReducedIntegral.Rows[i]["mobile"].ToString();
                            string cardID = vipReducedIntegral.Rows[i]["card_id"].ToString();

                            if (sex.Trim() != "")
                            {
                                bool vipUsePointAlreadySend = bllDataOfSqlServer.IsSendRemainderIntegralMessage(cardID, Convert.ToInt32(vipReducedIntegral.Rows[i]["RemainderIntegral"]));
                                string txtMessInfo9 = bllDataOfSqlServer.SetParamtes(vipReducedIntegralType[2].ToString(), sex, "", cardID, new decimal(0), "");
                                if (!vipUsePointAlreadySend)
                                {
                                    try
                                    {
                                        string sendResponse = string.Empty;
                                        // As in the second branch, "0" and "2" send and there is
                                        // no Wx path; the catches log without restarting the
                                        // timer.
                                        if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                        {
                                            sendMessage.SendMessageByJxt(txtMessInfo9, sex, out sendResponse);
                                            bllDataOfSqlServer.InsertNewVipScore(cardID, "R", Convert.ToInt32(vipReducedIntegral.Rows[i]["RemainderIntegral"]));
                                            bllDataOfSqlServer.InsertLog(txtMessInfo9.ToString(), sex, "会员剩余积分满自动发送", vipReducedIntegral.Rows[i]["vip_name"].ToString(), cardID);
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        Comm.ErrorLog.WriteErrorLog("发送【会员剩余积分满X分】短信给运营商时报错：" + ex.Message);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【会员剩余积分满X分】短信报错：" + ex0.Message);
                }
                #endregion

                #region 储值卡付款自动发送短信提醒

                try
                {
                    new DataTable();
                    string savePay = customerSendMessageInfo.Rows[0]["savecard_pay"].ToString();
                    string[] savePayType = savePay.Split('/');
                    if (savePayType[0].ToString().Equals("1"))
                    {
                        // savecard_pay [1] is the template. The whole stored-card payment section,
                        // including queries and bookkeeping, is delegated.
                        string paramStr = savePayType[1].ToString();
                        sendMesageService.StoredCardConsumeSendMessage(1, paramStr, newStartTime, newEndTime, messageSign, ref isFail);
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【储值卡消费】短信报错：" + ex0.Message);
                    _myTimer.Start();
                }

                #endregion

                #region 储值卡充值自动发送短信提醒

                try
                {
                    new DataTable();
                    string cardSave = customerSendMessageInfo.Rows[0]["card_save"].ToString();
                    string[] cardSaveType = cardSave.Split('/');
                    if (cardSaveType[0].ToString().Equals("1"))
                    {
                        // card_save [1] is the template, and the recharge section is delegated the
                        // same way.
                        string paramStr = cardSaveType[1].ToString();
                        //储值充值发送
                        sendMesageService.StoredCardRechargeSendMessage(1, paramStr, newStartTime, newEndTime, messageSign, ref isFail);
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【储值卡充值】短信报错：" + ex0.Message);
                    _myTimer.Start();
                }

                #endregion
                #region 计次充值自动发送短信提醒

                try
                {
                    new DataTable();
                    // jici_save is "flag/template" for count-card recharge notices, delegated to
                    // VipConsumeRechargeSendMessage.
                    string jiciSave = customerSendMessageInfo.Rows[0]["jici_save"].ToString();
                    string[] jiciSaveType = jiciSave.Split('/');
                    if (jiciSaveType[0].ToString().Equals("1"))
                    {
                        string paramStr = jiciSaveType[1].ToString();
                        //会员消费充值发送
                        sendMesageService.VipConsumeRechargeSendMessage(1, paramStr, newStartTime, newEndTime, messageSign, ref isFail);
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【计次充值】短信报错：" + ex0.ToString());
                    _myTimer.Start();
                }

                #endregion

                #region 新办会员自动发送短信提醒

                try
                {
                    DataTable vipNewCardInfo = new DataTable();
                    string vipNewCard = customerSendMessageInfo.Rows[0]["vip_new"].ToString();
                    string[] vipNewCardType = vipNewCard.Split('/');
                    // New-card notices run only for SendType "0", filtered by oper_date as in the
                    // second branch.
                    if (vipNewCardType[0].ToString().Equals("1") && GlobalVar.SendType == "0")
                    {
                        vipNewCardInfo = bllDataOfSqlServer.GetVipNewCard();
                        for (int i = 0; i < vipNewCardInfo.Rows.Count; i++)
                        {
                            DateTime operDate = Convert.ToDateTime(vipNewCardInfo.Rows[i]["oper_date"]); //发卡日期
                            // Inclusive window bounds; a DBNull oper_date ends the section through
                            // the outer catch.
                            if (operDate < newStartTime || operDate > newEndTime) continue;
                            string mobile = vipNewCardInfo.Rows[i]["mobile"].ToString();
                            string cardID = vipNewCardInfo.Rows[i]["card_id"].ToString();
                            if (mobile.Trim() != "")
                            {
                                string txtMessInfo7 = bllDataOfSqlServer.SetParamtes(vipNewCardType[1].ToString(), mobile, "", cardID, new decimal(0), "");
                                try
                                {
                                    string sendResponse = string.Empty;
                                    sendMessage.SendMessageByJxt(txtMessInfo7, mobile, out sendResponse);
                                    bllDataOfSqlServer.UpdateStatus1(vipNewCardInfo.Rows[i]["card_id"].ToString(),
                                        vipNewCardInfo.Rows[i]["flow_id"].ToString(), txtMessInfo7);
                                    bllDataOfSqlServer.InsertLog((txtMessInfo7 + messageSign).ToString(),
                                        mobile, "新办会员自动发送", vipNewCardInfo.Rows[i]["vip_name"].ToString(), vipNewCardInfo.Rows[i]["card_id"].ToString());
                                }
                                catch (Exception ex)
                                {
                                    Comm.ErrorLog.WriteErrorLog("发送【会员新发卡】短信给运营商时报错" + ex.Message);
                                    _myTimer.Start();
                                }
                            }
                        }
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【会员新发卡】短信报错：" + ex0.Message);
                    _myTimer.Start();
                }

                #endregion

                #region 积分兑换自动发送短信提醒

                DataTable vipGiv3Info = new DataTable();
                string vipGiv3 = customerSendMessageInfo.Rows[0]["vip_giv3"].ToString();
                string[] vipGiv3Type = vipGiv3.Split('/');
                // Points-exchange notices again go out for every SendType, with no outer try.
                if (vipGiv3Type[0].ToString().Equals("1"))
                {
                    vipGiv3Info = bllDataOfSqlServer.GetVipGift(allsalehh);
                    for (int i = 0; i < vipGiv3Info.Rows.Count; i++)
                    {
                        string mobile = vipGiv3Info.Rows[i]["mobile"].ToString();
                        string cardID = vipGiv3Info.Rows[i]["card_id"].ToString();
                        if (mobile.Trim() != "")
                        {
                            decimal giv_acc_num = 0;
                            decimal.TryParse(vipGiv3Info.Rows[i]["giv_acc_num"].ToString(), out giv_acc_num);//兑换获得积分
                            string txtMessInfo8 = bllDataOfSqlServer.SetParamtes(vipGiv3Type[1].ToString(), mobile, "", cardID, giv_acc_num, "");
                            try
                            {
                                string sendResponse = string.Empty;

                                sendMessage.SendMessageByJxt(txtMessInfo8, mobile, out sendResponse);
                                bllDataOfSqlServer.UpdateStatus1(vipGiv3Info.Rows[i]["card_id"].ToString(),
                                    vipGiv3Info.Rows[i]["flow_id"].ToString(), txtMessInfo8);
                                bllDataOfSqlServer.InsertLog((txtMessInfo8 + messageSign).ToString(),
                                    mobile, "积分兑换自动发送", vipGiv3Info.Rows[i]["vip_name"].ToString());

                            }
                            catch (Exception ex)
                            {

                                Comm.ErrorLog.WriteErrorLog("冲减积分通知错误：" + ex.ToString());

                            }
                        }
                    }
                }

                #endregion
                #region 赠送礼券后自动发送短信提醒
                DataTable vipGiftGrantInfo = new DataTable();
                string Giftgrant = customerSendMessageInfo.Rows[0]["gift_grant"].ToString();
                string[] GiftgrantType = Giftgrant.Split('/');
                // Gift grants work as in the second branch, with three extra tokens below.
                if (GiftgrantType[0].ToString().Equals("1"))
                {
                    vipGiftGrantInfo = bllDataOfSqlServer.GetGiftBrantDataList(allsalehh);
                    if (vipGiftGrantInfo != null)
                    {
                        foreach (DataRow gg in vipGiftGrantInfo.Rows)
                        {
                            string mobile = gg["mobile"].ToString();
                            string cardID = gg["card_id"].ToString();
                            string CertNo = gg["giftcert_no"].ToString();
                            string txtMessInfo = bllDataOfSqlServer.SetParamtes(GiftgrantType[1].ToString(), mobile, "", cardID, new decimal(0), "");
                            string giftKind = gg["gift_kind"].ToString();
                            if (bllDataOfSqlServer.GetGiftGrantFromMess(cardID, CertNo))
                            {
                                if (txtMessInfo.Contains("#giftcert_no"))
                                {
                                    txtMessInfo = txtMessInfo.Replace("#giftcert_no", gg["giftcert_no"].ToString());
                                }
                                if (txtMessInfo.Contains("#gift_money"))
                                {
                                    txtMessInfo = txtMessInfo.Replace("#gift_money", gg["gift_money"].ToString());
                                }
                                if (txtMessInfo.Contains("#gift_begin_date"))
                                {
                                    txtMessInfo = txtMessInfo.Replace("#gift_begin_date", Convert.ToDateTime(gg["begin_date"]).ToString("yyyy-MM-dd"));
                                }
                                if (txtMessInfo.Contains("#gift_end_date"))
                                {
                                    txtMessInfo = txtMessInfo.Replace("#gift_end_date", Convert.ToDateTime(gg["end_date"]).ToString("yyyy-MM-dd"));
                                }
                                // This branch adds three more tokens: #gift_type from cert_type,
                                // #gift_limit_date from week, and #gift_limit_money from
                                // consume_amt. A token absent from the text is left alone.
                                if (txtMessInfo.Contains("#gift_type"))
                                {
                                    txtMessInfo = txtMessInfo.Replace("#gift_type", gg["cert_type"].ToString());
                                }
                                if (txtMessInfo.Contains("#gift_limit_date"))
                                {
                                    txtMessInfo = txtMessInfo.Replace("#gift_limit_date", gg["week"].ToString());
                                }
                                if (txtMessInfo.Contains("#gift_limit_money"))
                                {
                                    txtMessInfo = txtMessInfo.Replace("#gift_limit_money", gg["consume_amt"].ToString());
                                }
                                try
                                {
                                    string sendResponse = string.Empty;

                                    // With "2" the first branch sends. Because of the else-if, the
                                    // Wx record is written only for "1" with gift_kind "0".
                                    if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                    {
                                        sendMessage.SendMessageByJxt(txtMessInfo, mobile, out sendResponse);
                                        bllDataOfSqlServer.InsertNewGiftGrant(cardID, gg["giftcert_no"].ToString(), gg["gift_money"].ToString());
                                        bllDataOfSqlServer.InsertLog((txtMessInfo + messageSign).ToString(), mobile, "赠送礼券后自动发送", gg["vip_name"].ToString(), cardID);
                                    }
                                    else if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                    {
                                        if (giftKind == "0")
                                        {
                                            bllDataOfSqlServer.InsertNewGiftGrantWX(cardID, gg["giftcert_no"].ToString(), gg["gift_money"].ToString());
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Comm.ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错" + ex.Message);
                                    _myTimer.Start();
                                }
                            }
                        }
                    }
                }

                #endregion
                #region 会员升级自动发送短信提醒
                try
                {
                    new DataTable();
                    string vipGradeParam = customerSendMessageInfo.Rows[0]["vip_grade"].ToString();
                    string[] vipGradeSendType = vipGradeParam.Split('/');
                    if (vipGradeSendType[0].ToString().Equals("1"))
                    {
                        // Guards a missing or empty template: "1" alone splits into one element
                        // and yields an empty paramStr instead of an index error, while "1/text"
                        // yields "text".
                        string paramStr = vipGradeSendType.Length >= 2 && !string.IsNullOrEmpty(vipGradeSendType[1]) ? vipGradeSendType[1].ToString() : string.Empty;
                        sendMesageService.VipAutoUpGradeMessage(paramStr, newStartTime, newEndTime, messageSign, ref isFail);
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【会员升级】短信报错：" + ex0.ToString());
                    _myTimer.Start();
                }
                #endregion
                #region 会员积分奖励短信发送
                string vipBonusPoints = customerSendMessageInfo.Rows[0]["vip_bonus_points"].ToString();
                // vip_bonus_points is "flag/template", delegated to VipBonusPointsSendMessage.
                string[] vipBonusPointsType = vipBonusPoints.Split('/');
                if (vipBonusPointsType[0].ToString().Equals("1"))
                {
                    string paramStr = vipBonusPointsType[1].ToString();
                    sendMesageService.VipBonusPointsSendMessage(1, paramStr, newStartTime, newEndTime, messageSign, ref isFail);
                }
                // isFail collects failures reported by the delegated calls, and one restart covers
                // them all. Failures in the pending queue below restart the timer directly
                // instead.
                if (isFail)
                {
                    _myTimer.Start();
                }
                #endregion

                #region 待发送信息处理
                try
                {
                    // Pending queue: only SendType "0", and a row is flagged only when
                    // SendMessageByJxt returns true.
                    if (GlobalVar.SendType == "0")
                    {
                        DataTable sendSms = new DataTable();
                        sendSms = bllDataOfSqlServer.GetWaitForSendFlow();

                        foreach (DataRow sms in sendSms.Rows)
                        {
                            string sendMsgStr = "";
                            string sendMsgMobile = sms["mobile"].ToString();
                            string sendMsgContent = sms["mess"].ToString();
                            // flow_id must be a decimal column for this cast.
                            decimal sendMsgFlowId = (decimal)sms["flow_id"];
                            try
                            {
                                string sendResponse = string.Empty;
                                if (sendMessage.SendMessageByJxt(sendMsgContent, sendMsgMobile, out sendResponse))
                                {
                                    bllDataOfSqlServer.UpdateSendFlag(sendMsgFlowId);
                                }
                            }
                            catch (Exception ex)
                            {
                                Comm.ErrorLog.WriteErrorLog("发送【待发送短信】给运营商时报错，短信地址【" + sendMsgStr + "】：" + ex.Message);
                                _myTimer.Start();
                            }
                        }
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【待发送短信】短信报错：" + ex0.Message);
                    _myTimer.Start();
                }
                #endregion
            }
            else if (GlobalVar.AppCode.ToLower() == "eshop5" || GlobalVar.AppCode.ToLower() == "soldabex11" || GlobalVar.AppCode.ToLower() == Model.Constant.ehop_EBEAUTY5_5_DB_Name || GlobalVar.AppCode.ToLower() == EVMETOR.AutoMess_SOLDABEX.Model.ProductInfo.ehopFS5_DB_Name)
            {
                //电子商务版本

                DateTime newStartTime = Convert.ToDateTime(startTime);
                // Fourth branch, for the codes listed in its condition, each compared with the
                // lowered AppCode. Two of these codes also ran ExecVipNormalMarkRun at the top.
                // The window is rebuilt onto today as in the other branches.
                DateTime newEndTime = Convert.ToDateTime(timeOut);
                DateTime nowTime = DateTime.Now;
                newStartTime = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, newStartTime.Hour, newStartTime.Minute, newStartTime.Second);
                newEndTime = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, newEndTime.Hour, newEndTime.Minute, newEndTime.Second);
                // In this branch the catches set isFail instead of restarting the timer; a single
                // Start at the end re-enables it if anything failed.
                bool isFail = false;
                #region 会员储值卡金额低于，自动发送短信提醒
                try
                {
                    string saveLittle = customerSendMessageInfo.Rows[0]["card_little"].ToString();
                    string[] sysType = saveLittle.Split('/');

                    if (sysType[0].ToString().Equals("1"))
                    {
                        int curAmt2 = Convert.ToInt32(sysType[1]);
                        string messConten2 = sysType[2].ToString();
                        // card_little [1] is passed as the threshold and [2] as the template.
                        // Querying, decrypting and dedup happen inside the service.
                        sendMesageService.VipStoredCardAmtLowerSendMessage(1, curAmt2, messConten2, messageSign, ref isFail);
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信报错：" + ex0.ToString());
                    isFail = true;
                }

                #endregion

                #region 会员消费自动发短信提醒

                try
                {
                    string consumerAuto = customerSendMessageInfo.Rows[0]["consumer_auto"].ToString();
                    string[] consumerType = consumerAuto.Split('/');
                    //电商模式判断
                    bool eShopFlag = (customerSendMessageInfo.Rows[0]["vip_sale_single"].ToString() == "1");
                    if (consumerType[0].ToString().Equals("1"))
                    {
                        int curAmt2 = Convert.ToInt32(consumerType[1]);
                        string messConten2 = consumerType[2].ToString();
                        // Consumption reminders are fully delegated, with the window and
                        // eShopFlag.
                        sendMesageService.VipConsumeAmtAboveSendMessage(1, curAmt2, messConten2, newStartTime, newEndTime, eShopFlag, messageSign, ref isFail);
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信报错：" + ex0.Message);
                    isFail = true;
                }

                #endregion
                #region 计次消费X次自动发送短信提醒
                try
                {
                    string consumerJici = customerSendMessageInfo.Rows[0]["consumer_jici"].ToString();
                    string[] consumerType = consumerJici.Split('/');

                    if (consumerType[0].ToString().Equals("1"))
                    {
                        int curAmt2 = Convert.ToInt32(consumerType[1]);
                        string messConten2 = consumerType[2].ToString();
                        // consumer_jici [1] is the count and [2] the template, delegated as in the
                        // third branch.
                        sendMesageService.VipTimeConsumeNumAboveSendMessage(1, curAmt2, messConten2, newStartTime, newEndTime, messageSign, ref isFail);
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【会员计次消费X次以上】短信报错：" + ex0.Message);
                    isFail = true;
                }
                #endregion
                #region 寄存自动发送短信提醒
                //寄存/取货发送短信提醒

                string save = customerSendMessageInfo.Rows[0]["jc_save"].ToString();
                // jc_save, qh_save and th_save are read without a surrounding try. Each one, when
                // its flag is "1", hands its template to the matching sendMesageService method
                // with the window.
                string[] saveType = save.Split('/');

                if (saveType[0].ToString().Equals("1"))
                {
                    string paramStr = saveType[1].ToString();
                    //寄存发送
                    sendMesageService.VipDepositSendMessage(1, paramStr, newStartTime, newEndTime, messageSign, ref isFail);
                }
                #endregion
                #region 取货自动发送短信提醒

                string qh = customerSendMessageInfo.Rows[0]["qh_save"].ToString();
                string[] qhType = qh.Split('/');

                if (qhType[0].ToString().Equals("1"))
                {
                    string paramStr = qhType[1].ToString();
                    //取货发送
                    sendMesageService.VipPickupSendMessage(1, paramStr, newStartTime, newEndTime, messageSign, ref isFail);
                }
                #endregion
                #region 退货自动发送短信提醒
                string th = customerSendMessageInfo.Rows[0]["th_save"].ToString();
                string[] thType = th.Split('/');

                if (thType[0].ToString().Equals("1"))
                {
                    string paramStr = thType[1].ToString();
                    //退货发送
                    sendMesageService.VipReturnGoodsSendMessage(1, paramStr, newStartTime, newEndTime, messageSign, ref isFail);
                }
                #endregion
                #region 会员生日前X天，自动发送短信提醒

                try
                {
                    string vipBirthday = customerSendMessageInfo.Rows[0]["vip"].ToString();
                    string[] vipBirthdayType = vipBirthday.Split('/');
                    if (vipBirthdayType[0].ToString().Equals("1"))
                    {
                        int curAmt2 = Convert.ToInt32(vipBirthdayType[1]);
                        string timeStart = customerSendMessageInfo.Rows[0]["time_Start"].ToString();
                        string TimeEnd = customerSendMessageInfo.Rows[0]["time_end"].ToString();
                        // vipbirthday_save and the time_Start/time_end strings are handed to the
                        // service unparsed; no time comparison is made here.
                        string vipbirthDaySave = customerSendMessageInfo.Rows[0]["vipbirthday_save"].ToString();
                        string remark = vipBirthdayType[2].ToString();
                        //会员生日前X天，自动发送短信提醒
                        sendMesageService.VipBirthdayFrontDaySendMessage(1, curAmt2,  timeStart,  TimeEnd, vipbirthDaySave,  remark, messageSign, ref isFail);
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【会员生日前X天】短信报错：" + ex0.ToString());
                    isFail = true;
                }

                #endregion

                #region 宝宝生日前X天，自动发送短信提醒

                try
                {
                    string vipBabyBirthday = customerSendMessageInfo.Rows[0]["vipbabybirthday"].ToString();
                    string[] vipBabyBirthdayType = vipBabyBirthday.Split('/');
                    if (vipBabyBirthdayType[0].ToString().Equals("1"))
                    {
                        int curAmt2 = Convert.ToInt32(vipBabyBirthdayType[1]);
                        string timeStart = customerSendMessageInfo.Rows[0]["time_Start"].ToString();
                        string TimeEnd = customerSendMessageInfo.Rows[0]["time_end"].ToString();
                        // The baby birthday gets the same three strings and its own template.
                        string vipbirthDaySave = customerSendMessageInfo.Rows[0]["vipbirthday_save"].ToString();
                        string remark = vipBabyBirthdayType[2].ToString();
                        //宝宝生日前X天，自动发送短信提醒
                        sendMesageService.BabyBirthdayFrontDaySendMessage(1, curAmt2, timeStart, TimeEnd, vipbirthDaySave, remark, messageSign, ref isFail);
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信报错：" + ex0.ToString());
                    isFail = true;
                }

                #endregion

                #region 会员积分满X分，自动发送短信提醒

                try
                {
                    string vipAccNumFull = customerSendMessageInfo.Rows[0]["acc_num"].ToString();
                    string[] vipAccNumFullType = vipAccNumFull.Split('/');
                    if (vipAccNumFullType[0].ToString().Equals("1"))
                    {
                        int curAmt2 = Convert.ToInt32(vipAccNumFullType[1]);
                        string messConten2 = vipAccNumFullType[2].ToString();
                        //会员积分满X分，自动发送短信提醒
                        sendMesageService.VipAccFullSendMessage(1, curAmt2, messConten2, messageSign, ref isFail);
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【会员积分满X分】短信报错：" + ex0.Message);
                    isFail = true;
                }

                #endregion
                #region 冲减积分过期短信提醒
                try
                {
                    //发送冲减积分过期短信
                    string vipUsePointRemind = customerSendMessageInfo.Rows[0]["remainderIntegral"].ToString();
                    string[] vipReducedIntegralType = vipUsePointRemind.Split('/');
                    if (vipReducedIntegralType[0].Equals("1"))
                    {
                        int curAmt2 = Convert.ToInt32(vipReducedIntegralType[1]);
                        string messConten2 = vipReducedIntegralType[2].ToString();
                        // The remainderIntegral setting is delegated the same way, with no window.
                        sendMesageService.VipResidualAccEqualsSendMessage(1, curAmt2, messConten2, messageSign, ref isFail);
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【会员剩余积分满X分】短信报错：" + ex0.Message);
                    isFail = true;
                }
                #endregion
                #region 储值卡付款自动发送短信提醒

                try
                {
                    string savePay = customerSendMessageInfo.Rows[0]["savecard_pay"].ToString();
                    string[] savePayType = savePay.Split('/');
                    if (savePayType[0].ToString().Equals("1"))
                    {
                        string paramStr = savePayType[1].ToString();
                        // Stored-card payment is delegated with the window.
                        sendMesageService.StoredCardConsumeSendMessage(1, paramStr, newStartTime, newEndTime, messageSign, ref isFail);
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【储值卡消费】短信报错：" + ex0.ToString());
                    isFail = true;
                }

                #endregion

                #region 储值卡充值自动发送短信提醒

                try
                {
                    string cardSave = customerSendMessageInfo.Rows[0]["card_save"].ToString();
                    string[] cardSaveType = cardSave.Split('/');
                    if (cardSaveType[0].ToString().Equals("1"))
                    {
                        string paramStr = cardSaveType[1].ToString();
                        //储值充值发送
                        sendMesageService.StoredCardRechargeSendMessage(1, paramStr, newStartTime, newEndTime, messageSign, ref isFail);
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【储值卡充值】短信报错：" + ex0.ToString());
                    isFail = true;
                }

                #endregion

                #region 计次充值自动发送短信提醒

                try
                {
                    string jiciSave = customerSendMessageInfo.Rows[0]["jici_save"].ToString();
                    string[] jiciSaveType = jiciSave.Split('/');
                    if (jiciSaveType[0].ToString().Equals("1"))
                    {
                        string paramStr = jiciSaveType[1].ToString();
                        //计次消费充值发送
                        sendMesageService.VipConsumeRechargeSendMessage(1, paramStr, newStartTime, newEndTime, messageSign, ref isFail);
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【计次充值】短信报错：" + ex0.ToString());
                    isFail = true;
                }

                #endregion

                #region 新办会员自动发送短信提醒

                try
                {
                    string vipNewCard = customerSendMessageInfo.Rows[0]["vip_new"].ToString();
                    string[] vipNewCardType = vipNewCard.Split('/');
                    // != "1" admits "0", "2" and any other value; an empty SendType still sends
                    // new-card notices.
                    if (vipNewCardType[0].ToString().Equals("1") && GlobalVar.SendType != "1")
                    {
                        string paramStr = vipNewCardType[1].ToString();
                        //新办会员发送
                        sendMesageService.VipNewHairpinSendMessage(1, paramStr, newStartTime, newEndTime, messageSign, ref isFail);
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【会员新发卡】短信报错：" + ex0.ToString());
                    isFail = true;
                }

                #endregion
                #region 赠送礼券后自动发送短信提醒
                string Giftgrant = customerSendMessageInfo.Rows[0]["gift_grant"].ToString();
                string[] GiftgrantType = Giftgrant.Split('/');
                if (GiftgrantType[0].ToString().Equals("1"))
                {
                    // GiftCouponSendMessage gets only the template and the sign, with no window.
                    string paramStr = GiftgrantType[1].ToString();
                    //赠送礼券发送
                    sendMesageService.GiftCouponSendMessage(1, paramStr, messageSign, ref isFail);
                }
                #endregion
                #region 营销赠送积分短信命中后自动发送

                DataTable markingSendSms = new DataTable();
                // marking_send is "flag/template".
                string markingSend = customerSendMessageInfo.Rows[0]["marking_send"].ToString();
                string[] markingSendType = markingSend.Split('/');
                if (markingSendType[0].ToString().Equals("1"))
                {
                    // GetMarkingSendDataList uses the window and allsalehh. A row may carry a
                    // stored-value flow id, a points flow id, or both.
                    markingSendSms = bllDataOfSqlServer.GetMarkingSendDataList(newStartTime.ToString(), newEndTime.ToString(), allsalehh);

                    if (markingSendSms != null)
                    {
                        for (int i = 0; i < markingSendSms.Rows.Count; i++)
                        {
                            string sendFlow_id = markingSendSms.Rows[i]["sav_flow_id"] == null ? "" : markingSendSms.Rows[i]["sav_flow_id"].ToString();     //储值
                            string accFlow_id = markingSendSms.Rows[i]["acc_flow_id"] == null ? "" : markingSendSms.Rows[i]["acc_flow_id"].ToString();       //积分
                            string sendMsgMobile = markingSendSms.Rows[i]["mobile"].ToString();
                            string cardID = markingSendSms.Rows[i]["card_id"].ToString();
                            // consum_amt and acc_num must hold decimal text, or decimal.Parse
                            // throws.
                            decimal sendAmt = decimal.Parse(markingSendSms.Rows[i]["consum_amt"].ToString());
                            decimal sendPoint = decimal.Parse(markingSendSms.Rows[i]["acc_num"].ToString());
                            if (sendMsgMobile.Trim() != "")
                            {
                                string sendMsgContent = bllDataOfSqlServer.SetParamtes(markingSendType[1].ToString(), sendMsgMobile, "", cardID, new decimal(0), "");

                                if (!string.IsNullOrEmpty(sendMsgContent))
                                {
                                    if (sendMsgContent.Contains("#market_send_amt"))
                                    {
                                        // "f2" gives two decimals: 5 becomes "5.00" and 0.5
                                        // becomes "0.50".
                                        sendMsgContent = sendMsgContent.Replace("#market_send_amt", sendAmt.ToString("f2"));
                                    }
                                    if (sendMsgContent.Contains("#market_send_point"))
                                    {
                                        sendMsgContent = sendMsgContent.Replace("#market_send_point", sendPoint.ToString("f2"));
                                    }
                                    try
                                    {
                                        string sendResponse = string.Empty;
                                        // Under the OnlySendWx condition nothing is sent and
                                        // nothing is written, so the row keeps its status; this
                                        // section has no Wx path.
                                        if (GlobalVar.OnlySendWx && GlobalVar.SendType == "2" && bllDataOfSqlServer.IsOpenID(cardID))
                                        {
                                        }
                                        else if (sendMessage.SendMessageByJxt(sendMsgContent, sendMsgMobile, out sendResponse))
                                        {
                                            // Each id that is present gets its own status update:
                                            // stored value through Eshop5UpdateStatus2, points
                                            // through Eshop5UpdateStatus3. Both receive whether
                                            // SendType is "2".
                                            if (!string.IsNullOrEmpty(sendFlow_id))
                                            {
                                                bllDataOfSqlServer.Eshop5UpdateStatus2(markingSendSms.Rows[i]["card_id"].ToString(), sendFlow_id, GlobalVar.SendType == "2");
                                            }
                                            if (!string.IsNullOrEmpty(accFlow_id))
                                            {
                                                bllDataOfSqlServer.Eshop5UpdateStatus3(markingSendSms.Rows[i]["card_id"].ToString(), accFlow_id, GlobalVar.SendType == "2");
                                            }
                                            bllDataOfSqlServer.InsertLog((sendMsgContent + messageSign).ToString(),
                                                sendMsgMobile, "营销送积分/储值自动发送", markingSendSms.Rows[i]["vip_name"].ToString(), markingSendSms.Rows[i]["card_id"].ToString());
                                        }
                                        else
                                        {
                                            Comm.ErrorLog.WriteErrorLog("发送【营销送积分/储值】短信给运营商时报错：" + sendResponse);
                                            isFail = true;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Comm.ErrorLog.WriteErrorLog("发送【营销送积分/储值】短信给运营商时报错：" + ex.ToString());
                                        isFail = true;
                                    }
                                }
                            }
                        }
                    }
                }

                #endregion
                #region 积分兑换自动发送短信提醒
                string vipGiv3 = customerSendMessageInfo.Rows[0]["vip_giv3"].ToString();
                string[] vipGiv3Type = vipGiv3.Split('/');
                // Points-exchange notices go to GiftBlankingSendMessage unless SendType is "1".
                if (vipGiv3Type[0].ToString().Equals("1") && GlobalVar.SendType != "1")
                {
                    string paramStr = vipGiv3Type[1].ToString();
                    //积分兑换礼品满N券发送
                    sendMesageService.GiftBlankingSendMessage(1, paramStr, messageSign, ref isFail);
                }
                #endregion
                #region 会员返利自动发送短信提醒
                try
                {
                    DataTable vipFanliInfo = new DataTable();
                    // fanli_save is "flag/template".
                    string fanli = customerSendMessageInfo.Rows[0]["fanli_save"].ToString();
                    string[] fanliType = fanli.Split('/');
                    if (fanliType[0].ToString().Equals("1") && GlobalVar.SendType != "1")
                    {
                        // Rows come from GetObjpoAllListfanli over the window and allsalehh.
                        vipFanliInfo = bllDataOfSqlServer.GetObjpoAllListfanli(newStartTime.ToString(), newEndTime.ToString(), allsalehh);
                        for (int i = 0; i < vipFanliInfo.Rows.Count; i++)
                        {
                            string mobile = vipFanliInfo.Rows[i]["mobile"].ToString();
                            if (mobile.Trim() != "")
                            {
                                string flowNo = vipFanliInfo.Rows[i]["flow_no"].ToString();
                                string cardID = vipFanliInfo.Rows[i]["card_id"].ToString();
                                string mess = vipFanliInfo.Rows[i]["mess"].ToString();
                                string txtMessInfo = bllDataOfSqlServer.SetParamtes(fanliType[1].ToString(), mobile, flowNo, cardID, new decimal(0), "");
                                // An empty filled text skips the row entirely, with no record.
                                if (!string.IsNullOrEmpty(txtMessInfo))
                                {
                                    DateTime operDate = Convert.ToDateTime(vipFanliInfo.Rows[i]["oper_date"]);
                                    // Card, flow number, oper_date and the row's mess column
                                    // together form the already-notified check.
                                    if (bllDataOfSqlServer.GetfanliGrantFromMess(cardID, flowNo, operDate, mess)) //检索【会员返利】通知替换后的内容是否已通知
                                    {
                                        try
                                        {
                                            string sendResponse = string.Empty;
                                            // SMS is skipped only under the OnlySendWx condition.
                                            // Otherwise "0" and "2" send, and a false result sets
                                            // isFail.
                                            if (!(GlobalVar.OnlySendWx && GlobalVar.SendType == "2" && bllDataOfSqlServer.IsOpenID(cardID)))
                                            {
                                                if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                                {
                                                    if (sendMessage.SendMessageByJxt(txtMessInfo, mobile, out sendResponse))
                                                    {
                                                        bllDataOfSqlServer.UpdateStatus1(vipFanliInfo.Rows[i]["card_id"].ToString(),
                                                          vipFanliInfo.Rows[i]["flow_id"].ToString(), txtMessInfo);
                                                        bllDataOfSqlServer.InsertLog((txtMessInfo + messageSign).ToString(),
                                                            mobile, "会员返利自动发送", vipFanliInfo.Rows[i]["vip_name"].ToString(), vipFanliInfo.Rows[i]["card_id"].ToString());
                                                    }
                                                    else
                                                    {
                                                        Comm.ErrorLog.WriteErrorLog("发送【会员返利】短信给运营商时报错：" + sendResponse);
                                                        isFail = true;
                                                    }
                                                }
                                            }
                                            // With "1" or "2", the row's status is updated and a
                                            // Wx record written, independent of the SMS outcome.
                                            if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                            {
                                                bllDataOfSqlServer.UpdateStatus1(vipFanliInfo.Rows[i]["card_id"].ToString(),
                                                          vipFanliInfo.Rows[i]["flow_id"].ToString(), txtMessInfo);
                                                bllDataOfSqlServer.Eshop5InsertCZfanliWX(cardID, flowNo, Convert.ToDateTime(vipFanliInfo.Rows[i]["oper_date"])
                                                , txtMessInfo);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Comm.ErrorLog.WriteErrorLog("发送【会员返利】短信给运营商时报错：" + ex.Message);
                                            isFail = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【会员返利】短信报错：" + ex0.Message);
                    isFail = true;
                }

                #endregion
                #region 会员礼券还有N天到期，自动发送短信提醒
                try
                {
                    DataTable vipGiftOverInfo = new DataTable();
                    // gift_overdate is "flag/…/template".
                    string giftOverdate = customerSendMessageInfo.Rows[0]["gift_overdate"].ToString();
                    string[] giftOverdateType = giftOverdate.Split('/');
                    if (giftOverdateType[0].ToString().Equals("1"))
                    {
                        DateTime timeStart1 = newStartTime;
                        DateTime timeStart2 = newEndTime;
                        DateTime TimeNow = DateTime.Now;
                        // This section is gated by the rebuilt send window instead of
                        // time_Start/time_end, so now must lie strictly inside today's window.
                        if (DateTime.Compare(timeStart1, TimeNow) < 0 && DateTime.Compare(timeStart2, TimeNow) > 0) //发送日期在此区间内
                        {
                            // [1] is passed to GetObjpoAllList13; each row is one certificate of a
                            // member.
                            vipGiftOverInfo = bllDataOfSqlServer.GetObjpoAllList13(Convert.ToInt32(giftOverdateType[1]));
                            for (int i = 0; i <= vipGiftOverInfo.Rows.Count - 1; i++)
                            {
                                string sex = vipGiftOverInfo.Rows[i]["mobile"].ToString();
                                string cardID = vipGiftOverInfo.Rows[i]["card_id"].ToString();
                                string giftcertNo = vipGiftOverInfo.Rows[i]["giftcert_no"].ToString();
                                string giftKind = vipGiftOverInfo.Rows[i]["gift_kind"].ToString();
                                if (sex.Trim() != "")
                                {
                                    string txtMessInfo11 = bllDataOfSqlServer.SetParamtes(giftOverdateType[2].ToString(), sex, "", cardID, new decimal(0), "");
                                    if (!string.IsNullOrEmpty(txtMessInfo11))
                                    {
                                        if (txtMessInfo11.Contains("#giftcert_no"))
                                        {
                                            txtMessInfo11 = txtMessInfo11.Replace("#giftcert_no", vipGiftOverInfo.Rows[i]["giftcert_no"].ToString());
                                        }
                                        if (txtMessInfo11.Contains("#gift_money"))
                                        {
                                            txtMessInfo11 = txtMessInfo11.Replace("#gift_money", vipGiftOverInfo.Rows[i]["gift_money"].ToString());
                                        }
                                        if (txtMessInfo11.Contains("#gift_begin_date"))
                                        {
                                            // A DBNull date prints as empty text here instead of
                                            // throwing; other values print as yyyy-MM-dd.
                                            txtMessInfo11 = txtMessInfo11.Replace("#gift_begin_date",
                                                vipGiftOverInfo.Rows[i]["begin_date"].GetType() != typeof(DBNull) ? Convert.ToDateTime(vipGiftOverInfo.Rows[i]["begin_date"]).ToString("yyyy-MM-dd") : "");
                                        }
                                        if (txtMessInfo11.Contains("#gift_end_date"))
                                        {
                                            txtMessInfo11 = txtMessInfo11.Replace("#gift_end_date",
                                                vipGiftOverInfo.Rows[i]["end_date"].GetType() != typeof(DBNull) ? Convert.ToDateTime(vipGiftOverInfo.Rows[i]["end_date"]).ToString("yyyy-MM-dd") : "");
                                        }
                                        if (txtMessInfo11.Contains("#gift_type"))
                                        {
                                            txtMessInfo11 = txtMessInfo11.Replace("#gift_type", vipGiftOverInfo.Rows[i]["cert_type"].ToString());
                                        }
                                        if (txtMessInfo11.Contains("#gift_memo"))
                                        {
                                            txtMessInfo11 = txtMessInfo11.Replace("#gift_memo", vipGiftOverInfo.Rows[i]["gift_memo"].ToString());
                                        }

                                        // GetVipGift_Overdate(card, certificate) gates the send.
                                        // The "T" record is written only after a successful SMS,
                                        // and the Wx variant only for gift_kind "0".
                                        if (bllDataOfSqlServer.GetVipGift_Overdate(cardID, giftcertNo))
                                        {
                                            try
                                            {
                                                string sendResponse = string.Empty;
                                                if (GlobalVar.OnlySendWx && GlobalVar.SendType == "2" && bllDataOfSqlServer.IsOpenID(cardID))
                                                {
                                                }
                                                else if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                                {
                                                    bool flag = sendMessage.SendMessageByJxt(txtMessInfo11, sex, out sendResponse);
                                                    if (flag)
                                                    {
                                                        bllDataOfSqlServer.Eshop5InsertNewGift_Overdate(cardID, vipGiftOverInfo.Rows[i]["giftcert_no"].ToString(), "T", vipGiftOverInfo.Rows[i]["gift_money"].ToString());
                                                        bllDataOfSqlServer.InsertLog((txtMessInfo11 + messageSign).ToString(),
                                                            sex, "会员礼券还有N天到期", vipGiftOverInfo.Rows[i]["vip_name"].ToString(), cardID);
                                                    }
                                                    else
                                                    {
                                                        Comm.ErrorLog.WriteErrorLog("发送【会员礼券还有N天到期，自动发送短信提醒】短信给运营商时报错：" + sendResponse);
                                                        isFail = true;
                                                    }
                                                }
                                                // This runs independently of the SMS result; a
                                                // gift_kind other than "0" gets no Wx record.
                                                if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                                {
                                                    if (giftKind == "0")
                                                    {
                                                        bllDataOfSqlServer.Eshop5InsertNewGift_OverdateWX(cardID, vipGiftOverInfo.Rows[i]["giftcert_no"].ToString(), "T", vipGiftOverInfo.Rows[i]["gift_money"].ToString());
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                Comm.ErrorLog.WriteErrorLog("发送【会员礼券还有N天到期，自动发送短信提醒】短信给运营商时报错：" + ex.ToString());
                                                isFail = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【会员礼券还有N天到期，自动发送短信提醒】短信报错：" + ex0.ToString());
                    isFail = true;
                }
                #endregion
                #region 会员升级自动发送短信提醒
                try
                {
                    DataTable vipUpgradeInfo = new DataTable();
                    string vipGrade = customerSendMessageInfo.Rows[0]["vip_grade"].ToString();
                    // vip_grade is "flag/template".
                    string[] vipGradeType = vipGrade.Split('/');
                    if (vipGradeType[0].ToString().Equals("1"))
                    {
                        // GetVipUpgradeList uses the window and allsalehh; the upgrade's oper_date
                        // is the key of GetVipUpgradeGrantFromMess.
                        vipUpgradeInfo = bllDataOfSqlServer.GetVipUpgradeList(newStartTime.ToString(), newEndTime.ToString(), allsalehh);
                        for (int i = 0; i < vipUpgradeInfo.Rows.Count; i++)
                        {
                            string mobile = vipUpgradeInfo.Rows[i]["mobile"].ToString();
                            if (mobile.Trim() != "")
                            {
                                string cardID = vipUpgradeInfo.Rows[i]["card_id"].ToString();
                                string txtMessInfo = bllDataOfSqlServer.SetParamtes(vipGradeType[1].ToString(), mobile, "", cardID, new decimal(0), "");
                                if (!string.IsNullOrEmpty(txtMessInfo))
                                {
                                    DateTime operDate = Convert.ToDateTime(vipUpgradeInfo.Rows[i]["oper_date"]); //升级记录的升级日期
                                    if (bllDataOfSqlServer.GetVipUpgradeGrantFromMess(cardID, operDate)) //检索【会员升级】通知替换后的内容是否已通知
                                    {
                                        try
                                        {
                                            string sendResponse = string.Empty;
                                            if (GlobalVar.SendType == "0")
                                            {
                                                if (sendMessage.SendMessageByJxt(txtMessInfo, mobile, out sendResponse))
                                                {
                                                    bllDataOfSqlServer.InsertNewVipUpgrade(vipUpgradeInfo.Rows[i]["card_id"].ToString(),
                                                        vipUpgradeInfo.Rows[i]["branch_no"].ToString(), operDate, GlobalVar.Send_flag_wx, txtMessInfo);
                                                    bllDataOfSqlServer.InsertLog((txtMessInfo + messageSign).ToString(),
                                                        mobile, "会员升级自动发送", vipUpgradeInfo.Rows[i]["vip_name"].ToString(), vipUpgradeInfo.Rows[i]["card_id"].ToString());
                                                }
                                            }
                                            if (!(GlobalVar.OnlySendWx && GlobalVar.SendType == "2" && bllDataOfSqlServer.IsOpenID(cardID)))
                                            {
                                                if (sendMessage.SendMessageByJxt(txtMessInfo, mobile, out sendResponse))
                                                {
                                                    bllDataOfSqlServer.InsertNewVipUpgrade(vipUpgradeInfo.Rows[i]["card_id"].ToString(),
                                                        vipUpgradeInfo.Rows[i]["branch_no"].ToString(), operDate, GlobalVar.Send_flag_wx, txtMessInfo);
                                                    bllDataOfSqlServer.InsertLog((txtMessInfo + messageSign).ToString(),
                                                        mobile, "会员升级自动发送", vipUpgradeInfo.Rows[i]["vip_name"].ToString(), vipUpgradeInfo.Rows[i]["card_id"].ToString());
                                                }
                                                else
                                                {
                                                    Comm.ErrorLog.WriteErrorLog("发送【会员升级】短信给运营商时报错：" + sendResponse);
                                                    isFail = true;
                                                }
                                            }
                                            // With "1" or "2", a Wx upgrade record with branch_no,
                                            // date and text is written, whatever the SMS outcome.
                                            if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                            {
                                                bllDataOfSqlServer.Eshop5InsertNewVipGradeWX(cardID,
                                                        vipUpgradeInfo.Rows[i]["branch_no"].ToString(), operDate, txtMessInfo);

                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Comm.ErrorLog.WriteErrorLog("发送【会员升级】短信给运营商时报错：" + ex.ToString());
                                            isFail = true;
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【会员升级】短信报错：" + ex0.ToString());
                    isFail = true;
                }
                #endregion
                #region 会员积分奖励短信发送
                try
                {
                    string vipBonusPoints = customerSendMessageInfo.Rows[0]["vip_bonus_points"].ToString();
                    string[] vipBonusPointsType = vipBonusPoints.Split('/');
                    if (vipBonusPointsType[0].ToString().Equals("1"))
                    {
                        string paramStr = vipBonusPointsType[1].ToString();
                        Comm.ErrorLog.WriteErrorLog("发送【会员积分奖励】短信报错：" + paramStr);
                        // The bonus-points section is delegated with the window.
                        sendMesageService.VipBonusPointsSendMessage(1, paramStr, newStartTime, newEndTime, messageSign, ref isFail);
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【会员积分奖励】短信报错：" + ex0.ToString());
                    isFail = true;
                }
                #endregion
                #region 自动清除短信记录
                try
                {
                    string clearMsgsave = customerSendMessageInfo.Rows[0]["clearmsg_save"].ToString();
                    // clearmsg_save is "flag/…"; [1] is an integer passed to both GetVipMsgAllList
                    // and DeleteVipMsgAllList.
                    string[] clearMsgType = clearMsgsave.Split('/');

                    if (clearMsgType[0].ToString().Equals("1"))
                    {
                        DateTime timeStart1 = newStartTime;
                        DateTime timeStart2 = newEndTime;
                        DateTime TimeNow = DateTime.Now;
                        // This runs only while now lies strictly inside today's send window. Each
                        // tick in that period repeats the lookups and deletes.
                        if (DateTime.Compare(timeStart1, TimeNow) < 0 && DateTime.Compare(timeStart2, TimeNow) > 0) //发送日期在此区间内
                        {
                            DataTable vipAllInfo = bllDataOfSqlServer.GetVipMsgAllList(Convert.ToInt32(clearMsgType[1]));
                            // The counts only avoid a delete call when nothing matches. The
                            // flow-message delete takes no argument.
                            if (vipAllInfo.Rows.Count > 0)
                            {
                                bllDataOfSqlServer.DeleteVipMsgAllList(Convert.ToInt32(clearMsgType[1]));
                            }
                            DataTable sendFlowMsg = bllDataOfSqlServer.GetFlowMsgAllList();
                            if (sendFlowMsg.Rows.Count > 0)
                            {
                                bllDataOfSqlServer.DeleteFlowMsgAllList();
                            }
                        }
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("自动清除短信记录报错：" + ex0.ToString());
                    isFail = true;
                }
                #endregion

                #region 会员营销
                // Hands both settings tables loaded at the start to SendMessageToCustomerPart.
                // isFail is a local, so nothing that call does can set it.
                SendMessageToCustomerPart(customerSendMessageInfo, messageInfo);
                #endregion

                #region 待发送信息处理
                try
                {
                    // != "1" lets "0", "2" and any other value run the queue. Requests are built
                    // per supplier, as in the first branch's queue.
                    if (GlobalVar.SendType != "1")
                    {
                        DataTable sendSms = new DataTable();
                        sendSms = bllDataOfSqlServer.GetWaitForSendFlow();

                        foreach (DataRow sms in sendSms.Rows)
                        {
                            string sendMsgStr = "";
                            string sendMsgMobile = sms["mobile"].ToString();
                            string sendMsgContent = sms["mess"].ToString();
                            decimal sendMsgFlowId = (decimal)sms["flow_id"];

                            // The third supplier's query here ends with filter= and the current
                            // time, so consecutive requests for the same text carry different
                            // URLs.
                            if (supplier.Equals("吉信通"))
                            {
                                //http://service.winic.org:8009/sys_port/gateway/?id=用户名&pwd=接口密码&to=手机号&content=短信内容&time=  定时发送时间
                                sendMsgStr = linkNetRef + "id=" + HttpUtility.UrlEncode(messageID, Encoding.GetEncoding("gb2312")) + "&pwd=" + HttpUtility.UrlEncode(messagePassword, Encoding.GetEncoding("gb2312")) + "&to=" + HttpUtility.UrlEncode(sendMsgMobile, Encoding.GetEncoding("gb2312")) + "&content=" + HttpUtility.UrlEncode(sendMsgContent, Encoding.GetEncoding("gb2312")) + "&time=&filter=" + DateTime.Now.ToString();
                            }
                            else if (supplier.Equals("三三得玖"))
                            {
                                sendMsgStr = linkNetRef + "username=" + linkNetDeviceId + ":" + messageID + "&password=" + messagePassword + "&from=001&to=" + sendMsgMobile + "&content=" + HttpUtility.UrlEncode(sendMsgContent, Encoding.GetEncoding("gb2312")) + "&presendTime=";
                            }
                            else if (supplier.Equals("快易通"))        //快易通
                            {
                                sendMsgStr = "http://sdk2.zucp.net:8060/z_mdsmssend.aspx?" + "sn=" + messageID + "&pwd=" + EncryptAndDecrypt.GetMd5(messageID + messagePassword) + "&mobile=" + sendMsgMobile + "&content=" + HttpUtility.UrlEncode(sendMsgContent, Encoding.GetEncoding("gb2312")) + "&ext=&rrid=&stime=";
                            }
                            else
                            {
                                sendMsgStr = "";
                            }

                            try
                            {
                                // Reply handling matches the first branch's queue: the first
                                // '/'-field is read, the device-code supplier needs an "OK:"
                                // prefix, the MD5 supplier needs 1, and the rest need 0.
                                WebRequest request = WebRequest.Create(sendMsgStr);
                                WebResponse response = request.GetResponse();
                                Stream stream = response.GetResponseStream();
                                StreamReader sr = new StreamReader(stream);
                                string aa = sr.ReadToEnd();
                                sr.Close();
                                string[] reArry = aa.Split('/');
                                int resultCode = 0;
                                bool isFailed = false;
                                if (supplier.Equals("三三得玖"))
                                {
                                    isFailed = !reArry[0].StartsWith("OK:");
                                    if (!isFailed)
                                    {
                                        resultCode = 200;
                                    }
                                }
                                else
                                {
                                    isFailed = !int.TryParse(reArry[0], out resultCode);
                                }
                                if (isFailed)
                                {
                                    continue;
                                }
                                else
                                {
                                    if (supplier.Equals("三三得玖"))
                                    {
                                        if (resultCode == 200)
                                        {
                                            bllDataOfSqlServer.UpdateSendFlag(sendMsgFlowId);
                                        }
                                    }
                                    else if (supplier.Equals("快易通"))
                                    {
                                        if (resultCode == 1)
                                        {
                                            bllDataOfSqlServer.UpdateSendFlag(sendMsgFlowId);
                                        }
                                    }
                                    else
                                    {
                                        if (resultCode == 0)
                                        {
                                            bllDataOfSqlServer.UpdateSendFlag(sendMsgFlowId);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Only the base address linkNetRef is logged, not the built URL
                                // with its account fields. This catch restarts the timer directly
                                // rather than setting isFail.
                                Comm.ErrorLog.WriteErrorLog("发送【待发送短信】给运营商时报错，短信地址【" + linkNetRef + "】：" + ex.Message);
                                _myTimer.Start();
                            }
                        }
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送【待发送短信】短信报错：" + ex0.Message);
                    isFail = true;
                }
                #endregion

                #region 精准营销-营销文本自动发送短信

                try
                {
                    // Precise-marketing texts go out only for two of this branch's codes.
                    if (GlobalVar.AppCode.ToLower() == "eshop5" || GlobalVar.AppCode.ToLower() == "soldabex11")
                    {
                        // GetMkSendContent takes allsalehh and returns texts that are already
                        // assembled.
                        DataTable sendSmsInfo = bllDataOfSqlServer.GetMkSendContent(allsalehh);

                        if (sendSmsInfo != null && sendSmsInfo.Rows.Count > 0)
                        {
                            foreach (DataRow sms in sendSmsInfo.Rows)
                            {
                                string sendSmsMobile = sms["mobile"].ToString();
                                string sendSmsCardID = sms["card_id"].ToString();
                                string sendSmsFlowID = sms["flow_id"].ToString();
                                string sendSmsVipName = (sms["vip_name"] == null ? ("") : (sms["vip_name"])).ToString();

                                if (sendSmsMobile.Trim() != "")
                                {
                                    //获取存储过程中组装好的短信，然后进行发送
                                    string sendMsgContent = (sms["mess"] == null ? ("") : (sms["mess"])).ToString();
                                    string planNo = (sms["plan_no"] == null ? ("") : (sms["plan_no"])).ToString();
                                    // Under the OnlySendWx condition, and for SendType "1", the
                                    // row is neither sent nor marked.
                                    if (!(GlobalVar.OnlySendWx && GlobalVar.SendType == "2" && bllDataOfSqlServer.IsOpenID(sendSmsCardID)))
                                    {
                                        if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                        {
                                            try
                                            {
                                                string sendResponse = string.Empty;
                                                // A successful send marks the row through
                                                // UpdateStatus1 and logs. A false result or an
                                                // exception is only logged and does not set isFail.
                                                if (sendMessage.SendMessageByJxt(sendMsgContent, sendSmsMobile, out sendResponse))
                                                {
                                                    bllDataOfSqlServer.UpdateStatus1(sendSmsCardID, sendSmsFlowID, sendMsgContent);
                                                    bllDataOfSqlServer.InsertLog((sendMsgContent + messageSign).ToString(),
                                                        sendSmsMobile, "精准营销短信文本自动发送", sendSmsVipName, sendSmsCardID);
                                                }
                                                else
                                                {
                                                    Comm.ErrorLog.WriteErrorLog("发送精准营销短信通知错误：" + sendResponse);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                Comm.ErrorLog.WriteErrorLog("精准营销文本短信错误：" + ex.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex0)
                {
                    Comm.ErrorLog.WriteErrorLog("发送精准营销-营销文本信息错误：" + ex0.ToString());
                    isFail = true;
                }
                #endregion

                // The single restart for this branch: any failure recorded above re-enables the
                // timer here, ahead of the final Enabled = true.
                if (isFail)
                {
                    _myTimer.Start();
                }
            }
            else if (GlobalVar.AppCode.ToLower() == "eweight5")
            {

                // This code hands the whole tick to Products.eWeight5 through a Products.Base
                // reference; none of the settings read above are passed to it.
                Products.Base product = new Products.eWeight5();
                product.StartSendMessage();
            }
            // Reached after whichever branch ran, or none when AppCode matches no branch, and
            // turns the timer back on for the next tick. The early returns above skip this line,
            // but they happen while the timer is still enabled.
            _myTimer.Enabled = true;
        }
    }
}
