/*
 * Runs a set of member notification rules. Each public method reads candidate rows through
 * DataOfSqlServer, fills the rule's text template for each row with SetParamtes, and sends it
 * through SendMessage.SendMessageByJxt. Most rules follow one path: test an on/off flag, skip rows
 * with a blank mobile or an empty filled template, consult an already-sent check where the rule
 * has one, then route by GlobalVar.SendType and GlobalVar.OnlySendWx. A successful send writes a
 * sent record and a log entry. Each failure is logged through ErrorLog and sets the caller's ref
 * isStart to true, and nothing here sets it back to false.
 */
using System;
using System.Linq;
using EVMETOR.AutoMess_SOLDABEX.BLL;
using System.Data;
using EVMETOR.AutoMess_SOLDABEX.Comm;
using EVMETOR.AutoMess_SOLDABEX.Model;

namespace EVMETOR.AutoMess_SOLDABEX.BusinessService
{
    /// <summary>
    /// An instance holds one data gateway and one sender. The rule methods keep no other state
    /// between calls, so what they send depends only on the database contents and the GlobalVar
    /// settings at the moment of the call.
    /// </summary>
    public class BaseSendMessageService : IBaseSendMessageService
    {
        /// <summary>
        /// Data gateway shared by every rule. It runs the candidate queries, fills templates,
        /// answers the already-sent and IsOpenID checks, and writes the sent records and log rows.
        /// It is public, so a caller can replace it after construction.
        /// </summary>
        public DataOfSqlServer bllDataOfSqlServer;
        /// <summary>
        /// Sender shared by every rule. SendMessageByJxt returns true on success and passes back a
        /// result text, which the rules write to ErrorLog only when the send fails.
        /// </summary>
        public SendMessage sendMessage;
        public string AppCode { get; set; }
        public string ServerName { get; set; }
        public string DataBase { get; set; }
        private string _DbLogin;
        public string DbLogin
        {
            get { return _DbLogin; }
            set { this._DbLogin = value; }
        }
        private string _DbPassword;
        public string DbPassword
        {
            get { return _DbPassword; }
            set { this._DbPassword = value; }
        }

        /// <summary>
        /// Creates the two shared helpers. The connection properties stay null here and are filled
        /// only by the ProductDataInfo overload or by a caller.
        /// </summary>
        public BaseSendMessageService()
        {
            this.bllDataOfSqlServer = new DataOfSqlServer();
            this.sendMessage = new SendMessage();
        }

        /// <summary>
        /// Creates bllDataOfSqlServer and sendMessage through the parameterless constructor, then
        /// fills in the product code and connection settings from p.
        /// </summary>
        public BaseSendMessageService(ProductDataInfo p) : this()
        {
            this.AppCode = p.AppCode;
            this.ServerName = p.ExampleName;
            this.DataBase = p.DBName;
            this.DbLogin = p.Account;
            this.DbPassword = p.Password;
        }

