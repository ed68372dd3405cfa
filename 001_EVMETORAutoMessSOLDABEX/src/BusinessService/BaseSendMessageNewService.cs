/*
 * Turns member events read from the database into SMS messages and into records written through
 * the BLL's "Wx" insert methods (the WeChat channel in the SendType notes). Each public method
 * handles one kind of event. It runs only when its isOpenFlag is 1, asks SendMessingeBLL (or
 * DataOfSqlServer, for bonus points) for candidate rows, fills the caller's template through
 * SetParamtes and, for most events, asks a "FromMess", "SendYear" or similar check whether the row
 * should go out. GlobalVar.SendType and GlobalVar.OnlySendWx choose between SMS through
 * SendMessageNew.SendMessageByJxt and the Wx insert. A send is recorded and logged only after the
 * provider accepts it. Errors never leave a public method: they are written to ErrorLog and
 * reported by setting the caller's ref isStart to true.
 */
using EVMETOR.AutoMess_SOLDABEX.BLL;
using EVMETOR.AutoMess_SOLDABEX.Comm;
using EVMETOR.AutoMess_SOLDABEX.Model;
using System;
using System.Data;

namespace EVMETOR.AutoMess_SOLDABEX.BusinessService
{
    /// <summary>
    /// Keeps no state between calls beyond the three helper objects built in the constructor, so
    /// the send methods can be called in any order and repeatedly; the caller passes each method
    /// its own flag, template, suffix and time window.
    /// </summary>
    public class BaseSendMessageNewService
    {
        /// <summary>
        /// 短信发送接口实例对象
        /// </summary>
        public SendMessingeBLL bllDataOfSqlServer;
        /// <summary>
        /// The only SMS gateway used here. Every send goes through SendMessageByJxt, whose bool
        /// result decides whether the row is recorded, and whose out text is written to the error
        /// log when it returns false.
        /// </summary>
        public SendMessageNew sendMessage;
        /// <summary>
        /// Used only by the bonus-points method, for both its query and its inserts; every other
        /// method, and the template, open-id and log calls in that method, go through
        /// bllDataOfSqlServer.
        /// </summary>
        public DataOfSqlServer bllDataSqlServer;

