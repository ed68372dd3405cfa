/*
 * Business layer for cash receipt and payment sheets, each a master record plus detail lines.
 * Plain ICommBll calls go to FMCashMasterDal. The ISheetDetail members are implemented explicitly,
 * so they are reachable only through that interface; they drive sheet editing, where detail lines
 * stay under a temporary sheet number until saved. CheckBeforeUpdate validates those temporary
 * lines and fills sheet_amount and approve_flag on the model. Update does not recompute either
 * value: it saves the master and moves the temporary lines onto the real sheet number in one
 * transaction. GetItemInfo and SelAccInfo look up goods and fee codes for the entry screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.Common;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 收支单主表
    /// </summary>
    public class FMCashMasterBll : ICommBll, ISheetDetail
    {
        /// <summary>
        /// Handles master-table and temporary-detail work; page updates of detail lines go through
        /// _fmCashDetail instead.
        /// </summary>
        private FMCashMasterDal _dal = new FMCashMasterDal();
        /// <summary>
        /// 费用单明细
        /// </summary>
        private FMCashDetailDal _fmCashDetail = new FMCashDetailDal();
        #region 为ICommBll接口实现的方法
        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="sheet_no"></param>
        /// <returns></returns>
        public bool Exists(string sheet_no)
        {
            return _dal.Exists(sheet_no);
        }
        /// <summary>
        /// 是否存在
        /// </summary>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        /// <summary>
        /// 添加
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
        #endregion  为ICommBll接口实现的方法

        #region 自定义方法

        /// <summary>
        /// Returns a new model even when the sheet is not found. In that case every field, sheet_no
        /// included, keeps its default value.
        /// </summary>
        public t_fm_cash_master GetMasterModel(string sheetNo)
        {
            t_fm_cash_master model = new t_fm_cash_master();
            DataTable dt = new DataTable();
            dt = _dal.getMasterMessage(sheetNo);
            if (dt.Rows.Count > 0)
            {
                model.approve_flag = dt.Rows[0]["APPROVE_FLAG"].ToString().Trim();
                model.branch_no = dt.Rows[0]["BRANCH_NO"].ToString().Trim();
                model.memo = dt.Rows[0]["MEMO"].ToString().Trim();
                model.oper_id = dt.Rows[0]["OPER_ID"].ToString().Trim();
                // OPER_DATE is parsed without a guard, so a blank value throws FormatException;
                // WORK_DATE below is optional.
                model.oper_date = DateTime.Parse(dt.Rows[0]["OPER_DATE"].ToString().Trim());
                if (!string.IsNullOrEmpty(dt.Rows[0]["WORK_DATE"].ToString().Trim()))
                {
                    model.work_date = DateTime.Parse(dt.Rows[0]["WORK_DATE"].ToString().Trim());
                }
                model.sheet_no = sheetNo;
                model.trans_no = dt.Rows[0]["trans_no"].ToString().Trim();
                model.voucher_no = dt.Rows[0]["voucher_no"].ToString().Trim();
                model.pay_way = dt.Rows[0]["pay_way"].ToString().Trim();
                model.order_man = dt.Rows[0]["order_man"].ToString().Trim();
                // The CONFIRM_MAN column fills confirm_man_name.
                model.confirm_man_name = dt.Rows[0]["CONFIRM_MAN"].ToString().Trim();
                model.oper_name = dt.Rows[0]["OPER_NAME"].ToString().Trim();
            }
            return model;
        }

        #endregion 自定义方法

        #region 单头明细执行标准方法

        object ISheetDetail.GetItemList(string sheeNo, object pageModel)
        {
            // pageModel is cast with as, so an object that is not a PagingBase reaches the data
            // layer as null.
            return _dal.GetItemListOfStandard(sheeNo, pageModel as PagingBase);
        }

        bool ISheetDetail.SelectItems(object sheetMaster, string sheetNo, List<string> itemNos, object listBarcode, out string alterMessage)
        {
            alterMessage = string.Empty;
            // Accepts any input and reports success without reading or changing anything.
            return true;
        }

        /// <summary>
        /// 单据审批标准删除方法
        /// </summary>
        /// <param name="sheetMaster"></param>
        /// <param name="alterMessage"></param>
        /// <returns></returns>
        bool ISheetDetail.ApproveDel(object sheetMaster, out string alterMessage)
        {
            alterMessage = string.Empty;
            // Like SelectItems, this does no work and reports success with an empty message.
            return true;
        }

        bool ISheetDetail.PageUpdate(string sheetNo, DataTable pageData, out string alterMessage)
        {
            alterMessage = string.Empty;
            // Success means the detail layer reported more than zero rows; zero rows returns false
            // with an empty message.
            return _fmCashDetail.PageUpdate(sheetNo, pageData) > 0;
        }


        bool ISheetDetail.CheckBeforeUpdate(object objSheetMaster, SheetState sheetState, out string alterMessage)
        {
            // objSheetMaster must be a t_fm_cash_master; otherwise model is null and the
            // assignment below throws NullReferenceException.
            t_fm_cash_master model = objSheetMaster as t_fm_cash_master;

            //关联字段消除默认值问题
            alterMessage = string.Empty;
            // These copies happen before any check, so they are set on the model even when
            // validation fails.
            model.sheet_no = model.SheetNo;
            model.trans_no = model.TransNO;


            // Checks run in this order and stop at the first failure, leaving only that message in
            // alterMessage.
            if (string.IsNullOrEmpty(model.pay_way))
            {
                alterMessage = "付款方式不能为空，请输入！";
                return false;
            }
            if (string.IsNullOrEmpty(model.order_man))
            {
                alterMessage = "经手人不能为空，请输入！";
                return false;
            }
            // The detail checks use TempSheetNo, the lines still being edited, not the saved
            // sheet.
            DataTable dt = _dal.IsExistInfo(model.TempSheetNo);
            if (dt.Rows.Count <= 0)
            {
                alterMessage = "明细数据不能为空，请输入！";
                return false;
            }
            DataTable dt1 = _dal.RealAmtZero(model.TempSheetNo);
            if (dt1.Rows.Count > 0)
            {
                string erp = string.Empty;
                foreach (DataRow dr in dt1.Rows)
                {
                    erp = erp + dr["fee_code"].ToString().Trim() + ",";
                }
                // Drops the trailing comma: codes A01 and B02 build "A01,B02," and end as
                // "A01,B02".
                erp = erp.Substring(0, erp.Length - 1);
                alterMessage = "费用代码[" + erp + "]费用金额为零，请输入！";
                return false;
            }
            // The total comes from the temporary lines and is written onto the model, which Update
            // later saves.
            model.sheet_amount = _dal.GetSheetAmt(model.TempSheetNo);
            // A zero or negative total rejects the sheet.
            if (model.sheet_amount <= 0 && model.sheet_amount != null)
            {
                alterMessage = "费用金额必须大于0，请输入！";
                return false;
            }
            if (string.IsNullOrEmpty(model.approve_flag))
            {
                // A missing approval flag defaults to "0" before saving.
                model.approve_flag = "0";
            }
            return true;
        }

        bool ISheetDetail.Update(object sheetMaster, out string alterMessage)
        {
            alterMessage = string.Empty;
            // Same precondition as CheckBeforeUpdate: any other type makes sheet null, and the
            // next line throws.
            t_fm_cash_master sheet = sheetMaster as t_fm_cash_master;

            //关联字段消除默认值问题
            sheet.sheet_no = sheet.SheetNo;
            sheet.trans_no = sheet.TransNO;

            // One transaction covers the cleanup, the master update and the copy of detail lines,
            // so an exception in any step undoes all three.
            IDbTransaction myTrans = DBHelper.BeginSQLTrans();
            try
            {
                _dal.DeleteInValid(sheet.TempSheetNo, myTrans);//首先把无效的值删掉
                // Writes the master, including the sheet_amount and approve_flag left on it by
                // CheckBeforeUpdate.
                _dal.Update(sheet, myTrans);
                // sheet_no is the target and TempSheetNo the source, matching the argument order
                // of InsertTemp below.
                _dal.InsertTemp(sheet.sheet_no, sheet.TempSheetNo, myTrans);//把临时表的明细插入到正式单据
            }
            catch (Exception ex)
            {
                myTrans.Rollback();
                throw ex;
            }
            // Commit is reached only when no step threw; the method never returns false.
            myTrans.Commit();
            return true;
        }

        /// <summary>
        /// aSheetNo receives the lines of bSheetNo, in a transaction of its own.
        /// </summary>
        bool ISheetDetail.InsertTemp(String aSheetNo, String bSheetNo)
        {
            IDbTransaction myTrans = DBHelper.BeginSQLTrans();
            try
            {
                _dal.InsertTemp(aSheetNo, bSheetNo, myTrans);
            }
            catch (Exception ex)
            {
                myTrans.Rollback();
                throw ex;
            }
            myTrans.Commit();
            return true;
        }
        #endregion 单头明细执行标准方法

        #region 企业资金收支 收支登记界面
        /// <summary>
        /// 根据商品编号，获取商品信息
        /// </summary>
        /// <param name="itemNo">商品编号</param>
        /// <param name="transNo">事务编号</param>
        /// <param name="branchNo">分公司编号</param>
        /// <returns></returns>
        public DataRow GetItemInfo(string itemNo, string transNo, string branchNo, ref string retMsg)
        {
            // A null or empty item number returns null before retMsg is cleared, so the caller's
            // message is left as it was.
            if (string.IsNullOrEmpty(itemNo))
            {
                return null;
            }
            itemNo = itemNo.Trim();
            BDItemBarcodeBll bllBarcode = new BDItemBarcodeBll();
            BDItemInfoBll itemBll = new BDItemInfoBll();
            retMsg = string.Empty;
            if (!itemBll.Exists(itemNo))
            {
                // An unknown item returns null with this message, while a known item with no info
                // row returns null with an empty message.
                retMsg = "该商品不存在";
                return null;
            }
            DataTable dt = itemBll.GetItemInfoByItemNo(itemNo, transNo, branchNo);
            if (dt != null && dt.Rows.Count > 0)
            {
                // Only the first row is used when several come back.
                return dt.Rows[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据费用代码，获取费用名称
        /// </summary>
        /// <param name="codeId"></param>
        /// <param name="retMsg"></param>
        /// <returns></returns>
        public DataRow SelAccInfo(string codeId, ref string retMsg)
        {
            BDPaymentInfoBll bllPayM = new BDPaymentInfoBll();
            BDBaseCodeBll bllCode = new BDBaseCodeBll();
            // The code must exist in base code type "IN" before its name is looked up.
            if (!bllCode.Exists("IN", codeId))
            {
                retMsg = "费用代码不存在";
                return null;
            }
            DataTable dt = bllPayM.GetInCodeName(codeId);
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            // Both failures give the same message, and on success retMsg is not touched.
            retMsg = "费用代码不存在";
            return null;

        }

        /// <summary>
        /// 打印次数递增
        /// </summary>
        /// <param name="sheetNo">单据号</param>
        /// <param name="num">待递增的次数</param>
        /// <returns>影响行数</returns>
        public int PrintNumInc(string sheetNo, int num = 1)
        {
            // num defaults to 1, so a plain call raises the print count by one.
            return _dal.PrintNumInc(sheetNo, num);
        }
        #endregion 企业资金收支 收支登记界面
    }
}
