/*
 * Business layer for per-branch stock target rows holding item quantity limits, optionally per
 * storage place. The basic methods and queries forward to IMStockTargetDal. The two
 * UpdateStockTarget overloads import a DataTable inside one transaction. For each row with a
 * non-blank item_no they call a delete keyed by the item and its branch (and place), then insert
 * the new row. The place-based import derives each row's branch from its place number through
 * BDItemPlaceBLL.
 */
using System;
using System.Data;
using System.Collections.Generic;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// ClassName:IMStockTarget
    /// </summary>
	public class IMStockTargetBll: EVMETOR.Common.ICommBll
	{
		/// <summary>
		/// Single DAL instance created per BLL and used by every method.
		/// </summary>
		private IMStockTargetDal _dal=new IMStockTargetDal();

		#region 基本方法
 
        /// <summary>
        /// The basic region forwards to the DAL; keyed rows are identified by branch number plus
        /// item number.
        /// </summary>
        public bool Exists(string branch_no,string item_no)
        {
            return _dal.Exists(branch_no,item_no);
        }
        public bool Exists(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Update(objModel);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string branch_no,string item_no)
        {
            
            return _dal.Delete(branch_no,item_no);
        }
        public int Delete(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        public DataTable Select()
        {
            return _dal.Select();
        }
        #endregion

        /// <summary>
        /// 根据输入的货号查询初始订货货号，以及货号对应的参数（黑标校验）
        /// </summary>
        /// <returns></returns>
        public DataTable SelectOrderMessage(string itemNo,string branchNo)
        {
            return _dal.SelectOrderMessage(itemNo, branchNo);
        }

        /// <summary>
        /// 根据输入的货号查询商品的信息
        /// </summary>
        /// <returns></returns>
        public DataTable SelectMessage(string itemNo,string branchNo)
        {
            return _dal.SelectMessage(itemNo, branchNo);
        }
        public DataTable SelectMessage(string itemNo, string branchNo  , string placeNo)
        {
            return _dal.SelectMessage(itemNo, branchNo, placeNo);
        }
        public DataTable SelectItemNo(string itemNo, string branchNo)
        {
            return _dal.SelectItemNo(itemNo, branchNo);
        }
         /// <summary>
        /// 获取某款某色销售数量
        /// </summary>
        /// <param name="itemNo"></param>
        /// <param name="branchNo"></param>
        /// <param name="codeStockDt"></param>
        /// <returns></returns>
        public decimal GetItemNoSale(string itemNo, string branchNo, decimal saleDay, decimal proDay)
        {
            return _dal.GetItemNoSale(itemNo, branchNo, saleDay, proDay);
        }
        /// <summary>
        ///  获取某款发货数
        /// </summary>
        /// <param name="itemNo"></param>
        /// <param name="branchNo"></param>
        /// <param name="saleDay"></param>
        /// <param name="proDay"></param>
        /// <returns></returns>
        public decimal GetItemDOSale(string itemNo, string branchNo, decimal saleDay, decimal proDay)
        {
            return _dal.GetItemDOSale(itemNo, branchNo, saleDay, proDay);
        }
        /// <summary>
        /// 入库分析导入修改数据
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool UpdateStockTarget(string branchNo,DataTable dt)
        {
            // One transaction covers every row: it commits only if no row throws, and any
            // exception rolls back all deletes and inserts done so far.
            IDbTransaction trans = DBHelper.BeginSQLTrans();
            int count = 0;
            try
            {
                // One model instance is reused for all rows, with each field overwritten before
                // each insert.
                t_im_stock_target model = new t_im_stock_target();
                if (dt.Rows.Count > 0 && dt.Rows != null)
                {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Rows whose trimmed item_no is empty are skipped without error; display_flag
                    // is set to "1" on each imported row.
                    if (dt.Rows[i]["item_no"].ToString().Trim() !="")
                    {
                       
                        model.branch_no = branchNo;
                        model.display_flag = "1";
                        model.item_no = dt.Rows[i]["item_no"].ToString().Trim();
                        // Convert.ToDecimal throws for blank or non-numeric max_qty or min_qty
                        // text, which aborts the loop and rolls back the whole import.
                        model.max_qty = Convert.ToDecimal(dt.Rows[i]["max_qty"].ToString().Trim());
                        model.min_qty = Convert.ToDecimal(dt.Rows[i]["min_qty"].ToString().Trim());
                        //根据导入的货号删除这个门店的订货单
                        _dal.DelBarCode(model.item_no, branchNo, trans);
                        // The delete above removes the branch's existing entry for the item before
                        // the insert. count sums the insert results, and the method returns true
                        // only when the sum is above zero, so an empty table or all-blank item
                        // numbers gives false after an empty commit.
                        count = count + _dal.InsertStockTarget(model, trans);
                    }
                }
                }
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            trans.Commit();
            if (count > 0)
            {
                return true;
            }
            return false;

            
        }
        /// <summary>
        /// 返回传入的货号集中，在Im_stock_order未定义的非法货号list）
        /// </summary>
        /// <param name="itemNolst"></param>
        /// <returns></returns>
        public List<string> ItemNoNotExists(List<string> itemNolst)
        {
            return _dal.ItemNoNotExists(itemNolst);
        }
        /// <summary>
        /// 分店库存控制参数表－储位－导入数据保存
        /// </summary>
        /// <returns></returns>
        public bool UpdateStockTarget(string branchNo, string placeNo, DataTable dt)
        {
            // The placeNo and branchNo arguments are overwritten on each row by the table's
            // place_no and the place lookup, so their passed-in values do not reach the DAL.
            IDbTransaction trans = DBHelper.BeginSQLTrans();
            BDItemPlaceBLL bin = new BDItemPlaceBLL();
            int count = 0;
            try
            {
                t_im_stock_target model = new t_im_stock_target();
                if (dt.Rows.Count > 0 && dt.Rows != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["item_no"].ToString().Trim() != "")
                        {

                            placeNo = dt.Rows[i]["place_no"].ToString().Trim();
                            DataTable dtplce = bin.SelectByPlaceNo(placeNo);
                            // The branch comes from the first row of the place lookup; a place
                            // with no rows makes this access throw, rolling back the whole import.
                            branchNo = dtplce.Rows[0]["branch_no"].ToString();
                            model.branch_no = branchNo;
                            model.place_no = placeNo;
                            model.display_flag = "1";
                            model.item_no = dt.Rows[i]["item_no"].ToString().Trim();
                            model.max_qty = Convert.ToDecimal(dt.Rows[i]["max_qty"].ToString().Trim());
                            model.min_qty = Convert.ToDecimal(dt.Rows[i]["min_qty"].ToString().Trim());
                            //根据导入的货号删除这个门店/储位的订货单
                            _dal.DelBarCodeAndPlaceNo(model.item_no, model.branch_no, model.place_no, trans);
                            // The preceding delete also receives the place number, unlike the
                            // branch-only import; count and the final return follow the same rule
                            // as that overload.
                            count = count + _dal.InsertStockTarget(model, trans);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            trans.Commit();
            if (count > 0)
            {
                return true;
            }
            return false;


        }
        /// <summary>
        /// 删除表中某条数据
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="itemNo"></param>
        /// <returns></returns>
        public int DelStockTarget(string branchNo, string itemNo)
        {
            return _dal.DelStockTarget(branchNo, itemNo);
        }
        /// <summary>
        /// Deletes by item number alone, without a branch or place.
        /// </summary>
        public int DelStockTarget(string itemNo)
        {
            return _dal.DelStockTarget(itemNo);
        }
        /// <summary>
        /// 删除储位编码的某记录
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="placeNo"></param>
        /// <param name="itemNo"></param>
        /// <returns></returns>
        public int DelStockTarget(string branchNo, string placeNo, string itemNo)
        {
            return _dal.DelStockTarget(branchNo, placeNo, itemNo);
        }
        /// <summary>
        /// 根据门店和货号，查询三个月前的数据，并且模拟销售卡制订单的图堆产生
        /// </summary>
        /// <param name="branchno"></param>
        /// <param name="itemno"></param>
        /// <returns></returns>
        public string GetItemNoSale(string branchNo, string itemNo)
        {
            return _dal.GetItemNoSale(branchNo, itemNo); 
        }
	}
}
