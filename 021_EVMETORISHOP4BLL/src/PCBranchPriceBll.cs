/*
 * Serves branch selling-price records and the SKU data used when choosing goods for branches.
 * Every method forwards its arguments unchanged to one PCBranchPriceDal and returns its result, so
 * the row counts, tables and strings come straight from the DAL. The methods fall into two groups:
 * record upkeep keyed on branch number and item number, and the goods-selection helpers for the
 * SKU detail table and per-branch sale status.
 */
using System.Data;
using System.Collections.Generic;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.Common;
using EVMETOR.ISHOP4.MODEL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 商品分店售价数据
    /// </summary>
    public class PCBranchPriceBll : ICommBll
    {
        /// <summary>
        /// One DAL instance is created per BLL instance and is shared by every method of this
        /// class.
        /// </summary>
        PCBranchPriceDal _dal = new PCBranchPriceDal();

        #region ICommBll 成员

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        public bool Exists(string branch_no, string item_no)
        {
            return _dal.Exists(branch_no, item_no);
        }

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        /// <summary>
        /// 添加一条新记录
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// 修改一条数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="branch_no"></param>
        /// <param name="item_no"></param>
        /// <returns></returns>
        public int Delete(string branch_no, string item_no)
        {
            return _dal.Delete(branch_no, item_no);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        /// <summary>
        /// 查询表数据
        /// </summary>
        /// <returns></returns>
        public DataTable Select()
        {
            return _dal.Select();
        }

        /// <summary>
        /// Overloads the parameterless Select to narrow the query to one branch and item; any
        /// filtering is done by the DAL.
        /// </summary>
        public DataTable Select(string branch_no, string item_no)
        {
            return _dal.Select(branch_no, item_no);
        }

        public DataTable GetLyRateList(string item_no)
        {
            return _dal.GetLyRateList(item_no);
        }
        /// <summary>
        /// 修改当前所有状态
        /// </summary>
        /// <returns></returns>
        public string UpdateState(string sale_flag, string branch_no)
        {
            // Unlike the other updates in this class, this one returns a string from the DAL
            // instead of a row count.
            return _dal.UpdateState(sale_flag, branch_no);
        }
        public int DeleteAll(string branch_no)
        {
            // Takes only the branch number, so the delete is not narrowed to one item.
            return _dal.DeleteAll(branch_no);
        }
        public int UpdateAllPrice(t_pc_branch_price model, List<string> nameList)
        {
            // Passes the model and the name list through unchanged; this layer does not check the
            // list for null or empty.
            return _dal.UpdateAllPrice(model, nameList);
        }
        public DataTable SelectPCBranchPriceInfo(string branchNo, string itemNo)
        {
            return _dal.SelectPCBranchPriceInfo(branchNo, itemNo);
        }

        #endregion ICommBll 成员

        #region 商品选择补充方法

        /// <summary>
        /// 获取分类SKU明细表
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public DataTable GetSkuDt(string where = null)
        {
            // where defaults to null, and the null is handed to the DAL as is when the caller
            // gives no filter.
            return _dal.GetSkuDt(where);
        }

        /// <summary>
        /// 获取指定门店的SKU明细表
        /// </summary>
        /// <param name="itemNos"></param>
        /// <param name="branchNos"></param>
        /// <returns></returns>
        public DataTable GetBranchPriceDtForSku(string[] itemNos, string[] branchNos)
        {
            // The item numbers and branch numbers arrive as arrays, while DeleteSkuByBranchs and
            // RecoverItemByBranchs take branch numbers as a single string.
            return _dal.GetBranchPriceDtForSku(itemNos, branchNos);
        }

        /// <summary>
        /// 插入分类明细
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int InsertSku(t_bd_branchcls_sku model)
        {
            return _dal.InsertSku(model);
        }

        /// <summary>
        /// 删除指定门店的分类明细
        /// </summary>
        /// <param name="branch_nos"></param>
        /// <returns></returns>
        public int DeleteSkuByBranchs(string branch_nos)
        {
            return _dal.DeleteSkuByBranchs(branch_nos);
        }

        /// <summary>
        /// 获取xml数据
        /// </summary>
        /// <param name="branch_no"></param>
        /// <returns></returns>
        public DataTable GetOutData(string branch_no)
        {
            return _dal.GetOutData(branch_no);
        }

        /// <summary>
        /// 设置指定门店的商品归类后的销售状态
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="branch_nos"></param>
        /// <param name="item_nos"></param>
        /// <returns></returns>
        public int RecoverItemByBranchs(string flag, string branch_nos, string item_nos = "")
        {
            // item_nos defaults to "", and that empty string is forwarded as is when the caller
            // names no items.
            return _dal.RecoverItemByBranchs(flag, branch_nos, item_nos);
        }

        #endregion 商品选择补充方法
    }
}
