/*
 * Exposes shop-level POST endpoints that mostly read fields from the JSON body and pass them to a
 * BakCommonAppService, together with the current operator and branch from the base controller. Two
 * endpoints instead build a small JSON body themselves, post it to a remote cloud service through
 * HttpHelper and return the raw response text. Several endpoints turn the body into a
 * name-to-token dictionary with CreateDic, which BspController also uses. Input errors found here
 * are reported through the ir field by setting State to false and Msg to a message.
 */
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using EVMETOR.ALBELIX.Application;
using EVMETOR.ALBELIX.Application.Bas;
using EVMETOR.ESHOP5.Common;
using EVMETOR.Common.Common;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Web;
using System.Web.Http;

namespace EVMETOR.ALBELIX.WebApi.Bas
{
    /// <summary>
    /// 公共api
    /// </summary>
    public class BakCommonController : BaseController
    {
        /// <summary>
        /// The endpoints use this instance, not the one handed to the base constructor.
        /// </summary>
        BakCommonAppService commonAppService = new BakCommonAppService();
        /// <summary>
        /// Result object kept on the controller and filled in by the endpoints that build their own
        /// reply instead of returning one from the service.
        /// </summary>
        IResult ir = new IResult();

        public BakCommonController() : base(new BakCommonAppService())
        {
        }
        /// <summary>
        /// 获取门店基本信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public IResult GetBranchInfo([FromBody] JObject data)
        {
            return commonAppService.GetBranchInfo(CurrentOperId, this.CurrentBranchNo);
        }

        /// <summary>
        /// 获取BOSS新手指导信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public IResult GetBossHelpInfo([FromBody] JObject data)
        {
            //调用BOSS获取智能点单新手指导接口 
            string sys_environment = data["sys_environment"].ToObject<string>();
            // The test address is the default. Only the exact value "pro" switches to the
            // production address, so any other value, such as "Pro" or "dev", stays on test.
            string url = "http://test.cloud.example/api/services/app/ShopInfoService/OfflineGetIntegrationInfo";
            if (sys_environment == "pro")
            {
                url = "http://cloud.example/api/services/app/ShopInfoService/OfflineGetIntegrationInfo";
            }

            string resStr = "{}";
            string boss3autoreg_guid = commonAppService.GetSystemValById("boss3autoreg_guid");
            // The body has a single dogno field. It holds a fixed placeholder when LockKey is
            // empty; otherwise it holds LockKey and the stored boss3autoreg_guid joined by an
            // underscore. For example, LockKey "K1" and guid "G2" give {"dogno":"K1_G2"}. The
            // reply string is passed back without parsing.
            resStr = HttpHelper.PostJson(url, "{\"dogno\":\"" + (string.IsNullOrEmpty(EVMETOR.ESHOP5.PublicComponent.GlobalContext.Gvar.LockKey) ? "00000000" : (EVMETOR.ESHOP5.PublicComponent.GlobalContext.Gvar.LockKey + "_" + boss3autoreg_guid)) + "\"}");
            ir.Data = new { jsonData = resStr };
            return ir;
        }

        /// <summary>
        /// 获取boss帮助视频是否需要显示jo
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public IResult BossHelpTest([FromBody] JObject data)
        {
            // A non-empty stored isShowBossMask value ends the endpoint early. It is returned as
            // isMask, with no folder check and no remote call, so bossFolderExis is absent from
            // that reply.
            string blobVal = commonAppService.GetSystemValById("isShowBossMask");
            if (blobVal.Length > 0)
            {
                ir.Data = new { isMask = blobVal };
                return ir;
            }

            bool bossFolderExis = false;
            // Reads the install path from the registry. bossFolderExis becomes true only when the
            // value exists and names a directory that exists on this machine.
            var path = RegistryHelpers.GetRegistryValue(@"SOFTWARE\Wow6432Node\evmetor\sissboss3", "Path");
            if (path != null && Directory.Exists(path.ToString()))
            {
                bossFolderExis = true;
            }

            //调用BOSS获取点单机帮助信息的接口 
            string isMask = "{}";
            string boss3autoreg_guid = commonAppService.GetSystemValById("boss3autoreg_guid");
            // Sends the same dogno body as GetBossHelpInfo, but always to the production address.
            // The raw response text becomes isMask.
            isMask = HttpHelper.PostJson("http://cloud.example/api/services/app/ShopInfoService/OfflineGetShopIsBind", "{\"dogno\":\"" + (string.IsNullOrEmpty(EVMETOR.ESHOP5.PublicComponent.GlobalContext.Gvar.LockKey) ? "00000000" : (EVMETOR.ESHOP5.PublicComponent.GlobalContext.Gvar.LockKey + "_" + boss3autoreg_guid)) + "\"}");

            ir.Data = new { bossFolderExis = bossFolderExis, isMask = isMask };

            return ir;
        }