        /// <summary>
        /// 会员储值卡金额低于多少钱提醒
        /// </summary>
        /// <param name="isOpenFlag">控制开关</param>
        /// <param name="lowerAmt">储值卡余额设置</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="userEnd">短信签名</param>
        /// <param name="isStart">操作短信发送失败需要启用备用服务器终止线程</param>
        public void VipStoredCardAmtLowerSendMessage(int isOpenFlag, int lowerAmt, string sendContent, string userEnd, ref bool isStart)
        {
            // Before texting, re-checks each member's decrypted balance in code. An exception
            // outside the per-row try, such as a failing list query or a bad row value, ends the
            // run for all remaining rows and sets isStart.
            try
            {
                // Only a flag of exactly 1 enables the rule. Any other value returns without
                // querying, and isStart is left as it was.
                if (isOpenFlag.Equals(1))
                {
                    // lowerAmt goes to the query, and the rows are then filtered again below on
                    // the decrypted amount.
                    DataTable vipSaveList = this.bllDataOfSqlServer.GetVipSaveScore(lowerAmt);
                    for (int i = 0; i <= vipSaveList.Rows.Count - 1; i++)
                    {
                        decimal resAmt = 0;
                        // residual_amt is stored encrypted. If the decrypted text does not parse,
                        // TryParse leaves resAmt at 0, so that row passes any positive threshold.
                        decimal.TryParse(EncryptAndDecrypt.Decrypt(vipSaveList.Rows[i]["residual_amt"].ToString()), out resAmt);
                        // The stored value is divided by 10000 before the comparison. Decrypted
                        // 1234567 gives 123.4567, which Convert.ToInt32 rounds to 123, so with
                        // lowerAmt 150 the row qualifies. Halves round to even, so 1245000 gives
                        // 124.
                        int resAmtInt = Convert.ToInt32(resAmt / 10000);
                        if (resAmtInt < lowerAmt)
                        {
                            string mobileDestinationNumber = vipSaveList.Rows[i]["mobile"].ToString();
                            string card_id = vipSaveList.Rows[i]["card_id"].ToString();
                            // Rows whose mobile is empty or only whitespace are skipped silently.
                            if (!mobileDestinationNumber.Trim().Equals(""))
                            {
                                // A null or empty template result means nothing is sent or
                                // recorded for this row, and no error is logged.
                                string huanyuanStr = this.bllDataOfSqlServer.SetParamtes(sendContent, mobileDestinationNumber, "", card_id, 0, "");
                                if (!string.IsNullOrEmpty(huanyuanStr))
                                {
                                    // The per-row try lets the loop continue past one failing
                                    // member. The failure is still logged and still sets isStart.
                                    try
                                    {
                                        // Routing test shared by the rules: the text path is
                                        // skipped only when OnlySendWx is on, SendType is "2" and
                                        // IsOpenID(card_id) is true. Because || short-circuits,
                                        // IsOpenID is queried only when the first two conditions
                                        // already hold.
                                        if (!GlobalVar.OnlySendWx || !GlobalVar.SendType.Equals("2") || !(this.bllDataOfSqlServer.IsOpenID(card_id)))
                                        {
                                            // SendType "0" or "2" sends a text. With "1" only the
                                            // Wx record further down is written.
                                            if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                            {
                                                string strResultMsg = string.Empty;
                                                // strResultMsg receives the sender's reply and is
                                                // used only in the failure log.
                                                bool sendResult = this.sendMessage.SendMessageByJxt(huanyuanStr, mobileDestinationNumber, out strResultMsg);
                                                if (sendResult)
                                                {
                                                    // Records this low-balance notice for the card as
                                                    // type "D" with the threshold value. This happens
                                                    // before the log entry, and only after a successful
                                                    // send.
                                                    this.bllDataOfSqlServer.Eshop5InsertNewVipScore(card_id, "D", lowerAmt);
                                                    this.bllDataOfSqlServer.InsertLog(huanyuanStr.ToString() + userEnd, mobileDestinationNumber, "储值卡余额提醒自动发送", vipSaveList.Rows[i]["vip_name"].ToString(), card_id);
                                                }
                                                else
                                                {
                                                    ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信给运营商时报错：" + strResultMsg);
                                                    // A failed send does not stop the loop. The
                                                    // remaining members are still tried, and isStart
                                                    // stays true for the caller.
                                                    isStart = true;
                                                }
                                            }
                                        }

                                        // Runs whatever the text outcome was. With SendType "2"
                                        // the Wx record is written whether the text succeeded,
                                        // failed or was skipped by the routing test.
                                        if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                        {
                                            this.bllDataOfSqlServer.Eshop5InsertNewVipScoreWx(card_id, "D", lowerAmt);
                                        }

                                    }
                                    catch (System.Exception ex)
                                    {
                                        ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信给运营商时报错：" + ex.ToString());
                                        isStart = true;
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Reached by failures outside the per-row try, for example the list query,
                // decryption or reading a column. The remaining rows are abandoned.
                ErrorLog.WriteErrorLog("发送【会员储值卡金额低于】短信报错：" + ex.ToString());
                isStart = true;
            }
        }

        /// <summary>
        /// 会员消费X元以上可发送
        /// </summary>
        /// <param name="isOpenFlag">控制开关</param>
        /// <param name="price">消费设置金额</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="saveStartSendTiem">发送起始时间</param>
        /// <param name="saveEndSendTiem">发送终止时间</param>
        /// <param name="vipSaleSingle">是否只保留最高赠送</param>
        /// <param name="userEnd">短信签名</param>
        /// <param name="isStart">操作短信发送失败需要启用备用服务器终止线程</param>
        public void VipConsumeAmtAboveSendMessage(int isOpenFlag, int price, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, bool vipSaleSingle, string userEnd, ref bool isStart)
        {
            // Texts members whose spending in the window reaches price. This rule writes no Wx
            // record in any mode.
            try
            {
                // SendType "1" turns this rule off entirely, the same as a flag other than 1.
                if (isOpenFlag.Equals(1) && !GlobalVar.SendType.Equals("1"))
                {
                    // The window bounds are passed as DateTime.ToString() text in the current
                    // culture. The allsalehh value comes from GetMessSysParm, called with "12" as
                    // its second argument, and is converted by SIGfunc.TryInt.
                    DataTable objpoAllList = this.bllDataOfSqlServer.GetObjpoAllListiShop4(price, saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), SIGfunc.TryInt(SIGfunc.GetMessSysParm("allsalehh", "12")));
                    for (int i = 0; i < objpoAllList.Rows.Count; i++)
                    {
                        string mobile3 = objpoAllList.Rows[i]["mobile"].ToString();
                        if (!mobile3.Trim().Equals(""))
                        {
                            // flow_no identifies the sale row. It goes to SetParamtes as the third
                            // argument and later to Eshop5UpdateStatus2.
                            string cardPay4 = objpoAllList.Rows[i]["flow_no"].ToString();
                            string card_id = objpoAllList.Rows[i]["card_id"].ToString();
                            string huanyuanStr4 = this.bllDataOfSqlServer.SetParamtes(sendContent, mobile3, cardPay4, card_id, 0, "");
                            if (!string.IsNullOrEmpty(huanyuanStr4))
                            {
                                try
                                {
                                    // Same routing test as the other rules. The text is skipped
                                    // only for a member with an OpenID when OnlySendWx is on and
                                    // SendType is "2".
                                    if (!GlobalVar.OnlySendWx || !GlobalVar.SendType.Equals("2") || !(this.bllDataOfSqlServer.IsOpenID(card_id)))
                                    {
                                        if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                        {
                                            string strResultMsg = string.Empty;
                                            if (this.sendMessage.SendMessageByJxt(huanyuanStr4, mobile3, out strResultMsg))
                                            {
                                                // With vipSaleSingle set, Eshop5UpdateStatus2 is
                                                // called with the sale's flow_no, before the flow_id
                                                // status update that every successful send gets.
                                                if (vipSaleSingle)
                                                {
                                                    this.bllDataOfSqlServer.Eshop5UpdateStatus2(objpoAllList.Rows[i]["card_id"].ToString(), objpoAllList.Rows[i]["flow_no"].ToString());
                                                }
                                                // Marks the row by card_id and flow_id and stores
                                                // the sent text. The log entry follows.
                                                this.bllDataOfSqlServer.UpdateStatus1(objpoAllList.Rows[i]["card_id"].ToString(), objpoAllList.Rows[i]["flow_id"].ToString(), huanyuanStr4);
                                                this.bllDataOfSqlServer.InsertLog(huanyuanStr4.ToString() + userEnd, mobile3, "会员消费满自动发送", objpoAllList.Rows[i]["vip_name"].ToString(), objpoAllList.Rows[i]["card_id"].ToString());
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信给运营商时报错：" + strResultMsg);
                                                isStart = true;
                                            }
                                        }
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    // Only ex.Message is logged here, so the stack trace is not
                                    // kept, unlike the rules that log ex.ToString().
                                    ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信给运营商时报错：" + ex.Message);
                                    isStart = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员消费X元以上】短信报错：" + ex.Message);
                isStart = true;
            }
        }

        /// <summary>
        /// 会员计时消费X次以上发送
        /// </summary>
        /// <param name="isOpenFlag">控制开关</param>
        /// <param name="consumeNum">消费次数设置</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="saveStartSendTiem">发送起始时间</param>
        /// <param name="saveEndSendTiem">发送终止时间</param>
        /// <param name="userEnd">短信签名</param>
        /// <param name="isStart">操作短信发送失败需要启用备用服务器终止线程</param>
        public void VipTimeConsumeNumAboveSendMessage(int isOpenFlag, int consumeNum, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart)
        {
            // Texts members whose counted visits in the window reach consumeNum. Each sale row is
            // gated by an already-sent check on card_id, flow_no and oper_date before any send.
            try
            {
                if (isOpenFlag.Equals(1))
                {
                    DataTable objpoAllList = this.bllDataOfSqlServer.GetObjpoAllListijici(consumeNum, saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), SIGfunc.TryInt(SIGfunc.GetMessSysParm("allsalehh", "12")));
                    for (int i = 0; i < objpoAllList.Rows.Count; i++)
                    {
                        // branch_no is read for every row but used only by the Wx record.
                        string branchNo = objpoAllList.Rows[i]["branch_no"].ToString();
                        string mobile2 = objpoAllList.Rows[i]["mobile"].ToString();
                        if (!mobile2.Trim().Equals(""))
                        {
                            string cardPay3 = objpoAllList.Rows[i]["flow_no"].ToString();
                            string card_id = objpoAllList.Rows[i]["card_id"].ToString();
                            string huanyuanStr3 = this.bllDataOfSqlServer.SetParamtes(sendContent, mobile2, cardPay3, card_id, 0, "");
                            if (!string.IsNullOrEmpty(huanyuanStr3))
                            {
                                // oper_date is converted inside the outer try only. A DBNull or
                                // unparsable value throws and ends the run for all remaining rows.
                                DateTime operdate = Convert.ToDateTime(objpoAllList.Rows[i]["oper_date"]);
                                // Continues only when GetjiciGrantFromMess returns true for this
                                // card, flow and time. On a successful text,
                                // Eshop5InsertNewjiciGrant is written with the same three values.
                                if (this.bllDataOfSqlServer.GetjiciGrantFromMess(card_id, cardPay3, operdate))
                                {
                                    try
                                    {
                                        if (!GlobalVar.OnlySendWx || !GlobalVar.SendType.Equals("2") || !(this.bllDataOfSqlServer.IsOpenID(card_id)))
                                        {
                                            if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                            {
                                                string strResultMsg = string.Empty;
                                                if (this.sendMessage.SendMessageByJxt(huanyuanStr3, mobile2, out strResultMsg))
                                                {
                                                    // Writes the grant with status "1" and two empty
                                                    // trailing arguments, then the log entry.
                                                    this.bllDataOfSqlServer.Eshop5InsertNewjiciGrant(objpoAllList.Rows[i]["card_id"].ToString(), objpoAllList.Rows[i]["flow_no"].ToString(), Convert.ToDateTime(objpoAllList.Rows[i]["oper_date"]), huanyuanStr3, "1", "", "");
                                                    this.bllDataOfSqlServer.InsertLog(huanyuanStr3.ToString() + userEnd, mobile2, "会员计次消费满自动发送", objpoAllList.Rows[i]["vip_name"].ToString(), objpoAllList.Rows[i]["card_id"].ToString());
                                                }
                                                else
                                                {
                                                    ErrorLog.WriteErrorLog("发送【会员计次消费X次以上】短信给运营商时报错：" + strResultMsg);
                                                    isStart = true;
                                                }
                                            }
                                        }

                                        // With SendType "1" or "2" the Wx grant is written
                                        // regardless of the text result. It carries the branch
                                        // number that the SMS record lacks.
                                        if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                        {
                                            this.bllDataOfSqlServer.Eshop5InsertNewjiciGrantWX(objpoAllList.Rows[i]["card_id"].ToString(), objpoAllList.Rows[i]["flow_no"].ToString(), Convert.ToDateTime(objpoAllList.Rows[i]["oper_date"]), huanyuanStr3, branchNo);
                                        }
                                    }
                                    catch (System.Exception ex)
                                    {
                                        // Only ex.Message is logged for per-row failures in this
                                        // rule.
                                        ErrorLog.WriteErrorLog("发送【会员计次消费X次以上】短信给运营商时报错：" + ex.Message);
                                        isStart = true;
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员计次消费X次以上】短信报错：" + ex.Message);
                isStart = true;
            }
        }

        /// <summary>
        /// 会员寄存服务通知
        /// </summary>
        /// <param name="isOpenFlag">控制开关</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="saveStartSendTiem">发送起始时间</param>
        /// <param name="saveEndSendTiem">发送终止时间</param>
        /// <param name="userEnd">短信签名</param>
        /// <param name="isStart">操作短信发送失败需要启用备用服务器终止线程</param>
        public void VipDepositSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart)
        {
            // Handles deposit notices from GetCardJcList. VipPickupSendMessage follows the same
            // steps, with false in place of true in both the already-sent check and the records.
            try
            {
                if (isOpenFlag.Equals(1))
                {
                    DataTable cardJcList = this.bllDataOfSqlServer.GetCardJcList(saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), SIGfunc.TryInt(SIGfunc.GetMessSysParm("allsalehh", "12")));
                    for (int i = 0; i < cardJcList.Rows.Count; i++)
                    {
                        string mobile4 = cardJcList.Rows[i]["mobile"].ToString();
                        string cardPay5 = cardJcList.Rows[i]["flow_no"].ToString();
                        if (!mobile4.Trim().Equals(""))
                        {
                            // This rule uses card_no, not card_id, for the template, the routing
                            // test and the grant records. The log entry still reads the card_id
                            // column.
                            string card_no = cardJcList.Rows[i]["card_no"].ToString();
                            string huanyuanStr5 = this.bllDataOfSqlServer.SetParamtes(sendContent, mobile4, cardPay5, card_no, 0, "");
                            if (!string.IsNullOrEmpty(huanyuanStr5))
                            {
                                DateTime oper_date4 = Convert.ToDateTime(cardJcList.Rows[i]["oper_date"]);
                                string branch_no3 = cardJcList.Rows[i]["branch_no"].ToString();
                                // An empty branch_no is kept as it is, and the records receive an
                                // empty string.
                                if (!string.IsNullOrEmpty(branch_no3))
                                {
                                    // Keeps the first four characters, so "0102003" becomes
                                    // "0102". A non-empty value shorter than four characters makes
                                    // Substring throw outside the per-row try, which ends the run
                                    // in the outer catch.
                                    branch_no3 = branch_no3.Substring(0, 4);
                                }
                                // true selects the deposit side of GetjcqhGrantFromMess, and the
                                // row proceeds only when it returns true.
                                if (this.bllDataOfSqlServer.GetjcqhGrantFromMess(card_no, cardPay5, oper_date4, true))
                                {
                                    try
                                    {
                                        // Declared outside the routing test so that the text
                                        // branch can use it. It stays empty when no text is
                                        // attempted.
                                        string strResultMsg = string.Empty;
                                        if (!GlobalVar.OnlySendWx || !GlobalVar.SendType.Equals("2") || !(this.bllDataOfSqlServer.IsOpenID(card_no)))
                                        {
                                            if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                            {
                                                if (this.sendMessage.SendMessageByJxt(huanyuanStr5, mobile4, out strResultMsg))
                                                {
                                                    // The record arguments are card_no, flow_no, the
                                                    // time, the shortened branch, the deposit flag true,
                                                    // status "1", GlobalVar.Send_flag_wx and the sent
                                                    // text.
                                                    this.bllDataOfSqlServer.Eshop5InsertNewjcqhGrant(cardJcList.Rows[i]["card_no"].ToString(), cardJcList.Rows[i]["flow_no"].ToString(), oper_date4, branch_no3, true, "1", GlobalVar.Send_flag_wx, huanyuanStr5);
                                                    this.bllDataOfSqlServer.InsertLog(huanyuanStr5.ToString() + userEnd, mobile4, "寄存短信自动发送", cardJcList.Rows[i]["vip_name"].ToString(), cardJcList.Rows[i]["card_id"].ToString());
                                                }
                                                else
                                                {
                                                    ErrorLog.WriteErrorLog("发送【寄存】短信给运营商时报错：" + strResultMsg);
                                                    isStart = true;
                                                }
                                            }
                                        }

                                        // With SendType "2" the Wx deposit record is written even
                                        // if the text failed. Here the deposit flag is again true.
                                        if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                        {
                                            this.bllDataOfSqlServer.Eshop5InsertWXNewjcqhGrant(cardJcList.Rows[i]["card_no"].ToString(), cardJcList.Rows[i]["flow_no"].ToString(), oper_date4, branch_no3, true, huanyuanStr5);
                                        }
                                    }
                                    catch (System.Exception ex)
                                    {
                                        ErrorLog.WriteErrorLog("发送【寄存】短信给运营商时报错：" + ex.ToString());
                                        isStart = true;
                                    }
                                }
                            }
                        }
                        
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【寄存】短信给运营商时报错：" + ex.Message);
                isStart = true;
            }
        }

        /// <summary>
        /// 会员取货服务通知
        /// </summary>
        /// <param name="isOpenFlag">控制开关</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="saveStartSendTiem">发送起始时间</param>
        /// <param name="saveEndSendTiem">发送终止时间</param>
        /// <param name="userEnd">短信签名</param>
        /// <param name="isStart">操作短信发送失败需要启用备用服务器终止线程</param>
        public void VipPickupSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart)
        {
            // Same flow as the deposit rule, for pickups. Rows come from GetCardQhList and false
            // is passed as the deposit/pickup flag everywhere.
            try
            {
                if (isOpenFlag.Equals(1))
                {
                    DataTable cardJcList = this.bllDataOfSqlServer.GetCardQhList(saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), SIGfunc.TryInt(SIGfunc.GetMessSysParm("allsalehh", "12")));
                    for (int i = 0; i < cardJcList.Rows.Count; i++)
                    {
                        string mobile4 = cardJcList.Rows[i]["mobile"].ToString();
                        string cardPay5 = cardJcList.Rows[i]["flow_no"].ToString();
                        if (!mobile4.Trim().Equals(""))
                        {
                            string card_no = cardJcList.Rows[i]["card_no"].ToString();
                            string huanyuanStr5 = this.bllDataOfSqlServer.SetParamtes(sendContent, mobile4, cardPay5, card_no, 0, "");
                            if (!string.IsNullOrEmpty(huanyuanStr5))
                            {
                                DateTime oper_date4 = Convert.ToDateTime(cardJcList.Rows[i]["oper_date"]);
                                string branch_no3 = cardJcList.Rows[i]["branch_no"].ToString();
                                if (!string.IsNullOrEmpty(branch_no3))
                                {
                                    // Same four-character branch prefix as the deposit rule. A
                                    // non-empty value shorter than four characters throws into the
                                    // outer catch here too.
                                    branch_no3 = branch_no3.Substring(0, 4);
                                }
                                // false selects the pickup side of the already-sent check.
                                if (this.bllDataOfSqlServer.GetjcqhGrantFromMess(card_no, cardPay5, oper_date4, false))
                                {
                                    try
                                    {
                                        string strResultMsg = string.Empty;
                                        if (!GlobalVar.OnlySendWx || !GlobalVar.SendType.Equals("2") || !(this.bllDataOfSqlServer.IsOpenID(card_no)))
                                        {
                                            if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                            {
                                                if (this.sendMessage.SendMessageByJxt(huanyuanStr5, mobile4, out strResultMsg))
                                                {
                                                    // The SMS grant record uses false and status "1".
                                                    // The Wx record below also passes false.
                                                    this.bllDataOfSqlServer.Eshop5InsertNewjcqhGrant(cardJcList.Rows[i]["card_no"].ToString(), cardJcList.Rows[i]["flow_no"].ToString(), oper_date4, branch_no3, false, "1", GlobalVar.Send_flag_wx, huanyuanStr5);
                                                    this.bllDataOfSqlServer.InsertLog(huanyuanStr5.ToString() + userEnd, mobile4, "取货短信自动发送", cardJcList.Rows[i]["vip_name"].ToString(), cardJcList.Rows[i]["card_id"].ToString());
                                                }
                                                else
                                                {
                                                    ErrorLog.WriteErrorLog("发送【取货】短信给运营商时报错：" + strResultMsg);
                                                    isStart = true;
                                                }
                                            }
                                        }

                                        if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                        {
                                            this.bllDataOfSqlServer.Eshop5InsertWXNewjcqhGrant(cardJcList.Rows[i]["card_no"].ToString(), cardJcList.Rows[i]["flow_no"].ToString(), oper_date4, branch_no3, false, huanyuanStr5);
                                        }
                                    }
                                    catch (System.Exception ex)
                                    {
                                        ErrorLog.WriteErrorLog("发送【取货】短信给运营商时报错：" + ex.ToString());
                                        isStart = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【取货】短信给运营商时报错：" + ex.ToString());
                isStart = true;
            }
        }

        /// <summary>
        /// 会员退货服务短信
        /// </summary>
        /// <param name="isOpenFlag">控制开关</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="saveStartSendTiem">发送起始时间</param>
        /// <param name="saveEndSendTiem">发送终止时间</param>
        /// <param name="userEnd">短信签名</param>
        /// <param name="isStart">操作短信发送失败需要启用备用服务器终止线程</param>
        public void VipReturnGoodsSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart)
        {
            // Texts members about returns from GetCardThList. This rule has no SendType "0"/"2"
            // test, no Wx branch and no already-sent check before sending, so a text is attempted
            // in every SendType whenever the routing test passes.
            try
            {
                if (isOpenFlag.Equals(1))
                {
                    DataTable cardJcList = this.bllDataOfSqlServer.GetCardThList(saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), SIGfunc.TryInt(SIGfunc.GetMessSysParm("allsalehh", "12")));
                    for (int i = 0; i < cardJcList.Rows.Count; i++)
                    {
                        string mobile4 = cardJcList.Rows[i]["mobile"].ToString();
                        string cardPay5 = cardJcList.Rows[i]["flow_no"].ToString();
                        if (!mobile4.Trim().Equals(""))
                        {
                            // card_id drives the template, the routing test and both status
                            // updates.
                            string card_id = cardJcList.Rows[i]["card_id"].ToString();
                            string huanyuanStr5 = this.bllDataOfSqlServer.SetParamtes(sendContent, mobile4, cardPay5, card_id, 0, "");
                            if (!string.IsNullOrEmpty(huanyuanStr5))
                            {
                                try
                                {
                                    string strResultMsg = string.Empty;
                                    if (!GlobalVar.OnlySendWx || !GlobalVar.SendType.Equals("2") || !(this.bllDataOfSqlServer.IsOpenID(card_id)))
                                    {
                                        if (this.sendMessage.SendMessageByJxt(huanyuanStr5, mobile4, out strResultMsg))
                                        {
                                            // On success, UpdateStatus1 stores the text by card_id
                                            // and flow_id. Then Eshop5UpdateStatus10 marks the row
                                            // by flow_no, passing true when SendType is "2".
                                            this.bllDataOfSqlServer.UpdateStatus1(cardJcList.Rows[i]["card_id"].ToString(), cardJcList.Rows[i]["flow_id"].ToString(), huanyuanStr5);
                                            this.bllDataOfSqlServer.Eshop5UpdateStatus10(cardJcList.Rows[i]["card_id"].ToString(), cardJcList.Rows[i]["flow_no"].ToString(), GlobalVar.SendType.Equals("2"));
                                            this.bllDataOfSqlServer.InsertLog(huanyuanStr5.ToString() + userEnd, mobile4, "退货自动发送", cardJcList.Rows[i]["vip_name"].ToString(), cardJcList.Rows[i]["card_id"].ToString());
                                        }
                                        else
                                        {
                                            ErrorLog.WriteErrorLog("发送【退货】短信给运营商时报错：" + strResultMsg);
                                            isStart = true;
                                        }
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    ErrorLog.WriteErrorLog("发送【退货】短信给运营商时报错：" + ex.ToString());
                                    isStart = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【退货】短信给运营商时报错：" + ex.ToString());
                isStart = true;
            }
        }

        /// <summary>
        /// 会员生日X天前
        /// </summary>
        /// <param name="isOpenFlag">控制开关</param>
        /// <param name="day">提前X天</param>
        /// <param name="time_Start">发送起始时间</param>
        /// <param name="time_end">发送终止时间</param>
        /// <param name="vipbirthday_save">会员生日自动发送短信设置</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="userEnd">短信签名</param>
        /// <param name="isStart">操作短信发送失败需要启用备用服务器终止线程</param>
        public void VipBirthdayFrontDaySendMessage(int isOpenFlag, int day, string time_Start, string time_end, string vipbirthday_save, string sendContent, string userEnd, ref bool isStart)
        {
            // Sends pre-birthday texts only inside a configured date-time window and, if enabled,
            // only from a configured hour of the day onward.
            try
            {
                if (isOpenFlag.Equals(1))
                {
                    // The bounds are strings parsed with the current culture. An unparsable value
                    // throws into the outer catch and sets isStart.
                    DateTime time_Start2 = Convert.ToDateTime(time_Start);
                    DateTime time_end2 = Convert.ToDateTime(time_end);
                    DateTime registtime = DateTime.Now;
                    // Both bounds are exclusive: the rule runs only when time_Start is strictly
                    // before now and time_end strictly after it. Outside the window the method
                    // returns without setting isStart.
                    if (DateTime.Compare(time_Start2, registtime) < 0 && DateTime.Compare(time_end2, registtime) > 0)
                    {
                        // vipbirthday_save has the form flag/hour, for example "1/9". Flag "1"
                        // enables the hour gate: at 08:59 (Hour 8 < 9) the method returns before
                        // querying, and from 09:00 it proceeds. Any other flag ignores the hour.
                        // Flag "1" with no '/' part throws IndexOutOfRange into the outer catch.
                        string[] vipBirthdayStr = vipbirthday_save.Split('/');
                        int regsendtime = DateTime.Now.Hour;
                        if (vipBirthdayStr[0].ToString().Equals("1"))
                        {
                            int vipbirthday_savetime = Convert.ToInt32(vipBirthdayStr[1].ToString());
                            if (regsendtime < vipbirthday_savetime)
                            {
                                return;
                            }
                        }
                        // The advance-days setting goes straight to GetObjpoAllList2. This method
                        // does no date filtering of its own on the rows.
                        DataTable objpoAllList = this.bllDataOfSqlServer.GetObjpoAllList2(day);
                        for (int i = 0; i <= objpoAllList.Rows.Count - 1; i++)
                        {
                            string mobile3 = objpoAllList.Rows[i]["mobile"].ToString();
                            string card_id = objpoAllList.Rows[i]["card_id"].ToString();
                            if (!mobile3.Trim().Equals(""))
                            {
                                string huanyuanStr3 = this.bllDataOfSqlServer.SetParamtes(sendContent, mobile3, "", card_id, 0, "");
                                if (!string.IsNullOrEmpty(huanyuanStr3))
                                {
                                    // The per-year check receives DateTime.Now.Year as text, and
                                    // the row proceeds only on true. A successful send records
                                    // that same year, so the check and the record share the
                                    // card-and-year key.
                                    if (this.bllDataOfSqlServer.GetVipBirthdaySendYear(card_id, Convert.ToString(DateTime.Now.Year).Trim()))
                                    {
                                        try
                                        {
                                            if (!GlobalVar.OnlySendWx || !GlobalVar.SendType.Equals("2") || !(bllDataOfSqlServer.IsOpenID(card_id)))
                                            {
                                                if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                                {
                                                    string strResultMsg = string.Empty;
                                                    bool sendResult = this.sendMessage.SendMessageByJxt(huanyuanStr3, mobile3, out strResultMsg);
                                                    if (sendResult)
                                                    {
                                                        // Type "7" marks a member birthday record. The baby
                                                        // birthday rule calls the same method with "B".
                                                        this.bllDataOfSqlServer.Eshop5InsertNewVipBirthday(card_id, System.DateTime.Now.Year.ToString(), "7");
                                                        this.bllDataOfSqlServer.InsertLog(huanyuanStr3.ToString() + userEnd, mobile3, "会员生日前自动发送", objpoAllList.Rows[i]["vip_name"].ToString(), card_id);
                                                    }
                                                    else
                                                    {
                                                        ErrorLog.WriteErrorLog("发送【会员生日前X天】短信给运营商时报错：" + strResultMsg);
                                                        isStart = true;
                                                    }
                                                }
                                            }
                                            // With SendType "1" or "2" the Wx birthday record for
                                            // this year is written regardless of the text result.
                                            if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                            {
                                                this.bllDataOfSqlServer.Eshop5InsertNewVipBirthdayWx(card_id, System.DateTime.Now.Year.ToString(), "7");
                                            }
                                        }
                                        catch (System.Exception ex)
                                        {
                                            ErrorLog.WriteErrorLog("发送【会员生日前X天】短信给运营商时报错：" + ex.ToString());
                                            isStart = true;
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
                ErrorLog.WriteErrorLog("发送【会员生日前X天】短信报错：" + ex.ToString());
                isStart = true;
            }
        }

        /// <summary>
        /// 宝宝生日X天前
        /// </summary>
        /// <param name="isOpenFlag">控制开关</param>
        /// <param name="day">提前X天</param>
        /// <param name="time_Start">发送起始时间</param>
        /// <param name="time_end">发送终止时间</param>
        /// <param name="vipbirthday_save">宝宝生日自动发送短信设置</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="userEnd">短信签名</param>
        /// <param name="isStart">操作短信发送失败需要启用备用服务器终止线程</param>
        public void BabyBirthdayFrontDaySendMessage(int isOpenFlag, int day, string time_Start, string time_end, string vipbirthday_save, string sendContent, string userEnd, ref bool isStart)
        {
            // Same window, hour gate and per-year flow as VipBirthdayFrontDaySendMessage. The rows
            // come from GetObjpoAllListBabyBirthday, the year check is GetBabyBirthdaySendYear,
            // and the records use type "B".
            try
            {
                if (isOpenFlag.Equals(1))
                {
                    DateTime time_Start2 = Convert.ToDateTime(time_Start);
                    DateTime time_end2 = Convert.ToDateTime(time_end);
                    DateTime registtime = DateTime.Now;
                    // Exclusive window bounds, parsed in the current culture, exactly as in the
                    // member birthday rule.
                    if (DateTime.Compare(time_Start2, registtime) < 0 && DateTime.Compare(time_end2, registtime) > 0)
                    {
                        string[] vipBirthdayStr = vipbirthday_save.Split('/');
                        int regsendtime = DateTime.Now.Hour;
                        // The same flag/hour gate applies. For example, "1/10" skips every run
                        // before 10:00.
                        if (vipBirthdayStr[0].ToString().Equals("1"))
                        {
                            int vipbirthday_savetime = Convert.ToInt32(vipBirthdayStr[1].ToString());
                            if (regsendtime < vipbirthday_savetime)
                            {
                                return;
                            }
                        }
                        DataTable objpoAllList = this.bllDataOfSqlServer.GetObjpoAllListBabyBirthday(day);
                        for (int i = 0; i <= objpoAllList.Rows.Count - 1; i++)
                        {
                            string mobile3 = objpoAllList.Rows[i]["mobile"].ToString();
                            string card_id = objpoAllList.Rows[i]["card_id"].ToString();
                            if (!mobile3.Trim().Equals(""))
                            {
                                string huanyuanStr3 = this.bllDataOfSqlServer.SetParamtes(sendContent, mobile3, "", card_id, 0, "");
                                if (!string.IsNullOrEmpty(huanyuanStr3))
                                {
                                    if (this.bllDataOfSqlServer.GetBabyBirthdaySendYear(card_id, Convert.ToString(DateTime.Now.Year).Trim()))
                                    {
                                        try
                                        {
                                            if (!GlobalVar.OnlySendWx || !GlobalVar.SendType.Equals("2") || !(bllDataOfSqlServer.IsOpenID(card_id)))
                                            {
                                                if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                                {
                                                    string strResultMsg = string.Empty;
                                                    bool sendResult = this.sendMessage.SendMessageByJxt(huanyuanStr3, mobile3, out strResultMsg);
                                                    if (sendResult)
                                                    {
                                                        // Type "B" distinguishes baby birthday records from
                                                        // the member birthday type "7" written by the same
                                                        // method.
                                                        this.bllDataOfSqlServer.Eshop5InsertNewVipBirthday(card_id, System.DateTime.Now.Year.ToString(), "B");
                                                        // This log call passes no card_id, unlike the member
                                                        // birthday log.
                                                        this.bllDataOfSqlServer.InsertLog(huanyuanStr3.ToString() + userEnd, mobile3, "宝宝生日前自动发送", objpoAllList.Rows[i]["vip_name"].ToString());
                                                    }
                                                    else
                                                    {
                                                        ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信给运营商时报错：" + strResultMsg);
                                                        isStart = true;
                                                    }
                                                }
                                            }
                                            if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                            {
                                                this.bllDataOfSqlServer.Eshop5InsertNewVipBirthdayWx(card_id, System.DateTime.Now.Year.ToString(), "B");
                                            }
                                        }
                                        catch (System.Exception ex)
                                        {
                                            ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信给运营商时报错：" + ex.ToString());
                                            isStart = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【宝宝生日前X天】短信报错：" + ex.ToString());
                isStart = true;
            }
        }

        /// <summary>
        /// 会员积分满整数倍可发送
        /// </summary>
        /// <param name="isOpenFlag">控制开关</param>
        /// <param name="accNum">积分整数倍设置积分</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="userEnd">短信签名</param>
        /// <param name="isStart">操作短信发送失败需要启用备用服务器终止线程</param>
        public void VipAccFullSendMessage(int isOpenFlag, int accNum, string sendContent, string userEnd, ref bool isStart)
        {
            // Texts members whose points reach a whole multiple of accNum. A member is skipped
            // when GetVipSendScore returns any row for this card and accNum.
            try
            {
                if (isOpenFlag.Equals(1))
                {
                    // accNum goes to GetObjpoAllList5, and no further point arithmetic is done in
                    // this method.
                    DataTable objpoAllList = this.bllDataOfSqlServer.GetObjpoAllList5(accNum);
                    for (int i = 0; i <= objpoAllList.Rows.Count - 1; i++)
                    {
                        string mobile = objpoAllList.Rows[i]["mobile"].ToString();
                        string card_id = objpoAllList.Rows[i]["card_id"].ToString();
                        if (!mobile.Trim().Equals(""))
                        {
                            // GetVipSendScore and SetParamtes both run for every row that has a
                            // mobile, before either result is tested.
                            DataTable sendScore = this.bllDataOfSqlServer.GetVipSendScore(card_id, accNum);
                            string huanyuanStr = this.bllDataOfSqlServer.SetParamtes(sendContent, mobile, "", card_id, 0, "");
                            // Both conditions must hold: no prior row for this card and threshold,
                            // and a non-empty text.
                            if (sendScore.Rows.Count == 0 && !string.IsNullOrEmpty(huanyuanStr))
                            {
                                try
                                {
                                    if (!GlobalVar.OnlySendWx || !GlobalVar.SendType.Equals("2") || !(this.bllDataOfSqlServer.IsOpenID(card_id)))
                                    {
                                        if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                        {
                                            string strResultMsg = string.Empty;
                                            bool sendResult = this.sendMessage.SendMessageByJxt(huanyuanStr, mobile, out strResultMsg);
                                            if (sendResult)
                                            {
                                                // Type "J" with accNum records this multiple. The
                                                // low-balance rule uses "D" and the remaining-points
                                                // rule uses "R" with the same method.
                                                this.bllDataOfSqlServer.Eshop5InsertNewVipScore(card_id, "J", accNum);
                                                this.bllDataOfSqlServer.InsertLog(huanyuanStr.ToString() + userEnd, mobile, "会员积分满自动发送", objpoAllList.Rows[i]["vip_name"].ToString(), card_id);
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【会员积分满X分】短信给运营商时报错：" + strResultMsg);
                                                isStart = true;
                                            }
                                        }
                                    }

                                    // With SendType "1" or "2" the Wx record of type "J" is
                                    // written regardless of the text result.
                                    if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                    {
                                        this.bllDataOfSqlServer.Eshop5InsertNewVipScoreWx(card_id, "J", accNum);
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    ErrorLog.WriteErrorLog("发送【会员积分满X分】短信给运营商时报错：" + ex.Message);
                                    isStart = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员积分满X分】短信报错：" + ex.Message);
                isStart = true;
            }
        }

        /// <summary>
        /// 会员剩余积分满可发送
        /// </summary>
        /// <param name="isOpenFlag">控制开关</param>
        /// <param name="accNum">剩余积分设置积分</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="userEnd">短信签名</param>
        /// <param name="isStart">操作短信发送失败需要启用备用服务器终止线程</param>
        public void VipResidualAccEqualsSendMessage(int isOpenFlag, int accNum, string sendContent, string userEnd, ref bool isStart)
        {
            // Texts members whose remaining points match the accNum setting. A card is skipped
            // when IsSendRemainderIntegralMessage is true for its current remaining value.
            try
            {
                if (isOpenFlag.Equals(1))
                {
                    DataTable RemainderIntegral = this.bllDataOfSqlServer.GetRemainderIntegral(accNum);
                    for (int i = 0; i <= RemainderIntegral.Rows.Count - 1; i++)
                    {
                        string mobile = RemainderIntegral.Rows[i]["mobile"].ToString();
                        string card_id = RemainderIntegral.Rows[i]["card_id"].ToString();
                        if (!mobile.Trim().Equals(""))
                        {
                            // Convert.ToInt32 on the cell rounds halves to even, so 1500.5 becomes
                            // 1500. A DBNull cell throws outside the per-row try and ends the run.
                            bool bool_t = this.bllDataOfSqlServer.IsSendRemainderIntegralMessage(card_id, Convert.ToInt32(RemainderIntegral.Rows[i]["RemainderIntegral"]));
                            // SetParamtes runs for every row with a mobile, even when bool_t will
                            // skip the row.
                            string huanyuanStr = this.bllDataOfSqlServer.SetParamtes(sendContent, mobile, "", card_id, 0, "");
                            if (!bool_t && !string.IsNullOrEmpty(huanyuanStr))
                            {
                                try
                                {
                                    int RemaiIntegral = 0;
                                    // The same cell is converted again through its text, for
                                    // example "1500.00" to 1500. This is the value stored with
                                    // type "R".
                                    RemaiIntegral = Convert.ToInt32(decimal.Parse(RemainderIntegral.Rows[i]["RemainderIntegral"].ToString()));
                                    if (!GlobalVar.OnlySendWx || !GlobalVar.SendType.Equals("2") || !(this.bllDataOfSqlServer.IsOpenID(card_id)))
                                    {
                                        if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                        {
                                            string strResultMsg = string.Empty;
                                            bool sendResult = this.sendMessage.SendMessageByJxt(huanyuanStr, mobile, out strResultMsg);
                                            if (sendResult)
                                            {
                                                this.bllDataOfSqlServer.Eshop5InsertNewVipScore(card_id, "R", RemaiIntegral);
                                                // The log text here has no userEnd signature
                                                // appended, unlike the other rules.
                                                this.bllDataOfSqlServer.InsertLog(huanyuanStr.ToString(), mobile, "会员剩余积分满自动发送", RemainderIntegral.Rows[i]["vip_name"].ToString(), card_id);
                                            }
                                            else
                                            {
                                                // Send failures in this rule go to WriteOtherLog
                                                // under "RemainderIntegral" with the mobile, not the
                                                // sender's reply text.
                                                ErrorLog.WriteOtherLog("RemainderIntegral", "发送给手机号码为" + mobile + "会员剩余积分短信失败！");
                                                isStart = true;
                                            }
                                        }
                                    }

                                    // The Wx record stores the same converted remaining value with
                                    // type "R", regardless of the text result.
                                    if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                    {
                                        this.bllDataOfSqlServer.Eshop5InsertNewVipScoreWx(card_id, "R", RemaiIntegral);
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    ErrorLog.WriteErrorLog("发送【会员剩余积分满X分】短信给运营商时报错：" + ex.Message);
                                    isStart = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员剩余积分满X分】短信报错：" + ex.Message);
                isStart = true;
            }
        }

        /// <summary>
        /// 储值卡付款自动发送
        /// </summary>
        /// <param name="isOpenFlag">控制开关</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="saveStartSendTiem">发送起始时间</param>
        /// <param name="saveEndSendTiem">发送终止时间</param>
        /// <param name="userEnd">短信签名</param>
        /// <param name="isStart">操作短信发送失败需要启用备用服务器终止线程</param>
        public void StoredCardConsumeSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart)
        {
            // Texts members about stored-value card payments. SendType "1" disables the rule.
            // There is no inner "0"/"2" test and no Wx branch, so with "0" or "2" each row that
            // passes the routing test gets a text.
            try
            {
                if (isOpenFlag.Equals(1) && !GlobalVar.SendType.Equals("1"))
                {
                    DataTable cardJcList = this.bllDataOfSqlServer.GetCardPay(saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), SIGfunc.TryInt(SIGfunc.GetMessSysParm("allsalehh", "12")));
                    for (int i = 0; i < cardJcList.Rows.Count; i++)
                    {
                        string mobile4 = cardJcList.Rows[i]["mobile"].ToString();
                        string cardPay5 = cardJcList.Rows[i]["flow_no"].ToString();
                        string flow_id = cardJcList.Rows[i]["flow_id"].ToString();
                        // Rows also need a non-empty flow_no, because the success record is keyed
                        // by it.
                        if (!mobile4.Trim().Equals("") && !string.IsNullOrEmpty(cardPay5))
                        {
                            string card_id = cardJcList.Rows[i]["card_id"].ToString();
                            // flow_id is passed as the last argument of SetParamtes here, where
                            // most rules pass an empty string.
                            string huanyuanStr5 = this.bllDataOfSqlServer.SetParamtes(sendContent, mobile4, cardPay5, card_id, 0, flow_id);
                            if (!string.IsNullOrEmpty(huanyuanStr5))
                            {
                                try
                                {
                                    string strResultMsg = string.Empty;
                                    if (!GlobalVar.OnlySendWx || !GlobalVar.SendType.Equals("2") || !(this.bllDataOfSqlServer.IsOpenID(card_id)))
                                    {
                                        bool sendResult = this.sendMessage.SendMessageByJxt(huanyuanStr5, mobile4, out strResultMsg);
                                        if (sendResult)
                                        {
                                            // Marks the payment by card_id and flow_no, passing
                                            // true when SendType is "2".
                                            this.bllDataOfSqlServer.Eshop5UpdateSaveFlow_no(cardJcList.Rows[i]["card_id"].ToString(), cardJcList.Rows[i]["flow_no"].ToString(), GlobalVar.SendType.Equals("2"));
                                            this.bllDataOfSqlServer.InsertLog(huanyuanStr5.ToString() + userEnd, mobile4, "储值卡付款自动发送", cardJcList.Rows[i]["vip_name"].ToString(), cardJcList.Rows[i]["card_id"].ToString());
                                        }
                                        else
                                        {
                                            ErrorLog.WriteErrorLog("发送【储值卡消费】短信给运营商时报错：" + strResultMsg);
                                            isStart = true;
                                        }
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    ErrorLog.WriteErrorLog("发送【储值卡消费】短信给运营商时报错：" + ex.ToString());
                                    isStart = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【储值卡消费】短信报错：" + ex.ToString());
                isStart = true;
            }
        }

        /// <summary>
        /// 储值卡充值自动发送
        /// </summary>
        /// <param name="isOpenFlag">控制开关</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="saveStartSendTiem">发送起始时间</param>
        /// <param name="saveEndSendTiem">发送终止时间</param>
        /// <param name="userEnd">短信签名</param>
        /// <param name="isStart">操作短信发送失败需要启用备用服务器终止线程</param>
        public void StoredCardRechargeSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart)
        {
            // Texts members about stored-value top-ups. The gating matches the payment rule:
            // SendType "1" disables it, there is no Wx branch, and a text goes to each row that
            // passes the routing test.
            try
            {
                if (isOpenFlag.Equals(1) && !GlobalVar.SendType.Equals("1"))
                {
                    DataTable cardJcList = this.bllDataOfSqlServer.GetCardSave(saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), SIGfunc.TryInt(SIGfunc.GetMessSysParm("allsalehh", "12")));
                    for (int i = 0; i < cardJcList.Rows.Count; i++)
                    {
                        string mobile4 = cardJcList.Rows[i]["mobile"].ToString();
                        string card_id = cardJcList.Rows[i]["card_id"].ToString();
                        string cardPay5 = cardJcList.Rows[i]["flow_no"].ToString();
                        // Rows need both a non-blank mobile and a non-empty flow_no.
                        if (!mobile4.Trim().Equals("") && !string.IsNullOrEmpty(cardPay5))
                        {
                            string huanyuanStr5 = this.bllDataOfSqlServer.SetParamtes(sendContent, mobile4, cardPay5, card_id, 0, "");
                            if (!string.IsNullOrEmpty(huanyuanStr5))
                            {
                                try
                                {
                                    string strResultMsg = string.Empty;
                                    if (!GlobalVar.OnlySendWx || !GlobalVar.SendType.Equals("2") || !(this.bllDataOfSqlServer.IsOpenID(card_id)))
                                    {
                                        bool sendResult = this.sendMessage.SendMessageByJxt(huanyuanStr5, mobile4, out strResultMsg);
                                        if (sendResult)
                                        {
                                            // Eshop5UpdateStatus2 is called here with flow_id and
                                            // a SendType "2" flag. The spending rule calls it with
                                            // flow_no and no flag.
                                            this.bllDataOfSqlServer.Eshop5UpdateStatus2(cardJcList.Rows[i]["card_id"].ToString(), cardJcList.Rows[i]["flow_id"].ToString(), GlobalVar.SendType.Equals("2"));
                                            this.bllDataOfSqlServer.InsertLog(huanyuanStr5.ToString() + userEnd, mobile4, "储值卡充值自动发送", cardJcList.Rows[i]["vip_name"].ToString(), cardJcList.Rows[i]["card_id"].ToString());
                                        }
                                        else
                                        {
                                            ErrorLog.WriteErrorLog("发送【储值卡充值】短信给运营商时报错：" + strResultMsg);
                                            isStart = true;
                                        }
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    ErrorLog.WriteErrorLog("发送【储值卡充值】短信给运营商时报错：" + ex.ToString());
                                    isStart = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【储值卡充值】短信报错：" + ex.ToString());
                isStart = true;
            }
        }

        /// <summary>
        /// 计次充值自动发送
        /// </summary>
        /// <param name="isOpenFlag">控制开关</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="saveStartSendTiem">发送起始时间</param>
        /// <param name="saveEndSendTiem">发送终止时间</param>
        /// <param name="userEnd">短信签名</param>
        /// <param name="isStart">操作短信发送失败需要启用备用服务器终止线程</param>
        public void VipConsumeRechargeSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart)
        {
            // Texts members about counted-visit top-ups. It shares GetjiciGrantFromMess,
            // Eshop5InsertNewjiciGrant and the Wx grant with VipTimeConsumeNumAboveSendMessage, so
            // both rules use the same card, flow and time key.
            try
            {
                if (isOpenFlag.Equals(1))
                {
                    DataTable cardJcList = this.bllDataOfSqlServer.GetjiciSave(saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), SIGfunc.TryInt(SIGfunc.GetMessSysParm("allsalehh", "12")));
                    for (int i = 0; i < cardJcList.Rows.Count; i++)
                    {
                        string branchNo = cardJcList.Rows[i]["branch_no"].ToString();
                        string mobile4 = cardJcList.Rows[i]["mobile"].ToString();
                        string card_id = cardJcList.Rows[i]["card_id"].ToString();
                        string cardPay5 = cardJcList.Rows[i]["flow_no"].ToString();
                        // oper_date is converted for every row before the mobile check. A DBNull
                        // date in any row, even one with no mobile, ends the run in the outer
                        // catch.
                        DateTime operdate = Convert.ToDateTime(cardJcList.Rows[i]["oper_date"]);
                        if (!mobile4.Trim().Equals("") && !string.IsNullOrEmpty(cardPay5))
                        {
                            string huanyuanStr5 = this.bllDataOfSqlServer.SetParamtes(sendContent, mobile4, cardPay5, card_id, 0, "");
                            // && short-circuits, so the already-sent check runs only for a
                            // non-empty text.
                            if (!string.IsNullOrEmpty(huanyuanStr5) && this.bllDataOfSqlServer.GetjiciGrantFromMess(card_id, cardPay5, operdate))
                            {
                                try
                                {
                                    if (!GlobalVar.OnlySendWx || !GlobalVar.SendType.Equals("2") || !(this.bllDataOfSqlServer.IsOpenID(card_id)))
                                    {
                                        if(GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                        {
                                            string strResultMsg = string.Empty;
                                            bool sendResult = this.sendMessage.SendMessageByJxt(huanyuanStr5, mobile4, out strResultMsg);
                                            if (sendResult)
                                            {
                                                // Status "1" with two empty trailing arguments, the
                                                // same as the counted-visit rule.
                                                this.bllDataOfSqlServer.Eshop5InsertNewjiciGrant(cardJcList.Rows[i]["card_id"].ToString(), cardJcList.Rows[i]["flow_no"].ToString(), Convert.ToDateTime(cardJcList.Rows[i]["oper_date"]), huanyuanStr5, "1", "", "");
                                                this.bllDataOfSqlServer.InsertLog(huanyuanStr5.ToString() + userEnd, mobile4, "计次充值自动发送", cardJcList.Rows[i]["vip_name"].ToString(), cardJcList.Rows[i]["card_id"].ToString());
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【计次充值】短信给运营商时报错：" + strResultMsg);
                                                isStart = true;
                                            }
                                        }
                                    }

                                    // With SendType "1" or "2" the Wx grant is written with the
                                    // branch number, regardless of the text result.
                                    if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                    {
                                        this.bllDataOfSqlServer.Eshop5InsertNewjiciGrantWX(cardJcList.Rows[i]["card_id"].ToString(), cardJcList.Rows[i]["flow_no"].ToString(), Convert.ToDateTime(cardJcList.Rows[i]["oper_date"]), huanyuanStr5, branchNo);
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    ErrorLog.WriteErrorLog("发送【计次充值】短信给运营商时报错：" + ex.ToString());
                                    isStart = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【计次充值】短信报错：" + ex.ToString());
                isStart = true;
            }
        }

        /// <summary>
        /// 会员新发卡自动发送
        /// </summary>
        /// <param name="isOpenFlag">控制开关</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="saveStartSendTiem">发送起始时间</param>
        /// <param name="saveEndSendTiem">发送终止时间</param>
        /// <param name="userEnd">短信签名</param>
        /// <param name="isStart">操作短信发送失败需要启用备用服务器终止线程</param>
        public void VipNewHairpinSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart)
        {
            // Texts newly issued cards. SendType "1" disables the rule and no Wx record is
            // written. GetVipNewCard takes no time bounds, so the window is applied row by row
            // here.
            try
            {
                if (isOpenFlag.Equals(1) && !GlobalVar.SendType.Equals("1"))
                {
                    DataTable newVip = this.bllDataOfSqlServer.GetVipNewCard();
                    for (int i = 0; i < newVip.Rows.Count; i++)
                    {
                        // Converted before the window test. A DBNull oper_date throws and ends the
                        // run.
                        DateTime oper_date = Convert.ToDateTime(newVip.Rows[i]["oper_date"]);
                        // Inclusive window: an oper_date equal to either bound passes. For
                        // example, a window from 08:00 to 20:00 accepts 08:00 and 20:00 exactly.
                        if (!(oper_date < saveStartSendTiem) && !(oper_date > saveEndSendTiem))
                        {
                            string mobile3 = newVip.Rows[i]["mobile"].ToString();
                            string card_id = newVip.Rows[i]["card_id"].ToString();
                            if (!mobile3.Trim().Equals(""))
                            {
                                string huanyuanStr4 = this.bllDataOfSqlServer.SetParamtes(sendContent, mobile3, "", card_id, 0, "");
                                if (!string.IsNullOrEmpty(huanyuanStr4))
                                {
                                    try
                                    {
                                        string strResultMsg = string.Empty;
                                        if (!GlobalVar.OnlySendWx || !GlobalVar.SendType.Equals("2") || !(this.bllDataOfSqlServer.IsOpenID(card_id)))
                                        {
                                            bool sendResult = this.sendMessage.SendMessageByJxt(huanyuanStr4, mobile3, out strResultMsg);
                                            if (sendResult)
                                            {
                                                // Stores the sent text by card_id and flow_id, then
                                                // logs.
                                                this.bllDataOfSqlServer.UpdateStatus1(newVip.Rows[i]["card_id"].ToString(), newVip.Rows[i]["flow_id"].ToString(), huanyuanStr4);
                                                this.bllDataOfSqlServer.InsertLog(huanyuanStr4.ToString() + userEnd, mobile3, "新办会员自动发送", newVip.Rows[i]["vip_name"].ToString(), newVip.Rows[i]["card_id"].ToString());
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【会员新发卡】短信给运营商时报错：" + strResultMsg);
                                                isStart = true;
                                            }
                                        }
                                    }
                                    catch (System.Exception ex)
                                    {
                                        ErrorLog.WriteErrorLog("发送【会员新发卡】短信给运营商时报错：" + ex.ToString());
                                        isStart = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员新发卡】短信报错：" + ex.ToString());
                isStart = true;
            }
        }

        /// <summary>
        ///获取礼券详情
        /// </summary>
        /// <param name="isOpenFlag">控制开关</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="userEnd">短信签名</param>
        /// <param name="isStart">操作短信发送失败需要启用备用服务器终止线程</param>
        public void GiftCouponSendMessage(int isOpenFlag, string sendContent, string userEnd, ref bool isStart)
        {
            // Texts coupon grants, filling coupon-specific # placeholders from the row after
            // SetParamtes. There is no per-row try, so an exception in any row, from a conversion
            // or a send, ends the loop and sets isStart.
            try
            {
                if (isOpenFlag.Equals(1))
                {
                    // Takes only the allsalehh value and no time bounds, unlike the window-based
                    // rules.
                    DataTable dt = bllDataOfSqlServer.GetGiftBrantDataList(SIGfunc.TryInt(SIGfunc.GetMessSysParm("allsalehh", "12")));
                    // A null table skips the rule without logging. An empty table runs no
                    // iterations.
                    if (dt != null)
                    {
                        // Declared once and reassigned for each row. giftQuanConsumeamt and
                        // showtext are set only when their placeholder is present.
                        string mobile, cardId, giftCouponNo, huanyuanStr, giftType, showtext;
                        decimal giftQuanConsumeamt;

                        foreach (DataRow dr in dt.Rows)
                        {
                            mobile = dr["mobile"].ToString();
                            cardId = dr["card_id"].ToString();
                            // The coupon number is both part of the already-sent key and the
                            // #giftcert_no replacement.
                            giftCouponNo = dr["giftcert_no"].ToString();
                            huanyuanStr = this.bllDataOfSqlServer.SetParamtes(sendContent, mobile, "", cardId, 0, "");
                            if (!string.IsNullOrEmpty(huanyuanStr))
                            {
                                giftType = dr["gift_kind"].ToString();      //判断是否为赠送礼券0  是1 为优惠券
                                                                       // 判断是否已经发送短信
                                if (bllDataOfSqlServer.GetGiftGrantFromMess(cardId, giftCouponNo))
                                {
                                    // Each placeholder is replaced only when present, and Replace
                                    // changes every occurrence. Trailing commas of week are
                                    // trimmed, so "1,3,5," becomes "1,3,5".
                                    if (huanyuanStr.Contains("#gift_limit_date"))
                                    {
                                        showtext = dr["week"].ToString();
                                        huanyuanStr = huanyuanStr.Replace("#gift_limit_date", showtext.TrimEnd(','));
                                    }
                                    if (huanyuanStr.Contains("#gift_limit_money"))
                                    {
                                        // A non-numeric consume_amt makes Convert.ToDecimal throw,
                                        // which ends the whole run.
                                        giftQuanConsumeamt = Convert.ToDecimal(dr["consume_amt"].ToString());
                                        // An amount of 0 prints 不限. Any other amount uses N2 in
                                        // the current culture, so 1234.5 gives "1,234.50" under an
                                        // English culture.
                                        huanyuanStr = huanyuanStr.Replace("#gift_limit_money", giftQuanConsumeamt == 0 ? "不限" : giftQuanConsumeamt.ToString("N2"));
                                    }
                                    if (huanyuanStr.Contains("#giftcert_no"))
                                    {
                                        huanyuanStr = huanyuanStr.Replace("#giftcert_no", dr["giftcert_no"].ToString());
                                    }
                                    if (huanyuanStr.Contains("#gift_money"))
                                    {
                                        huanyuanStr = huanyuanStr.Replace("#gift_money", dr["gift_money"].ToString());
                                    }
                                    if (huanyuanStr.Contains("#gift_begin_date"))
                                    {
                                        // A DBNull date becomes an empty string. Otherwise the
                                        // date is printed as yyyy-MM-dd.
                                        huanyuanStr = huanyuanStr.Replace("#gift_begin_date", dr["begin_date"].GetType() == typeof(DBNull) ? "" : Convert.ToDateTime(dr["begin_date"]).ToString("yyyy-MM-dd"));
                                    }
                                    if (huanyuanStr.Contains("#gift_end_date"))
                                    {
                                        huanyuanStr = huanyuanStr.Replace("#gift_end_date", dr["end_date"].GetType() == typeof(DBNull) ? "" : Convert.ToDateTime(dr["end_date"]).ToString("yyyy-MM-dd"));
                                    }
                                    if (huanyuanStr.Contains("#gift_type"))
                                    {
                                        huanyuanStr = huanyuanStr.Replace("#gift_type", dr["cert_type"].ToString());
                                    }
                                    if (huanyuanStr.Contains("#gift_memo"))
                                    {
                                        huanyuanStr = huanyuanStr.Replace("#gift_memo", dr["memo"].ToString());
                                    }

                                    if (!GlobalVar.OnlySendWx || !GlobalVar.SendType.Equals("2") || !(this.bllDataOfSqlServer.IsOpenID(cardId)))
                                    {
                                        if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                                        {
                                            string strResultMsg = string.Empty;
                                            bool sendResult = this.sendMessage.SendMessageByJxt(huanyuanStr, mobile, out strResultMsg);
                                            if (sendResult)
                                            {
                                                // The SMS record stores the card, coupon number,
                                                // amount, Send_flag_wx and the final filled text.
                                                this.bllDataOfSqlServer.Eshop5InsertNewGiftGrant(cardId, dr["giftcert_no"].ToString(), dr["gift_money"].ToString(), GlobalVar.Send_flag_wx, huanyuanStr);
                                                this.bllDataOfSqlServer.InsertLog(huanyuanStr + userEnd, mobile, "赠送礼券后自动发送", dr["vip_name"].ToString(), cardId);
                                            }
                                            else
                                            {
                                                ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错：" + strResultMsg);
                                                isStart = true;
                                            }
                                        }
                                    }

                                    // With SendType "1" or "2" the Wx branch runs whatever the
                                    // text outcome was.
                                    if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                                    {
                                        // Only gift_kind "0" gets a Wx record. Other kinds can
                                        // still be texted above.
                                        if (giftType == "0")
                                        {//判断是否为赠送礼券0  是1 为优惠券
                                            this.bllDataOfSqlServer.Eshop5InsertNewGiftGrantWX(cardId, dr["giftcert_no"].ToString(), dr["gift_money"].ToString());
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【礼券发送提醒】短信给运营商时报错" + ex.ToString());
                isStart = true;
            }
        }

        #region 积分换礼券（冲减积分）
        /// <summary>
        /// 获取冲减会员积分信息，并发送短信通知
        /// </summary>
        /// <param name="isOpenFlag">控制开关</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="userEnd">短信签名</param>
        /// <param name="isStart">操作短信发送失败需要启用备用服务器终止线程</param>
        public void GiftBlankingSendMessage(int isOpenFlag, string sendContent, string userEnd, ref bool isStart)
        {
            // Texts members whose points were deducted for coupons. There is no per-row try and no
            // already-sent check in this method, so any exception ends the run.
            try
            {
                if (isOpenFlag.Equals(1))
                {
                    // Takes only the allsalehh value, and GetVipGift decides which rows are
                    // included.
                    DataTable dt = this.bllDataOfSqlServer.GetVipGift(SIGfunc.TryInt(SIGfunc.GetMessSysParm("allsalehh", "12")));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string mobile = dt.Rows[i]["mobile"].ToString();
                        string cardId = dt.Rows[i]["card_id"].ToString();
                        if (!mobile.Trim().Equals(""))
                        {
                            //变量，赠送积分
                            decimal giv_acc_num = 0;
                            // giv_acc_num goes to SetParamtes as its decimal argument. A blank or
                            // non-numeric cell leaves it at 0.
                            decimal.TryParse(dt.Rows[i]["giv_acc_num"].ToString(), out giv_acc_num);
                            string huanyuanStr = this.bllDataOfSqlServer.SetParamtes(sendContent, mobile, "", cardId, giv_acc_num, "");
                            //发送短信
                            if (!string.IsNullOrEmpty(huanyuanStr))
                            {
                                string strResultMsg = string.Empty;
                                if (!GlobalVar.OnlySendWx || !GlobalVar.SendType.Equals("2") || !(this.bllDataOfSqlServer.IsOpenID(cardId)))
                                {
                                    // There is no SendType test here and no Wx record, so any
                                    // SendType texts the member when the routing test passes.
                                    bool sendResult = this.sendMessage.SendMessageByJxt(huanyuanStr, mobile, out strResultMsg);
                                    if (sendResult)
                                    {
                                        // Stores the text by card_id and flow_id.
                                        this.bllDataOfSqlServer.UpdateStatus1(dt.Rows[i]["card_id"].ToString(), dt.Rows[i]["flow_id"].ToString(), huanyuanStr);
                                        // Logged without a card_id argument.
                                        this.bllDataOfSqlServer.InsertLog(huanyuanStr + userEnd, mobile, "积分兑换自动发送", dt.Rows[i]["vip_name"].ToString());
                                    }
                                    else
                                    {
                                        ErrorLog.WriteErrorLog("发送冲减积分通知错误：" + strResultMsg);
                                        isStart = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLog.WriteErrorLog("冲减积分通知错误：" + ex.ToString());
                isStart = true;
            }
        }
        #endregion

        #region 会员自动升级上线
        /// <summary>
        /// 会员自动升级上线
        /// </summary>
        /// <param name="sendContent">短信内容</param>
        /// <param name="startTime">起始时间</param>
        /// <param name="endTime">终止时间</param>
        /// <param name="userEnd">短信签名</param>
        /// <param name="isStart">操作短信发送失败需要启用备用服务器终止线程</param>
        public void VipAutoUpGradeMessage(string sendContent, DateTime startTime, DateTime endTime, string userEnd, ref bool isStart)
        {
            // This rule has no on/off flag, so the caller decides whether to run it. Each row with
            // a mobile is handed to the private overload, which does the per-member work.
            try
            {
                DataTable vipUpgradeList = this.bllDataOfSqlServer.GetVipUpgradeList(startTime.ToString(), endTime.ToString(), SIGfunc.TryInt(SIGfunc.GetMessSysParm("allsalehh", "12")));
                // An absent or empty table returns without logging or setting isStart.
                if (vipUpgradeList == null || vipUpgradeList.Rows == null || vipUpgradeList.Rows.Count <= 0)
                {
                    return;
                }

                for (int i = 0; i < vipUpgradeList.Rows.Count; i++)
                {
                    // DataRow's indexer yields DBNull.Value for an empty cell, and its ToString()
                    // gives an empty string.
                    string mobile = vipUpgradeList.Rows[i]["mobile"] != null ? vipUpgradeList.Rows[i]["mobile"].ToString() : string.Empty;
                    string cardId = vipUpgradeList.Rows[i]["card_id"] != null ? vipUpgradeList.Rows[i]["card_id"].ToString() : string.Empty;
                    string vipName = vipUpgradeList.Rows[i]["vip_name"] != null ? vipUpgradeList.Rows[i]["vip_name"].ToString() : string.Empty;

                    string branchNo = vipUpgradeList.Rows[i]["branch_no"] != null ? vipUpgradeList.Rows[i]["branch_no"].ToString() : string.Empty;

                    // Converted for every row before the mobile test. A DBNull oper_date ends the
                    // loop in the outer catch.
                    DateTime operdate = Convert.ToDateTime(vipUpgradeList.Rows[i]["oper_date"]);

                    // Skips null, empty and whitespace-only mobiles.
                    if (!string.IsNullOrEmpty(mobile) && !"".Equals(mobile.Trim()))
                    {
                        // isStart is passed by ref, so a failure inside the overload reaches this
                        // method's caller directly.
                        VipAutoUpGradeMessage(
                            cardId,
                            vipName,
                            mobile,
                            branchNo,
                            sendContent,
                            userEnd,
                            operdate,
                            ref isStart
                        );
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员升级】短信报错：" + ex.ToString());
                isStart = true;
            }
        }

        /// <summary>
        /// 会员自动升级上线
        /// </summary>
        /// <param name="cardId">卡标识</param>
        /// <param name="vipName">会员姓名</param>
        /// <param name="mobbile">收信方手机号</param>
        /// <param name="branchNo">门店编号</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="userEnd">短信签名</param>
        /// <param name="operdate">升级时间</param>
        /// <param name="isStart">操作短信发送失败需要启用备用服务器终止线程</param>
        private void VipAutoUpGradeMessage(string cardId, string vipName, string mobbile, string branchNo, string sendContent, string userEnd, DateTime operdate, ref bool isStart)
        {

            //设置参数值
            string huanyuanStr = this.bllDataOfSqlServer.SetParamtes(sendContent, mobbile, string.Empty, cardId, 0, "");
            // The template is filled first. An empty result returns before the already-sent check
            // is queried, and isStart is left as it was.
            if (string.IsNullOrEmpty(huanyuanStr))
            {
                return;
            }

            // 判断是否已经发送短信
            if (!this.bllDataOfSqlServer.GetVipUpgradeGrantFromMess(cardId, operdate))
            {
                // Returns when GetVipUpgradeGrantFromMess is false. The record written after a
                // successful send uses the same cardId and operdate.
                return;
            }

            try
            {
                // There is no SendType "0"/"2" test and no Wx record here: any SendType texts the
                // member when the routing test passes.
                if (!GlobalVar.OnlySendWx || !GlobalVar.SendType.Equals("2") || !(bllDataOfSqlServer.IsOpenID(cardId)))
                {
                    string strResultMsg = string.Empty;
                    //发送短信
                    bool sendResult = this.sendMessage.SendMessageByJxt(huanyuanStr, mobbile, out strResultMsg);
                    //短信发送成功，记录发送日志
                    if (sendResult)
                    {
                        // Stores the branch, time, Send_flag_wx and text for this upgrade, then
                        // logs.
                        this.bllDataOfSqlServer.InsertNewVipUpgrade(cardId, branchNo, operdate, GlobalVar.Send_flag_wx, huanyuanStr);
                        this.bllDataOfSqlServer.InsertLog(huanyuanStr.ToString() + userEnd, mobbile, "会员升级自动发送", vipName, cardId);
                    }
                    else
                    {
                        ErrorLog.WriteErrorLog("发送【会员升级】短信给运营商时报错：" + strResultMsg);
                        // Failures are caught per member here, so the outer loop moves on to the
                        // next member.
                        isStart = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLog.WriteErrorLog("发送【会员升级】短信给运营商时报错：" + ex.ToString());
                isStart = true;
            }
        }

        #endregion

        #region 会员积分奖励
        /// <summary>
        /// 会员积分奖励
        /// </summary>
        /// <param name="isOpenFlag">控制开关</param>
        /// <param name="sendContent">短信内容</param>
        /// <param name="saveStartSendTiem">发送起始时间</param>
        /// <param name="saveEndSendTiem">发送终止时间</param>
        /// <param name="userEnd">短信签名</param>
        /// <param name="isStart">操作短信发送失败需要启用备用服务器终止线程</param>
        public void VipBonusPointsSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart)
        {
            // Texts point rewards, replacing #point_send with the row's acc_num, and writes an SMS
            // record and/or a Wx record keyed by flow_id. There is no per-row try, so any
            // exception ends the run.
            try
            {
                if (!isOpenFlag.Equals(1))
                {
                    return;
                }
                // Takes the window as culture-formatted text together with the allsalehh value.
                DataTable dtVips = this.bllDataOfSqlServer.GetVipBonusPoints(saveStartSendTiem.ToString(), saveEndSendTiem.ToString(), SIGfunc.TryInt(SIGfunc.GetMessSysParm("allsalehh", "12")));
                foreach (DataRow dr in dtVips.Rows)
                {
                    string mobile = dr["mobile"].ToString();
                    string cardNo = dr["card_no"].ToString();
                    string cardId = dr["card_id"].ToString();
                    // This rule reads the column ope_date, not oper_date. A DBNull value throws
                    // into the outer catch.
                    DateTime operdate = Convert.ToDateTime(dr["ope_date"]);
                    string branchNo = dr["branch_no"].ToString();
                    string flowId = dr["flow_id"].ToString();
                    //设置参数值
                    string huanyuanStr = this.bllDataOfSqlServer.SetParamtes(sendContent, mobile, string.Empty, cardId, 0, flowId);
                    // Each row's filled text is written to the error log with its flow_id before
                    // any send, including rows that will not be texted.
                    ErrorLog.WriteErrorLog("积分奖励短信内容，flow_id：" + flowId + " ：" + huanyuanStr);
                    // A DBNull acc_num becomes an empty string through ToString(), which then maps
                    // to 0. A non-numeric value makes Convert.ToDecimal throw and ends the run.
                    string fillAccNum = dr["acc_num"] == null ? string.Empty : dr["acc_num"].ToString();
                    decimal accNumValue = string.IsNullOrEmpty(fillAccNum) ? 0 : Convert.ToDecimal(fillAccNum);
                    // #point_send gets acc_num formatted as N2, so "15" becomes "15.00". An empty
                    // acc_num removes the placeholder.
                    if (huanyuanStr.Contains("#point_send"))
                    {
                        if (!string.IsNullOrEmpty(fillAccNum))
                        {
                            huanyuanStr = huanyuanStr.Replace("#point_send", Convert.ToDouble(fillAccNum).ToString("N2"));
                        }
                        else
                        {
                            huanyuanStr = huanyuanStr.Replace("#point_send", "");
                        }
                    }
                    // A text left empty after the replacement is neither sent nor recorded.
                    if (!string.IsNullOrEmpty(huanyuanStr))
                    {
                        string strResultMsg = string.Empty;
                        if (!GlobalVar.OnlySendWx || !GlobalVar.SendType.Equals("2") || !(this.bllDataOfSqlServer.IsOpenID(cardId)))
                        {
                            // SendType "0" or "2" texts the member. With "1" only the Wx record
                            // below is written.
                            if (GlobalVar.SendType == "0" || GlobalVar.SendType == "2")
                            {
                                bool sendResult = this.sendMessage.SendMessageByJxt(huanyuanStr, mobile, out strResultMsg);
                                if (sendResult)
                                {
                                    // An empty acc_num is recorded as zero points.
                                    this.bllDataOfSqlServer.InsertVipBonusPoints(cardId, accNumValue, branchNo, operdate, flowId, GlobalVar.Send_flag_wx, huanyuanStr);
                                    this.bllDataOfSqlServer.InsertLog(huanyuanStr.ToString() + userEnd, mobile, "会员积分奖励自动发送", dr["vip_name"].ToString(), cardId);
                                }
                                else
                                {
                                    ErrorLog.WriteErrorLog("发送【会员积分奖励】短信给运营商时报错：" + strResultMsg);
                                    // The loop continues to the next row after a failed send.
                                    isStart = true;
                                }
                            }
                        }
                        // The WeChat record is written even when the text send failed. It uses
                        // the same converted points.
                        if (GlobalVar.SendType == "1" || GlobalVar.SendType == "2")
                        {
                            this.bllDataOfSqlServer.InsertVipBonusPointsWX(cardId, accNumValue, branchNo, operdate, huanyuanStr, flowId);
                        }


                    }
                }
            }
            catch (System.Exception ex)
            {
                // Only ex.Message is logged for this rule, so the failing row and the stack trace
                // are not kept.
                ErrorLog.WriteErrorLog("发送【会员积分奖励】短信给运营商时报错：" + ex.Message.ToString());
                isStart = true;
            }
        }
        #endregion
    }
}
