/*
 * Business layer for sheets modelled by t_fm_recpay_fl_master. Plain CRUD, approval, printing and
 * several existence checks forward to one FMRecpayFlMasterDal, while detail writes go through a
 * FMRecpayFlDetailDal. The editing screen calls CheckBeforeUpdate, which requires at least one
 * detail row under the temporary sheet number and defaults order_status and approve_flag to '0'.
 * It then calls Update, which writes the master and copies the temporary detail rows under the
 * real sheet number in one transaction. GetMasterModel builds a model from the first row of a
 * master query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    ///FMRecpayFlMaster 业务基础类
    /// </summary>
    public class FMRecpayFlMasterBll : ICommBll, ISheetDetail
    {
        /// <summary>
        /// Used by every master-level call. GetFlSheetAmt is the one method that creates a new DAL
        /// instance instead.
        /// </summary>
        private FMRecpayFlMasterDal _dal = new FMRecpayFlMasterDal();
        /// <summary>
        /// Used only by AddDetail and PageUpdate.
        /// </summary>
        private FMRecpayFlDetailDal _detailDal = new FMRecpayFlDetailDal();

        #region 构造新类
        public FMRecpayFlMasterBll()
        {

        }
        #endregion

        #region 用工厂模式调用
        #region 是否存在该记录
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string sheet_no)
        {
            return _dal.Exists(sheet_no);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }
        #endregion

        #region  增加一条数据
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }
        #endregion

        #region  更新一条数据
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        #endregion

        #region  删除一条数据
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
        #endregion

        #region 获得数据列表
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Data.DataTable Select()
        {
            return _dal.Select();
        }
        #endregion
        #endregion

        /// <summary>
        /// When no row matches, a default model is returned. Otherwise only the first row is read.
        /// </summary>
        public t_fm_recpay_fl_master GetMasterModel(string sheetNo, string supCustFlag)
        {
            t_fm_recpay_fl_master mModel = new t_fm_recpay_fl_master();
            DataTable dt = new DataTable();

            dt = _dal.getMasterMessage(sheetNo, supCustFlag);
            if (dt.Rows.Count > 0)
            {

                mModel.approve_flag = dt.Rows[0]["APPROVE_FLAG"].ToString().Trim();
                mModel.customer_no = dt.Rows[0]["CUSTOMER_NO"].ToString().Trim();
                mModel.customer_name = dt.Rows[0]["CUSTOMER_NAME"].ToString().Trim();
                mModel.branch_no = dt.Rows[0]["BRANCH_NO"].ToString().Trim();
                mModel.branch_name = dt.Rows[0]["BRANCH_NAME"].ToString().Trim();
                mModel.memo = dt.Rows[0]["MEMO"].ToString().Trim();
                mModel.oper_id = dt.Rows[0]["OPER_ID"].ToString().Trim();
                mModel.oper_name = dt.Rows[0]["OPER_NAME"].ToString().Trim();
                // OPER_DATE is parsed without a guard and must hold a date. The five optional
                // dates below are set only when their text is non-empty, and a database NULL gives
                // empty text after ToString.
                mModel.oper_date = Convert.ToDateTime(dt.Rows[0]["OPER_DATE"].ToString().Trim());
                mModel.confirm_man_name = dt.Rows[0]["CONFIRM_MAN"].ToString().Trim();
                //方向标志
                mModel.sheet_type = dt.Rows[0]["sheet_type"].ToString().Trim();
                //入账方式
                mModel.return_type = dt.Rows[0]["return_type"].ToString().Trim();
                //归属元素编内码
                mModel.code = dt.Rows[0]["code"].ToString().Trim();
                if (!string.IsNullOrEmpty(dt.Rows[0]["WORK_DATE"].ToString().Trim()))
                {
                    mModel.work_date = Convert.ToDateTime(dt.Rows[0]["WORK_DATE"].ToString().Trim());
                }
                if (!string.IsNullOrEmpty(dt.Rows[0]["BEGIN_DATE"].ToString().Trim()))
                {
                    mModel.begin_date = Convert.ToDateTime(dt.Rows[0]["BEGIN_DATE"].ToString().Trim());
                }
                if (!string.IsNullOrEmpty(dt.Rows[0]["END_DATE"].ToString().Trim()))
                {
                    mModel.end_date = Convert.ToDateTime(dt.Rows[0]["END_DATE"].ToString().Trim());
                }
                if (!string.IsNullOrEmpty(dt.Rows[0]["vaild_date"].ToString()))
                {
                    mModel.vaild_date = Convert.ToDateTime(dt.Rows[0]["vaild_date"].ToString().Trim());
                }
                if (!string.IsNullOrEmpty(dt.Rows[0]["modified_date"].ToString().Trim()))
                {
                    mModel.modified_date = Convert.ToDateTime(dt.Rows[0]["modified_date"].ToString().Trim());
                }
                mModel.modified_man = dt.Rows[0]["MODIFIED_MAN"].ToString().Trim();
                mModel.order_status = dt.Rows[0]["order_status"].ToString().Trim();
                // The sheet number comes from the argument and fills both sheet_no and SheetNo;
                // Update later copies SheetNo back into sheet_no.
                mModel.sheet_no = sheetNo;
                mModel.SheetNo = sheetNo;
                mModel.trans_no = dt.Rows[0]["trans_no"].ToString().Trim();
            }
            return mModel;
        }
        public bool AddDetail(ICommModel objModel, IDbTransaction itrans)
        {
            // The caller supplies the transaction and finishes it.
            return _detailDal.AddDetail(objModel, itrans);
        }
        public int Approve(string sheet_no, string man)
        {
            // Returns 1 on success and 2 when the DAL throws. The exception is swallowed, so
            // callers must test for 1, and 0 is never returned.
            int retNum = 0;
            try
            {
                _dal.Approve(sheet_no, man);
                retNum = 1;

            }
            catch
            {
                retNum = 2;
            }

            return retNum;
        }
        public bool ExistsNotFlSheet(string supcust_no, string trans_no, string sheet_no, string begin_date, string end_date, out string real_no)
        {
            // real_no is filled by the DAL. The dates are passed through as strings and are not
            // parsed here.
            return _dal.ExistsNotFlSheet(supcust_no, trans_no, sheet_no, begin_date, end_date, out real_no);
        }
        public bool ExistsOtherFlSheet(string supcust_no, string trans_no, string sheet_no, string begin_date, string end_date, out string real_no)
        {
            return _dal.ExistsOtherFlSheet(supcust_no, trans_no, sheet_no, begin_date, end_date, out real_no);
        }
        public bool ExistsFlSheet(string branch_no)
        {
            return _dal.ExistsFlSheet(branch_no);
        }

        /// <summary>
        /// 是否有赠品费用单据
        /// </summary>
        /// <param name="branch_no"></param>
        /// <returns></returns>
        public bool ExistsFlSheetNo(string branch_no)
        {
            return _dal.ExistsFlSheetNo(branch_no);
        }
        /// <summary>
        /// 是否已加盟
        /// </summary>
        /// <param name="branch_no">门店</param>
        /// <returns></returns>
        public bool IsJoinBranch(string branch_no)
        {
            return _dal.IsJoinBranch(branch_no);
        }
        /// <summary>
        /// 是否是加盟门店
        /// </summary>
        /// <returns></returns>
        public bool IsJoinBranch(string branch_no, string tradeTypes)
        {
            // This overload forwards tradeTypes as well; the one-argument version calls a separate
            // DAL overload.
            return _dal.IsJoinBranch(branch_no, tradeTypes);
        }
        #region ISheetDetail 成员

        object ISheetDetail.GetItemList(string sheeNo, object pageModel)
        {
            // A pageModel that is not a PagingBase reaches the DAL as null.
            return _dal.GetItemListOfStandard(sheeNo, pageModel as PagingBase);
        }
        /// <summary>
        /// SelectItems, PageUpdate, CheckBeforeUpdate, Update and InsertTemp are public here, so
        /// they can be called directly on this class as well as through ISheetDetail.
        /// </summary>
        public bool SelectItems(object sheetMaster, string sheetNo, List<string> itemNos, object otherParm, out string alterMessage)
        {
            alterMessage = string.Empty;
            // 服务流程单 不用调商品
            return true;
        }

        public bool PageUpdate(string sheetNo, DataTable pageData, out string alterMessage)
        {
            alterMessage = string.Empty;
            // Returns false whenever the detail DAL returns 0 or less.
            return _detailDal.PageUpdate(sheetNo, pageData) > 0;
        }

        public bool CheckBeforeUpdate(object objSheetMaster, SheetState sheetState, out string alterMessage)
        {
            t_fm_recpay_fl_master fmRecpayFlMaster = objSheetMaster as t_fm_recpay_fl_master;
            alterMessage = string.Empty;
            // Rejects a sheet whose temporary detail count is 0 or less, for example a new sheet
            // saved with no lines. Unlike the charge sheet, no party, date or amount checks run.
            if (_dal.DetailExist(fmRecpayFlMaster.TempSheetNo) <= 0)
            {
                alterMessage = "明细数据不能为空，请输入！";
                return false;
            }
            // Blank status and approval flags default to '0' on the object itself, so the
            // following Update writes them.
            if (string.IsNullOrEmpty(fmRecpayFlMaster.order_status))
            {
                fmRecpayFlMaster.order_status = "0";
            }
            if (string.IsNullOrEmpty(fmRecpayFlMaster.approve_flag))
            {
                fmRecpayFlMaster.approve_flag = "0";
            }
            return true;

        }

        public bool Update(object sheetMaster, out string alterMessage)
        {
            alterMessage = string.Empty;
            t_fm_recpay_fl_master fmRecpayFlMaster = sheetMaster as t_fm_recpay_fl_master;
            // The transaction opens before the null check. A master that is not a
            // t_fm_recpay_fl_master leaves the try block empty, commits nothing and still returns
            // true.
            IDbTransaction itrans = DBHelper.BeginSQLTrans();
            try
            {
                if (fmRecpayFlMaster != null)
                {
                    // The keys are copied here because this class's CheckBeforeUpdate does not set
                    // them. Only two steps follow, the master update and the temporary-row copy,
                    // with no stale-row delete or amount recalculation as in
                    // FMChargeMasterBll.Update.
                    fmRecpayFlMaster.sheet_no = fmRecpayFlMaster.SheetNo;
                    fmRecpayFlMaster.trans_no = fmRecpayFlMaster.TransNO;
                    //更新主表
                    _dal.Update(fmRecpayFlMaster, itrans);
                    //插入临时表
                    _dal.InsertTemp(fmRecpayFlMaster.sheet_no, fmRecpayFlMaster.TempSheetNo, itrans);
                }
            }
            catch (Exception e)
            {
                itrans.Rollback();
                throw e;
            }
            itrans.Commit();

            return true;
        }

        public bool InsertTemp(string aSheetNo, string bSheetNo)
        {
            IDbTransaction itrans = DBHelper.BeginSQLTrans();
            try
            {
                // The single copy runs in its own transaction; a failure rolls it back and
                // rethrows.
                _dal.InsertTemp(aSheetNo, bSheetNo, itrans);
            }
            catch (Exception e)
            {
                itrans.Rollback();
                throw e;
            }
            itrans.Commit();
            return true;
        }

        /// <summary>
        /// 获取加盟商的TT余额
        /// </summary>
        /// <param name="branchNo">加盟商编码</param>
        /// <returns>加盟商当前日期的TT余额</returns>
        public DataTable GetFlSheetAmt(string branchNo)
        {
            // Uses a new DAL object rather than _dal, and returns the DataTable as the DAL built
            // it.
            FMRecpayFlMasterDal dal = new FMRecpayFlMasterDal();
            return dal.GetFlSheetAmt(branchNo);
        }

        public int InsertInternal(t_fm_internal_flow model)
        {
            // Writes a t_fm_internal_flow row through this class's DAL, not through
            // FMInternalFlowBll.
            return _dal.InsertInternal(model);
        }

        bool ISheetDetail.ApproveDel(object sheetMaster, out string alterMessage)
        {
            alterMessage = string.Empty;
            // Always returns true with an empty message; nothing happens when an approval is
            // deleted.
            return true;
        }
        #endregion

        public int PrintNumInc(string sheetNo, int num = 1)
        {
            // num defaults to 1, and the DAL result is returned unchanged.
            return _dal.PrintNumInc(sheetNo, num);
        }
    }
}
