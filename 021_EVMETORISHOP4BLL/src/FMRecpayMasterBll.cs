/*
 * Business logic for receivable and payable settlement sheets, built on FMRecpayMasterDal for
 * master rows and FMRecpayDetailDal for detail rows; most public members forward to one of them.
 * Three master model types are told apart by as-casts: t_fm_recpay_master, t_fm_recpay_gx_master
 * and t_fm_recpay_ly_master. Through ISheetDetail, CheckBeforeUpdate runs first to validate the
 * master and fill approve_flag and, in most cases, sheet_amt. Update then writes the master and
 * copies the rows held under TempSheetNo into the real sheet number. Multi-step writes share one
 * DBHelper transaction, roll back and rethrow on any exception, and commit only after every step
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using System.Data;
using EVMETOR.Common;
using System.Data.SqlClient;

namespace EVMETOR.ISHOP4.BLL
{
    public class FMRecpayMasterBll : ICommBll, ISheetDetail
    {
        private FMRecpayMasterDal _dal = new FMRecpayMasterDal();
        /// <summary>
        /// Lock object for ISheetDetail.Update. As an instance field it only serializes calls made
        /// on the same FMRecpayMasterBll instance, not calls across separate instances.
        /// </summary>
        private object obj = new object();
        private FMRecpayDetailDal _detailDal = new FMRecpayDetailDal();

        public bool Exists(string sheet_no)
        {
            return _dal.Exists(sheet_no);
        }

        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        public int Delete(string sheet_no)
        {
            return _dal.Delete(sheet_no);
        }

        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        public DataTable Select()
        {
            return _dal.Select();
        }


        /// <summary>
        /// Runs inside the caller's transaction and neither commits nor rolls back, so the caller
        /// decides the outcome; oldsheet_no is passed to the DAL unchanged.
        /// </summary>
        public bool AddMaster(ICommModel objModel, string oldsheet_no, IDbTransaction itrans)
        {
            return _dal.AddMaster(objModel, oldsheet_no, itrans);
        }

        /// <summary>
        /// 添加供应商账款信息
        /// </summary>
        /// <param name="objModel"></param>
        /// <param name="itrans"></param>
        /// <returns></returns>
        public bool AddDetail(ICommModel objModel, System.Data.IDbTransaction itrans)
        {
            // Like AddMaster, this works in the caller's transaction, so a master and its detail
            // rows can be committed or rolled back together.
            return _detailDal.AddDetail(objModel, itrans);
        }

        /// <summary>
        /// Returns a status code rather than throwing: 0 when CheckApprove refuses the sheet, so
        /// Approve is never attempted; 1 when approval completes; 2 when the DAL call throws, in
        /// which case the exception is swallowed.
        /// </summary>
        public int Approve(string sheet_no, string man)
        {
            int val = 0;
            if (_dal.CheckApprove(sheet_no))
            {
                try
                {
                    _dal.Approve(sheet_no, man);
                    val = 1;
                }
                catch
                {
                    val = 2;
                }
            }
            else
            {
                val = 0;
            }
            return val;
        }

        /// <summary>
        /// 添加时显示被冻结金额，冻结次数
        /// </summary>
        /// <param name="supcust_no"></param>
        /// <param name="sheet_no"></param>
        /// <returns></returns>
        public DataTable isAmt(string supcust_no, string sheet_no)
        {
            return _dal.isAmt(supcust_no, sheet_no);
        }

        /// <summary>
        /// Deletes one entry per row of dt from the temporary sheet, using each row's trimmed
        /// voucher_no column, all in one transaction. A failure on any row rolls back the deletions
        /// already made and rethrows; an empty table commits with nothing deleted. Success always
        /// returns 1.
        /// </summary>
        public int DelTempSheet(string tempSheetNo, DataTable dt)
        {
            IDbTransaction itrans = DBHelper.BeginSQLTrans();
            string voucherNo = string.Empty;
            try
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    voucherNo = dt.Rows[i]["voucher_no"].ToString().Trim();
                    _dal.DelTempSheet(tempSheetNo, voucherNo, itrans);
                }
            }
            catch (Exception ex)
            {
                itrans.Rollback();
                throw ex;
            }
            itrans.Commit();
            return 1;
        }
        #region 录入主档获取数据
        /// <summary>
        /// 录入界面获取主档变量
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public t_fm_recpay_master GetMasterModel(string sheetNo, string supCustFlag)
        {
            // Builds the master model from the first row returned. When no row is found, the new
            // model is returned with none of its fields set, not even sheet_no.
            t_fm_recpay_master mastModel = new t_fm_recpay_master();
            DataTable dt = new DataTable();
            dt = _dal.getMasterMessage(sheetNo, supCustFlag);
            if (dt.Rows.Count > 0)
            {
                mastModel.approve_flag = dt.Rows[0]["APPROVE_FLAG"].ToString().Trim();
                mastModel.supcust_no = dt.Rows[0]["SUPCUST_NO"].ToString().Trim();
                mastModel.sup_name = dt.Rows[0]["SUP_NAME"].ToString().Trim();
                mastModel.other1 = dt.Rows[0]["OTHER1"].ToString().Trim();
                mastModel.oper_id = dt.Rows[0]["OPER_ID"].ToString().Trim();
                mastModel.oper_name = dt.Rows[0]["OPER_NAME"].ToString().Trim();
                // OPER_DATE and sheet_amt are converted without a blank check, so an empty value
                // in either column makes Convert throw a FormatException.
                mastModel.oper_date = Convert.ToDateTime(dt.Rows[0]["OPER_DATE"].ToString().Trim());
                mastModel.confirm_man_name = dt.Rows[0]["CONFIRM_MAN"].ToString().Trim();
                // WORK_DATE is optional: a blank value leaves work_date at the model's default
                // instead of failing the conversion.
                if (!string.IsNullOrEmpty(dt.Rows[0]["WORK_DATE"].ToString().Trim()))
                    mastModel.work_date = Convert.ToDateTime(dt.Rows[0]["WORK_DATE"].ToString().Trim());
                mastModel.sheet_no = sheetNo;
                mastModel.SheetNo = sheetNo;
                mastModel.pay_way = dt.Rows[0]["pay_way"].ToString().Trim();
                mastModel.trans_no = dt.Rows[0]["trans_no"].ToString().Trim();
                mastModel.sheet_amt = Convert.ToDecimal(dt.Rows[0]["sheet_amt"].ToString().Trim());
                // Falls back to the operator columns when the creation columns are blank:
                // create_date "" with OPER_DATE "2020-01-05" gives create_date 2020-01-05, and an
                // empty create_opername takes OPER_NAME.
                mastModel.create_date = Convert.ToDateTime((dt.Rows[0]["create_date"].ToString().Trim() == "" ? dt.Rows[0]["OPER_DATE"].ToString().Trim() : dt.Rows[0]["create_date"].ToString().Trim()));
                mastModel.create_opername = (dt.Rows[0]["create_opername"].ToString().Trim() == "" ? dt.Rows[0]["OPER_NAME"].ToString().Trim() : dt.Rows[0]["create_opername"].ToString().Trim());
            }
            return mastModel;
        }
        /// <summary>
        /// 录入界面获取主档变量
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public t_fm_recpay_gx_master GetMasterGXModel(string sheetNo, string supCustFlag)
        {
            // Same mapping as GetMasterModel, but for the GX model, which stores SUPCUST_NO in
            // sup_no and also reads branch_no. An empty result likewise returns an unfilled model.
            t_fm_recpay_gx_master mastModel = new t_fm_recpay_gx_master();
            DataTable dt = new DataTable();
            dt = _dal.getMasterGXMessage(sheetNo, supCustFlag);
            if (dt.Rows.Count > 0)
            {
                mastModel.approve_flag = dt.Rows[0]["APPROVE_FLAG"].ToString().Trim();
                mastModel.sup_no = dt.Rows[0]["SUPCUST_NO"].ToString().Trim();
                mastModel.sup_name = dt.Rows[0]["SUP_NAME"].ToString().Trim();
                mastModel.other1 = dt.Rows[0]["OTHER1"].ToString().Trim();
                mastModel.oper_id = dt.Rows[0]["OPER_ID"].ToString().Trim();
                mastModel.oper_name = dt.Rows[0]["OPER_NAME"].ToString().Trim();
                mastModel.oper_date = Convert.ToDateTime(dt.Rows[0]["OPER_DATE"].ToString().Trim());
                mastModel.confirm_man_name = dt.Rows[0]["CONFIRM_MAN"].ToString().Trim();
                if (!string.IsNullOrEmpty(dt.Rows[0]["WORK_DATE"].ToString().Trim()))
                    mastModel.work_date = Convert.ToDateTime(dt.Rows[0]["WORK_DATE"].ToString().Trim());
                mastModel.sheet_no = sheetNo;
                mastModel.SheetNo = sheetNo;
                mastModel.pay_way = dt.Rows[0]["pay_way"].ToString().Trim();
                mastModel.trans_no = dt.Rows[0]["trans_no"].ToString().Trim();
                mastModel.branch_no = dt.Rows[0]["branch_no"].ToString().Trim();
                mastModel.sheet_amt = Convert.ToDecimal(dt.Rows[0]["sheet_amt"].ToString().Trim());
                mastModel.create_date = Convert.ToDateTime((dt.Rows[0]["create_date"].ToString().Trim() == "" ? dt.Rows[0]["OPER_DATE"].ToString().Trim() : dt.Rows[0]["create_date"].ToString().Trim()));
                mastModel.create_opername = (dt.Rows[0]["create_opername"].ToString().Trim() == "" ? dt.Rows[0]["OPER_NAME"].ToString().Trim() : dt.Rows[0]["create_opername"].ToString().Trim());
            }
            return mastModel;
        }
        /// <summary>
        /// Mapping for the LY model: no pay_way, but it adds branch_no, an optional start_date and
        /// end_date, and a set of amount fields. The first row only is read, and an empty result
        /// returns an unfilled model.
        /// </summary>
        public t_fm_recpay_ly_master GetMasterLYModel(string sheetNo, string supCustFlag)
        {
            t_fm_recpay_ly_master mastModel = new t_fm_recpay_ly_master();
            DataTable dt = new DataTable();
            dt = _dal.getMasterLYMessage(sheetNo, supCustFlag);
            if (dt.Rows.Count > 0)
            {
                mastModel.approve_flag = dt.Rows[0]["APPROVE_FLAG"].ToString().Trim();
                mastModel.sup_no = dt.Rows[0]["SUPCUST_NO"].ToString().Trim();
                mastModel.sup_name = dt.Rows[0]["SUP_NAME"].ToString().Trim();
                mastModel.other1 = dt.Rows[0]["OTHER1"].ToString().Trim();
                mastModel.oper_id = dt.Rows[0]["OPER_ID"].ToString().Trim();
                mastModel.oper_name = dt.Rows[0]["OPER_NAME"].ToString().Trim();
                mastModel.oper_date = Convert.ToDateTime(dt.Rows[0]["OPER_DATE"].ToString().Trim());
                mastModel.confirm_man_name = dt.Rows[0]["CONFIRM_MAN"].ToString().Trim();
                if (!string.IsNullOrEmpty(dt.Rows[0]["WORK_DATE"].ToString().Trim()))
                    mastModel.work_date = Convert.ToDateTime(dt.Rows[0]["WORK_DATE"].ToString().Trim());
                mastModel.sheet_no = sheetNo;
                mastModel.SheetNo = sheetNo;
                mastModel.trans_no = dt.Rows[0]["trans_no"].ToString().Trim();
                mastModel.branch_no = dt.Rows[0]["branch_no"].ToString().Trim();
                mastModel.sheet_amt = Convert.ToDecimal(dt.Rows[0]["sheet_amt"].ToString().Trim());
                if (!string.IsNullOrEmpty(dt.Rows[0]["start_date"].ToString().Trim()))
                    mastModel.start_date = Convert.ToDateTime(dt.Rows[0]["start_date"].ToString().Trim());
                if (!string.IsNullOrEmpty(dt.Rows[0]["end_date"].ToString().Trim()))
                    mastModel.end_date = Convert.ToDateTime(dt.Rows[0]["end_date"].ToString().Trim());
                // Unlike sheet_amt, these amounts go through the TryDec string extension instead
                // of Convert.ToDecimal.
                mastModel.get_amt = dt.Rows[0]["get_amt"].ToString().Trim().TryDec();
                mastModel.notax_amt = dt.Rows[0]["notax_amt"].ToString().Trim().TryDec();
                mastModel.num1 = dt.Rows[0]["num1"].ToString().Trim().TryDec();
                mastModel.num2 = dt.Rows[0]["num2"].ToString().Trim().TryDec();
                mastModel.sub_amt = dt.Rows[0]["sub_amt"].ToString().Trim().TryDec();
                mastModel.sum_amount = dt.Rows[0]["sum_amount"].ToString().Trim().TryDec();
                mastModel.tax_amt = dt.Rows[0]["tax_amt"].ToString().Trim().TryDec();
                mastModel.withtax_amt = dt.Rows[0]["withtax_amt"].ToString().Trim().TryDec();
                mastModel.create_date = Convert.ToDateTime((dt.Rows[0]["create_date"].ToString().Trim() == "" ? dt.Rows[0]["OPER_DATE"].ToString().Trim() : dt.Rows[0]["create_date"].ToString().Trim()));
                mastModel.create_opername = (dt.Rows[0]["create_opername"].ToString().Trim() == "" ? dt.Rows[0]["OPER_NAME"].ToString().Trim() : dt.Rows[0]["create_opername"].ToString().Trim());
            }
            return mastModel;
        }
        #endregion

        public bool IsFrozenAccount(string strSupCust, string flag)
        {
            return _dal.IsFrozenAccount(strSupCust, flag);
        }


        /// <summary>
        /// Rebuilds the temporary sheet for one supplier or customer in one transaction. It clears
        /// rows under tempSheetNo, reads that party's sheets for the branch and price branch, and
        /// writes them under tempSheetNo. The return value is PageUpdate's result. GetSupCustSheet
        /// is not given the transaction.
        /// </summary>
        public int InsertTempSheetNo(string tempSheetNo, string branchNo, string strSupCust, string flag, string priceBranchNo)
        {
            DataTable dt = new DataTable();
            IDbTransaction itrans = DBHelper.BeginSQLTrans();
            int i;
            try
            {
                _dal.DeltempSheetNo(tempSheetNo, itrans);
                dt = _dal.GetSupCustSheet(strSupCust, branchNo, tempSheetNo, flag, priceBranchNo);
                i = _detailDal.PageUpdate(tempSheetNo, dt, itrans);
            }
            catch (Exception ex)
            {
                itrans.Rollback();
                throw ex;
            }
            itrans.Commit();
            return i;
        }

        #region ISheetDetail 成员

        /// <summary>
        /// A pageModel that is not a PagingBase reaches the DAL as null, because of the as-cast.
        /// </summary>
        object ISheetDetail.GetItemList(string sheeNo, object pageModel)
        {
            return _dal.GetItemListOfStandard(sheeNo, pageModel as PagingBase);
        }

        /// <summary>
        /// No selection rule exists for these sheets: the call always succeeds with an empty
        /// message.
        /// </summary>
        bool ISheetDetail.SelectItems(object sheetMaster, string sheetNo, List<string> itemNos, object listBarcode, out string alterMessage)
        {
            alterMessage = string.Empty;
            return true;
        }

        /// <summary>
        /// Saves one page of detail rows without a transaction; success means at least one row was
        /// affected.
        /// </summary>
        bool ISheetDetail.PageUpdate(string sheetNo, DataTable pageData, out string alterMessage)
        {
            alterMessage = string.Empty;
            return _detailDal.PageUpdate(sheetNo, pageData) > 0;
        }

        /// <summary>
        /// The first as-cast that matches decides which block runs. An object of any other type
        /// skips every check and returns true. Each failing check sets alterMessage and returns
        /// false at once, so only the first problem is reported.
        /// </summary>
        bool ISheetDetail.CheckBeforeUpdate(object objSheetMaster, SheetState sheetState, out string alterMessage)
        {
            t_fm_recpay_master model = objSheetMaster as t_fm_recpay_master;
            t_fm_recpay_gx_master modelgx = objSheetMaster as t_fm_recpay_gx_master;
            t_fm_recpay_ly_master modelly = objSheetMaster as t_fm_recpay_ly_master;
            alterMessage = string.Empty;

            #region 账款结算流通类型
            if (model != null)
            {
                if (string.IsNullOrEmpty(model.supcust_no))
                {
                    // These branches test trans_no as it arrived from the caller; it is only
                    // replaced from TransNO further down, after validation.
                    if (model.trans_no == "RP")
                    {
                        alterMessage = "客户不能为空，请输入！";
                    }
                    else if (model.trans_no == "CP")
                    {
                        alterMessage = "供应商不能为空，请输入！";
                    }
                    else if (model.trans_no == "ZP")
                    {
                        alterMessage = "加盟店不能为空，请输入！";
                    }
                    else
                    {
                        alterMessage = "客户不能为空，请输入！";
                    }
                    return false;
                }
                else
                {

                    // The existence check covers RP, with type "C", and CP, with type "S". For ZP
                    // and any other code the party number is accepted without lookup.
                    BDSupcustInfoBll supcustbll = new BDSupcustInfoBll();
                    if (model.trans_no == "RP")
                    {
                        bool record = supcustbll.Exists(model.supcust_no.Trim(), "C");

                        if (!record)
                        {
                            alterMessage = "输入客户不存在,请重新输入！";
                            return false;

                        }
                    }
                    else if (model.trans_no == "CP")
                    {
                        bool record = supcustbll.Exists(model.supcust_no.Trim(), "S");

                        if (!record)
                        {
                            alterMessage = "输入供应商不存在,请重新输入！";
                            return false;

                        }
                    }
                    // ZP sheets need no payment method. For every other code, pay_way must be
                    // non-empty and exist with payment type "2".
                    if (model.trans_no != "ZP")
                    {
                        if (string.IsNullOrEmpty(model.pay_way))
                        {
                            alterMessage = "付款方式不能为空，请输入！";
                            return false;
                        }
                        // A pay_way of spaces passes the IsNullOrEmpty test above and is skipped
                        // here, so it is saved without a lookup.
                        if (model.pay_way.Trim() != "")
                        {
                            BDPaymentInfoBll paymentbll = new BDPaymentInfoBll();
                            bool record = paymentbll.Exists(model.pay_way, "2");
                            if (!record)
                            {
                                alterMessage = "输入付款方式不存在,请重新输入！";
                                return false;
                            }
                        }
                    }
                }
                // Copies the screen-side properties into the persisted fields and defaults
                // approve_flag to "0". The amount is always recomputed from the temporary sheet,
                // so any amount the caller typed is replaced.
                model.sheet_no = model.SheetNo;
                model.trans_no = model.TransNO;
                if (string.IsNullOrEmpty(model.approve_flag))
                {
                    model.approve_flag = "0";
                }
                model.sheet_amt = _dal.GetSheetAmt(model.TempSheetNo);
                if (!model.TransNO.Equals("ZP") && !model.TransNO.Equals("RP") && !model.TransNO.Equals("CP"))
                {
                    // The zero check only applies to codes other than ZP, RP and CP. A null amount
                    // passes; only an exact 0 is rejected.
                    if ((model.sheet_amt == 0) && model.sheet_amt != null)
                    {
                        alterMessage = "单据总金额不能等于0!";
                        return false;
                    }
                }
            }
            #endregion
            #region 供应商账款结算类型
            else if (modelgx != null)
            {
                // GX sheets need a branch, a supplier of type "S" and a payment method of type
                // "2", checked in that order.
                modelgx.sheet_no = modelgx.SheetNo;
                modelgx.trans_no = modelgx.TransNO;
                if (string.IsNullOrEmpty(modelgx.branch_no))
                {
                    alterMessage = "分店不能为空，请输入！";
                    return false;
                }
                else
                {
                    BDBranchInfoBll branchibll = new BDBranchInfoBll();
                    // The value "ALL" stands for every branch, so it is accepted without a lookup.
                    if (modelgx.branch_no != "ALL")//选择全部时跳过校验
                    {
                        if (!branchibll.Exists(modelgx.branch_no))
                        {
                            alterMessage = "输入分店不存在,请重新输入！";
                            return false;
                        }
                    }
                }
                if (string.IsNullOrEmpty(modelgx.sup_no))
                {
                    alterMessage =  "供应商不能为空，请输入！";
                    return false;
                }
                else
                {
                    BDSupcustInfoBll supcustbll = new BDSupcustInfoBll();
                    bool record = supcustbll.Exists(modelgx.sup_no.Trim(), "S");
                    if (!record)
                    {
                        alterMessage = "输入供应商不存在,请重新输入！";
                        return false;
                    }
                }
                if (string.IsNullOrEmpty(modelgx.pay_way))
                {
                    alterMessage = "付款方式不能为空，请输入！";
                    return false;
                }
                else
                {
                    BDPaymentInfoBll paymentbll = new BDPaymentInfoBll();
                    bool record = paymentbll.Exists(modelgx.pay_way, "2");
                    if (!record)
                    {
                        alterMessage = "输入付款方式不存在,请重新输入！";
                        return false;
                    }
                }
                if (string.IsNullOrEmpty(modelgx.approve_flag))
                {
                    modelgx.approve_flag = "0";
                }
                modelgx.sheet_amt = _dal.GetSheetAmt(modelgx.TempSheetNo);
                // Here DP is exempt from the zero-amount check along with ZP, RP and CP.
                if (!modelgx.TransNO.Equals("ZP") && !modelgx.TransNO.Equals("RP") && !modelgx.TransNO.Equals("CP") && !modelgx.TransNO.Equals("DP"))
                {
                    if ((modelgx.sheet_amt == 0) && modelgx.sheet_amt != null)
                    {
                        alterMessage = "单据总金额不能等于0!";
                        return false;
                    }
                }
            }
            #endregion
            #region 供应商销售结算类型
            else if (modelly != null)
            {
                // LY sheets check branch and supplier like GX, but have no payment method check.
                modelly.sheet_no = modelly.SheetNo;
                modelly.trans_no = modelly.TransNO;
                if (string.IsNullOrEmpty(modelly.branch_no))
                {
                    alterMessage =  "分店不能为空，请输入！";
                    return false;
                }
                else
                {
                    BDBranchInfoBll branchibll = new BDBranchInfoBll();
                    if (modelly.branch_no != "ALL")//选择全部时跳过校验
                    {
                        if (!branchibll.Exists(modelly.branch_no))
                        {
                            alterMessage = "输入分店不存在,请重新输入！";
                            return false;
                        }
                    }
                }
                if (string.IsNullOrEmpty(modelly.sup_no))
                {
                    alterMessage = "供应商不能为空，请输入！";
                    return false;
                }
                else
                {
                    BDSupcustInfoBll supcustbll = new BDSupcustInfoBll();
                    bool record = supcustbll.Exists(modelly.sup_no.Trim(), "S");
                    if (!record)
                    {
                        alterMessage = "输入供应商不存在,请重新输入！";
                        return false;
                    }
                }
                if (string.IsNullOrEmpty(modelly.approve_flag))
                {
                    modelly.approve_flag = "0";
                }
                // For LY and DX, the amount and the non-empty detail check use SheetNo when
                // editing and TempSheetNo when adding. Example: Add with TempSheetNo "T1" reads T1
                // and fails if ExistsLY("T1") returns 0. Update with an empty SheetNo matches
                // neither branch, so nothing is checked or recomputed.
                if (modelly.TransNO.Equals("LY") || modelly.TransNO.Equals("DX"))
                {
                    if (modelly.TempSheetNo != "" || modelly.SheetNo != "")
                    {
                        if ((modelly.SheetNo != "") && (sheetState == SheetState.Update))
                        {
                            modelly.sheet_amt = _dal.GetSheetAmtLY(modelly.SheetNo);
                            if (_dal.ExistsLY(modelly.SheetNo) == 0)
                            {
                                alterMessage =  "明细数据不能为空，请输入！";
                                return false;
                            }
                        }
                        else if ((modelly.TempSheetNo != "") && sheetState == SheetState.Add)
                        {
                            modelly.sheet_amt = _dal.GetSheetAmtLY(modelly.TempSheetNo);
                            if (_dal.ExistsLY(modelly.TempSheetNo) == 0)
                            {
                                alterMessage = "明细数据不能为空，请输入！";
                                return false;
                            }
                        }

                    }
                }
                // LY and DX may total zero. Other codes keep the sheet_amt the caller supplied,
                // because it is not recomputed for them, and zero is rejected.
                if (!modelly.TransNO.Equals("LY") && !modelly.TransNO.Equals("DX"))
                {
                    if ((modelly.sheet_amt == 0) && modelly.sheet_amt != null)
                    {
                        alterMessage = "单据总金额不能等于0!";
                        return false;
                    }
                }
            }
            #endregion
            return true;
        }


        /// <summary>
        /// Runs all writes for one sheet in a single transaction under the instance lock. For the
        /// base and GX models, invalid rows under TempSheetNo are removed first. The master is then
        /// updated, and only after that are the temp rows copied to sheet_no. Any exception rolls
        /// back and rethrows. A model of another type commits an empty transaction and returns
        /// true.
        /// </summary>
        bool ISheetDetail.Update(object sheetMaster, out string alterMessage)
        {
            lock (obj)
            {
                alterMessage = string.Empty;
                t_fm_recpay_master model = sheetMaster as t_fm_recpay_master;
                t_fm_recpay_gx_master modelgx = sheetMaster as t_fm_recpay_gx_master;
                t_fm_recpay_ly_master modelly = sheetMaster as t_fm_recpay_ly_master;

                IDbTransaction itrans = DBHelper.BeginSQLTrans();
                try
                {
                    if (model != null)
                    {

                        model.sheet_no = model.SheetNo;
                        model.trans_no = model.TransNO;
                        _dal.DeleteInValid(model.TempSheetNo, itrans);
                        _dal.Update(model, itrans);
                        _dal.InsertTemp(model.sheet_no, model.TempSheetNo, itrans);

                    }
                    else if (modelgx != null)
                    {
                        modelgx.sheet_no = modelgx.SheetNo;
                        modelgx.trans_no = modelgx.TransNO;
                        _dal.DeleteInValid(modelgx.TempSheetNo, itrans);
                        _dal.UpdateGX(modelgx, itrans);
                        _dal.InsertTemp(modelgx.sheet_no, modelgx.TempSheetNo, itrans);

                    }
                    else if (modelly != null)
                    {
                        //修改销售结算,判断结算项是否属于已结算或未审核状态
                        if (modelly.NowState == SheetState.Add)
                        {   //供应商销售结算
                            alterMessage = string.Empty;
                            // Only a newly added LY sheet is checked for overlap; an edit of an
                            // existing sheet skips the check.
                            string sheetNo = modelly.SheetNo;
                            string tempSheetNo = modelly.TempSheetNo;
                            string sTransNo = modelly.TransNO;
                            string supNo = modelly.SupcustNo;
                            string startDate = modelly.StartDate;
                            string endDate = modelly.EndDate;
                            // The overlap query goes through a fresh instance and its own DAL and
                            // is not given itrans. Any row back means the supplier's date range is
                            // already settled or has an unapproved sheet.
                            FMRecpayMasterBll recpayMBll = new FMRecpayMasterBll();
                            System.Data.DataTable dtSheet = recpayMBll.CheckRepeatLYSheet(sheetNo, tempSheetNo, supNo, sTransNo, startDate, endDate);
                            if (dtSheet.Rows.Count > 0)
                            {
                                alterMessage = "当前供应商在结算区间[" + startDate + "至" + endDate + "]已有销售数据进行了结算或有未审核的单据，请重新计算账款或重新做单！";
                                // Rolls back before returning so the open transaction is not left
                                // pending on this early exit.
                                itrans.Rollback();
                                return false;
                            }
                        }
                        modelly.sheet_no = modelly.SheetNo;
                        modelly.trans_no = modelly.TransNO;
                        // LY sheets use their own update and copy methods and have no
                        // DeleteInValid step.
                        _dal.UpdateLY(modelly, itrans);
                        _dal.InsertTempLY(modelly.sheet_no, modelly.TempSheetNo, itrans);
                    }
                }
                catch (Exception ex)
                {
                    itrans.Rollback();
                    throw ex;
                }
                itrans.Commit();
                return true;
            }
        }

        /// <summary>
        /// No extra rule applies when an approved sheet is deleted; it always succeeds.
        /// </summary>
        bool ISheetDetail.ApproveDel(object sheetMaster, out string alterMessage)
        {
            alterMessage = string.Empty;
            return true;
        }

        /// <summary>
        /// Copies detail rows in a transaction of its own. Update calls the same DAL method as
        /// (sheet_no, TempSheetNo), so aSheetNo is the target sheet and bSheetNo the temporary
        /// source.
        /// </summary>
        bool ISheetDetail.InsertTemp(string aSheetNo, string bSheetNo)
        {
            IDbTransaction itrans = DBHelper.BeginSQLTrans();
            try
            {
                _dal.InsertTemp(aSheetNo, bSheetNo, itrans);
            }
            catch (Exception ex)
            {
                itrans.Rollback();
                throw ex;
            }
            itrans.Commit();
            return true;
        }
        #endregion 

        public bool ExistsNotApproveSheet(string supcust_no, string trans_no, string sheet_no, out string real_no)
        {
            return _dal.ExistsNotApproveSheet(supcust_no, trans_no, sheet_no, out real_no);
        }

        /// <summary>
        /// 供应商销售结算：进销差价结算
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <param name="tempSheetNo"></param>
        /// <param name="supNo"></param>
        /// <param name="transNo"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public DataTable CheckRepeatLYSheet(string sheetNo, string tempSheetNo, string supNo, string transNo, string startDate, string endDate)
        {
            return _dal.CheckRepeatLYSheet(sheetNo, tempSheetNo, supNo, transNo, startDate, endDate);
        }

        /// <summary>
        /// Both detail calls run without a transaction, so each commits on its own.
        /// </summary>
        public int InsertFM(string sheetNo, string beginDate, string endDate, string supcustNo, string branchNo)
        {
            return _detailDal.InsertFM(sheetNo, beginDate, endDate, supcustNo, branchNo);
        }
        public int DeleteFMDetail(string sheetNo)
        {
            return _detailDal.DeleteFMDetail(sheetNo);
        }

        /// <summary>
        /// 单据打印次数初始化 +1
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public int PrintNumInc(string sheetNo, int num = 1)
        {
            return _dal.PrintNumInc(sheetNo, num);
        }
    }
}
