/*
 * Handles item sales statistics and item status changes, forwarding each call to one ItemOutDal
 * instance held in _sio. Query methods take a PagingBase plus supplier, brand, class and sometimes
 * branch filters, and return the PagingBase the DAL gives back. Status methods take a condition
 * string and return the DAL's success flag. GetAll and GetItemsByState add one argument of their
 * own, an empty string at the end of the call.
 */
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using System;

namespace EVMETOR.ISHOP4.BLL
{
    public class ItemOutBll
    {
        /// <summary>
        /// The only state the class holds; every method uses this same DAL instance.
        /// </summary>
        private ItemOutDal _sio = new ItemOutDal();
        /// <summary>
        /// beginTime and endTime bound the sales period, and total is passed along with the
        /// filters; nothing is computed in this layer.
        /// </summary>
        public PagingBase GetSaleTotal(DateTime beginTime, DateTime endTime, int total, PagingBase pageModel, string strWhere, string SupNo, string Brand, string clsNo, bool isZhItem)
        {
            return _sio.GetSaleTotal(beginTime, endTime, total, pageModel, strWhere,SupNo, Brand, clsNo, isZhItem);
        }

        /// <summary>
        /// Takes a day count where GetSaleTotal takes a date range; the filters are otherwise the
        /// same.
        /// </summary>
        public PagingBase GetTotal(int day, PagingBase pageModel, string strWhere, string SupNo, string Brand, string clsNo, bool isZhItem)
        {
            return _sio.GetTotal(day, pageModel, strWhere, SupNo, Brand, clsNo, isZhItem);
        }

        public PagingBase GetOutItem(PagingBase pageModel, string strWhere,string SupNo, string Brand, string clsNo, bool isZhItem)
        {
            return _sio.GetOutItem(pageModel, strWhere, SupNo, Brand, clsNo, isZhItem);
        }

        /// <summary>
        /// 停货操作
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public bool OutItem(string strWhere)
        {
            // The condition string reaches the DAL unchanged; this layer adds no filter of its
            // own.
            return _sio.OutItem(strWhere);
        }

        /// <summary>
        /// 查询停货
        /// </summary>
        /// <param name="pageModel"></param>
        /// <returns></returns>
        public PagingBase GetOutStopItem(PagingBase pageModel)
        {
            return _sio.GetOutStopItem(pageModel);
        }
        /// <summary>
        /// 停止订货
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public bool StopItem(string strWhere)
        {
            // Stops ordering, as distinct from StopBuyItem below; both pass the condition straight
            // to the DAL.
            return _sio.StopItem(strWhere);
        }
        /// <summary>
        /// 停止采购
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public bool StopBuyItem(string strWhere)
        {
            return _sio.StopBuyItem(strWhere);
        }

        public PagingBase GetAll(PagingBase pageModel, string strWhere, string SupNo, string Brand, string clsNo,string branchNo, bool isZhItem,bool isNoStock)
        {
            // This method's parameters list isZhItem before isNoStock, but the call passes
            // isNoStock first, in the order GetItemsByState also uses. It then appends an empty
            // string.
            return _sio.GetAll(pageModel, strWhere, SupNo, Brand, clsNo, branchNo, isNoStock, isZhItem,"");
        }
        /// <summary>
        /// 根据状态查询商品（销售状态:sale_flag,采购状态:buy_flag）
        /// </summary>
        /// <param name="pageModel">分页库</param>
        /// <param name="strWhere">sql条件语句（item表）</param>
        /// <param name="SupNo">供应商</param>
        /// <param name="Brand">品牌</param>
        /// <param name="clsNo">类别</param>
        /// <param name="branchNo">门店（可为空）</param>
        /// <param name="isNoStock">是否查询检测无库存</param>
        /// <param name="isZhItem">是否组合查询</param>
        /// <param name="saleCondition">销售状态（sale_flag）</param>
        /// <param name="purCondition">采购状态（buy_flag）</param>
        /// <returns></returns>
        public PagingBase GetItemsByState(PagingBase pageModel, string strWhere, string SupNo, string Brand, string clsNo, string branchNo, bool isNoStock, bool isZhItem, string saleCondition, string purCondition)
        {
            // Forwards the parameters in their own order and, like GetAll, adds an empty string as
            // the last argument.
            return _sio.GetItemsByState(pageModel, strWhere, SupNo, Brand, clsNo, branchNo, isNoStock, isZhItem, saleCondition, purCondition,"");
        }
        /// <summary>
        /// 停购商品恢复
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public bool ItemRecover(string strWhere)
        {
            // Restores items by condition; the result is the DAL's boolean as it is.
            return _sio.ItemRecover(strWhere);
        }

        /// <summary>
        /// 更新组合商品销售旗标
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="itemNos"></param>
        /// <param name="saleFlag"></param>
        /// <returns></returns>
        public bool UpdateCombineItemSaleFlag(string branchNo, string itemNos, string saleFlag,string onlyModifySelectedBranchNo)
        {
            // onlyModifySelectedBranchNo is a string, not a bool, and is forwarded unchanged
            // together with the item numbers and the sale flag.
            return _sio.UpdateCombineItemSaleFlag(branchNo, itemNos, saleFlag, onlyModifySelectedBranchNo);
        }
    }
}
