/*
 * Exposes HTTP POST endpoints for a tablet client: login and logout through LoginService, plus
 * category, item, order and image-upload actions. Most actions turn the JSON body into a
 * name-to-token dictionary, pass it to CakeTabletAppService, and turn any exception into a failed
 * IResult. Login links the parts. After authentication and lock checks, it maps the uppercased
 * operator id to a new GUID in HttpRuntime.Cache. On success it also stores a GlobalVar built from
 * the login user in GlobalContext. ClsGet later expects that id and GUID back in the uid and
 * accessToken headers, and LogOut calls LockLogOut and then removes the context.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Http;
using EVMETOR.ESHOP5.Common;
using EVMETOR.ESHOP5.Domain.Admin.Contract;
using EVMETOR.ALBELIX.Application.Bas;
using Newtonsoft.Json.Linq;
using EVMETOR.ESHOP5.PublicComponent;
using EVMETOR.ESHOP5.Domain.Admin.Implement;
namespace EVMETOR.ALBELIX.WebApi.Bas
{
    public class CakeTabletController : BaseController
    {
        /// <summary>
        /// The base class gets its own CakeTabletAppService instance, but the actions below use the
        /// cakeTabletAppService field, which is a second instance. Login and logout use two
        /// separate LoginService objects, one typed as ILogInService and one as ILogOutService.
        /// </summary>
        public CakeTabletController()
            : base(new CakeTabletAppService())
        {
            _logInSRV = new LoginService();
            _logOutSRV = new LoginService();
        }
        CakeTabletAppService cakeTabletAppService = new CakeTabletAppService();
        /// <summary>
        /// This field lives as long as the controller instance. Only LoadSelectItems writes to it;
        /// every other action declares a local of the same name.
        /// </summary>
        Application.IResult ir = new Application.IResult();

        private ILogInService _logInSRV;
        private ILogOutService _logOutSRV;
        #region API接口

        #region 登录退出
        [HttpPost]
        public Application.IResult LogOut([FromBody]JObject data)
        {
            Application.IResult ir = new Application.IResult();
            try
            {
                // All three keys must be present. A missing key makes the indexer return null, the
                // ToObject call then throws, and the catch turns that into a failed result.
                string operId = data["operid"].ToObject<string>();
                string oper_guid = data["OperGuid"].ToObject<string>();
                string branchNo = data["branchNo"].ToObject<string>();


                string str = "";
                // The empty string and the reason value are fixed arguments. lockOut_desc is
                // filled by LockLogOut and appended to the success message.
                string reason = "1";
                string lockOut_desc = "";
                _logOutSRV.LockLogOut(oper_guid, str, branchNo, operId, reason, ref lockOut_desc);
                // The context is removed only after LockLogOut returns normally; if LockLogOut
                // throws, the context stays and State is set to false.
                GlobalContext.RemoveContext();
                ir.Msg = "解绑成功" + lockOut_desc;
                return ir;
            }
            catch (Exception ex)
            {
                ir.State = false;
                // The message is built by appending: innermost exception first, then the inner
                // one, the outer message and the stack trace, e.g.
                // "【Inner:】a【Inner:】b【Outter:】c【StackTrace:】...".
                if (ex.InnerException != null)
                {
                    if (ex.InnerException.InnerException != null)
                    {
                        ir.Msg += "【Inner:】" + ex.InnerException.InnerException.Message;
                    }
                    ir.Msg += "【Inner:】" + ex.InnerException.Message;
                }
                ir.Msg += "【Outter:】" + ex.Message;
                ir.Msg += "【StackTrace:】" + ex.StackTrace;
                return ir;
            }
        }
        /// <summary>
        /// 登录接口
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        [AllowAnonymous]
        public Application.IResult Login([FromBody]JObject data)
        {
            Application.IResult ir = new Application.IResult();
            try
            {
                string ope_id = data["id"].ToObject<string>();
                string pwd = data["password"].ToObject<string>();
                // isPos is optional and defaults to "0". Its value goes to CheckBakLoginStatus and
                // is later copied onto GlobalVar.IsPOS.
                string pos = data["isPos"] == null ? "0" : data["isPos"].ToObject<string>();
                // A new 32-character hex GUID with the dashes removed; the block below may replace
                // it with the GUID already held in the context.
                string oper_guid = Guid.NewGuid().ToString().Replace("-", "");
                if (string.IsNullOrEmpty(ope_id) || string.IsNullOrEmpty(pwd))
                {
                    ir.Msg = "引用参数错误，请检查程序!";
                    ir.State = false;
                    ir.Code = 302;
                    return ir;
                }
                // An existing context decides what happens next. The same operator with a stored
                // OperGuid keeps that GUID, so the cached value survives a repeat login. A
                // different operator, or a missing OperGuid, is refused with code 303 before
                // authentication runs.
                if (GlobalContext.Gvar != null)
                {
                    if (CurrentOperId == ope_id && !string.IsNullOrEmpty(GlobalContext.Gvar.OperGuid))
                    {
                        oper_guid = GlobalContext.Gvar.OperGuid;

                    }
                    else
                    {
                        ir.Msg = "同种浏览器只能登录一个账号，请先退出其他账号或清除浏览器缓存再进行登录！";
                        ir.State = false;
                        ir.Code = 303;
                        return ir;
                    }
                }
                // Uppercasing happens after the context comparison but before authentication and
                // caching, so the cache key is always the uppercase id.
                ope_id = ope_id.ToUpper();
                AuthResult authRst = _logInSRV.Authentication(ope_id, pwd, false);
                // When Type is Succeed, the branch below reads LoginUser directly.
                String loginBranchNo = authRst.LoginUser != null ? authRst.LoginUser.LoginBranchNo : "";
                if (authRst.Type == ValidateResultType.Succeed)
                {
                    //根据是否被锁判断是否能登录
                    //1、未锁账户正常登录
                    //2、账户已被锁：被锁账户在原服务器上则正常登录，在非原服务器上则禁止登录
                    String bakOperId = System.Guid.NewGuid().ToString().Replace("-", "");
                    string msg = string.Empty;
                    // Both settings come from GetSystemValByVarId, with "0" and "1" as defaults.
                    // The trade version is written onto LoginUser so that CreateGvar copies it
                    // into the context.
                    string isForceLogin = cakeTabletAppService.GetSystemValByVarId("isForceLogin", "0");
                    string TradeVersion_ = cakeTabletAppService.GetSystemValByVarId("TradeVersions", "1");
                    authRst.LoginUser.TradeVersion = TradeVersion_;

                    bool IsLock = cakeTabletAppService.CheckBakLoginStatus(ope_id, bakOperId, loginBranchNo, TradeVersion_, ref msg, pos, isForceLogin, "0");
                    bool forceLogin = false;
                    // Force login only overrides a lock that came with no message. For example,
                    // isForceLogin "1", IsLock true and an empty msg give IsLock false and
                    // forceLogin true. With a non-empty msg, the login is still refused and msg is
                    // shown.
                    if (isForceLogin == "1")
                    {
                        if (IsLock && string.IsNullOrEmpty(msg))
                        {
                            IsLock = false;
                            forceLogin = true;
                        }
                    }
                    if (IsLock)
                    {
                        if (!string.IsNullOrEmpty(msg))
                        {
                            ir.Msg = msg;
                        }
                        else
                        {
                            ir.Msg = "该账号已登录，禁止再进行登录！";
                        }
                        ir.State = false;
                        return ir;
                    }
                    //----单点登录处理
                    authRst.LoginUser.OperGuid = oper_guid;
                    //缓存Operid
                    HttpRuntime.Cache.Remove(ope_id);
                    // Remove then Insert replaces any earlier GUID cached for this operator, so
                    // the token from a previous login no longer matches in ClsGet.
                    HttpRuntime.Cache.Insert(ope_id, oper_guid);
                    //----锁验证
                    String errMesToUser = "";
                    LockOperResult<LockLoginResultData> lockResult = null;
                    // ServerIP is cleared before CheckLockInfo, which receives the user, the
                    // request URL and the client address.
                    authRst.LoginUser.ServerIP = string.Empty;
                    var lockCode = _logInSRV.CheckLockInfo(authRst.LoginUser, HttpContext.Current.Request.Url.AbsoluteUri, HttpContext.Current.Request.UserHostAddress, ref lockResult, ref errMesToUser);
                    // Demo users get fixed key and serial constants after the check. In case 0, a
                    // LockNo from lockResult.Data still overwrites the serial.
                    if (authRst.LoginUser.IsDemo)
                    {
                        authRst.LoginUser.LockKey = "00000000";
                        authRst.LoginUser.LockSerialNo = "0000000000000000";
                    }
                    // With lock code 0, State changes only if lockResult reports a non-Succeed
                    // code; a null lockResult leaves Msg unset. Any other code fails the login
                    // with the text CheckLockInfo wrote to errMesToUser.
                    switch (lockCode)
                    {
                        case 0:
                            //锁操作后的返回消息
                            if (lockResult != null)
                            {
                                if (lockResult.Data != null)
                                {
                                    authRst.LoginUser.LockSerialNo = lockResult.Data.LockNo;
                                }
                                ir.Msg = lockResult.Message;
                                // On a forced login, a blank lock message is replaced by a notice
                                // that other sessions of the same account will be kicked out.
                                if (forceLogin && SIConverter.TryStr(ir.Msg).Trim() == "")
                                {
                                    ir.Msg = "该账号已登录，登录后将自动踢出其他该相同账号！";
                                }
                                if (lockResult.Code != LockOperResultCode.Succeed)
                                {
                                    ir.State = false;
                                }
                            }
                            
                            break;
                        default:
                            ir.State = false;
                            ir.Msg = errMesToUser;
                            break;
                    }

                    // The GlobalVar is built even when the login failed. It is stored in
                    // GlobalContext only if no step above set State to false.
                    GlobalVar gvar = CreateGvar(authRst.LoginUser);
                    //刷新pos登陆状态
                    gvar.IsPOS = pos;
                    if (ir.State == true)
                    {
                        GlobalContext.SetContext(gvar);
                    }
                }
                // Every path that reaches here without an exception returns authRst as Data. This
                // includes failed authentication, where nothing else on the result is changed.
                ir.Data = authRst;
                return ir;
            }
            catch (Exception ex)
            {
                ir.State = false;
                if (ex.InnerException != null)
                {
                    if (ex.InnerException.InnerException != null)
                    {
                        ir.Msg += "【Inner:】" + ex.InnerException.InnerException.Message;
                    }
                    ir.Msg += "【Inner:】" + ex.InnerException.Message;
                }
                ir.Msg += "【Outter:】" + ex.Message;
                ir.Msg += "【StackTrace:】" + ex.StackTrace;
                return ir;
            }
        }
        /// <summary>
        /// Copies OperContext into GlobalVar field by field. mobile_grant lands in MobileRight, and
        /// IsPOS is set by Login afterwards rather than here. A field added to either type must be
        /// added here to reach the context.
        /// </summary>
        private GlobalVar CreateGvar(OperContext oper)
        {
            GlobalVar gvar = new GlobalVar()
            {
                AmountFormat = oper.AmountFormat,
                DateFormat = oper.DateFormat,
                DateTimeFormat = oper.DateTimeFormat,

                NumberFormat = oper.NumberFormat,

                PriceFormat = oper.PriceFormat,
                RateFormat = oper.RateFormat,

                CashierFlag = oper.CashierFlag,
                CBranchAearName = oper.CBranchAearName,
                CBranchAearNo = oper.CBranchAearNo,

                Cus_Address = oper.Cus_Address,
                Cus_Name = oper.Cus_Name,

                DataGrantType = oper.DataGrantType,

                ItemBrandDataGrant = oper.ItemBrandDataGrant,
                ItemClsDataGrant = oper.ItemClsDataGrant,

                PriceRight = oper.PriceRight,

                IsAreaOper = oper.IsAreaOper,
                IsVipOnly = oper.IsVipOnly,
                LoginBranchNo = oper.LoginBranchNo,
                LoginBranchName = oper.LoginBranchName,
                OperId = oper.OperId,
                OperName = oper.OperName,
                OperGuid = oper.OperGuid,
                TradeType = oper.TradeType,

                StockNo = oper.StockNo,
                StockName = oper.StockName,

                LocalMac = oper.LocalMac,
                ServerIP = oper.ServerIP,
                IsDemo = oper.IsDemo,
                IsNoneDog = oper.IsNoneDog,
                LockKey = oper.LockKey,
                LockSerialNo = oper.LockSerialNo,
                LockUserMessage = oper.LockUserMessage,
                SysNewDate = oper.SysNewDate,
                BranchHeader = oper.BranchHeader,
                IsBranchLeague = oper.IsBranchLeague,
                IsSupVisible = oper.IsSupVisible,
                Sale_flag = oper.Sale_flag,
                Sale_id = oper.Sale_id,
                Technician_flag = oper.Technician_flag,
                Technician_no = oper.Technician_no,
                SuperGrant_flag = oper.SuperGrant_flag,
                OpenState = oper.OpenState,
                ScanCode = oper.ScanCode,
                WxLogin = oper.WxLogin,
                Decision_Flag = oper.Decision_Flag,
                ConType = oper.ConType,
                TradeVersion = oper.TradeVersion,
                MobileRight = oper.mobile_grant,
                apply_by_head = oper.apply_by_head,
                DynamicKey = oper.DynamicKey,
                SaveDiscountRate = oper.SaveDiscountRate
            };
            return gvar;
        }

        #endregion
        /// <summary>
        /// 获取订单
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public Application.IResult getOrder([FromBody]JObject data)
        {
            Application.IResult ir = new Application.IResult();
            try
            {
                // Uses BakCommonController.CreateDic, not the CreateDic in this class. Exceptions
                // from it or from the service become a failed result carrying only the message.
                Dictionary<string, JToken>
                    dic = BakCommonController.CreateDic(data);
                return cakeTabletAppService.getOrder(dic);
            }
            catch (Exception ex)
            {
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }
        [HttpPost]
        public Application.IResult ClsGet([FromBody]JObject data)
        {
            Application.IResult ir = new Application.IResult();
            try
            {
                Dictionary<string, JToken>
                    dic = BakCommonController.CreateDic(data);
                // Both headers are required (otherwise code 701), and the cache entry keyed by uid
                // must equal accessToken (otherwise 702). Login keys the cache by the uppercased
                // operator id and stores the GUID it also returns in authRst.LoginUser.OperGuid.
                // So uid must be that uppercase id and accessToken the GUID from the latest login.
                var accessToken = HttpContext.Current.Request.Headers["accessToken"];
                var uid = HttpContext.Current.Request.Headers["uid"];
                if (string.IsNullOrEmpty(accessToken) || string.IsNullOrEmpty(uid))
                {
                    ir.State = false;
                    ir.Msg = "登录失效";
                    ir.Code = 701;
                    return ir;
                }
                // Data echoes the headers and is set before the cache check, so a 702 failure
                // still carries them. On success, the service result replaces this object
                // entirely.
                ir.Data = new { accessToken = accessToken, uid = uid };
                if (HttpRuntime.Cache.Get(uid) == null || HttpRuntime.Cache.Get(uid).ToString() != accessToken)
                {
                    ir.State = false;
                    ir.Msg = "登录失效,登录信息不正确";
                    ir.Code = 702;
                    return ir;
                }
                return cakeTabletAppService.ClsGet(dic);
            }
            catch (Exception ex)
            {
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }
        /// <summary>
        /// Unlike ClsGet, this action and ClsSort and ClsDelete pass the body straight to the
        /// service without checking the uid and accessToken headers.
        /// </summary>
        [HttpPost]
        public Application.IResult ClsSave([FromBody]JObject data)
        {
            Application.IResult ir = new Application.IResult();
            try
            {
                Dictionary<string, JToken>
                    dic = BakCommonController.CreateDic(data);
                return cakeTabletAppService.ClsSave(dic);
            }
            catch (Exception ex)
            {
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }

        }
        [HttpPost]
        public Application.IResult ClsSort([FromBody]JObject data)
        {
            Application.IResult ir = new Application.IResult();
            try
            {
                Dictionary<string, JToken>
                    dic = BakCommonController.CreateDic(data);
                return cakeTabletAppService.ClsSort(dic);
            }
            catch (Exception ex)
            {
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }
        [HttpPost]
        public Application.IResult ClsDelete([FromBody]JObject data)
        {
            Application.IResult ir = new Application.IResult();
            try
            {
                Dictionary<string, JToken>
                    dic = BakCommonController.CreateDic(data);
                return cakeTabletAppService.ClsDelete(dic);
            }
            catch (Exception ex)
            {
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }
        #region 选单
        [HttpPost]
        public Application.IResult LoadItemClasses([FromBody]JObject data)
        {
            // There is no try/catch here. pid, operid and depth must all be present and depth must
            // convert to int, otherwise the exception leaves the action.
            return cakeTabletAppService.
               QueryItemClasses(data["pid"].ToObject<string>(), data["operid"].ToObject<string>(),
               data["depth"].ToObject<int>());
        }

        [HttpPost]
        public virtual Application.IResult
            LoadSelectItems([FromBody]JObject data)
        {
            // Only id is checked, and the failure is reported through the shared ir field.
            if (data["id"] == null)
            {
                ir.State = false;
                ir.Msg = "指定参数有误";
                return ir;
            }
            // When loadAll is true, the service gets null paging, operator and branch values, e.g.
            // {id, loadAll: true} ignores any pageindex sent. When it is false, pagesize,
            // pageindex, operid and branchno must all be present, or ToObject throws on the
            // missing key.
            bool loadAll =
                data["loadAll"] != null ? data["loadAll"].ToObject<bool>() : false;
            int? pSize = loadAll ? (int?)null : data["pagesize"].ToObject<int?>();
            int? pIndex = loadAll ? (int?)null : data["pageindex"].ToObject<int?>();
            string operid = loadAll ? (string)null : data["operid"].ToObject<string>();
            string branchno = loadAll ? (string)null : data["branchno"].ToObject<string>();

            // Uses this class's CreateDic, so the dictionary also holds id, loadAll and the paging
            // keys alongside any filters.
            Dictionary<string, JToken> dic = CreateDic(data);
            return cakeTabletAppService.LoadSelectItems(dic, operid, branchno, pIndex, pSize);
        }
        /// <summary>
        /// 解析data里面的所有键值对
        /// </summary>
        /// <param name="data"></param>
        public static Dictionary<string, JToken>
            CreateDic(JObject data)
        {
            // A null body yields an empty dictionary instead of an exception. Otherwise each
            // top-level property becomes one entry holding its JToken value.
            Dictionary<string, JToken> dic = new Dictionary<string, JToken>();
            if (data == null)
            {
                return dic;
            }
            foreach (JProperty property in data.Properties())
            {
                dic.Add(property.Name, property.Value);
            }
            return dic;
        }


        #endregion
        #region 绑定商品
        /// <summary>
        /// 绑定商品
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public Application.IResult BindItems([FromBody]JObject data)
        {
            Application.IResult ir = new Application.IResult();
            try
            {
                Dictionary<string, JToken> dic =BakCommonController.CreateDic(data);
                return cakeTabletAppService.BindItems(dic);
            }
            catch (Exception ex)
            {
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }
        #endregion
        [HttpPost]
        public Application.IResult GetItems([FromBody]JObject data)
        {
            Application.IResult ir = new Application.IResult();
            try
            {
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);
                return cakeTabletAppService.GetItems(dic);
            }
            catch (Exception ex)
            {
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }

        [HttpPost]
        public Application.IResult UploadAdvPic()
        {
            HttpRequest formData = HttpContext.Current.Request;
            Application.IResult ir = new Application.IResult();
            try
            {
                // Only the first posted file is saved. With no file, State is false and Msg is
                // left unset.
                if (formData.Files.Count > 0)
                {
                    string tablePath = HttpContext.Current.Server.MapPath("~/Photo/Tablet");
                    if (!System.IO.Directory.Exists(tablePath))
                    {
                        System.IO.Directory.CreateDirectory(tablePath);
                    }
                    var partialName = System.Guid.NewGuid().ToString();
                    var file = formData.Files[0];
                    // The extension is kept only when MimeMapping maps it to an image type.
                    // "Cake.JPG" becomes ".jpg" (image/jpeg) and is kept, while "menu.txt" or a
                    // name with no extension is saved as ".png".
                    var extension = System.IO.Path.GetExtension(file.FileName).ToLower();
                    if (string.IsNullOrEmpty(extension)
                        || !MimeMapping.GetMimeMapping("file" + extension).StartsWith("image/", StringComparison.OrdinalIgnoreCase))
                    {
                        extension = ".png";
                    }
                    // Saving under a fresh GUID name keeps uploads from overwriting each other.
                    // fileUrl is the site-relative path, and partialName is the bare file name
                    // with its extension.
                    string fileUrl = "/Photo/Tablet/" + partialName + extension;
                    string serverPath = HttpContext.Current.Server.MapPath("~" + fileUrl);
                    file.SaveAs(serverPath);
                    ir.State = true;
                    ir.Msg = "上传成功";
                    ir.Data = new { fileUrl = fileUrl, partialName = partialName + extension };
                }
                else
                {
                    ir.State = false;
                }
            }
            catch (Exception ex)
            {
                ir.State = false;
                ir.Msg = ex.Message;
            }
            return ir;
        }

        [HttpPost]
        public Application.IResult ItemsExtend([FromBody]JObject data)
        {
            Application.IResult ir = new Application.IResult();
            try
            {
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);
                return cakeTabletAppService.ItemsExtend(dic);
            }
            catch (Exception ex)
            {
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }

        /// <summary>
        /// 开单
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public Application.IResult orderSave([FromBody]JObject data)
        {
            Application.IResult ir = new Application.IResult();
            try
            {
                // Like the other wrappers here, this reports only ex.Message. The longer
                // nested-exception text is built only in Login and LogOut.
                Dictionary<string, JToken> dic = BakCommonController.CreateDic(data);
                return cakeTabletAppService.orderSave(dic);
            }
            catch (Exception ex)
            {
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }

        #endregion
    }
}
