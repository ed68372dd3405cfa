/*
 * Talks to a license service over HTTP and defines the JSON shapes it exchanges. A LockHelper
 * serializes a LicenseRequest with JavaScriptSerializer and passes the JSON to
 * SignatureTool.AESEncrypt with GB2312 and the BS_AESKEY and BS_AESVOR constants. It wraps the
 * result in Request<Default> with Version 1.0.0 and posts it. The reply parses as
 * Response<DataContent>. Its Content and Sign go with the embedded public key to
 * SignatureTool.RSACheckContent using SHA1, and only on true is Content decrypted and parsed again
 * as Response<string>. GrantInfoSoftV2 and PbEncryptString both follow this path and differ only
 * in request type and in how they read the inner Data.
 */
using System;
using EVMETOR.UpgradeTool;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;

namespace EVMETOR.UpgradeTool
{
    public class LockHelper
    {

        /// <summary>
        /// Aes的key
        /// </summary>
        public const string BS_AESKEY = "YOUR_AES_KEY_16B";

        /// <summary>
        /// Aes的Ivor
        /// </summary>
        public const string BS_AESVOR = "YOUR_AES_IV_16B_";

        /// <summary>
        /// 加密密钥
        /// </summary>
        private StringBuilder _pubKeyPem = new StringBuilder();

        /// <summary>
        /// 加密锁校验链接
        /// </summary>
        private string _url = "";

        /// <summary>
        /// Builds the endpoint once: the host is trimmed and placed between the http scheme and the
        /// fixed port 15150 with path /check/lsv2, so " srv " and "srv" give the same URL. A null
        /// host throws on Trim.
        /// </summary>
        public LockHelper(string host)
        {
            _url = "http://" + host.Trim() + ":15150/check/lsv2";
            // Must run before any reply is verified, because _pubKeyPem starts empty and is filled
            // only here.
            InitVar();
        }

        /// <summary>
        /// Appends the RSA public key as four base64 pieces with no PEM header or footer lines;
        /// each call appends again, so calling it twice would double the key text.
        /// </summary>
        private void InitVar()
        {
            _pubKeyPem.Append("MIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQDfQAa/oZekBwCjjUMtx8EP/Xrx");
            _pubKeyPem.Append("17EV5hfc4MooWa7v+TFGf12qhAJxA+CAZ9eHXXqpUSHdiveB2o+mBm3LI1sVPVBN");
            _pubKeyPem.Append("R7rXs5eBbtUwORg+c4mpLh6CsQ0c9c33I7kp+5g7PxbzbyrhWbyDn82WY4Uhc+8R");
            _pubKeyPem.Append("vj8ph7DJl7FJQz5MHQIDAQAB");
        }

