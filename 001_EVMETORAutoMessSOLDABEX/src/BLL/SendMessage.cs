/*
 * Sends one SMS through one of two HTTP providers named in a settings table. SendMessageByJxt and
 * SendMessageByJxtNew read that table, compare the first row's mess_supplier with two fixed
 * provider names and hand off to the matching sender. The first reads from _dataOfSqlServer and
 * lets the sender read it again; the second reads through a SendMessingeBLL built from a
 * ProductDataInfo and passes its table down. Each sender checks its input, builds a GET URL from
 * link_net_ref plus query parameters, calls the provider synchronously and turns the reply into a
 * bool and a message via GetErrMsg or getErrMsgByJN. Only the first row of the settings table is
 * ever read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EVMETOR.AutoMess_SOLDABEX.DAL;
using EVMETOR.AutoMess_SOLDABEX.Model;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Xml;
using EVMETOR.AutoMess_SOLDABEX.Comm;

namespace EVMETOR.AutoMess_SOLDABEX.BLL
{
    /// <summary>
    /// 信息发送的业务类
    /// </summary>
    public class SendMessage
    {
        /// <summary>
        /// Default settings source, used whenever no settings table is passed in; SendMessageByJxt
        /// and both public sender overloads read through it.
        /// </summary>
        private DataOfSqlServer _dataOfSqlServer=new DataOfSqlServer();

        #region 短信相关方法

        /// <summary>
        /// 执行发送短信操作
        /// </summary>
        /// <param name="content">短信内容</param>
        /// <param name="tel">发送手机号码</param>
        /// <param name="errorMessage">短信发送结果信息</param>
        /// <returns>短信发送结果</returns>
        public bool SendMessageByJxt(string content, string tel, out string errorMessage)
        {
            // The catch rethrows unchanged, so an empty settings table (Rows[0] throws), a network
            // or HTTP error inside the senders and any other exception reach the caller; only an
            // unknown provider name returns false.
            try
            {
                DataTable dataTable = new DataTable();
                dataTable = _dataOfSqlServer.GetMessageInfo();
                // The provider is chosen by exact, case-sensitive comparison of the trimmed
                // mess_supplier value in the first row; a DBNull cell becomes an empty string and
                // falls through to the unknown-provider branch.
                string strMessageSupplier = dataTable.Rows[0]["mess_supplier"].ToString().Trim();
                if (strMessageSupplier.Equals("吉信通"))
                {
                    // No table is passed on, so the sender calls GetMessageInfo a second time and
                    // uses whatever row that call returns.
                    return SendMessageByJxt1(content, tel, out errorMessage);
                }
                else if (strMessageSupplier.Equals("久宁短信"))
                {
                    return SendMessageByJN(content, tel, out errorMessage);
                }
                else
                {
                    // Any other name, empty included, ends here without a network call.
                    errorMessage = "未找到对应短信接口";
                    return false;
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Reads the settings through a SendMessingeBLL built from p. The provider methods it calls
        /// are given those settings, so p chooses both the provider and its credentials.
        /// </summary>
        public bool SendMessageByJxtNew(string content, string tel, ProductDataInfo p, out string errorMessage)
        {
            try
            {
                // Passing this table down spares the sender a second GetMessageInfo call and keeps
                // it from falling back to _dataOfSqlServer.
                SendMessingeBLL dataOfSqlServer = new SendMessingeBLL(p);
                DataTable dataTable = new DataTable();
                dataTable = dataOfSqlServer.GetMessageInfo();
                string strMessageSupplier = dataTable.Rows[0]["mess_supplier"].ToString().Trim();
                if (strMessageSupplier.Equals("吉信通"))
                {
                    return SendMessageByJxt1(content, tel, dataTable, out errorMessage);
                }
                else if (strMessageSupplier.Equals("久宁短信"))
                {
                    return SendMessageByJN(content, tel, dataTable, out errorMessage);
                }
                else
                {
                    errorMessage = "未找到对应短信接口";
                    return false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 吉信通短信
        /// </summary>
        /// <param name="content"></param>
        /// <param name="tel"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SendMessageByJxt1(string content, string tel, out string errorMessage)
        {
            return SendMessageByJxt1(content, tel, null, out errorMessage);
        }

        /// <summary>
        /// Sender for the provider whose reply is a plain numeric status; a null messageInfo means
        /// the default settings are read.
        /// </summary>
        private bool SendMessageByJxt1(string content, string tel, DataTable messageInfo, out string errorMessage)
        {
            // Both checks run before any settings read or HTTP call, so empty input returns false
            // without touching the database or network; a whitespace-only value still passes.
            if (string.IsNullOrEmpty(content))
            {
                errorMessage = "发送内容不能为空！";
                return false;
            }
            if (string.IsNullOrEmpty(tel))
            {
                errorMessage = "手机号不能为空！";
                return false;
            }
            DataTable dataTable = new DataTable();
            // The default settings are read here when the caller did not pass its own settings.
            dataTable = messageInfo ?? _dataOfSqlServer.GetMessageInfo();
            // Here mess_supplier is only checked for being non-empty, not matched against a
            // provider name, so a direct call through the public overload builds this provider's
            // URL from the row whatever provider it names.
            string messageSupplier = dataTable.Rows[0]["mess_supplier"].ToString().Trim();
            if (string.IsNullOrEmpty(messageSupplier))
            {
                errorMessage = "短信服务商不能为空，请到<后台管理系统》短信设置>功能中设置连接网址参数！";
                return false;
            }
            string userName = dataTable.Rows[0]["link_net_user"].ToString().Trim();
            string userPass = dataTable.Rows[0]["link_net_pass"].ToString().Trim();
            // The sign is wrapped in full-width brackets and appended to the end of the body:
            // content Hi with sign Shop is sent as Hi【Shop】, and a DBNull sign adds an empty 【】.
            string messName = "【" + dataTable.Rows[0]["link_net_messname"] + "】";
            // link_net_ref is used verbatim as the start of the URL, so it has to carry the
            // scheme, host, path and the '?' or '&' that the id parameter follows.
            string messRef = dataTable.Rows[0]["link_net_ref"].ToString();
            content += messName;
            // Each value is URL-encoded as gb2312 bytes, so a Chinese character becomes two %XX
            // pairs; time is sent empty.
            string sendMsgFrameUrl = messRef +
                                     "id=" + HttpUtility.UrlEncode(userName, System.Text.Encoding.GetEncoding("gb2312")) +
                                     "&pwd=" + HttpUtility.UrlEncode(userPass, System.Text.Encoding.GetEncoding("gb2312")) +
                                     "&to=" + HttpUtility.UrlEncode(tel, System.Text.Encoding.GetEncoding("gb2312")) +
                                     "&content=" + HttpUtility.UrlEncode(content, System.Text.Encoding.GetEncoding("gb2312")) +
                                     "&time=";
            // The GET runs synchronously; a timeout, DNS failure or error HTTP status makes
            // GetResponse throw WebException, which nothing here catches.
            WebRequest webRequest = WebRequest.Create(sendMsgFrameUrl);
            WebResponse webResponse = webRequest.GetResponse();
            Stream stream = webResponse.GetResponseStream();
            if (stream != null)
            {
                StreamReader streamReader = new StreamReader(stream);
                string strReturn = streamReader.ReadToEnd();
                // Only the text before the first '/' is treated as the status code: a reply of
                // -3/abc yields -3, and a reply of 0 yields 0.
                string[] retList = strReturn.Split('/');
                int intResult = 0;
                // The whole reply is already held in strReturn, so the streams can be closed
                // before it is parsed.
                stream.Close();
                streamReader.Close();
                if (!int.TryParse(retList[0], out intResult))
                {
                    errorMessage = "短信发送失败：" + GetErrMsg(intResult) + "！";
                    return false;
                }
                // GetErrMsg returns empty only for 0, so 0 is the single success code; -1 to -12
                // and any other number return false.
                string result = GetErrMsg(intResult);
                if (string.IsNullOrEmpty(result))
                {
                    errorMessage = "短信发送成功！";
                    return true;
                }
                errorMessage = "短信发送失败！";
                return false;
            }
            // Reached only when GetResponseStream returns null.
            errorMessage = "短信发送失败！";
            return false;
        }

        /// <summary>
        /// 久宁短信
        /// </summary>
        /// <param name="content"></param>
        /// <param name="tel"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SendMessageByJN(string content, string tel, out string errorMessage)
        {
            return SendMessageByJN(content, tel, null, out errorMessage);
        }

        /// <summary>
        /// Sender for the provider that takes a hashed password and a request id and answers with
        /// XML; a null messageInfo means the default settings are read.
        /// </summary>
        private bool SendMessageByJN(string content, string tel, DataTable messageInfo, out string errorMessage)
        {
            if (string.IsNullOrEmpty(content))
            {
                errorMessage = "发送内容不能为空！";
                return false;
            }
            if (string.IsNullOrEmpty(tel))
            {
                errorMessage = "手机号不能为空！";
                return false;
            }
            DataTable dataTable = new DataTable();
            // As in the other sender, the caller's table wins; otherwise _dataOfSqlServer is
            // queried.
            dataTable = messageInfo ?? _dataOfSqlServer.GetMessageInfo();
            string messageSupplier = dataTable.Rows[0]["mess_supplier"].ToString().Trim();
            if (string.IsNullOrEmpty(messageSupplier))
            {
                errorMessage = "短信服务商不能为空，请到<后台管理系统》短信设置>功能中设置连接网址参数！";
                return false;
            }
            string userName = dataTable.Rows[0]["link_net_user"].ToString().Trim();
            string userPass = dataTable.Rows[0]["link_net_pass"].ToString().Trim();
            string messName = "【" + dataTable.Rows[0]["link_net_messname"] + "】"; 
            string messRef = dataTable.Rows[0]["link_net_ref"].ToString();
            // Full-width brackets in the caller's text become ASCII ones before the sign is
            // appended, so the only 【】 pair in the sent text is the one around the sign.
            content = content.Replace('【', '[').Replace('】', ']');
            content += messName;
            string sendMsgFrameUrl = "";
            // The password parameter is the upper-cased GetMd5 result of user name followed by
            // password, so the plain password is not put in the URL; changing the trim or the
            // order of the two values changes what is sent.
            string passwordEncrypt = EncryptAndDecrypt.GetMd5(userName + userPass).ToUpper();
            // rrid is a 16-digit random request id built one digit at a time; the send counts as
            // successful only when the provider's reply text equals it.
            string rrid = "";
            Random ran = new Random();
            for (var i = 0; i < 16; i++)
            {
                rrid += ran.Next(0, 9);
            }
            // Values are URL-encoded as UTF-8, unlike the gb2312 encoding of the other provider;
            // ext, stime and msgfmt are sent empty, and rrid goes in unencoded because it holds
            // only digits.
            sendMsgFrameUrl = messRef +
                                       "sn=" + HttpUtility.UrlEncode(userName, System.Text.Encoding.GetEncoding("utf-8")) +
                                       "&pwd=" + HttpUtility.UrlEncode(passwordEncrypt, System.Text.Encoding.GetEncoding("utf-8")) +
                                       "&mobile=" + HttpUtility.UrlEncode(tel, System.Text.Encoding.GetEncoding("utf-8")) +
                                       "&content=" + HttpUtility.UrlEncode(content, System.Text.Encoding.GetEncoding("utf-8")) +
                                       "&ext=&stime=&rrid=" + rrid + "&msgfmt=";
            WebRequest webRequest = WebRequest.Create(sendMsgFrameUrl);
            WebResponse webResponse = webRequest.GetResponse();
            Stream stream = webResponse.GetResponseStream();
            if (stream != null)
            {
                StreamReader streamReader = new StreamReader(stream);
                string strReturn = "";
                XmlDocument doc = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities that the
                // reply might reference.
                doc.XmlResolver = null;
                // A reply that is not well-formed XML makes LoadXml throw XmlException, which is
                // not caught here.
                doc.LoadXml(streamReader.ReadToEnd());
                if (doc.HasChildNodes)
                {
                    // Only top-level nodes are examined, so the reply's root element must be named
                    // string for its text to be read; otherwise strReturn stays empty and the send
                    // fails.
                    foreach (XmlNode node in doc.ChildNodes)
                    {
                        if (node.Name == "string")
                        {
                            strReturn = node.InnerText;
                        }
                    }
                }
                stream.Close();
                streamReader.Close();
                // Exact string match: with rrid 4702815530146273 the send succeeds only if the
                // reply text is that same string, while a reply of -4 is turned into its message
                // by getErrMsgByJN.
                if (strReturn == rrid)
                {
                    errorMessage = "短信发送成功！";
                    return true;
                }
                else
                {
                    errorMessage = "短信发送失败：" + getErrMsgByJN(strReturn) + "！";
                    return false;
                }
            }
            errorMessage = "短信发送失败！";
            return false;
        }

        /// <summary>
        /// 吉信通短信接口
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        private string GetErrMsg(int result)
        {
            string errMsg = string.Empty;
            // Maps the numeric provider status to text; the empty string for 0 is what the sender
            // reads as success, and any unlisted code, positive ones included, gets the
            // network-problem text.
            switch (result)
            {
                case 0:
                    errMsg = "";
                    break;
                case -1:
                    errMsg = "当前账号余额不足";
                    break;
                case -2:
                    errMsg = "当前用户ID错误";
                    break;
                case -3:
                    errMsg = "当前密码错误";
                    break;
                case -4:
                    errMsg = "参数不够或参数内容的类型错误";
                    break;
                case -5:
                    errMsg = "手机号码格式不对";
                    break;
                case -6:
                    errMsg = "短信内容编码不对";
                    break;
                case -7:
                    errMsg = "短信内容含有敏感字符";
                    break;
                case -8:
                    errMsg = "无接收数据";
                    break;
                case -9:
                    errMsg = "系统维护中..";
                    break;
                case -10:
                    errMsg = "手机号码数量超长（100个/次 超100个请自行做循环）";
                    break;
                case -11:
                    errMsg = "短信内容超长（70个字符）";
                    break;
                case -12:
                    errMsg = "其它错误";
                    break;
                default:
                    errMsg = "可能是网络问题";
                    break;
            }
            return errMsg;
        }

        /// <summary>
        /// 久宁短信接口处理
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        private string getErrMsgByJN(string result)
        {
            string errMsg = string.Empty;
            // Matches the reply text exactly; an empty reply maps to an empty message, and any
            // unlisted value, such as a numeric id that differs from the sent rrid, gets the
            // network-problem text.
            switch (result)
            {
                case "":
                    errMsg = "";
                    break;
                case "-2":
                    errMsg = "帐号/密码不正确";
                    break;
                case "-4":
                    errMsg = "余额不足支持本次发送";
                    break;
                case "-5":
                    errMsg = "数据格式错误";
                    break;
                case "-6":
                    errMsg = "参数有误";
                    break;
                case "-7":
                    errMsg = "权限受限";
                    break;
                case "-8":
                    errMsg = "流量控制错误";
                    break;
                case "-9":
                    errMsg = "扩展码权限错误";
                    break;
                case "-10":
                    errMsg = "内容长度长";
                    break;
                case "-11":
                    errMsg = "内部数据库错误";
                    break;
                case "-12":
                    errMsg = "序列号状态错误";
                    break;
                case "-14":
                    errMsg = "服务器写文件失败";
                    break;
                case "-17":
                    errMsg = "没有权限";
                    break;
                case "-19":
                    errMsg = "禁止同时使用多个接口地址";
                    break;
                case "-20":
                    errMsg = "相同手机号，相同内容重复提交";
                    break;
                case "-22":
                    errMsg = "Ip鉴权失败";
                    break;
                case "-23":
                    errMsg = "缓存无此序列号信息";
                    break;
                case "-601":
                    errMsg = "序列号为空，参数错误";
                    break;
                case "-602":
                    errMsg = "序列号格式错误，参数错误";
                    break;
                case "-603":
                    errMsg = "密码为空，参数错误";
                    break;
                case "-604":
                    errMsg = "手机号码为空，参数错误";
                    break;
                case "-605":
                    errMsg = "内容为空，参数错误";
                    break;
                case "-606":
                    errMsg = "ext长度大于9，参数错误";
                    break;
                case "-607":
                    errMsg = "参数错误 扩展码非数字";
                    break;
                case "-608":
                    errMsg = "参数错误 定时时间非日期格式";
                    break;
                case "-609":
                    errMsg = "rrid长度大于18,参数错误";
                    break;
                case "-610":
                    errMsg = "参数错误 rrid非数字";
                    break;
                case "-611":
                    errMsg = "参数错误 内容编码不符合规范";
                    break;
                case "-623":
                    errMsg = "手机个数与内容个数不匹配";
                    break;
                case "-624":
                    errMsg = "扩展个数与手机个数数";
                    break;
                case "-625":
                    errMsg = "定时时间个数与手机个数数不匹配";
                    break;
                case "-626":
                    errMsg = "rrid个数与手机个数数不匹配";
                    break;
                default:
                    errMsg = "可能是网络问题";
                    break;
            }
            return errMsg;
        }
        #endregion
    }
}
