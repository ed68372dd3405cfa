/*
 * Front object for shop data. It hands the request ContextModel to its base class, builds the MST
 * or NORVANIX implementation on demand and forwards CheckShop, GetConfig and GetName to whichever
 * one GetDataAccess returns. It also defines the cache key names and the version comparison that
 * the implementations call back into, plus two methods that drop cached configurations.
 */
using EVMETOR.ESHOP5.Common;
using EVMETOR.Food.Mobile.Middleware.Models;
using EVMETOR.Food.Mobile.Service.DataAccess.BaseDataAccess;
using System;

namespace EVMETOR.Food.Mobile.Service.DataAccess
{
    /// <summary>
    /// Dispatches each call to the MST or NORVANIX implementation chosen by the base class.
    /// </summary>
    public class ShopDataAccess : BaseDataAccess<BaseShopDataAccess>
    {
        public ShopDataAccess(ContextModel context) : base(context)
        { }

        /// <summary>
        /// Suffix of every configuration cache key, as in "{merchant}_{shop}_config_key"; the
        /// clearing methods depend on this exact form.
        /// </summary>
        public const string CONFIG_CACHE_KEY = "config_key";

        /// <summary>
        /// Middle part of shop-name cache keys, as in "{merchant}_shop_name_key_{shop}".
        /// </summary>
        public const string SHOP_NAME_CACHE_KEY = "shop_name_key";

        /// <summary>
        /// Created on first access with this object as its context, then reused for as long as this
        /// ShopDataAccess lives.
        /// </summary>
        protected override BaseShopDataAccess MSTDataAccess
        {
            get
            {
                if (_MSTDataAccess == null)
                {
                    _MSTDataAccess = new MST_ShopDataAccess(this);
                }
                return _MSTDataAccess;
            }
        }
        /// <summary>
        /// Built lazily on first access and reused in the same way as the MST instance.
        /// </summary>
        protected override BaseShopDataAccess NORVANIXDataAccess
        {
            get
            {
                if (_NORVANIXDataAccess == null)
                {
                    _NORVANIXDataAccess = new NORVANIX_ShopDataAccess(this);
                }
                return _NORVANIXDataAccess;
            }
        }

        /// <summary>
        /// 检查版本大小
        /// </summary>
        /// <param name="curVersion"></param>
        /// <param name="minVersion"></param>
        /// <returns></returns>
        public bool CheckVersion(string curVersion, string minVersion)
        {
            if (curVersion == minVersion)
            {
                return true;
            }
            try
            {
                var curVersions = curVersion.Split(new[] { '.', '_' }, StringSplitOptions.RemoveEmptyEntries);
                var minVersions = minVersion.Split(new[] { '.', '_' }, StringSplitOptions.RemoveEmptyEntries);
                for (var i = 0; i < curVersions.Length; i++)
                {
                    if (minVersions.Length > i)
                    {
                        if (int.Parse(minVersions[i]) > int.Parse(curVersions[i]))
                        {
                            return false;
                        }
                        // Equality is tested on the text, so "05" against "5" is not equal here
                        // and returns true.
                        if (minVersions[i] == curVersions[i])
                        {
                            continue;
                        }
                        return true;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                Logger.Error("版本号有误！只能使用纯数字和.组成的版本号");
            }
            return false;
        }

        /// <summary>
        /// 清除商户缓存
        /// </summary>
        public void ClearMerchantConfigCache()
        {
            // With merchant M1 the prefix is "M1_" and the suffix "_config_key", which bracket
            // every shop's configuration key that GetConfig builds for that merchant.
            var left = string.Format("{0}_", _context.MerchantNo);
            var right = string.Format("_{0}", CONFIG_CACHE_KEY);
            DatabaseInfoMgr.Manager.RemoveCache(left, right);
        }

        /// <summary>
        /// 清除门店的配置缓存
        /// </summary>
        public void ClearConfigCache()
        {
            // Must match the key format in both GetConfig implementations. After removal, the next
            // GetConfig reloads from the database; shop-name entries are not affected.
            var key = string.Format("{0}_{1}_{2}", _context.MerchantNo, _context.ShopNo, CONFIG_CACHE_KEY);
            DatabaseInfoMgr.Manager.RemoveCache(key);
        }
        /// <summary>
        /// 检查当前门店
        /// </summary>
        /// <returns></returns>
        public enum_LoginStatus CheckShop()
        {
            return GetDataAccess().CheckShop();
        }
        /// <summary>
        /// 获取配置
        /// </summary>
        /// <returns></returns>
        public ConfigModel GetConfig()
        {
            return GetDataAccess().GetConfig();
        }
        /// <summary>
        /// 获取店铺名
        /// </summary>
        /// <param name="shopno"></param>
        /// <returns></returns>
        public string GetName(string shopno)
        {
            return GetDataAccess().GetName(shopno);
        }
    }
}
