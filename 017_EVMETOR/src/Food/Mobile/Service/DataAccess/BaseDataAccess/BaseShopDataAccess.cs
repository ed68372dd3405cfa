/*
 * Abstract base for shop data access: each subclass implements the shop check, the configuration
 * load and the shop-name lookup. It reaches the request context and the database through the
 * ShopDataAccess passed to the constructor.
 */
using EVMETOR.Food.Mobile.Middleware.Models;
using System.Data.Common;
using EVMETOR.ESHOP5.Common;

namespace EVMETOR.Food.Mobile.Service.DataAccess.BaseDataAccess
{
    public abstract class BaseShopDataAccess
    {
        /// <summary>
        /// 检查当前门店
        /// </summary>
        /// <returns></returns>
        public abstract enum_LoginStatus CheckShop();
        public abstract ConfigModel GetConfig();
        /// <summary>
        /// 获取门店名
        /// </summary>
        /// <param name="shopno"></param>
        /// <returns></returns>
        public abstract string GetName(string shopno);
        public BaseShopDataAccess(ShopDataAccess access)
        {
            ContextAccess=access;
        }
        protected ShopDataAccess ContextAccess { get; set; }

        
    }

}
