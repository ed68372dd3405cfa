/*
 * Client for a license service reached over HTTP. Each private method builds a LicenseRequest with
 * a request id, product id, branch, operator and a Data payload, and sends it through
 * LicenseV2Request. LicenseV2Request first re-runs LicenseInit to set the URL, AES key, IV and RSA
 * public key. HttpPost then AES-encrypts the JSON, wraps it in a Request envelope and posts it.
 * Signed replies are checked with RSA/SHA1 over GB2312 text before their Content is AES-decrypted
 * into a Response<string> whose Data is a tab- or CRLF-separated record read by position. Most
 * methods catch every exception and report it as a return code plus a message tagged with a
 * bracketed number, but the three encrypt/decrypt methods rethrow wrapped in LicHelperException.
 * Login writes the static LicenseHelperV2Common.DynamicKey, and online refresh reads it when no
 * key is passed.
 */
namespace EVMETOR.ALBELIX.WebApi.Bas {
    using Newtonsoft.Json;
    using EVMETOR.ESHOP5.Common;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Web;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Has no constructor. Every field is set by LicenseInit, which LicenseV2Request calls before
    /// each request, so the fields are only meaningful after the first request has been made.
    /// </summary>
    public class LoginController
    {
        /// <summary>
        /// Endpoint built by LicenseInit from LicenseHelperV2Common.DB_HOST on port 15150. It stays
        /// empty until the first request.
        /// </summary>
        private string _url = string.Empty;

        /// <summary>
        /// AES key used by HttpPost to encrypt every request and by most methods to decrypt
        /// replies. OnlineRefreshSoftV2 decrypts with the dynamic key instead but still uses
        /// _BS_AESVOR as the IV.
        /// </summary>
        private string _BS_AESKEY = string.Empty;

        /// <summary>
        /// AES IV paired with _BS_AESKEY for both encryption and decryption, including the
        /// dynamic-key decryption in OnlineRefreshSoftV2.
        /// </summary>
        private string _BS_AESVOR = string.Empty;

        /// <summary>
        /// RSA public key text, rebuilt by LicenseInit and passed as a string to
        /// SignatureTool.RSACheckContent each time a signature is verified.
        /// </summary>
        private StringBuilder _pubKeyPem;

