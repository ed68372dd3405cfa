/*
 * Reports shop status and names for the mobile client, reading both through ShopDataAccess with
 * the context built from the query string.
 */
using System.Web.Http;
using EVMETOR.Food.Mobile.Middleware.Models;
using EVMETOR.Food.Mobile.Service.DataAccess;
using EvmetorPayCore;

namespace EVMETOR.Food.Mobile.Service.Controller
{
    public class ShopController : BaseBusiController
    {
        /// <summary>
        /// 检查门店状态
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public APIResult ShopCheck()
        {
            ContextModel context = GetHeaderContext(Request);
            ShopDataAccess dataReader = new ShopDataAccess(context);
            // With a blank shop number the data layer is not consulted and the reply is "1".
            // Otherwise the reply is the numeric value of CheckShop's result as a string.
            if (string.IsNullOrWhiteSpace(context.ShopNo)) {
                return new APIResult() { Success = true, Data = "1" };
            }
            return new APIResult() { Success = true, Data = ((int)dataReader.CheckShop()).ToString() };
        }

        /// <summary>
        /// 获取门店名称
        /// </summary>
        /// <param name="shopno"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("Shop/Name/{shopno}")]
        public APIResult GetName(string shopno)
        {
            APIResult result = new APIResult();
            ShopDataAccess shopDataAccess = new ShopDataAccess(GetHeaderContext(Request));
            // The name is looked up for the shop number in the route, which may differ from the
            // one in the query context.
            result.Data = shopDataAccess.GetName(shopno);
            result.Success = true;
            return result;
        }
    }
}
