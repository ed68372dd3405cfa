/*
 * CheckShop adds a third test after the shared Wct.State flag. GetConfig reads the same five
 * per-shop keys from cybr_sys_parameter, then lets the branch table's evmetor_pay_id replace the
 * merchant code. Cache keys use the same formats as the MST variant, so the clearing methods in
 * ShopDataAccess apply here unchanged. Copies are made with MST_ShopDataAccess.CopyConfig, so any
 * change to that helper affects both table layouts.
 */
using EVMETOR.Core.Data.Flying;
using EVMETOR.ESHOP5.Common;
using EVMETOR.Food.Mobile.Middleware.Models;
using EVMETOR.Food.Mobile.Service.DataAccess.BaseDataAccess;
using System;
using System.Configuration;
using System.Linq;

namespace EVMETOR.Food.Mobile.Service.DataAccess
{
    /// <summary>
    /// Same flow as the MST variant but on the NORVANIX tables, with an extra per-shop switch and the
    /// pay code taken from the branch table.
    /// </summary>
    public class NORVANIX_ShopDataAccess : BaseShopDataAccess
    {
        public NORVANIX_ShopDataAccess(ShopDataAccess access)
            : base(access)
        {

        }
        /// <summary>
        /// 检查当前门店
        /// </summary>
        /// <returns></returns>
        public override enum_LoginStatus CheckShop()
        {
            // A single context built from the request serves all three checks, which run in order
            // and stop at the first failure.
            var context = ContextAccess._dbInfo.Context(ContextAccess._context.Request);
            #region 检查店铺
            // The shop must exist in t_hq_branch_info; RTRIM lets space-padded branch numbers
            // match.
            if (!context.SqlQuery<string>(@"select RTRIM([ch_branchno]) from t_hq_branch_info where RTRIM([ch_branchno])=@shopno ", System.Data.CommandType.Text,
                    new FakeParameter("@shopno", ContextAccess._context.ShopNo)).Any(m => true))
            {
                return enum_LoginStatus.店铺不存在;
            }
            #endregion
            #region 检查店铺是否开通
            // The Wct.State flag is read without any shop filter, so it applies to every shop in
            // this database at once.
            if (!context.SqlQuery<string>(@"SELECT PValue FROM dbo.t_sys_boss WHERE Pkey = 'Wct.State' AND PValue = '1'", System.Data.CommandType.Text)
                .Any(m => true))
            {
                return enum_LoginStatus.店铺未开通;
            }
            // Only an explicit IsOpenSaoMa_ row for this shop with value '0' blocks the shop; with
            // no such row the check passes. For shop S01, the row IsOpenSaoMa_S01 = '0' returns
            // 店铺未开通.
            if (context.SqlQuery<string>(@"SELECT vch_value FROM dbo.cybr_sys_parameter WHERE  vch_value='0' AND vch_parameter ='IsOpenSaoMa_' + @shopno", System.Data.CommandType.Text,
                    new FakeParameter("@shopno", ContextAccess._context.ShopNo))
                .Any(m => true))
            {
                return enum_LoginStatus.店铺未开通;
            }
            #endregion
            // Reached only when the shop exists, the Wct.State flag is set and the shop has no
            // IsOpenSaoMa_ value of '0'.
            return enum_LoginStatus.有未结算订单;
        }
        public override ConfigModel GetConfig()
        {
            // An empty UUID or the text "null" is replaced with a new GUID, which is stored back
            // on the context.
            if (string.IsNullOrEmpty(ContextAccess._context.UUID) || ContextAccess._context.UUID == "null")
            {
                ContextAccess._context.UUID = Guid.NewGuid().ToString();
            }
            // Same key format as the MST variant and ClearConfigCache, for example
            // "M1_S01_config_key".
            var key = string.Format("{0}_{1}_{2}", ContextAccess._context.MerchantNo, ContextAccess._context.ShopNo, ShopDataAccess.CONFIG_CACHE_KEY);
            var config = DatabaseInfoMgr.Manager.GetCache<ConfigModel>(key);
            if (config == null)
            {
                var context = ContextAccess._dbInfo.Context(ContextAccess._context.Request);
                // LIKE only narrows the rows to names ending in the shop number; the exact
                // comparisons below decide which of the five settings each row fills.
                var dr = context.Session.ExecuteReader(@"SELECT [vch_parameter]
              ,[vch_value]
          FROM  cybr_sys_parameter 
          where [vch_parameter] like '%' + @shopno", System.Data.CommandType.Text, new FakeParameter("@shopno", ContextAccess._context.ShopNo));
                var cmodel = new ConfigModel();
                while (dr.Read())
                {
                    var key_value = dr.GetString(0);
                    if (key_value == "ScanCodeShowType_" + ContextAccess._context.ShopNo)
                    {
                        // NULL values fall back to "0" for the flag settings and to an empty
                        // string for the merchant code and secret.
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
                // The reader is closed before the next commands are issued on the same session.
                dr.Close();
                // This runs after the parameter loop, so a non-null evmetor_pay_id replaces any
                // EvmetorPayMerchantCode_ parameter value. A NULL value or a missing row keeps the
                // parameter value. The match here is on ch_branchno without RTRIM, unlike
                // CheckShop.
                var evmetorPayMerchantCode = context.Session.ExecuteScalar("SELECT [evmetor_pay_id] FROM  [t_hq_branch_info] where ch_branchno=@shopno"
                , System.Data.CommandType.Text, new FakeParameter("shopno", ContextAccess._context.ShopNo));
                if (evmetorPayMerchantCode != null && evmetorPayMerchantCode != DBNull.Value)
                {
                    cmodel.EvmetorPayMerchantCode = evmetorPayMerchantCode.ToString();
                }
                // Reads DataBase_Version and compares it with MinDBVersion4NORVANIX, separate keys from
                // the MST product.
                var version = context.Session.ExecuteScalar("SELECT [vch_value]FROM  [cybr_sys_parameter] where vch_parameter='DataBase_Version'", System.Data.CommandType.Text).ToString();
                var minVersion = ConfigurationManager.AppSettings["MinDBVersion4NORVANIX"];
                // The result is stored on the model either way; a failed check only adds the
                // message, and the model is still cached.
                var f = ContextAccess.CheckVersion(version, minVersion);
                cmodel.VersionCheck = f;
                if (!f)
                {
                    cmodel.VersionMessage = string.Format("扫码点餐已升级，当前美食通+的版本号为{0},必须升级到{1}以上版本才能使用扫码点餐啦！", version, minVersion);
                }
                // Business mode "0" forces ScanCodePayWay to "1" whatever the parameters said;
                // with no matching row, ShopMode stays unset.
                var cmd = context.Session.ExecuteScalar("select vch_business_mode from t_hq_branch_info  where RTRIM([ch_branchno])=@shopno ", System.Data.CommandType.Text, new FakeParameter("@shopno", (object)ContextAccess._context.ShopNo));
                if (cmd != null)
                {
                    cmodel.ShopMode = cmd.ToString();
                    if (cmodel.ShopMode == "0")//自助模式
                    {
                        cmodel.ScanCodePayWay = "1";
                    }
                }
                // This is checked after the branch-table override, so a shop that has only an
                // evmetor_pay_id keeps EnableEvmetorPay at the ConfigModel value.
                if (string.IsNullOrEmpty(cmodel.EvmetorPayMerchantCode))
                {
                    cmodel.EnableEvmetorPay = false;
                }
                // The cached object is shared; each caller gets its own copy carrying its UUID.
                DatabaseInfoMgr.Manager.AddCache(key, cmodel);
                // CopyConfig comes from the MST class; the cached model is never handed out
                // directly.
                var result = MST_ShopDataAccess.CopyConfig(cmodel);
                result.UUID = ContextAccess._context.UUID;
                return result;
            }
            else
            {
                var result = MST_ShopDataAccess.CopyConfig(config);
                result.UUID = ContextAccess._context.UUID;
                return result;
            }
        }
        /// <summary>
        /// 获取门店名
        /// </summary>
        /// <param name="shopno"></param>
        /// <returns></returns>
        public override string GetName(string shopno)
        {
            // The key is built from the merchant and the requested shop number, not the context's
            // shop, for example "M1_shop_name_key_S02".
            var key = string.Format("{0}_{1}_{2}", ContextAccess._context.MerchantNo, ShopDataAccess.SHOP_NAME_CACHE_KEY, shopno);
            var name = DatabaseInfoMgr.Manager.GetCache<string>(key);
            if (name == null)
            {
                var sql = @"SELECT [vch_company] FROM [t_hq_branch_info] where ch_branchno=@shopno";
                var obj = ContextAccess._dbInfo.Context(ContextAccess._context.Request).Session.ExecuteScalar(sql, System.Data.CommandType.Text, new FakeParameter("shopno", shopno));
                // When no row is found, an empty string is returned and nothing is cached, so the
                // next call queries again.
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
