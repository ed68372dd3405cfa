/*
 * Stock-check initialization sheets are handled here; most public members pass straight through to
 * IMCheckInitDal. The ISheetDetail members and Insert2 wrap several DAL calls in one transaction
 * from DBHelper.BeginSQLTrans. They commit only after every DAL step returns, and they roll back
 * and rethrow on the first exception. Saving a sheet runs InsertTemp with the real sheet_no and
 * the master's TempSheetNo, so both must be set on the model first. getMasterModel maps the first
 * row returned by getMasterMessage onto a t_im_check_init model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.Common;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 库存初始化维护
    /// </summary>
    public class IMCheckInitBll : ICommBll,ISheetDetail
    {
        /// <summary>
        /// Used by every pass-through member and by the transactional workflows below; one DAL
        /// instance serves all calls made on this object.
        /// </summary>
        private IMCheckInitDal _dal = new IMCheckInitDal();
        /// <summary>
        /// Used only by PageUpdate, which writes paged detail edits through the check-detail DAL
        /// rather than the init DAL.
        /// </summary>
        private IMCheckDetailDal _detailDal = new IMCheckDetailDal();
        #region  成员方法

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
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable Select()
        {
            return _dal.Select();
        }

        #endregion  成员方法

        public t_im_check_init getMasterModel(string sheetNo)
        {
            // Always returns a model, never null; when getMasterMessage yields null or no rows the
            // model keeps its defaults, including an unset sheet_no.
            t_im_check_init mm = new t_im_check_init();
            DataTable dt = new DataTable();
            dt = _dal.getMasterMessage(sheetNo);

            if (dt != null && dt.Rows.Count > 0)
            {
                // Both sheet_no and SheetNo are filled because CheckBeforeUpdate later copies
                // SheetNo back into sheet_no.
                mm.sheet_no = sheetNo;
                mm.SheetNo = sheetNo;
                mm.branch_no = dt.Rows[0]["BRANCH_NO"].ToString().Trim();
                mm.oper_range = dt.Rows[0]["oper_range"].ToString().Trim();
                mm.oper_id = dt.Rows[0]["oper_id"].ToString().Trim();
                // oper_date has no empty check, so a DBNull column becomes "" and DateTime.Parse
                // throws FormatException.
                mm.oper_date = DateTime.Parse(dt.Rows[0]["oper_date"].ToString().Trim());
                mm.confirm_man = dt.Rows[0]["confirm_man"].ToString().Trim();
                // WORK_DATE is optional: an empty or DBNull value leaves work_date at its default
                // instead of throwing.
                if (!string.IsNullOrEmpty(dt.Rows[0]["WORK_DATE"].ToString().Trim()))
                {
                    mm.work_date = DateTime.Parse(dt.Rows[0]["WORK_DATE"].ToString().Trim());
                }
                mm.approve_flag = dt.Rows[0]["APPROVE_FLAG"].ToString().Trim();
                mm.check_cls = dt.Rows[0]["check_cls"].ToString().Trim();
                mm.memo = dt.Rows[0]["memo"].ToString().Trim();
                // Like oper_date, sheet_amt must hold a parsable number; an empty column makes
                // decimal.Parse throw.
                mm.sheet_amt = decimal.Parse(dt.Rows[0]["sheet_amt"].ToString().Trim());
                mm.branch_flag = dt.Rows[0]["branch_flag"].ToString().Trim();
                mm.com_flag = dt.Rows[0]["com_flag"].ToString().Trim();
                mm.oper_name = dt.Rows[0]["OPER_NAME"].ToString().Trim();
                mm.confirm_man_name = dt.Rows[0]["CONFIRM_MAN_NANE"].ToString().Trim();
            }

            return mm;
        }

        #region ISheetDetail 成员

        object ISheetDetail.GetItemList(string sheeNo, object pageModel)
        {
            return null;
        }

        public object GetItemListCR(string sheeNo, object pageModel, DataGrantEntity dataGrantEntity)
        {
            // The paging object is cast with as, so anything that is not a PagingBase reaches the
            // DAL as null.
            return _dal.GetItemListOfDetail(sheeNo, pageModel as PagingBase, dataGrantEntity);
        }

        public bool UpdateCheckDiff(string sheet_no,string item_no,string item_no2,string memo,int type)
        {
            return _dal.UpdateCheckDiff(sheet_no,item_no,item_no2,memo,type);
        }

        public DataTable GetExistsNotApproved(string conditions)
        {
            return _dal.GetExistsNotApproved(conditions);
        }

        /// <summary>
        /// 获取商品信息
        /// </summary>
        /// <param name="itemNo"></param>
        /// <param name="transNo"></param>
        /// <param name="branchNo"></param>
        /// <param name="retMsg"></param>
        /// <returns></returns>
        public DataRow GetItemInfo(string itemNo, string transNo, string branchNo, ref string retMsg)
        {
            // A null or empty item number returns null before retMsg is reset, so the caller's
            // previous message survives; every later path clears it first.
            if (string.IsNullOrEmpty(itemNo))
            {
                return null;
            }

            itemNo = itemNo.Trim();
            BDItemBarcodeBll itemNoDtl = new BDItemBarcodeBll();
            BDItemInfoBll itemInfoBll = new BDItemInfoBll();

            retMsg = string.Empty;

            // An unknown item returns null with a message. An item that exists but has no row for
            // this transNo and branch also returns null, but with an empty retMsg.
            if (!itemInfoBll.Exists(itemNo))
            {
                retMsg = "该商品不存在";
                return null;
            }

            DataTable dt = itemInfoBll.GetItemInfoByItemNo(itemNo, transNo, branchNo);

            // Only the first row is used when the lookup returns several.
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }

            return null;
        }

        bool ISheetDetail.SelectItems(object sheetMaster, string sheetNo, List<string> itemNos, object listBarcode, out string alterMessage)
        {
            // Returns true whenever the DAL call completes; a failure rolls back and rethrows, so
            // callers never receive false.
            alterMessage = string.Empty;

            IDbTransaction conn = DBHelper.BeginSQLTrans();

            try
            {
                _dal.SelectItems(sheetNo, itemNos, conn);

            }
            catch (Exception ex)
            {
                conn.Rollback();

                throw ex;
            }

            // Commit sits after the try block, so it runs only when the DAL call did not throw.
            conn.Commit();
            return true;
        }

        bool ISheetDetail.PageUpdate(string sheetNo, DataTable pageData, out string alterMessage)
        {
            alterMessage = string.Empty;

            // Success means at least one detail row was affected; a page that changes nothing
            // yields false.
            return _detailDal.PageUpdate(sheetNo, pageData) > 0;
        }

        public bool CheckBeforeUpdate(object objSheetMaster, SheetState sheetState, out string alterMessage)
        {
            // The as-cast yields null for any other sheet type, and the next line would then
            // throw, so callers must pass a t_im_check_init.
            t_im_check_init SheetMaster = objSheetMaster as t_im_check_init;
            SheetMaster.sheet_no = SheetMaster.SheetNo;
            alterMessage = string.Empty;

            // An approved sheet blocks saving regardless of sheetState.
            if (_dal.IsApproved(SheetMaster.sheet_no))
            {
                alterMessage = "该单据已经审核，不能保存！";
                return false;
            }

            return true;
        }

        public bool IsApproved(string sheet_no, out string alterMessage)
        {
            // Opposite sense to CheckBeforeUpdate: returns true with the blocking message when the
            // sheet is approved, and false with an empty message otherwise.
            alterMessage = string.Empty;

            if (_dal.IsApproved(sheet_no))
            {
                alterMessage = "该单据已经审核，不能保存！";
                return true;
            }

            return false;
        }

        bool ISheetDetail.InsertTemp(string aSheetNo, string bSheetNo)
        {
            IDbTransaction conn = DBHelper.BeginSQLTrans();

            try
            {
                _dal.InsertTemp(aSheetNo, bSheetNo, conn);
            }
            catch (Exception ex)
            {
                conn.Rollback();
                throw ex;
            }

            conn.Commit();
            return true;
        }

        /// <summary>
        /// 保存单据
        /// </summary>
        bool ISheetDetail.Update(object sheetMaster, out string alterMessage)
        {
            alterMessage = string.Empty;
            // This path does not copy SheetNo into sheet_no, so sheet_no must already be set, for
            // example by CheckBeforeUpdate.
            t_im_check_init SheetMaster = sheetMaster as t_im_check_init;
            IDbTransaction conn = DBHelper.BeginSQLTrans();

            try
            {
                // DeleteInValid on TempSheetNo runs first, then the master update, then
                // InsertTemp. All three share one transaction, so a failure in any step undoes the
                // earlier ones.
                _dal.DeleteInValid(SheetMaster.TempSheetNo, conn);
                _dal.Update(SheetMaster, conn);
                _dal.InsertTemp(SheetMaster.sheet_no, SheetMaster.TempSheetNo, conn);
            }
            catch (Exception ex)
            {
                conn.Rollback();
                throw ex;
            }
            conn.Commit();
            return true;
        }

        bool ISheetDetail.ApproveDel(object sheetMaster, out string alterMessage)
        {
            alterMessage = string.Empty;
            return true;
        }

        public void ExecuteCheckProcess(Dictionary<string, string> conditions)
        {
            // Runs the check process outside any caller transaction; Insert2 uses the overload
            // that takes its transaction instead.
            _dal.ExecuteCheckProcess(conditions);
        }
        #endregion

        public int Insert2(ICommModel objModel)
        {
            int result = 0;
            // The insert and the check process share this transaction, so the new sheet is
            // committed only if the process also succeeds.
            IDbTransaction conn = DBHelper.BeginSQLTrans();

            try
            {
                try
                {
                    result = _dal.Insert2(objModel, conn);
                    // A model of another ICommModel type throws InvalidCastException here; the
                    // catch below rolls back the insert.
                    t_im_check_init checkInit = (t_im_check_init)objModel;
                    Dictionary<string, string> conditions = new Dictionary<string, string>();
                    // The keys are the parameter names handed to the DAL check process; as_checkno
                    // carries the sheet number read from the model after the insert.
                    conditions.Add("as_checkno", checkInit.sheet_no);
                    conditions.Add("range", checkInit.oper_range);
                    conditions.Add("as_branch", checkInit.branch_no);
                    conditions.Add("as_itemclsno", checkInit.check_cls);
                    conditions.Add("as_itembrand", checkInit.check_cls);
                    _dal.ExecuteCheckProcess(conditions, conn);
                    conn.Commit();
                }
                catch (Exception ex)
                {
                    conn.Rollback();
                    throw ex;
                }
            }
            finally
            {
                // Runs after either commit or rollback, so the transaction is disposed on both
                // paths.
                if (conn != null)
                {
                    conn.Dispose();
                }
            }

            try
            {
                // The audit-flow step runs only after the commit. Any exception from it is
                // discarded, so the sheet stays saved and result is still returned.
                _dal.ExeAuditFlow((t_im_check_init)objModel);
            }
            catch (Exception)
            {
            }

            return result;
        }

        public int PrintNumInc(string sheetNo, int num = 1)
        {
            // Forwards sheetNo and num, default 1, to the DAL and returns its integer result
            // unchanged.
            return _dal.PrintNumInc(sheetNo, num);
        }
    }
}
