/*
 * Abstract base for dish data access. Subclasses supply set-meal items, special prices, dish
 * promotions, the promotion scheme and the menu list, working through the DishDataAccess kept in
 * ContextAccess.
 */
using EVMETOR.Food.Mobile.Middleware.Models;
using System.Collections.Generic;
using System.Data.Common;

namespace EVMETOR.Food.Mobile.Service.DataAccess.IDataAccess
{
    public abstract class BaseDishDataAccess
    {
        /// <summary>
        /// 获取套菜
        /// </summary>
        /// <param name="suitNo"></param>
        /// <returns></returns>
        public abstract List<DishSuitItemModel> GetSuitInfo(string suitNo);
        /// <summary>
        /// This and GetDishPromotions both return lists grouped under string keys, so a caller
        /// looks up one key to get every entry for it.
        /// </summary>
        public abstract Dictionary<string, List<SpecialPriceModel>> GetSpecailPrice();
        public abstract Dictionary<string, List<DishPromotionModel>> GetDishPromotions();
        /// <summary>
        /// 获取促销方案
        /// </summary>
        /// <returns></returns>
        public abstract PromotionModel GetPromotion();
        /// <summary>
        /// 获取菜单
        /// </summary>
        /// <returns></returns>
        public abstract List<PageDishModel> GetMerchantDishList();
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="access"></param>
        public BaseDishDataAccess(DishDataAccess access)
        {
            ContextAccess = access;
        }
        /// <summary>
        /// 获取上下文
        /// </summary>
        protected DishDataAccess ContextAccess { get; set; }
    }
}
