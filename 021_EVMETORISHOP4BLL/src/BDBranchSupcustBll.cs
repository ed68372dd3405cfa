/*
 * Passes main-supplier operations for branches and items through to BDBranchSupcustDal, returning
 * the DAL's counts, tables and flags unchanged. Unlike the other BLL classes beside it, it does
 * not implement ICommBll. It also keeps no message or state beyond the single DAL instance all
 * methods share. The two GetDifferenceSupItem overloads are the only methods with logic of their
 * own: they turn the DAL's result table into a plain list of item numbers.
 */
using System.Data;
using System.Linq;
using System.Collections.Generic;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.Common;
namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 数据层供外部调用接口的类
    /// </summary>
    public class BDBranchSupcustBll
    {
        /// <summary>
        /// One DAL instance per BLL object; no method replaces it.
        /// </summary>
        BDBranchSupcustDal _dal = new BDBranchSupcustDal();
        /// <summary>
        /// 是否存在当前实体
        /// </summary>
        /// <returns>true存在</returns>
        public bool Exists(string branch_no, string item_no)
        {
            return _dal.Exists(branch_no, item_no);
        }

        /// <summary>
        /// 新增数据，返回新增数量
        /// </summary>
        /// <param name="objModel">COD_USERScommModel</param>
        /// <returns>int</returns>
        public int Insert(ICommModel objModel)
        {
            // The DAL's two-argument Insert receives null as its second argument here; callers
            // cannot supply that value through this class.
            return _dal.Insert(objModel, null);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="objModel">COD_USERScommModel</param>
        /// <returns>int</returns>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <returns>int</returns>
        public int Delete(string branch_no,string item_no)
        {
            return _dal.Delete(branch_no,item_no);
        }
        
        /// <summary>
        /// 根据商品删除
        /// </summary>
        /// <param name="item_no"></param>
        /// <returns></returns>
        public int Delete(string item_no)
        {
            return _dal.Delete(item_no);
        }
        public int DeleteByList(string itemList)
        {
            return _dal.DeleteByList(itemList);
        }

        /// <summary>
        /// 选择数据
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable Select()
        {
            return _dal.Select();
        }
        /// <summary>
        /// 根据商品查询主供应商
        /// </summary>
        /// <param name="item_no"></param>
        /// <returns></returns>
        public DataTable SelectByItem(string item_no)
        {
            return _dal.SelectByItem(item_no);
        }
        public DataTable SelectSupcust(string supcust_no)
        {
            return _dal.SelectSupcust(supcust_no);
        }

        /// <summary>
        /// 根据数据库修改主供应商
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int UpdateStock(t_bd_branch_mainsup model)
        {
            return _dal.UpdateStock(model);
        }

        /// <summary>
        /// 根据数据库修改主供应商
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int UpdateBranchPrice(t_bd_branch_mainsup model)
        {
            return _dal.UpdateBranchPrice(model);
        }
        /// <summary>
        /// 修改主供应商商品(联动),如果修改为供应商，需要不是主商品才修改
        /// </summary>
        /// <param name="supcust_no"></param>
        /// <param name="item_no"></param>
        /// <param name="sup_rate"></param>
        /// <returns></returns>
        public int UniteStockSupcust(string supcust_no, string item_no, decimal sup_rate)
        {
            // sup_rate is passed through unchanged and this class applies no range check to it, so
            // a zero or negative rate reaches the DAL as given.
            return _dal.UniteStockSupcust(supcust_no, item_no, sup_rate);
        }
        public int UniteBranchPriceSupcust(string supcust_no, string item_no, decimal sup_rate)
        {
            return _dal.UniteBranchPriceSupcust(supcust_no, item_no, sup_rate);
        }

        /// <summary>
        /// 新增日志
        /// </summary>
        public int InsertLog(string item_no,string branch_no, string oper_type,string old_supcust_no, string new_supcust_no,  string oper_id)
        {
            // Records a supplier change for one item and branch. The caller supplies both the old
            // and new supplier numbers, and this class does not compare them.
            return this._dal.InsertLog(item_no, branch_no, oper_type, old_supcust_no, new_supcust_no, oper_id);
        }
        /// <summary>
        /// 查出此品牌、类别、主供应商的所有商品，然后找出不是新供应商的商品
        /// </summary>
        /// <param name="new_supcust_no"></param>
        /// <param name="item_brand"></param>
        /// <param name="item_clsno"></param>
        /// <param name="main_supcust"></param>
        /// <returns></returns>
        public List<string> GetDifferenceSupItem(string new_supcust_no,string item_brand,string item_clsno,string main_supcust)
        {
            DataTable dt = this._dal.GetDifferenceSupItem(new_supcust_no, item_brand, item_clsno, main_supcust);
            // Each row's item_no column is read as a string and collected in row order. An empty
            // table gives an empty list, a DBNull item_no becomes a null entry, and a table
            // without an item_no column throws.
            return dt.AsEnumerable().Select(t => t.Field<string>("item_no")).ToList();

        }
        /// <summary>
        /// 查询商品，然后找出不是新供应商的商品
        /// </summary>
        /// <param name="new_supcust_no"></param>
        /// <param name="item_nos"></param>
        /// <returns></returns>
        public List<string> GetDifferenceSupItem(string new_supcust_no,string item_nos)
        {
            DataTable dt = this._dal.GetDifferenceSupItem(new_supcust_no, item_nos);
            // Built the same way as the other overload, so the result holds one entry per returned
            // row; for example, three rows give a three-item list.
            return dt.AsEnumerable().Select(t => t.Field<string>("item_no")).ToList();

        }

    }
}
