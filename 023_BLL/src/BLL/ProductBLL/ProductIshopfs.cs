/*
 * Timer-driven passes that text members about their balance, points, birthdays, purchases, card
 * payments, recharges, new cards and gift exchanges, resend queued messages, and text a daily
 * sales summary. Each member handler reads a slash-separated setting from MessageAutoModel whose
 * first field must be "1", asks DataBll for candidate rows, fills the template with SetParamtes,
 * and posts a form body to the gateway named by MessageAgentModel.messageSend. Database records
 * and a log entry are written only after the post returns without an exception. Failures raise
 * IsStart, or IsStartju for the summary, on the shared base state. A failure inside the per-row
 * try does not stop the loop.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using EVMETOR.AutoMess_SOLDABEX.Comm;

namespace EVMETOR.AutoMess_SOLDABEX.BLL.ProductBLL
{
    /// <summary>
    /// Every handler is an Elapsed handler of System.Timers. It reads settings from
    /// MessageAutoModel, gateway account fields from MessageAgentModel, and queries and writes
    /// through DataBll, all of which come from SendMessingBase.
    /// </summary>
    public class ProductIshopfs : SendMessingBase
    {
        /// <summary>
        /// Passes the product data to the base constructor and also keeps it in ProductModel. The
        /// handlers below read only the inherited models and DataBll.
        /// </summary>
        public ProductIshopfs(Model.ProductDataInfo p)
            : base(p)
        {
            ProductModel = p;
        }

        /// <summary>
        /// Balance reminder. A card is a candidate when its decrypted remaining amount, divided by
        /// 10000, is below the configured threshold. It is sent the template only when
        /// GetVipStoredAmt finds no rows for that card and threshold.
        /// </summary>
        public override void vip_CardLowerAmountSend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            // Unlike the other handlers, which test MessageAgentModel for null, this one is gated
            // on GetMessageInfo. A false result ends the pass before any setting is read.
            if (!GetMessageInfo())
            {
                return;
            }
            DataTable dt = new DataTable();
            string card_littles = MessageAutoModel.card_little;
            // Fields: [0] is the on/off flag, [1] the threshold and [2] the template. With fewer
            // than three fields, indexing [1] or [2] throws IndexOutOfRangeException outside any
            // try, which ends the pass.
            string[] card_little = card_littles.Split('/');
            if (card_little[0].ToString().Equals("1"))
            {
                // This branch runs only when card_little[0] is "1", so the argument passed here is
                // always 1.
                dt = DataBll.GetVipSaveScore(Convert.ToInt32(card_little[0]));
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    // residual_amt is stored encrypted. The decrypted text must parse as a
                    // decimal, and a parse failure here is not caught by the per-row try below.
                    Decimal num = Convert.ToDecimal(EncryptAndDecrypt.Decrypt(dt.Rows[i]["residual_amt"].ToString()));
                    // Convert.ToInt32 rounds the decimal to the nearest integer (halves to even)
                    // before the integer division. Example: 254999.6 rounds to 255000, and 255000
                    // / 10000 = 25, so a card qualifies under a threshold of 30. A value of 300000
                    // gives 30, which fails the strict less-than test.
                    int s = Convert.ToInt32(num) / 10000;
                    if (s < Convert.ToInt32(card_little[1]))
                    {
                        // The mobile and card_id are read only for qualifying rows. The member
                        // name is read later, when the log entry is written.
                        string mobile = dt.Rows[i]["mobile"].ToString();
                        string card_id = dt.Rows[i]["card_id"].ToString();
                        // Rows whose mobile is blank or only whitespace are passed over, and
                        // nothing is written for them.
                        if (!mobile.Trim().Equals(""))
                        {
                            // GetVipStoredAmt is queried with the card and the threshold, and the
                            // reminder goes out only when it returns no rows. After a successful
                            // post, InsertNewVipScore writes this card with kind "D" and the same
                            // threshold.
                            DataTable dt1 = DataBll.GetVipStoredAmt(card_id, Convert.ToInt32(card_little[1]));
                            if (dt1.Rows.Count == 0)
                            {


                                // Here SetParamtes gets an empty flow number, an amount of 0 and
                                // an empty last argument. The result is the message text before
                                // userEnd is appended.
                                string new_mess = DataBll.SetParamtes(card_little[2].ToString(), mobile, "", card_id, 0, "");
                                string pwd = MessageAgentModel.userPwd;
                                StringBuilder sb = new StringBuilder();
                                // Builds the form body for the gateway named in messageSend. Only
                                // the content (the text plus userEnd) is URL-encoded, in gb2312.
                                // Ids, passwords and the mobile go in as they are, so they must
                                // not contain '&' or '='.
                                if (!MessageAgentModel.messageSend.Equals("快易通"))
                                {
                                    if (MessageAgentModel.messageSend.Equals("三三得玖"))
                                    {
                                        // For 三三得玖 the username field is linkID and userId joined
                                        // by ':', and from is always 001. presendTime is sent
                                        // empty.
                                        sb.Append("username=" + MessageAgentModel.linkID + ":" + MessageAgentModel.userId + "&password=" + MessageAgentModel.userPwd + "&from=001&to=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) + "&presendTime=");
                                    }
                                    else
                                    {
                                        // This generic branch also serves 吉信通. Its body names the
                                        // recipient with mobile=, while the 吉信通 query string below
                                        // uses to=.
                                        sb.Append("id=" + MessageAgentModel.userId + "&pwd=" + pwd + "&mobile=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")));
                                    }
                                }
                                else
                                {
                                    // The 快易通 body never carries the plain password. pwd is GetMd5
                                    // of userId immediately followed by userPwd, with no
                                    // separator. ext, rrid and stime are sent empty.
                                    sb.Append("sn=" + MessageAgentModel.userId + "&pwd=" + EncryptAndDecrypt.GetMd5(MessageAgentModel.userId + MessageAgentModel.userPwd) + "&mobile=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) + "&ext=&rrid=&stime=");
                                }

                                // After URL-encoding the content, the body is nearly all ASCII.
                                // The gb2312 or GBK choice therefore matters only for characters
                                // left unencoded in the ids, the password or the mobile. GBK
                                // covers every gb2312 character.
                                byte[] bytes = null;
                                if (MessageAgentModel.messageSend.Equals("快易通"))
                                {
                                    bytes = Encoding.GetEncoding("gb2312").GetBytes(sb.ToString());
                                }
                                else
                                {
                                    bytes = Encoding.GetEncoding("GBK").GetBytes(sb.ToString());
                                }

                                HttpWebRequest req;
                                string linkref = "";

                                // The URLs of the first two gateways carry the credentials and
                                // content in the query string, so the POST body duplicates them.
                                if (MessageAgentModel.messageSend.Equals("吉信通"))
                                {
                                    // Every field of this query is gb2312-encoded, including the
                                    // id, password and mobile, which the posted body leaves
                                    // unencoded.
                                    linkref = "http://service.winic.org:8009/sys_port/gateway/?" +
                                           "id=" + HttpUtility.UrlEncode(MessageAgentModel.userId, Encoding.GetEncoding("gb2312")) +
                                           "&pwd=" + HttpUtility.UrlEncode(pwd, Encoding.GetEncoding("gb2312")) +
                                           "&to=" + HttpUtility.UrlEncode(mobile, Encoding.GetEncoding("gb2312")) +
                                           "&content=" + HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) +
                                        "&time=";
                                }
                                else if (MessageAgentModel.messageSend.Equals("三三得玖"))
                                {
                                    // For 三三得玖 the query text is identical to the posted body, and
                                    // the host is fixed in code.
                                    linkref = "http://GATEWAY.IEMS.NET.CN/GsmsHttp?username=" + MessageAgentModel.linkID + ":" + MessageAgentModel.userId + "&password=" + MessageAgentModel.userPwd + "&from=001&to=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) + "&presendTime=";
                                }
                                else if (MessageAgentModel.messageSend.Equals("快易通"))
                                {
                                    // 快易通 gets only the bare address, ending in '?', so its
                                    // parameters travel solely in the POST body.
                                    linkref = "http://sdk2.zucp.net:8060/z_mdsmssend.aspx?";
                                }
                                else
                                {
                                    // For any other gateway the address is empty and
                                    // WebRequest.Create throws. The catch below then sets IsStart,
                                    // and no record is written for the card.
                                    linkref = "";
                                }

                                try
                                {
                                    req = (HttpWebRequest)WebRequest.Create(linkref);
                                    // The 5000 ms timeout applies to obtaining the request stream
                                    // and the reply. The send handlers close the reply unread, which
                                    // frees the connection for the next send.
                                    req.Timeout = 5000;
                                    // The content type matches the key=value&key=value body built
                                    // above.
                                    req.Method = "POST";
                                    req.ContentType = "application/x-www-form-urlencoded";
                                    // ContentLength must equal the number of bytes written to the
                                    // request stream below. Otherwise the write or close fails and
                                    // control passes to the catch.
                                    req.ContentLength = bytes.Length;
                                    Stream stream = req.GetRequestStream();
                                    stream.Write(bytes, 0, bytes.Length);
                                    stream.Close();
                                    // GetResponse throws WebException on a timeout or a
                                    // non-success HTTP status, so the database writes below run
                                    // only after the gateway accepted the HTTP request. The reply
                                    // text is not examined.
                                    req.GetResponse().Close();
                                    // Records this card and threshold with kind "D", then logs the
                                    // text actually sent (including userEnd) together with the
                                    // mobile and the row's vip_name.
                                    DataBll.InsertNewVipScore(card_id, "D", Convert.ToInt32(card_little[1]));
                                    DataBll.InsertLog((new_mess + MessageAgentModel.userEnd).ToString(), mobile, "储值卡余额提醒自动发送", dt.Rows[i]["vip_name"].ToString());
                                }
                                catch (Exception ex)
                                {
                                    // Any exception in the try sets IsStart, including one from
                                    // the two database writes after a successful post, and the
                                    // loop moves on to the next card.
                                    IsStart = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Purchase-count notice. Each row that GetObjpoAllList4 returns for the configured count
        /// and the save send-time window, and that has a mobile, gets one post and a status update
        /// afterwards.
        /// </summary>
        public override void vip_CheckConsumptionSend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            if (MessageAgentModel == null)
            {
                return;
            }
            //查询会员满多少次
            DataTable dt = new DataTable();
            // send[0] is the flag, send[1] the count passed to the query and send[2] the template.
            string sends = MessageAutoModel.consumer_auto;
            string[] send = sends.Split('/');
            // alonesalehh is true only for the exact text "1". Any other value, including null,
            // leaves it false.
            bool alonesalehh = MessageAutoModel.vip_sale_single=="1";
            if (send[0].ToString().Equals("1"))
            {
                // No prior-send lookup follows. Every returned row with a mobile is posted, and
                // the only records written back are the status updates after the send.
                dt = DataBll.GetObjpoAllList4(Convert.ToInt32(send[1]), MessageAutoModel.saveStartSendTiem.ToString(), MessageAutoModel.saveEndSendTiem.ToString());
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string mobile = dt.Rows[i]["mobile"].ToString();
                    if (!mobile.Trim().Equals(""))
                    {
                        // flow_no identifies the sale for SetParamtes and for Eshop5UpdateStatus2.
                        // UpdateStatus1 is keyed by the row's flow_id instead.
                        string flow_no = dt.Rows[i]["flow_no"].ToString();
                        string card_id = dt.Rows[i]["card_id"].ToString();
                        string new_mess = DataBll.SetParamtes(send[2].ToString(), mobile, flow_no, card_id, 0, "");
                        string pwd = MessageAgentModel.userPwd;

                        StringBuilder sb = new StringBuilder();
                        if (!MessageAgentModel.messageSend.Equals("快易通"))
                        {
                            if (MessageAgentModel.messageSend.Equals("三三得玖"))
                            {
                                sb.Append("username=" + MessageAgentModel.linkID + ":" + MessageAgentModel.userId + "&password=" + MessageAgentModel.userPwd + "&from=001&to=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) + "&presendTime=");
                            }
                            else
                            {
                                sb.Append("id=" + MessageAgentModel.userId + "&pwd=" + pwd + "&mobile=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")));
                            }
                        }
                        else
                        {
                            // This is the same 快易通 body as in the other handlers: an MD5 of userId
                            // plus userPwd in place of the password.
                            sb.Append("sn=" + MessageAgentModel.userId + "&pwd=" + EncryptAndDecrypt.GetMd5(MessageAgentModel.userId + MessageAgentModel.userPwd) + "&mobile=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) + "&ext=&rrid=&stime=");
                        }

                        byte[] bytes = null;
                        if (MessageAgentModel.messageSend.Equals("快易通"))
                        {
                            bytes = Encoding.GetEncoding("gb2312").GetBytes(sb.ToString());
                        }
                        else
                        {
                            bytes = Encoding.GetEncoding("GBK").GetBytes(sb.ToString());
                        }

                        HttpWebRequest req;
                        string linkref = "";

                        if (MessageAgentModel.messageSend.Equals("吉信通"))
                        {
                            linkref = "http://service.winic.org:8009/sys_port/gateway/?" +
                                   "id=" + HttpUtility.UrlEncode(MessageAgentModel.userId, Encoding.GetEncoding("gb2312")) +
                                   "&pwd=" + HttpUtility.UrlEncode(pwd, Encoding.GetEncoding("gb2312")) +
                                   "&to=" + HttpUtility.UrlEncode(mobile, Encoding.GetEncoding("gb2312")) +
                                   "&content=" + HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) +
                                "&time=";
                        }
                        else if (MessageAgentModel.messageSend.Equals("三三得玖"))
                        {
                            // This branch takes its address prefix from MessageAgentModel.linkRef,
                            // while the other send handlers fix the 三三得玖 host in code. linkRef
                            // must end where a query field may begin, for example with '?',
                            // because "username=" is appended directly.
                            linkref = MessageAgentModel.linkRef + "username=" + MessageAgentModel.linkID + ":" + MessageAgentModel.userId + "&password=" + MessageAgentModel.userPwd + "&from=001&to=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) + "&presendTime=";

                        }
                        else if (MessageAgentModel.messageSend.Equals("快易通"))
                        {
                            linkref = "http://sdk2.zucp.net:8060/z_mdsmssend.aspx?";

                        }
                        else
                        {
                            linkref = "";
                        }

                        try
                        {
                            // Same request sequence as the balance pass: POST, 5000 ms timeout,
                            // write the body, close the reply unread.
                            req = (HttpWebRequest)WebRequest.Create(linkref);
                            req.Timeout = 5000;
                            req.Method = "POST";
                            req.ContentType = "application/x-www-form-urlencoded";
                            req.ContentLength = bytes.Length;
                            Stream stream = req.GetRequestStream();
                            stream.Write(bytes, 0, bytes.Length);
                            stream.Close();
                            req.GetResponse().Close();
                            // When vip_sale_single is "1", the sale is also updated by flow_no
                            // through Eshop5UpdateStatus2 before UpdateStatus1 updates it by
                            // flow_id.
                            if (alonesalehh)
                                DataBll.Eshop5UpdateStatus2(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_no"].ToString());
                            // UpdateStatus1 also receives new_mess, the text without userEnd,
                            // whereas the log below stores the text with userEnd.
                            DataBll.UpdateStatus1(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString(), new_mess);
                            DataBll.InsertLog((new_mess + MessageAgentModel.userEnd).ToString(), mobile, "会员消费满自动发送", dt.Rows[i]["vip_name"].ToString());
                        }
                        catch
                        {
                            // A failed post or a failing write leaves this handler's status
                            // updates for the row incomplete, sets IsStart and continues with the
                            // next row.
                            IsStart = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Points-threshold notice. Members returned by GetObjpoAllList5 for the configured
        /// threshold are sent the template when GetVipSendScore finds no rows for that card and
        /// threshold.
        /// </summary>
        public override void vip_CumulativeIntegralSend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            if (MessageAgentModel == null)
            {
                return;
            }
            //会员积分满多少
            DataTable dt = new DataTable();
            string accs = MessageAutoModel.acc_num;
            // acc[0] is the flag, acc[1] the points threshold used in both queries and in the
            // record, and acc[2] the template.
            string[] acc = accs.Split('/');
            if (acc[0].ToString().Equals("1"))
            {
                dt = DataBll.GetObjpoAllList5(Convert.ToInt32(acc[1]));
                // Each row must carry mobile, card_id and vip_name. A missing column throws, and
                // before the try that exception leaves the handler.
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    string mobile = dt.Rows[i]["mobile"].ToString();
                    string card_id = dt.Rows[i]["card_id"].ToString();
                    if (!mobile.Trim().Equals(""))
                    {
                        DataTable dt1 = DataBll.GetVipSendScore(card_id, Convert.ToInt32(acc[1]));
                        // The message is built before the lookup result is checked, so SetParamtes
                        // runs for every member with a mobile, even when nothing is sent.
                        string new_mess = DataBll.SetParamtes(acc[2].ToString(), mobile, "", card_id, 0, "");
                        if (dt1.Rows.Count == 0)
                        {
                            string pwd = MessageAgentModel.userPwd;
                            StringBuilder sb = new StringBuilder();
                            if (!MessageAgentModel.messageSend.Equals("快易通"))
                            {
                                if (MessageAgentModel.messageSend.Equals("三三得玖"))
                                {
                                    sb.Append("username=" + MessageAgentModel.linkID + ":" + MessageAgentModel.userId + "&password=" + MessageAgentModel.userPwd + "&from=001&to=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) + "&presendTime=");
                                }
                                else
                                {
                                    sb.Append("id=" + MessageAgentModel.userId + "&pwd=" + pwd + "&mobile=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")));
                                }
                            }
                            else
                            {
                                sb.Append("sn=" + MessageAgentModel.userId + "&pwd=" + EncryptAndDecrypt.GetMd5(MessageAgentModel.userId + MessageAgentModel.userPwd) + "&mobile=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) + "&ext=&rrid=&stime=");
                            }

                            byte[] bytes = null;
                            if (MessageAgentModel.messageSend.Equals("快易通"))
                            {
                                bytes = Encoding.GetEncoding("gb2312").GetBytes(sb.ToString());
                            }
                            else
                            {
                                bytes = Encoding.GetEncoding("GBK").GetBytes(sb.ToString());
                            }

                            HttpWebRequest req;
                            string linkref = "";

                            if (MessageAgentModel.messageSend.Equals("吉信通"))
                            {
                                linkref = "http://service.winic.org:8009/sys_port/gateway/?" +
                                       "id=" + HttpUtility.UrlEncode(MessageAgentModel.userId, Encoding.GetEncoding("gb2312")) +
                                       "&pwd=" + HttpUtility.UrlEncode(pwd, Encoding.GetEncoding("gb2312")) +
                                       "&to=" + HttpUtility.UrlEncode(mobile, Encoding.GetEncoding("gb2312")) +
                                       "&content=" + HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) +
                                    "&time=";
                            }
                            else if (MessageAgentModel.messageSend.Equals("三三得玖"))
                            {
                                // Same fixed 三三得玖 host as the balance pass, not the linkRef prefix
                                // used by the purchase-count pass.
                                linkref = "http://GATEWAY.IEMS.NET.CN/GsmsHttp?username=" + MessageAgentModel.linkID + ":" + MessageAgentModel.userId + "&password=" + MessageAgentModel.userPwd + "&from=001&to=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) + "&presendTime=";
                            }
                            else if (MessageAgentModel.messageSend.Equals("快易通"))
                            {
                                linkref = "http://sdk2.zucp.net:8060/z_mdsmssend.aspx?";
                            }
                            else
                            {
                                linkref = "";
                            }

                            try
                            {
                                req = (HttpWebRequest)WebRequest.Create(linkref);
                                req.Timeout = 5000;
                                req.Method = "POST";
                                req.ContentType = "application/x-www-form-urlencoded";
                                req.ContentLength = bytes.Length;
                                Stream stream = req.GetRequestStream();
                                stream.Write(bytes, 0, bytes.Length);
                                stream.Close();
                                req.GetResponse().Close();
                                // Uses kind "J" where the balance pass uses "D". The threshold
                                // written is the same one GetVipSendScore is asked about on later
                                // passes.
                                DataBll.InsertNewVipScore(card_id, "J", Convert.ToInt32(acc[1]));
                                DataBll.InsertLog((new_mess + MessageAgentModel.userEnd).ToString(), mobile, "会员积分满自动发送", dt.Rows[i]["vip_name"].ToString());
                            }
                            catch (Exception ex)
                            {
                                IsStart = true;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Birthday notice. Within the daily time window, members returned by GetObjpoAllList2 for
        /// the configured day count are sent the template when GetVipBirthdaySendYear returns true
        /// for the current year.
        /// </summary>
        public override void vip_BirthdaySend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            if (MessageAgentModel == null)
            {
                return;
            }
            //会员生日前多少天
            DataTable dt = new DataTable();
            string vips = MessageAutoModel.vip;
            // vip[0] is the flag, vip[1] the day count passed to the query and vip[2] the
            // template.
            string[] vip = vips.Split('/');
            if (vip[0].ToString().Equals("1"))
            {
                string time_Start = MessageAutoModel.time_Start;
                string time_end = MessageAutoModel.time_end;
                // Convert.ToDateTime turns a time-only text such as "09:00" into that time on
                // today's date, so the window then repeats every day. A parse failure throws out
                // of the handler before any row is read.
                DateTime starttime = Convert.ToDateTime(time_Start);
                DateTime endtime = Convert.ToDateTime(time_end);
                DateTime now = System.DateTime.Now;
                // Both bounds are exclusive. With start 09:00 and end 18:00, a tick at 12:30
                // proceeds, while a tick at exactly 09:00:00 or any time after 18:00 does nothing.
                if (DateTime.Compare(starttime, now) < 0 && DateTime.Compare(endtime, now) > 0)
                {
                    dt = DataBll.GetObjpoAllList2(Convert.ToInt32(vip[1]));
                    for (int i = 0; i <= dt.Rows.Count - 1; i++)
                    {
                        string mobile = dt.Rows[i]["mobile"].ToString();
                        string card_id = dt.Rows[i]["card_id"].ToString();
                        if (!mobile.Trim().Equals(""))
                        {
                            string new_mess = DataBll.SetParamtes(vip[2].ToString(), mobile, "", card_id, 0, "");
                            // The current year is passed as trimmed text. A send happens only on
                            // true, and InsertNewVipBirthday then stores that same year for the
                            // card.
                            if (DataBll.GetVipBirthdaySendYear(card_id, Convert.ToString(System.DateTime.Now.Year).Trim()))
                            {
                                string pwd = MessageAgentModel.userPwd;
                                StringBuilder sb = new StringBuilder();
                                if (!MessageAgentModel.messageSend.Equals("快易通"))
                                {
                                    if (MessageAgentModel.messageSend.Equals("三三得玖"))
                                    {
                                        sb.Append("username=" + MessageAgentModel.linkID + ":" + MessageAgentModel.userId + "&password=" + MessageAgentModel.userPwd + "&from=001&to=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) + "&presendTime=");
                                    }
                                    else
                                    {
                                        sb.Append("id=" + MessageAgentModel.userId + "&pwd=" + pwd + "&mobile=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")));
                                    }
                                }
                                else
                                {
                                    sb.Append("sn=" + MessageAgentModel.userId + "&pwd=" + EncryptAndDecrypt.GetMd5(MessageAgentModel.userId + MessageAgentModel.userPwd) + "&mobile=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) + "&ext=&rrid=&stime=");
                                }

                                byte[] bytes = null;
                                if (MessageAgentModel.messageSend.Equals("快易通"))
                                {
                                    bytes = Encoding.GetEncoding("gb2312").GetBytes(sb.ToString());
                                }
                                else
                                {
                                    bytes = Encoding.GetEncoding("GBK").GetBytes(sb.ToString());
                                }

                                string linkref = "";
                                if (MessageAgentModel.messageSend.Equals("吉信通"))
                                {
                                    linkref = "http://service.winic.org:8009/sys_port/gateway/?" +
                                           "id=" + HttpUtility.UrlEncode(MessageAgentModel.userId, Encoding.GetEncoding("gb2312")) +
                                           "&pwd=" + HttpUtility.UrlEncode(pwd, Encoding.GetEncoding("gb2312")) +
                                           "&to=" + HttpUtility.UrlEncode(mobile, Encoding.GetEncoding("gb2312")) +
                                           "&content=" + HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) +
                                        "&time=";
                                }
                                else if (MessageAgentModel.messageSend.Equals("三三得玖"))
                                {
                                    linkref = "http://GATEWAY.IEMS.NET.CN/GsmsHttp?username=" + MessageAgentModel.linkID + ":" + MessageAgentModel.userId + "&password=" + MessageAgentModel.userPwd + "&from=001&to=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) + "&presendTime=";
                                }
                                else if (MessageAgentModel.messageSend.Equals("快易通"))
                                {
                                    linkref = "http://sdk2.zucp.net:8060/z_mdsmssend.aspx?";
                                }
                                else
                                {
                                    linkref = "";
                                }

                                try
                                {
                                    // Here req is declared inside the try. Otherwise the request
                                    // steps match the other send handlers.
                                    var req = (HttpWebRequest)WebRequest.Create(linkref);
                                    req.Timeout = 5000;
                                    req.Method = "POST";
                                    req.ContentType = "application/x-www-form-urlencoded";
                                    req.ContentLength = bytes.Length;
                                    Stream stream = req.GetRequestStream();
                                    stream.Write(bytes, 0, bytes.Length);
                                    stream.Close();
                                    req.GetResponse().Close();
                                    // The year written is read again from the clock, so a pass
                                    // that crosses midnight on the last day of a year stores the
                                    // new year. The fixed "7" goes with every record, whatever
                                    // vip[1] holds.
                                    DataBll.InsertNewVipBirthday(card_id, System.DateTime.Now.Year.ToString(), "7");
                                    DataBll.InsertLog((new_mess + MessageAgentModel.userEnd).ToString(), mobile, "会员生日前自动发送", dt.Rows[i]["vip_name"].ToString());
                                }
                                catch (Exception ex)
                                {
                                    IsStart = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stored-value payment notice. Every card payment returned by GetCardPay for the save
        /// send-time window and allsalehh gets one post, followed by a score record of kind "5" and
        /// a status update by flow_id.
        /// </summary>
        public override void vip_CardConsumptionSend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            if (MessageAgentModel == null)
            {
                return;
            }
            DataTable dt = new DataTable();
            string ordernum = MessageAutoModel.savecard_pay;
            // Here order[1] is the template. There is no threshold field, unlike the balance and
            // points settings.
            string[] order = ordernum.Split('/');
            if (order[0].ToString().Equals("1"))
            {
                // allsalehh is passed through to the query unchanged.
                dt = DataBll.GetCardPay(MessageAutoModel.saveStartSendTiem.ToString(), MessageAutoModel.saveEndSendTiem.ToString(), MessageAutoModel.allsalehh);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string mobile = dt.Rows[i]["mobile"].ToString();
                    // flow_no is read before the mobile test, and SetParamtes receives it so the
                    // text can refer to this payment.
                    string flow_no = dt.Rows[i]["flow_no"].ToString();
                    if (!mobile.Trim().Equals(""))
                    {
                        string card_id = dt.Rows[i]["card_id"].ToString();
                        string new_mess = DataBll.SetParamtes(order[1].ToString(), mobile, flow_no, card_id, 0, "");

                        string pwd = MessageAgentModel.userPwd;
                        StringBuilder sb = new StringBuilder();
                        if (!MessageAgentModel.messageSend.Equals("快易通"))
                        {
                            if (MessageAgentModel.messageSend.Equals("三三得玖"))
                            {
                                sb.Append("username=" + MessageAgentModel.linkID + ":" + MessageAgentModel.userId + "&password=" + MessageAgentModel.userPwd + "&from=001&to=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) + "&presendTime=");
                            }
                            else
                            {
                                sb.Append("id=" + MessageAgentModel.userId + "&pwd=" + pwd + "&mobile=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")));
                            }
                        }
                        else
                        {
                            sb.Append("sn=" + MessageAgentModel.userId + "&pwd=" + EncryptAndDecrypt.GetMd5(MessageAgentModel.userId + MessageAgentModel.userPwd) + "&mobile=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) + "&ext=&rrid=&stime=");
                        }

                        byte[] bytes = null;
                        if (MessageAgentModel.messageSend.Equals("快易通"))
                        {
                            bytes = Encoding.GetEncoding("gb2312").GetBytes(sb.ToString());
                        }
                        else
                        {
                            bytes = Encoding.GetEncoding("GBK").GetBytes(sb.ToString());
                        }

                        HttpWebRequest req;
                        string linkref = "";

                        if (MessageAgentModel.messageSend.Equals("吉信通"))
                        {
                            linkref = "http://service.winic.org:8009/sys_port/gateway/?" +
                                   "id=" + HttpUtility.UrlEncode(MessageAgentModel.userId, Encoding.GetEncoding("gb2312")) +
                                   "&pwd=" + HttpUtility.UrlEncode(pwd, Encoding.GetEncoding("gb2312")) +
                                   "&to=" + HttpUtility.UrlEncode(mobile, Encoding.GetEncoding("gb2312")) +
                                   "&content=" + HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) +
                                "&time=";
                        }
                        else if (MessageAgentModel.messageSend.Equals("三三得玖"))
                        {
                            linkref = "http://GATEWAY.IEMS.NET.CN/GsmsHttp?username=" + MessageAgentModel.linkID + ":" + MessageAgentModel.userId + "&password=" + MessageAgentModel.userPwd + "&from=001&to=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) + "&presendTime=";
                        }
                        else if (MessageAgentModel.messageSend.Equals("快易通"))
                        {
                            linkref = "http://sdk2.zucp.net:8060/z_mdsmssend.aspx?";
                        }
                        else
                        {
                            linkref = "";
                        }

                        try
                        {
                            req = (HttpWebRequest)WebRequest.Create(linkref);
                            req.Timeout = 5000;
                            req.Method = "POST";
                            req.ContentType = "application/x-www-form-urlencoded";
                            req.ContentLength = bytes.Length;
                            Stream stream = req.GetRequestStream();
                            stream.Write(bytes, 0, bytes.Length);
                            stream.Close();
                            req.GetResponse().Close();
                            // InsertCardIdScore gets "5" here and "4" in the recharge pass.
                            // UpdateStatus2 takes the card and flow_id from the same row.
                            DataBll.InsertCardIdScore(card_id, "5");
                            DataBll.UpdateStatus2(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString());
                            DataBll.InsertLog((new_mess + MessageAgentModel.userEnd).ToString(), mobile, "储值卡付款自动发送", dt.Rows[i]["vip_name"].ToString());
                        }
                        catch (Exception ex)
                        {
                            IsStart = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recharge notice. It has the same shape as the payment pass, but rows come from
        /// GetCardSave and the score record uses kind "4".
        /// </summary>
        public override void vip_RechargeSend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            if (MessageAgentModel == null)
            {
                return;
            }
            DataTable dt = new DataTable();
            string ordernum = MessageAutoModel.card_save;
            string[] order = ordernum.Split('/');
            if (order[0].ToString().Equals("1"))
            {
                // Same window bounds and allsalehh argument as the payment pass.
                dt = DataBll.GetCardSave(MessageAutoModel.saveStartSendTiem.ToString(), MessageAutoModel.saveEndSendTiem.ToString(), MessageAutoModel.allsalehh);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string mobile = dt.Rows[i]["mobile"].ToString();
                    string card_id = dt.Rows[i]["card_id"].ToString();
                    string flow_no = dt.Rows[i]["flow_no"].ToString();
                    if (!mobile.Trim().Equals(""))
                    {

                        // order[1] is the template, as in the payment pass. flow_no ties the text
                        // to this recharge.
                        string new_mess = DataBll.SetParamtes(order[1].ToString(), mobile, flow_no, card_id, 0, "");
                        string pwd = MessageAgentModel.userPwd;
                        StringBuilder sb = new StringBuilder();
                        if (!MessageAgentModel.messageSend.Equals("快易通"))
                        {
                            if (MessageAgentModel.messageSend.Equals("三三得玖"))
                            {
                                sb.Append("username=" + MessageAgentModel.linkID + ":" + MessageAgentModel.userId + "&password=" + MessageAgentModel.userPwd + "&from=001&to=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) + "&presendTime=");
                            }
                            else
                            {
                                sb.Append("id=" + MessageAgentModel.userId + "&pwd=" + pwd + "&mobile=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")));
                            }
                        }
                        else
                        {
                            sb.Append("sn=" + MessageAgentModel.userId + "&pwd=" + EncryptAndDecrypt.GetMd5(MessageAgentModel.userId + MessageAgentModel.userPwd) + "&mobile=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) + "&ext=&rrid=&stime=");
                        }

                        byte[] bytes = null;
                        if (MessageAgentModel.messageSend.Equals("快易通"))
                        {
                            bytes = Encoding.GetEncoding("gb2312").GetBytes(sb.ToString());
                        }
                        else
                        {
                            bytes = Encoding.GetEncoding("GBK").GetBytes(sb.ToString());
                        }

                        HttpWebRequest req;
                        string linkref = "";

                        if (MessageAgentModel.messageSend.Equals("吉信通"))
                        {
                            linkref = "http://service.winic.org:8009/sys_port/gateway/?" +
                                   "id=" + HttpUtility.UrlEncode(MessageAgentModel.userId, Encoding.GetEncoding("gb2312")) +
                                   "&pwd=" + HttpUtility.UrlEncode(pwd, Encoding.GetEncoding("gb2312")) +
                                   "&to=" + HttpUtility.UrlEncode(mobile, Encoding.GetEncoding("gb2312")) +
                                   "&content=" + HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) +
                                "&time=";
                        }
                        else if (MessageAgentModel.messageSend.Equals("三三得玖"))
                        {
                            linkref = "http://GATEWAY.IEMS.NET.CN/GsmsHttp?username=" + MessageAgentModel.linkID + ":" + MessageAgentModel.userId + "&password=" + MessageAgentModel.userPwd + "&from=001&to=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) + "&presendTime=";
                        }
                        else if (MessageAgentModel.messageSend.Equals("快易通"))
                        {
                            linkref = "http://sdk2.zucp.net:8060/z_mdsmssend.aspx?";
                        }
                        else
                        {
                            linkref = "";
                        }

                        try
                        {
                            req = (HttpWebRequest)WebRequest.Create(linkref);
                            req.Timeout = 5000;
                            req.Method = "POST";
                            req.ContentType = "application/x-www-form-urlencoded";
                            req.ContentLength = bytes.Length;
                            Stream stream = req.GetRequestStream();
                            stream.Write(bytes, 0, bytes.Length);
                            stream.Close();
                            req.GetResponse().Close();
                            DataBll.InsertCardIdScore(card_id, "4");
                            // A failure in UpdateStatus2 after the post and the score write sets
                            // IsStart, and no log entry is written for the row.
                            DataBll.UpdateStatus2(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString());
                            DataBll.InsertLog((new_mess + MessageAgentModel.userEnd).ToString(), mobile, "储值卡充值自动发送", dt.Rows[i]["vip_name"].ToString());
                        }
                        catch (Exception ex)
                        {
                            IsStart = true;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// New-member notice. Each card returned by GetVipNewCard with a mobile gets the vip_new
        /// template, then UpdateStatus1 marks it with the text sent.
        /// </summary>
        public override void vip_NewEstablish(Object sender, System.Timers.ElapsedEventArgs e)
        {
            if (MessageAgentModel == null)
            {
                return;
            }
            DataTable dt = new DataTable();
            string ordernum = MessageAutoModel.vip_new;
            string[] order = ordernum.Split('/');
            if (order[0].ToString().Equals("1"))
            {
                // GetVipNewCard takes no argument, so only the flag and the template come from the
                // setting.
                dt = DataBll.GetVipNewCard();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string mobile = dt.Rows[i]["mobile"].ToString();
                    string card_id = dt.Rows[i]["card_id"].ToString();
                    if (!mobile.Trim().Equals(""))
                    {
                        // The flow number is empty here. The row's flow_id is still read for
                        // UpdateStatus1 after the send, so the query's rows must carry that
                        // column.
                        string new_mess = DataBll.SetParamtes(order[1].ToString(), mobile, "", card_id, 0, "");
                        string pwd = MessageAgentModel.userPwd;
                        StringBuilder sb = new StringBuilder();
                        if (!MessageAgentModel.messageSend.Equals("快易通"))
                        {
                            if (MessageAgentModel.messageSend.Equals("三三得玖"))
                            {
                                sb.Append("username=" + MessageAgentModel.linkID + ":" + MessageAgentModel.userId + "&password=" + MessageAgentModel.userPwd + "&from=001&to=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) + "&presendTime=");
                            }
                            else
                            {
                                sb.Append("id=" + MessageAgentModel.userId + "&pwd=" + pwd + "&mobile=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")));
                            }
                        }
                        else
                        {
                            sb.Append("sn=" + MessageAgentModel.userId + "&pwd=" + EncryptAndDecrypt.GetMd5(MessageAgentModel.userId + MessageAgentModel.userPwd) + "&mobile=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) + "&ext=&rrid=&stime=");
                        }

                        byte[] bytes = null;
                        if (MessageAgentModel.messageSend.Equals("快易通"))
                        {
                            bytes = Encoding.GetEncoding("gb2312").GetBytes(sb.ToString());
                        }
                        else
                        {
                            bytes = Encoding.GetEncoding("GBK").GetBytes(sb.ToString());
                        }

                        HttpWebRequest req;
                        string linkref = "";

                        if (MessageAgentModel.messageSend.Equals("吉信通"))
                        {
                            linkref = "http://service.winic.org:8009/sys_port/gateway/?" +
                                   "id=" + HttpUtility.UrlEncode(MessageAgentModel.userId, Encoding.GetEncoding("gb2312")) +
                                   "&pwd=" + HttpUtility.UrlEncode(pwd, Encoding.GetEncoding("gb2312")) +
                                   "&to=" + HttpUtility.UrlEncode(mobile, Encoding.GetEncoding("gb2312")) +
                                   "&content=" + HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) +
                                "&time=";
                        }
                        else if (MessageAgentModel.messageSend.Equals("三三得玖"))
                        {
                            linkref = "http://GATEWAY.IEMS.NET.CN/GsmsHttp?username=" + MessageAgentModel.linkID + ":" + MessageAgentModel.userId + "&password=" + MessageAgentModel.userPwd + "&from=001&to=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) + "&presendTime=";
                        }
                        else if (MessageAgentModel.messageSend.Equals("快易通"))
                        {
                            linkref = "http://sdk2.zucp.net:8060/z_mdsmssend.aspx?";
                        }
                        else
                        {
                            linkref = "";
                        }

                        try
                        {
                            req = (HttpWebRequest)WebRequest.Create(linkref);
                            req.Timeout = 5000;
                            req.Method = "POST";
                            req.ContentType = "application/x-www-form-urlencoded";
                            req.ContentLength = bytes.Length;
                            Stream stream = req.GetRequestStream();
                            stream.Write(bytes, 0, bytes.Length);
                            stream.Close();
                            req.GetResponse().Close();
                            // The row is marked by card_id and flow_id, and the message without
                            // userEnd is stored with it.
                            DataBll.UpdateStatus1(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString(), new_mess);
                            DataBll.InsertLog((new_mess + MessageAgentModel.userEnd).ToString(), mobile, "新办会员自动发送", dt.Rows[i]["vip_name"].ToString());
                        }
                        catch (Exception ex)
                        {
                            IsStart = true;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Gift-exchange notice. Rows from GetVipGift for allsalehh are sent the vip_giv3 template
        /// with the row's giv_acc_num filled in, then marked with UpdateStatus1.
        /// </summary>
        public override void vip_GiftExchangeSend(Object sender, System.Timers.ElapsedEventArgs e)
        {
            if (MessageAgentModel == null)
            {
                return;
            }
            DataTable dt = new DataTable();
            // order[0] is the flag and order[1] the template.
            string ordernum = MessageAutoModel.vip_giv3;
            string[] order = ordernum.Split('/');
            if (order[0].ToString().Equals("1"))
            {
                dt = DataBll.GetVipGift(MessageAutoModel.allsalehh);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string mobile = dt.Rows[i]["mobile"].ToString();
                    string card_id = dt.Rows[i]["card_id"].ToString();
                    if (!mobile.Trim().Equals(""))
                    {
                        decimal giv_acc_num = 0;
                        // TryParse leaves giv_acc_num at 0 when the cell is empty, DBNull (whose
                        // ToString is empty) or not a number. A cell such as "150" gives 150.
                        decimal.TryParse(dt.Rows[i]["giv_acc_num"].ToString(), out giv_acc_num);

                        // This is the only handler that passes a nonzero amount as the fifth
                        // argument to SetParamtes. The others pass 0.
                        string new_mess = DataBll.SetParamtes(order[1].ToString(), mobile, "", card_id, giv_acc_num, "");
                        string pwd = MessageAgentModel.userPwd;

                        StringBuilder sb = new StringBuilder();
                        if (!MessageAgentModel.messageSend.Equals("快易通"))
                        {
                            if (MessageAgentModel.messageSend.Equals("三三得玖"))
                            {
                                sb.Append("username=" + MessageAgentModel.linkID + ":" + MessageAgentModel.userId + "&password=" + MessageAgentModel.userPwd + "&from=001&to=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) + "&presendTime=");
                            }
                            else
                            {
                                sb.Append("id=" + MessageAgentModel.userId + "&pwd=" + pwd + "&mobile=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")));
                            }
                        }
                        else
                        {
                            sb.Append("sn=" + MessageAgentModel.userId + "&pwd=" + EncryptAndDecrypt.GetMd5(MessageAgentModel.userId + MessageAgentModel.userPwd) + "&mobile=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) + "&ext=&rrid=&stime=");
                        }

                        byte[] bytes = null;
                        if (MessageAgentModel.messageSend.Equals("快易通"))
                        {
                            bytes = Encoding.GetEncoding("gb2312").GetBytes(sb.ToString());
                        }
                        else
                        {
                            bytes = Encoding.GetEncoding("GBK").GetBytes(sb.ToString());
                        }

                        HttpWebRequest req;
                        string linkref = "";

                        if (MessageAgentModel.messageSend.Equals("吉信通"))
                        {
                            linkref = "http://service.winic.org:8009/sys_port/gateway/?" +
                                   "id=" + HttpUtility.UrlEncode(MessageAgentModel.userId, Encoding.GetEncoding("gb2312")) +
                                   "&pwd=" + HttpUtility.UrlEncode(pwd, Encoding.GetEncoding("gb2312")) +
                                   "&to=" + HttpUtility.UrlEncode(mobile, Encoding.GetEncoding("gb2312")) +
                                   "&content=" + HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) +
                                "&time=";
                        }
                        else if (MessageAgentModel.messageSend.Equals("三三得玖"))
                        {
                            linkref = "http://GATEWAY.IEMS.NET.CN/GsmsHttp?username=" + MessageAgentModel.linkID + ":" + MessageAgentModel.userId + "&password=" + MessageAgentModel.userPwd + "&from=001&to=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(new_mess + MessageAgentModel.userEnd, Encoding.GetEncoding("gb2312")) + "&presendTime=";
                        }
                        else if (MessageAgentModel.messageSend.Equals("快易通"))
                        {
                            linkref = "http://sdk2.zucp.net:8060/z_mdsmssend.aspx?";
                        }
                        else
                        {
                            linkref = "";
                        }

                        try
                        {
                            req = (HttpWebRequest)WebRequest.Create(linkref);
                            req.Timeout = 5000;
                            req.Method = "POST";
                            req.ContentType = "application/x-www-form-urlencoded";
                            req.ContentLength = bytes.Length;
                            Stream stream = req.GetRequestStream();
                            stream.Write(bytes, 0, bytes.Length);
                            stream.Close();
                            req.GetResponse().Close();
                            // Same closing writes as the new-member pass: status by card_id and
                            // flow_id, then the log.
                            DataBll.UpdateStatus1(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString(), new_mess);
                            DataBll.InsertLog((new_mess + MessageAgentModel.userEnd).ToString(), mobile, "积分兑换自动发送", dt.Rows[i]["vip_name"].ToString());
                        }
                        catch (Exception ex)
                        {
                            IsStart = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resends queued messages. Each row from GetWaitForSendFlow is sent by GET with its
        /// ready-made text, and the gateway's reply decides whether UpdateSendFlag marks it sent.
        /// </summary>
        public override void SpecialInfo(Object sender, System.Timers.ElapsedEventArgs e)
        {
            DataTable dt = new DataTable();
            if (MessageAgentModel == null)
            {
                return;
            }
            // The text comes from the mess column as it is. userEnd is not appended, and no
            // template is applied.
            dt = DataBll.GetWaitForSendFlow();
            foreach (DataRow row in dt.Rows)
            {
                string linkref = "";
                string mobile = row["mobile"].ToString();
                string mess = row["mess"].ToString();
                // The unboxing cast requires flow_id to be stored as decimal. Any other type, or
                // DBNull, throws InvalidCastException outside the try and ends the pass.
                decimal flow_id = (decimal)row["flow_id"];
                if (MessageAgentModel.messageSend.Equals("吉信通"))
                {
                    // For 吉信通 the address prefix is MessageAgentModel.linkRef rather than the
                    // fixed host used by the send handlers.
                    linkref = MessageAgentModel.linkRef + "id=" + System.Web.HttpUtility.UrlEncode(MessageAgentModel.userId, Encoding.GetEncoding("gb2312")) + "&pwd=" + System.Web.HttpUtility.UrlEncode(MessageAgentModel.userPwd, Encoding.GetEncoding("gb2312")) + "&to=" + System.Web.HttpUtility.UrlEncode(mobile, Encoding.GetEncoding("gb2312")) + "&content=" + System.Web.HttpUtility.UrlEncode(mess, Encoding.GetEncoding("gb2312")) + "&time=";
                }
                else if (MessageAgentModel.messageSend.Equals("三三得玖"))
                {
                    // 三三得玖 reuses the same query fields as its posted body, now carried by a GET.
                    linkref = "http://GATEWAY.IEMS.NET.CN/GsmsHttp?username=" + MessageAgentModel.linkID + ":" + MessageAgentModel.userId + "&password=" + MessageAgentModel.userPwd + "&from=001&to=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(mess, Encoding.GetEncoding("gb2312")) + "&presendTime=";
                }
                else if (MessageAgentModel.messageSend.Equals("快易通"))
                {
                    // A GET carries in its query what the send handlers post as the body.
                    linkref = "http://sdk2.zucp.net:8060/z_mdsmssend.aspx?sn=" + MessageAgentModel.userId + "&pwd=" + EncryptAndDecrypt.GetMd5(MessageAgentModel.userId + MessageAgentModel.userPwd) + "&mobile=" + mobile + "&content=" + System.Web.HttpUtility.UrlEncode(mess, Encoding.GetEncoding("gb2312")) + "&ext=&rrid=&stime=";
                }
                else
                {
                    linkref = "";
                }

                try
                {
                    // With no method set, WebRequest.Create issues a GET and keeps the default
                    // 100-second timeout, not the 5000 ms used by the send handlers.
                    WebRequest wReq = WebRequest.Create(linkref);
                    WebResponse wResp = wReq.GetResponse();
                    Stream s = wResp.GetResponseStream();
                    StreamReader sr = new StreamReader(s);
                    // The reply is split on '/', and only the first segment decides the outcome.
                    // Example: "0/12345" gives result[0] = "0".
                    string[] result = sr.ReadToEnd().Split('/');
                    s.Close();
                    sr.Close();
                    int i = 0;
                    bool isDigit = false;
                    if (MessageAgentModel.messageSend.Equals("三三得玖"))
                    {
                        // For 三三得玖, success is a reply beginning with "OK:", which is mapped to
                        // the code 200 so the common check below can test it. isDigit being true
                        // means the reply did not match.
                        isDigit = !result[0].StartsWith("OK:");
                        if (!isDigit)
                        {
                            i = 200;
                        }
                    }
                    else
                    {
                        // For the other gateways, isDigit is true when the first segment is not an
                        // integer. TryParse sets i to 0 on failure, but the continue below keeps
                        // that 0 from counting as success for the gateways whose success code is
                        // 0.
                        isDigit = !int.TryParse(result[0], out i);
                    }

                    if (isDigit)
                    {
                        // A skipped row gets no flag and no log entry. Nothing in this pass
                        // records the reply.
                        continue;
                    }
                    // Success codes differ by gateway: 200 (mapped from "OK:") for 三三得玖, 1 for 快易通
                    // and 0 for the rest. Example: 快易通 answering "1" flags the row, while "-4"
                    // leaves it unflagged.
                    if (MessageAgentModel.messageSend.Equals("三三得玖"))
                    {
                        if (i == 200)
                        {
                            // UpdateSendFlag is the only database write in this pass.
                            DataBll.UpdateSendFlag(flow_id);
                        }
                    }
                    else if (MessageAgentModel.messageSend.Equals("快易通"))
                    {
                        if (i == 1)
                        {
                            DataBll.UpdateSendFlag(flow_id);
                        }
                    }
                    else
                    {
                        if (i == 0)
                        {
                            DataBll.UpdateSendFlag(flow_id);
                        }
                    }
                }
                catch
                {
                    // A failure only raises IsStart, and the remaining rows are still processed.
                    IsStart = true;
                }
            }

        }

        /// <summary>
        /// Daily summary. At the configured hour and minute it reads today's sales totals and
        /// either hands them to InsertJugleWX or texts them through the 吉信通 gateway to the
        /// configured mobile.
        /// </summary>
        public override void SendMessageToDecisionMaker(Object sender, System.Timers.ElapsedEventArgs e)
        {
            string parm = MessageAutoModel.daysum;
            string[] p = parm.Split('/');
            // p[0] is the SMS flag, p[1] the time of day and p[2] the recipient mobile. Only the
            // hour and minute of p[1] are used.
            DateTime dStart = Convert.ToDateTime(p[1].ToString().Trim());
            string hour = dStart.ToString("HH");
            string minute = dStart.ToString("mm");
            DateTime datetime = System.DateTime.Now;
            // The test matches a whole minute. With p[1] "21:30", every tick from 21:30:00 to
            // 21:30:59 passes, so how many summaries go out that minute depends on the timer
            // interval.
            if (Convert.ToInt32(hour) == Convert.ToInt32(datetime.Hour) && Convert.ToInt32(minute) == Convert.ToInt32(datetime.Minute))
            {
                // Writes the run time to the JugleInfo log before any query, so every matching
                // tick leaves a line there.
                ErrorLog.WriteOtherLog("JugleInfo", "执行时间：" + datetime.ToString() + "\r\n");
                DataTable dt = new DataTable();
                // Start and end are both today's date in yyyy-MM-dd form.
                string endDate = System.DateTime.Now.ToString("yyyy-MM-dd");
                string startDate = System.DateTime.Now.ToString("yyyy-MM-dd");
                DataTable Data2 = new DataTable();
                Data2 = DataBll.GetBranchSaleData(startDate, endDate, "0000", "0");
                string plan = "";
                // A null or empty result yields the fixed no-business text instead of figures.
                if (Data2 == null || Data2.Rows.Count < 1)
                {
                    plan = "今天没有营业。";
                }
                else
                {
                    for (int m = 0; m <= Data2.Rows.Count - 1; m++)
                    {
                        // Each row contributes its columns 0, 1 and 2 with their labels. Rows are
                        // appended with no separator between them.
                        plan = plan + "总销售金额为：" + Data2.Rows[m][0].ToString() + "，总销售成本为：" + Data2.Rows[m][1].ToString() + "，总销售毛利为：" + Data2.Rows[m][2].ToString();
                    }
                }
                // When send_type is "1", the summary goes to InsertJugleWX for the card found from
                // p[2]'s mobile, and the method returns. This path runs whether or not p[0] is
                // "1", and no SMS or log entry follows.
                if (SIGfunc.GetSysParm("send_type", "0") == "1")
                {
                    string card_id = SIGfunc.GetCardIDByMobile(p[2]);
                    DataBll.InsertJugleWX(card_id, "K", plan);
                    return;
                }
                if (p[0].ToString().Equals("1"))
                {
                    string linkref = "";
                    // Only 吉信通 has an address here. For any other gateway, the empty address makes
                    // WebRequest.Create throw, and the catch logs the error.
                    if (MessageAgentModel.messageSend.Equals("吉信通"))
                    {
                        linkref = "http://service.winic.org:8009/sys_port/gateway/?" +
                               "id=" + HttpUtility.UrlEncode(MessageAgentModel.userId, Encoding.GetEncoding("gb2312")) +
                               "&pwd=" + HttpUtility.UrlEncode(MessageAgentModel.userPwd, Encoding.GetEncoding("gb2312")) +
                               "&to=" + HttpUtility.UrlEncode(p[2].ToString(), Encoding.GetEncoding("gb2312")) +
                               "&content=" + HttpUtility.UrlEncode(plan, Encoding.GetEncoding("gb2312")) +
                            "&time=&filter=" + System.DateTime.Now.ToString();
                    }
                    else
                    {
                        linkref = "";
                    }
                    try
                    {
                        // This GET keeps the default timeout. The reply is split on '/' as in
                        // SpecialInfo.
                        WebRequest wReq = WebRequest.Create(linkref);
                        WebResponse wResp = wReq.GetResponse();
                        Stream s = wResp.GetResponseStream();
                        StreamReader sr = new StreamReader(s);
                        string[] result = sr.ReadToEnd().Split('/');
                        int i = 0;
                        bool isDigit = false;
                        // Any integer in the first segment counts as sent, not only 0: both
                        // "0/..." and "-1" are logged. A non-numeric reply writes nothing and
                        // raises no flag.
                        isDigit = !int.TryParse(result[0], out i);
                        if (!isDigit)
                        {
                            DataBll.InsertLog(plan, p[2].ToString(), "每日营业情况自动发送", "决策者");
                        }
                        // Only the response stream is closed, after the log write, and the reader
                        // is left open.
                        s.Close();
                    }
                    catch (Exception ex)
                    {
                        // The log entry keeps the summary, the text appended after it and the full
                        // exception text. Then IsStartju, not IsStart, is raised for this pass.
                        DataBll.InsertLog(plan + "错误" + ex.ToString(), p[2].ToString(), "每日营业情况自动发送", "决策者");
                        IsStartju = true;
                    }
                }
            }
        }
    }
}
