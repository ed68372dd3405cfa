/*
 * Acts as the client side of a license service: the request methods fill a LicenseRequest and hand
 * it, directly or through ListOnline, to LicenseV2Request, which runs LicenseInit to set the
 * service URL, AES key and IV and RSA public key, then lets HttpPost AES-encrypt the JSON, wrap it
 * in a Request envelope and post it, retrying once. The reply is a Response<DataContent> whose
 * Content several callers check against Sign with the public key, AES-decrypt and parse as an
 * inner Response<string> holding tab- or CRLF-separated fields. Login, online refresh and the
 * feature checks also reject inner payloads whose timestamp is more than 45 minutes from the local
 * clock. Login stores a returned dynamic key in LicenseHelperV2Common, and online refresh decrypts
 * with that key when the caller gives none. Most failures come back as -1 or false with a message
 * carrying a bracketed number, while the three string cryptography calls rethrow as
 * LicHelperException.
 */
namespace EVMETOR.ALBELIX.WebApi
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using Newtonsoft.Json;
    using EVMETOR.ESHOP5.Common;

    /// <summary>
    /// LicenseInit rewrites the instance fields before each request, so their values never depend
    /// on earlier calls; state shared between calls lives in the static LicenseHelperV2Common
    /// members, such as the dynamic key written by login.
    /// </summary>
    public class AdmController
    {
        /// <summary>
        /// 许可用公钥
        /// </summary>
        private StringBuilder _pubKeyPem;

        #region 锁交互

        /// <summary>
        /// 登录校验并返回数据 - 登录软锁版本2.0
        /// </summary>
        /// <param name="sysGuid">系统GUID</param>
        /// <param name="operId">操作员号</param>
        /// <param name="branchNo">机构号</param>
        /// <param name="flag">标识</param>
        /// <param name="tradeV">交易版本号</param>
        /// <param name="dynamicKey">动态KEY</param>
        /// <param name="result">返回结果</param>
        /// <param name="message">返回信息</param>
        /// <returns>0：成功 -1：失败</returns>
        private int LoginSoftV2(string sysGuid, string operId, string branchNo, int flag, string tradeV, string dynamicKey, ref LockOperResult<LockLoginResultData> result, ref string message)
        {
            // Both ref values are reset first, so an exception in any later step still hands the
            // caller a Fail code and a Data object with empty Content and Sign rather than
            // whatever was passed in.
            message = string.Empty;
            result = new LockOperResult<LockLoginResultData>
            {
                Code = LockOperResultCode.Fail,
                Message = string.Empty,
                Data = new LockLoginResultData
                {
                    Content = string.Empty,
                    Sign = string.Empty,
                }
            };

            try
            {
                // The Data field carries Db_V framed by "[*]" on both sides, e.g. "[*]abc[*]" for
                // a Db_V of "abc", or an empty string when Db_V is null or empty.
                var dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestLoginV2,
                    ProductId = LicenseHelperV2Common.ProductId,
                    BranchNo = branchNo.Trim(),
                    OperId = operId.Trim(),
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = flag,
                    SysGuid = sysGuid,
                    Data = string.IsNullOrEmpty(LicenseHelperV2Common.Db_V) ? "" : ("[*]" + LicenseHelperV2Common.Db_V + "[*]"),
                };
                Logger.LogNew(string.Format("LoginSoftV2  Begin  operId:{0} branchNo :{1} flag:{3}   para:{2}", operId, branchNo, JsonConvert.SerializeObject(dataReq), flag));
                // LicenseV2Request throws LicHelperException on transport or parse failure; that
                // is caught below and reported with number 9010.
                var resp = LicenseV2Request(dataReq);
                // With flag 1 the reply is only signature-checked and passed on: Content stays
                // encrypted, Sign is copied, and the method returns before the timestamp check and
                // before any dynamic key is stored.
                if (dataReq.Flag == 1)
                {
                    // Because of the null checks, an empty reply fails as a signature error; the
                    // check treats Content as GB2312 text hashed with SHA1 and compares it against
                    // Sign using the key assembled in LicenseInit.
                    if (resp == null || resp.Data == null || !SignatureTool.RSACheckContent(resp.Data.Content, resp.Data.Sign, _pubKeyPem.ToString(), "GB2312", "SHA1", false))
                    {
                        throw new LicHelperException("服务返回的数据验签失败");
                    }

                    // Outer reply code, message and version are copied as they are; the numeric
                    // code is cast straight to LockOperResultCode.
                    result.Code = (LockOperResultCode)resp.Code;
                    result.Message = (resp.Message ?? string.Empty);
                    result.Version = resp.Version;
                    result.Data.Content = resp.Data.Content;
                    result.Data.Sign = resp.Data.Sign;
                    Logger.LogNew(string.Format("LoginSoftV2  POS End  operId:{0} branchNo :{1} flag:{3}   result:{2}", operId, branchNo, JsonConvert.SerializeObject(result), flag));
                    return 0;
                }

                // For any other flag the signed Content is checked first and then AES-decrypted
                // with the fixed key and IV from LicenseInit, yielding the JSON of an inner
                // Response<string>.
                if (SignatureTool.RSACheckContent(resp.Data.Content, resp.Data.Sign, _pubKeyPem.ToString(), "GB2312", "SHA1", false))
                {
                    string temp = SignatureTool.AESDecrypt(resp.Data.Content, "GB2312", _BS_AESKEY, _BS_AESVOR);
                    Logger.LogNew(string.Format("LoginSoftV2  End  operId:{0} branchNo :{1} flag:{3}   result2 length:{2}", operId, branchNo, temp == null ? 0 : temp.Length, flag));

                    // A null deserialization result is turned into an error, while malformed JSON
                    // throws from the deserializer and lands in the same catch.
                    var repResp = JsonConvert.DeserializeObject<Response<string>>(temp);
                    if (repResp == null)
                    {
                        throw new LicHelperException("服务返回的信息异常！");
                    }

                    result.Code = (LockOperResultCode)repResp.Code;
                    result.Message = (repResp.Message ?? string.Empty);
                    result.Version = repResp.Version;

                    // Inner Data is a tab-separated record read by position: 0 timestamp, 1
                    // branch, 2 operator, 3 product id, 4 dynamic key, 5 lock state, 6 lock type,
                    // 7 lock number, 8 serial number, 9 SysNewDate, 10 ControlIdentification, 11
                    // RegNum, 12 BranchRegNum, 13 customer. A record with fewer than 14 fields
                    // throws IndexOutOfRangeException and the call returns -1.
                    var arr = repResp.Data.Split('\t');
                    // The timestamp must match the exact yyyy-MM-dd HH:mm:ss layout; anything else
                    // throws FormatException and the call returns -1.
                    var tv = DateTime.ParseExact(arr[0], "yyyy-MM-dd HH:mm:ss", CultureInfo.CurrentCulture);
                    var span = DateTime.Now - tv;
                    // The window applies in both directions: with a payload time of 10:00:00, a
                    // local time of 10:46 gives 46 minutes and is rejected, while 09:20 gives -40,
                    // whose absolute value 40 passes. Local and service clocks therefore have to
                    // stay within 45 minutes of each other.
                    if (Math.Abs(span.TotalMinutes) > 45)
                    {
                        throw new LicHelperException("服务返回的数据超时无效");
                    }

                    // A product id that fails to parse stays 0, so it only passes the comparison
                    // below when ProductId is itself 0.
                    int productId = 0;
                    string branchNoRet = arr[1];
                    string operIdRet = arr[2];
                    int.TryParse(arr[3], out productId);
                    // The service must echo the branch and operator that were sent, compared
                    // case-insensitively under the current culture, plus the exact product id; any
                    // mismatch rejects the whole login.
                    bool isOk = (branchNoRet.Equals(dataReq.BranchNo.Trim(), StringComparison.CurrentCultureIgnoreCase)
                        && operIdRet.Equals(dataReq.OperId.Trim(), StringComparison.CurrentCultureIgnoreCase)
                        && productId == dataReq.ProductId);
                    if (!isOk)
                    {
                        throw new LicHelperException("服务返回的登录数据异常");
                    }

                    result.Data.DynamicKey = arr[4];
                    int lockState = 0;
                    int lockType = 0;
                    // State and type values that do not parse stay 0 before the enum casts, so a
                    // malformed field yields enum value 0 instead of an error.
                    int.TryParse(arr[5], out lockState);
                    int.TryParse(arr[6], out lockType);
                    result.Data.State = (LockState)lockState;
                    result.Data.Type = (LockType)lockType;
                    result.Data.LockNo = arr[7];
                    result.Data.SerialNo = arr[8];
                    result.Data.SysNewDate = arr[9];
                    result.Data.ControlIdentification = arr[10];
                    result.Data.RegNum = arr[11];
                    result.Data.BranchRegNum = arr[12];
                    result.Data.Customer = arr[13];

                    Logger.LogNew(string.Format("LoginSoftV2  End  operId:{0} branchNo :{1} flag:{3}   result3:{2}", operId, branchNo, JsonConvert.SerializeObject(new { result.Code, result.Message, result.Version }), flag));
                }
                else
                {
                    throw new LicHelperException("服务返回的数据验签失败");
                }

                // Only the non-flag-1 path gets here. A non-empty key that differs from the one
                // held in LicenseHelperV2Common replaces it there and is passed to DbDynamicKey;
                // OnlineRefreshSoftV2 later falls back to this stored key when decrypting.
                if (!string.IsNullOrEmpty(result.Data.DynamicKey) && !LicenseHelperV2Common.DynamicKey.Equals(result.Data.DynamicKey))
                {
                    LicenseHelperV2Common.DynamicKey = result.Data.DynamicKey;
                    LicenseHelperV2Common.DbDynamicKey(result.Data.DynamicKey);
                }
            }
            catch (Exception ex)
            {
                // Any exception above, including signature, timeout, echo and index errors, ends
                // here; result keeps whatever fields were filled before the throw, e.g. the code
                // copied before a timeout.
                message = "请求许可服务异常[9010]:" + ex.Message;
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// 在线续期 2.0
        /// </summary>
        /// <param name="sysGuid">系统GUID</param>
        /// <param name="operId">操作员号</param>
        /// <param name="branchNo">机构号</param>
        /// <param name="flag">标识</param>
        /// <param name="tradeV">交易版本号</param>
        /// <param name="dynamicKey">动态KEY</param>
        /// <param name="result">返回结果</param>
        /// <param name="message">返回信息</param>
        /// <returns>0：成功 -1：失败</returns>
        private int OnlineRefreshSoftV2(string sysGuid, string operId, string branchNo, int flag, string tradeV, string dynamicKey, ref LockOperResult<LockLoginResultData> result, ref string message)
        {
            // IsOnline starts false and only turns true after a verified, decrypted, fresh reply
            // that echoes the request and carries "Y".
            result = new LockOperResult<LockLoginResultData>
            {
                Code = LockOperResultCode.Fail,
                Message = string.Empty,
                Data = new LockLoginResultData
                {
                    IsOnline = false,
                    Content = string.Empty,
                    Sign = string.Empty,
                }
            };

            try
            {
                var dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestOnLineV2,
                    ProductId = LicenseHelperV2Common.ProductId,
                    BranchNo = branchNo.Trim(),
                    OperId = operId.Trim(),
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = flag,
                    SysGuid = sysGuid,
                    Data = string.Empty,
                };

                // The signature is checked on the still-encrypted Content before any decryption.
                var carBody = LicenseV2Request(dataReq);
                if (SignatureTool.RSACheckContent(carBody.Data.Content, carBody.Data.Sign, _pubKeyPem.ToString(), "GB2312", "SHA1", false))
                {
                    string temp = string.Empty;
                    Response<string> repResp = null;
                    // Decryption and parsing failures are swallowed here: repResp stays null,
                    // nothing is copied into result, and the method still returns 0 with a Fail
                    // code and IsOnline false.
                    try
                    {
                        // A caller that passes no key with flag 0 gets the dynamic key stored by
                        // the last LoginSoftV2; unlike the other calls, this reply is decrypted
                        // with dynamicKey rather than the fixed AES key, so if that decryption
                        // fails repResp stays null.
                        if (string.IsNullOrEmpty(dynamicKey) && dataReq.Flag == 0)
                        {
                            dynamicKey = LicenseHelperV2Common.DynamicKey;
                        }

                        temp = SignatureTool.AESDecrypt(carBody.Data.Content, "GB2312", dynamicKey, _BS_AESVOR);
                        // Deserialization is attempted only when the decrypted text contains both
                        // "Code" and "Data" as quoted names; text lacking either leaves repResp
                        // null without a parse attempt.
                        if (temp.IndexOf("\"Code\"") >= 0 && temp.IndexOf("\"Data\"") >= 0)
                        {
                            repResp = JsonConvert.DeserializeObject<Response<string>>(temp);
                        }
                    }
                    catch
                    {
                    }

                    if (repResp != null)
                    {
                        result.Code = (LockOperResultCode)repResp.Code;
                        result.Message = (repResp.Message ?? string.Empty);
                        result.Version = repResp.Version;

                        // With flag 1 the still-encrypted Content and its Sign are passed through
                        // and IsOnline is not evaluated.
                        if (dataReq.Flag == 1)
                        {
                            result.Data.Content = carBody.Data.Content;
                            result.Data.Sign = carBody.Data.Sign;
                        }
                        else
                        {
                            // Same tab layout as the login record for fields 0 to 3, with field 4
                            // as the online marker; drift over 45 minutes throws and turns the
                            // call into -1 with number 9011.
                            var arr = repResp.Data.Split('\t');
                            var tv = DateTime.ParseExact(arr[0], "yyyy-MM-dd HH:mm:ss", CultureInfo.CurrentCulture);
                            var span = DateTime.Now - tv;
                            if (Math.Abs(span.TotalMinutes) > 45)
                            {
                                throw new LicHelperException("服务返回的数据超时无效");
                            }

                            int productId = 0;
                            string branchNoRet = arr[1];
                            string operIdRet = arr[2];
                            int.TryParse(arr[3], out productId);
                            var isOk = (branchNoRet.Equals(dataReq.BranchNo.Trim(), StringComparison.CurrentCultureIgnoreCase)
                                && operIdRet.Equals(dataReq.OperId.Trim(), StringComparison.CurrentCultureIgnoreCase)
                                && productId == dataReq.ProductId);
                            // An echo mismatch does not throw here, unlike login; it only leaves
                            // IsOnline false. The marker must be exactly "Y", so "y" or "Y "
                            // counts as offline.
                            result.Data.IsOnline = isOk && arr[4].Equals("Y");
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
        /// 登出 - 退出软锁版本2.0
        /// </summary>
        /// <param name="sysGuid">系统GUID</param>
        /// <param name="operId">操作员号</param>
        /// <param name="branchNo">机构号</param>
        /// <param name="flag">标识</param>
        /// <param name="tradeV">交易版本号</param>
        /// <param name="dynamicKey">动态KEY</param>
        /// <param name="result">返回结果</param>
        /// <param name="message">返回信息</param>
        /// <returns>0：成功 -1：失败</returns>
        private int LogoutSoftV2(string sysGuid, string operId, string branchNo, int flag, string tradeV, string dynamicKey, ref LockOperResult<LockLoginResultData> result, ref string message)
        {
            // Data is left null in this result, so callers must not read result.Data after a
            // logout.
            result = new LockOperResult<LockLoginResultData>();
            try
            {
                var dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestLogout,
                    ProductId = LicenseHelperV2Common.ProductId,
                    BranchNo = branchNo.Trim(),
                    OperId = operId.Trim(),
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = flag,
                    SysGuid = sysGuid,
                    Data = string.Empty,
                };

                var resp = LicenseV2Request(dataReq);
                // The reply Content is AES-decrypted with the fixed key and parsed directly, and
                // the decrypted text overwrites the Content field of the reply object.
                resp.Data.Content = SignatureTool.AESDecrypt(resp.Data.Content, "GB2312", _BS_AESKEY, _BS_AESVOR);
                var repResp = JsonConvert.DeserializeObject<Response<string>>(resp.Data.Content);

                // A non-zero inner code becomes an exception carrying the service message, so the
                // caller sees -1 and "[9012]" followed by that message; on success Code is 0.
                if (repResp.Code != 0)
                {
                    throw new LicHelperException(repResp.Message);
                }

                result.Code = (LockOperResultCode)repResp.Code;
                result.Message = repResp.Message;
            }
            catch (Exception ex)
            {
                message = "请求许可服务异常[9012]:" + ex.Message;
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// 查询在线列表
        /// </summary>
        /// <param name="queryBranchNo">查询机构</param>
        /// <param name="queryOperId">查询操作员</param>
        /// <param name="tradeV">交易版本</param>
        /// <param name="message">返回信息</param>
        /// <returns>返回列表</returns>
        private List<OnlineUser> OnlineListSoftV2(string tradeV, ref string message, string queryBranchNo = "", string queryOperId = "")
        {
            // The list is created up front and returned on every path, so a failure gives an empty
            // or partly filled list plus a message, never null.
            var list = new List<OnlineUser>();
            try
            {
                // This query runs under the fixed branch "0000" and operator "1001"; the filters
                // travel in Data as branch and operator joined by a tab, so two empty filters send
                // a lone tab.
                var dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestPrint,
                    ProductId = LicenseHelperV2Common.ProductId,
                    BranchNo = "0000",
                    OperId = "1001",
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = 0,
                    SysGuid = string.Empty,
                    Data = queryBranchNo.Trim() + "\t" + queryOperId.Trim(),
                };

                // ListOnline decrypts the reply and throws on a non-zero inner code, which is
                // reported through the catch below with number 9013.
                var resp = ListOnline(dataReq);
                if (resp.Code == 0)
                {
                    // Data holds one user per line with tab-separated columns: 1 branch, 2
                    // operator, 3 web flag, 4 POS flag, 5 web renewal time, 6 POS renewal time, 7
                    // web GUID, 8 POS GUID, 9 kz flag. Lines with fewer than 10 columns, such as
                    // an empty line after a trailing newline, are skipped.
                    var uLineAr = resp.Data.Split(new[] { "\n" }, StringSplitOptions.None);
                    int rowNumber = 1;

                    foreach (var line in uLineAr)
                    {
                        string[] uAr = line.Split(new[] { "\t" }, StringSplitOptions.None);
                        if (uAr.Length > 9)
                        {
                            // The GUID column follows the web flag: column 7 when web is "1",
                            // otherwise column 8.
                            var model = new OnlineUser
                            {
                                row_number = rowNumber.ToString() ?? "", // 序号
                                branch_no = uAr[1], // 柜员机构
                                oper_id = uAr[2], // 柜员编号
                                web_online = uAr[3] == "1" ? "是" : "---", // Web在线
                                pos_online = uAr[4] == "1" ? "是" : "---", // POS在线
                                web_time = uAr[3] == "1" ? uAr[5] : "---", // 续期时间
                                pos_time = uAr[4] == "1" ? uAr[6] : "---", // 续期时间
                                guid = (uAr[3] == "1") ? uAr[7] : uAr[8], // 系统GUID
                                kz_online = uAr[9] == "1" ? "是" : "---", // kz在线
                            };

                            // A user on both web and POS becomes two rows: model is cut down to
                            // its web part and an extra POS row is added first. Starting from
                            // rowNumber 1, the POS row takes "2" through the pre-increment,
                            // rowNumber then becomes 3, and model keeps "1", so the list holds row
                            // 2 before row 1 and the next user is numbered 3.
                            if (uAr[3] == "1" && uAr[4] == "1")
                            {
                                // 同时为web和pos登录 - 一条
                                model.pos_online = "---";
                                model.pos_time = "---";
                                model.kz_online = "---";

                                // In this split row the kz flag shows "否" rather than "---" when
                                // off, and the GUID always comes from column 8.
                                list.Add(new OnlineUser()
                                {
                                    row_number = (++rowNumber).ToString() ?? "", // 序号
                                    branch_no = uAr[1], // 柜员机构
                                    oper_id = uAr[2], // 柜员编号
                                    web_online = "---", // Web在线
                                    pos_online = uAr[4] == "1" ? "是" : "否", // pos在线
                                    web_time = "---", // Web在线
                                    pos_time = uAr[6], // 续期时间
                                    guid = uAr[8],
                                    kz_online = uAr[9] == "1" ? "是" : "否", // kz在线
                                });
                            }

                            // Numbering advances once per accepted line, plus once more for a
                            // split line.
                            rowNumber++;
                            list.Add(model);
                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(resp.Message))
                    {
                        message = resp.Message;
                    }
                    else
                    {
                        message = "查询失败！";
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors only set message; rows added before the failure stay in the returned
                // list.
                message = "请求许可服务异常[9013]:" + ex.Message;
            }

            return list;
        }

        /// <summary>
        /// 获取授权信息
        /// </summary>
        /// <param name="sysGuid">系统GUID</param>
        /// <param name="operId">操作员号</param>
        /// <param name="branchNo">机构号</param>
        /// <param name="flag">标志</param>
        /// <param name="tradeV">交易版本号</param>
        /// <param name="dynamicKey">动态KEY</param>
        /// <param name="result">返回结果</param>
        /// <param name="message">返回信息</param>
        /// <returns>0：成功 -1：失败</returns>
        private int GrantInfoSoftV2(string sysGuid, string operId, string branchNo, int flag, string tradeV, string dynamicKey,
                                    ref LockOperResult<LockGrantResultData> result, ref string message)
        {
            try
            {
                Logger.LogNew(string.Format("GrantInfoSoftV2  Begin  operId:{0} branchNo :{1}  ", operId, branchNo));
                // Result starts as Fail with an empty LockGrantResultData, so a short reply leaves
                // the data fields at their defaults.
                result = new LockOperResult<LockGrantResultData>
                {
                    Code = LockOperResultCode.Fail,
                    Data = new LockGrantResultData(),
                    Message = string.Empty,
                };

                // Grant info is requested with flag 0 and no GUID whatever the caller passes.
                var dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestGrantInfoV2,
                    ProductId = LicenseHelperV2Common.ProductId,
                    BranchNo = branchNo.Trim(),
                    OperId = operId.Trim(),
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = 0,
                    SysGuid = string.Empty,
                    Data = string.Empty,
                };

                var carBody = LicenseV2Request(dataReq);
                // The reply is signature-checked, then decrypted with the fixed key; the decrypted
                // JSON is written to the log in full.
                if (SignatureTool.RSACheckContent(carBody.Data.Content, carBody.Data.Sign, _pubKeyPem.ToString(), "GB2312", "SHA1", false))
                {
                    carBody.Data.Content = SignatureTool.AESDecrypt(carBody.Data.Content, "GB2312", _BS_AESKEY, _BS_AESVOR);
                    Logger.LogNew(string.Format("GrantInfoSoftV2  End  operId:{0} branchNo :{1}  \r\n result: {2}", operId, branchNo, carBody.Data.Content));
                    var repResp = JsonConvert.DeserializeObject<Response<string>>(carBody.Data.Content);
                    result.Code = (LockOperResultCode)repResp.Code;
                    result.Message = repResp.Message;
                    // Inner Data here is split into CRLF-separated lines rather than tabs: 0 lock
                    // number, 1 serial number, 2 state text, 3 client count, 4 customer, 5 area, 6
                    // register date, 7 purchase date, 8 agent, 9 branch count, 10 demo text.
                    var arr = Regex.Split(repResp.Data, "\r\n", RegexOptions.IgnoreCase);
                    // With fewer than 11 lines the data fields keep their defaults, yet the call
                    // still returns 0 carrying the service code and message.
                    if (arr.Length >= 11)
                    {
                        int tmp = 0;
                        int tmpBranch = 0;
                        // Counts that fail to parse stay 0.
                        int.TryParse(arr[3], out tmp);
                        int.TryParse(arr[9], out tmpBranch);
                        result.Data.LockNo = arr[0];
                        result.Data.SerialNo = arr[1];
                        // State is StateA only for the exact text 注册 and StateB for anything else,
                        // including an empty line; IsDemo likewise needs the exact text 演示锁.
                        result.Data.State = arr[2].Equals("注册") ? LockState.StateA : LockState.StateB;
                        result.Data.ClientNumber = tmp;
                        result.Data.Customer = arr[4];
                        result.Data.Area = arr[5];
                        result.Data.RegisterDate = arr[6];
                        result.Data.PurchaseDate = arr[7];
                        result.Data.Agent = arr[8];
                        result.Data.BranchNumber = tmpBranch;
                        result.Data.IsDemo = arr[10].Equals("演示锁");
                    }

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
                Logger.LogNew(string.Format("GrantInfoSoftV2  Error  operId:{0} branchNo :{1}  \r\n err: {2}", operId, branchNo, ex.ToString()));
            }
            // Reached only through the catch, since the verified path returns 0 and a failed check
            // throws.
            return -1;
        }

        /// <summary>
        /// 踢人下线
        /// </summary>
        /// <param name="sysGuid">系统GUID</param>
        /// <param name="outOperId">下线操作员</param>
        /// <param name="outBranchNo">下线机构号</param>
        /// <param name="outFlag">下线标志</param>
        /// <param name="tradeV">交易版本</param>
        /// <param name="dynamicKey">动态秘钥</param>
        /// <param name="result">返回结果暂时没用到</param>
        /// <param name="message">返回信息</param>
        /// <returns>true 成功，false 失败</returns>
        private bool ForceOutSoftV2(string sysGuid, string outOperId, string outBranchNo, int outFlag, string tradeV, string dynamicKey, ref LockOperResult<LockLoginResultData> result, ref string message)
        {
            try
            {
                // The request runs under the fixed branch "0000" and operator "1001", and the
                // target is packed in Data as branch, operator and flag joined by tabs, e.g.
                // "0101\t2003\t1" for branch 0101, operator 2003, flag 1.
                var dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestForciblyOut,
                    ProductId = LicenseHelperV2Common.ProductId,
                    BranchNo = "0000",
                    OperId = "1001",
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = 0,
                    SysGuid = string.Empty,
                    Data = outBranchNo.Trim() + "\t" + outOperId.Trim() + "\t" + outFlag.ToString(),
                };

                Logger.LogNew(string.Format("ForceOutSoftV2 开始踢人下线  Begin  operId:{0} branchNo :{1} flag:{3}   para:{2}", outOperId, outBranchNo, JsonConvert.SerializeObject(dataReq), outFlag));
                var resp = LicenseV2Request(dataReq);
                // The reply is decrypted with the fixed key and logged as serialized JSON that
                // includes the decrypted content, then parsed as the inner response.
                resp.Data.Content = SignatureTool.AESDecrypt(resp.Data.Content, "GB2312", _BS_AESKEY, _BS_AESVOR);
                Logger.LogNew(string.Format("ForceOutSoftV2 开始踢人下线结束  End  operId:{0} branchNo :{1} flag:{3}   result:{2}", outOperId, outBranchNo, JsonConvert.SerializeObject(resp), outFlag));
                var repResp = JsonConvert.DeserializeObject<Response<string>>(resp.Data.Content);

                // Only an inner code of 0 counts as success; any other code raises its message,
                // which is logged in full and returned after "[9015]".
                if (repResp.Code != 0)
                {
                    throw new LicHelperException(repResp.Message);
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.LogNew(string.Format("ForceOutSoftV2 开始踢人下线发生异常：{0}", ex.ToString()));
                message = "请求许可服务异常[9015]:" + ex.Message;
            }

            return false;
        }

        /// <summary>
        /// 软件版本
        /// </summary>
        /// <param name="sysGuid">系统GUID</param>
        /// <param name="operId">操作员号</param>
        /// <param name="branchNo">机构号</param>
        /// <param name="flag">标志</param>
        /// <param name="tradeV">交易版本号</param>
        /// <param name="dynamicKey">动态key</param>
        /// <param name="result">返回结果</param>
        /// <param name="message">返回信息</param>
        /// <returns>0:成功 -1:失败</returns>
        private int LicenseVersionSoftV2(string sysGuid, string operId, string branchNo, int flag, string tradeV, string dynamicKey, ref LockOperResult<LockLoginResultData> result, ref string message)
        {
            try
            {
                result = new LockOperResult<LockLoginResultData>
                {
                    Code = LockOperResultCode.Fail,
                    Data = new LockLoginResultData(),
                    Message = string.Empty,
                };

                var dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestVersion,
                    ProductId = LicenseHelperV2Common.ProductId,
                    BranchNo = branchNo,
                    OperId = operId,
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = 0,
                    SysGuid = string.Empty,
                    Data = string.Empty,
                };

                var resp = LicenseV2Request(dataReq);
                // Fallback version string used when the reply cannot be decrypted or parsed or its
                // Data is blank; the inner catch swallows those failures, so once LicenseV2Request
                // succeeds the method returns 0.
                string str = "1.0.0.0";
                try
                {
                    resp.Data.Content = SignatureTool.AESDecrypt(resp.Data.Content, "GB2312", _BS_AESKEY, _BS_AESVOR);
                    var repResp = JsonConvert.DeserializeObject<Response<string>>(resp.Data.Content);
                    // Surrounding whitespace is removed before use; a null Data throws inside the
                    // inner try and the fallback string is kept.
                    if (!string.IsNullOrEmpty(repResp.Data.Trim()))
                    {
                        str = repResp.Data.Trim();
                    }
                }
                catch
                {
                }

                // The code is set to numeric 0 whatever code the service replied with.
                result.Code = 0;
                result.Message = string.Empty;
                result.Data.Content = str;
                return 0;
            }
            catch (Exception ex)
            {
                // Only a failure in LicenseV2Request or in building the request reaches here.
                message = "请求许可服务异常[9016]:" + ex.Message;
            }

            return -1;
        }

        /// <summary>
        /// 软件机构号
        /// </summary>
        /// <param name="sysGuid">系统GUID</param>
        /// <param name="operId">操作员号</param>
        /// <param name="branchNo">机构号</param>
        /// <param name="flag">标识</param>
        /// <param name="tradeV">交易版本号</param>
        /// <param name="dynamicKey">动态KEY</param>
        /// <param name="result">返回结果</param>
        /// <param name="message">返回信息</param>
        /// <returns>0：成功 -1：失败</returns>
        private int RegisterSoftV2(string sysGuid, string operId, string branchNo, int flag, string tradeV, string dynamicKey, ref LockOperResult<LockLoginResultData> result, ref string message)
        {
            result = new LockOperResult<LockLoginResultData>();

            try
            {
                var guidtemp = sysGuid;
                // Registration is sent under the fixed branch and operator, with Data being the
                // literal "1", a CRLF and the trimmed GUID; a null sysGuid throws and gives -1.
                var dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestRegistered,
                    ProductId = LicenseHelperV2Common.ProductId,
                    BranchNo = "0000",
                    OperId = "1001",
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = 0,
                    SysGuid = string.Empty,
                    Data = "1\r\n" + guidtemp.Trim(),
                };

                var resp = LicenseV2Request(dataReq);
                // Only the outer reply code and message are copied; the Content is neither
                // verified nor decrypted.
                result.Code = (LockOperResultCode)resp.Code;
                result.Message = resp.Message;
                return 0;
            }
            catch (Exception ex)
            {
                message = "请求许可服务异常[9017]:" + ex.Message;
            }

            return -1;
        }

        /// <summary>
        /// 延期申请
        /// </summary>
        /// <param name="sysGuid">系统GUID</param>
        /// <param name="operId">操作员号</param>
        /// <param name="branchNo">机构号</param>
        /// <param name="flag">标识</param>
        /// <param name="tradeV">交易版本号</param>
        /// <param name="dynamicKey">动态KEY</param>
        /// <param name="result">返回结果</param>
        /// <param name="message">返回信息</param>
        /// <returns>0：成功 -1：失败</returns>
        private int DelaySoftV2(string sysGuid, string operId, string branchNo, int flag, string tradeV, string dynamicKey, ref LockOperResult<LockLoginResultData> result, ref string message)
        {
            try
            {
                string guidtemp = sysGuid;
                // Here the caller's branch and operator are sent untrimmed and the trimmed GUID is
                // the whole Data.
                LicenseRequest dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestDelay,
                    ProductId = LicenseHelperV2Common.ProductId,
                    BranchNo = branchNo,
                    OperId = operId,
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = 0,
                    SysGuid = string.Empty,
                    Data = guidtemp.Trim(),
                };

                var resp = LicenseV2Request(dataReq);

                // The result is replaced only after the request succeeds, so on failure the
                // caller's result is left as it was passed in.
                result = new LockOperResult<LockLoginResultData>();
                result.Code = (LockOperResultCode)resp.Code;
                result.Message = resp.Message;
                return 0;
            }
            catch (Exception ex)
            {
                message = "请求许可服务异常[9018]:" + ex.Message;
            }

            return -1;
        }

        /// <summary>
        /// 检查附加值
        /// </summary>
        /// <param name="sysGuid">系统GUID</param>
        /// <param name="operId">操作员号</param>
        /// <param name="branchNo">机构号</param>
        /// <param name="flag">标识</param>
        /// <param name="tradeV">交易版本号</param>
        /// <param name="dynamicKey">动态KEY</param>
        /// <param name="result">返回结果</param>
        /// <param name="message">返回信息</param>
        /// <returns>0：成功 -1：失败</returns>
        private int ValueAddedFunV2(string sysGuid, string operId, string branchNo, int flag, string tradeV, string dynamicKey,
                                    ref LockOperResult<LockLoginResultData> result, ref string message)
        {
            try
            {
                // Data is the trimmed GUID and trimmed operator joined by a tab; the request's
                // OperId stays empty and the operator only travels inside Data.
                var gId = sysGuid.Trim();
                var oId = operId.Trim();
                var temp = gId + "\t" + oId;
                var dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestCheckFunValueV2,
                    BranchNo = branchNo.Trim(),
                    OperId = string.Empty,
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = flag,
                    SysGuid = string.Empty,
                    Data = temp,
                };

                // For the id "24" the request id switches to the face recognition check and Data
                // becomes the raw, untrimmed branchNo plus the trimmed operator.
                if (gId == "24")
                {
                    dataReq.RequId = LicenseRequestId.iRequestCheckFaceRecognitionV2; //人脸属性
                    dataReq.Data = branchNo + "\t" + oId;
                }

                var carBody = LicenseV2Request(dataReq);
                // The signed, decrypted reply is a tab record of timestamp and answer; the same
                // 45-minute window as login applies to the timestamp.
                if (SignatureTool.RSACheckContent(carBody.Data.Content, carBody.Data.Sign, _pubKeyPem.ToString(), "GB2312", "SHA1", false))
                {
                    carBody.Data.Content = SignatureTool.AESDecrypt(carBody.Data.Content, "GB2312", _BS_AESKEY, _BS_AESVOR);
                    var repResp = JsonConvert.DeserializeObject<Response<string>>(carBody.Data.Content);
                    var arr = repResp.Data.Split('\t');
                    var tv = DateTime.ParseExact(arr[0], "yyyy-MM-dd HH:mm:ss", CultureInfo.CurrentCulture);
                    var span = DateTime.Now - tv;
                    if (Math.Abs(span.TotalMinutes) > 45)
                    {
                        throw new LicHelperException("服务返回的数据超时无效");
                    }

                    // Only the exact text "true" in field 1 yields 0; "True", "false" or anything
                    // else yields -1 with no message, so a disabled feature and an error both give
                    // -1 and only the error sets message.
                    return arr[1].Equals("true") ? 0 : -1;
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
        /// 检查附加值
        /// </summary>
        /// <param name="sysGuid">系统GUID</param>
        /// <param name="operId">操作员号</param>
        /// <param name="branchNo">机构号</param>
        /// <param name="flag">标识</param>
        /// <param name="tradeV">交易版本号</param>
        /// <param name="dynamicKey">动态KEY</param>
        /// <param name="result">返回结果</param>
        /// <param name="message">返回信息</param>
        /// <returns>0：成功 -1：失败</returns>
        private int AddedFunCheckV2(string sysGuid, string operId, string branchNo, int flag, string tradeV, string dynamicKey
                                    , ref LockOperResult<LockLoginResultData> result
                                    , ref string message)
        {
            // Result is pre-filled as Fail with an empty Data so the flag-1 path can fill Content
            // and Sign.
            result = new LockOperResult<LockLoginResultData>
            {
                Code = LockOperResultCode.Fail,
                Message = string.Empty,
                Data = new LockLoginResultData
                {
                }
            };

            try
            {
                string gId = sysGuid.Trim();
                var oId = operId.Trim();
                var temp = gId + "\t" + oId;
                var dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestCheckFunValueV2,
                    BranchNo = branchNo.Trim(),
                    OperId = string.Empty,
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = flag,
                    SysGuid = string.Empty,
                    Data = temp,
                };

                if (gId == "24")
                {
                    dataReq.RequId = LicenseRequestId.iRequestCheckFaceRecognitionV2; //人脸属性
                    dataReq.Data = branchNo + "\t" + oId;
                }

                var carBody = LicenseV2Request(dataReq);
                // With flag 1 the verified but still encrypted Content and its Sign are handed
                // back, and 0 means only that the signature matched, not that the feature is on.
                if (dataReq.Flag == 1)
                {
                    if (carBody == null || carBody.Data == null || !SignatureTool.RSACheckContent(carBody.Data.Content, carBody.Data.Sign, _pubKeyPem.ToString(), "GB2312", "SHA1", false))
                    {
                        throw new LicHelperException("服务返回的数据验签失败");
                    }

                    result.Data.Content = carBody.Data.Content;
                    result.Data.Sign = carBody.Data.Sign;
                    return 0;
                }

                // Other flags follow the same decrypt, 45-minute timestamp check and exact "true"
                // test as ValueAddedFunV2.
                if (SignatureTool.RSACheckContent(carBody.Data.Content, carBody.Data.Sign, _pubKeyPem.ToString(), "GB2312", "SHA1", false))
                {
                    carBody.Data.Content = SignatureTool.AESDecrypt(carBody.Data.Content, "GB2312", _BS_AESKEY, _BS_AESVOR);
                    var repResp = JsonConvert.DeserializeObject<Response<string>>(carBody.Data.Content);
                    var arr = repResp.Data.Split('\t');
                    var tv = DateTime.ParseExact(arr[0], "yyyy-MM-dd HH:mm:ss", CultureInfo.CurrentCulture);
                    var span = DateTime.Now - tv;
                    if (Math.Abs(span.TotalMinutes) > 45)
                    {
                        throw new LicHelperException("服务返回的数据超时无效");
                    }

                    return arr[1].Equals("true") ? 0 : -1;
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
        /// 加密串
        /// </summary>
        /// <param name="sysGuid">系统GUID</param>
        /// <param name="operId">操作员号</param>
        /// <param name="branchNo">机构号</param>
        /// <param name="flag">标识</param>
        /// <param name="tradeV">交易版本号</param>
        /// <param name="dynamicKey">动态KEY</param>
        /// <param name="result">返回结果</param>
        /// <param name="message">返回信息</param>
        /// <returns>0：成功 -1：失败</returns>
        private int LicenseEncryptString(string sysGuid, string operId, string branchNo, int flag, string tradeV, string dynamicKey
                                        , ref LockOperResult<LockLoginResultData> result
                                        , ref string message)
        {
            // As in the two string calls below, the result is pre-set to Fail so a thrown error
            // never leaves a success code behind.
            result = new LockOperResult<LockLoginResultData>
            {
                Code = LockOperResultCode.Fail,
                Message = string.Empty,
                Data = new LockLoginResultData
                {
                }
            };

            try
            {
                // The text to encrypt arrives through the dynamicKey parameter; null becomes empty
                // and surrounding whitespace is trimmed.
                var arrContent = dynamicKey ?? string.Empty;
                var dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestEncryptStr2020,
                    BranchNo = string.Empty,
                    OperId = string.Empty,
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = flag,
                    SysGuid = string.Empty,
                    Data = arrContent.Trim(),
                };

                var carBody = LicenseV2Request(dataReq);
                // The outer reply code is checked before decryption and the inner code after it; a
                // null inner response or any non-zero code throws.
                if (carBody.Code != 0)
                {
                    throw new ApplicationException(carBody.Message);
                }

                carBody.Data.Content = SignatureTool.AESDecrypt(carBody.Data.Content, "GB2312", _BS_AESKEY, _BS_AESVOR);
                var repResp = JsonConvert.DeserializeObject<Response<string>>(carBody.Data.Content);

                if (repResp == null)
                {
                    throw new ApplicationException("服务返回数据异常");
                }

                if (repResp.Code != 0)
                {
                    throw new ApplicationException(carBody.Message);
                }

                result.Data.Content = repResp.Data;
                // On success the service's output string is in result.Data.Content and Code is
                // Success.
                result.Code = LockOperResultCode.Success;
                return 0;
            }
            catch (Exception ex)
            {
                // Unlike the lock methods above, failures do not set message: they are rethrown as
                // LicHelperException with number 9021 and the original as inner exception, so this
                // method never returns -1.
                throw new LicHelperException("请求许可服务异常[9021]:", ex);
            }
        }

        /// <summary>
        /// 解密串
        /// </summary>
        /// <param name="sysGuid">系统GUID</param>
        /// <param name="operId">操作员号</param>
        /// <param name="branchNo">机构号</param>
        /// <param name="flag">标识</param>
        /// <param name="tradeV">交易版本号</param>
        /// <param name="dynamicKey">动态KEY</param>
        /// <param name="result">返回结果</param>
        /// <param name="message">返回信息</param>
        /// <returns>0：成功 -1：失败</returns>
        private int LicenseDecryptString(string sysGuid, string operId, string branchNo, int flag, string tradeV, string dynamicKey
                                        , ref LockOperResult<LockLoginResultData> result
                                        , ref string message)
        {
            result = new LockOperResult<LockLoginResultData>
            {
                Code = LockOperResultCode.Fail,
                Message = string.Empty,
                Data = new LockLoginResultData
                {
                }
            };

            try
            {
                // Same flow as LicenseEncryptString with the decrypt request id: the input string
                // arrives in dynamicKey, and null becomes empty.
                var arrContent = dynamicKey ?? string.Empty;
                var dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestDecryptStr2020,
                    BranchNo = string.Empty,
                    OperId = string.Empty,
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = flag,
                    SysGuid = string.Empty,
                    Data = arrContent.Trim(),
                };

                var carBody = LicenseV2Request(dataReq);
                if (carBody.Code != 0)
                {
                    throw new ApplicationException(carBody.Message);
                }

                carBody.Data.Content = SignatureTool.AESDecrypt(carBody.Data.Content, "GB2312", _BS_AESKEY, _BS_AESVOR);
                var repResp = JsonConvert.DeserializeObject<Response<string>>(carBody.Data.Content);

                if (repResp == null)
                {
                    throw new ApplicationException("服务返回数据异常");
                }

                if (repResp.Code != 0)
                {
                    throw new ApplicationException(carBody.Message);
                }

                result.Data.Content = repResp.Data;
                result.Code = LockOperResultCode.Success;
                return 0;
            }
            catch (Exception ex)
            {
                // Failures are rethrown wrapped with number 9022, so callers need their own catch.
                throw new LicHelperException("请求许可服务异常[9022]:", ex);
            }
        }

        /// <summary>
        /// 批量解密
        /// </summary>
        /// <param name="sysGuid">系统GUID</param>
        /// <param name="operId">操作员号</param>
        /// <param name="branchNo">机构号</param>
        /// <param name="flag">标识</param>
        /// <param name="tradeV">交易版本号</param>
        /// <param name="dynamicKey">动态KEY</param>
        /// <param name="result">返回结果</param>
        /// <param name="message">返回信息</param>
        /// <returns>0：成功 -1：失败</returns>
        private int LicenseBatchDecryptStr(string sysGuid, string operId, string branchNo, int flag, string tradeV, string dynamicKey
                                        , ref LockOperResult<LockLoginResultData> result
                                        , ref string message)
        {
            result = new LockOperResult<LockLoginResultData>
            {
                Code = LockOperResultCode.Fail,
                Message = string.Empty,
                Data = new LockLoginResultData
                {
                }
            };

            try
            {
                // The batch input arrives in dynamicKey and is trimmed without a null check, so a
                // null value throws and is rethrown wrapped with number 9023.
                var arrContent = dynamicKey.Trim();
                var dataReq = new LicenseRequest
                {
                    RequId = LicenseRequestId.iRequestDecryptBatchAmt,
                    BranchNo = string.Empty,
                    OperId = string.Empty,
                    DbName = LicenseHelperV2Common.DB_NAME,
                    Flag = flag,
                    SysGuid = string.Empty,
                    Data = arrContent
                };

                var carBody = LicenseV2Request(dataReq);
                if (carBody.Code != 0)
                {
                    throw new ApplicationException(carBody.Message);
                }

                carBody.Data.Content = SignatureTool.AESDecrypt(carBody.Data.Content, "GB2312", _BS_AESKEY, _BS_AESVOR);
                var repResp = JsonConvert.DeserializeObject<Response<string>>(carBody.Data.Content);

                if (repResp == null)
                {
                    throw new ApplicationException("许可服务返回数据异常");
                }

                if (repResp.Code != 0)
                {
                    throw new ApplicationException(carBody.Message);
                }

                result.Data.Content = repResp.Data;
                result.Code = LockOperResultCode.Success;
                return 0;
            }
            catch (Exception ex)
            {
                throw new LicHelperException("请求许可服务异常[9023]:", ex);
            }
        }

        /// <summary>
        /// 锁服务版本是否太低
        /// </summary>
        /// <param name="message">返回信息</param>
        /// <returns>bool true:太低 false:不低</returns>
        private bool IsLicenseVersionLower(ref string message)
        {
            try
            {
                LockOperResult<LockLoginResultData> result = null;
                var response = string.Empty;
                // The version call goes out with a fresh GUID, the fixed branch "0000", operator
                // "1001" and flag 0; it returns non-zero only when the request itself failed, and
                // then response stays empty.
                if (this.LicenseVersionSoftV2(Guid.NewGuid().ToString(), "1001", "0000", 0, "", "", ref result, ref message) == 0)
                {
                    response = result.Data.Content;
                }

                if (string.IsNullOrEmpty(response))
                {
                    return true;
                }

                Version licVersionValue = new Version();
                if (!Version.TryParse(response, out licVersionValue))
                {
                    return true;
                }

                Version licMinVersion = new Version();
                Version.TryParse(LicenseHelperV2Common.MIN_V, out licMinVersion);
                return (licVersionValue.CompareTo(licMinVersion) < 0);
            }
            catch (Exception ex)
            {
                message = "请求许可服务异常[9025]:" + ex.Message;
            }

            // Reached only after an exception, and answers false, meaning not too low.
            return false;
        }

        /// <summary>
        /// 许可初始化
        /// </summary>
        private void LicenseInit()
        {
            // The service URL is rebuilt from DB_HOST on port 15150 before each request, so a
            // changed DB_HOST takes effect on the next call.
            this._url = "http://" + LicenseHelperV2Common.DB_HOST + ":15150/check/lsv2";
            // This key and IV are used by HttpPost to encrypt every request and by most methods to
            // decrypt replies.
            this._BS_AESKEY = "<AES_KEY>";
            this._BS_AESVOR = "<AES_IV>";

            // 许可用公钥
            this._pubKeyPem = new StringBuilder();
            // The four appended pieces form one Base64 public key string that RSACheckContent
            // receives through ToString; creating a new builder each time keeps the pieces from
            // being appended twice across requests.
            this._pubKeyPem.Append("MIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQDfQAa/oZekBwCjjUMtx8EP/Xrx");
            this._pubKeyPem.Append("17EV5hfc4MooWa7v+TFGf12qhAJxA+CAZ9eHXXqpUSHdiveB2o+mBm3LI1sVPVBN");
            this._pubKeyPem.Append("R7rXs5eBbtUwORg+c4mpLh6CsQ0c9c33I7kp+5g7PxbzbyrhWbyDn82WY4Uhc+8R");
            this._pubKeyPem.Append("vj8ph7DJl7FJQz5MHQIDAQAB");
        }

        /// <summary>
        /// 许可请求封装
        /// </summary>
        /// <param name="dataReq">请求数据</param>
        /// <returns>返回Response对象</returns>
        private Response<DataContent> LicenseV2Request(LicenseRequest dataReq)
        {
            try
            {
                // LicenseInit runs before serialization so the URL, AES values and public key
                // exist both for HttpPost and for the caller's later signature check.
                this.LicenseInit();
                string para = JsonConvert.SerializeObject(dataReq);
                // HttpPost encrypts and posts; its raw reply text is deserialized as the outer
                // Response<DataContent>.
                var resp = JsonConvert.DeserializeObject<Response<DataContent>>(this.HttpPost(para));
                return resp;
            }
            catch (Exception ex)
            {
                // Any failure, including both HTTP attempts failing, surfaces as
                // LicHelperException with the original as inner exception, which the callers turn
                // into their own numbered message or rethrow.
                throw new LicHelperException("请求许可服务异常", ex);
            }
        }

        /// <summary>
        /// 在线列表请求
        /// </summary>
        /// <param name="dataReq">请求对象</param>
        /// <returns>列表响应</returns>
        private Response<string> ListOnline(LicenseRequest dataReq)
        {
            // The reply is decrypted without a signature check, and a non-zero inner code throws
            // with the service message, so callers only ever receive responses with Code 0.
            var carBody = LicenseV2Request(dataReq);
            carBody.Data.Content = SignatureTool.AESDecrypt(carBody.Data.Content, "GB2312", _BS_AESKEY, _BS_AESVOR);
            Response<string> repResp = JsonConvert.DeserializeObject<Response<string>>(carBody.Data.Content);

            if (repResp.Code != 0)
            {
                throw new LicHelperException(repResp.Message);
            }

            return repResp;
        }

        /// <summary>
        /// Http Post 请求-与许可服务端交互
        /// </summary>
        /// <param name="dataReqJson">数据</param>
        /// <param name="signed">数据是否已经签名</param>
        /// <returns>返回串</returns>
        private string HttpPost(string dataReqJson, bool signed = false)
        {
            // With the default signed = false the request JSON is AES-encrypted with the instance
            // key and IV; with true it is sent as given. Either way it then becomes the Content of
            // a Request<Default> envelope with Version "1.0.0".
            string sendContent = string.Empty;
            if (signed)
            {
                sendContent = dataReqJson;
            }
            else
            {
                sendContent = SignatureTool.AESEncrypt(dataReqJson, "GB2312", this._BS_AESKEY, this._BS_AESVOR);
            }

            sendContent = JsonConvert.SerializeObject(new Request<Default>
            {
                Version = "1.0.0",
                Data = new Default
                {
                    Content = sendContent
                }
            });

            // The first Post failure is swallowed and the same body is posted once more; an
            // exception from the second attempt propagates to LicenseV2Request. Any exception type
            // triggers the retry, not only network errors.
            try
            {
                return LicenseHelperV2Common.Post(this._url, sendContent);
            }
            catch
            {
            }

            //失败后重试
            return LicenseHelperV2Common.Post(this._url, sendContent);
        }
        #endregion

        /// <summary>
        /// Service endpoint, empty until LicenseInit builds it.
        /// </summary>
        private string _url = string.Empty;

        /// <summary>
        /// AES key used by HttpPost and by the reply decryptions; empty until LicenseInit sets it.
        /// </summary>
        private string _BS_AESKEY = string.Empty;

        /// <summary>
        /// AES IV paired with _BS_AESKEY; OnlineRefreshSoftV2 also uses it together with the
        /// dynamic key.
        /// </summary>
        private string _BS_AESVOR = string.Empty;
    }
}
