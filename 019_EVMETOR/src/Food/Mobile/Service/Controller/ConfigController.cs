/*
 * Returns the shop's payment configuration: the settings come from the data layer for the caller's
 * context, and the port is then overwritten from the addressPort app setting.
 */
using System.Configuration;
using System.Web.Http;
using EVMETOR.Food.Mobile.Middleware;
using EVMETOR.Food.Mobile.Middleware.Models;
using EVMETOR.Food.Mobile.Service.DataAccess;

namespace EVMETOR.Food.Mobile.Service.Controller
{
    public class ConfigController : BaseBusiController
    {
        /// <summary>
        /// 获取支付相关的配置信息
        /// </summary>
        /// <returns></returns>
        [HttpGetAttribute()]
        [Route("Config/PayConfig")]
        public APIResult PayConfig()
        {
            ShopDataAccess dataReader = new ShopDataAccess(GetHeaderContext(Request));
            APIResult result = new APIResult();
            ConfigModel config = dataReader.GetConfig();
            // Whatever port the data layer returned is replaced, so the app setting always wins; a
            // missing setting yields null.
            config.Port = ConfigurationManager.AppSettings["addressPort"];
            result.Data = config;
            result.Success = true;
            return result;
        }
    }
}