        #region 许可证接口调用 - V2.0
        /// <summary>
        /// 登录系统检测 V2.0
        /// </summary>
        /// <param name="operId"></param>
        /// <param name="branchNo"></param>
        /// <param name="flag"></param>
        /// <param name="result"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private int LoginSoftV2(string sysGuid, string operId, string branchNo, int flag, string tradeV, string dynamicKey, ref LockOperResult<LockLoginResultData> result, ref string message)
        {
            // Both out values are reset before anything can throw. The result starts as Fail with
            // a non-null Data, so a caller that receives -1 can still read result.Data without a
            // null check.
            message = string.Empty;
            result = new LockOperResult<LockLoginResultData> { Code = LockOperResultCode.Fail, Message = string.Empty, Data = new LockLoginResultData { Content = string.Empty, Sign = string.Empty } };
            try
            {
                // Data is Db_V wrapped in [*] markers on both sides, or an empty string when Db_V
                // is null or empty.
                LicenseRequest dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestLoginV2,
                    ProductId = LicenseHelperV2Common.ProductId,
                    BranchNo = branchNo.Trim(),
                    OperId = operId.Trim(),
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = flag,
                    SysGuid = sysGuid,
                    Data = string.IsNullOrEmpty(LicenseHelperV2Common.Db_V) ? "" : "[*]" + LicenseHelperV2Common.Db_V + "[*]"
                };

                // The whole request, including SysGuid, is serialized into the log before sending.
                Logger.LogNew($"LoginSoftV2  Begin  operId:{operId} branchNo :{branchNo} flag:{flag}   para:{JsonConvert.SerializeObject(dataReq)}");

                // LicenseV2Request wraps any transport or parse failure in LicHelperException,
                // which the catch below turns into -1 with the 9010 prefix.
                Response<DataContent> response = this.LicenseV2Request(dataReq);

                //不处理POS系统
                if (dataReq.Flag == 1)
                {
                    // With Flag 1 the still-encrypted Content and its Sign are copied through for
                    // the caller to handle. The method returns 0 without verifying the signature,
                    // decrypting or touching the cached DynamicKey.
                    result.Code = (LockOperResultCode)response.Code;
                    result.Message = response.Message ?? string.Empty;
                    result.Version = response.Version;
                    result.Data.Content = response.Data.Content;
                    result.Data.Sign = response.Data.Sign;

                    Logger.LogNew($"LoginSoftV2  POS End  operId:{operId} branchNo :{branchNo} flag:{flag}   result:{JsonConvert.SerializeObject(result)}");
                    return 0;
                }

                // The signature is checked on the encrypted Content as received. Decryption
                // happens only after verification succeeds; otherwise the else branch throws and
                // the catch returns -1.
                if (SignatureTool.RSACheckContent(response.Data.Content, response.Data.Sign, this._pubKeyPem.ToString(), "GB2312", "SHA1", false))
                {
                    string decData = SignatureTool.AESDecrypt(response.Data.Content, "GB2312", _BS_AESKEY, _BS_AESVOR);
                    Logger.LogNew($"LoginSoftV2  End  operId:{operId} branchNo :{branchNo} flag:{flag}");

                    // The decrypted text is JSON with a Code, Message, Version and a string Data.
                    // A null deserialization result is treated as a bad reply.
                    var _response = JsonConvert.DeserializeObject<Response<string>>(decData);
                    if (_response == null)
                    {
                        throw new LicHelperException("服务返回的信息异常！");
                    }

                    result.Code = (LockOperResultCode)_response.Code;
                    result.Message = _response.Message ?? string.Empty;
                    result.Version = _response.Version;

                    // 增加时间较验
                    string[] items = _response.Data.Split(new char[] { '\t' });
                    // Data is tab-separated: [0] server time, [1] branch, [2] operator, [3]
                    // product id, [4] dynamic key, [5] state, [6] type, then [7] to [13] lock,
                    // serial, date, control, registration and customer fields. Fewer than 14
                    // fields throws an index exception, which ends as -1. The server time must
                    // parse exactly as yyyy-MM-dd HH:mm:ss. For example, server 10:00:00 against
                    // local 10:46:00 gives 46 minutes and is rejected; the absolute value also
                    // rejects a server clock that is ahead.
                    DateTime svrTime = DateTime.ParseExact(items[0], "yyyy-MM-dd HH:mm:ss", CultureInfo.CurrentCulture);
                    TimeSpan ts = DateTime.Now - svrTime;
                    if (Math.Abs(ts.TotalMinutes) > 45)
                    {
                        throw new LicHelperException("服务返回的数据超时无效");
                    }

                    var flag1 = 0;
                    var flag2 = 0;
                    var branchNo1 = items[1];
                    var operid1 = items[2];

                    // flag1 first holds the echoed product id for the identity check and is reused
                    // for the lock state further down. A non-numeric field parses as 0.
                    int.TryParse(items[3], out flag1);
                    // The echoed branch and operator are compared case-insensitively with the
                    // trimmed request values, and the product id must equal
                    // LicenseHelperV2Common.ProductId. Any mismatch throws, so a reply meant for
                    // another identity is refused.
                    if (!branchNo1.Equals(dataReq.BranchNo.Trim(), StringComparison.CurrentCultureIgnoreCase) || !operid1.Equals(dataReq.OperId.Trim(), StringComparison.CurrentCultureIgnoreCase) || flag1 != dataReq.ProductId)
                    {
                        throw new LicHelperException("服务返回的登录数据异常");
                    }
                    // The dynamic key stored here is what the block after the if/else compares
                    // against the cached key.
                    result.Data.DynamicKey = items[4];
                    int.TryParse(items[5], out flag1);
                    int.TryParse(items[6], out flag2);
                    // The numeric state and type fields are cast to the enums without range
                    // checks. A value that failed to parse becomes 0.
                    result.Data.State = (LockState)flag1;
                    result.Data.Type = (LockType)flag2;
                    result.Data.LockNo = items[7];
                    result.Data.SerialNo = items[8];
                    result.Data.SysNewDate = items[9];
                    result.Data.ControlIdentification = items[10];
                    result.Data.RegNum = items[11];
                    result.Data.BranchRegNum = items[12];
                    result.Data.Customer = items[13];

                    // The logged object leaves out DynamicKey, Content and Sign and lists only the
                    // decoded status fields.
                    var logResult = new { result.Code, result.Message, result.Version, result.Data.State, result.Data.Type, result.Data.LockNo, result.Data.SerialNo, result.Data.SysNewDate, result.Data.ControlIdentification, result.Data.RegNum, result.Data.BranchRegNum, result.Data.Customer };
                    Logger.LogNew($"LoginSoftV2  End  operId:{operId} branchNo :{branchNo} flag:{flag}   result3:{JsonConvert.SerializeObject(logResult)}");
                }
                else
                {
                    throw new LicHelperException("服务返回的数据验签失败");
                }

                // The key is stored only when it is non-empty and differs from the cached one. It
                // then goes to both the static DynamicKey and DbDynamicKey, so an unchanged key
                // causes no write. This step is reached only on the verified path, because Flag 1
                // returned earlier.
                if (!string.IsNullOrEmpty(result.Data.DynamicKey) && !LicenseHelperV2Common.DynamicKey.Equals(result.Data.DynamicKey))
                {
                    LicenseHelperV2Common.DynamicKey = result.Data.DynamicKey;
                    LicenseHelperV2Common.DbDynamicKey(result.Data.DynamicKey);
                }
            }
            catch (Exception ex)
            {
                // Every failure in the try ends here, including bad time format, short field lists
                // and HTTP errors. Fields already copied into result before the throw stay set.
                message = "请求许可服务异常[9010]:" + ex.Message;
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 在线刷新接口 V2.0
        /// </summary>
        /// <param name="operId"></param>
        /// <param name="branchNo"></param>
        /// <param name="flag"></param>
        /// <param name="tradeV"></param>
        /// <param name="result"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private int OnlineRefreshSoftV2(string sysGuid, string operId, string branchNo, int flag, string tradeV, string dynamicKey, ref LockOperResult<LockLoginResultData> result, ref string message)
        {
            // IsOnline starts false and becomes true only through the match check in the Flag 0
            // branch.
            result = new LockOperResult<LockLoginResultData> { Code = LockOperResultCode.Fail, Message = string.Empty, Data = new LockLoginResultData { IsOnline = false, Content = string.Empty, Sign = string.Empty } };
            try
            {
                LicenseRequest dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestOnLineV2,
                    ProductId = LicenseHelperV2Common.ProductId,
                    BranchNo = branchNo.Trim(),
                    OperId = operId.Trim(),
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = flag,
                    SysGuid = sysGuid,
                    Data = string.Empty
                };

                Response<DataContent> response = this.LicenseV2Request(dataReq);
                // Unlike login, the signature is verified for Flag 1 as well, before Content and
                // Sign are passed through.
                if (SignatureTool.RSACheckContent(response.Data.Content, response.Data.Sign, this._pubKeyPem.ToString(), "GB2312", "SHA1", false))
                {
                    string decData = string.Empty;
                    Response<string> objResult = null;
                    try
                    {
                        // When no key is passed and Flag is 0, the key cached by the last
                        // successful login is used. For Flag 1 an empty key goes to decryption
                        // unchanged.
                        if (string.IsNullOrEmpty(dynamicKey) && dataReq.Flag == 0)
                        {
                            dynamicKey = LicenseHelperV2Common.DynamicKey;
                        }
                        // This reply is decrypted with the dynamic key and not with _BS_AESKEY.
                        // The IV is still the shared one.
                        decData = SignatureTool.AESDecrypt(response.Data.Content, "GB2312", dynamicKey, _BS_AESVOR);
                        // JSON parsing is attempted only when the text contains both a quoted Code
                        // and a quoted Data. Any decrypt or parse failure is swallowed and leaves
                        // objResult null. The method then returns 0 with result still Fail and
                        // IsOnline false.
                        if (decData.IndexOf("\"Code\"") >= 0 && decData.IndexOf("\"Data\"") >= 0)
                        {
                            objResult = JsonConvert.DeserializeObject<Response<string>>(decData);
                        }
                    }
                    catch
                    {

                    }

                    if (objResult != null)
                    {
                        result.Code = (LockOperResultCode)objResult.Code;
                        result.Message = objResult.Message ?? string.Empty;
                        result.Version = objResult.Version;
                        // With Flag 1 the raw signed Content and Sign are returned for the caller,
                        // and IsOnline stays false.
                        if (dataReq.Flag == 1)
                        {
                            result.Data.Content = response.Data.Content;
                            result.Data.Sign = response.Data.Sign;
                        }
                        else
                        {
                            // 增加时间较验
                            string[] items = objResult.Data.Split(new char[] { '\t' });
                            // Same 45-minute window on the server timestamp as in login. Here an
                            // expired reply throws out to the outer catch and returns -1.
                            DateTime svrTime = DateTime.ParseExact(items[0], "yyyy-MM-dd HH:mm:ss", CultureInfo.CurrentCulture);
                            TimeSpan ts = DateTime.Now - svrTime;
                            if (Math.Abs(ts.TotalMinutes) > 45)
                            {
                                throw new LicHelperException("服务返回的数据超时无效");
                            }

                            var flag1 = 0;
                            var branchNo1 = items[1];
                            var operid1 = items[2];

                            int.TryParse(items[3], out flag1);
                            // IsOnline is true only when branch, operator and product id all match
                            // the request and items[4] is exactly "Y". Any mismatch yields false
                            // instead of an exception.
                            result.Data.IsOnline = branchNo1.Equals(dataReq.BranchNo.Trim(), StringComparison.CurrentCultureIgnoreCase) && operid1.Equals(dataReq.OperId.Trim(), StringComparison.CurrentCultureIgnoreCase) && flag1 == dataReq.ProductId && items[4].Equals("Y");
                        }
                    }
                }
                else
                {
                    throw new LicHelperException("服务返回的数据验签失败");
                }
            }
            catch (Exception ex)
            {
                message = "请求许可服务异常[9011]:" + ex.Message;
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 退出登录 V2.0
        /// </summary>
        /// <param name="sysGuid"></param>
        /// <param name="operId"></param>
        /// <param name="branchNo"></param>
        /// <param name="flag"></param>
        /// <param name="result"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private int LogoutSoftV2(string sysGuid, string operId, string branchNo, int flag, string tradeV, string dynamicKey, ref LockOperResult<LockLoginResultData> result, ref string message)
        {
            // Created without initializer, so Data keeps whatever default LockOperResult gives it.
            // This method never sets Data.
            result = new LockOperResult<LockLoginResultData>();
            try
            {
                LicenseRequest dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestLogout,
                    ProductId = LicenseHelperV2Common.ProductId,
                    BranchNo = branchNo.Trim(),
                    OperId = operId.Trim(),
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = flag,
                    SysGuid = sysGuid,
                    Data = string.Empty
                };

                Response<DataContent> response = this.LicenseV2Request(dataReq);
                // No signature check is done here. The Content is decrypted directly with the
                // shared key.
                response.Data.Content = SignatureTool.AESDecrypt(response.Data.Content, "GB2312", _BS_AESKEY, _BS_AESVOR);

                var resp = JsonConvert.DeserializeObject<Response<string>>(response.Data.Content);
                // A non-zero server code throws with the server's message, which the catch
                // prefixes with 9012 before returning -1.
                if (resp.Code != 0)
                {
                    throw new LicHelperException(resp.Message);
                }
                result.Code = (LockOperResultCode)resp.Code;
                result.Message = resp.Message;
            }
            catch (Exception ex)
            {
                message = "请求许可服务异常[9012]:" + ex.Message;
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 获取在线用户列表 V2.0
        /// </summary>
        /// <param name="tradeV"></param>
        /// <param name="message"></param>
        /// <param name="queryBranchNo"></param>
        /// <param name="queryOperId"></param>
        /// <returns></returns>
        private List<OnlineUser> OnlineListSoftV2(string tradeV, ref string message, string queryBranchNo = "", string queryOperId = "")
        {
            // The list is returned even on failure, possibly empty, and the caller learns of the
            // error only through message.
            List<OnlineUser> list = new List<OnlineUser>();
            try
            {
                // The query runs under fixed branch "0000" and operator "1001". Data carries the
                // branch and operator filters separated by a tab, so two empty filters send a
                // single tab.
                LicenseRequest dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestPrint,
                    ProductId = LicenseHelperV2Common.ProductId,
                    BranchNo = "0000",
                    OperId = "1001",
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = 0,
                    SysGuid = string.Empty,
                    Data = queryBranchNo.Trim() + "\t" + queryOperId.Trim()
                };

                // ListOnline throws when the decrypted code is non-zero, and the catch reports
                // that with the 9013 prefix.
                Response<string> result = this.ListOnline(dataReq);
                if (result.Code == 0)
                {
                    // Rows are separated by newlines and fields by tabs. Only rows with at least
                    // 10 fields are used, and shorter rows, including an empty trailing one, are
                    // skipped.
                    string[] items = result.Data.Split(new string[] { "\n" }, StringSplitOptions.None);
                    int n = 1;
                    foreach (string item in items)
                    {
                        var subs = item.Split(new string[] { "\t" }, StringSplitOptions.None);
                        if (subs.Length > 9)
                        {
                            // Field layout: [1] branch, [2] operator, [3] web-online flag, [4]
                            // POS-online flag, [5] web time, [6] POS time, [7] web guid, [8] POS
                            // guid, [9] kz flag. subs[0] is not read. The guid comes from [7] when
                            // web is online, otherwise from [8].
                            OnlineUser user = new OnlineUser
                            {
                                row_number = n.ToString() ?? "",
                                branch_no = subs[1],
                                oper_id = subs[2],
                                web_online = (subs[3] == "1" ? "是" : "---"),
                                pos_online = (subs[4] == "1" ? "是" : "---"),
                                web_time = (subs[3] == "1" ? subs[5] : "---"),
                                pos_time = (subs[4] == "1" ? subs[6] : "---"),
                                guid = (subs[3] == "1" ? subs[7] : subs[8]),
                                kz_online = (subs[9] == "1" ? "是" : "---")
                            };

                            // A user online on both web and POS becomes two rows. The web row has
                            // its POS columns blanked, and a POS row is added first. For example,
                            // with n=1 the web row is numbered 1, the POS row gets ++n=2 and is
                            // added, then n++ makes 3. The list therefore holds row 2 before row
                            // 1, and the next user is numbered 3.
                            if (subs[3] == "1" && subs[4] == "1")
                            {
                                user.pos_online = "---";
                                user.pos_time = "---";
                                user.kz_online = "---";

                                list.Add(new OnlineUser
                                {
                                    row_number = (++n).ToString() ?? "",
                                    branch_no = subs[1],
                                    oper_id = subs[2],
                                    web_online = "---",
                                    pos_online = subs[4] == "1" ? "是" : "否",
                                    web_time = "---",
                                    pos_time = subs[6],
                                    guid = subs[8],
                                    kz_online = subs[9] == "1" ? "是" : "否"
                                });
                            }
                            // n advances once per accepted row, plus once more when the row was
                            // split in two.
                            n++;
                            list.Add(user);
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(result.Message))
                {
                    // The server message is used when there is one, otherwise a fixed query-failed
                    // text.
                    message = result.Message;
                }
                else
                {
                    message = "查询失败！";
                }
            }
            catch (Exception ex)
            {
                message = "请求许可服务异常[9013]:" + ex.Message;
            }
            return list;
        }

        /// <summary>
        /// 许可证信息查询 V2.0
        /// </summary>
        /// <param name="sysGuid"></param>
        /// <param name="operId"></param>
        /// <param name="branchNo"></param>
        /// <param name="flag"></param>
        /// <param name="tradeV"></param>
        /// <param name="result"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private int GrantInfoSoftV2(string sysGuid, string operId, string branchNo, int flag, string tradeV, string dynamicKey, ref LockOperResult<LockGrantResultData> result, ref string message)
        {
            try
            {
                // The log entry is written before result is assigned, so a logging failure reaches
                // the catch with result unchanged from the caller.
                Logger.LogNew($"GrantInfoSoftV2  Begin  operId:{operId} branchNo :{branchNo}  ");

                // Data starts as a fresh LockGrantResultData, so a short reply leaves its defaults
                // in place.
                result = new LockOperResult<LockGrantResultData> { Code = LockOperResultCode.Fail, Data = new LockGrantResultData(), Message = string.Empty };
                LicenseRequest dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestGrantInfoV2,
                    ProductId = LicenseHelperV2Common.ProductId,
                    BranchNo = branchNo.Trim(),
                    OperId = operId.Trim(),
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = 0,
                    SysGuid = string.Empty,
                    Data = string.Empty
                };

                Response<DataContent> response = this.LicenseV2Request(dataReq);
                // Unlike logout and force-out, grant info is accepted only with a valid signature.
                if (SignatureTool.RSACheckContent(response.Data.Content, response.Data.Sign, this._pubKeyPem.ToString(), "GB2312", "SHA1", false))
                {
                    response.Data.Content = SignatureTool.AESDecrypt(response.Data.Content, "GB2312", _BS_AESKEY, _BS_AESVOR);
                    // The full decrypted reply, including customer and agent fields, is written to
                    // the log.
                    Logger.LogNew($"GrantInfoSoftV2  End  operId:{operId} branchNo :{branchNo}  \r\n result: {response.Data.Content}");
                    var resp = JsonConvert.DeserializeObject<Response<string>>(response.Data.Content);
                    result.Code = (LockOperResultCode)resp.Code;
                    result.Message = resp.Message;
                    // Data is split on CRLF into: [0] lock no, [1] serial, [2] state text, [3]
                    // client count, [4] customer, [5] area, [6] register date, [7] purchase date,
                    // [8] agent, [9] branch count, [10] demo text. A reply with fewer than 11
                    // lines still returns 0 with only Code and Message set.
                    string[] strs = Regex.Split(resp.Data, "\r\n", RegexOptions.IgnoreCase);
                    if (strs.Length >= 11)
                    {
                        int no = 0;
                        int no2 = 0;
                        // A non-numeric count parses as 0 instead of throwing.
                        int.TryParse(strs[3], out no);
                        int.TryParse(strs[9], out no2);
                        result.Data.LockNo = strs[0];
                        result.Data.SerialNo = strs[1];
                        // The state counts as registered only when the text equals the literal
                        // exactly. Any other text, including a near match, maps to UnRegistered.
                        // IsDemo below follows the same exact-match rule.
                        result.Data.State = strs[2].Equals("注册") ? LockState.Registered : LockState.UnRegistered;
                        result.Data.ClientNumber = no;
                        result.Data.Customer = strs[4];
                        result.Data.Area = strs[5];
                        result.Data.RegisterDate = strs[6];
                        result.Data.PurchaseDate = strs[7];
                        result.Data.Agent = strs[8];
                        result.Data.BranchNumber = no2;
                        result.Data.IsDemo = strs[10].Equals("演示锁");
                    }
                    // Returns 0 whenever the signature verifies, whatever resp.Code says, so
                    // callers must read result.Code for the server's verdict.
                    return 0;
                }
                else
                {
                    throw new LicHelperException("服务返回的数据验签失败");
                }
            }
            catch (Exception ex)
            {
                message = "请求许可服务异常[9014]:" + ex.Message;

                Logger.LogNew($"GrantInfoSoftV2  Error  operId:{operId} branchNo :{branchNo}  \r\n err: {ex.ToString()}");
            }
            // Reached only through the catch, since every successful path returns inside the try.
            return -1;
        }

        /// <summary>
        /// 强制下线
        /// </summary>
        /// <param name="sysGuid"></param>
        /// <param name="outOperId"></param>
        /// <param name="outBranchNo"></param>
        /// <param name="outFlag"></param>
        /// <param name="tradeV"></param>
        /// <param name="result"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool ForceOutSoftV2(string sysGuid, string outOperId, string outBranchNo, int outFlag, string tradeV, string dynamicKey, ref LockOperResult<LockLoginResultData> result, ref string message)
        {
            try
            {
                // The request is sent as the fixed operator 1001 at branch 0000. The target
                // session goes in Data as branch, operator and flag, tab-separated.
                LicenseRequest dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestForciblyOut,
                    ProductId = LicenseHelperV2Common.ProductId,
                    BranchNo = "0000",
                    OperId = "1001",
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = 0,
                    SysGuid = string.Empty,
                    Data = outBranchNo.Trim() + "\t" + outOperId.Trim() + "\t" + outFlag.ToString()
                };
                Response<DataContent> response = this.LicenseV2Request(dataReq);
                // The reply is decrypted without a signature check. Success means only that the
                // decrypted code is 0. The result parameter is never written.
                response.Data.Content = SignatureTool.AESDecrypt(response.Data.Content, "GB2312", _BS_AESKEY, _BS_AESVOR);

                var resp = JsonConvert.DeserializeObject<Response<string>>(response.Data.Content);
                if (resp.Code != 0)
                {
                    throw new LicHelperException(resp.Message);
                }
                return true;
            }
            catch (Exception ex)
            {
                message = "请求许可服务异常[9015]:" + ex.Message;
            }
            return false;
        }

        /// <summary>
        /// 获取许可证版本 V2.0
        /// </summary>
        /// <param name="sysGuid"></param>
        /// <param name="operId"></param>
        /// <param name="branchNo"></param>
        /// <param name="flag"></param>
        /// <param name="tradeV"></param>
        /// <param name="result"> [result.Data.Content]</param>
        /// <param name="message"></param>
        /// <returns></returns>
        private int LicenseVersionSoftV2(string sysGuid, string operId, string branchNo, int flag, string tradeV, string dynamicKey, ref LockOperResult<LockLoginResultData> result, ref string message)
        {
            try
            {
                // The request uses branchNo and operId untrimmed, unlike most other methods.
                result = new LockOperResult<LockLoginResultData> { Code = LockOperResultCode.Fail, Data = new LockLoginResultData(), Message = string.Empty };
                LicenseRequest dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestVersion,
                    ProductId = LicenseHelperV2Common.ProductId,
                    BranchNo = branchNo,
                    OperId = operId,
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = 0,
                    SysGuid = string.Empty,
                    Data = string.Empty
                };
                Response<DataContent> response = this.LicenseV2Request(dataReq);

                string version = "1.0.0.0";
                try
                {
                    response.Data.Content = SignatureTool.AESDecrypt(response.Data.Content, "GB2312", _BS_AESKEY, _BS_AESVOR);
                    var resp = JsonConvert.DeserializeObject<Response<string>>(response.Data.Content);
                    if (!string.IsNullOrEmpty(resp.Data.Trim()))
                    {
                        version = resp.Data.Trim();
                    }
                }
                catch
                {

                }

                // Code 0 and the version string in Data.Content are reported together.
                // IsLicenseVersionLower reads that field.
                result.Code = 0;
                result.Message = string.Empty;
                result.Data.Content = version;
                return 0;
            }
            catch (Exception ex)
            {
                // Only a failure of LicenseV2Request reaches here, since the inner block swallows
                // its own errors.
                message = "请求许可服务异常[9016]:" + ex.Message;
            }
            return -1;
        }

        /// <summary>
        /// 演示版注册 V2.0
        /// </summary>
        /// <param name="sysGuid"></param>
        /// <param name="operId"></param>
        /// <param name="branchNo"></param>
        /// <param name="flag"></param>
        /// <param name="tradeV"></param>
        /// <param name="result"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private int RegisterSoftV2(string sysGuid, string operId, string branchNo, int flag, string tradeV, string dynamicKey, ref LockOperResult<LockLoginResultData> result, ref string message)
        {
            // Replaced with a fresh object before the request, so a caller's previous result is
            // discarded even when -1 is returned.
            result = new LockOperResult<LockLoginResultData>();
            try
            {
                string guidStr = sysGuid;
                // Sent under the fixed branch 0000 and operator 1001. Data is "1" and the trimmed
                // guid separated by CRLF.
                LicenseRequest dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestRegistered,
                    ProductId = LicenseHelperV2Common.ProductId,
                    BranchNo = "0000",
                    OperId = "1001",
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = 0,
                    SysGuid = string.Empty,
                    Data = "1" + "\r\n" + guidStr.Trim()
                };

                Response<DataContent> response = this.LicenseV2Request(dataReq);
                // Only the envelope Code and Message are used. The Content is neither verified nor
                // decrypted.
                result.Code = (LockOperResultCode)response.Code;
                result.Message = response.Message;
                return 0;
            }
            catch (Exception ex)
            {
                message = "请求许可服务异常[9017]:" + ex.Message;
            }
            return -1;
        }

