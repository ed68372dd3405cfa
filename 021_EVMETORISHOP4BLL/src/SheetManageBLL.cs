/*
 * Acts as the business front for sheet operations: searching, deleting, stopping, approving,
 * saving, print-count updates and item lookups for sheet details. Most methods validate key fields
 * of a SheetBase. They then either call static SheetManageDAL methods or pick a type-specific
 * ISheetDetail through GetSheetBll using the two-letter transaction code. The outcome comes back
 * as a bool or int, plus user-facing text in AlterMessage. That text is per-instance state: most
 * operations reset it, callees often write it through out parameters, and callers read it right
 * after the call. Update and Approve also look for bundle items in each sheet-type group and
 * record their conversion into component items.
 */
using System;
using System.Collections.Generic;
using System.Data;

using EVMETOR.Common;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;


namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 单据中心类
    /// 单据中心业务层
    /// </summary>
    public class SheetManageBLL
    {
        /// <summary>
        /// Backing field for SelectCombItem. Within this class the only assignment is the reset to
        /// false at the start of GetItemDataGrantBranch, so any true value comes from outside
        /// callers.
        /// </summary>
        private bool _selectCombItem = false;
        /// <summary>
        /// Holds the user-facing result text of the most recent operation on this instance. Several
        /// methods hand it straight to ISheetDetail calls as an out argument, so the callee's text
        /// lands here with no copy step. All calls on the instance share it, so read it before
        /// issuing the next call.
        /// </summary>
        private string _alterMessage = String.Empty;

        /// <summary>
        /// 操作提示
        /// </summary>
        public string AlterMessage
        {
            get { return _alterMessage; }
            set { _alterMessage = value; }
        }

        /// <summary>
        /// Read/write access to _selectCombItem, which GetItemDataGrantBranch resets to false
        /// before each item check.
        /// </summary>
        public bool SelectCombItem
        {
            get { return _selectCombItem; }
            set { _selectCombItem = value; }
        }

        /// <summary>
        /// 查询盘点记录表
        /// </summary>
        /// <param name="objWhere">查询条件实体类</param>
        /// <param name="pageModel">分页实体</param>
        /// <returns>盘点记录表</returns>
        public DataTable GetMessage(SheetWhere objWhere,PagingBase pageModel)
        {
            // Paging and filter values go to the DAL unchanged; this layer adds only the
            // empty-result message.
            DataTable tmpDataTable = SheetManageDAL.GetMessage(objWhere,pageModel);
            // A null table and a table with zero rows are treated alike: both set the no-data
            // text, and the table, null included, is still returned. On a non-empty result
            // AlterMessage keeps whatever it held before, so read it only after an empty result.
            if (tmpDataTable == null || tmpDataTable.Rows.Count == 0)
            {
                this.AlterMessage = "查无资料!";
            }

            return tmpDataTable;
        }

        #region==单据中心单据通用操作相关==
        /// <summary>
        /// 检测单据主体是否符合业务要求
        /// </summary>
        /// <param name="sheetMaster">单据主体</param>
        /// <returns>true or false</returns>
        public bool CheckSheetBase(SheetBase sheetMaster)
        {
            //参数验证
            if (String.IsNullOrEmpty(sheetMaster.SheetNo) ||
                String.IsNullOrEmpty(sheetMaster.TempSheetNo) ||
                String.IsNullOrEmpty(sheetMaster.TransNO))
            {
                // All three identifiers must be non-empty; whitespace-only values pass this check.
                // The method never clears AlterMessage on success, so callers reset it first, as
                // DeleteSheet, Update and Approve do.
                this._alterMessage = "单据实体类参数残缺！";
                return false;
            }

            return true;
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        /// <param name="sheetMaster">实体</param>
        /// <returns>true or false</returns>
        public bool DeleteSheet(SheetBase sheetMaster)
        {
            // Cleared before validation so that a failure shows only the text written by
            // CheckSheetBase.
            this._alterMessage = String.Empty;

            if (!CheckSheetBase(sheetMaster))
            {
                return false;
            }

            // Validation of SheetNo, TempSheetNo and TransNO happens here. DeleteSheetPage itself
            // takes raw strings without that check, so direct callers of it must supply complete
            // values.
            return DeleteSheetPage(sheetMaster.TransNO, sheetMaster.SheetNo, sheetMaster.TempSheetNo);
        }
        public bool DeleteSheetPage(string transNo, string sheetNo, string tempSheetNo)
        {
            this._alterMessage = String.Empty;

            try
            {
                //执行数据库动作
                if (SheetManageDAL.DeleteSheet(transNo, sheetNo, tempSheetNo) > 0)
                {
                    this._alterMessage = "单据删除成功!";
                    return true;
                }
                else
                {
                    // Zero affected rows yields this text, which names an already approved sheet
                    // or incomplete data as likely reasons; which rows qualify for deletion is
                    // decided inside the DAL.
                    this._alterMessage = "单据删除失败!该单据可能已经审核或数据残缺";
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Database exceptions propagate to the caller; AlterMessage is then empty because
                // of the reset at the start of the method.
                throw ex;
            }
        }
        public bool DeleteTempSheet(string transNo, string sheetNo)
        {
            // Unlike DeleteSheetPage this neither resets nor sets AlterMessage; the only result is
            // whether any row was removed.
            if (SheetManageDAL.DeleteTempSheet(transNo, sheetNo) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// 终止单据
        /// </summary>
        /// <param name="transNo"></param>
        /// <param name="sheetNo"></param>
        /// <param name="modifiedID"></param>
        /// <returns></returns>
        public bool StopSheet(string transNo, string sheetNo, string modifiedID)
        {
            // Stopping is allowed only for approved sheets. The type code then selects which DAL
            // stop routine runs, and each branch judges success by a positive affected-row count.
            this._alterMessage = String.Empty;

            try
            {
                //审核状态下才可以终止
                if (!this.IsApprove(transNo, sheetNo))
                {
                    this._alterMessage = "单据未被审核，审核单据才可以被终止！";
                    return false;
                }

                //执行数据库动作

                if (transNo == "DY")
                {
                    // DY sheets use StopSheetDY, which also receives modifiedID.
                    if (SheetManageDAL.StopSheetDY(transNo, sheetNo, modifiedID) > 0)
                    {
                        this._alterMessage = "单据终止成功!";
                        return true;
                    }
                    else
                    {
                        this._alterMessage = "单据终止失败!该单据可能已经处理完成！";
                        return false;
                    }
                }
                else if (transNo == "AP")
                {
                    // AP sheets use StopSheetAP, which receives no operator id.
                    if (SheetManageDAL.StopSheetAP( transNo, sheetNo) > 0)
                    {
                        this._alterMessage = "单据终止成功!";
                        return true;
                    }
                    else
                    {
                        this._alterMessage = "单据终止失败!该单据可能已经处理完成！";
                        return false;
                    }
                }
                else if (transNo == "FL")
                {
                    // For FL the DAL is asked first whether unsettled rebate entries block the
                    // stop; a true answer refuses before any update is attempted.
                    if (SheetManageDAL.IsStopFlFlag(sheetNo))
                    {
                        this._alterMessage = "终止失败!该返利单据存在未结算的返利账款！";
                        return false;
                    }

                    if (SheetManageDAL.StopSheet(transNo, sheetNo, modifiedID) > 0)
                    {
                        this._alterMessage = "单据终止成功!";
                        return true;
                    }
                    else
                    {
                        this._alterMessage = "单据终止失败!该单据可能已经处理完成！";
                        return false;
                    }
                }
                else
                {
                    // Every other code, like FL once its pre-check passes, falls to the generic
                    // StopSheet with the operator id.
                    if (SheetManageDAL.StopSheet(transNo, sheetNo, modifiedID) > 0)
                    {
                        this._alterMessage = "单据终止成功!";
                        return true;
                    }
                    else
                    {
                        this._alterMessage = "单据终止失败!该单据可能已经处理完成！";
                        return false;
                    }
                }
               
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 终止单据
        /// </summary>
        /// <param name="transNo"></param>
        /// <param name="sheetNo"></param>
        /// <param name="branchNO"></param>
        /// <param name="modifiedID"></param>
        /// <returns></returns>
        public bool StopSheet1(string transNo, string sheetNo, string branchNO, string modifiedID)
        {
            this._alterMessage = String.Empty;

            try
            {
                //审核状态下才可以终止
                if (!this.IsApprove(transNo, sheetNo))
                {
                    this._alterMessage = "单据未被审核，审核单据才可以被终止！";
                    return false;
                }

                //执行数据库动作
                IMSheetMasterBll masterBll = new IMSheetMasterBll();
                // A true result from CheckSheetNOStop blocks the stop. Per the message, that
                // covers sheets already stopped, already received, or drawn into an incoming sheet
                // that is not yet approved.
                if (masterBll.CheckSheetNOStop(sheetNo))
                {
                    this._alterMessage = "单据可能已终止，已入库或者被调入单据引入但未审核，只有未被入库引用的单据和未终止的单据才可以终止！";
                    return false;
                }

                // A new number is requested with the DI code for branchNO. It is passed with the
                // source sheet and operator to CreateInDISql, and the stop counts as done only
                // when that call reports a positive row count.
                string sheet_no = CommonBLL.GetSheetNo("DI", branchNO);
                if (masterBll.CreateInDISql(sheetNo, sheet_no, modifiedID) > 0)
                {
                    this._alterMessage = "单据终止成功!";
                    return true;
                }
                else
                {
                    this._alterMessage = "单据终止失败!该单据可能已经处理完成！";
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Records an agree or disagree decision on an AP sheet, which must already be approved;
        /// apprFlag carries the value handed to the DAL.
        /// </summary>
        public bool AgreeSheet(string apprFlag, string sheetNo, string modifiedID)
        {
            this._alterMessage = String.Empty;

            try
            {
                //审核状态下才可以进行同意或不同意操作
                if (!this.IsApprove("AP", sheetNo))
                {
                    this._alterMessage = "审核状态下才可以进行同意或不同意操作！";
                    return false;
                }

                //修改总部审核字段
                if (apprFlag.Length == 4)
                {
                    // A four-character apprFlag requires area approval to exist first, and then
                    // only its last two characters go on; for example, a flag 'abcd' is sent as
                    // 'cd'. Any other length is passed unchanged with no area check.
                    if (!SheetManageDAL.IsAreaApprFlag(sheetNo))
                    {
                        this._alterMessage = "请先进行区域经理审批，总部才可以审批！";
                        return false;
                    }
                    apprFlag = apprFlag.Substring(2, 2);
                }

                //执行数据库动作
                if (SheetManageDAL.AgreeSheet(apprFlag, sheetNo, modifiedID) > 0)
                {
                    // Success and failure are decided only by the DAL's affected-row count; the
                    // failure text suggests a sheet not yet approved or already stopped.
                    this._alterMessage = "单据审批成功!";
                    return true;
                }
                else
                {
                    this._alterMessage = "单据审批失败!该单据可能还未审核或已经终止！";
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 保存前检查
        /// </summary>
        /// <param name="sheetMaster">单据主体</param>
        /// <param name="nowState">新增/修改</param>
        /// <returns>true or false</returns>
        public bool CheckBeforeUpdate(SheetBase sheetMaster, SheetState nowState)
        {
            // Unlike CheckSheetBase this requires only TempSheetNo and TransNO, so a sheet with an
            // empty SheetNo can still be checked.
            this._alterMessage = String.Empty;
            //检查
            if (String.IsNullOrEmpty(sheetMaster.TempSheetNo) ||
                String.IsNullOrEmpty(sheetMaster.TransNO))
            {
                this._alterMessage = "单据实体类参数残缺！";
                return false;
            }

            //执行
            ISheetDetail sheetDetail = GetSheetBll(sheetMaster.TransNO);
            bool returnValue = false;
            try
            {
                // The type-specific class decides the rules and writes its text straight into
                // AlterMessage through the out parameter.
                returnValue = sheetDetail.CheckBeforeUpdate(sheetMaster, nowState, out this._alterMessage);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return returnValue;
        }
        /// <summary>
        /// 本次保存
        /// </summary>
        /// <param name="sheetMaster">单据主体</param>
        /// <param name="nowState">新增/修改</param>
        /// <returns>true or false</returns>
        public bool Update(SheetBase sheetMaster, SheetState nowState)
        {
            // Saves through the type-specific class. Only after a successful save does it scan the
            // saved sheet for bundle items and call the matching InsertCombineSta; a bundle notice
            // then replaces the success text.
            this._alterMessage = String.Empty;
            //检查
            if (!CheckSheetBase(sheetMaster))
            {
                return false;
            }

            //执行
            ISheetDetail sheetDetail = GetSheetBll(sheetMaster.TransNO);
            bool returnValue = false;
            try
            {
                // On failure the callee's text is kept unless it is empty, in which case the
                // generic failure text is used; on success it is overwritten by the fixed success
                // text.
                returnValue = sheetDetail.Update(sheetMaster, out this._alterMessage);
                if (returnValue)
                {
                    this._alterMessage = "单据保存成功!";
                }
                else if (String.IsNullOrEmpty(_alterMessage))
                {
                    this._alterMessage = "单据保存失败!";
                }


                // All bundle handling below runs only after a successful save and uses SheetNo,
                // which CheckSheetBase has already required to be non-empty.
                if (returnValue)
                {
                    if (sheetMaster.TransNO.Trim() == "PI" || sheetMaster.TransNO.Trim() == "RO" || sheetMaster.TransNO.Trim() == "PO" || sheetMaster.TransNO.Trim() == "DY")
                    {
                        // The codes PI, RO, PO and DY are checked with PMSheetMasterDal; the first
                        // column of its result holds the bundle item numbers.
                        PMSheetMasterDal poDal = new PMSheetMasterDal();
                        DataTable dt = poDal.DetailItemNoCombine(sheetMaster.SheetNo);
                        if (dt.Rows.Count > 0)
                        {
                            string err_item = string.Empty;
                            // Items are joined with trailing commas and then trimmed; for example,
                            // rows 'A' and 'B' give 'A,B,' and then 'A,B'. The non-empty test
                            // after trimming guards against rows whose values are all empty.
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                err_item = err_item + dt.Rows[i][0].ToString() + ",";
                            }
                            err_item = err_item.TrimEnd(',');
                            if (!string.IsNullOrEmpty(err_item))
                            {
                                // The bundle notice replaces the success text, and
                                // InsertCombineSta is then called with both the sheet and temp
                                // sheet numbers.
                                this._alterMessage = string.Format("商品[{0}]是捆绑商品，将被转化成成分商品入库！", err_item);
                                poDal.InsertCombineSta(sheetMaster.SheetNo, sheetMaster.TempSheetNo);
                            }
                        }
                    }
                    //只有收货管控标记=1，才检查，否则进入默认的提示，减少性能消耗
                    if (CommonBLL.GetSystemValue("so_wm_combitem").Equals("1"))
                    {
                        // Only SS, SO and RI are checked here, and only when the system setting
                        // read just above equals '1'.
                        if (sheetMaster.TransNO.Trim() == "SS" || sheetMaster.TransNO.Trim() == "SO" || sheetMaster.TransNO.Trim() == "RI")      
                        {
                            WMSheetMasterDal wmDal = new WMSheetMasterDal();
                            DataTable dt = wmDal.DetailItemNoCombine(sheetMaster.SheetNo);
                            if (dt.Rows.Count > 0)
                            {
                                string err_item = string.Empty;
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    err_item = err_item + dt.Rows[i][0].ToString() + ",";
                                }
                                err_item = err_item.TrimEnd(',');
                                if (!string.IsNullOrEmpty(err_item))
                                {
                                    this._alterMessage = string.Format("商品[{0}]是捆绑商品，将被转化成成分商品入库！", err_item);
                                    wmDal.InsertCombineSta(sheetMaster.SheetNo, sheetMaster.TempSheetNo);
                                }
                            }
                        }
                    }
                    if (sheetMaster.TransNO.Trim() == "DO" || sheetMaster.TransNO.Trim() == "DI")
                    {
                        // DO and DI use the distribution variant, which also receives the trimmed
                        // code. Here each item number is trimmed before joining, and the notice
                        // speaks of distribution rather than stock-in.
                        IMCheckMasterDal chekDal = new IMCheckMasterDal();
                        DataTable dt = chekDal.DcmDetailItemNoCombine(sheetMaster.SheetNo, sheetMaster.TransNO.Trim());
                        if (dt.Rows.Count > 0)
                        {
                            string err_item = string.Empty;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                err_item = err_item + dt.Rows[i][0].ToString().Trim() + ",";
                            }
                            err_item = err_item.TrimEnd(',');
                            if (!string.IsNullOrEmpty(err_item))
                            {
                                this._alterMessage = string.Format("商品[{0}]是捆绑商品，将被转化成成分商品配送！", err_item);
                                chekDal.InsertDcmCombineSta(sheetMaster.SheetNo, sheetMaster.TempSheetNo);
                            }
                        }
                    }
                    if (sheetMaster.TransNO.Trim() == "CR" || sheetMaster.TransNO.Trim() == "YP")
                    {
                        // CR and YP use the check DAL. For CR an extra SQL filter built from the
                        // header's range settings is passed to InsertCombineSta, while YP passes
                        // an empty filter.
                        IMCheckMasterDal chekDal = new IMCheckMasterDal();
                        DataTable dt = chekDal.DetailItemNoCombine(sheetMaster.SheetNo, sheetMaster.TransNO.Trim());
                        if (dt.Rows.Count > 0)
                        {
                            string err_item = string.Empty;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                err_item = err_item + dt.Rows[i][0].ToString() + ",";
                            }
                            err_item = err_item.TrimEnd(',');
                            if (!string.IsNullOrEmpty(err_item))
                            {
                                this._alterMessage = string.Format("商品[{0}]是捆绑商品，将被转化成成分商品入库！", err_item);

                                string range1 = "";
                                string range2 = "";

                                if (sheetMaster.TransNO.Trim() == "CR")
                                {
                                    // The cast requires a CR sheetMaster to be a t_im_check_master
                                    // instance at run time; any other type throws
                                    // InvalidCastException.
                                    var r = (EVMETOR.ISHOP4.MODEL.t_im_check_master)sheetMaster;
                                    // oper_range '2' filters by class-number prefix and '3' by
                                    // brand. Any other value, or an empty check_cls, leaves the
                                    // filter empty. Single quotes in check_cls are doubled before
                                    // being embedded in the SQL text.
                                    if (r.oper_range == "2" || r.oper_range == "3")
                                    {
                                        if (r.check_cls != "")
                                        {
                                            range1 = r.check_cls.Trim().Replace("'", "''");
                                            // A comma marks a list. For brands, 'X,Y' has each
                                            // comma turned into quote-comma-quote, giving roughly
                                            // ' and item_brand in('X','Y') '.
                                            if (range1.Contains(","))
                                            {
                                                if (r.oper_range == "2")
                                                {
                                                    // With several classes, each becomes an OR term
                                                    // after a false seed so that every term can start
                                                    // with 'or'. For example, '01,02' yields roughly '
                                                    // and (1=2 or item_clsno LIKE '01%' or item_clsno
                                                    // LIKE '02%' )'.
                                                    string[] arry_range = range1.Split(',');
                                                    range2 += " and (1=2 ";
                                                    for (int i = 0; i < arry_range.Length; i++)
                                                    {
                                                        range2 += "  or item_clsno LIKE '" + arry_range[i] + "%' ";
                                                    }
                                                    range2 += "  )";
                                                }
                                                else
                                                    range2 += " and item_brand in('" + range1.Replace(",", "','") + "') ";
                                            }
                                            else
                                            {
                                                // A single value becomes a LIKE prefix for classes,
                                                // so '01' gives item_clsno LIKE '01%'; for brands it
                                                // becomes an equality test.
                                                if (r.oper_range == "2")
                                                    range2 += "  and item_clsno LIKE '" + range1.Trim() + "%' ";
                                                else
                                                    range2 += " and item_brand ='" + range1.Trim() + "' ";
                                            }

                                        }
                                    }
                                    // IsNoPDItemNo receives the same filter and the header's
                                    // branch. Any text it returns is appended after the escaped
                                    // literal, which is the four characters backslash r backslash
                                    // n rather than an actual line break.
                                    string not_pd = chekDal.IsNoPDItemNo(sheetMaster.SheetNo, range2, r.branch_no);
                                    if (not_pd != "")
                                        this._alterMessage += "\\r\\n" + not_pd;  
                                }

                                // Runs for both CR and YP; for YP range2 is still empty at this
                                // point.
                                chekDal.InsertCombineSta(sheetMaster.SheetNo, sheetMaster.TempSheetNo, sheetMaster.TransNO.Trim(), range2);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the save or the bundle steps propagates unchanged; this
                // method does not reverse a save that has already succeeded.
                throw ex;
            }

            return returnValue;
        }

        /// <summary>
        /// 打印次数 加
        /// </summary>
        /// <param name="sheetNo">单号</param>
        /// <param name="num">加上的数量</param>
        /// <returns></returns>
        public int PrintNumInc(string sheetNo, int num)
        {
            // The type code is taken from the first two characters of sheetNo, so sheetNo must
            // have at least two characters. For example, a number starting with 'PI' is routed to
            // PMSheetMasterBll.
            int result = 0;                       
            string trans =  sheetNo.Substring(0, 2);
            // This routing differs from GetSheetBll. MD and CF appear only here, CP and DP go to
            // FMRecpayDetailBll, and DX and LY go to FMRecpayLyMasterBll, whereas GetSheetBll
            // sends all four to FMRecpayMasterBll.
            switch (trans) 
			{
                case "PO":
                case "PI":
                case "DY":
                case "RO":
                    PMSheetMasterBll pmsheet= new PMSheetMasterBll();
                    result= pmsheet.PrintNumInc(sheetNo, num);
                    break;
                case "DO":
                case "DI":
                case "MD":
                case "AP":
                case "OO":
                case "IO":
                    IMSheetMasterBll imsheet = new IMSheetMasterBll();
                    result= imsheet.PrintNumInc(sheetNo, num);
                    break;
                case "SO":
                case "SS":
                case "RI":
                    WMSheetMasterBll wmsheet = new WMSheetMasterBll();
                    result= wmsheet.PrintNumInc(sheetNo, num);
                    break;
                case "CS":
                    IMCombSplitMasterBll communsheet = new IMCombSplitMasterBll();
                    result= communsheet.PrintNumInc(sheetNo, num);
                    break;
                case "DX":
                case "LY":
                    FMRecpayLyMasterBll recpayLysheet = new FMRecpayLyMasterBll();
                    result= recpayLysheet.PrintNumInc(sheetNo, num);
                    break;
                case "FL":
                    FMRecpayFlMasterBll recpayFlsheet = new FMRecpayFlMasterBll();
                    result= recpayFlsheet.PrintNumInc(sheetNo, num);
                    break;
                case "AO":
                    FMCashMasterBll recpaycashsheet = new FMCashMasterBll();
                    result= recpaycashsheet.PrintNumInc(sheetNo, num);
                    break;
                case "FC":
                case "NG":
                case "PB":
                case "RC":
                case "HB":
                case "FG":
                    FMChargeMasterBll recpaychargesheet = new FMChargeMasterBll();
                    result= recpaychargesheet.PrintNumInc(sheetNo, num);
                    break;
                case "JK":
                    RMPayinMasterBll payinMastersheet = new RMPayinMasterBll();
                    result= payinMastersheet.PrintNumInc(sheetNo, num);
                    break;
                case "YP":
                    IMCheckRecordMasterBll checkRecordMastersheet = new IMCheckRecordMasterBll();
                    result= checkRecordMastersheet.PrintNumInc(sheetNo, num);
                    break;
                case "ZP":
                case "RP":
                    FMRecpayMasterBll recpaymastersheet = new FMRecpayMasterBll();
                    result= recpaymastersheet.PrintNumInc(sheetNo, num);
                    break;
                case "PC":
                case "PX":
                    PCPriceFlowMasterBll pcmastersheet = new PCPriceFlowMasterBll();
                    result= pcmastersheet.PrintNumInc(sheetNo, num);
                    break;
                case "CR":
                    IMCheckMasterBll checkMasterdtl = new IMCheckMasterBll();
                    result= checkMasterdtl.PrintNumInc(sheetNo, num);
                    break;
                case "PD":
                    IMCheckInitBll checkInitBlldtl = new IMCheckInitBll();
                    result= checkInitBlldtl.PrintNumInc(sheetNo, num);
                    break;
                case "CP":
                case "DP":
                    FMRecpayDetailBll recpayBlldtl = new FMRecpayDetailBll();
                    result= recpayBlldtl.PrintNumInc(sheetNo, num);
                    break;
                case "CF":
                    RMTendVipConverMasterBll converMasterdtl = new RMTendVipConverMasterBll();
                    result= converMasterdtl.PrintNumInc(sheetNo, num);
                    break;

                // An unlisted prefix does nothing, and the result stays 0.
                default:
                    break;				
            }
            return result;
        }

        /// <summary>
        /// 审核
        /// </summary>
        /// <param name="sheetMaster">单据主体</param>
        /// <param name="confirmMan">审核人</param>
        /// <returns>true or false</returns>
        public bool Approve(SheetBase sheetMaster, String confirmMan)
        {
            // Approval runs in a fixed order: field check, not already approved, approver present,
            // detail check, zero-row removal, header amount update, source-voucher checks,
            // warehouse checks, bundle conversion, and finally the database approval. A failing
            // check returns false with its text, and this method does not undo steps already run.
            this._alterMessage = String.Empty;
            //参数验证
            if (!CheckSheetBase(sheetMaster))
            {
                return false;
            }
            //已经被审核?
            if (this.IsApprove(sheetMaster))
            {
                this._alterMessage = "单据已被审核，请重新打开单据！";
                return false;
            }
            //审核人确认
            if (String.IsNullOrEmpty(confirmMan))
            {
                this._alterMessage = "审核人为空，登录信息是否丢失! ";
                return false;
            }

            //为审核业务做准备
            //1.测试个个清单（表头、表体）明细是否已经保存
            ISheetDetail sheetDetail = GetSheetBll(sheetMaster.TransNO);
            // The detail check always runs with SheetState.ADD, whatever the sheet's real state,
            // and its text lands in AlterMessage through out.
            if (!sheetDetail.CheckBeforeUpdate(sheetMaster, SheetState.ADD, out this._alterMessage))
            {
                return false;
            }
            //2.删除业务规则要求为0的记录
            if (sheetMaster.TransNO.Trim() == "PI" || sheetMaster.TransNO.Trim() == "IO" || sheetMaster.TransNO.Trim() == "PO" || sheetMaster.TransNO.Trim() == "RI" || sheetMaster.TransNO.Trim() == "SS" || sheetMaster.TransNO.Trim() == "SO" || sheetMaster.TransNO.Trim() == "RO" || sheetMaster.TransNO.Trim() == "DI" || sheetMaster.TransNO.Trim() == "DO" || sheetMaster.TransNO.Trim() == "AP" || sheetMaster.TransNO.Trim() == "DY" || sheetMaster.TransNO.Trim() == "OO" || sheetMaster.TransNO.Trim() == "TO" || sheetMaster.TransNO.Trim() == "TI" || sheetMaster.TransNO.Trim() == "TY" || sheetMaster.TransNO.Trim() == "YH") 
            {
                // These sixteen codes run ApproveDel, and a false result stops approval with the
                // callee's text. A true result may also leave text in AlterMessage, which later
                // becomes part of the success message.
                if (!sheetDetail.ApproveDel(sheetMaster, out this._alterMessage))
                {
                    return false;
                }
            }
            //3.更新表头金额
            if (sheetMaster.TransNO.Trim() == "PI" || sheetMaster.TransNO.Trim() == "IO" || sheetMaster.TransNO.Trim() == "PO" || sheetMaster.TransNO.Trim() == "RI" || sheetMaster.TransNO.Trim() == "SS" || sheetMaster.TransNO.Trim() == "SO" || sheetMaster.TransNO.Trim() == "RO" || sheetMaster.TransNO.Trim() == "DI" || sheetMaster.TransNO.Trim() == "DO" || sheetMaster.TransNO.Trim() == "TO" || sheetMaster.TransNO.Trim() == "TI" || sheetMaster.TransNO.Trim() == "DY" || sheetMaster.TransNO.Trim() == "TY") 
            {
                // Header amounts are recalculated for thirteen codes; AP, OO and YH are in the
                // deletion list above but not here. The DAL result is not examined.
                SheetManageDAL.UpdateSheetAmt(sheetMaster.TransNO.Trim(), sheetMaster.SheetNo);
            }

            //检查进货单引用订单的状态
            if (sheetMaster.TransNO.Trim() == "PI" || sheetMaster.TransNO.Trim() == "RO")
            {
                // PI and RO headers must be t_pm_sheet_master instances for this cast. A null or
                // blank voucher_no skips all source checks.
                EVMETOR.ISHOP4.MODEL.t_pm_sheet_master masterModel = (EVMETOR.ISHOP4.MODEL.t_pm_sheet_master)sheetMaster;
                if (masterModel.voucher_no != null && masterModel.voucher_no.Trim() != "")
                {
                    //订单状态：已终止
                    string POStatus = "";
                    // The source type is the voucher's first two characters, or the whole voucher
                    // when it is shorter; for example, voucher 'PO123' is looked up as type 'PO'.
                    // An empty status means the source was not found.
                    POStatus = SheetManageDAL.GetSheetStatus(masterModel.voucher_no.Trim().Length >= 2 ? masterModel.voucher_no.Trim().Substring(0, 2) : masterModel.voucher_no.Trim(), masterModel.voucher_no.Trim()).Trim();
                    if (POStatus == "")
                    {
                        this._alterMessage = "引入源单[" + masterModel.voucher_no.Trim() + "]不存在，请选择正确单号! ";
                        return false;
                    }
                    else if (sheetMaster.TransNO.Trim() == "PI")
                    {
                        // Status '3' blocks PI only; for RO the source is checked for existence
                        // alone.
                        if (POStatus == "3")
                        {
                            this._alterMessage = "引入订单已终止，不能进行审核! ";
                            return false;
                        }
                        else if (CommonBLL.GetSystemValue("must_order") == "1" && CommonBLL.GetSystemValue("PO_stock_one-off") == "1")//单门店一次性进货
                        {
                            //订单是否被使用
                            if (PMSheetMasterDal.IsPOOrderUse(masterModel.voucher_no))
                            {
                                // Reached only when both must_order and PO_stock_one-off are '1'
                                // and IsPOOrderUse reports the order as already referenced.
                                this._alterMessage = "此订单已经被引用过,不能再次引用! ";
                                return false;
                            }
                        }
                    }
                }
            }

            //检查销售单引用订单的状态
            if (sheetMaster.TransNO.Trim() == "SO" || sheetMaster.TransNO.Trim() == "RI")
            {
                // The same lookup is done for SO and RI with t_wm_sheet_master headers; here only
                // SO is refused on status '3'.
                EVMETOR.ISHOP4.MODEL.t_wm_sheet_master masterModel = (EVMETOR.ISHOP4.MODEL.t_wm_sheet_master)sheetMaster;
                if (masterModel.voucher_no != null && masterModel.voucher_no.Trim() != "")
                {
                    //订单状态：已终止
                    string POStatus = "";
                    POStatus = SheetManageDAL.GetSheetStatus(masterModel.voucher_no.Trim().Length >= 2 ? masterModel.voucher_no.Trim().Substring(0, 2) : masterModel.voucher_no.Trim(), masterModel.voucher_no.Trim()).Trim();
                    if (POStatus == "")
                    {
                        this._alterMessage = "引入源单[" + masterModel.voucher_no.Trim() + "]不存在，请选择正确单号! ";
                        return false;
                    }
                    else if (sheetMaster.TransNO.Trim() == "SO" && POStatus == "3")
                    {
                        this._alterMessage = "引入订单已终止，不能进行审核! ";
                        return false;
                    }
                }
            }

            //调拨单作业前，出入库判定
            if (sheetMaster.TransNO.Trim() == "DI" || sheetMaster.TransNO.Trim() == "DO" || sheetMaster.TransNO.Trim() == "TO" || sheetMaster.TransNO.Trim() == "TI")
            {
                // Transfer-type headers must be t_im_sheet_master instances for this cast.
                EVMETOR.ISHOP4.MODEL.t_im_sheet_master masterModel = (EVMETOR.ISHOP4.MODEL.t_im_sheet_master)sheetMaster;
                if (masterModel == null)
                {
                    this._alterMessage = "表头数据丢失，审核失败！ ";
                    return false;
                }
                DataTable dt0 = new DataTable();
                // GetSheetMaster must return exactly one row, whose first two columns are read as
                // the outgoing and incoming warehouse. Zero or several rows fail with the
                // missing-data text, and a blank value in either column fails too.
                dt0 = SheetManageDAL.GetSheetMaster(sheetMaster.SheetNo);
                if (dt0 != null && dt0.Rows.Count == 1)
                {
                    string out_wareHouse = dt0.Rows[0][0].ToString();
                    string in_wareHouse = dt0.Rows[0][1].ToString();
                    //调入调入机构仓库为空时，提示出来
                    if (String.IsNullOrEmpty(out_wareHouse) || out_wareHouse.Trim() == "" || String.IsNullOrEmpty(in_wareHouse) || in_wareHouse.Trim() == "")
                    {
                        this._alterMessage = "发货仓库或收货仓库为空，审核失败！ ";
                        return false;
                    }
                }
                else
                {
                    this._alterMessage = "单据数据丢失，审核失败！ ";
                    return false;
                }
                //调拨单状态：已收货终止
                if (masterModel != null && !String.IsNullOrEmpty(masterModel.voucher_no) && masterModel.voucher_no.Trim() != "")
                {
                    string DIStatus = string.Empty;
                    string count = string.Empty;
                    //调拨单状态：已收货终止
                    DIStatus = SheetManageDAL.GetSheetStatus(masterModel.voucher_no.Trim().Length >= 2 ? masterModel.voucher_no.Trim().Substring(0, 2) : masterModel.voucher_no.Trim(), masterModel.voucher_no.Trim()).Trim();
                    if (String.IsNullOrEmpty(DIStatus) || DIStatus.Trim() == "")
                    {
                        this._alterMessage = "引入源单[" + masterModel.voucher_no.Trim() + "]不存在，请选择正确单号! ";
                        return false;
                    }
                    else
                    {
                        //退货 explain1：0:未审核;1:已审核;3:已终止
                        if (DIStatus.Trim() != "0" && DIStatus.Trim() != "1" && DIStatus.Trim() != "3")
                        {
                            // For DI, approval continues only when IsStopDIFlag on this sheet's
                            // own sheet_no returns true. DO, TO and TI are refused outright for
                            // such a status.
                            if (sheetMaster.TransNO.Trim() == "DI")
                            {
                                bool IsStatus0 = false;
                                //判断订单是否已终止
                                IsStatus0 = SheetManageDAL.IsStopDIFlag(masterModel.sheet_no);
                                if (!IsStatus0)
                                {
                                    this._alterMessage = "源单[" + masterModel.voucher_no.Trim() + "]已全部收货或终止，不能进行审核! ";
                                    return false;
                                }

                            }
                            //配送
                            else
                            {
                                this._alterMessage = "源单[" + masterModel.voucher_no.Trim() + "]已全部发货或终止，不能进行审核! ";
                                return false;
                            }
                        }
                    }
                }
            }

            //判断捆绑商品是否存在，存在取其对应的成分商品
            if (sheetMaster.TransNO.Trim() == "PI" || sheetMaster.TransNO.Trim() == "RO" || sheetMaster.TransNO.Trim() == "PO" || sheetMaster.TransNO.Trim() == "DY")
            {
                // The bundle steps repeat those in Update but run before the database approval.
                // Their notice is kept and later placed after the success text.
                PMSheetMasterDal poDal = new PMSheetMasterDal();
                DataTable dt = poDal.DetailItemNoCombine(sheetMaster.SheetNo);
                if (dt.Rows.Count > 0)
                {
                    string err_item = string.Empty;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        err_item = err_item + dt.Rows[i][0].ToString() + ",";
                    }
                    err_item = err_item.TrimEnd(',');
                    if (!string.IsNullOrEmpty(err_item))
                    {
                        this._alterMessage = string.Format("商品[{0}]是捆绑商品，将被转化成成分商品入库！", err_item);
                        poDal.InsertCombineSta(sheetMaster.SheetNo, sheetMaster.TempSheetNo);
                    }
                }
            }
            // Same setting gate as in Update: SS, SO and RI are checked only when so_wm_combitem
            // is '1'.
            if (CommonBLL.GetSystemValue("so_wm_combitem").Equals("1"))
            {
                if (sheetMaster.TransNO.Trim() == "SS" || sheetMaster.TransNO.Trim() == "SO" || sheetMaster.TransNO.Trim() == "RI")                
                {
                    WMSheetMasterDal wmDal = new WMSheetMasterDal();
                    DataTable dt = wmDal.DetailItemNoCombine(sheetMaster.SheetNo);
                    if (dt.Rows.Count > 0)
                    {
                        string err_item = string.Empty;
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            err_item = err_item + dt.Rows[i][0].ToString() + ",";
                        }
                        err_item = err_item.TrimEnd(',');
                        if (!string.IsNullOrEmpty(err_item))
                        {
                            this._alterMessage = string.Format("商品[{0}]是捆绑商品，将被转化成成分商品入库！", err_item);
                            wmDal.InsertCombineSta(sheetMaster.SheetNo, sheetMaster.TempSheetNo);
                        }
                    }
                }
            }
            if (sheetMaster.TransNO.Trim() == "DO" || sheetMaster.TransNO.Trim() == "DI")
            {
                IMCheckMasterDal chekDal = new IMCheckMasterDal();
                DataTable dt = chekDal.DcmDetailItemNoCombine(sheetMaster.SheetNo, sheetMaster.TransNO.Trim());
                if (dt.Rows.Count > 0)
                {
                    string err_item = string.Empty;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        err_item = err_item + dt.Rows[i][0].ToString().Trim() + ",";
                    }
                    err_item = err_item.TrimEnd(',');
                    if (!string.IsNullOrEmpty(err_item))
                    {
                        this._alterMessage = string.Format("商品[{0}]是捆绑商品，将被转化成成分商品配送！", err_item);
                        chekDal.InsertDcmCombineSta(sheetMaster.SheetNo, sheetMaster.TempSheetNo);
                    }
                }
            }
            if (sheetMaster.TransNO.Trim() == "CR" || sheetMaster.TransNO.Trim() == "YP")
            {
                IMCheckMasterDal chekDal = new IMCheckMasterDal();
                DataTable dt = chekDal.DetailItemNoCombine(sheetMaster.SheetNo, sheetMaster.TransNO.Trim());
                if (dt.Rows.Count > 0)
                {
                    string err_item = string.Empty;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        err_item = err_item + dt.Rows[i][0].ToString() + ",";
                    }
                    err_item = err_item.TrimEnd(',');//去掉最后一个逗点
                    if (!string.IsNullOrEmpty(err_item))//非空
                    {
                        this._alterMessage = string.Format("商品[{0}]是捆绑商品，将被转化成成分商品入库！", err_item);

                        string range1 = "";
                        string range2 = "";

                        // As in Update, only CR builds a range filter and asks IsNoPDItemNo for
                        // extra text; YP passes an empty filter to InsertCombineSta.
                        if (sheetMaster.TransNO.Trim() == "CR")
                        {
                            var r = (EVMETOR.ISHOP4.MODEL.t_im_check_master)sheetMaster;
                            if(r.oper_range=="2" || r.oper_range=="3")
                            {
                                if (r.check_cls != "")
                                {
                                    range1 = r.check_cls.Trim().Replace("'", "''");
                                    if (range1.Contains(","))
                                    {
                                        if (r.oper_range == "2")
                                        {
                                            string[] arry_range = range1.Split(',');
                                            range2 += " and (1=2 ";
                                            for (int i = 0; i < arry_range.Length;i++)
                                            {
                                                range2 += "  or item_clsno LIKE '" + arry_range[i] + "%' ";
                                            }
                                            range2 += "  )";
                                        }
                                        else
                                            range2 += " and item_brand in('" + range1.Replace(",", "','") + "') ";
                                    }
                                    else
                                    {
                                        if (r.oper_range == "2")
                                            range2 += "  and item_clsno LIKE '" + range1.Trim() + "%' ";
                                        else
                                            range2 += " and item_brand ='" + range1.Trim() + "' ";
                                    }
                                    
                                }
                            }
                            string not_pd=chekDal.IsNoPDItemNo(sheetMaster.SheetNo,range2,r.branch_no);
                            if (not_pd != "")
                                this._alterMessage += "\\r\\n" + not_pd;  
                        }

                        chekDal.InsertCombineSta(sheetMaster.SheetNo, sheetMaster.TempSheetNo, sheetMaster.TransNO.Trim(), range2);
                    }
                }
            }
            //4.数据库动作
            try
            {
                //门店间调拨配送前置任务
                if (sheetMaster.TransNO.Trim() == "DI")
                {
                    // DI sheets take a special route only when trans_by_back, trans_sheet_app and
                    // trans_in_by_sheet are all '1'.
                    string trans_by_back = CommonBLL.GetSystemValue("trans_by_back");
                    string trans_sheet_app = CommonBLL.GetSystemValue("trans_sheet_app");
                    string trans_in_by_sheet = CommonBLL.GetSystemValue("trans_in_by_sheet");
                    if (trans_by_back == "1" && trans_sheet_app == "1" && trans_in_by_sheet == "1")
                    {
                        // On the special route, ApproveDISheet returning 1 is enough to report
                        // success, and ApproveSheet is not called. When it returns 0 the ordinary
                        // ApproveSheet still runs, so a declined back-sheet creation does not
                        // block approval.
                        if (this.ApproveDISheet(sheetMaster, confirmMan) > 0)
                        {
                            // Any text already in AlterMessage, such as a bundle notice or text
                            // left by the detail checks, follows the success text after the
                            // escaped separator; with no earlier text only the success text
                            // remains.
                            this._alterMessage = this._alterMessage.Length > 0 ? ("单据审核成功!\\r\\n" + this._alterMessage) : "单据审核成功!";
                            return true;
                        }
                        else if (SheetManageDAL.ApproveSheet(sheetMaster.TransNO, sheetMaster.SheetNo, confirmMan) > 0)
                        {
                            this._alterMessage = this._alterMessage.Length > 0 ? ("单据审核成功!\\r\\n" + this._alterMessage) : "单据审核成功!";
                            return true;
                        }
                        else
                        {
                            // Zero rows from ApproveSheet leads to this text. The affected-row
                            // count is the only signal of missing data or an approval by someone
                            // else.
                            this._alterMessage = "单据审核失败,该单据数据丢失或者已被其他操作员审核！";
                            return false;
                        }

                    }
                    else
                    {
                        if (SheetManageDAL.ApproveSheet(sheetMaster.TransNO, sheetMaster.SheetNo, confirmMan) > 0)
                        {
                            this._alterMessage = this._alterMessage.Length > 0 ? ("单据审核成功!\\r\\n" + this._alterMessage) : "单据审核成功!";
                            return true;
                        }
                        else
                        {
                            this._alterMessage = "单据审核失败,该单据数据丢失或者已被其他操作员审核！";
                            return false;
                        }
                    }
                }
                else
                {
                    // Every non-DI code goes straight to ApproveSheet, which receives the approver
                    // and is judged by its affected rows.
                    if (SheetManageDAL.ApproveSheet(sheetMaster.TransNO, sheetMaster.SheetNo, confirmMan) > 0)
                    {
                        this._alterMessage = this._alterMessage.Length > 0 ? ("单据审核成功!\\r\\n" + this._alterMessage) : "单据审核成功!";
                        return true;
                    }
                    else
                    {
                        this._alterMessage = "单据审核失败,该单据数据丢失或者已被其他操作员审核！";
                        return false;
                    }

                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// 快速出
        /// </summary>
        /// <param name="sheetMaster">单据主体</param>
        /// <param name="confirmMan">审核人</param>
        /// <returns>true or false</returns>
        public bool ApproveDIQuick(SheetBase sheetMaster, String confirmMan)
        {
            // A shorter approval path. After the same field, approval and approver checks it runs
            // only the transfer warehouse and voucher checks and the database approval. It skips
            // the detail check, ApproveDel, the amount update, the purchase and sales voucher
            // checks and bundle conversion. Its success text is fixed, so no earlier text is
            // carried along.
            this._alterMessage = String.Empty;
            //参数验证
            if (!CheckSheetBase(sheetMaster))
            {
                return false;
            }
            //已经被审核?
            if (this.IsApprove(sheetMaster))
            {
                this._alterMessage = "单据已被审核，请重新打开单据！";
                return false;
            }
            //审核人确认
            if (String.IsNullOrEmpty(confirmMan))
            {
                this._alterMessage = "审核人为空，登录信息是否丢失! ";
                return false;
            }

            //调拨单作业前，出入库判定
            if (sheetMaster.TransNO.Trim() == "DI" || sheetMaster.TransNO.Trim() == "DO" || sheetMaster.TransNO.Trim() == "TO" || sheetMaster.TransNO.Trim() == "TI")
            {
                EVMETOR.ISHOP4.MODEL.t_im_sheet_master masterModel = (EVMETOR.ISHOP4.MODEL.t_im_sheet_master)sheetMaster;
                if (masterModel == null)
                {
                    this._alterMessage = "表头数据丢失，审核失败！ ";
                    return false;
                }
                DataTable dt0 = new DataTable();
                dt0 = SheetManageDAL.GetSheetMaster(sheetMaster.SheetNo);
                if (dt0 != null && dt0.Rows.Count == 1)
                {
                    string out_wareHouse = dt0.Rows[0][0].ToString();
                    string in_wareHouse = dt0.Rows[0][1].ToString();
                    //调入调入机构仓库为空时，提示出来
                    if (String.IsNullOrEmpty(out_wareHouse) || out_wareHouse.Trim() == "" || String.IsNullOrEmpty(in_wareHouse) || in_wareHouse.Trim() == "")
                    {
                        this._alterMessage = "发货仓库或收货仓库为空，审核失败！ ";
                        return false;
                    }
                }
                else
                {
                    this._alterMessage = "单据数据丢失，审核失败！ ";
                    return false;
                }
                //调拨单状态：已收货终止
                if (masterModel != null && !String.IsNullOrEmpty(masterModel.voucher_no) && masterModel.voucher_no.Trim() != "")
                {
                    string DIStatus = string.Empty;
                    string count = string.Empty;
                    //调拨单状态：已收货终止
                    DIStatus = SheetManageDAL.GetSheetStatus(masterModel.voucher_no.Trim().Substring(0, 2), masterModel.voucher_no.Trim()).Trim();
                    if (String.IsNullOrEmpty(DIStatus) || DIStatus.Trim() == "")
                    {
                        this._alterMessage = "引入源单[" + masterModel.voucher_no.Trim() + "]不存在，请选择正确单号! ";
                        return false;
                    }
                    else
                    {
                        //退货 explain1：0:未审核;1:已审核;3:已终止
                        if (DIStatus.Trim() != "0" && DIStatus.Trim() != "1" && DIStatus.Trim() != "3")
                        {
                            // TI is grouped with DI here, so a TI sheet whose source has another
                            // status can pass through IsStopDIFlag, whereas Approve refuses TI in
                            // that case.
                            if (sheetMaster.TransNO.Trim() == "DI" || sheetMaster.TransNO.Trim() == "TI")
                            {
                                bool IsStatus0 = false;
                                //判断订单是否已终止
                                IsStatus0 = SheetManageDAL.IsStopDIFlag(masterModel.sheet_no);
                                if (!IsStatus0)
                                {
                                    this._alterMessage = "源单[" + masterModel.voucher_no.Trim() + "]已全部收货或终止，不能进行审核! ";
                                    return false;
                                }

                            }
                            //配送
                            else
                            {
                                this._alterMessage = "源单[" + masterModel.voucher_no.Trim() + "]已全部发货或终止，不能进行审核! ";
                                return false;
                            }
                        }
                    }
                }
            }


            //4.数据库动作
            try
            {
                //门店间调拨配送前置任务
                if (sheetMaster.TransNO.Trim() == "DI" || sheetMaster.TransNO.Trim() == "TI")
                {
                    // TI also qualifies for the ApproveDISheet route here, with the same three
                    // settings and the same fallback to ApproveSheet.
                    string trans_by_back = CommonBLL.GetSystemValue("trans_by_back");
                    string trans_sheet_app = CommonBLL.GetSystemValue("trans_sheet_app");
                    string trans_in_by_sheet = CommonBLL.GetSystemValue("trans_in_by_sheet");
                    if (trans_by_back == "1" && trans_sheet_app == "1" && trans_in_by_sheet == "1")
                    {
                        if (this.ApproveDISheet(sheetMaster, confirmMan) > 0)
                        {
                            this._alterMessage = "单据审核成功!";
                            return true;
                        }
                        else if (SheetManageDAL.ApproveSheet(sheetMaster.TransNO, sheetMaster.SheetNo, confirmMan) > 0)
                        {
                            this._alterMessage = "单据审核成功!";
                            return true;
                        }
                        else
                        {
                            this._alterMessage = "单据审核失败,该单据数据丢失或者已被其他操作员审核！";
                            return false;
                        }

                    }
                    else
                    {
                        if (SheetManageDAL.ApproveSheet(sheetMaster.TransNO, sheetMaster.SheetNo, confirmMan) > 0)
                        {
                            this._alterMessage = "单据审核成功!";
                            return true;
                        }
                        else
                        {
                            this._alterMessage = "单据审核失败,该单据数据丢失或者已被其他操作员审核！";
                            return false;
                        }
                    }
                }
                else
                {
                    if (SheetManageDAL.ApproveSheet(sheetMaster.TransNO, sheetMaster.SheetNo, confirmMan) > 0)
                    {
                        this._alterMessage = "单据审核成功!";
                        return true;
                    }
                    else
                    {
                        this._alterMessage = "单据审核失败,该单据数据丢失或者已被其他操作员审核！";
                        return false;
                    }

                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// 审核调拨作业 limit
        /// </summary>
        /// <param name="sheetMaster">单据主体</param>
        /// <param name="OperID">操作员</param>
        /// <returns>0：不允许作业，1：执行成功</returns>
        public int ApproveDISheet(SheetBase sheetMaster, String OperID)
        {
            string trans_no = sheetMaster.TransNO;
            string sheet_no = sheetMaster.SheetNo;
            // The header must be a t_im_sheet_master instance for this cast.
            EVMETOR.ISHOP4.MODEL.t_im_sheet_master masterModel = (EVMETOR.ISHOP4.MODEL.t_im_sheet_master)sheetMaster;
            IMSheetMasterBll imSheetMasterBll = new IMSheetMasterBll();
            // The first four characters of the trimmed branch_no select the branch for a new MD
            // sheet number, so '0001A' gives '0001' and branch_no needs at least four characters.
            // The number is requested before the check below decides whether it is used.
            string Branch_no = masterModel.branch_no.Trim().Substring(0, 4).ToString();
            string sheet_no_New = CommonBLL.GetSheetNo("MD", Branch_no);

            // A true result from GetDIItemAll ends with 0 and no new sheet. Otherwise
            // CreateBackSql receives this sheet, its voucher_no, the new number and the operator,
            // and a positive row count gives 1. Approve and ApproveDIQuick treat 0 as a cue to
            // fall back to plain approval.
            if (!imSheetMasterBll.GetDIItemAll(sheet_no))
            {
                if (imSheetMasterBll.CreateBackSql(sheet_no, masterModel.voucher_no, sheet_no_New, OperID) > 0)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }

        }

        /// <summary>
        /// 判断单据是否已经被审核
        /// </summary>
        /// <param name="sheetMaster">单据主体</param>
        /// <returns>true or false</returns>
        public bool IsApprove(SheetBase sheetMaster)
        {
            // Resets AlterMessage, then returns false both when a field is missing and when the
            // sheet is not approved; only the message tells the two cases apart.
            this._alterMessage = String.Empty;
            //参数验证
            if (String.IsNullOrEmpty(sheetMaster.SheetNo) ||
                String.IsNullOrEmpty(sheetMaster.TempSheetNo) ||
                String.IsNullOrEmpty(sheetMaster.TransNO))
            {
                this._alterMessage = "审核参数残缺！";
                return false;
            }

            return this.IsApprove(sheetMaster.TransNO, sheetMaster.SheetNo);
        }

        public bool IsBranchArea(string branchNo, string areaNo)
        {
            // Delegates to the DAL with the branch and area numbers; no message is set.
            return SheetManageDAL.IsBranchArea(branchNo, areaNo);
        }

        /// <summary>
        /// 判断单据是否已经被审核
        /// </summary>
        /// <param name="transNo">单据类型</param>
        /// <param name="sheetNo">单据编号</param>
        /// <returns>true or false</returns>
        public bool IsApprove(string transNo, string sheetNo)
        {
            // Answers from the database by type code and number without touching AlterMessage;
            // StopSheet, StopSheet1 and AgreeSheet use it as their gate.
            return SheetManageDAL.IsApprove( transNo, sheetNo);
        }

        /// <summary>
        /// 判断单据是否和同本周
        /// </summary>
        /// <param name="transNo">单据类型</param>
        /// <param name="operDate">日期</param>
        /// <returns>true or false</returns>
        public bool CheckSheetOperDate(string transNo, DateTime operDate)
        {
            // Forwarded unchanged, so the date rule for each type is decided entirely in the DAL.
            return SheetManageDAL.CheckSheetOperDate( transNo, operDate);
        }

        #endregion      

        #region==				明细页面相关						==

        /// <summary>
        /// 使用条码扫描商品
        /// </summary>
        /// <param name="transNo">单据类型</param>
        /// <param name="sheetNo">单号</param>
        /// <param name="itemNo">商品条码</param>
        /// <param name="addQty">商品数量</param>
        /// <returns>1、商品编号挨个有此商品 2、修改成功</returns>
        public int ScanItemNo(string transNo, string sheetNo, string itemNo, decimal addQty)
        {
            // Forwarded without validation or message; the return code is the DAL's own.
            return SheetManageDAL.ScanItemNo(transNo, sheetNo, itemNo, addQty);
        }


        /// <summary>
        /// 使用条码扫描生鲜商品
        /// </summary>
        /// <param name="transNo">单据类型</param>
        /// <param name="sheetNo">单号</param>
        /// <param name="itemNo">商品条码</param>
        /// <param name="addAmt"></param>
        /// <param name="bFreshWgt">是否称重</param>
        /// <param name="addQty">商品数量</param>
        /// <returns>1、商品编号挨个有此商品 2、修改成功</returns>
        public int ScanFreshItemNo(string transNo, string sheetNo, string itemNo, Decimal addAmt, bool bFreshWgt, Decimal addQty)
        {

            // Forwards addAmt, bFreshWgt and addQty unchanged, with no validation or message at
            // this layer.
            return SheetManageDAL.ScanFreshItemNo(transNo, sheetNo, itemNo, addAmt, bFreshWgt, addQty);
        }

        /// <summary>
        /// 明细分页查询
        /// </summary>
        /// <param name="transNo">单据类型</param>
        /// <param name="sheetNo">单据编号</param>
        /// <param name="pageModel">分页实体</param>
        /// <returns>返回实体</returns>
        public PagingBase GetItemList(string transNo, string sheetNo, PagingBase pageModel)
        {
            ISheetDetail sheetDetail = GetSheetBll(transNo);
            // The type class supplies the page. Because the result is cast with as, a result that
            // is not a PagingBase becomes null, and an unmapped transNo leaves sheetDetail null.
            return sheetDetail.GetItemList(sheetNo, pageModel) as PagingBase;
        }

        /// <summary>
        /// 根据订单号多条件查询取得商品列表
        /// </summary>
        /// <param name="transNo">单据类型</param>
        /// <param name="sheetMaster">查询条件</param>
        /// <param name="pageModel">分页条件</param>
        /// <returns>返回分页实体</returns>
        public PagingBase GetItemListSO(string transNo, SheetBase sheetMaster, PagingBase pageModel)
        {
            ISheetDetail sheetDetail = GetSheetBll(transNo);
            WMSheetMasterBll wmSheetMasterBll = new WMSheetMasterBll();
            // The list comes from WMSheetMasterBll.GetItemListSO with the header as its filter.
            return wmSheetMasterBll.GetItemListSO(sheetMaster, pageModel) as PagingBase;
        }
        public PagingBase GetItemListDY(string sheetNo, SheetBase sheetMaster, PagingBase pageModel)
        {
            PMSheetMasterBll PmSheetMasterBll = new PMSheetMasterBll();
            // Items come from PMSheetMasterBll using the sheet number and header as filters.
            return PmSheetMasterBll.GetItemList(sheetNo, sheetMaster, pageModel) as PagingBase;
        }

        /// <summary>
        /// 根据门店间调拨单查询取得商品列表
        /// </summary>
        /// <param name="sheetNo">单据编号</param>
        /// <param name="sheetMaster">查询条件</param>
        /// <param name="pageModel">分页条件</param>
        /// <returns>返回分页实体</returns>
        public PagingBase GetItemListDO(string sheetNo, SheetBase sheetMaster, PagingBase pageModel)
        {
            IMSheetMasterBll imSheetMasterBll = new IMSheetMasterBll();
            // Items come from IMSheetMasterBll using the sheet number and header as filters.
            return imSheetMasterBll.GetItemList(sheetNo, sheetMaster, pageModel) as PagingBase;
        }

        /// <summary>
        /// 盘点损益调整专用
        /// </summary>
        /// <param name="transNo">单据类型</param>
        /// <param name="sheetNo">单据编号</param>
        /// <param name="pageModel">分页实体</param>
        /// <param name="dataGrantEntity">数据授权实体</param>
        /// <returns>返回实体</returns>
        public PagingBase GetItemListCR(string transNo, string sheetNo, PagingBase pageModel, DataGrantEntity dataGrantEntity)
        {
            ISheetDetail sheetDetail = GetSheetBll(transNo);
            IMCheckInitBll imCheckInitBll = new IMCheckInitBll();
            imCheckInitBll.GetItemListCR(sheetNo, pageModel, dataGrantEntity);
            return null;
        }

        /// <summary>
        /// 捆绑拆分  同采购订单
        /// </summary>
        /// <param name="transNo">单据类型</param>
        /// <param name="sheetNo">单据编号</param>
        /// <param name="branch_no">机构编号</param>
        /// <param name="pageModel">分页实体</param>
        /// <returns>返回实体</returns>
        public PagingBase GetItemListCS(string transNo, string sheetNo, string branch_no, PagingBase pageModel)
        {
            ISheetDetail sheetDetail = GetSheetBll(transNo);
            IMCombSplitMasterBll imCombSplitMasterBll = new IMCombSplitMasterBll();
            imCombSplitMasterBll.GetItemListCS(sheetNo, branch_no, pageModel);
            return null;
        }


        /// <summary>
        /// 页级保存
        /// </summary>
        /// <param name="sheetMaster">单据主体</param>
        /// <param name="pageData">修改的页数据</param>
        /// <returns>true or false</returns>
        public bool PageUpdate(SheetBase sheetMaster, DataTable pageData)
        {
            // Only TempSheetNo and TransNO are required, matching the call below, which writes the
            // page against TempSheetNo.
            this._alterMessage = String.Empty;
            //检查
            if (String.IsNullOrEmpty(sheetMaster.TempSheetNo) ||
                String.IsNullOrEmpty(sheetMaster.TransNO))
            {
                this._alterMessage = "单据实体类参数残缺！";
                return false;
            }

            ISheetDetail sheetDetail = GetSheetBll(sheetMaster.TransNO);
            string returnValue = String.Empty;
            try
            {
                // The type class stores the changed page rows and writes its own text into
                // AlterMessage.
                return sheetDetail.PageUpdate(sheetMaster.TempSheetNo, pageData, out this._alterMessage);
            }
            catch (Exception ex)
            {
                // Unlike most methods here, exceptions are caught and turned into a false result.
                // The text is the failure prefix, a real newline and the exception message, after
                // which every backslash is removed, so a message containing 'a\b' shows as 'ab'.
                this._alterMessage = "页级保存失败!单据异常！\n" + ex.Message;
                this._alterMessage = this._alterMessage.Replace("\\", String.Empty);
                return false;
            }
        }

        /// <summary>
        /// 复制明细到临时单据
        /// </summary>
        /// <param name="transNo">单据类型</param>
        /// <param name="aSheetNo"></param>
        /// <param name="bSheetNo"></param>
        /// <returns>true or false</returns>
        public bool InsertTemp(string transNo, string aSheetNo, string bSheetNo)
        {
            ISheetDetail sheetDetail = GetSheetBll(transNo);
            // Both sheet numbers pass unchanged to the type class; transNo must be a code that
            // GetSheetBll maps.
            return sheetDetail.InsertTemp(aSheetNo, bSheetNo);
        }

        #endregion

        #region==查询用类方法==

        /// <summary>
        /// 选择商品（暂时为外调）
        /// </summary>		
        /// <param name="sheetMaster">表头数据</param>		
        /// <param name="strTemp">strItem与tmpW按照逗号分割，顺序对应，表示添加的明细条目</param>		
        /// <param name="otherParm">定义一个参数，暂时用于盘点进货 0为进货，1为盘点</param>		
        /// <returns>成功返回true，失败返回false</returns>
        public bool SelectItems(SheetBase sheetMaster, string strTemp, object otherParm)
        {
            this._alterMessage = String.Empty;

            // A null TempSheetNo or TransNO returns false without any message; empty strings pass
            // this check.
            if (sheetMaster.TempSheetNo == null || sheetMaster.TransNO == null)
            {
                return false;
            }

            List<string> itemNoList = new List<string>();
            // strTemp is split on commas. Within an entry, only the part before the first '&' is
            // tested as the item number, while the whole entry is what gets kept. For example,
            // 'A01&5,B02' tests 'A01' and 'B02' and keeps 'A01&5' and 'B02' when both exist.
            string[] strItemNO = strTemp.Split(',');
            string items = "";  //商品不存在或者不允调价的商品
            BDItemInfoBll bllBDI = new BDItemInfoBll();
            foreach (string itemnostr in strItemNO)
            {
                // An item missing from the item table goes to the rejected list. For PX sheets
                // whose otherParm is not '0000', an existing entry that fails GetBranchPrice is
                // rejected too; otherParm is read only in that PX case.
                if (SheetManageDAL.ItemExist(SIString.TryStr(itemnostr.Split('&')[0]).Trim()) > 0)
                {
                    //若价格调整-->调整单为门店-->并查询门店暂不存在该商品的调价权限
                    if (sheetMaster.TransNO == "PX" && otherParm.ToString().Trim() != "0000" && !bllBDI.GetBranchPrice(SIString.TryStr(itemnostr).Trim()))
                    {
                        items += SIString.TryStr(itemnostr.Split('&')[0]).Trim() + ",";
                    }
                    else
                        itemNoList.Add(SIString.TryStr(itemnostr).Trim());
                }
                else
                {
                    items += SIString.TryStr(itemnostr.Split('&')[0]).Trim() + ",";
                }
            }

            if (items.Trim() != "")
            {
                // The trailing comma is cut before wrapping, so 'A01,B02,' becomes 'A01,B02'
                // inside the rejection notice.
                items = items.Substring(0, items.Length - 1);
                items = "引入的商品[" + items + "]不存在或者不允许变价，已做删除处理!";
            }

            if (items.Trim() != "")
            {
                this._alterMessage = items;
            }

            // When nothing survives, the result is false and AlterMessage holds the rejection
            // notice set just above.
            if (itemNoList.Count <= 0)
            {
                return false;
            }

            ISheetDetail sheetDetail = GetSheetBll(sheetMaster.TransNO);
            // The type class writes its own text on failure. On success AlterMessage is replaced
            // by the rejection notice, which is empty when every item was accepted.
            bool returnValue = sheetDetail.SelectItems(sheetMaster, sheetMaster.TempSheetNo, itemNoList, otherParm, out this._alterMessage);
            if (returnValue)
            {
                this._alterMessage = items;
            }

            return returnValue;
        }

        /// <summary>
        /// 判断单据明细中是否存在此商品
        /// </summary>
        /// <param name="transNo"></param>
        /// <param name="sheetNo"></param>
        /// <param name="itemNo"></param>
        /// <param name="pageDt"></param>
        /// <returns></returns>
        public bool CheckDetailExistItem(string transNo, string sheetNo, string itemNo, DataTable pageDt)
        {
            DataRow[] drs = null, drfs = null;
            string flowid = string.Empty;
            int ifid = 0;
            // An empty itemNo returns false at once. A null one is not caught here and is matched
            // as an empty string in the filter below.
            if (itemNo == string.Empty)
                return false;
            // Quotes are doubled to fit the DataTable filter syntax. More than one matching row in
            // the page returns true without any database check.
            drs = pageDt.Select(" item_no = '" + (itemNo == null ? itemNo : itemNo.Replace("'", "''")) + "'");
            drfs = pageDt.Select(" flow_id > 0 ");
            if (drs.Length > 1)
                return true;
            else
            {
                // Otherwise the positive flow_id values of the page rows are joined, so rows with
                // 3 and 7 give '3,7', and the list is '0' when there are none. CheckItemHadExist
                // then gets the sheet, item and that list, and any positive count returns true.
                foreach (DataRow drf in drfs)
                {
                    ifid = SIString.TryInt(drf["flow_id"]);
                    if (ifid != 0)
                        flowid += ifid + ",";
                }
                if (flowid == string.Empty)
                    flowid = "0";
                else
                    flowid = flowid.Substring(0, flowid.Length - 1);

                if (SheetManageDAL.CheckItemHadExist(transNo, sheetNo, itemNo, flowid) > 0)
                    return true;
                else
                    return false;
            }
        }

        public bool CheckDetailExistTotal(string transNo, string sheetNo, string totaAmt, DataTable pageDt)
        {
            DataRow[] drs = null, drfs = null;
            string flowid = string.Empty;
            int ifid = 0;
            if (totaAmt == string.Empty)
                return false;
            // Same flow as CheckDetailExistItem, matching total_amt as quoted text instead of
            // item_no and asking CheckTotalHadExist.
            drs = pageDt.Select(" total_amt = '" + (totaAmt == null ? totaAmt : totaAmt.Replace("'", "''")) + "'");
            drfs = pageDt.Select(" flow_id > 0 ");
            if (drs.Length > 1)
                return true;
            else
            {
                foreach (DataRow drf in drfs)
                {
                    ifid = SIString.TryInt(drf["flow_id"]);
                    if (ifid != 0)
                        flowid += ifid + ",";
                }
                if (flowid == string.Empty)
                    flowid = "0";
                else
                    flowid = flowid.Substring(0, flowid.Length - 1);

                if (SheetManageDAL.CheckTotalHadExist(transNo, sheetNo, totaAmt, flowid) > 0)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// 通过输入的条码获取商品代码
        /// </summary>
        /// <param name="itemBarcode">输入的条码</param>
        /// <returns>返回商品代码</returns>
        public string GetItemNoByBar(string itemBarcode)
        {
            string tmpItemNo = ""; bool isExist = true;
            // The lookup falls through three DAL queries: exact item-number match first, then an
            // equality query that can flag several matches, then a LIKE query.
            tmpItemNo = SheetManageDAL.GetItemNoByItemNo(itemBarcode);
            if (!string.IsNullOrEmpty(tmpItemNo))
                return tmpItemNo;
            // isExist starts true. If it is still true after this call, the input barcode is
            // returned unchanged and the remaining steps are skipped.
            tmpItemNo = SheetManageDAL.GetItemNoEqualItemNo(itemBarcode, ref isExist );
            if (isExist) //存在：说明有多条记录，直接返回原值（后面会调启用对话框）
                return itemBarcode;
            if (!string.IsNullOrEmpty(tmpItemNo))
                return tmpItemNo;
            // When all three steps miss, the result is whatever the LIKE query returned, which may
            // be empty.
            tmpItemNo = SheetManageDAL.GetItemNoLikeItemNo(itemBarcode);
            if (!string.IsNullOrEmpty(tmpItemNo))
                return tmpItemNo;

            return tmpItemNo;
        }
        /// <summary>
        /// 通过输入的条码获取商品代码
        /// </summary>
        /// <param name="itemBarcode"></param>
        /// <param name="isMul"></param>
        /// <returns></returns>
        public string GetItemNoByBarEx(string itemBarcode, ref bool isMul)
        {
            string tmpItemNo = "";
            tmpItemNo = SheetManageDAL.GetItemNoByItemNo(itemBarcode);
            if (!string.IsNullOrEmpty(tmpItemNo))
                return tmpItemNo;
            // Same cascade, but the multiple-match flag is the caller's own variable, so its value
            // afterwards tells whether the returned text is just the unchanged input.
            tmpItemNo = SheetManageDAL.GetItemNoEqualItemNo(itemBarcode, ref  isMul);
            if (isMul)
                return itemBarcode;
            if (!string.IsNullOrEmpty(tmpItemNo))
                return tmpItemNo;
            tmpItemNo = SheetManageDAL.GetItemNoLikeItemNo(itemBarcode);
            if (!string.IsNullOrEmpty(tmpItemNo))
                return tmpItemNo;
            return tmpItemNo;
        }

        public string GetItemNoByBarEx(string itemBarcode, ref bool isMul, ref string err)
        {
            string tmpItemNo = "";
            tmpItemNo = SheetManageDAL.GetItemNoByItemNo(itemBarcode);
            if (!string.IsNullOrEmpty(tmpItemNo))
                return tmpItemNo;
            // Adds err, passed by reference into the equality query so the DAL can report text
            // back; otherwise identical to the two-parameter form.
            tmpItemNo = SheetManageDAL.GetItemNoEqualItemNo(itemBarcode, ref  isMul, ref err);
            if (isMul)
                return itemBarcode;
            if (!string.IsNullOrEmpty(tmpItemNo))
                return tmpItemNo;
            tmpItemNo = SheetManageDAL.GetItemNoLikeItemNo(itemBarcode);
            if (!string.IsNullOrEmpty(tmpItemNo))
                return tmpItemNo;
            return tmpItemNo;
        }

        /// <summary>
        /// 检测商品是否存在，并且有权限操作
        /// </summary>
        /// <param name="itemNo"></param>
        /// <param name="clsDataGrant"></param>
        /// <param name="brandDataGrant"></param>
        /// <returns></returns>
        public bool GetItemDataGrant(string itemNo, string clsDataGrant,string  brandDataGrant)
        {
            string cls_rights = "", brand_rights = "";
            this._alterMessage = String.Empty;
            // A blank item number counts as allowed and returns true before any lookup.
            if (String.IsNullOrEmpty(itemNo)) return true;
            if(String.IsNullOrEmpty(clsDataGrant)) clsDataGrant =string.Empty;
            if(String.IsNullOrEmpty(brandDataGrant)) brandDataGrant=string.Empty;
                
            // 'ALL' in any letter case, or blank, means no class restriction and passes an empty
            // string. Any other value is passed trimmed, so ' 01 ' becomes '01'. Brand rights
            // follow the same rule.
            if (clsDataGrant.Trim().ToUpper() == "ALL" || clsDataGrant.Trim() == "")
                cls_rights = string.Empty;
            else
                cls_rights = clsDataGrant.Trim();

            if (brandDataGrant.Trim().ToUpper() != "ALL" &&  brandDataGrant.Trim() != "")
                brand_rights = brandDataGrant.Trim();

            //是否存在
            DataRow dr = SheetManageDAL.GetItemDataGrantRow(itemNo, cls_rights, brand_rights);
            // A null row covers both a missing item and an item outside the granted class or
            // brand.
            if (dr == null)
            {
                this._alterMessage = string.Format("商品[{0}]不存在或没有权限，请重新输入！", itemNo);
                return false;
            }
            return true;
        }
         
        /// <summary>
        /// 检测商品是否是基础商品
        /// </summary>
        /// <param name="itemNo"></param>
        /// <returns></returns>
        public bool IsStockItem(string itemNo)
        {
            bool retVal = true;
            // The initial true is replaced by the DAL's answer.
            retVal = SheetManageDAL.IsStockItem(itemNo);
            return retVal;
        }

        /// <summary>
        /// 检测商品是否是总部标准商品
        /// </summary>
        /// <param name="itemNo"></param>
        /// <returns></returns>
        public bool IsKBItem(string itemNo)
        {
            bool retVal = true;
            retVal = SheetManageDAL.IsKBItem(itemNo);
            return retVal;
        }

        /// <summary>
        /// 检测商品是否存在，并且有权限操作
        /// </summary>
        /// <param name="itemNo">商品编码</param>
        /// <param name="clsDataGrant">大类权限</param>
        /// <param name="brandDataGrant">品牌权限</param>
        /// <param name="branchNo"></param>
        /// <param name="transNo">单据类型</param>
        /// <returns></returns>
        public bool GetItemDataGrantBranch(string itemNo, string clsDataGrant, string brandDataGrant, string branchNo, string transNo)
        {
            new SheetBase();
            string cls_rights = "", brand_rights = "";
            this._alterMessage = String.Empty;
            // SelectCombItem is reset before anything else, even when the item number is blank.
            _selectCombItem = false;
            if (String.IsNullOrEmpty(itemNo)) return true;
            if (String.IsNullOrEmpty(clsDataGrant)) clsDataGrant = string.Empty;
            if (String.IsNullOrEmpty(brandDataGrant)) brandDataGrant = string.Empty;

            if (clsDataGrant.Trim().ToUpper() == "ALL" || clsDataGrant.Trim() == "")
                cls_rights = string.Empty;
            else
                cls_rights = clsDataGrant.Trim();

            if (brandDataGrant.Trim().ToUpper() != "ALL" && brandDataGrant.Trim() != "")
                brand_rights = brandDataGrant.Trim();

            //是否存在
            DataRow dr = SheetManageDAL.GetItemDataGrantRow(itemNo, cls_rights, brand_rights);
            if (dr == null)
            {
                this._alterMessage = string.Format("商品[{0}]不存在或没有权限，请重新输入！", itemNo);
                return false;
            }

            //五个单据的唯一区别：总部批发终端采购单、批发销售单 不能进行停购、停销或者淘汰商品的选择
            BDItemInfoDal bdaDal = new BDItemInfoDal();
            // The branch-level status is read first, and because Rows[0] is read, GetItemStatus
            // must return at least one row. An empty branch value falls back to sale_flag on the
            // item row found above.
            DataTable dt = bdaDal.GetItemStatus(itemNo, branchNo);

            string SALE_FLAG = SIString.TryStr(dt.Rows[0]["sale_flag"].ToString());

            if (SALE_FLAG == "" || String.IsNullOrEmpty(SALE_FLAG))
            {
                SALE_FLAG = SIString.TryStr(dr["sale_flag"]);
            }
            //退货、禁止发生业务已淘汰
            if (SALE_FLAG == "2" && transNo != "RO" && transNo != "RI")
            {
                this._alterMessage = "商品[" + itemNo + "]已淘汰，禁止发生业务！";
                return false;
            }

            // The purchase codes PI, PO and RO are blocked by '3', and SS, SO, RI and PS by '1'.
            // These branches return without the bundle check below.
            if (transNo == "PI" || transNo == "PO" || transNo == "RO")
            {
                if (SALE_FLAG == "3")
                {
                    this._alterMessage = "商品[" + itemNo + "]已停购，禁止发生业务！";
                    return false;
                }
            }
            else if (transNo == "SS" || transNo == "SO" || transNo == "RI")
            {
                if (SALE_FLAG == "1")
                {
                    this._alterMessage = "商品[" + itemNo + "]已停售，禁止发生业务！";
                    return false;
                }
            }
            else if (transNo.Equals("PS"))
            {
                if (SALE_FLAG == "1")
                {
                    this._alterMessage = "商品[" + itemNo + "]已停售，禁止发生业务！";
                    return false;
                }
            }
            //价格调整、盘点、调拨等单据允许捆绑商品，其余单据不允许
            else if (transNo != "PX" && transNo != "CR" && transNo != "YP" && transNo != "DI" && transNo != "DO" && transNo != "DY" && transNo != "TI"
               && transNo != "TO" && transNo != "GD")
            {
                // Only codes outside every branch above reach this test. PX, CR, YP, DI, DO, DY,
                // TI, TO and GD skip it; for the rest, combine_sta '1' on the item row blocks the
                // item.
                string CombinSta = SIString.TryStr(dr["combine_sta"]);
                if (CombinSta == "1")
                {
                    this._alterMessage = "商品[" + itemNo + "]是捆绑商品，不允许进行此功能业务！";
                    return false;
                }
            }

            // Reaching here means the item exists, is within the granted rights and passed the
            // type rule for transNo.
            return true;
        }


        /// <summary>
        /// 数据导出
        /// </summary>
        /// <param name="transNo">单据类型</param>
        /// <param name="sheetNo">单据编号</param>
        /// <param name="pageModel">分页实体</param>
        /// <returns>分页实体</returns>
        public PagingBase ExportData(string transNo, string sheetNo, PagingBase pageModel)
        {
            ISheetDetail sheetDetail = GetSheetBll(transNo);
            // Export reads the same list as GetItemList does for the same type and sheet.
            return sheetDetail.GetItemList(sheetNo, pageModel) as PagingBase;
        }

        #endregion
        #region==				通用						==
        /// <summary>
        /// 通用删除明细记录方法
        /// </summary>
        /// <param name="transNo">单据类型</param>
        /// <param name="sheetNo">单据编号</param>
        /// <param name="itemNo">单品编号</param>
        /// <returns>主键状态</returns>
        public bool DeleteItemData(string transNo, string sheetNo, string itemNo)
        {
            // Each argument passes through SIString.TryStr first; if any of the three comes back
            // empty, the method returns false before the DAL runs.
            if (SIString.TryStr(transNo) == string.Empty || SIString.TryStr(sheetNo) == string.Empty || SIString.TryStr(itemNo) == string.Empty)
            {
                return false;
            }

            return SheetManageDAL.DeleteItemData(transNo, sheetNo, itemNo) > 0;
        }

        //============================通过单据号 获取逻辑类=========================================//
        public static ISheetDetail GetSheetBll(string transNo)
        {
            // Returns null for an empty code and for any code not listed. The match is trimmed and
            // case-insensitive, so ' pi ' maps to PMSheetMasterBll. A null code gets past the
            // empty check and fails at ToUpper.
            ISheetDetail sheetDetail = null;
            if (transNo != "")
            {
                // A new instance is created on each call, so no instance state is shared between
                // callers.
                switch (transNo.ToUpper().Trim())
                {
                    case "PX"://价格调整
                        sheetDetail = new PCPriceFlowMasterBll();
                        break;
                    case "PO":
                    case "PI":
                    case "RT":
                    case "RO":
                        sheetDetail = new PMSheetMasterBll();
                        break;
                    case "SS":
                    case "SO":
                    case "RI":
                        sheetDetail = new WMSheetMasterBll();
                        break;
                    case "AP":
                        sheetDetail = new IMSheetMasterBll();
                        break;
                    case "DI":
                    case "DO":
                    case "MI":
                    case "MO":
                    case "TY":
                    case "TI":
                    case "TO":
                    case "TA":
                    case "TC":
                    case "TN":
                        sheetDetail = new IMSheetMasterBll();
                        break;
                    case "DY":
                    case "YH":
                        sheetDetail = new PMSheetMasterBll();
                        break;
                    case "CS":
                        sheetDetail = new IMCombSplitMasterBll();
                        break;
                    case "IO":
                    case "OO":
                        sheetDetail = new IMSheetMasterBll();
                        break;
                    case "PC":
                        sheetDetail = new PCPriceFlowMasterBll();
                        break;
                    case "CR":
                        sheetDetail = new IMCheckMasterBll();
                        break;
                    case "PD":
                        sheetDetail = new IMCheckInitBll();
                        break;
                    case "YP":
                        sheetDetail = new IMCheckRecordMasterBll();
                        break;
                    case "ZP":
                    case "CP":
                    case "DP":
                    case "RP":
                    case "DX":
                    case "LY":
                        sheetDetail = new FMRecpayMasterBll();
                        break;
                    case "FL":
                        sheetDetail = new FMRecpayFlMasterBll();
                        break;
                    case "NG":
                    case "FC":
                    case "FG":
                    case "PB":
                    case "RC":
                    case "HB":
                        sheetDetail = new FMChargeMasterBll();
                        break;
                    case "JK":
                        sheetDetail = new RMPayinMasterBll();
                        break;
                    case "AO":
                        sheetDetail = new FMCashMasterBll();
                        break;
                }
            }
            return sheetDetail;
        }
        #endregion
        #region "已经废弃"

        /// <summary>
        /// 单据是否存在
        /// </summary>
        /// <param name="transNO">单据类型</param>
        /// <param name="sheetNo">单据编号</param>
        /// <returns></returns>
        public bool SheetExist(string transNO, string sheetNo)
        {
            // Any positive count from the DAL means the sheet exists.
            return SheetManageDAL.SheetExist(transNO, sheetNo) > 0;
        }
        /// <summary>
        /// 商品是否存在
        /// </summary>
        /// <param name="itemNo"></param>
        /// <param name="transNO"></param>
        /// <returns></returns>
        public int ItemExist(string itemNo, string transNO)
        {
            // Uses the two-argument DAL overload, distinct from the one-argument ItemExist that
            // SelectItems calls; the count is returned as is.
            return SheetManageDAL.ItemExist(itemNo, transNO);
        }
        public int ItemExistScan(string itemNo, string transNO)
        {
            // Forwards to the scan-specific DAL check and returns its count unchanged.
            return SheetManageDAL.ItemExistScan(itemNo, transNO);
        }
        /// <summary>
        /// 商品在单据中是否存在
        /// </summary>
        /// <param name="transNO"></param>
        /// <param name="sheetNo"></param>
        /// <param name="itemNo"></param>
        /// <returns></returns>
        public int SheetItemExist(string transNO, string sheetNo, string itemNo)
        {
            // Returns the DAL count unchanged, with no validation of the three values.
            return SheetManageDAL.SheetItemExist(transNO, sheetNo, itemNo);
        }
        /// <summary>
        /// 取单据打印定义表
        /// </summary>
        /// <param name="frm_id"></param>
        /// <param name="table_id"></param>
        /// <returns></returns>
        public string GetPrintDesign(string frm_id, string table_id)
        {
            // The print design reads and edits in this group are direct DAL calls with no
            // validation or message.
            return SheetManageDAL.GetPrintDesign(frm_id, table_id);
        }
        /// <summary>
        /// 获取浏览次数
        /// </summary>
        /// <param name="frm_id"></param>
        /// <returns></returns>
        public int getPrintDesignModel(string frm_id)
        {
            return SheetManageDAL.GetPrintDesignModel(frm_id);
        }
        /// <summary>
        /// 获取模板
        /// </summary>
        /// <param name="frm_id"></param>
        /// <returns></returns>
        public DataTable getPrintDesignModels(string frm_id)
        {
            return SheetManageDAL.GetPrintDesignModels(frm_id);
        }
        /// <summary>
        /// 增加打印平面表定义
        /// </summary>
        /// <returns></returns>
        public int InsertPrintDesign(string frm_id, int? table_id, string oper_id, string col_name, string displayHead, string displayPageSum)
        {
            // table_id may be null and is forwarded unchanged.
            return SheetManageDAL.InsertPrintDesign(frm_id, table_id, oper_id, col_name, displayHead, displayPageSum);
        }
        /// <summary>
        /// 清除模板
        /// </summary>
        /// <param name="frm_id"></param>
        /// <param name="table_id"></param>
        /// <returns></returns>
        public int DeletePrintModel(string frm_id, int? table_id)
        {
            return SheetManageDAL.DeletePrintModel(frm_id, table_id);
        }
        /// <summary>
        /// 设置默认打印模板
        /// </summary>
        /// <param name="frm_id"></param>
        /// <param name="table_id"></param>
        /// <returns></returns>
        public int SetDefaultPrint(string frm_id, int? table_id)
        {
            return SheetManageDAL.SetDefaultPrint(frm_id, table_id);
        }
        /// <summary>
        /// 取平面表信息
        /// </summary>
        /// <param name="frm_id"></param>
        /// <param name="table_id"></param>
        /// <returns></returns>
        public DataTable GetPrintDesginInfo(string frm_id, string table_id)
        {
            return SheetManageDAL.GetPrintDesginInfo(frm_id, table_id);
        }
        /// <summary>
        /// 获取单据明细打印内容
        /// </summary>
        /// <param name="sheet_no"></param>
        /// <returns></returns>
        public DataTable GetSheetDetailInfo(string sheet_no)
        {
            // Returns the DAL's table for the sheet number without checks; GetPMSheetDetailInfo
            // below is the variant that asks a different DAL method.
            return SheetManageDAL.GetSheetDetailInfo(sheet_no);
        }
        /// <summary>
        /// 得到采购单据打印详情。
        /// </summary>
        /// <param name="sheet_no">单据号</param>
        /// <returns>打印详情列表。</returns>
        public DataTable GetPMSheetDetailInfo(string sheet_no)
        {
            return SheetManageDAL.GetPMSheetDetailInfo(sheet_no);
        }
        /// <summary>
        /// 获取小票打印信息
        /// </summary>
        /// <param name="branch_no"></param>
        /// <returns></returns>
        public DataTable GetPosPrintInfo(string branch_no)
        {
            return SheetManageDAL.GetPosPrintInfo(branch_no);
        }

        public string SelectbarcodeInfo(string barcode, string itemno, ref bool isnum)
        {
            // isnum is passed by reference so the DAL can report a flag to the caller alongside
            // the returned text.
            return SheetManageDAL.SelectbarcodeInfo(barcode, itemno, ref isnum);
        }
        #endregion
    }
}
