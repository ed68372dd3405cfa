/*
 * Reads shop state and scan-to-order settings from the MST table layout. CheckShop runs two
 * existence queries in order and returns the status of the first one that fails. GetConfig builds
 * a ConfigModel from per-shop SYS_Parameter rows, the database version and the BD_Shop business
 * mode. It keeps that model in the shared DatabaseInfoMgr cache under a merchant-and-shop key and
 * hands every caller a reflection-made copy stamped with its UUID. GetName caches shop names the
 * same way. CopyConfig is also called by the NORVANIX variant.
 */
using EVMETOR.Core.Data.Flying;
using EVMETOR.ESHOP5.Common;
using EVMETOR.Food.Mobile.Middleware.Models;
using EVMETOR.Food.Mobile.Service.DataAccess.BaseDataAccess;
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;

namespace EVMETOR.Food.Mobile.Service.DataAccess
{
    /// <summary>
    /// 美食通
    /// </summary>
    public class MST_ShopDataAccess : BaseShopDataAccess
    {
        public MST_ShopDataAccess(ShopDataAccess access)
            : base(access)
        {

        }
        /// <summary>
        /// 检查当前门店
        /// </summary>
        /// <returns></returns>
        public override enum_LoginStatus CheckShop()
        {
            // One database context, built from the current request, is taken per call and reused
            // for both checks.
            var context = ContextAccess._dbInfo.Context(ContextAccess._context.Request);
            #region 检查店铺
            // RTRIM on the stored branch number lets space-padded values match the shop number;
            // Any only tests whether at least one row came back.
            if (!context.SqlQuery<string>(@"select RTRIM([ch_branchno]) from BD_Shop where RTRIM([ch_branchno])=@shopno ", System.Data.CommandType.Text,
                    new FakeParameter("@shopno", ContextAccess._context.ShopNo)).Any(m => true))
            {
                return enum_LoginStatus.店铺不存在;
            }
            #endregion
            #region 检查店铺是否开通

            // This flag is read with no shop filter, so a single Wct.State row with value '1'
            // satisfies the check for every shop in this database.
            if (!context.SqlQuery<string>(@"SELECT PValue FROM dbo.t_sys_boss WHERE Pkey = 'Wct.State' AND PValue = '1'", System.Data.CommandType.Text)
                .Any(m => true))
            {
                return enum_LoginStatus.店铺未开通;
            }

            #endregion
            // Reached only when the shop row exists and the Wct.State flag is set.
            return enum_LoginStatus.有未结算订单;
        }
        public override ConfigModel GetConfig()
        {
            // An empty UUID or the literal text "null" is replaced with a new GUID and written
            // back to the context, so later reads of the context see the same value.
            if (string.IsNullOrEmpty(ContextAccess._context.UUID) || ContextAccess._context.UUID == "null")
            {
                ContextAccess._context.UUID = Guid.NewGuid().ToString();
            }
            // Example: merchant M1 and shop S01 give "M1_S01_config_key"; ClearConfigCache builds
            // the same string, so the two formats have to stay identical.
            var key = string.Format("{0}_{1}_{2}", ContextAccess._context.MerchantNo, ContextAccess._context.ShopNo, ShopDataAccess.CONFIG_CACHE_KEY);
            var config = DatabaseInfoMgr.Manager.GetCache<ConfigModel>(key);
            if (config == null)
            {
                var context = ContextAccess._dbInfo.Context(ContextAccess._context.Request);
                // The LIKE pattern only narrows rows to names ending in the shop number. The exact
                // comparisons below pick out the five known keys, so for shop 1 a row named
                // ScanCodeShowType_11 is read but ignored.
                var dr = context.Session.ExecuteReader(@"SELECT [vch_parameter]
              ,[vch_value]
          FROM  [SYS_Parameter] 
          where [vch_parameter] like '%' + @shopno", System.Data.CommandType.Text, new FakeParameter("@shopno", ContextAccess._context.ShopNo));
                var cmodel = new ConfigModel();
                while (dr.Read())
                {
                    var key_value = dr.GetString(0);
                    if (key_value == "ScanCodeShowType_" + ContextAccess._context.ShopNo)
                    {
                        // A NULL value falls back to "0" for this setting and the other flag
                        // settings, while the merchant code and secret fall back to an empty
                        // string.
                        cmodel.ScanCodeShowType = dr.IsDBNull(1) ? "0" : dr.GetString(1);
                    }
                    if (key_value == "ScanCodePayWay_" + ContextAccess._context.ShopNo)
                    {
                        cmodel.ScanCodePayWay = dr.IsDBNull(1) ? "0" : dr.GetString(1);
                    }
                    if (key_value == "EvmetorPayMerchantCode_" + ContextAccess._context.ShopNo)
                    {
                        cmodel.EvmetorPayMerchantCode = dr.IsDBNull(1) ? "" : dr.GetString(1);
                    }
                    if (key_value == "EvmetorPayMerchantSecret_" + ContextAccess._context.ShopNo)
                    {
                        cmodel.EvmetorPayMerchantSecret = dr.IsDBNull(1) ? "" : dr.GetString(1);
                    }
                    if (key_value == "ScanCodeFastFoodMode_" + ContextAccess._context.ShopNo)
                    {
                        cmodel.ScanCodeFastFoodMode = dr.IsDBNull(1) ? "0" : dr.GetString(1);
                    }
                }
                // The reader is closed here, before any further commands are issued on the same
                // session.
                dr.Close();
                // The scalar result is turned straight into a string and compared with the
                // MinDBVersion app setting by ShopDataAccess.CheckVersion. When the check fails,
                // the model is still built and cached, with VersionCheck false and a message
                // naming both versions.
                var version = context.Session.ExecuteScalar("SELECT [vch_value]FROM  [SYS_Parameter] where vch_parameter='system_database_version'", System.Data.CommandType.Text).ToString();
                var minVersion = ConfigurationManager.AppSettings["MinDBVersion"];
                var f = ContextAccess.CheckVersion(version, minVersion);
                cmodel.VersionCheck = f;
                if (!f)
                {
                    cmodel.VersionMessage = string.Format("扫码点餐已升级，当前美食通+的版本号为{0},必须升级到{1}以上版本才能使用扫码点餐啦！", version, minVersion);
                }
                // Business mode "0" overrides whatever pay way the parameter rows gave and forces
                // ScanCodePayWay to "1". When no BD_Shop row is found, ShopMode stays unset.
                var cmd = context.Session.ExecuteScalar("select vch_business_mode from BD_Shop where RTRIM([ch_branchno])=@shopno ", System.Data.CommandType.Text, new FakeParameter("@shopno", (object)ContextAccess._context.ShopNo));
                if (cmd != null)
                {
                    cmodel.ShopMode = cmd.ToString();
                    if (cmodel.ShopMode == "0")//自助模式
                    {
                        cmodel.ScanCodePayWay = "1";
                    }
                }
                // Without a merchant code the pay option is switched off; otherwise
                // EnableEvmetorPay keeps whatever value a new ConfigModel has.
                if (string.IsNullOrEmpty(cmodel.EvmetorPayMerchantCode))
                {
                    cmodel.EnableEvmetorPay = false;
                }
                // The model is cached before the UUID is set, and each caller gets its own copy
                // carrying its UUID, so the cached object is never changed.
                DatabaseInfoMgr.Manager.AddCache(key, cmodel);
                var result = CopyConfig(cmodel);
                result.UUID = ContextAccess._context.UUID;
                return result;
            }
            else
            {
                var result = CopyConfig(config);
                result.UUID = ContextAccess._context.UUID;
                return result;
            }
        }
        /// <summary>
        /// Makes a shallow copy: public read-write properties that take no index and public fields
        /// that are not readonly are copied. Reference-typed members therefore still point to the
        /// same objects as in the source.
        /// </summary>
        internal static ConfigModel CopyConfig(ConfigModel source)
        {
            var copy = new ConfigModel();
            foreach (var p in typeof(ConfigModel).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                {
                    p.SetValue(copy, p.GetValue(source, null), null);
                }
            }
            foreach (var f in typeof(ConfigModel).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!f.IsInitOnly)
                {
                    f.SetValue(copy, f.GetValue(source));
                }
            }
            return copy;
        }
        /// <summary>
        /// 获取门店名
        /// </summary>
        /// <param name="shopno"></param>
        /// <returns></returns>
        public override string GetName(string shopno)
        {
            // The key combines the merchant with the requested shop number, not the context's
            // shop: for example "M1_shop_name_key_S02". Neither cache-clearing method in
            // ShopDataAccess removes it.
            var key = string.Format("{0}_{1}_{2}", ContextAccess._context.MerchantNo, ShopDataAccess.SHOP_NAME_CACHE_KEY, shopno);
            var name = DatabaseInfoMgr.Manager.GetCache<string>(key);
            if (name == null)
            {
                var sql = @"SELECT [vch_company] FROM [BD_Shop] where ch_branchno=@shopno";
                var obj = ContextAccess._dbInfo.Context(ContextAccess._context.Request).Session.ExecuteScalar(sql, System.Data.CommandType.Text, new FakeParameter("shopno", shopno));
                // A missing shop returns an empty string and is not cached, so each later call for
                // that shop queries the database again.
                if (obj != null)
                {
                    DatabaseInfoMgr.Manager.AddCache(key, obj);
                    return obj.ToString();
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return name.ToString();
            }
        }
    }
}