        /// <summary>
        /// 增加7天演示期 V2.0
        /// 如果授权期限小于7天，则自动加至７天
        /// </summary>
        /// <param name="sysGuid"></param>
        /// <param name="operId"></param>
        /// <param name="branchNo"></param>
        /// <param name="flag"></param>
        /// <param name="tradeV"></param>
        /// <param name="result"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private int DelaySoftV2(string sysGuid, string operId, string branchNo, int flag, string tradeV, string dynamicKey, ref LockOperResult<LockLoginResultData> result, ref string message)
        {
            try
            {
                string guidStr = sysGuid;
                // Data is the trimmed sysGuid, and branchNo and operId go untrimmed.
                LicenseRequest dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestDelay,
                    ProductId = LicenseHelperV2Common.ProductId,
                    BranchNo = branchNo,
                    OperId = operId,
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = 0,
                    SysGuid = string.Empty,
                    Data = guidStr.Trim()
                };

                Response<DataContent> response = this.LicenseV2Request(dataReq);

                // The result is created only after the request returns. If the request throws, the
                // caller's result object is left as it was.
                result = new LockOperResult<LockLoginResultData>();
                result.Code = (LockOperResultCode)response.Code;
                result.Message = response.Message;
                return 0;
            }
            catch (Exception ex)
            {
                message = "请求许可服务异常[9018]:" + ex.Message;
            }
            return -1;
        }

