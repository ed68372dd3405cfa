/*
 * Static facade over CommonDAL for shared lookups: operator rights, sheet numbers, server time,
 * prices and costs, system and branch parameters, existence checks, and payment and online-store
 * flags. Most methods pass their arguments unchanged and return the DAL result. GetUserGrant
 * decodes a permission string one character per right. GetOperName and GetWxdShopId turn a missing
 * value into an empty string. ExistBrand, ExistCLS and ExistMain_Sup turn a returned table into
 * true when it has rows. The class holds no fields, so its calls share no state here and need no
 * particular order.
 */
using System;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using System.Data;
using System.Collections;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// Every member is static, so callers use the class without creating an instance.
    /// </summary>
    public class CommonBLL
    {
        #region "Function"
        /// <summary>
        /// Treats the first five characters of the operator's grant string as flags in a fixed
        /// order: list, add, delete, modify, confirm. A grant is true only when its own position
        /// holds "1". For example, "10110" gives true for list, delete and modify, and false for
        /// add and confirm. A blank string returns false before any position is read.
        /// </summary>
        public static bool GetUserGrant(string operId, EnOperGrant grant)
        {
            // Trimming makes a value of only spaces count as empty, and stops leading spaces from
            // shifting the flag positions.
            string strData = EVMETOR.ISHOP4.DAL.CommonDAL.GetUserGrant(operId).Trim();
            if (strData.Trim() == "")
                return false;
            // Each Substring call runs before its grant comparison, so every position up to the
            // one for the requested grant is read. The string therefore needs at least that many
            // characters, or Substring throws ArgumentOutOfRangeException instead of returning
            // false.
            if (strData.Substring(0, 1) == "1" && grant == EnOperGrant.ePopedomListGrant)
                return true;
            if (strData.Substring(1, 1) == "1" && EnOperGrant.ePopedomAddGrant == grant)
                return true;
            if (strData.Substring(2, 1) == "1" && EnOperGrant.ePopedomDeleteGrant == grant)
                return true;
            if (strData.Substring(3, 1) == "1" && EnOperGrant.ePopedomModifyGrant == grant)
                return true;
            if (strData.Substring(4, 1) == "1" && EnOperGrant.ePopedomConfirmGrant == grant)
                return true;
            // Reached when the requested grant's position is not "1", or when the grant is none of
            // the five values checked above.
            return false;
        }

        /// <summary>
        /// This overload works per menu and returns the DAL's row for the menu and operator as it
        /// is, not a boolean.
        /// </summary>
        public static DataRow GetUserGrant(string menuId, string operId)
        {
            return EVMETOR.ISHOP4.DAL.CommonDAL.GetUserGrant(menuId, operId);
        }
        /// <summary>
        /// Returns the DAL's button table for the menu unchanged.
        /// </summary>
        public static DataTable GetRightButtons(string menuid)
        {
            return EVMETOR.ISHOP4.DAL.CommonDAL.GetRightButtons(menuid);
        }

        /// <summary>
        /// Never returns null. A null or empty id returns at once without querying the DAL, and a
        /// null name from the DAL becomes an empty string, so callers can compare or concatenate
        /// the result directly.
        /// </summary>
        public static string GetOperName(string operId)
        {
            if(string.IsNullOrEmpty(operId)) return string.Empty;
            string result = CommonDAL.GetOperName(operId);
            if (result == null)
            {
                result = string.Empty;
            }
            return result;
        }

        /// <summary>
        /// 获取门店的单号 异动类型
        /// </summary>
        /// <param name="sheetType"></param>
        /// <param name="branchID"></param>
        /// <returns></returns>
        public static string GetSheetNo(string sheetType, string branchID)
        {
            // Forwards to CommonDAL.GetSheetValue, whose name differs from this wrapper's.
            return CommonDAL.GetSheetValue(sheetType, branchID);
        }

        /// <summary>
        /// 临时表取单单号（如果没数据则建新单号）
        /// </summary>
        /// <param name="SheetType"></param>
        /// <param name="OperId"></param>
        /// <returns></returns>
        public static string GetTempSheetNo(string SheetType, string OperId)
        {
            return CommonDAL.GetTempSheetNo(SheetType, OperId);
        }

        /// <summary>
        /// 销售单号专取
        /// </summary>
        /// <param name="branchNo">门店编号</param>
        /// <returns></returns>
        public static string GetSaleSheetNo(string branchNo)
        {
            // Sale and booking numbers each have their own DAL method; they do not go through
            // GetSheetNo.
            return CommonDAL.GetSaleSheetNo(branchNo);
        }

        /// <summary>
        /// 预定单号专取
        /// </summary>
        /// <param name="branchNo">门店编号</param>
        /// <returns></returns>
        public static string GetYZSheetNo(string branchNo)
        {
            return CommonDAL.GetYZSheetNo(branchNo);
        }

        /// <summary>
        /// The date and the time both come from CommonDAL, not from the local clock of this
        /// process.
        /// </summary>
        public static DateTime GetServerDate()
        {
            return CommonDAL.GetServerDate();
        }

        public static DateTime GetServerTime()
        {
            return CommonDAL.GetServerTime();
        }

        /// <summary>
        /// 查询助记码
        /// </summary>
        /// <param name="strchar"></param>
        /// <returns></returns>
        public static string getZJMCode(string strchar)
        {
            return CommonDAL.getZJMCode(strchar);
        }

        /// <summary>
        /// 供应商条件价格
        /// </summary>
        /// <param name="itemNo"></param>
        /// <param name="priceType">售价类型(1,2,3,4) </param>
        /// <param name="tradeType">交易类型(0:普通交易 1:联营结算)</param>
        /// <param name="branchNo">门店(为空时取一般售价)</param>
        /// <returns></returns>
        public static decimal GetPrice(string itemNo, string priceType, string tradeType, string branchNo)
        {
            // priceType and tradeType are passed as strings exactly as given, so any validation
            // happens in the DAL, not here.
            return CommonDAL.GetPrice(itemNo, priceType, tradeType, branchNo);
        }

        /// <summary>
        /// 按条件获取价格
        /// </summary>
        /// <param name="itemNo"></param>
        /// <param name="supcustNo"></param>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public static decimal GetValidPrice(string itemNo, string supcustNo, string branchNo)
        {
            return CommonDAL.GetValidPrice(itemNo, supcustNo, branchNo);
        }


        /// <summary>
        /// 获取商品主供应商
        /// </summary>
        /// <param name="itemNo"></param>
        /// <returns></returns>
        public static string GetItemMainSupcust(string itemNo)
        {
            return CommonDAL.GetItemMainSupcust(itemNo);
        }

        /// <summary>
        /// 获取基本价格，注意如无指定供应商价格将取主供应商价格
        /// </summary>
        /// <param name="itemNo"></param>
        /// <param name="supcustNo"></param>
        /// <returns></returns>
        public static decimal GetBasePrice(string itemNo, string supcustNo, string branchNo)
        {
            // The fallback to the main supplier's price is not coded here; this method only hands
            // the three arguments to the DAL.
            return CommonDAL.GetBasePrice(itemNo, supcustNo, branchNo);
        }

        /// <summary>
        /// 获取调拨方案的调拨价格
        /// </summary>
        /// <param name="itemNo"></param>
        /// <param name="toBranchNo"></param>
        /// <param name="fromBranchNo"></param>
        /// <param name="loginBranchNo"></param>
        /// <returns></returns>
        public static decimal GetSchemePrice(string itemNo, string toBranchNo, string fromBranchNo, string loginBranchNo)
        {
            return CommonDAL.GetSchemePrice(itemNo, toBranchNo, fromBranchNo, loginBranchNo);
        }

        /// <summary>
        /// 获取商品平均成本(优先取分店成本)
        /// </summary>
        /// <param name="itemNo"></param>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public static decimal GetAvgCost(string itemNo, string branchNo)
        {
            return CommonDAL.GetAvgCost(itemNo, branchNo);
        }

        /// <summary>
        /// 获取分店的商品零售价
        /// </summary>
        /// <param name="itemNo"></param>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public static decimal GetSalePrice(string itemNo, string branchNo)
        {
            return CommonDAL.GetSalePrice(itemNo, branchNo);
        }
        /// <summary>
        /// 设置系统参数
        /// </summary>
        /// <param name="systemId"></param>
        /// <param name="varValue"></param>
        /// <returns></returns>
        public static bool SetSystemValue(string systemId, string varValue)
        {
            return CommonDAL.SetSystemValue(systemId, varValue);
        }


        /// <summary>
        /// Returns the DAL's answer with no parameters and no extra checks.
        /// </summary>
        public static bool IsExistsPCItem()
        {
            return CommonDAL.IsExistsPCItem();
        }
        /// <summary>
        /// 设置系统参数
        /// </summary>
        /// <param name="systemId"></param>
        /// <param name="varValue"></param>
        /// <returns></returns>
        public static bool SetSCSystemValue(string systemId, string varValue)
        {
            // A separate DAL setter from SetSystemValue, with the same argument shape.
            return CommonDAL.SetSCSystemValue(systemId, varValue);
        }

        /// <summary>
        /// 设置门店参数
        /// </summary>
        /// <param name="branchNo">门店编号</param>
        /// <param name="sysId">系统参数编号</param>
        /// <param name="sysVal">系统参数值</param>
        /// <returns></returns>
        public static bool SetBranchPaySystemValue(string branchNo, string sysId, string sysVal)
        {
            return CommonDAL.SetBranchPaySystemValue(branchNo, sysId, sysVal);
        }

        /// <summary>
        /// 获取门店参数
        /// </summary>
        /// <param name="branchNo">门店编号</param>
        /// <param name="sysId">系统参数编号</param>
        /// <returns></returns>
        public static string GetBranchPaySystemValue(string branchNo, string sysId)
        {
            // Delegates to the three-argument overload below, passing string.Empty as def.
            return GetBranchPaySystemValue(branchNo, sysId, string.Empty);
        }
        /// <summary>
        /// 保存经办门店批次
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="sysVal"></param>
        /// <returns></returns>
        public static bool SaveBranchKBNo(string branchNo, string sysVal)
        {
            return CommonDAL.SaveBranchKBNo(branchNo, sysVal);
        }

        /// <summary>
        /// 获取经办门店批次
        /// </summary>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public static string GetBranchKBNoValue(string branchNo)
        {
            return CommonDAL.GetBranchKBNoValue(branchNo);
        }
        /// <summary>
        /// 获取门店参数
        /// </summary>
        /// <param name="branchNo">门店编号</param>
        /// <param name="sysId">系统参数编号</param>
        /// <param name="def">当没有找到系统参数时返回的默认值</param>
        /// <returns></returns>
        public static string GetBranchPaySystemValue(string branchNo, string sysId, string def)
        {
            // The default travels down to the DAL, which decides when to return it.
            return CommonDAL.GetBranchPaySystemValue(branchNo, sysId, def);
        }
        /// <summary>
        /// 重新整理商品系统参数
        /// </summary>
        public static void RefreshSystemSetting()
        {
            // Takes no arguments and returns nothing, so callers cannot tell from this call
            // whether any setting changed.
            CommonDAL.RefreshSystemSetting();
        }

        /// <summary>
        /// 清除系统参数
        /// </summary>
        /// <param name="systemId"></param>
        public static void DeleteSystemValue(string systemId)
        {
            // Returns nothing, so the outcome of the delete is not reported to the caller.
            CommonDAL.DeleteSystemValue(systemId);
        }

        /// <summary>
        /// 获取系统参数集合
        /// </summary>
        /// <param name="hashTableWithDefaultValue"></param>
        /// <returns></returns>
        public static Hashtable GetSysParms(Hashtable hashTableWithDefaultValue)
        {
            // The caller's Hashtable is passed to the DAL as is, and the DAL's Hashtable is
            // returned.
            return CommonDAL.GetSysParms(hashTableWithDefaultValue);
        }

        /// <summary>
        /// 颜色成绩单/尺码成绩单系统参数获取(21电子标签)
        /// </summary>
        /// <returns></returns>
        public static DataTable GetClolorOrSizeSysParms(string sysValue)
        {
            return CommonDAL.GetClolorOrSizeSysParms(sysValue);
        }

        /// <summary>
        /// 颜色成绩单/尺码成绩单系统参数显示为未设置(21电子标签)
        /// </summary>
        /// <returns></returns>
        public static DataTable GetNotSetSysParms()
        {
            return CommonDAL.GetNotSetSysParms();
        }

        /// <summary>
        /// 设置信息系统参数
        /// </summary>
        /// <param name="systemId"></param>
        /// <param name="varValue"></param>
        /// <returns></returns>
        public static bool SetMessSystemValue(string systemId, string varValue)
        {
            return CommonDAL.SetMessSystemValue(systemId, varValue);
        }


        /// <summary>
        /// 获取系统参数设置
        /// </summary>
        /// <param name="systemId"></param>
        /// <returns></returns>
        public static string GetSystemValue(string systemId)
        {
            // Passes string.Empty as the default, so this is the same as calling the two-argument
            // overload with an empty defValue.
            return CommonDAL.GetSystemValue(systemId, string.Empty);
        }

        /// <summary>
        /// 更新SQL数据库标准
        /// </summary>
        /// <returns></returns>
        public static int UpdateSql()
        {
            // Returns the DAL's int result unchanged.
            return CommonDAL.UpdateSql();
        }


        /// <summary>
        /// 获取系统参数设置
        /// </summary>
        /// <param name="systemId">系统参数编码</param>
        /// <param name="defValue">系统参数值</param>
        /// <returns></returns>
        public static string GetSystemValue(string systemId, string defValue)
        {
            return CommonDAL.GetSystemValue(systemId, defValue);
        }

        /// <summary>
        /// 获取系统参数名称
        /// </summary>
        /// <param name="systemId">系统参数编码</param>
        /// <returns></returns>
        public static string GetSystemName(string systemId)
        {
            return CommonDAL.GetSystemName(systemId);
        }

        /// <summary>
        /// 判断所属分店是否启用客易加
        /// 0:不需要客易加;1:需呀客易加";
        /// </summary>
        /// <param name="GuidKey"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool GetGuidKeyIs(string GuidKey, string mac, string type)
        {
            // The mac value is passed alongside the key and the type; this method adds no logic
            // and returns the DAL's boolean.
            return CommonDAL.GetGuidKeyIs(GuidKey, mac, type);
        }

        /// <summary>
        /// 获取简称名称
        /// </summary>
        /// <param name="codeId"></param>
        /// <returns></returns>
        public static string GetBaseName(string codeId, BaseType baseType)
        {
            // The baseType enum value is passed unchanged to choose which base name the DAL looks
            // up.
            return CommonDAL.GetBaseName(codeId, baseType);
        }

        /// <summary>
        /// Returns the DAL's flag string for the supplier unchanged.
        /// </summary>
        public static string GetOrderFlag(string SUPCUST_NO)
        {
            return CommonDAL.GetOrderFlag(SUPCUST_NO);
        }


        /// <summary>
        /// 查询单据明细中是否含有数据
        /// </summary>
        /// <param name="transNO"></param>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public static int SheetDetailCount(string transNO, string sheetNo)
        {
            // Returns the DAL's count unchanged.
            return CommonDAL.SheetDetailCount(transNO, sheetNo);
        }
        /// <summary>
        /// 获取信息管理 搜索语句设置
        /// </summary>
        /// <returns></returns>
        public static DataTable GetSetMessage(string menuId, string tableId, string operId)
        {
            return CommonDAL.GetSetMessage(menuId, tableId, operId);
        }
        /// <summary>
        /// 获取菜单名称
        /// </summary>
        /// <param name="menuId"></param>
        /// <returns></returns>
        public static string GetMenuName(string menuId)
        {
            return CommonDAL.GetMenuName(menuId);
        }

        /// <summary>
        /// 获取一个收银P机号
        /// </summary>
        /// <returns>返回收银机号.如:1</returns>
        public static string GetRegisterNo()
        {
            return CommonDAL.GetRegisterNo();
        }

        /// <summary>
        ///  查询编码
        /// </summary>
        public static DataTable GetListCode(string tableName, string condition, string colName)
        {
            // The table name, condition and column name are forwarded as plain strings with no
            // checks in this layer.
            return CommonDAL.GetListCode(tableName, condition, colName);
        }

        /// <summary>
        /// 判断是否存在品牌
        /// </summary>
        /// <param name="brand_no"></param>
        /// <returns></returns>
        public static bool ExistBrand(string brand_no)
        {
            // The initial true is always replaced below; the result is true exactly when the brand
            // query returns at least one row.
            bool flg = true;
            DataTable dt = CommonDAL.GetBrandInfo(brand_no);
            if (dt.Rows.Count > 0)
            {
                flg = true;
            }
            else
            {
                flg = false;
            }
            return flg;
        }

        /// <summary>
        /// 判断是否存在类别
        /// </summary>
        /// <param name="cls_no"></param>
        /// <returns></returns>
        public static bool ExistCLS(string cls_no)
        {
            // Uses the same row-count rule as ExistBrand, applied to the class query.
            bool flg = true;
            DataTable dt = CommonDAL.GetCLSInfo(cls_no);
            if (dt.Rows.Count > 0)
            {
                flg = true;
            }
            else
            {
                flg = false;
            }
            return flg;
        }

        /// <summary>
        /// 判断主供应商存在
        /// </summary>
        /// <param name="main_supcust"></param>
        /// <returns></returns>
        public static bool ExistMain_Sup(string main_supcust)
        {
            // Uses the same row-count rule, applied to the DAL's main-supplier table.
            bool flg = true;
            DataTable dt = CommonDAL.ExistMain_Sup(main_supcust);
            if (dt.Rows.Count > 0)
            {
                flg = true;
            }
            else
            {
                flg = false;
            }
            return flg;
        }
        /// <summary>
        /// 插入信息
        /// </summary>
        /// <param name="mess">JOSN消息</param>
        /// <returns></returns>
        public static bool InsertMobilePayMess(string mess)
        {
            // The message text is stored through the DAL as given; the result is the DAL's
            // boolean.
            return CommonDAL.InsertMobilePayMess(mess);
        }

        /// <summary>
        /// 获取支付宝付款信息
        /// </summary>
        /// <param name="startdate"></param>
        /// <param name="enddate"></param>
        /// <returns></returns>
        public static DataTable GetApSaleFlow(DateTime startdate, DateTime enddate)
        {
            // The start and end dates are forwarded unchanged; the range is checked by the DAL,
            // not here.
            return CommonDAL.GetApSaleFlow(startdate, enddate);
        }

        /// <summary>
        /// 获取支付宝付款退款信息
        /// </summary>
        /// <param name="startdate"></param>
        /// <param name="enddate"></param>
        /// <returns></returns>
        public static DataTable GetApPayFlow(DateTime startdate, DateTime enddate)
        {
            return CommonDAL.GetApPayFlow(startdate, enddate);
        }

        /// <summary>
        /// 获获取外箱店铺门店编码
        /// </summary>
        /// <returns></returns>
        public static string GetWxdShopId()
        {
            // Calls the DAL's GetSystemValue with only the key "wx_shopid", then maps a null or
            // empty value to string.Empty, so callers never get null.
            string WxNetShopId = CommonDAL.GetSystemValue("wx_shopid");
            if (!string.IsNullOrEmpty(WxNetShopId))
            {
                return WxNetShopId;
            }

            return string.Empty;
        }

        /// <summary>
        /// 判断是否上架商品
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="keyField"></param>
        /// <param name="keyValue"></param>
        /// <param name="isLike"></param>
        /// <returns></returns>
        public static bool WxdIsOnStore(string tableName, string keyField, string keyValue, bool isLike = false)
        {
            // isLike defaults to false, so callers that leave it out get the non-like lookup.
            return CommonDAL.WxdIsOnStore(tableName, keyField, keyValue, isLike);
        }

        /// <summary>
        /// 更新货架旗
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="keyField"></param>
        /// <param name="keyValue"></param>
        public static void UpdateWxdNetFlag(string tableName, string keyField, string keyValue, string netFlag, bool isBatch = false)
        {
            // isBatch defaults to false, and netFlag is passed through as a string.
            CommonDAL.UpdateWxdNetFlag(tableName, keyField, keyValue, netFlag, isBatch);
        }

        /// <summary>
        /// 更新外箱销售总部旗标
        /// </summary>
        public static void UpdateWxdDefaultBranchNetFlag()
        {
            // Takes no arguments; which rows change is decided in the DAL.
            CommonDAL.UpdateWxdDefaultBranchNetFlag();
        }


        /// <summary>
        /// 获取支付宝开通状态
        /// </summary>
        /// <returns></returns>
        public static bool IsOpenZFB(bool isBranchPay, string branchno)
        {
            // isBranchPay and branchno are forwarded together; the DAL decides how the branch
            // affects the result.
            return CommonDAL.IsOpenZFB(isBranchPay, branchno);
        }


        /// <summary>
        /// 获取商银信开通状态
        /// </summary>
        /// <returns></returns>
        public static bool IsOpenSPay(bool isBranchPay, string branchno)
        {
            // Has the same argument pattern as IsOpenZFB.
            return CommonDAL.IsOpenSPay(isBranchPay, branchno);
        }


        /// <summary>
        /// 获取微信金付通开通状态
        /// </summary>
        /// <returns></returns>
        public static bool IsOpenWXF(bool isBranchPay, string branchno)
        {
            // Has the same argument pattern as IsOpenZFB and IsOpenSPay.
            return CommonDAL.IsOpenWXF(isBranchPay, branchno);
        }
    }

    #endregion
}