        /// <summary>
        /// 加载品项分类
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public IResult LoadItemClasses([FromBody] JObject data)
        {
            // Only the presence of pid is checked, so an empty string is still passed to the
            // query.
            if (data["pid"] == null)
            {
                ir.State = false;
                ir.Msg = "指定参数有误";
                return ir;
            }

            return commonAppService.QueryItemClasses(data["pid"].ToObject<string>(), CurrentOperId);
        }

        /// <summary>
        /// 加载可选的商品
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public IResult LoadCanKuItem([FromBody] JObject data)
        {
            // Both values fall back to "" when the key is absent, so the service receives an empty
            // string rather than null.
            string areaId = data["areaId"] != null ? data["areaId"].ToObject<string>() : "";
            string serachFilter = data["serachFilter"] != null ? data["serachFilter"].ToObject<string>() : "";

            return commonAppService.QueryCanKuItem(areaId, serachFilter);
        }

        /// <summary>
        /// 返回当前门店的点餐帐号信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public IResult GetWebShopUrl([FromBody] JObject data)
        {
            return commonAppService.GetWebShopUrl(CurrentOperId);
        }

        /// <summary>
        /// 保存当前门店的点餐帐号信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public IResult SaveWebShopAccount([FromBody] JObject data)
        {
            // The whole body is forwarded as a dictionary, so the service decides which fields are
            // saved.
            var requestDic = CreateDic(data);
            return commonAppService.SaveWebShopAccount(requestDic, CurrentOperId);
        }

        /// <summary>
        /// 加载可选项
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [HttpPost]
        public virtual IResult LoadSelectItems([FromBody] JObject data)
        {
            if (data["id"] == null)
            {
                ir.State = false;
                ir.Msg = "指定参数有误";
                return ir;
            }

            // When loadAll is true, both paging values are null; otherwise they are read from
            // pagesize and pageindex. The service takes pageindex before pagesize.
            bool isLoadAll = data["loadAll"] != null ? data["loadAll"].ToObject<bool>() : false;
            int? pagesize = isLoadAll ? null : data["pagesize"].ToObject<int?>();
            int? pageindex = isLoadAll ? null : data["pageindex"].ToObject<int?>();
            Dictionary<string, JToken> requestDic = CreateDic(data);
            return commonAppService.LoadSelectItems(requestDic, CurrentOperId,CurrentBranchNo, pageindex, pagesize);
        }


        /// <summary>
        /// 传入的参数字典
        /// </summary>
        /// <param name="data">前端传入的参数</param>
        /// <returns></returns>
        public static Dictionary<string, JToken> CreateDic(JObject data)
        {
            // Copies each top-level property of the body into a dictionary keyed by property name.
            // A null body yields an empty dictionary. A JObject holds each property name only
            // once, so Add does not meet a duplicate key.
            Dictionary<string, JToken> dicValues = new Dictionary<string, JToken>();

            if (data == null)
            {
                return dicValues;
            }

            foreach (var item in data.Properties())
            {
                dicValues.Add(item.Name, item.Value);
            }

            return dicValues;
        }
    }
}