        /// <summary>
        /// 增值功能的验证 V2.0
        /// </summary>
        /// <param name="sysGuid"></param>
        /// <param name="operId"></param>
        /// <param name="branchNo"></param>
        /// <param name="flag"></param>
        /// <param name="tradeV"></param>
        /// <param name="result"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private int ValueAddedFunV2(string sysGuid, string operId, string branchNo, int flag, string tradeV, string dynamicKey, ref LockOperResult<LockLoginResultData> result, ref string message)
        {
            try
            {
                string guidStr = sysGuid.Trim();
                string operid = operId.Trim();
                // The payload is the trimmed sysGuid and operator joined by a tab.
                string para = guidStr + "\t" + operid;
                LicenseRequest dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestCheckFunValueV2,
                    BranchNo = branchNo.Trim(),
                    OperId = string.Empty,
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = flag,
                    SysGuid = string.Empty,
                    Data = para
                };
                // When sysGuid is "24", the request id switches to the face-recognition check and
                // Data becomes the untrimmed branchNo plus the operator.
                if (guidStr == "24")
                {
                    dataReq.RequId = LicenseRequestId.iRequestCheckFaceRecognitionV2;
                    dataReq.Data = branchNo + "\t" + operid;
                }
                Response<DataContent> response = this.LicenseV2Request(dataReq);

                // The reply must verify, decrypt and carry a server time within 45 minutes of
                // local time before its answer is read.
                if (SignatureTool.RSACheckContent(response.Data.Content, response.Data.Sign, this._pubKeyPem.ToString(), "GB2312", "SHA1", false))
                {
                    response.Data.Content = SignatureTool.AESDecrypt(response.Data.Content, "GB2312", _BS_AESKEY, _BS_AESVOR);
                    var result1 = JsonConvert.DeserializeObject<Response<string>>(response.Data.Content);
                    var subs = result1.Data.Split(new char[] { '\t' });

                    // 增加时间较验
                    DateTime svrTime = DateTime.ParseExact(subs[0], "yyyy-MM-dd HH:mm:ss", CultureInfo.CurrentCulture);
                    TimeSpan ts = DateTime.Now - svrTime;
                    if (Math.Abs(ts.TotalMinutes) > 45)
                    {
                        throw new LicHelperException("服务返回的数据超时无效");
                    }

                    // Returns 0 only when the second tab field is exactly "true". Every other
                    // value, and every failure, gives -1. The result parameter is never written.
                    return subs[1].Equals("true") ? 0 : -1;
                }
                else
                {
                    throw new LicHelperException("服务返回的数据验签失败");
                }
            }
            catch (Exception ex)
            {
                message = "请求许可服务异常[9019]:" + ex.Message;
            }
            return -1;
        }

        /// <summary>
        /// RequId[345]: 增值功能的验证 返回 0 或 -1 V2.02
        /// RequId[348]: 需额外验证对应的 License 是否有分支机构数和人脸功能的权限 
        /// </summary>
        /// <param name="sysGuid"></param>
        /// <param name="operId"></param>
        /// <param name="branchNo"></param>
        /// <param name="flag"></param>
        /// <param name="tradeV"></param>
        /// <param name="result"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private int AddedFunCheckV2(string sysGuid, string operId, string branchNo, int flag, string tradeV, string dynamicKey, ref LockOperResult<LockLoginResultData> result, ref string message)
        {
            // Unlike ValueAddedFunV2, result is initialised as Fail with a non-null Data so Flag 1
            // callers can receive the raw reply in it.
            result = new LockOperResult<LockLoginResultData> { Code = LockOperResultCode.Fail, Message = string.Empty, Data = new LockLoginResultData() };
            try
            {
                string guidStr = sysGuid.Trim();
                string operid = operId.Trim();
                string para = guidStr + "\t" + operid;
                LicenseRequest dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestCheckFunValueV2,
                    BranchNo = branchNo.Trim(),
                    OperId = string.Empty,
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = flag,
                    SysGuid = string.Empty,
                    Data = para
                };
                // The same "24" switch as in ValueAddedFunV2: a face-recognition request with the
                // untrimmed branchNo.
                if (guidStr == "24")
                {
                    dataReq.RequId = LicenseRequestId.iRequestCheckFaceRecognitionV2;
                    dataReq.Data = branchNo + "\t" + operid;
                }
                Response<DataContent> response = this.LicenseV2Request(dataReq);

                // For Flag 1 the signed reply is handed back unverified for the caller to check,
                // with result.Code left at Fail and return value 0.
                if (flag == 1)
                {
                    result.Data.Content = response.Data.Content;
                    result.Data.Sign = response.Data.Sign;
                    return 0;
                }

                if (SignatureTool.RSACheckContent(response.Data.Content, response.Data.Sign, this._pubKeyPem.ToString(), "GB2312", "SHA1", false))
                {
                    response.Data.Content = SignatureTool.AESDecrypt(response.Data.Content, "GB2312", _BS_AESKEY, _BS_AESVOR);
                    var result1 = JsonConvert.DeserializeObject<Response<string>>(response.Data.Content);
                    var subs = result1.Data.Split(new char[] { '\t' });

                    // 增加时间较验
                    DateTime svrTime = DateTime.ParseExact(subs[0], "yyyy-MM-dd HH:mm:ss", CultureInfo.CurrentCulture);
                    TimeSpan ts = DateTime.Now - svrTime;
                    if (Math.Abs(ts.TotalMinutes) > 45)
                    {
                        throw new LicHelperException("服务返回的数据超时无效");
                    }

                    // As in ValueAddedFunV2, only an exact "true" in the second field gives 0,
                    // after the signature and 45-minute checks pass.
                    return subs[1].Equals("true") ? 0 : -1;
                }
                else
                {
                    throw new LicHelperException("服务返回的数据验签失败");
                }
            }
            catch (Exception ex)
            {
                message = "请求许可服务异常[9020]:" + ex.Message;
            }
            return -1;
        }

        /// <summary>
        /// 获取密钥接口 V2.0
        /// </summary>
        /// <param name="sysGuid"></param>
        /// <param name="operId"></param>
        /// <param name="branchNo"></param>
        /// <param name="flag"></param>
        /// <param name="tradeV"></param>
        /// <param name="dynamicKey"></param>[密钥代码]
        /// <param name="result"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private int LicenseEncryptString(string sysGuid, string operId, string branchNo, int flag, string tradeV, string dynamicKey, ref LockOperResult<LockLoginResultData> result, ref string message)
        {
            // Data is non-null so Content can be filled on success.
            result = new LockOperResult<LockLoginResultData> { Code = LockOperResultCode.Fail, Message = string.Empty, Data = new LockLoginResultData() };
            try
            {
                // A null dynamicKey is sent as an empty string after trimming.
                string keyCode = dynamicKey ?? string.Empty;
                LicenseRequest dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestEncryptStr2020,
                    BranchNo = string.Empty,
                    OperId = string.Empty,
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = flag,
                    SysGuid = string.Empty,
                    Data = keyCode.Trim(),
                };
                Response<DataContent> response = this.LicenseV2Request(dataReq);
                // The envelope code is checked before decryption, and a non-zero value fails with
                // the envelope message.
                if (response.Code != 0)
                {
                    throw new ApplicationException(response.Message);
                }

                response.Data.Content = SignatureTool.AESDecrypt(response.Data.Content, "GB2312", _BS_AESKEY, _BS_AESVOR);
                var result1 = JsonConvert.DeserializeObject<Response<string>>(response.Data.Content);
                if (result1 == null)
                {
                    throw new ApplicationException("服务返回数据异常");
                }
                if (result1.Code != 0)
                {
                    // A non-zero inner code also throws with the envelope's Message, not the inner
                    // one.
                    throw new ApplicationException(response.Message);
                }
                // The decrypted Data string is returned in result.Data.Content with Code 0. This
                // reply is not signature-checked.
                result.Data.Content = result1.Data;
                result.Code = 0;
                return 0;
            }
            catch (Exception ex)
            {
                // Failures are rethrown as LicHelperException with the original as inner
                // exception. message is never set, so callers must catch instead of checking -1.
                throw new LicHelperException("请求许可服务异常[9021]:", ex);
            }
        }

        /// <summary>
        /// 获取解密原始串
        /// </summary>
        /// <param name="sysGuid"></param>
        /// <param name="operId"></param>
        /// <param name="branchNo"></param>
        /// <param name="flag"></param>
        /// <param name="tradeV"></param>
        /// <param name="dynamicKey"></param>
        /// <param name="result"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private int LicenseDecryptString(string sysGuid, string operId, string branchNo, int flag, string tradeV, string dynamicKey, ref LockOperResult<LockLoginResultData> result, ref string message)
        {
            result = new LockOperResult<LockLoginResultData> { Code = LockOperResultCode.Fail, Message = string.Empty, Data = new LockLoginResultData() };
            try
            {
                // Same flow as LicenseEncryptString, with the decrypt request id. A null key
                // becomes an empty string.
                string keyCode = dynamicKey ?? string.Empty;
                LicenseRequest dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestDecryptStr2020,
                    BranchNo = string.Empty,
                    OperId = string.Empty,
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = flag,
                    SysGuid = string.Empty,
                    Data = keyCode.Trim(),
                };
                Response<DataContent> response = this.LicenseV2Request(dataReq);
                if (response.Code != 0)
                {
                    throw new ApplicationException(response.Message);
                }

                response.Data.Content = SignatureTool.AESDecrypt(response.Data.Content, "GB2312", _BS_AESKEY, _BS_AESVOR);
                var result1 = JsonConvert.DeserializeObject<Response<string>>(response.Data.Content);
                if (result1 == null)
                {
                    throw new ApplicationException("服务返回数据异常");
                }
                if (result1.Code != 0)
                {
                    // The inner-code failure again carries the envelope Message.
                    throw new ApplicationException(response.Message);
                }
                result.Data.Content = result1.Data;
                result.Code = 0;
                return 0;
            }
            catch (Exception ex)
            {
                // Rethrows wrapped with the 9022 prefix, and message is never set.
                throw new LicHelperException("请求许可服务异常[9022]:", ex);
            }
        }

        /// <summary>
        /// Sends dynamicKey trimmed as Data with the batch-decrypt request id and returns the
        /// decrypted Data in result.Data.Content. Unlike the two methods above there is no null
        /// fallback, so a null key throws inside the try and comes out as LicHelperException with
        /// the 9023 prefix.
        /// </summary>
        private int LicenseBatchDecryptStr(string sysGuid, string operId, string branchNo, int flag, string tradeV, string dynamicKey, ref LockOperResult<LockLoginResultData> result, ref string message)
        {
            result = new LockOperResult<LockLoginResultData> { Code = LockOperResultCode.Fail, Message = string.Empty, Data = new LockLoginResultData() };
            try
            {
                string keyCode = dynamicKey.Trim();
                LicenseRequest dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestDecryptBatchAmt,
                    BranchNo = string.Empty,
                    OperId = string.Empty,
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = flag,
                    SysGuid = string.Empty,
                    Data = keyCode
                };
                Response<DataContent> response = this.LicenseV2Request(dataReq);
                if (response.Code != 0)
                {
                    throw new ApplicationException(response.Message);
                }

                response.Data.Content = SignatureTool.AESDecrypt(response.Data.Content, "GB2312", _BS_AESKEY, _BS_AESVOR);
                var result1 = JsonConvert.DeserializeObject<Response<string>>(response.Data.Content);
                if (result1 == null)
                {
                    throw new ApplicationException("许可服务返回数据异常");
                }
                if (result1.Code != 0)
                {
                    throw new ApplicationException(response.Message);
                }
                result.Data.Content = result1.Data;
                result.Code = 0;
                return 0;
            }
            catch (Exception ex)
            {
                throw new LicHelperException("请求许可服务异常[9023]:", ex);
            }
        }

        /// <summary>
        /// 许可证版本是否低于最低要求版本
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool IsLicenseVersionLower(ref string message)
        {
            try
            {
                LockOperResult<LockLoginResultData> result = null;
                string h = string.Empty;
                // Queries the version under a new random guid, operator 1001 and branch 0000. A
                // non-zero return leaves h empty.
                if (this.LicenseVersionSoftV2(Guid.NewGuid().ToString(), "1001", "0000", 0, "", "", ref result, ref message) == 0)
                {
                    h = result.Data.Content;
                }
                if (string.IsNullOrEmpty(h))
                {
                    return true;
                }

                Version cur = new Version();
                if (!Version.TryParse(h, out cur))
                {
                    return true;
                }
                Version min = new Version();
                Version.TryParse(LicenseHelperV2Common.MIN_V, out min);
                return cur.CompareTo(min) < 0;
            }
            catch (Exception ex)
            {
                message = "请求许可服务异常[9025]:" + ex.Message;
            }
            // Reached only after an exception, and reports the license as not lower.
            return false;
        }

        private void LicenseInit()
        {
            // Rebuilt on every request from the current DB_HOST, so a host change takes effect on
            // the next call.
            _url = "http://" + LicenseHelperV2Common.DB_HOST + ":15150/check/lsv2";
            _BS_AESKEY = "<AES_KEY_PLACEHOLDER>";//许可证中继服务 aes key
            _BS_AESVOR = "<AES_IV_PLACEHOLDER>";//许可证中继服务 aes vot
            // The public key is assembled from four Base64 pieces into a fresh StringBuilder on
            // each call.
            _pubKeyPem = new StringBuilder();
            _pubKeyPem.Append("MIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQDfQAa/oZekBwCjjUMtx8EP/Xrx");
            _pubKeyPem.Append("17EV5hfc4MooWa7v+TFGf12qhAJxA+CAZ9eHXXqpUSHdiveB2o+mBm3LI1sVPVBN");
            _pubKeyPem.Append("R7rXs5eBbtUwORg+c4mpLh6CsQ0c9c33I7kp+5g7PxbzbyrhWbyDn82WY4Uhc+8R");
            _pubKeyPem.Append("vj8ph7DJl7FJQz5MHQIDAQAB");
        }

        /// <summary>
        /// 请求许可V2.0
        /// </summary>
        /// <param name="dataReq"></param>
        /// <returns></returns>
        private Response<DataContent> LicenseV2Request(LicenseRequest dataReq)
        {
            try
            {
                // Resets URL, key, IV and public key before each request. The methods that decrypt
                // after this call rely on these values.
                this.LicenseInit();
                var str = JsonConvert.SerializeObject(dataReq);
                var result2 = this.HttpPost(str);
                // Any failure in serialize, post or deserialize is wrapped in LicHelperException
                // with the original as inner exception.
                return JsonConvert.DeserializeObject<Response<DataContent>>(result2);
            }
            catch (Exception ex)
            {
                throw new LicHelperException("请求许可服务异常", ex);
            }
        }

        /// <summary>
        /// 获取在线用户列表 V2.0
        /// </summary>
        /// <param name="dataReq"></param>
        /// <returns></returns>
        private Response<string> ListOnline(LicenseRequest dataReq)
        {
            // Decrypts with the shared key without a signature check and throws the inner message
            // on a non-zero code, so OnlineListSoftV2 only sees successful replies.
            Response<DataContent> response = this.LicenseV2Request(dataReq);
            response.Data.Content = SignatureTool.AESDecrypt(response.Data.Content, "GB2312", _BS_AESKEY, _BS_AESVOR);
            var result1 = JsonConvert.DeserializeObject<Response<string>>(response.Data.Content);
            if (result1.Code != 0)
            {
                throw new LicHelperException(result1.Message);
            }
            return result1;
        }

        /// <summary>
        /// 执行一个HTTP POST请求
        /// </summary>
        /// <param name="dataReqJson"></param>
        /// <param name="signed"></param>
        /// <returns></returns>
        private string HttpPost(string dataReqJson, bool signed = false)
        {
            // With signed true the JSON is posted as given. Every call here uses the default
            // false, which AES-encrypts it first.
            string dataReq = string.Empty;
            if (signed)
            {
                dataReq = dataReqJson;
            }
            else
            {
                dataReq = SignatureTool.AESEncrypt(dataReqJson, "GB2312", _BS_AESKEY, _BS_AESVOR);
            }
            // The ciphertext goes into an envelope with Version "1.0.0" and Data.Content before
            // being serialized again.
            dataReq = JsonConvert.SerializeObject(new Request<Default> { Version = "1.0.0", Data = new Default { Content = dataReq } });
            try
            {
                // A first failed post is swallowed and the same payload is posted once more. An
                // exception from the second attempt propagates to LicenseV2Request.
                return LicenseHelperV2Common.Post(_url, dataReq);
            }
            catch
            {
            }
            return LicenseHelperV2Common.Post(_url, dataReq);
        }
        #endregion
    }
}
