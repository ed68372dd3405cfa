/*
 * Serves the transfer order master table by passing calls to YZSheetMasterDal and returning its
 * results unchanged. It covers the ICommBll record operations keyed by sheet_no, paged order lists
 * and order summaries driven by a condition dictionary, single-sheet reads, status updates and the
 * lookup of a sheet number from a voucher number. None of its public methods adds validation or
 * transactions; the DAL does all the database work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Collections;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 移仓订货单主表,BLL层
    /// </summary>
    public class YZSheetMasterBll : ICommBll
    {

        /// <summary>
        /// Handles every database call made by the public methods; one instance exists per BLL
        /// object.
        /// </summary>
        private YZSheetMasterDal _dal = new YZSheetMasterDal();
        private YZSheetDetailDal _detailDal = new YZSheetDetailDal();

        #region 接口方法 ICommBll 成员

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string sheet_no)
        {
            // Unlike the detail BLL, master records are keyed by a string sheet_no rather than a
            // decimal flow_id.
            return _dal.Exists(sheet_no);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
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

        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string sheet_no)
        {
            return _dal.Delete(sheet_no);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        public DataTable Select()
        {
            return _dal.Select();
        }

        #endregion ICommBll 成员


        /// <summary>
        /// 查询多笔单据的订货汇总
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public PagingBase GetOrderListSumarry(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            // The paging model and the condition dictionary are passed through as-is. The
            // PagingBase returned by the DAL carries the summary across the matching sheets.
            return _dal.GetOrderListSumarry(pageModel, conditions);
        }

        /// <summary>
        /// 单个报缺单
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public DataTable GetSingleOrder(string sheetNo)
        {
            return _dal.GetSingleOrder(sheetNo);
        }

        /// <summary>
        /// 获取调货申请单列表(综合订单,以及仓库订货单)
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public PagingBase GetOrderList(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            // Uses the same paging and condition input as the summary, but the DAL returns the
            // list of sheets instead of totals.
            return _dal.GetOrderList(pageModel, conditions);
        }

        

        #region ISheetDetail 成员

        /// <summary>
        /// 获取明细列表
        /// </summary>
        /// <param name="sheeNo"></param>
        /// <param name="pageModel"></param>
        /// <returns></returns>
        private object GetItemList(string sheeNo, object pageModel)
        {      
            return null;
        }



        /// <summary>
        /// 校验库存等业务上的规则
        /// </summary>
        /// <param name="objSheetMaster"></param>
        /// <param name="sheetState"></param>
        /// <param name="alterMessage"></param>
        /// <returns></returns>
        private bool CheckBeforeUpdate(object objSheetMaster, SheetState sheetState, out string alterMessage)
        {
            t_yz_sheet_master sheetMaster = objSheetMaster as t_yz_sheet_master;
            alterMessage = string.Empty;
            sheetMaster.sheet_no = sheetMaster.sheet_no;
            sheetMaster.trans_no = sheetMaster.trans_no;
            //收货仓库为空
            if (string.IsNullOrEmpty(sheetMaster.branch_no))
            {
                alterMessage = "仓库不为空，请输入！";
                return false;
            }
            //检查是否存在
            BDBranchInfoBll branch = new BDBranchInfoBll();
            if (!branch.StockExist(sheetMaster.branch_no))
            {
                alterMessage = "输入仓库不存在,请重新输入！";
                return false;
            }

            //经手人检查是否存在
            if (!string.IsNullOrEmpty(sheetMaster.order_man) && sheetMaster.order_man.Trim() != "")
            {
                //检查是否存在
                SYSOperatorBll oper = new SYSOperatorBll();
                if (!oper.Exists(sheetMaster.order_man))
                {
                    alterMessage = "输入业务员不存在,请重新输入！";
                    return false;
                }
            }

            return true;

        }


        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="sheetMaster"></param>
        /// <param name="alterMessage"></param>
        /// <returns></returns>
        private bool Update(object sheetMaster, out string alterMessage)
        {
            alterMessage = string.Empty;
            t_yz_sheet_master model = sheetMaster as t_yz_sheet_master;
            model.sheet_no = model.sheet_no;
            model.trans_no = model.trans_no;
           
            IDbTransaction tran = DBHelper.BeginSQLTrans();

            try
            {
                   
                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
            return true;
        }


        /// <summary>
        /// 移仓订货单修改状态
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateStatus(t_yz_sheet_master model)
        {
            // Whatever the model carries is handed to the DAL; the bool result comes straight from
            // it.
            return _dal.UpdateStatus( model);
        }

        #endregion


        /// <summary>
        /// 根据报货单号的单据编号
        /// </summary>
        /// <param name="voucher_no"></param>
        /// <returns></returns>
        public string GetSheetNo(string voucher_no)
        {
            // Passes the voucher number to the DAL and returns the sheet number it finds.
            return  _dal.GetSheetNo(voucher_no);
        }


        #region 导入功能

        /// <summary>
        /// 导入数据
        /// </summary>
        /// <param name="dataList"></param>
        /// <param name="alterMessage"></param>
        /// <returns></returns>
        public bool ImportData(ArrayList dataList, out string alterMessage)
        {
            alterMessage = "";
            return false;
        }


        #endregion

    }
}
