/*
 * Sends SMS text through one of two HTTP gateways. The dispatcher reads the first row of the
 * message settings table and picks the gateway by its supplier name. The chosen method builds a
 * GET URL from that row's base address, account, password and signature, appends the signature to
 * the text, and calls the gateway synchronously. It then maps the reply to a bool plus a message
 * in the out parameter. The gateways differ in text encoding, password form and how success is
 * recognized: the first returns a numeric code, the second echoes a message id.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using EVMETOR.AutoMess_SOLDABEX.DAL;
using System.Data;
using System.Web;
using EVMETOR.AutoMess_SOLDABEX.Comm;

/// <summary>
/// 发送短信功能
/// </summary>
namespace EVMETOR.AutoMess_SOLDABEX.BLL
{
    public class SendMessage
    {
        /// <summary>
        /// Each SendMessage instance holds one settings reader, which every send on that instance
        /// reuses.
        /// </summary>
        private DataOfSqlServer _dataOfSqlServer = new DataOfSqlServer();
        /// <summary>
        /// 通过接口发送信息
        /// </summary>
        /// <param name="content">发送内容</param>
        /// <param name="tel">手机号（多个手机号按照“；”分开）</param>
        /// <param name="errorMessage">传出处理信息</param>
        /// <returns></returns>
        public bool SendMessageByJxt(string content, string tel, out string errorMessage)
        {
            // The whole dispatch, including the gateway call, runs inside this try. Network
            // errors, malformed replies or an empty settings table therefore come back as false
            // with the exception text. Calling the two gateway methods directly bypasses this
            // catch.
            try
            {
                errorMessage = "";
                DataTable dt = new DataTable();
                dt = _dataOfSqlServer.GetMessageInfo();
                // Only the first settings row is used. With no rows, Rows[0] throws and the catch
                // below reports it.
                string supplier = dt.Rows[0]["mess_supplier"].ToString().Trim();

                // The trimmed supplier must match one of the two names exactly. Anything else,
                // including an empty value, falls through to the unknown-interface message.
                if (supplier.Equals("吉信通"))
                {
                    return SendMessageByJxt1(content, tel, out errorMessage);
                }
                else if (supplier.Equals("久宁短信"))
                {
                    return SendMessageByJN(content, tel, out errorMessage);
                }
                else
                {
                    errorMessage = "未找到对应短信接口";
                    return false;
                }
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                return false;
            }
        }
        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="content">发送内容</param>
        /// <param name="tel">手机号（多个手机号按照“；”分开）</param>
        /// <param name="errorMessage">传出处理信息</param>
        /// <returns></returns>
        public bool SendMessageByJxt1(string content, string tel, out string errorMessage)
        {
            // Empty text or an empty phone list is rejected before any settings read or network
            // call.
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

            DataTable dt = new DataTable();
            dt = _dataOfSqlServer.GetMessageInfo();
            // Settings are read again here, so this method also works when called without the
            // dispatcher.
            string supplier = dt.Rows[0]["mess_supplier"].ToString().Trim();
            if (string.IsNullOrEmpty(supplier))
            {
                errorMessage = "短信服务商不能为空，请到<后台管理系统》短信设置>功能中设置连接网址参数！";
                return false;
            }
            string user = dt.Rows[0]["link_net_user"].ToString().Trim();
            string pass = dt.Rows[0]["link_net_pass"].ToString().Trim();
            // The signature is wrapped in full-width brackets and appended to the end of the text
            // before encoding.
            string messName = "【" + dt.Rows[0]["link_net_messname"] + "】";
            string refer = dt.Rows[0]["link_net_ref"].ToString();


            //需要带上签名才能发短信
            content = content + messName;


            // refer is prepended unchanged, so it must already end with ? or &. Every value is
            // URL-encoded as GB2312, including the signed text and the semicolon-separated phone
            // list, and time is sent empty.
            string url = refer + "id=" + HttpUtility.UrlEncode(user, Encoding.GetEncoding("gb2312")) + "&pwd=" + HttpUtility.UrlEncode(pass, Encoding.GetEncoding("gb2312")) + "&to=" + HttpUtility.UrlEncode(tel, Encoding.GetEncoding("gb2312")) + "&content=" + HttpUtility.UrlEncode(content, Encoding.GetEncoding("gb2312")) + "&time=";

            // This is a synchronous GET. An HTTP error status or a connection failure throws here
            // and is not caught in this method.
            WebRequest wReq = WebRequest.Create(url);
            WebResponse wResp = wReq.GetResponse();
            Stream sr2 = wResp.GetResponseStream();
            if (sr2 != null)
            {
                StreamReader reader2 = new StreamReader(sr2);
                // The reply is split on '/' and only its first segment is read as the gateway
                // code. A reply starting with 0 gives code 0 and success; one starting with -3
                // gives the wrong-password text.
                string[] result1 = reader2.ReadToEnd().Split('/');


                int result = 0;
                sr2.Close();
                reader2.Close();
                // When the first segment is not an integer, result stays 0, so getErrMsg adds an
                // empty text to this message.
                if (!int.TryParse(result1[0], out result))
                {
                    errorMessage = "短信发送失败：result:" + result1[0] + "result1:" + getErrMsg(result) + "！";
                    return false;
                }
                else
                {
                    // Only code 0 maps to an empty text, so it alone counts as success.
                    string errInfo = getErrMsg(result);
                    if (string.IsNullOrEmpty(errInfo))
                    {
                        errorMessage = "短信发送成功！";
                        return true;
                    }
                    else
                    {
                        errorMessage = "短信发送失败！" + errInfo;
                        return false;
                    }
                }
            }
            else
            {
                errorMessage = "短信发送失败，远程连接为空！";
                return false;
            }
        }


        public bool SendMessageByJN(string content, string tel, out string errorMessage)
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

            DataTable dt = new DataTable();
            dt = _dataOfSqlServer.GetMessageInfo();
            string supplier = dt.Rows[0]["mess_supplier"].ToString().Trim();
            if (string.IsNullOrEmpty(supplier))
            {
                errorMessage = "短信服务商不能为空，请到<后台管理系统》短信设置>功能中设置连接网址参数！";
                return false;
            }
            string user = dt.Rows[0]["link_net_user"].ToString().Trim();
            string pass = dt.Rows[0]["link_net_pass"].ToString().Trim();
            string messName = "【" + dt.Rows[0]["link_net_messname"] + "】";
            string refer = dt.Rows[0]["link_net_ref"].ToString();

            // Full-width brackets already in the text become ASCII ones, so only the appended
            // signature carries 【】.
            content = content.Replace('【', '[').Replace('】', ']') + messName;


            string url = "";

            // The password field is not the plain password. It is the uppercased GetMd5 result of
            // the account name joined with the password.
            string newPass = EncryptAndDecrypt.GetMd5(user + pass).ToUpper();
            string rrid = "";//消息ID
            // rrid is 16 random digits. Random.Next excludes its upper bound, so each digit is 0
            // to 8. This is the id the gateway must echo back for the send to count as successful.
            Random random = new Random();
            for (int i = 0; i < 16; i++)
            {
                rrid += random.Next(0, 9);
            }
            // Values here are URL-encoded as UTF-8. ext, stime and msgfmt are sent empty, and rrid
            // is not encoded because it holds only digits.
            url = refer + 
                "sn=" + 
                HttpUtility.UrlEncode(user, Encoding.GetEncoding("utf-8")) 
                + "&pwd=" + HttpUtility.UrlEncode(newPass, Encoding.GetEncoding("utf-8")) 
                + "&mobile=" + HttpUtility.UrlEncode(tel, Encoding.GetEncoding("utf-8"))
                + "&content=" + HttpUtility.UrlEncode(content, Encoding.GetEncoding("utf-8"))
                + "&ext=&stime=&rrid=" + rrid + "&msgfmt=";

            WebRequest wReq = WebRequest.Create(url);
            WebResponse wResp = wReq.GetResponse();
            Stream sr2 = wResp.GetResponseStream();
            if (sr2 != null)
            {
                StreamReader reader2 = new StreamReader(sr2);

                string rridResult = "";

                // The reply must be XML, or LoadXml throws. Only top-level nodes are checked, and
                // the text of one named string is taken.
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(reader2.ReadToEnd());
                if (doc.HasChildNodes)
                {
                    foreach (XmlNode node in doc.ChildNodes)
                    {
                        if (node.Name == "string")
                        {
                            rridResult = node.InnerText;
                        }
                    }
                }
                sr2.Close();
                reader2.Close();

                // The raw reply text is written to the daily error log on every send, whether it
                // succeeded or not.
                ErrorLog.WriteErrorLog(rridResult);
                // Success means the gateway echoed the same rrid. Any other text is treated as an
                // error code, and an empty reply yields an empty reason.
                if (rridResult == rrid)
                {
                    errorMessage = "短信发送成功！";
                    return true;
                }
                else
                {
                    errorMessage = "短信发送失败：" + getErrMsgByJN(rridResult) + "！";
                    return false;
                }
            }
            else
            {
                errorMessage = "短信发送失败！";
                return false;
            }
        }
        /// <summary>
        /// 结果处理
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        private string getErrMsg(int result)
        {
            // Maps the first gateway's numeric code. 0 gives an empty string, which the caller
            // reads as success; -1 to -12 give specific reasons; any other value, positive ones
            // included, gives the network text.
            string strMsg = string.Empty;
            switch (result)
            {
                case 0:
                    strMsg = "";
                    break;
                case -1:
                    strMsg = "当前账号余额不足";
                    break;
                case -2:
                    strMsg = "当前用户ID错误";
                    break;
                case -3:
                    strMsg = "当前密码错误";
                    break;
                case -4:
                    strMsg = "参数不够或参数内容的类型错误";
                    break;
                case -5:
                    strMsg = "手机号码格式不对";
                    break;
                case -6:
                    strMsg = "短信内容编码不对";
                    break;
                case -7:
                    strMsg = "短信内容含有敏感字符";
                    break;
                case -8:
                    strMsg = "无接收数据";
                    break;
                case -9:
                    strMsg = "系统维护中..";
                    break;
                case -10:
                    strMsg = "手机号码数量超长（100个/次 超100个请自行做循环）";
                    break;
                case -11:
                    strMsg = "短信内容超长（70个字符）";
                    break;
                case -12:
                    strMsg = "其它错误";
                    break;
                default:
                    strMsg = "可能是网络问题";
                    break;

            }

            return strMsg;
        }

        /// <summary>
        /// Works the same way for the second gateway, using string codes. The empty string maps to
        /// an empty reason and the listed negative codes map to reasons. Any other text, such as an
        /// unlisted code, maps to the network text.
        /// </summary>
        private string getErrMsgByJN(string result)
        {
            string strMsg = string.Empty;
            switch (result)
            {
                case "":
                    strMsg = "";
                    break;
                case "-2":
                    strMsg = "帐号/密码不正确";
                    break;
                case "-4":
                    strMsg = "余额不足支持本次发送";
                    break;
                case "-5":
                    strMsg = "数据格式错误";
                    break;
                case "-6":
                    strMsg = "参数有误";
                    break;
                case "-7":
                    strMsg = "权限受限";
                    break;
                case "-8":
                    strMsg = "流量控制错误";
                    break;
                case "-9":
                    strMsg = "扩展码权限错误";
                    break;
                case "-10":
                    strMsg = "内容长度长";
                    break;
                case "-11":
                    strMsg = "内部数据库错误";
                    break;
                case "-12":
                    strMsg = "序列号状态错误";
                    break;
                case "-14":
                    strMsg = "服务器写文件失败";
                    break;
                case "-17":
                    strMsg = "没有权限";
                    break;
                case "-19":
                    strMsg = "禁止同时使用多个接口地址";
                    break;
                case "-20":
                    strMsg = "相同手机号，相同内容重复提交";
                    break;
                case "-22":
                    strMsg = "Ip鉴权失败";
                    break;
                case "-23":
                    strMsg = "缓存无此序列号信息";
                    break;
                case "-601":
                    strMsg = "序列号为空，参数错误";
                    break;
                case "-602":
                    strMsg = "序列号格式错误，参数错误";
                    break;
                case "-603":
                    strMsg = "密码为空，参数错误";
                    break;
                case "-604":
                    strMsg = "手机号码为空，参数错误";
                    break;
                case "-605":
                    strMsg = "内容为空，参数错误";
                    break;
                case "-606":
                    strMsg = "ext长度大于9，参数错误";
                    break;
                case "-607":
                    strMsg = "参数错误 扩展码非数字";
                    break;
                case "-608":
                    strMsg = "参数错误 定时时间非日期格式";
                    break;
                case "-609":
                    strMsg = "rrid长度大于18,参数错误";
                    break;
                case "-610":
                    strMsg = "参数错误 rrid非数字";
                    break;
                case "-611":
                    strMsg = "参数错误 内容编码不符合规范";
                    break;
                case "-623":
                    strMsg = "手机个数与内容个数不匹配";
                    break;
                case "-624":
                    strMsg = "扩展个数与手机个数数";
                    break;
                case "-625":
                    strMsg = "定时时间个数与手机个数数不匹配";
                    break;
                case "-626":
                    strMsg = "rrid个数与手机个数数不匹配";
                    break;
                default:
                    strMsg = "可能是网络问题";
                    break;

            }

            return strMsg;
        }
    }
}