        /// <summary>
        /// 升级程序权限读取 V2
        /// </summary>
        /// <param name="dbName">数据库的名称</param>
        /// <param name="productId">产品ID</param>
        /// <param name="lockNo">加密锁号</param>
        /// <param name="agentNo">代码型</param>
        /// <param name="message">错误信息</param>
        /// <returns>0 成功 其他 失败</returns>
        public int GrantInfoSoftV2(string dbName, int productId, ref string lockNo, ref string agentNo, ref string message)
        {
            // Returns 0 and fills lockNo and agentNo only when the signature check passes, the
            // inner Code is 0 and the inner Data splits into at least nine lines. Every other path
            // returns -1. Only the catch writes message, so after a signature mismatch or a
            // nonzero Code it keeps whatever the caller passed in.
            try
            {
                // Request type 14 with fixed branch "0000" and operator "1001"; productId and
                // dbName come from the caller and the remaining fields are zero or empty strings.
                LicenseRequest licRequest = new LicenseRequest()
                {
                    RequId = LicenseRequestId.iRequestGrantInfoV2,
                    ProductId = productId,
                    BranchNo = "0000",
                    OperId = "1001",
                    DbName = dbName,
                    Flag = 0,
                    SysGuid = string.Empty,
                    Data = string.Empty
                };

                JavaScriptSerializer _jsSearializer = new JavaScriptSerializer();

                string dataReqJson = _jsSearializer.Serialize(licRequest);
                // HttpPost turns every network failure into an empty string; the following
                // deserialization or Data access then throws, so such failures end in the catch
                // with -1.
                string requestResult = HttpPost(dataReqJson);

                Response<DataContent> responseResult = _jsSearializer.Deserialize<Response<DataContent>>(requestResult);

                // The signature covers the still-encrypted Content, so it is checked before
                // decryption; on a mismatch control leaves the if and reaches the final return -1.
                if (SignatureTool.RSACheckContent(
                  responseResult.Data.Content, responseResult.Data.Sign, _pubKeyPem.ToString(), "GB2312", "SHA1", false))
                {

                    // Overwrites Content in place with the decrypted text, which holds a second
                    // JSON envelope of type Response<string>.
                    responseResult.Data.Content = SignatureTool.AESDecrypt(
                       responseResult.Data.Content, "GB2312", BS_AESKEY, BS_AESVOR);

                    Response<string> result = _jsSearializer.Deserialize<Response<string>>(responseResult.Data.Content);

                    // Splits on the literal CRLF; IgnoreCase changes nothing for these characters.
                    // A null Data throws here and is caught as a failure.
                    string[] str = System.Text.RegularExpressions.Regex.Split(result.Data, "\r\n", RegexOptions.IgnoreCase);

                    // Index 8 must exist, so nine or more lines are needed. Example: a Data of
                    // nine lines L0 to L8 gives lockNo L0 and agentNo L8; with eight lines the
                    // method returns -1 and leaves both ref values untouched.
                    if (result.Code == 0 && str.Length > 8)
                    {
                        lockNo = str[0];
                        agentNo = str[8];
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }


            }
            catch (Exception e)
            {
                message = e.Message;
                return -1;
            }

            // Reached only when RSACheckContent returns false.
            return -1;
        }

        /// <summary>
        /// PB加密字符串（许可证服务），失败返回空串
        /// </summary>
        public string PbEncryptString(string text)
        {
            // Runs the same round trip as GrantInfoSoftV2 with request type 24 and the caller's
            // text in Data, leaving ProductId and Flag at 0. It returns the inner Data when Code
            // is 0. A signature mismatch, a nonzero Code and any exception all yield an empty
            // string, so callers can't tell an empty result from a failure.
            try
            {
                LicenseRequest licRequest = new LicenseRequest()
                {
                    RequId = LicenseRequestId.iRequestPbEncryptString,
                    BranchNo = "0000",
                    OperId = "1001",
                    DbName = string.Empty,
                    SysGuid = string.Empty,
                    Data = text
                };
                JavaScriptSerializer _jsSearializer = new JavaScriptSerializer();
                // Serializes, posts and parses in one expression; an empty reply from HttpPost
                // makes this line or the next one throw into the catch.
                Response<DataContent> responseResult = _jsSearializer.Deserialize<Response<DataContent>>(HttpPost(_jsSearializer.Serialize(licRequest)));
                if (SignatureTool.RSACheckContent(responseResult.Data.Content, responseResult.Data.Sign, _pubKeyPem.ToString(), "GB2312", "SHA1", false))
                {
                    Response<string> result = _jsSearializer.Deserialize<Response<string>>(SignatureTool.AESDecrypt(responseResult.Data.Content, "GB2312", BS_AESKEY, BS_AESVOR));
                    if (result.Code == 0) return result.Data;
                }
            }
            catch (Exception)
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// 调用 http Post
        /// </summary>
        private string HttpPost(string dataReqJson)
        {
            // Only the request JSON is encrypted; the envelope around it stays plain JSON with
            // Version and Data.Content, and its UTF-8 bytes form the POST body.
            string encResult = string.Empty;
            encResult = SignatureTool.AESEncrypt(
                 dataReqJson, "GB2312", BS_AESKEY, BS_AESVOR);

            JavaScriptSerializer _jsSearializer = new JavaScriptSerializer();
            Request<Default> request = new Request<Default>()
            {
                Version = "1.0.0",
                Data = new Default() { Content = encResult }
            };

            encResult = _jsSearializer.Serialize(request);
            System.Net.HttpWebRequest httpReq = null;
            System.Net.HttpWebResponse httpResp = null;
            System.IO.Stream respStream = null;
            System.IO.Stream newStream = null;
            try
            {
                // ContentLength comes from the UTF-8 byte array, not from the string, so it
                // matches exactly what Write sends.
                byte[] data = System.Text.Encoding.UTF8.GetBytes(encResult);
                httpReq = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(_url);
                httpReq.Method = "POST";
                httpReq.ContentLength = data.Length;
                httpReq.ContentType = "application/json";
                // Blocks on the async call to get the request stream, writes the whole body and
                // closes the stream; the body must be complete before GetResponse is called.
                newStream = httpReq.GetRequestStreamAsync().GetAwaiter().GetResult();
                newStream.Write(data, 0, data.Length);
                newStream.Close();
                //超时时间,30s
                httpReq.Timeout = 30000;
                httpReq.Headers.Set("Pragma", "no-cache");
                // GetResponse throws WebException for error status codes as well as for connection
                // failures; the catch turns both into an empty string.
                httpResp = (System.Net.HttpWebResponse)httpReq.GetResponse();
                respStream = httpResp.GetResponseStream();
                // Reads the reply as UTF-8 in one piece; disposing the reader closes respStream,
                // and the finally block closes it again, which Stream permits.
                using (System.IO.StreamReader reader = new System.IO.StreamReader(respStream, System.Text.Encoding.UTF8))
                {
                    string resultStr = reader.ReadToEnd();
                    return resultStr;
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
            finally
            {
                // Each close is guarded by a null check because a failure can happen before the
                // stream or response is assigned.
                if (respStream != null)
                {
                    respStream.Close();
                }
                if (newStream != null)
                {
                    newStream.Close();
                }
                if (httpResp != null)
                {
                    httpResp.Close();
                }
            }
        }


    }



    /// <summary>
    /// 请求Model
    /// </summary>
    public class Request<T>
    {
        /// <summary>
        /// 版本号
        /// </summary>
        private string _version;
        /// <summary>
        /// 请求数据
        /// </summary>
        private T _data;

        /// <summary>
        /// 版本号
        /// </summary>
        public string Version
        {
            set { _version = value; }
            get { return _version; }
        }

        /// <summary>
        /// 请求数据
        /// </summary>
        public T Data
        {
            set { _data = value; }
            get { return _data; }
        }
    }

    /// <summary>
    /// 加密数据
    /// </summary>
    public class Default
    {
        /// <summary>
        /// 内容
        /// </summary>
        private string _content;

        /// <summary>
        ///内容
        /// </summary>
        public string Content
        {
            // In requests it holds the encrypted request JSON. In replies, read through
            // DataContent, it holds the encrypted inner reply until GrantInfoSoftV2 replaces it
            // with the decrypted text.
            get { return _content; }
            set { _content = value; }
        }
    }


    /// <summary>
    /// 加密数据
    /// </summary>
    public class DataContent : Default
    {
        /// <summary>
        /// 签名
        /// </summary>
        private string _sign;

        /// <summary>
        ///签名
        /// </summary>
        public string Sign
        {
            // Signature passed to RSACheckContent together with the still-encrypted Content.
            get { return _sign; }
            set { _sign = value; }
        }
    }

    /// <summary>
    /// 响应Model
    /// </summary>
    public class Response<T> where T : class
    {
        /// <summary>
        /// 响应值
        /// </summary>
        private int _code;
        /// <summary>
        /// 响应消息
        /// </summary>
        private string _message;
        /// <summary>
        /// 相应Model数据
        /// </summary>
        private T _data;
        /// <summary>
        /// 版本号
        /// </summary>
        private string _version;


        /// <summary>
        /// 响应值
        /// </summary>
        public int Code
        {
            // Both LockHelper methods treat 0 as success and any other value as failure.
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// 响应消息
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// 相应Model数据
        /// </summary>
        public T Data
        {
            // Stays null when the JSON lacks Data; LockHelper reads it as DataContent in the outer
            // reply and as string in the decrypted inner one.
            set { _data = value; }
            get { return _data; }
        }

        /// <summary>
        /// 版本号
        /// </summary>
        public string Version
        {
            set { _version = value; }
            get { return _version; }
        }
    }

    /// <summary>
    /// 加密锁请求Model
    /// </summary>
    public class LicenseRequest
    {
        private int _requId;
        private int _productId;
        private string _dbName;
        private string _sysGuid;
        private string _branchNo;
        private int _flag;
        private string _operId;
        private string _data;

        /// <summary>
        /// 请求类型
        /// </summary>
        public int RequId
        {
            get { return _requId; }
            set { _requId = value; }
        }

        /// <summary>
        /// 产品ID
        /// </summary>
        public int ProductId
        {
            get { return _productId; }
            set { _productId = value; }
        }

        /// <summary>
        /// 数据库名称
        /// </summary>
        public string DbName
        {
            get { return _dbName; }
            set { _dbName = value; }
        }

        public string SysGuid
        {
            get { return _sysGuid; }
            set { _sysGuid = value; }
        }

        public string BranchNo
        {
            get { return _branchNo; }
            set { _branchNo = value; }
        }

        public int Flag
        {
            get { return _flag; }
            set { _flag = value; }
        }

        public string OperId
        {
            get { return _operId; }
            set { _operId = value; }
        }

        public string Data
        {
            get { return _data; }
            set { _data = value; }
        }
    }

    /// <summary>
    /// 加密锁请求类型
    /// </summary>
    public class LicenseRequestId
    {
        /// <summary>
        /// Request type codes for RequId; 15 to 19 and 28 are not assigned. They are static
        /// readonly fields, not constants, so they can't be used as switch case labels.
        /// </summary>
        public static readonly int iRequestLogin = 1;
        public static readonly int iRequestLogout = 2;
        public static readonly int iRequestDongleInfo = 3;
        public static readonly int iRequestDelay = 4;
        public static readonly int iRequestRegistered = 5;
        public static readonly int iRequestPrint = 6;
        public static readonly int iRequestRefresh = 7;
        public static readonly int iRequestGrantInfo = 8;
        public static readonly int iRequestOnLine = 9;
        public static readonly int iRequestVersion = 10;
        public static readonly int iRequestForciblyOut = 11;
        public static readonly int iRequestLoginV2 = 12;
        public static readonly int iRequestOnLineV2 = 13;
        public static readonly int iRequestGrantInfoV2 = 14;
        public static readonly int iRequestEncryptAmount = 20;
        public static readonly int iRequestDecryptAmount = 21;
        public static readonly int iRequestEncryptString = 22;
        public static readonly int iRequestDecryptString = 23;
        public static readonly int iRequestPbEncryptString = 24;
        public static readonly int iRequestPbDecryptString = 25;
        public static readonly int iRequestCheckFunValue = 26;
        public static readonly int iRequestCheckFunValueV2 = 27;
        public static readonly int iRequestCheckFaceRecognition = 29;
        public static readonly int iRequestCheckFaceRecognitionV2 = 30;
    }
}
