/*
 * Business layer for charge sheets. The plain CRUD, approval and print-count methods pass their
 * arguments straight to one FMChargeMasterDal. The ISheetDetail members use that DAL together with
 * a FMChargeDetailDal. The editing screen first calls CheckBeforeUpdate, which validates the
 * master and fills sheet_amt and approve_flag on it. It then calls Update, which writes the master
 * and copies detail rows from the temporary sheet number to the real one in a single transaction.
 * ReturnRC inserts a charge sheet and a receipt sheet in one transaction, commits, and then
 * approves both sheets.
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
    ///FMChargeMaster 业务基础类
    /// </summary>
    public class FMChargeMasterBll : ICommBll, ISheetDetail
    {
        /// <summary>
        /// Created once per instance and used by every data call in the class except the paged
        /// detail update.
        /// </summary>
        private FMChargeMasterDal _dal = new FMChargeMasterDal();
        /// <summary>
        /// Used only by ISheetDetail.PageUpdate.
        /// </summary>
        private FMChargeDetailDal _detailDal = new FMChargeDetailDal();

        #region 构造新类
        public FMChargeMasterBll()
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
            // The sheet number is passed on as given, with no trimming or null check here.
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
        /// 审核操作
        /// </summary>
        /// <returns></returns>
        public bool Approve(string strSHEET_NO, string strCONFIRM_MAN)
        {
            // The result comes straight from the DAL. Unlike FMRecpayFlMasterBll.Approve, this
            // method does not catch exceptions.
            return _dal.ApproveSql(strSHEET_NO, strCONFIRM_MAN);
        }

        /// <summary>
        /// 费用退款
        /// </summary>
        /// <returns></returns>
        public bool ReturnRC(ICommModel objMaster, ICommModel recMasterModel, ICommModel recDetailModel, string chageSheetNo, string recpaySheetNo, string strCONFIRM_MAN, string OperId)
        {
            // Created before the transaction because this one instance writes both receipt rows
            // inside it and also approves the receipt sheet after the commit.
            FMRecpayMasterBll fMRecpayMasterBll = new FMRecpayMasterBll();
            // The three inserts share this transaction. If any of them throws, all three are
            // rolled back and the exception is rethrown, so no approval is attempted.
            IDbTransaction itrans = DBHelper.BeginSQLTrans();
            try
            {
                //加入杂费单数据
                InsertT(objMaster, itrans);

                //加入收款单数据 
                fMRecpayMasterBll.AddMaster(recMasterModel, "", itrans);
                //加入明细数据
                fMRecpayMasterBll.AddDetail(recDetailModel, itrans);
            }
            catch (Exception e)
            {
                itrans.Rollback();
                throw e;
            }
            // Both approvals run after the commit and outside the transaction, so a false result
            // leaves the inserted sheets in place. The two approvals take different operator
            // arguments, and the receipt approval counts as successful only when it returns 1.
            itrans.Commit();
            // 费用往来单审核
            bool chargeApproved = Approve(chageSheetNo, strCONFIRM_MAN);
            // 收款单审核
            bool recpayApproved = fMRecpayMasterBll.Approve(recpaySheetNo, OperId) == 1;

            // The result is true only when both approvals succeed.
            return chargeApproved && recpayApproved;
        }
        /// <summary>
        /// 加入一条杂费单数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <param name="itrans"></param>
        /// <returns></returns>
        public bool InsertT(ICommModel objModel, IDbTransaction itrans)
        {
            // The caller owns the transaction; this method neither commits nor rolls back.
            return _dal.InsertSqlT(objModel, itrans);
        }

        /// <summary>
        /// When the query finds no row, a fresh model with default fields is returned. Otherwise
        /// only the first row is read.
        /// </summary>
        public t_fm_charge_master GetMasterModel(string sheetNo, string supCustFlag)
        {
            t_fm_charge_master mModel = new t_fm_charge_master();
            DataTable dt = new DataTable();

            dt = _dal.getMasterMessage(sheetNo, supCustFlag);
            if (dt.Rows.Count > 0)
            {

                mModel.approve_flag = dt.Rows[0]["APPROVE_FLAG"].ToString().Trim();
                mModel.supcust_no = dt.Rows[0]["SUPCUST_NO"].ToString().Trim();
                mModel.sup_name = dt.Rows[0]["SUP_NAME"].ToString().Trim();
                mModel.branch_no = dt.Rows[0]["BRANCH_NO"].ToString().Trim();
                mModel.branch_name = dt.Rows[0]["BRANCH_NAME"].ToString().Trim();
                mModel.memo = dt.Rows[0]["MEMO"].ToString().Trim();
                mModel.oper_id = dt.Rows[0]["OPER_ID"].ToString().Trim();
                mModel.oper_name = dt.Rows[0]["OPER_NAME"].ToString().Trim();
                // OPER_DATE must hold a parseable date, because unlike WORK_DATE and pay_date it
                // has no emptiness guard.
                mModel.oper_date = Convert.ToDateTime(dt.Rows[0]["OPER_DATE"].ToString().Trim());
                mModel.confirm_man_name = dt.Rows[0]["CONFIRM_MAN"].ToString().Trim();

                // A database NULL becomes an empty string through ToString, so these guards leave
                // work_date and pay_date at their model defaults when the column is NULL.
                if (!string.IsNullOrEmpty(dt.Rows[0]["WORK_DATE"].ToString().Trim()))
                {
                    mModel.work_date = Convert.ToDateTime(dt.Rows[0]["WORK_DATE"].ToString().Trim());
                }
                if (!string.IsNullOrEmpty(dt.Rows[0]["pay_date"].ToString()))
                {
                    mModel.pay_date = Convert.ToDateTime(dt.Rows[0]["pay_date"].ToString().Trim());
                }
                //收付方向类型
                mModel.inout_flag = Convert.ToInt32(dt.Rows[0]["inout_flag"].ToString().Trim());
                // Both sheet-number properties come from the argument, not from the row.
                // CheckBeforeUpdate and Update later copy SheetNo back into sheet_no.
                mModel.sheet_no = sheetNo;
                mModel.SheetNo = sheetNo;
                mModel.trans_no = dt.Rows[0]["trans_no"].ToString().Trim();
                mModel.voucher_no = dt.Rows[0]["voucher_no"].ToString().Trim();
                // A blank creator falls back to the operator: create_opername '' with OPER_NAME
                // 'A01' gives 'A01'. create_date falls back to OPER_DATE in the same way.
                mModel.create_opername = dt.Rows[0]["create_opername"].ToString().Trim() == "" ? dt.Rows[0]["OPER_NAME"].ToString().Trim() : dt.Rows[0]["create_opername"].ToString().Trim();
                mModel.create_date = Convert.ToDateTime(dt.Rows[0]["create_date"].ToString().Trim() == "" ? dt.Rows[0]["OPER_DATE"].ToString().Trim() : dt.Rows[0]["create_date"].ToString().Trim());

            }
            return mModel;
        }


        /// <summary>
        /// 根据条形码取得商品相关信息
        /// </summary>
        /// <param name="itemNo">条形码</param>
        /// <param name="transNo">交易类型</param>
        /// <param name="branchNo">机构</param>
        /// <param name="retMsg"></param>
        /// <returns></returns>
        public DataRow GetItemInfo(string itemNo, string transNo, string branchNo, ref string retMsg)
        {
            // Empty or null input returns null before retMsg is touched, so the caller's previous
            // message stays as it was.
            if (string.IsNullOrEmpty(itemNo))
            {
                return null;
            }
            itemNo = itemNo.Trim();
            BDItemBarcodeBll itemBar = new BDItemBarcodeBll();
            BDItemInfoBll bllItem = new BDItemInfoBll();


            // Cleared here so that a null return further down with an empty message means the item
            // exists but the detailed query returned no row.
            retMsg = String.Empty;
            if (!bllItem.Exists(itemNo))
            {
                retMsg = "该商品不存在";
                return null;
            }

            // Only the first row of the item query is used.
            DataTable dtItem = bllItem.GetItemInfoByItemNo(itemNo, transNo, branchNo);
            if (dtItem.Rows.Count > 0)
            {
                return dtItem.Rows[0];
            }

            return null;

        }

        /// <summary>
        /// 根据费用代码查询费用类型名称
        /// </summary>
        /// <param name="payWay"></param>
        /// <returns></returns>
        public DataRow SelAccInfo(string payWay, ref string retMsg)
        {
            BDPaymentInfoBll bllPayInfo = new BDPaymentInfoBll();
            // An unknown code returns null without setting retMsg, so the caller gets no message
            // in that case.
            if (!bllPayInfo.Exists(payWay, "4"))
            {
                return null;
            }
            // Codes YS and YF are refused in any letter case. For example, 'ys' becomes 'YS' and
            // is rejected with the not-found message, even though it passed the existence check.
            if (payWay.ToUpper() == "YS" || payWay.ToUpper() == "YF")
            {
                retMsg = "该费用代码不存在";
                return null;
            }
            DataTable dt = bllPayInfo.SelAccCodeName(payWay);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }

            // The same message is used when the name lookup returns no rows.
            retMsg = "该费用代码不存在";
            return null;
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

        #region ISheetDetail 成员

        /// <summary>
        /// Members declared as ISheetDetail.Name can only be called through an ISheetDetail
        /// reference. A pageModel that is not a PagingBase reaches the DAL as null.
        /// </summary>
        object ISheetDetail.GetItemList(string sheeNo, object pageModel)
        {
            return _dal.GetItemListOfStandard(sheeNo, pageModel as PagingBase);
        }
        bool ISheetDetail.SelectItems(object sheetMaster, string sheetNo, List<string> itemNos, object listBarcode, out string alterMessage)
        {
            alterMessage = string.Empty;
            // 服务流程单 不用调商品
            return true;
        }

        bool ISheetDetail.PageUpdate(string sheetNo, DataTable pageData, out string alterMessage)
        {
            alterMessage = string.Empty;
            // The method succeeds only when the detail DAL returns more than zero; a result of 0
            // gives false.
            return _detailDal.PageUpdate(sheetNo, pageData) > 0;
        }

        bool ISheetDetail.CheckBeforeUpdate(object objSheetMaster, SheetState sheetState, out string alterMessage)
        {
            // The master is cast with as. SheetNo and TransNO are copied into sheet_no and
            // trans_no first because every check below reads trans_no.
            t_fm_charge_master chargeMaster = objSheetMaster as t_fm_charge_master;
            alterMessage = string.Empty;
            chargeMaster.sheet_no = chargeMaster.SheetNo;
            chargeMaster.trans_no = chargeMaster.TransNO;
            // For a blank party, the message depends on trans_no: RC or FC asks for a customer, NG
            // or HB asks for a franchise store, and any other code asks for a supplier. The check
            // then fails.
            if (string.IsNullOrEmpty(chargeMaster.supcust_no))
            {
                if (chargeMaster.trans_no == "RC" || chargeMaster.trans_no == "FC")
                {
                    alterMessage = "客户不能为空，请输入！";
                }
                else if (chargeMaster.trans_no == "NG" || chargeMaster.trans_no == "HB")
                {
                    alterMessage = "加盟店不能为空，请输入！";
                }
                else
                {
                    alterMessage = "供应商不能为空，请输入！";
                }

                return false;
            }
            // The existence lookup type depends on trans_no. RC and FC look the party up as 'C',
            // NG and HB skip the lookup, and all other codes look it up as 'S'. For example,
            // trans_no 'FC' with an unknown code fails here.
            BDSupcustInfoBll bllInfo = new BDSupcustInfoBll();
            if (chargeMaster.trans_no == "RC" || chargeMaster.trans_no == "FC")
            {
                //客户类型
                if (!bllInfo.Exists(chargeMaster.supcust_no.Trim(), "C"))
                {
                    alterMessage = "输入客户不存在,请重新输入！";
                    return false;
                }
            }
            else if (chargeMaster.trans_no == "NG" || chargeMaster.trans_no == "HB")
            {
                //供应商加盟、合帮供应商
            }
            else
            {
                //供应商类型 
                if (!bllInfo.Exists(chargeMaster.supcust_no.Trim(), "S"))
                {
                    alterMessage = "输入供应商不存在,请重新输入！";
                    return false;
                }
            }
            // Only RC sheets check the payment date, and the comparison uses calendar dates, so
            // any time today passes. A pay_date from yesterday fails, and a missing pay_date
            // passes.
            if (chargeMaster.trans_no == "RC")
            {
                DateTime? payDate = chargeMaster.pay_date;
                DateTime now = DateTime.Now;
                if (payDate.HasValue && payDate.Value.Date < now.Date)
                {
                    alterMessage = "付款日期不能早于当天,请重新输入！";
                    return false;
                }
            }
            // Zero-amount lines are read by TempSheetNo, the same key that Update later copies
            // into the real sheet.
            DataTable dtRealAmtZero = _dal.RealAmtZero(chargeMaster.TempSheetNo);

            if (dtRealAmtZero.Rows.Count > 0)
            {
                string chargeNo = string.Empty;

                foreach (DataRow dr in dtRealAmtZero.Rows)
                {
                    // Builds a list like 'A,B,' and then drops the trailing comma, giving 'A,B'.
                    // The table has at least one row here, so Substring never gets a negative
                    // length.
                    chargeNo = chargeNo + dr["charge_no"].ToString().Trim() + ",";
                }
                //截取掉最后的一个逗号 
                chargeNo = chargeNo.Substring(0, chargeNo.Length - 1);
                alterMessage = "费用代码[" + chargeNo + "]费用金额为零，请输入！";
                return false;
            }
            // The total is written onto the master object, so the following Update saves this
            // value. Zero or negative totals are rejected.
            chargeMaster.sheet_amt = _dal.GetSheetAmt(chargeMaster.TempSheetNo);
            if (chargeMaster.sheet_amt <= 0)
            {
                alterMessage = "费用金额必须大于0，请输入！";
                return false;
            }
            // A master with no approval flag defaults to '0'.
            if (string.IsNullOrEmpty(chargeMaster.approve_flag))
            {
                chargeMaster.approve_flag = "0";
            }
            return true;

        }

        bool ISheetDetail.Update(object sheetMaster, out string alterMessage)
        {
            alterMessage = string.Empty;
            t_fm_charge_master chargeMaster = sheetMaster as t_fm_charge_master;
            chargeMaster.sheet_no = chargeMaster.SheetNo;
            // The key copy from CheckBeforeUpdate is repeated because the steps below read
            // sheet_no and trans_no directly.
            chargeMaster.trans_no = chargeMaster.TransNO;

            // The steps run in this order: stale rows are cleared for the real and the temporary
            // sheet, the master is written, the temporary rows are copied under sheet_no, and the
            // amount is recomputed last so it covers the copied rows. Any exception rolls all five
            // steps back and is rethrown.
            IDbTransaction itrans = DBHelper.BeginSQLTrans();
            try
            {
                _dal.DeleteInValidOther(chargeMaster.sheet_no, itrans);
                _dal.DeleteInValid(chargeMaster.TempSheetNo, itrans);
                _dal.Update(chargeMaster, itrans);
                _dal.InsertTemp(chargeMaster.sheet_no, chargeMaster.TempSheetNo, itrans);
                _dal.UpdateSheetAmt(chargeMaster.sheet_no, itrans);
            }
            catch (Exception e)
            {
                itrans.Rollback();
                throw e;
            }
            itrans.Commit();

            // Returns true whenever no exception occurred; alterMessage stays empty.
            return true;
        }

        bool ISheetDetail.ApproveDel(object sheetMaster, out string alterMessage)
        {
            alterMessage = string.Empty;
            // Nothing is done when an approval is deleted; the method always returns true.
            return true;
        }

        public PagingBase GetAddYS(object pageModel, string changeNo, string changeName)
        {
            // A pageModel that is not a PagingBase reaches the DAL as null.
            return _dal.GetAddYS(pageModel as PagingBase, changeNo, changeName);
        }

        bool ISheetDetail.InsertTemp(string aSheetNo, string bSheetNo)
        {
            // The single copy runs in its own transaction, unlike the copy inside Update, which
            // shares that method's transaction.
            IDbTransaction itrans = DBHelper.BeginSQLTrans();
            try
            {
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
        #endregion
        public int PrintNumInc(string sheetNo, int num = 1)
        {
            // num defaults to 1, and the DAL result is returned unchanged.
            return _dal.PrintNumInc(sheetNo, num);
        }
    }
}
