/*
 * Base Web API controller that copies the login context into properties and serves shared settings
 * endpoints. The constructor reads operator, branch, stock and licence flags from
 * GlobalContext.Gvar. When a branch number is present, it then loads the branch address, contact
 * and phone from BranchService. LoadSystemSetting merges formats from the BaseAppService passed in
 * by the subclass with those properties and with access checks. It caches the result per operator
 * and menu, and subclasses can add fields through BuildSystemSetting. The two business-setting
 * actions turn a JSON object into a key dictionary with CreateQueryParamDic, then read or write
 * each key through a system-setting service.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using EVMETOR.ALBELIX.Application;
using EVMETOR.ESHOP5.Application.Core;
using EVMETOR.ESHOP5.Domain.Admin.Contract;
using EVMETOR.ESHOP5.Domain.Admin.Implement;
using EVMETOR.ESHOP5.Domain.Bas.Contract;
using EVMETOR.ESHOP5.Domain.Bas.Implement;
using EVMETOR.ESHOP5.Entity;
using EVMETOR.ESHOP5.PublicComponent;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Http;
namespace EVMETOR.ALBELIX.WebApi
{
    /// <summary>
    /// The constructor sets the properties below once. Subclasses can only read them, except
    /// CurrentBranchHeader and CurrentIsBranchLeague (protected setters) and SuperGrant_flag
    /// (public setter).
    /// </summary>
    [EvmetorAuthorize]
    //SISS定制系统控制器基类
    public class BaseController : ApiController
    {
        //门店信息服务
        protected BaseAppService BaseAS { get; private set; }
        /// <summary>
        /// Assigned in the constructor even when no branch is logged in, so subclasses can always
        /// use it.
        /// </summary>
        protected IBranchService BranchService { get; private set; }


        //操作员ID
        protected string CurrentOperId { get; private set; }
        //操作员姓名
        protected string CurrentOperName { get; private set; }
        //登录店号
        protected string CurrentBranchNo { get; private set; }
        //经营类型
        protected string CurrentBranchTradeType { get; private set; }
        //门店名称
        protected string CurrentBranchName { get; private set; }
        //门店地址
        protected string CurrentBranchAddress { get; private set; }
        //门店姓名
        protected string CurrentBranchMan { get; private set; }
        //门店电话
        protected string CurrentBranchTel { get; private set; }
        //当前店仓
        protected string CurrentStockNo { get; private set; }
        //当前店仓名称
        protected string CurrentStockName { get; private set; }
        //门店单位地区管理权限
        protected bool IsAreaLogin { get; private set; }
        //门店单位地区
        protected string CurrentAreaNo { get; private set; }
        //是否是演示版
        protected bool IsDemo { get; private set; }
        //是否是免加密锁
        protected bool IsNoneDog { get; private set; }
        /// <summary>
        /// 是否是供应商门店
        /// </summary>
        protected bool CurrentBranchSupVisible { get; private set; }

        //当前接口商登录帐号AppId
        protected string CurrentBranchHeader { get; set; }

        /// <summary>
        /// 是否是连锁门店
        /// </summary>
        protected bool CurrentIsBranchLeague { get; set; }

        //销售档是否开启
        protected bool Sale_flag { get; private set; }
        //门店销售档开启时对应的可执行的销售档id
        protected string Sale_id { get; private set; }
        //是否处于会员独立开单模式
        protected string IsVipOnly { get; private set; }


        /// <summary>
        /// 是否有同步销售标记
        /// </summary>
        public bool SuperGrant_flag { get; set; }


        /// <summary>
        /// 解锁密码
        /// </summary>
        protected string LockKey { get; private set; }


        /// <summary>
        /// A new instance is created for each controller at field initialisation. Only
        /// loadBussinessSystem and updateBussinessSystem use it, and it works apart from BaseAS.
        /// </summary>
        private ISysSettingService _sysSettingSrv = new SysSettingService();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="baseAS">业务服务对象</param>
        public BaseController(BaseAppService baseAS)
        {
            // Stored before the context check so it is set even when the global context is
            // missing; LoadSystemSetting reads formats and rights from it.
            BaseAS = baseAS;
            // Without a global context every session property keeps its default (null strings,
            // false flags). CurrentBranchNo stays null, so the branch lookup below is skipped.
            if (GlobalContext.Gvar != null)
            {
                var globalVar = GlobalContext.Gvar;
                CurrentOperId = globalVar.OperId;
                CurrentOperName = globalVar.OperName;
                CurrentBranchNo = globalVar.LoginBranchNo;
                CurrentBranchName = globalVar.LoginBranchName;
                CurrentStockNo = globalVar.StockNo;
                CurrentStockName = globalVar.StockName;
                CurrentBranchTradeType = globalVar.TradeType;
                IsAreaLogin = globalVar.IsAreaOper;
                CurrentAreaNo = globalVar.CBranchAearNo;
                IsDemo = globalVar.IsDemo;
                IsNoneDog = globalVar.IsNoneDog;
                Sale_id = globalVar.Sale_id;
                Sale_flag = globalVar.Sale_flag;
                SuperGrant_flag = globalVar.SuperGrant_flag;
                IsVipOnly = globalVar.IsVipOnly;
                CurrentBranchSupVisible = globalVar.IsSupVisible;
                CurrentBranchHeader = globalVar.BranchHeader;
                CurrentIsBranchLeague = globalVar.IsBranchLeague;
                this.LockKey = globalVar.LockKey;
            } 
            BranchService = new BranchService();
            // Without a branch number there is nothing to look up, so the branch address, contact
            // and phone stay null.
            if (string.IsNullOrWhiteSpace(CurrentBranchNo))
                return;
            // The global context holds only the branch number and name, so the other branch
            // details need this separate lookup.
            t_bd_branch_info branchInfo = BranchService.GetBranchInfo(CurrentBranchNo);
            CurrentBranchAddress = branchInfo.address;
            CurrentBranchMan = branchInfo.branch_man;
            CurrentBranchTel = branchInfo.branch_tel;
        }


        /// <summary>
        /// 查询系统设置
        /// </summary>
        /// <param name="data">传入的参数</param>
        /// <returns>系统设置数据</returns>
        [HttpPost]
        public virtual JObject LoadSystemSetting([FromBody]JObject data)
        {
            // Example: operator 1001 with menuId M05 gives SystemSetting_1001_M05, and without a
            // menuId the key is SystemSetting_1001. The key holds only operator and menu. Within
            // the cache lifetime, the same operator therefore gets the stored branch, stock and
            // rights values even if those change.
            string cacheKey = "SystemSetting_" + CurrentOperId;
            if (data != null && data["menuId"] != null)
            {
                cacheKey = cacheKey + "_" + data["menuId"].ToString();
            }
            // HttpRuntime.Cache is shared by the whole application. An entry built by one
            // subclass's BuildSystemSetting is returned to any other derived controller asked with
            // the same operator and menu.
            object cacheVal = HttpRuntime.Cache.Get(cacheKey);
            if (cacheVal == null)
            {
                JObject setting = new JObject();
                //数量格式化
                setting.Add(new JProperty("qtyFormat", BaseAS.QtyFormat));
                //单价格式化
                setting.Add(new JProperty("priceFormat", BaseAS.PriceFormat));
                //金额格式化
                setting.Add(new JProperty("amountFormat", BaseAS.AmountFormat));
                //日期格式化
                setting.Add(new JProperty("dateFormat", BaseAS.DateFormat));
                //税率
                setting.Add(new JProperty("rateFormat", BaseAS.RateFormat));
                //当前操作员Id
                setting.Add(new JProperty("currentOperId", CurrentOperId));
                //当前操作员姓名
                setting.Add(new JProperty("currentOperName", CurrentOperName));
                //当前操作门店编号
                setting.Add(new JProperty("currentBranchNo", CurrentBranchNo));
                //门店名称
                setting.Add(new JProperty("currentBranchName", CurrentBranchName));
                //企业名称
                setting.Add(new JProperty("customerName", BaseAS.CustomerName));
                //企业地址
                setting.Add(new JProperty("customerAddress", BaseAS.CustomerAddress));
                //是否是演示版
                setting.Add(new JProperty("printDemoUse", BaseAS.PrintDemoUse));
                //是否是演示版
                setting.Add(new JProperty("isDemo", IsDemo));
                //是否是免加密狗
                setting.Add(new JProperty("isNoneDog", IsNoneDog));
                //版本控制器
                setting.Add(new JProperty("tradeVersions", BaseAS.TradeVersions));
                //是否是供应商门店
                setting.Add(new JProperty("IsSupVisible", this.CurrentBranchSupVisible));

                var accessAuth = new AccessAuthorization();
                // isMarking is true when access authorization passes or the build is a demo. It is
                // false only when both fail.
                if (!accessAuth.IsAccessible() && !IsDemo)
                {
                    setting.Add(new JProperty("isMarking", false));
                }
                else
                {
                    setting.Add(new JProperty("isMarking", true));
                }
                bool showCanInOut = false;
                AccessAuthorization ao = new AccessAuthorization();
                // This check runs before the site check. isWeb is true if the site check, this
                // vafunc_20 check or demo mode holds, and false only when all three fail.
                showCanInOut = ao.IsAccessible("vafunc_20");
                //判断是否是ESHOP登录的
                if (ao.IsWebSiteFromEvmetorDemo())
                {
                    setting.Add(new JProperty("isWeb", true));
                }
                else if (showCanInOut || IsDemo)
                {
                    setting.Add(new JProperty("isWeb", true));
                }
                else
                { 

                    setting.Add(new JProperty("isWeb", false));
                }
                //如果菜单编号、店号、操作员编号不为空，查询当前菜单操作权限
                if (data != null && data["menuId"] != null)
                {
                    var menuId = data["menuId"].ToObject<string>();
                    // Rights depend on menu, operator and trade type, but the trade type is not
                    // part of the cache key.
                    var oper = BaseAS.GetOperationRight(menuId, CurrentOperId, CurrentBranchTradeType);
                    setting.Add(new JProperty("edit", oper.editGrant));
                    setting.Add(new JProperty("setting", oper.settingGrant));
                    setting.Add(new JProperty("print", oper.printGrant));
                    setting.Add(new JProperty("export", oper.exportGrant));
                    setting.Add(new JProperty("approve", oper.approveGrant));
                    setting.Add(new JProperty("printSetGrant", oper.printSetGrant));
                    setting.Add(new JProperty("delete", oper.deleteGrant));
                }
                // Subclass additions are made before caching, so they are stored with the object
                // and not rebuilt on cache hits.
                BuildSystemSetting(setting);
                // Sliding expiration of 15 minutes: each hit within that window keeps the entry
                // alive. The same JObject instance is stored here and returned on later hits.
                HttpRuntime.Cache.Add(cacheKey, setting, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 15, 0), System.Web.Caching.CacheItemPriority.Normal, null);
                return setting;
            }
            else
            {
                // A value under this key that is not a JObject comes back as null from the as
                // cast.
                return cacheVal as JObject;
            }
        }
        /// <summary>
        /// 用于构建附加的系统设置属性
        /// </summary>
        /// <param name="setting">需要构建的附加对象，为空的话需要先创建一个</param>
        protected virtual void BuildSystemSetting(JObject setting)
        {

        }

        /// <summary>
        /// 从Json创建一个字典
        /// </summary>
        /// <param name="data">传入的Json</param>
        /// <returns>字典</returns>
        protected virtual Dictionary<string, object> CreateQueryParamDic(JObject data)
        {
            // Each value is the raw JToken of its property, so callers convert it themselves. A
            // null body gives an empty dictionary, which makes both business-setting actions
            // return an empty Data.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            if (data == null)
                return dic;
            //添加参数
            foreach (JProperty prop in data.Properties())
            {
                dic.Add(prop.Name, prop.Value);
            }
            return dic;
        }

        /// <summary>
        /// 加载业务系统相差配置
        /// </summary>
        /// <param name="data">传入的参数</param>
        /// <returns>系统参数</returns>
        [HttpPost]
        public virtual IResult loadBussinessSystem(JObject data)
        {
            IResult result = new IResult();
            try
            {
                // Each property name in the body is looked up as a system variable id, and the
                // stored value is returned under the same name. The property values sent are
                // ignored. For example, a body with properties a and b returns the stored settings
                // for a and b.
                Dictionary<string, string> values = new Dictionary<string, string>();
                //获取参数值
                foreach (var param in CreateQueryParamDic(data))
                {
                    values.Add(param.Key, _sysSettingSrv.GetSystemValByVarId(param.Key, "0", false));
                }
                result.Data = values;
                return result;
            }
            catch (Exception ex)
            {
                // Any exception ends the whole request with State false and the exception message;
                // no partial values are returned.
                result.State = false;
                result.Msg = ex.Message;
                return result;
            }
        }
        /// <summary>
        /// 保存业务系统参数
        /// </summary>
        /// <param name="data">保存的参数值</param>
        /// <returns>true:成功 false：失败</returns>
        [HttpPost]
        public virtual IResult updateBussinessSystem(JObject data)
        {
            IResult result = new IResult();
            try
            {
                Dictionary<string, string> values = new Dictionary<string, string>();
                Dictionary<string, object> dic = CreateQueryParamDic(data);
                foreach (var param in dic)
                {
                    //参数实体
                    t_sys_system setting = new t_sys_system();
                    setting.sys_var_id = param.Key;
                    // The value is a JToken, and dynamic dispatch reaches its ToObject<string>. A
                    // numeric value such as 5 is saved as the text 5.
                    setting.sys_var_value = ((dynamic)dic[param.Key]).ToObject<string>();
                    //保存
                    _sysSettingSrv.UpdateOrAddSystemValByVarId(setting);
                }
                result.Data = values;
                return result;
            }
            catch (Exception ex)
            {
                result.State = false;
                result.Msg = ex.Message;
                return result;
            }
        }

    }
}
