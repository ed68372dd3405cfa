/*
 * Business-layer class for the cash-offset goods table. It wraps one RMVipGoodDal and forwards
 * each call to the data-layer method of the same name, returning its result unchanged with no
 * validation of its own. Records are identified by branch, item and a validity window of begin and
 * end dates. Argument order differs between overloads: Exists and Delete with four keys take
 * branch_no first, while DelVipGoods, the two-argument GetGoodsList and Exists, and ExistsDate
 * take item_no first, so callers must match each signature.
 */
using System;
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;


namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 抵现商品表
    /// </summary>
    public class RMVipGoodBll : ICommBll
    {
        /// <summary>
        /// One data-layer object per BLL instance, shared by every call made through that instance.
        /// </summary>
        private readonly RMVipGoodDal _dal = new RMVipGoodDal();

        #region ICommBll 成员

        /// <summary>
        /// Full four-part key, branch_no before item_no, with the dates as DateTime values.
        /// </summary>
        public bool Exists(string branch_no, string item_no, System.DateTime vg_bdate, System.DateTime vg_edate)
        {
            return _dal.Exists(branch_no, item_no, vg_bdate, vg_edate);
        }
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string branch_no, string item_no, System.DateTime vg_bdate, System.DateTime vg_edate)
        {
            // Same key and order as the four-argument Exists above.
            return _dal.Delete(branch_no, item_no, vg_bdate, vg_edate);
        }

        //逻辑删除一条数据
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }
        /// <summary>
        /// 选择
        /// </summary>
        public DataTable Select()
        {
            return _dal.Select();
        }
        #endregion

        #region 自定义方法
        /// <summary>
        /// 录入抵现商品
        /// </summary>
        public int InsertVipGoods(MODEL.t_rm_vip_good model)
        {
            return _dal.InsertVipGoods(model);
        }
        /// <summary>
        /// 更新抵现商品
        /// </summary>
        public int UpdateVipGoods(MODEL.t_rm_vip_good model)
        {
            return _dal.UpdateVipGoods(model);
        }
        /// <summary>
        /// 删除抵现商品
        /// </summary>
        public int DelVipGoods(string item_no, string branch_no, string bdate, string edate)
        {
            // Here item_no comes before branch_no, and both dates are plain strings passed on
            // unparsed, so their format must be one the data layer accepts.
            return _dal.DelVipGoods(item_no, branch_no, bdate, edate);
        }
        /// <summary>
        /// 查询抵现商品
        /// </summary>
        public PagingBase GetGoodsList(MODEL.PagingBase pageModel, string branch_flag, string currentBranchTradeType)
        {
            // The paging model, the branch_flag filter and the current branch trade type are
            // forwarded untouched, and the filled PagingBase from the data layer is returned as
            // is.
            return _dal.GetGoodsList(pageModel, branch_flag, currentBranchTradeType);
        }
        /// <summary>
        /// 查询抵现商品(一次过程全部查询)
        /// </summary>
        /// <param name="branch_flag"></param>
        /// <param name="vip_num"></param>
        public DataTable GetScoreGoods(string branch_flag, decimal vip_num)
        {
            // Takes a branch_flag and a vip_num and returns the data layer's table directly.
            return _dal.GetScoreGoods(branch_flag, vip_num);
        }
        /// <summary>
        /// 称重商品查询抵现商品(一次过程全部查询)
        /// </summary>
        /// <param name="branch_flag"></param>
        /// <param name="vip_num"></param>
        public DataTable GetScoreGoodsForWeight(string branch_flag, decimal vip_num, string cashierNo)
        {
            // Same as GetScoreGoods but with a cashierNo as well, forwarded after the other two
            // arguments.
            return _dal.GetScoreGoodsForWeight(branch_flag, vip_num, cashierNo);
        }
        /// <summary>
        /// 获取指定抵现的商品信息
        /// </summary>
        public DataTable GetBatchItem(string branch_no, string item_no, string item_barcode)
        {
            return _dal.GetBatchItem(branch_no, item_no, item_barcode);
        }
        /// <summary>
        /// 获取指定抵现的商品信息(称重商品)
        /// </summary>
        public DataTable GetBatchItemForWeight(string branch_no, string item_no, string item_barcode)
        {
            // Same arguments as GetBatchItem; only the data-layer method called differs.
            return _dal.GetBatchItemForWeight(branch_no, item_no, item_barcode);
        }
        /// <summary>
        /// 根据编号,门店获取数据
        /// </summary>
        public DataTable GetGoodsList(string item_no, string branch_no)
        {
            // Unpaged overload of GetGoodsList that takes item_no before branch_no.
            return _dal.GetGoodsList(item_no, branch_no);
        }
        /// <summary>
        /// 是否存在此记录 判断门店和商品组合编号(重载)
        /// </summary>
        public bool Exists(string item_no, string branch_no)
        {
            // Two-argument overload that checks the item and branch pair without dates, again with
            // item_no first.
            return _dal.Exists(item_no, branch_no);
        }

        /// <summary>
        /// 是否已经存在重叠的有效时间
        /// </summary>
        public bool ExistsDate(string item_no, string branch_no, DateTime beginDate, DateTime endDate)
        {
            // Forwards the begin and end DateTime values with item_no and branch_no.
            return _dal.ExistsDate(item_no, branch_no, beginDate, endDate);
        }
        #endregion
    }
}
