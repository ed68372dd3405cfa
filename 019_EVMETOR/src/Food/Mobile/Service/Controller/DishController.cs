/*
 * Serves menu data for a shop. Dishes, promotions and set-meal options are read through
 * DishDataAccess, using the context built from the query string, while ClearCache builds its
 * context from route values instead. SuitInfo reshapes the flat list of set-meal items into option
 * groups. ClearCache drops the dish cache plus either the merchant-level or the shop-level config
 * cache.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Http;
using EVMETOR.Food.Mobile.Middleware;
using EVMETOR.Food.Mobile.Middleware.Models;
using EVMETOR.Food.Mobile.Service.DataAccess;
using EVMETOR.ESHOP5.Common;

namespace EVMETOR.Food.Mobile.Service.Controller
{
    /// <summary>
    /// 菜单浏览控制器
    /// </summary>
    public class DishController : BaseBusiController
    {
        /// <summary>
        /// 获取指定门店菜单
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public APIResult ShopDishes()
        {
            DishDataAccess dataReader = new DishDataAccess(GetHeaderContext(Request));
            return new APIResult() { Success = true, Data = dataReader.GetMerchantDishList() };
        }

        /// <summary>
        /// 获取活动信息
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("Dish/Promotion")]
        public APIResult Promotion()
        {
            DishDataAccess dataReader = new DishDataAccess(GetHeaderContext(Request));
            return new APIResult() { Success = true, Data = dataReader.GetPromotion() };
        }

        /// <summary>
        /// 获取套餐的默认组合
        /// </summary>
        /// <param name="suitNo"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("Dish/Suit/{suitNo}")]
        public APIResult SuitInfo(string suitNo)
        {
            try
            {
                DishDataAccess dataReader = new DishDataAccess(GetHeaderContext(Request));
                var lst = dataReader.GetSuitInfo(suitNo);
                if (lst == null)
                {
                    return new APIResult() { Success = false, Message = "没有找到该套餐对应菜品!" };
                }
                // Groups items by SuitItem, and Index records the order in which each group was
                // first seen, starting at "1". For items in groups X, Y, X the groups get indexes
                // "1" and "2", and X holds two items.
                Dictionary<string, DishSuitOption> chooseInfos = new Dictionary<string, DishSuitOption>();
                int tempIndex = 1;
                foreach (var item in lst)
                {
                    if (!chooseInfos.ContainsKey(item.SuitItem))
                    {
                        chooseInfos.Add(item.SuitItem, new DishSuitOption { Index = tempIndex.ToString() });
                        tempIndex++;
                    }
                    //设置初始值
                    if (item.Default == "Y")
                    {
                        // Items flagged Default "Y" start out selected once; the others keep
                        // whatever state the data layer gave them.
                        item.Choosed = true;
                        item.ChooseCount = 1;
                    }
                    chooseInfos[item.SuitItem].SuitItems.Add(item);
                    // Count is overwritten by every item in the group, so each group ends with the
                    // Num of its last item.
                    chooseInfos[item.SuitItem].Count = item.Num;
                }
                return new APIResult() { Success = true, Data = chooseInfos.Values };
            }
            catch (Exception)
            {
                // Any failure, including one from the data layer, is logged with the set number
                // and turned into a failure reply rather than an exception.
                Logger.Error("获取套餐明细失败！suitNo:" + suitNo);
                return new APIResult() { Success = false, Message = "获取套餐明细失败！" };
            }
        }

        /// <summary>
        /// 清理菜品缓存
        /// </summary>
        /// <param name="merchantNo"></param>
        /// <param name="shopNo">门店号</param>
        /// <returns></returns>
        [HttpGet]
        [Route("Dish/ClearCache/{merchantNo}/{shopNo}")]
        public APIResult ClearCache(string merchantNo, string shopNo)
        {
            // The context here comes from the route, not the query string, so the caller's query
            // parameters are ignored.
            ContextModel context = new ContextModel { MerchantNo = merchantNo, ShopNo = shopNo };
            DishDataAccess dataReader = new DishDataAccess(context);
            ShopDataAccess shopDataAccess = new ShopDataAccess(context);
            dataReader.ClearDishCache();
            Logger.Info("总部发出清理缓存指令，扫码点餐服务开始清理缓存 merchantNo：" + merchantNo + " shopNo:" + shopNo);
            // A shop number of "0" clears the merchant-wide config cache, and any other value
            // clears only that shop's config cache; the dish cache is cleared in both cases.
            if (shopNo == "0")
                shopDataAccess.ClearMerchantConfigCache();
            else
            {
                shopDataAccess.ClearConfigCache();
            }
            Logger.Info("缓存清理完成！");
            return new APIResult() { Success = true};
        }
    }
}