        /// <summary>
        /// Backs SendType and starts at "0", the SMS-only code in the property notes below.
        /// </summary>
        string _SendType = "0";
        /// <summary>
        /// Backs OnlySendWx and starts as false.
        /// </summary>
        private bool _OnlySendWx = false;
        /// <summary>
        /// Backs AppName and starts as an empty string rather than null.
        /// </summary>
        private string _appName = "";
        //服务器名称
        public string AppCode { get; set; }
        public string ServerName
        {
            get;
            set;
        }
        //数据库名
        public string DataBase
        {
            get;
            set;
        }
        //远程数据库登录名
        public string DbLogin
        {
            get;
            set;
        }
        //登录密码
        public string DbPassword
        {
            get;
            set;
        }
        /// <summary>
        /// 发送类型
        /// 0-短信
        /// 1-微信
        /// 2-都发
        /// </summary>
        public string SendType
        {
            get { return _SendType; }
            set { _SendType = value; }
        }
        /// <summary>
        /// 是否只发送微信
        /// </summary>
        public bool OnlySendWx
        {
            get { return _OnlySendWx; }
            set { _OnlySendWx = value; }
        }
        /// <summary>
        /// 应用名称
        /// </summary>
        public string AppName
        {
            get
            {
                return _appName;
            }
            set
            {
                _appName = value;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p"></param>
        public BaseSendMessageNewService(ProductDataInfo p)
        {
            // Both BLL objects get the same ProductDataInfo, so the queries and the SMS gateway
            // work from one product context; DataOfSqlServer is built without it.
            bllDataOfSqlServer = new SendMessingeBLL(p);
            sendMessage = new SendMessageNew(p);
            // Built without arguments, unlike the two objects above; only the bonus-points path
            // uses it.
            bllDataSqlServer = new DataOfSqlServer();
        }
        #region 发送短信
        #region 储值卡余额不足
        /// <summary>
        /// 发送【会员储值卡金额低于】短信
        /// </summary>
        /// <param name="isOpenFlag">1-需发送，0-无需发送</param>
        /// <param name="lowerAmt">储值卡剩余金额下限金额</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="userEnd">短信尾缀</param>
        /// <param name="isStart"></param>
        public void VipStoredCardAmtLowerSendMessage(int isOpenFlag, int lowerAmt, string sendContent, string userEnd, ref bool isStart)
        {
            // The outer try covers the query and the whole loop: an exception thrown outside the
            // per-row try (for example in the decryption or template step) ends the remaining
            // rows, is logged with its stack trace and sets isStart.
            try
            {
                // Only the value 1 turns the event on; 0 or any other number returns without
                // touching the database.
                if (isOpenFlag.Equals(1))
                {
                    // lowerAmt goes to the query and is checked again in memory below after the
                    // balance is decrypted.
                    DataTable dt = bllDataOfSqlServer.GetVipSaveScore(lowerAmt);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        decimal residual_amt = 0;
                        // The balance column holds encrypted text, so it is decrypted before
                        // parsing. If TryParse fails, residual_amt stays 0, which is below any
                        // positive lowerAmt, so such a row is treated as a low balance.
                        decimal.TryParse(EncryptAndDecrypt.Decrypt(dt.Rows[i]["residual_amt"].ToString()), out residual_amt);
                        // Division by 10000 and rounding to the nearest integer, ties to even.
                        // Example: decrypted "1250000" gives 125; "1245000" gives 124.5, rounded
                        // to 124; "1255000" gives 125.5, rounded to 126.
                        int resinum = Convert.ToInt32(residual_amt / 10000);
                        // The comparison is strict: with lowerAmt 125 a resinum of 125 is not
                        // sent, 124 is.
                        if (resinum < lowerAmt)
                        {
                            string mobile = dt.Rows[i]["mobile"].ToString();
                            string cardId = dt.Rows[i]["card_id"].ToString();
                            // Trim makes whitespace-only numbers count as blank; a DBNull mobile
                            // also ends up here because its ToString() is an empty string.
                            if (mobile.Trim() == "")
                            {
                                continue;
                            }
                            // The filled template comes back from the BLL; a null or empty result
                            // skips the row silently, without a log entry and without touching
                            // isStart.
                            string content = bllDataOfSqlServer.SetParamtes(sendContent, mobile, "", cardId, 0, "");
                            if (!string.IsNullOrEmpty(content))
                            {
                                //发送
                                try
                                {
                                    //微信端发送消息
                                    if (!GlobalVar.OnlySendWx || (GlobalVar.SendType != "2") || !bllDataOfSqlServer.IsOpenID(cardId))
                                    {
                                        // This check sits inside a gate that skips SMS only when
                                        // OnlySendWx is true, SendType is "2" and IsOpenID(cardId)
                                        // returns true; because of short-circuiting, IsOpenID is
                                        // queried only in that combination. Inside the gate, SMS
                                        // goes out only for SendType "0" or "2". Example: SendType
                                        // "1" passes the gate but fails here, so only the Wx
                                        // insert runs; SendType "2" with OnlySendWx and an open id
                                        // skips SMS and still gets the Wx insert.
                                        if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                        {
                                            string strMesg = string.Empty;
                                            // strMesg is filled by the gateway and is logged only
                                            // when flag is false.
                                            bool flag = sendMessage.SendMessageByJxt(content, mobile, out strMesg);
                                            // The "D" score record and the log entry are written
                                            // only on success, so a failed send leaves nothing
                                            // recorded for this card in this run.
                                            if (flag)
                                            {
                                                //发送成功记录到数据库
                                                bllDataOfSqlServer.Eshop5InsertNewVipScore(cardId, "D", lowerAmt);
                                                //记录日志
                                                bllDataOfSqlServer.InsertLog((content + userEnd).ToString(), mobile, "储值卡余额提醒自动发送", dt.Rows[i]["vip_name"].ToString(), cardId);
                                            }
                                            else
                                            {
                                                // The provider's text is logged, isStart is set and
                                                // the loop goes on to the next row; the Wx insert
                                                // below still runs for this row when SendType asks
                                                // for it.
                                                ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信给运营商时报错：" + strMesg);
                                                isStart = true;
                                            }
                                        }
                                    }
                                    // Runs whether or not SMS was sent or succeeded, for SendType
                                    // "1" or "2". Because it shares the per-row try, an exception
                                    // thrown by the SMS path skips this insert for the same row.
                                    if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                    {
                                        //入库
                                        bllDataOfSqlServer.Eshop5InsertNewVipScoreWx(cardId, "D", lowerAmt);
                                    }
                                }
                                catch (Exception exc)
                                {
                                    // The per-row catch keeps one failing row from stopping the
                                    // loop; the stack trace is logged and isStart set.
                                    ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信给运营商时报错：" + exc.ToString());
                                    isStart = true;
                                }

                            }
                        }

                    }
                }
            }
            catch (Exception exc)
            {
                // Reached only by errors outside the per-row try; the rows not yet visited are not
                // processed in this call.
                ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信报错：" + exc.ToString());
                isStart = true;
            }

        }        
        #endregion

        #region 消费金额一次满X元自动发送
        /// <summary>
        /// 发送【会员消费X元以上】短信
        /// </summary>
        /// <param name="isOpenFlag">1-需发送，0-无需发送</param>
        /// <param name="price">消费金额达到</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="saveStartSendTiem">消费开始时间</param>
        /// <param name="saveEndSendTiem">消费结束时间</param>
        /// <param name="vipSaleSingle"></param>
        /// <param name="userEnd">短信尾缀</param>
        /// <param name="isStart"></param>
        public void VipConsumeAmtAboveSendMessage(int isOpenFlag, int price, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, bool vipSaleSingle, string userEnd, ref bool isStart)
        {
            // The outer catch ends the whole batch; the per-row catch lets the loop go on.
            try
            {
                // SendType "1" turns this event off completely: there is no Wx branch here, so a
                // Wx-only setup sends nothing for consumption amounts.
                if (isOpenFlag.Equals(1) && GlobalVar.SendType != "1")
                {
                    // The window bounds are passed as text made by DateTime.ToString(), so their
                    // format follows the current culture.
                    DataTable dt = bllDataOfSqlServer.GetObjpoAllListiShop4(price, saveStartSendTiem.ToString(), saveEndSendTiem.ToString());
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string mobile = dt.Rows[i]["mobile"].ToString();
                        if (mobile.Trim() == "")
                        {
                            continue;
                        }

                        // flow_no is handed to SetParamtes as the batch argument, so the template
                        // can be filled from this transaction.
                        string batchNo = dt.Rows[i]["flow_no"].ToString();
                        //会员号
                        string cardId = dt.Rows[i]["card_id"].ToString();
                        // An empty result skips the row with no log entry.
                        string content = bllDataOfSqlServer.SetParamtes(sendContent, mobile, batchNo, cardId, 0, "");
                        if (!string.IsNullOrEmpty(content))
                        {
                            //发送
                            try
                            {
                                //微信端发送消息
                                if (!GlobalVar.OnlySendWx || (GlobalVar.SendType != "2") || !bllDataOfSqlServer.IsOpenID(cardId))
                                {
                                    // Same gate as the other events; here only SendType "0" or "2"
                                    // reach the provider, and the outer check has already excluded
                                    // "1".
                                    if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                    {
                                        string strMesg = string.Empty;
                                        bool flag = sendMessage.SendMessageByJxt(content, mobile, out strMesg);
                                        if (flag)//返回true的时候修改发送标志为已发送状态
                                        {
                                            //发送成功后修改
                                            if (vipSaleSingle)
                                            {
                                                //修改标志为已发送给运营商
                                                bllDataOfSqlServer.Eshop5UpdateStatus2(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_no"].ToString());
                                            }
                                            // Runs after every successful send, keyed by card_id
                                            // and flow_id; when vipSaleSingle is true,
                                            // Eshop5UpdateStatus2 keyed by card_id and flow_no has
                                            // already run just before it.
                                            bllDataOfSqlServer.UpdateStatus1(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString());
                                            //记录日志
                                            bllDataOfSqlServer.InsertLog((content + userEnd).ToString(), mobile, "会员消费满自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());


                                        }
                                        else
                                        {
                                            // Failure leaves the row without status updates or a
                                            // log entry and sets isStart; the loop continues.
                                            ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信给运营商时报错：" + strMesg);
                                            isStart = true;
                                        }
                                    }
                                }

                            }
                            catch (Exception exc)
                            {
                                // Only exc.Message is logged here, without the stack trace.
                                ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信给运营商时报错：" + exc.Message);
                                isStart = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors outside the per-row try end the remaining rows of this call.
                ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信报错：" + exc.Message);
                isStart = true;
            }
        }         
        #endregion

        #region 计次次数达到x次自动发送短信
        /// <summary>
        /// 发送【会员计次消费X次以上】短信
        /// </summary>
        /// <param name="isOpenFlag">1-需发送，0-无需发送</param>
        /// <param name="consumeNum">送余次数达到</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="saveStartSendTiem">计次开始时间</param>
        /// <param name="saveEndSendTiem">计次结束时间</param>
        /// <param name="userEnd">短信尾缀</param>
        /// <param name="isStart"></param>
        public void VipTimeConsumeNumAboveSendMessage(int isOpenFlag, int consumeNum, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart)
        {
            // One outer try for the query and loop, one inner try per send.
            try
            {
                if (isOpenFlag.Equals(1))
                {
                    // consumeNum is the count threshold for the query; the window bounds are
                    // passed as culture-formatted strings.
                    DataTable dt = bllDataOfSqlServer.GetObjpoAllListijici(consumeNum, saveStartSendTiem.ToString(), saveEndSendTiem.ToString());

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string mobile = dt.Rows[i]["mobile"].ToString();
                        if (mobile.Trim() == "")
                        {
                            continue;
                        }

                        // flow_no serves as the batch number for the template, the check and both
                        // inserts.
                        string batchNo = dt.Rows[i]["flow_no"].ToString();
                        //会员号
                        string cardId = dt.Rows[i]["card_id"].ToString();

                        // An empty filled template skips the row before the check below is
                        // queried.
                        string content = bllDataOfSqlServer.SetParamtes(sendContent, mobile, batchNo, cardId, 0, "");
                        if (!string.IsNullOrEmpty(content))
                        {
                            // oper_date is converted here, outside the per-row try, so a DBNull or
                            // unconvertible value ends the whole batch through the outer catch.
                            DateTime pay_date = Convert.ToDateTime(dt.Rows[i]["oper_date"]);
                            // The row goes on only when this check returns true for card, flow_no
                            // and oper_date. VipConsumeRechargeSendMessage calls the same check
                            // and the same Eshop5InsertNewjiciGrant insert with the same three
                            // values.
                            if (!bllDataOfSqlServer.GetjiciGrantFromMess(cardId, batchNo, pay_date))
                            {
                                continue;
                            }
                            //发送
                            try
                            {
                                //微信端发送消息
                                if (!GlobalVar.OnlySendWx || (GlobalVar.SendType != "2") || !bllDataOfSqlServer.IsOpenID(cardId))
                                {
                                    // Only SendType "0" or "2" reach the provider, and only after
                                    // the gate has allowed SMS.
                                    if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                    {
                                        string strMesg = string.Empty;
                                        // On false, nothing is inserted for SMS and the provider
                                        // text is logged.
                                        bool flag = sendMessage.SendMessageByJxt(content, mobile, out strMesg);
                                        if (flag)//返回true的时候修改发送标志为已发送状态
                                        {

                                            //发送成功后修改
                                            bllDataOfSqlServer.Eshop5InsertNewjiciGrant(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_no"].ToString(), Convert.ToDateTime(dt.Rows[i]["oper_date"]));
                                            //记录日志
                                            bllDataOfSqlServer.InsertLog((content + userEnd).ToString(), mobile, "会员计次消费满自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());

                                        }
                                        else
                                        {
                                            // isStart is set but the Wx insert below still runs
                                            // for this row when SendType is "1" or "2".
                                            ErrorLog.WriteErrorLog("发送【会员计次消费X次以上】短信给运营商时报错：" + strMesg);
                                            isStart = true;
                                        }
                                    }
                                }
                                // The Wx insert also stores the filled content, unlike the score
                                // and birthday Wx inserts, which take only keys and values.
                                if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                {
                                    //入库
                                    bllDataOfSqlServer.Eshop5InsertNewjiciGrantWX(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_no"].ToString(), Convert.ToDateTime(dt.Rows[i]["oper_date"]), content);
                                }
                            }
                            catch (Exception exc)
                            {
                                // Per-row catch; only exc.Message is logged.
                                ErrorLog.WriteErrorLog("发送【会员计次消费X次以上】短信给运营商时报错：" + exc.Message);
                                isStart = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Ends the remaining rows of this call.
                ErrorLog.WriteErrorLog("发送【会员计次消费X次以上】短信报错：" + exc.Message);
                isStart = true;
            }
        }
        #endregion

        #region 寄存提醒
        /// <summary>
        /// 发送【寄存】短信
        /// </summary>
        /// <param name="isOpenFlag">1-需发送，0-无需发送</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="saveStartSendTiem">寄存开始时间</param>
        /// <param name="saveEndSendTiem">寄存结束时间</param>
        /// <param name="userEnd">短信尾缀</param>
        /// <param name="isStart"></param>
        public void VipDepositSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart)
        {
            // One outer try for the query and loop, one inner try per send.
            try
            {
                // Any flag other than 1 returns without a query.
                if (isOpenFlag.Equals(1))//1-需发送，0-无需发送
                {
                    //1、获取寄取货记录列表
                    DataTable dt = bllDataOfSqlServer.GetCardJcList(saveStartSendTiem.ToString(), saveEndSendTiem.ToString());
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        //会员手机号
                        string mobile = dt.Rows[i]["mobile"].ToString();
                        // flow_no is the batch number passed to the template, the check and both
                        // inserts.
                        string iBatchNo = dt.Rows[i]["flow_no"].ToString();
                        // Blank or whitespace-only mobiles are skipped before any other lookup.
                        if (mobile.Trim() == "")
                        {
                            continue;//手机号为空的
                        }
                        //会员号
                        string cardId = dt.Rows[i]["card_no"].ToString();
                        // cardId here is read from the card_no column and is what the template,
                        // the check and both inserts receive, while the log entry below reads the
                        // card_id column.
                        string content = bllDataOfSqlServer.SetParamtes(sendContent, mobile, iBatchNo, cardId, 0, "");
                        if (!string.IsNullOrEmpty(content))
                        {
                            // Converted outside the per-row try, so a DBNull or unconvertible
                            // oper_date ends the batch through the outer catch.
                            DateTime pay_date = Convert.ToDateTime(dt.Rows[i]["oper_date"]);
                            string branchNo = dt.Rows[i]["branch_no"].ToString();
                            if (!string.IsNullOrEmpty(branchNo))
                            {
                                // Keeps the first four characters, e.g. "0001A" becomes "0001". A
                                // value shorter than four characters throws
                                // ArgumentOutOfRangeException outside the per-row try and ends the
                                // batch; an empty value is left unchanged.
                                branchNo = branchNo.Substring(0, 4);
                            }
                            // The true argument selects the deposit case; the pickup method calls
                            // the same check with false, and the same flag is passed to both
                            // inserts.
                            if (!bllDataOfSqlServer.GetjcqhGrantFromMess(cardId, iBatchNo, pay_date, true))
                            {
                                continue;
                            }
                            //发送
                            try
                            {
                                string strMesg = string.Empty;
                                //微信端发送消息
                                if (!GlobalVar.OnlySendWx || (GlobalVar.SendType != "2") || !bllDataOfSqlServer.IsOpenID(cardId))
                                {
                                    if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                    {
                                        // Reached only when the gate allows SMS and SendType is
                                        // "0" or "2".
                                        bool flag = sendMessage.SendMessageByJxt(content, mobile, out strMesg);

                                        if (flag)//返回true的时候修改发送标志为已发送状态
                                        {
                                            //发送成功后修改
                                            bllDataOfSqlServer.Eshop5InsertNewjcqhGrant(dt.Rows[i]["card_no"].ToString(), dt.Rows[i]["flow_no"].ToString(), pay_date, branchNo, true);
                                            //记录日志
                                            bllDataOfSqlServer.InsertLog((content + userEnd).ToString(), mobile, "寄存短信自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());

                                        }
                                        else
                                        {
                                            // The failure is logged and isStart set; the Wx insert
                                            // below can still run.
                                            ErrorLog.WriteErrorLog("发送【寄存】短信给运营商时报错：" + strMesg);
                                            isStart = true;
                                        }
                                    }
                                }

                                // The Wx insert takes the same keys, branch prefix and flag as the
                                // SMS insert plus the filled content.
                                if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                {
                                    //入库
                                    bllDataOfSqlServer.Eshop5InsertWXNewjcqhGrant(dt.Rows[i]["card_no"].ToString(), dt.Rows[i]["flow_no"].ToString(), pay_date, branchNo, true, content);
                                }
                            }
                            catch (Exception exc)
                            {
                                // Per-row catch; the full exception text is logged and the loop
                                // continues.
                                ErrorLog.WriteErrorLog("发送【寄存】短信给运营商时报错：" + exc.ToString());
                                isStart = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Ends the rest of the batch; only the message is logged here.
                ErrorLog.WriteErrorLog("发送【寄存】短信给运营商时报错：" + exc.Message);
                isStart = true;
            }
        }        
        #endregion

        #region 取货提示
        /// <summary>
        /// 发送【取货】短信
        /// </summary>
        /// <param name="isOpenFlag">1-需发送，0-无需发送</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="saveStartSendTiem">取货开始时间</param>
        /// <param name="saveEndSendTiem">取货结束时间</param>
        /// <param name="userEnd">短信尾缀</param>
        /// <param name="isStart"></param>
        public void VipPickupSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart)
        {
            // Mirrors the deposit method with the flag false throughout.
            try
            {
                // Any flag other than 1 returns without a query.
                if (isOpenFlag.Equals(1))//1-需发送，0-无需发送
                {
                    //1、获取取货记录列表
                    DataTable dt = bllDataOfSqlServer.GetCardQhList(saveStartSendTiem.ToString(), saveEndSendTiem.ToString());
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        //会员手机号
                        string mobile = dt.Rows[i]["mobile"].ToString();
                        // flow_no is the batch number for the template, the check and both
                        // inserts.
                        string iBatchNo = dt.Rows[i]["flow_no"].ToString();
                        // Blank mobiles are skipped before the template is filled.
                        if (mobile.Trim() == "")
                        {
                            continue;//手机号为空的
                        }
                        //会员号
                        string cardId = dt.Rows[i]["card_no"].ToString();
                        // cardId was read from card_no; an empty template result skips the row.
                        string content = bllDataOfSqlServer.SetParamtes(sendContent, mobile, iBatchNo, cardId, 0, "");
                        if (!string.IsNullOrEmpty(content))
                        {
                            // Converted outside the per-row try; a bad oper_date ends the batch.
                            DateTime pay_date = Convert.ToDateTime(dt.Rows[i]["oper_date"]);
                            string branchNo = dt.Rows[i]["branch_no"].ToString();
                            if (!string.IsNullOrEmpty(branchNo))
                            {
                                // First four characters only; fewer than four throws and ends the
                                // batch through the outer catch.
                                branchNo = branchNo.Substring(0, 4);
                            }
                            // false selects the pickup case in the same check the deposit method
                            // uses with true.
                            if (!bllDataOfSqlServer.GetjcqhGrantFromMess(cardId, iBatchNo, pay_date, false))
                            {
                                continue;
                            }
                            //发送
                            try
                            {
                                string strMesg = string.Empty;
                                //微信端发送消息
                                if (!GlobalVar.OnlySendWx || (GlobalVar.SendType != "2") || !bllDataOfSqlServer.IsOpenID(cardId))
                                {
                                    if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                    {
                                        // Reached only when the gate allows SMS and SendType is
                                        // "0" or "2".
                                        bool flag = sendMessage.SendMessageByJxt(content, mobile, out strMesg);

                                        if (flag)//返回true的时候修改发送标志为已发送状态
                                        {
                                            //发送成功后修改
                                            bllDataOfSqlServer.Eshop5InsertNewjcqhGrant(dt.Rows[i]["card_no"].ToString(), dt.Rows[i]["flow_no"].ToString(), pay_date, branchNo, false);
                                            //记录日志
                                            bllDataOfSqlServer.InsertLog((content + userEnd).ToString(), mobile, "取货短信自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                        }
                                        else
                                        {
                                            // isStart is set, and the Wx insert below can still
                                            // run for this row.
                                            ErrorLog.WriteErrorLog("发送【取货】短信给运营商时报错：" + strMesg);
                                            isStart = true;
                                        }
                                    }
                                }
                                // The Wx insert carries the false flag and the filled content.
                                if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                {
                                    //入库
                                    bllDataOfSqlServer.Eshop5InsertWXNewjcqhGrant(dt.Rows[i]["card_no"].ToString(), dt.Rows[i]["flow_no"].ToString(), pay_date, branchNo, false, content);
                                }
                            }
                            catch (Exception exc)
                            {
                                // Per-row catch; the loop continues.
                                ErrorLog.WriteErrorLog("发送【取货】短信给运营商时报错：" + exc.ToString());
                                isStart = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Ends the remaining rows of this call.
                ErrorLog.WriteErrorLog("发送【取货】短信给运营商时报错：" + exc.ToString());
                isStart = true;
            }
        }
        #endregion

        #region 退货提示
        /// <summary>
        /// 发送【退货】短信
        /// </summary>
        /// <param name="isOpenFlag">1-需发送，0-无需发送</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="saveStartSendTiem">退货开始时间</param>
        /// <param name="saveEndSendTiem">退货结束时间</param>
        /// <param name="userEnd">短信尾缀</param>
        /// <param name="isStart"></param>
        public void VipReturnGoodsSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart)
        {
            // One outer try for the query and loop, one inner try per send.
            try
            {
                // Unlike the storage-card methods, there is no outer SendType check here.
                if (isOpenFlag.Equals(1))//1-需发送，0-无需发送
                {
                    //1、获取退货记录列表
                    DataTable dt = bllDataOfSqlServer.GetCardThList(saveStartSendTiem.ToString(), saveEndSendTiem.ToString());
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        //会员手机号
                        string mobile = dt.Rows[i]["mobile"].ToString();
                        // flow_no is the batch number for the template and for the second status
                        // update.
                        string iBatchNo = dt.Rows[i]["flow_no"].ToString();
                        // Blank mobiles are skipped.
                        if (mobile.Trim() == "")
                        {
                            continue;//手机号为空的
                        }
                        //会员号
                        string cardId = dt.Rows[i]["card_id"].ToString();
                        // cardId comes from the card_id column here, not card_no as in deposit and
                        // pickup.
                        string content = bllDataOfSqlServer.SetParamtes(sendContent, mobile, iBatchNo, cardId, 0, "");
                        if (!string.IsNullOrEmpty(content))
                        {
                            //发送
                            try
                            {
                                string strMesg = string.Empty;
                                //微信端发送消息
                                if (!GlobalVar.OnlySendWx || (GlobalVar.SendType != "2") || !bllDataOfSqlServer.IsOpenID(cardId))
                                {
                                    // There is no SendType "0"/"2" check inside the gate, so the
                                    // provider is called whenever the gate allows SMS, SendType
                                    // "1" included; this method has no Wx insert.
                                    bool flag = sendMessage.SendMessageByJxt(content, mobile, out strMesg);
                                    if (flag)//返回true的时候修改发送标志为已发送状态
                                    {
                                        //发送成功后修改
                                        bllDataOfSqlServer.UpdateStatus1(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString());
                                        // Runs after UpdateStatus1 (keyed by flow_id) and is keyed
                                        // by flow_no; the last argument is true only when SendType
                                        // is "2".
                                        bllDataOfSqlServer.Eshop5UpdateStatus10(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_no"].ToString(), GlobalVar.SendType == "2");
                                        //记录日志
                                        bllDataOfSqlServer.InsertLog((content + userEnd).ToString(), mobile, "退货自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                    }
                                    else
                                    {
                                        // No status change on failure; isStart is set and the loop
                                        // continues.
                                        ErrorLog.WriteErrorLog("发送【退货】短信给运营商时报错：" + strMesg);
                                        isStart = true;
                                    }
                                }
                            }
                            catch (Exception exc)
                            {
                                // Per-row catch with the full exception text.
                                ErrorLog.WriteErrorLog("发送【退货】短信给运营商时报错：" + exc.ToString());
                                isStart = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Ends the remaining rows of this call.
                ErrorLog.WriteErrorLog("发送【退货】短信给运营商时报错：" + exc.ToString());
                isStart = true;
            }
        }        
        #endregion

        #region 会员生日定时发送短信
        #region 顾客生日
        /// <summary>
        /// 发送【会员生日前X天】短信
        /// </summary>
        /// <param name="isOpenFlag">1-需发送，0-无需发送</param>
        /// <param name="day">提前的天数</param>
        /// <param name="time_Start">开始时间（年月日）</param>
        /// <param name="time_end">结束时间（年月日）</param>
        /// <param name="vipbirthday_save">发送时间（小时/分钟）</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="userEnd">短信尾缀</param>
        /// <param name="isStart"></param>
        public void VipBirthdayFrontDaySendMessage(int isOpenFlag, int day, string time_Start, string time_end, string vipbirthday_save,
            string sendContent, string userEnd, ref bool isStart)
        {
            // Errors from the date parsing, the hour setting or the query land in the outer catch.
            try
            {
                // Any flag other than 1 returns immediately.
                if (isOpenFlag.Equals(1))
                {
                    // Both bounds are parsed from text with the current culture; an unparseable
                    // string throws and is handled by the outer catch.
                    DateTime dtSart = Convert.ToDateTime(time_Start);
                    DateTime dtEnd = Convert.ToDateTime(time_end);
                    DateTime dtNow = DateTime.Now;
                    // Both bounds are strict: the method does nothing at or before time_Start and
                    // at or after time_end.
                    if (DateTime.Compare(dtSart, dtNow) < 0 && DateTime.Compare(dtEnd, dtNow) > 0)
                    {
                        // The setting is split on '/', its first part choosing the kind of setting
                        // and its second the value.
                        string[] birthday_save = vipbirthday_save.Split('/');
                        // The current hour, 0 to 23, is kept as text and parsed back below.
                        string nowTime = DateTime.Now.Hour.ToString();//获取当前时间

                        int timehou = 0;
                        
                        //判断是否已经超过设置时间发送
                        if (birthday_save[0].ToString().Equals("1"))//小时
                        {
                            // Example: "1/9" gives timehou 9, so a run at 8:59 returns and a run
                            // from 9:00 on goes on. If the first part is not "1" there is no hour
                            // gate; a setting of just "1" has no second part and throws, which the
                            // outer catch logs.
                            timehou = Convert.ToInt32(birthday_save[1].ToString());
                            if (Convert.ToInt32(nowTime) < timehou)
                            {
                                // Leaves the whole method without querying and without touching
                                // isStart.
                                return;
                            }
                        }
                        //获取符合条件的会员生日列表
                        DataTable dtBirth = bllDataOfSqlServer.GetObjpoAllList2(day);
                        // Iterates every returned row; the query receives day, the number of days
                        // ahead.
                        for (int ibirth = 0; ibirth <= dtBirth.Rows.Count - 1; ibirth++)
                        {
                            string mobile = dtBirth.Rows[ibirth]["mobile"].ToString();//手机号
                            string cardId = dtBirth.Rows[ibirth]["card_id"].ToString();//会员卡号
                            // Blank mobiles are skipped before the template is filled.
                            if (mobile.Trim() == "")
                            {
                                continue;//手机号为空的
                            }

                            // No batch number is passed; an empty result skips the row.
                            string content = bllDataOfSqlServer.SetParamtes(sendContent, mobile, "", cardId, 0, "");
                            if (!string.IsNullOrEmpty(content))
                            {
                                // The row goes on only when this check returns true for the card
                                // and the current year as text, e.g. "2030"-style four digits from
                                // DateTime.Now.Year.
                                if (bllDataOfSqlServer.GetVipBirthdaySendYear(cardId, Convert.ToString(DateTime.Now.Year).Trim()))//判断会员生日短信今年已经发送过
                                {
                                    try
                                    {
                                        //微信端发送消息
                                        if (!GlobalVar.OnlySendWx || (GlobalVar.SendType != "2") || !bllDataOfSqlServer.IsOpenID(cardId))
                                        {
                                            // Reached only when the gate allows SMS and SendType
                                            // is "0" or "2".
                                            if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                            {
                                                string strMesg = string.Empty;
                                                bool flag = sendMessage.SendMessageByJxt(content, mobile, out strMesg);
                                                if (flag)//返回true的时候修改发送标志为已发送状态
                                                {
                                                    // Records the send for the card and current year
                                                    // with type "7"; the baby-birthday method uses the
                                                    // same insert with "B", so the two events are stored
                                                    // apart.
                                                    bllDataOfSqlServer.Eshop5InsertNewVipBirthday(cardId, DateTime.Now.Year.ToString(), "7");
                                                    bllDataOfSqlServer.InsertLog((content + userEnd).ToString(), mobile, "会员生日前自动发送", dtBirth.Rows[ibirth]["vip_name"].ToString(), cardId);
                                                }
                                                else
                                                {
                                                    // isStart is set; the Wx insert below can still run.
                                                    ErrorLog.WriteErrorLog("发送【会员生日前X天】短信给运营商时报错：" + strMesg);
                                                    isStart = true;
                                                }
                                            }
                                        }
                                        // The Wx insert uses the same year and type value as the
                                        // SMS record.
                                        if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                        {
                                            //入库
                                            bllDataOfSqlServer.Eshop5InsertNewVipBirthdayWx(cardId, DateTime.Now.Year.ToString(), "7");
                                        }
                                    }
                                    catch (Exception exc)
                                    {
                                        // Per-row catch with the full exception text.
                                        ErrorLog.WriteErrorLog("发送【会员生日前X天】短信给运营商时报错：" + exc.ToString());
                                        isStart = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Ends the remaining rows of this call.
                ErrorLog.WriteErrorLog("发送【会员生日前X天】短信报错：" + exc.ToString());
                isStart = true;
            }
        }
        #endregion

        #region 宝宝生日

        /// <summary>
        /// 发送【宝宝生日前X天】短信
        /// </summary>
        /// <param name="isOpenFlag">1-需发送，0-无需发送</param>
        /// <param name="day">提前的天数</param>
        /// <param name="time_Start">开始时间（年月日）</param>
        /// <param name="time_end">结束时间（年月日）</param>
        /// <param name="vipbirthday_save">发送时间（小时/分钟）</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="userEnd">短信尾缀</param>
        /// <param name="isStart"></param>
        public void BabyBirthdayFrontDaySendMessage(int isOpenFlag, int day, string time_Start, string time_end, string vipbirthday_save,
            string sendContent, string userEnd, ref bool isStart)
        {
            // Same structure as the member-birthday method, with its own query, check and type
            // value.
            try
            {
                // Any flag other than 1 returns immediately.
                if (isOpenFlag.Equals(1))
                {
                    // Parsed with the current culture; bad text goes to the outer catch.
                    DateTime dtSart = Convert.ToDateTime(time_Start);
                    DateTime dtEnd = Convert.ToDateTime(time_end);
                    DateTime dtNow = DateTime.Now;
                    // The window is strict at both ends.
                    if (DateTime.Compare(dtSart, dtNow) < 0 && DateTime.Compare(dtEnd, dtNow) > 0)
                    {
                        string[] birthday_save = vipbirthday_save.Split('/');
                        string nowTime = DateTime.Now.Hour.ToString();//获取当前时间
                        int timehou = 0;

                        //判断是否已经超过设置时间发送
                        if (birthday_save[0].ToString().Equals("1"))//小时
                        {
                            // Same hour gate as the member-birthday method: with "1/9" nothing
                            // happens before 9:00.
                            timehou = Convert.ToInt32(birthday_save[1].ToString());
                            if (Convert.ToInt32(nowTime) < timehou)
                            {
                                // Exits the method without a query or isStart change.
                                return;
                            }
                        }
                        //获取符合条件的会员生日列表
                        DataTable dtBirth = bllDataOfSqlServer.GetObjpoAllListBabyBirthday(day);
                        for (int ibirth = 0; ibirth <= dtBirth.Rows.Count - 1; ibirth++)
                        {
                            // Read before the blank check, so a row with no mobile still costs
                            // nothing beyond these reads.
                            string mobile = dtBirth.Rows[ibirth]["mobile"].ToString();//手机号
                            string cardId = dtBirth.Rows[ibirth]["card_id"].ToString();//会员卡号
                            if (mobile.Trim() == "")
                            {
                                continue;//手机号为空的
                            }

                            // An empty filled template skips the row.
                            string content = bllDataOfSqlServer.SetParamtes(sendContent, mobile, "", cardId, 0, "");
                            if (!string.IsNullOrEmpty(content))
                            {
                                // Proceeds only when this check returns true for the card and the
                                // current year.
                                if (bllDataOfSqlServer.GetBabyBirthdaySendYear(cardId, Convert.ToString(DateTime.Now.Year).Trim()))//判断会员生日短信今年已经发送过
                                {
                                    try
                                    {
                                        //微信端发送消息
                                        if (!GlobalVar.OnlySendWx || (GlobalVar.SendType != "2") || !bllDataOfSqlServer.IsOpenID(cardId))
                                        {
                                            if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                            {
                                                string strMesg = string.Empty;
                                                // Reached only when the gate allows SMS and SendType
                                                // is "0" or "2".
                                                bool flag = sendMessage.SendMessageByJxt(content, mobile, out strMesg);
                                                if (flag)//返回true的时候修改发送标志为已发送状态
                                                {
                                                    //记录日志
                                                    bllDataOfSqlServer.Eshop5InsertNewVipBirthday(cardId, DateTime.Now.Year.ToString(), "B");
                                                    // This log call passes no card id, unlike the
                                                    // member-birthday log.
                                                    bllDataOfSqlServer.InsertLog((content + userEnd).ToString(), mobile, "宝宝生日前自动发送", dtBirth.Rows[ibirth]["vip_name"].ToString());
                                                }
                                                else
                                                {
                                                    // isStart is set; the Wx insert below can still run.
                                                    ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信给运营商时报错：" + strMesg);
                                                    isStart = true;
                                                }
                                            }
                                        }
                                        // The Wx insert uses type "B" and the current year.
                                        if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                        {
                                            //入库
                                            bllDataOfSqlServer.Eshop5InsertNewVipBirthdayWx(cardId, DateTime.Now.Year.ToString(), "B");
                                        }
                                    }
                                    catch (Exception exc)
                                    {
                                        // Per-row catch; the loop continues.
                                        ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信给运营商时报错：" + exc.ToString());
                                        isStart = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Ends the remaining rows of this call.
                ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信报错：" + exc.ToString());
                isStart = true;
            }
        }
        #endregion 
        #endregion

        #region 积分满X分
        /// <summary>
        /// 发送【会员积分满X分】短信
        /// </summary>
        /// <param name="isOpenFlag">1-需发送，0-无需发送</param>
        /// <param name="accNum">积分设定值</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="userEnd">短信尾缀</param>
        /// <param name="isStart"></param>
        public void VipAccFullSendMessage(int isOpenFlag, int accNum, string sendContent, string userEnd, ref bool isStart)
        {
            // One outer try for the query and loop, one inner try per send.
            try
            {
                // Any flag other than 1 returns without a query.
                if (isOpenFlag.Equals(1))
                {
                    //1、获取会员列表
                    DataTable dt = bllDataOfSqlServer.GetObjpoAllList5(accNum);
                    for (int i = 0; i <= dt.Rows.Count - 1; i++)
                    {
                        //会员手机号
                        string mobile = dt.Rows[i]["mobile"].ToString();
                        // Blank mobiles are skipped before the per-card lookups.
                        if (mobile.Trim() == "")
                        {
                            continue;//手机号为空的
                        }
                        //会员号
                        string cardId = dt.Rows[i]["card_id"].ToString();
                        // A per-card lookup with the same threshold; the row is sent only if it
                        // returns no rows.
                        DataTable dtnumber = bllDataOfSqlServer.GetVipSendScore(cardId, accNum);
                        // Filled before the lookup result is used, so the template is built even
                        // for cards that are then skipped.
                        string content = bllDataOfSqlServer.SetParamtes(sendContent, mobile, "", cardId, 0, "");
                        // Both the empty lookup and a non-empty template are required.
                        if (dtnumber.Rows.Count == 0 && !string.IsNullOrEmpty(content))
                        {
                            //发送
                            try
                            {
                                //微信端发送消息
                                if (!GlobalVar.OnlySendWx || (GlobalVar.SendType != "2") || !bllDataOfSqlServer.IsOpenID(cardId))
                                {
                                    // Reached only when the gate allows SMS and SendType is "0" or
                                    // "2".
                                    if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                    {
                                        string strMesg = string.Empty;
                                        // On success the score record uses type "J" with accNum,
                                        // the same insert the low-balance event uses with "D".
                                        bool flag = sendMessage.SendMessageByJxt(content, mobile, out strMesg);
                                        if (flag)//返回true的时候修改发送标志为已发送状态
                                        {
                                            //发送成功记录到数据库
                                            bllDataOfSqlServer.Eshop5InsertNewVipScore(cardId, "J", accNum);
                                            //记录日志
                                            bllDataOfSqlServer.InsertLog((content + userEnd).ToString(), mobile, "会员积分满自动发送", dt.Rows[i]["vip_name"].ToString(), cardId);
                                        }
                                        else
                                        {
                                            // isStart is set; the Wx insert below can still run.
                                            ErrorLog.WriteErrorLog("发送【会员积分满X分】短信给运营商时报错：" + strMesg);
                                            isStart = true;
                                        }
                                    }
                                }
                                // The Wx insert mirrors the SMS record: type "J" with accNum.
                                if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                {
                                    //入库
                                    bllDataOfSqlServer.Eshop5InsertNewVipScoreWx(cardId, "J", accNum);
                                }
                            }
                            catch (Exception exc)
                            {
                                // Per-row catch; only the message is logged.
                                ErrorLog.WriteErrorLog("发送【会员积分满X分】短信给运营商时报错：" + exc.Message);
                                isStart = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Ends the remaining rows of this call.
                ErrorLog.WriteErrorLog("发送【会员积分满X分】短信报错：" + exc.Message);
                isStart = true;
            }
        }
        /// <summary>
        /// 发送【会员剩余积分满X分】短信
        /// </summary>
        /// <param name="isOpenFlag">1-需发送，0-无需发送</param>
        /// <param name="accNum">积分设定值</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="userEnd">短信尾缀</param>
        /// <param name="isStart"></param>
        public void VipResidualAccEqualsSendMessage(int isOpenFlag, int accNum, string sendContent, string userEnd, ref bool isStart)
        {
            // One outer try for the query and loop, one inner try per send.
            try
            {
                // Any flag other than 1 returns without a query.
                if (isOpenFlag.Equals(1))
                {
                    //1、获取会员列表
                    DataTable dt = bllDataOfSqlServer.GetRemainderIntegral(accNum);
                    for (int i = 0; i <= dt.Rows.Count - 1; i++)
                    {
                        //会员手机号
                        string mobile = dt.Rows[i]["mobile"].ToString();
                        // Blank mobiles are skipped.
                        if (mobile.Trim() == "")
                        {
                            continue;//手机号为空的
                        }
                        //会员号
                        string cardId = dt.Rows[i]["card_id"].ToString();
                        // The column value is converted with Convert.ToInt32, which rounds to
                        // nearest with ties to even; the row goes on only when this check returns
                        // false.
                        bool ifSend = bllDataOfSqlServer.IsSendRemainderIntegralMessage(cardId, Convert.ToInt32(dt.Rows[i]["RemainderIntegral"]));
                        // Filled before the check result is used.
                        string content = bllDataOfSqlServer.SetParamtes(sendContent, mobile, "", cardId, 0, "");
                        if (!ifSend && !string.IsNullOrEmpty(content))
                        {
                            //发送
                            try
                            {
                                int iRemainderIntegral = 0;
                                // Parsed as text with the current culture and then rounded the
                                // same way: "12.5" gives 12, "13.5" gives 14. This value, not
                                // accNum, is stored in both records.
                                iRemainderIntegral = Convert.ToInt32(decimal.Parse(dt.Rows[i]["RemainderIntegral"].ToString()));

                                //微信端发送消息
                                if (!GlobalVar.OnlySendWx || (GlobalVar.SendType != "2") || !bllDataOfSqlServer.IsOpenID(cardId))
                                {
                                    // Reached only when the gate allows SMS and SendType is "0" or
                                    // "2".
                                    if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                    {
                                        string strMesg = string.Empty;
                                        // On success the score record uses type "R" with the
                                        // rounded remainder, and the log entry is written without
                                        // the userEnd suffix.
                                        bool flag = sendMessage.SendMessageByJxt(content, mobile, out strMesg);
                                        if (flag)//返回true的时候修改发送标志为已发送状态
                                        {
                                            //发送成功记录到数据库
                                            bllDataOfSqlServer.Eshop5InsertNewVipScore(cardId, "R", iRemainderIntegral);
                                            //记录日志
                                            bllDataOfSqlServer.InsertLog((content).ToString(), mobile, "会员剩余积分满自动发送", dt.Rows[i]["vip_name"].ToString(), cardId);
                                        }
                                        else
                                        {
                                            // Failure goes to a separate "RemainderIntegral" log
                                            // with the mobile number instead of the provider's
                                            // text.
                                            ErrorLog.WriteOtherLog("RemainderIntegral", "发送给手机号码为" + mobile + "会员剩余积分短信失败！");
                                            isStart = true;
                                        }
                                    }
                                }
                                // The Wx insert uses type "R" with the rounded remainder.
                                if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                {
                                    //入库
                                    bllDataOfSqlServer.Eshop5InsertNewVipScoreWx(cardId, "R", iRemainderIntegral); //插入微信发送数据
                                }
                            }
                            catch (Exception exc)
                            {
                                // Per-row catch; only the message is logged.
                                ErrorLog.WriteErrorLog("发送【会员剩余积分满X分】短信给运营商时报错：" + exc.Message);
                                isStart = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Ends the remaining rows of this call.
                ErrorLog.WriteErrorLog("发送【会员剩余积分满X分】短信报错：" + exc.Message);
                isStart = true;
            }
        }
        #endregion

        #region 消费后短信发送
        /// <summary>
        /// 发送【储值卡消费】短信
        /// </summary>
        /// <param name="isOpenFlag">1-需发送，0-无需发送</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="saveStartSendTiem">储值卡消费开始时间</param>
        /// <param name="saveEndSendTiem">储值卡消费结束时间</param>
        /// <param name="userEnd">短信尾缀</param>
        /// <param name="isStart"></param>
        public void StoredCardConsumeSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart)
        {
            // One outer try for the query and loop, one inner try per send.
            try
            {

                // SendType "1" turns this event off; there is no Wx branch here.
                if (isOpenFlag.Equals(1) && GlobalVar.SendType != "1")
                {
                    // Window bounds are passed as culture-formatted strings.
                    DataTable dt = bllDataOfSqlServer.GetCardPay(saveStartSendTiem.ToString(), saveEndSendTiem.ToString());
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Holds the member's mobile number from the mobile column.
                        string merchat = dt.Rows[i]["mobile"].ToString();
                        string flow_no = dt.Rows[i]["flow_no"].ToString();
                        string flow_id = dt.Rows[i]["flow_id"].ToString();
                        // Rows without a mobile or without a flow_no are skipped.
                        if (merchat.Trim() == "" || string.IsNullOrEmpty(flow_no))
                        {
                            continue;
                        }
                        //会员号
                        string cardId = dt.Rows[i]["card_id"].ToString();
                        // Unlike most events, flow_id is passed as the last argument alongside
                        // flow_no.
                        string content = bllDataOfSqlServer.SetParamtes(sendContent, merchat, flow_no, cardId, 0, flow_id);
                        if (!string.IsNullOrEmpty(content))
                        {
                            //发送
                            try
                            {
                                string strMesg = string.Empty;
                                //微信端发送消息
                                if (!GlobalVar.OnlySendWx || (GlobalVar.SendType != "2") || !bllDataOfSqlServer.IsOpenID(cardId))
                                {
                                    // No inner SendType check: with "1" already excluded, any row
                                    // that passes the gate is sent.
                                    bool flag = sendMessage.SendMessageByJxt(content, merchat, out strMesg);

                                    if (flag)
                                    {
                                        // Keyed by card_id and flow_no; the flag is true only when
                                        // SendType is "2".
                                        bllDataOfSqlServer.Eshop5UpdateSaveFlow_no(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_no"].ToString(), GlobalVar.SendType == "2");
                                        //记录日志
                                        bllDataOfSqlServer.InsertLog((content + userEnd).ToString(), merchat, "储值卡付款自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                    }
                                    else
                                    {
                                        // No status update on failure; isStart is set and the loop
                                        // continues.
                                        ErrorLog.WriteErrorLog("发送【储值卡消费】短信给运营商时报错：" + strMesg);
                                        isStart = true;
                                    }
                                }
                            }
                            catch (Exception exc)
                            {
                                // Per-row catch with the full exception text.
                                ErrorLog.WriteErrorLog("发送【储值卡消费】短信给运营商时报错：" + exc.ToString());
                                isStart = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Ends the remaining rows of this call.
                ErrorLog.WriteErrorLog("发送【储值卡消费】短信报错：" + exc.ToString());
                isStart = true;
            }
        }

        /// <summary>
        /// 发送【储值卡充值】短信
        /// </summary>
        /// <param name="isOpenFlag">1-需发送，0-无需发送</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="saveStartSendTiem">储值卡充值开始时间</param>
        /// <param name="saveEndSendTiem">储值卡充值结束时间</param>
        /// <param name="userEnd">短信尾缀</param>
        /// <param name="isStart"></param>
        public void StoredCardRechargeSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart)
        {
            // One outer try for the query and loop, one inner try per send.
            try
            {

                // SendType "1" turns this event off; there is no Wx branch here.
                if (isOpenFlag.Equals(1) && GlobalVar.SendType != "1")
                {
                    // Window bounds are passed as culture-formatted strings.
                    DataTable dt = bllDataOfSqlServer.GetCardSave(saveStartSendTiem.ToString(), saveEndSendTiem.ToString());
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        //会员手机号
                        string mobile = dt.Rows[i]["mobile"].ToString();
                        string cardId = dt.Rows[i]["card_id"].ToString();
                        string flow_no = dt.Rows[i]["flow_no"].ToString();
                        // Rows without a mobile or without a flow_no are skipped.
                        if (mobile.Trim() == "" || string.IsNullOrEmpty(flow_no))
                        {
                            continue;
                        }

                        // flow_no is the batch argument; an empty template result skips the row.
                        string content = bllDataOfSqlServer.SetParamtes(sendContent, mobile, flow_no, cardId, 0, "");
                        if (!string.IsNullOrEmpty(content))
                        {
                            //发送
                            try
                            {
                                string strMesg = string.Empty;
                                //微信端发送消息
                                if (!GlobalVar.OnlySendWx || (GlobalVar.SendType != "2") || !bllDataOfSqlServer.IsOpenID(cardId))
                                {
                                    // No inner SendType check; any row that passes the gate is
                                    // sent.
                                    bool flag = sendMessage.SendMessageByJxt(content, mobile, out strMesg);
                                    if (flag)
                                    {
                                        // This three-argument call is keyed by flow_id, with a
                                        // flag true only for SendType "2"; the consumption-amount
                                        // method uses a two-argument call keyed by flow_no.
                                        bllDataOfSqlServer.Eshop5UpdateStatus2(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString(), GlobalVar.SendType == "2");
                                        //记录日志
                                        bllDataOfSqlServer.InsertLog((content + userEnd).ToString(), mobile, "储值卡充值自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                    }
                                    else
                                    {
                                        // No update on failure; isStart is set and the loop
                                        // continues.
                                        ErrorLog.WriteErrorLog("发送【储值卡充值】短信给运营商时报错：" + strMesg);
                                        isStart = true;
                                    }
                                }
                            }
                            catch (Exception exc)
                            {
                                // Per-row catch with the full exception text.
                                ErrorLog.WriteErrorLog("发送【储值卡充值】短信给运营商时报错：" + exc.ToString());
                                isStart = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Ends the remaining rows of this call.
                ErrorLog.WriteErrorLog("发送【储值卡充值】短信报错：" + exc.ToString());
                isStart = true;
            }
        }

        /// <summary>
        /// 发送【计次充值】短信
        /// </summary>
        /// <param name="isOpenFlag">1-需发送，0-无需发送</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="saveStartSendTiem">计次充值开始时间</param>
        /// <param name="saveEndSendTiem">计次充值结束时间</param>
        /// <param name="userEnd">短信尾缀</param>
        /// <param name="isStart"></param>
        public void VipConsumeRechargeSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart)
        {
            // One outer try for the query and loop, one inner try per send.
            try
            {

                // No SendType check here; the channel is chosen per row below.
                if (isOpenFlag.Equals(1))
                {
                    DataTable dt = bllDataOfSqlServer.GetjiciSave(saveStartSendTiem.ToString(), saveEndSendTiem.ToString());
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string mobile = dt.Rows[i]["mobile"].ToString();
                        //会员号
                        string cardId = dt.Rows[i]["card_id"].ToString();
                        string batchNo = dt.Rows[i]["flow_no"].ToString();
                        // Converted before the blank checks and outside the per-row try, so a bad
                        // oper_date on any row ends the batch.
                        DateTime pay_date = Convert.ToDateTime(dt.Rows[i]["oper_date"]);
                        // Rows without a mobile or a flow_no are skipped.
                        if (mobile.Trim() == "" || string.IsNullOrEmpty(batchNo))
                        {
                            continue;
                        }

                        string content = bllDataOfSqlServer.SetParamtes(sendContent, mobile, batchNo, cardId, 0, "");
                        // The check is queried only when the template is non-empty; it and the
                        // insert are the same ones the count-threshold method uses.
                        if (!string.IsNullOrEmpty(content) && bllDataOfSqlServer.GetjiciGrantFromMess(cardId, batchNo, pay_date))
                        {
                            //发送
                            try
                            {
                                //微信端发送消息
                                if (!GlobalVar.OnlySendWx || (GlobalVar.SendType != "2") || !bllDataOfSqlServer.IsOpenID(cardId))
                                {
                                    // Reached only when the gate allows SMS and SendType is "0" or
                                    // "2".
                                    if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                    {
                                        string strMesg = string.Empty;
                                        // On success the grant record is inserted with card_id,
                                        // flow_no and oper_date, then the log entry.
                                        bool flag = sendMessage.SendMessageByJxt(content, mobile, out strMesg);
                                        if (flag)//返回true的时候修改发送标志为已发送状态
                                        {

                                            //发送成功后修改
                                            bllDataOfSqlServer.Eshop5InsertNewjiciGrant(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_no"].ToString(), Convert.ToDateTime(dt.Rows[i]["oper_date"]));
                                            //记录日志
                                            bllDataOfSqlServer.InsertLog((content + userEnd).ToString(), mobile, "计次充值自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());

                                        }
                                        else
                                        {
                                            // isStart is set; the Wx insert below can still run.
                                            ErrorLog.WriteErrorLog("发送【计次充值】短信给运营商时报错：" + strMesg);
                                            isStart = true;
                                        }
                                    }
                                }
                                // The Wx insert stores the filled content along with the keys.
                                if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                {
                                    //入库
                                    bllDataOfSqlServer.Eshop5InsertNewjiciGrantWX(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_no"].ToString(), Convert.ToDateTime(dt.Rows[i]["oper_date"]), content);
                                }
                            }
                            catch (Exception exc)
                            {
                                // Per-row catch; the loop continues.
                                ErrorLog.WriteErrorLog("发送【计次充值】短信给运营商时报错：" + exc.ToString());
                                isStart = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Ends the remaining rows of this call.
                ErrorLog.WriteErrorLog("发送【计次充值】短信报错：" + exc.ToString());
                isStart = true;
            }
        }        
        #endregion

        #region 会员发卡
        /// <summary>
        /// 发送【会员新发卡】短信
        /// </summary>
        /// <param name="isOpenFlag">1-需发送，0-无需发送</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="saveStartSendTiem">新办卡开始时间</param>
        /// <param name="saveEndSendTiem">新办卡结束时间</param>
        /// <param name="userEnd">短信尾缀</param>
        /// <param name="isStart"></param>
        public void VipNewHairpinSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart)
        {
            // One outer try for the query and loop, one inner try per send.
            try
            {
                // SendType "1" turns this event off; there is no Wx branch here.
                if (isOpenFlag.Equals(1) && GlobalVar.SendType != "1")
                {
                    // The query takes no window, so the time filter is applied in memory below.
                    DataTable dt = bllDataOfSqlServer.GetVipNewCard();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Converted outside the per-row try; a bad oper_date ends the batch.
                        DateTime pay_date = Convert.ToDateTime(dt.Rows[i]["oper_date"]);
                        // Both bounds are inclusive: with a window from 08:00 to 09:00, a card at
                        // exactly 08:00 or 09:00 is sent and one at 09:00:01 is not.
                        if (!(pay_date < saveStartSendTiem) && !(pay_date > saveEndSendTiem))
                        {
                            string mobile = dt.Rows[i]["mobile"].ToString();
                            //会员号
                            string cardId = dt.Rows[i]["card_id"].ToString();
                            // Blank mobiles are skipped.
                            if (mobile.Trim() == "")
                            {
                                continue;
                            }
                            // An empty filled template skips the row.
                            string content = bllDataOfSqlServer.SetParamtes(sendContent, mobile, "", cardId, 0, "");
                            if (!string.IsNullOrEmpty(content))
                            {
                                try
                                {
                                    string strMesg = string.Empty;
                                    //微信端发送消息
                                    if (!GlobalVar.OnlySendWx || (GlobalVar.SendType != "2") || !bllDataOfSqlServer.IsOpenID(cardId))
                                    {
                                        // No inner SendType check; any row that passes the gate is
                                        // sent.
                                        bool flag = sendMessage.SendMessageByJxt(content, mobile, out strMesg);
                                        if (flag)
                                        {
                                            // Keyed by card_id and flow_id, then the log entry is
                                            // written.
                                            bllDataOfSqlServer.UpdateStatus1(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString());
                                            bllDataOfSqlServer.InsertLog((content + userEnd).ToString(), mobile, "新办会员自动发送", dt.Rows[i]["vip_name"].ToString(), dt.Rows[i]["card_id"].ToString());
                                        }
                                        else
                                        {
                                            // No update on failure; isStart is set and the loop
                                            // continues.
                                            ErrorLog.WriteErrorLog("发送【会员新发卡】短信给运营商时报错：" + strMesg);
                                            isStart = true;
                                        }
                                    }
                                }
                                catch (Exception exc)
                                {
                                    // Per-row catch with the full exception text.
                                    ErrorLog.WriteErrorLog("发送【会员新发卡】短信给运营商时报错：" + exc.ToString());
                                    isStart = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Ends the remaining rows of this call.
                ErrorLog.WriteErrorLog("发送【会员新发卡】短信报错：" + exc.ToString());
                isStart = true;
            }
        }        
        #endregion

        #region 礼券送出后，发送短信
        /// <summary>
        /// Fills gift-certificate placeholders on top of the BLL template and sends per row. It has
        /// no per-row try and no blank-mobile skip, so any exception on one row ends the remaining
        /// rows through the outer catch. The flag must be 1 for anything to happen.
        /// </summary>
        public void GiftCouponSendMessage(int isOpenFlag, string sendContent, string userEnd, ref bool isStart)
        {
            try
            {
                if (isOpenFlag.Equals(1))
                {
                    // A null table is handled by the check that follows; an empty one simply skips
                    // the loop.
                    DataTable dt = bllDataOfSqlServer.GetGiftBrantDataList();
                    if (dt != null)
                    {
                        foreach (DataRow item in dt.Rows)
                        {
                            string mobile = item["mobile"].ToString();
                            string cardId = item["card_id"].ToString();
                            string giftcert_no = item["giftcert_no"].ToString();
                            // An empty filled template skips the row.
                            string content = bllDataOfSqlServer.SetParamtes(sendContent, mobile, "", cardId, 0, "");
                            if (!string.IsNullOrEmpty(content))
                            {
                                // Read here for the Wx branch at the end of the row.
                                string giftKind = item["gift_kind"].ToString();
                                // The row goes on only when this check returns true for the card
                                // and certificate number.
                                if (!bllDataOfSqlServer.GetGiftGrantFromMess(cardId, giftcert_no))
                                {
                                    continue;
                                }
                                //判断等必须替换内容替换 
                                if (content.Contains("#gift_limit_date"))
                                {
                                    // The week text has trailing commas removed, e.g. "1,3,5,"
                                    // becomes "1,3,5".
                                    string week = item["week"].ToString();
                                    content = content.Replace("#gift_limit_date", week.TrimEnd(','));
                                }
                                if (content.Contains("#gift_limit_money"))
                                {
                                    // Converted from text; a DBNull value becomes an empty string,
                                    // which cannot be converted and ends the batch.
                                    decimal giftLimitMoney = Convert.ToDecimal(item["consume_amt"].ToString());//消费满多少可使用
                                    // Zero prints as the "no limit" text; other values use N2 in
                                    // the current culture, e.g. 50 gives "50.00" and 1234.5 gives
                                    // "1,234.50" under a comma-grouping culture.
                                    content = content.Replace("#gift_limit_money", giftLimitMoney == 0 ? "不限" : giftLimitMoney.ToString("N2"));
                                }
                                if (content.Contains("#giftcert_no"))
                                {
                                    // None of the placeholder names is a prefix of another, so the
                                    // order of these replacements does not change the result.
                                    content = content.Replace("#giftcert_no", item["giftcert_no"].ToString());//礼券编号
                                }
                                if (content.Contains("#gift_money"))
                                {
                                    // The gift_money column is inserted as its plain text, without
                                    // formatting.
                                    content = content.Replace("#gift_money", item["gift_money"].ToString());
                                }

                                if (content.Contains("#gift_begin_date"))
                                {
                                    // DBNull gives an empty string; any other value is formatted
                                    // as yyyy-MM-dd.
                                    content = content.Replace("#gift_begin_date", item["begin_date"].GetType() == typeof(System.DBNull) ? "" : Convert.ToDateTime(item["begin_date"]).ToString("yyyy-MM-dd"));
                                }
                                if (content.Contains("#gift_end_date"))
                                {
                                    // Same DBNull handling and format as the begin date.
                                    content = content.Replace("#gift_end_date", item["end_date"].GetType() == typeof(System.DBNull) ? "" : Convert.ToDateTime(item["end_date"]).ToString("yyyy-MM-dd"));
                                }
                                if (content.Contains("#gift_type"))
                                {
                                    // The cert_type column fills the type placeholder as plain
                                    // text.
                                    content = content.Replace("#gift_type", item["cert_type"].ToString());//礼券类型
                                }
                                if (content.Contains("#gift_memo"))
                                {
                                    // The memo column fills the memo placeholder as plain text.
                                    content = content.Replace("#gift_memo", item["memo"].ToString());//礼券备注
                                }

                                //微信端发送消息
                                if (!GlobalVar.OnlySendWx || (GlobalVar.SendType != "2") || !bllDataOfSqlServer.IsOpenID(cardId))
                                {
                                    // Reached only when the gate allows SMS and SendType is "0" or
                                    // "2".
                                    if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                    {
                                        string strMesg = string.Empty;
                                        // On success the grant record with certificate number and
                                        // amount is inserted, then the log entry.
                                        bool flag = sendMessage.SendMessageByJxt(content, mobile, out strMesg);
                                        if (flag)
                                        {
                                            //发送成功后修改
                                            bllDataOfSqlServer.Eshop5InsertNewGiftGrant(cardId, item["giftcert_no"].ToString(), item["gift_money"].ToString());//赠送成功信息入库
                                            bllDataOfSqlServer.InsertLog((content + userEnd).ToString(), mobile, "赠送礼券后自动发送", item["vip_name"].ToString(), cardId);
                                        }
                                        else
                                        {
                                            // isStart is set; the Wx branch below can still run.
                                            ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错：" + strMesg);
                                            isStart = true;
                                        }
                                    }
                                }
                                // Wx records are written only for SendType "1" or "2" and, inside
                                // that, only when gift_kind is "0"; the SMS path has no gift_kind
                                // filter.
                                if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                {
                                    if (giftKind == "0")
                                    {
                                        bllDataOfSqlServer.Eshop5InsertNewGiftGrantWX(cardId, item["giftcert_no"].ToString(), item["gift_money"].ToString());//赠送成功信息入库
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // The only catch here, so the remaining rows are abandoned after any error.
                ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错" + exc.ToString());
                isStart = true;
            }
        }        
        #endregion

        #region 礼品兑换到期提醒 v2.5.13舒心E版
        /// <summary>
        /// 发送冲减积分通知
        /// </summary>
        /// <param name="isOpenFlag">1-需发送，0-无需发送</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="userEnd">短信尾缀</param>
        /// <param name="isStart"></param>
        public void GiftBlankingSendMessage(int isOpenFlag, string sendContent, string userEnd, ref bool isStart)
        {
            // A single outer try: any row error ends the remaining rows.
            try
            {
                // Any flag other than 1 returns without a query.
                if (isOpenFlag.Equals(1))
                {
                    DataTable dt = bllDataOfSqlServer.GetVipGift();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {

                        // Read before the blank check.
                        string mobile = dt.Rows[i]["mobile"].ToString();

                        //会员号
                        string cardId = dt.Rows[i]["card_id"].ToString();
                        // Blank mobiles are skipped.
                        if (mobile.Trim() == "")
                        {
                            continue;
                        }
                        decimal giv_acc_num = 0;
                        // An unparseable value leaves giv_acc_num at 0.
                        decimal.TryParse(dt.Rows[i]["giv_acc_num"].ToString(), out giv_acc_num);
                        // The only call here that passes a non-zero decimal to SetParamtes, the
                        // parsed giv_acc_num.
                        string content = bllDataOfSqlServer.SetParamtes(sendContent, mobile, "", cardId, giv_acc_num, "");
                        if (!string.IsNullOrEmpty(content))
                        {
                            string strMesg = string.Empty;

                            //微信端发送消息
                            if (!GlobalVar.OnlySendWx || (GlobalVar.SendType != "2") || !bllDataOfSqlServer.IsOpenID(cardId))
                            {
                                // No SendType check inside or outside the gate, so SendType "1"
                                // still reaches the provider when OnlySendWx is false; there is no
                                // Wx insert in this method.
                                bool flag = sendMessage.SendMessageByJxt(content, mobile, out strMesg);
                                if (flag)
                                {
                                    // Keyed by card_id and flow_id; the log call that follows
                                    // passes no card id.
                                    bllDataOfSqlServer.UpdateStatus1(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString());
                                    bllDataOfSqlServer.InsertLog((content + userEnd).ToString(), mobile, "积分兑换自动发送", dt.Rows[i]["vip_name"].ToString());
                                }
                                else
                                {
                                    // No update on failure; isStart is set and the loop continues.
                                    ErrorLog.WriteErrorLog("发送冲减积分通知错误：" + strMesg);
                                    isStart = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Ends the remaining rows of this call.
                ErrorLog.WriteErrorLog("冲减积分通知错误：" + exc.ToString());
                isStart = true;
            }
        }

        #endregion

        #region 会员自动升级发送消息
        /// <summary>
        /// 会员自动升级发送消息
        /// </summary>
        /// <param name="sendContent">短信内容</param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="userEnd">短信尾缀</param>
        /// <param name="isStart"></param>
        public void VipAutoUpGradeMessage(string sendContent, DateTime startTime, DateTime endTime, string userEnd, ref bool isStart)
        {
            // Takes no isOpenFlag, so the caller decides whether the upgrade event runs at all.
            try
            {
                // Window bounds are passed as culture-formatted strings.
                DataTable dt = bllDataOfSqlServer.GetVipUpgradeList(startTime.ToString(), endTime.ToString());
                // A null or empty result returns without logging and without touching isStart.
                if (dt == null || dt.Rows == null || dt.Rows.Count <= 0)
                {
                    return;
                }

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    //会员手机号
                    string mobile = dt.Rows[i]["mobile"] != null ? dt.Rows[i]["mobile"].ToString() : string.Empty;
                    //会员号
                    string cardId = dt.Rows[i]["card_id"] != null ? dt.Rows[i]["card_id"].ToString() : string.Empty;
                    //会员名称
                    string vipName = dt.Rows[i]["vip_name"] != null ? dt.Rows[i]["vip_name"].ToString() : string.Empty;
                    // DataRow returns DBNull rather than null for empty cells, so these reads give
                    // empty strings in that case.
                    string branchNo = dt.Rows[i]["branch_no"] != null ? dt.Rows[i]["branch_no"].ToString() : string.Empty;
                    // Converted before the blank check; a bad oper_date ends the loop through the
                    // outer catch.
                    DateTime operDate = Convert.ToDateTime(dt.Rows[i]["oper_date"]);
                    // Blank or whitespace-only mobiles are skipped.
                    if (string.IsNullOrEmpty(mobile) || mobile.Trim() == "")
                    {
                        continue;//手机号为空的
                    }

                    // Hands each row to the private overload; isStart is passed on by reference so
                    // its failures reach the caller.
                    VipAutoUpGradeMessage(cardId, vipName, mobile, branchNo, sendContent, userEnd, operDate, ref isStart);
                }
            }
            catch (Exception exc)
            {
                ErrorLog.WriteErrorLog("发送【会员升级】短信报错：" + exc.ToString());
                isStart = true;
            }
        }

        /// <summary>
        /// 发送【会员升级】短信
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="vipName"></param>
        /// <param name="mobbile"></param>
        /// <param name="branchNo"></param>
        /// <param name="sendContent"></param>
        /// <param name="userEnd">短信尾缀</param>
        /// <param name="isStart"></param>
        /// <returns></returns>
        private void VipAutoUpGradeMessage(string cardId, string vipName, string mobbile, string branchNo, string sendContent,
            string userEnd, DateTime operdate, ref bool isStart)
        {
            // The template and the check below run outside this method's try, so their exceptions
            // travel to the caller's catch and end the remaining rows of the list.
            string content = bllDataOfSqlServer.SetParamtes(sendContent, mobbile, "", cardId, 0, "");
            // An empty template returns silently.
            if (string.IsNullOrEmpty(content))
            {
                return;
            }

            // The row is sent only when this check returns true for the card and oper_date.
            if (!bllDataOfSqlServer.GetVipUpgradeGrantFromMess(cardId, operdate))
            {
                return;
            }

            try
            {
                // Filled by the gateway only on the SMS path.
                string strMesg = string.Empty;
                //微信端发送消息
                if (!GlobalVar.OnlySendWx || (GlobalVar.SendType != "2") || !bllDataOfSqlServer.IsOpenID(cardId))
                {
                    // No SendType check; any row that passes the gate is sent, and there is no Wx
                    // insert for upgrades.
                    bool flag = sendMessage.SendMessageByJxt(content, mobbile, out strMesg);
                    if (flag)//返回true的时候修改发送标志为已发送状态
                    {
                        //发送成功后修改
                        bllDataOfSqlServer.InsertNewVipUpgrade(cardId, branchNo, operdate);
                        //记录日志
                        bllDataOfSqlServer.InsertLog((content + userEnd).ToString(), mobbile, "会员升级自动发送", vipName, cardId);
                    }
                    else
                    {
                        // No upgrade record on failure; isStart is set.
                        ErrorLog.WriteErrorLog("发送【会员升级】短信给运营商时报错：" + strMesg);
                        isStart = true;
                    }
                }
            }
            catch (Exception exc)
            {
                // Catches errors from the send, the insert and the log; the caller's loop
                // continues.
                ErrorLog.WriteErrorLog("发送【会员升级】短信给运营商时报错：" + exc.ToString());
                isStart = true;
            }
        }
        #endregion

        #region 会员积分奖励短信已舒心E版
        /// <summary>
        /// 发送【会员积分奖励】短信
        /// </summary>
        /// <param name="isOpenFlag">1-需发送，0-无需发送</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="saveStartSendTiem">计次开始时间</param>
        /// <param name="saveEndSendTiem">计次结束时间</param>
        /// <param name="userEnd">短信尾缀</param>
        /// <param name="isStart"></param>
        public void VipBonusPointsSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart)
        {
            // A single outer try: any row error ends the remaining rows.
            try
            {
                // Any flag other than 1 returns before the query.
                if (!isOpenFlag.Equals(1))
                {
                    return;
                }
                // Query and inserts here go through DataOfSqlServer, while the template, open-id
                // check and log use SendMessingeBLL.
                DataTable dt = bllDataSqlServer.GetVipBonusPoints(saveStartSendTiem.ToString(), saveEndSendTiem.ToString());
                foreach (DataRow dr in dt.Rows)
                {
                    //会员手机号
                    string mobile = dr["mobile"].ToString();
                    // Read from card_no alongside card_id; only card_id is passed to the calls
                    // below.
                    string cardno = dr["card_no"].ToString();
                    string cardId = dr["card_id"].ToString();
                    // Taken from the ope_date column and passed to both inserts.
                    DateTime pay_date = Convert.ToDateTime(dr["ope_date"]);
                    string branchNo = dr["branch_no"].ToString();
                    // flow_id serves as the batch value for the template and both inserts.
                    string iBatchNo = dr["flow_id"].ToString();

                    // There is no blank-mobile check before this, unlike most events.
                    string content = bllDataOfSqlServer.SetParamtes(sendContent, mobile, string.Empty, cardId, 0, iBatchNo);

                    // DataRow returns DBNull rather than null, and DBNull.ToString() is empty, so
                    // a missing value ends up as an empty string here.
                    string acc_num = dr["acc_num"] == null ? string.Empty : dr["acc_num"].ToString();
                    // An empty acc_num becomes 0; other text is converted with the current culture
                    // and throws on bad input, ending the batch.
                    decimal accNumValue = string.IsNullOrEmpty(acc_num) ? 0 : Convert.ToDecimal(acc_num);
                    //积分奖励替换
                    if (content != null && content.Contains("#bonus_points"))
                    {
                        if (!string.IsNullOrEmpty(acc_num))
                        {
                            // Formatted with N2, e.g. "12.5" becomes "12.50".
                            content = content.Replace("#bonus_points", Convert.ToDouble(acc_num).ToString("N2"));
                        }
                        else
                        {
                            // An empty acc_num clears the placeholder instead of leaving it in the
                            // text.
                            content = content.Replace("#bonus_points", "");
                        }
                    }

                    // An empty template skips the row without a log entry.
                    if (!string.IsNullOrEmpty(content))
                    {
                        string strMesg = string.Empty;
                        //微信端发送消息
                        if (!GlobalVar.OnlySendWx || (GlobalVar.SendType != "2") || !bllDataOfSqlServer.IsOpenID(cardId))
                        {
                            // Reached only when the gate allows SMS and SendType is "0" or "2".
                            if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                            {
                                if (sendMessage.SendMessageByJxt(content, mobile, out strMesg))
                                {
                                    // Points are recorded as the converted decimal value. This
                                    // happens only after the provider accepted the message.
                                    bllDataSqlServer.InsertVipBonusPoints(cardId, accNumValue, branchNo, pay_date, iBatchNo);
                                    // Logged with the userEnd suffix after the points insert.
                                    bllDataOfSqlServer.InsertLog((content + userEnd).ToString(), mobile, "会员积分奖励自动发送", dr["vip_name"].ToString(), cardId);
                                }
                                else
                                {
                                    // isStart is set; the Wx insert below can still run.
                                    ErrorLog.WriteErrorLog("发送【会员积分奖励】短信给运营商时报错：" + strMesg);
                                    isStart = true;
                                }
                            }
                        }
                        // The Wx insert stores the same points value, branch, date and batch value
                        // plus the filled content.
                        if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                        {
                            //入库
                            bllDataSqlServer.InsertVipBonusPointsWX(cardId, accNumValue, branchNo, pay_date, content, iBatchNo);
                        }
                    }

                }
            }
            catch (Exception exc)
            {
                // Ends the remaining rows; only the message is logged.
                ErrorLog.WriteErrorLog("发送【会员积分奖励】短信给运营商时报错：" + exc.Message.ToString());
                isStart = true;
            }
        }
        #endregion
        #endregion
    }
}
