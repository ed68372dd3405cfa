/*
 * Business layer for sheet master records. Most public methods pass their arguments to an
 * IMSheetMasterDal instance and return its result. The item lookup, detail selection, save
 * validation, void and update paths add checks or transactions around those data-layer calls.
 * GetMasterModel turns the first row of the master query into a t_im_sheet_master model, which is
 * the type every ISheetDetail member casts its sheetMaster argument to. CheckBeforeUpdate
 * validates that model and the temp detail rows keyed by TempSheetNo, and fills approve_flag and
 * sheet_amt on it. ISheetDetail.Update writes the same model and copies the temp detail into the
 * sheet inside one transaction.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.Common;

namespace EVMETOR.ISHOP4.BLL
{
	/// <summary>
	/// Implements ICommBll (CRUD by key or by model) and ISheetDetail. Most ISheetDetail members
	/// are explicit implementations, so they can only be called through an ISheetDetail reference;
	/// the three-argument GetItemList is public.
	/// </summary>
	public class IMSheetMasterBll: EVMETOR.Common.ICommBll, EVMETOR.Common.ISheetDetail
	{
		 /// <summary>
		 /// Master-table data access, created per BLL instance and shared by every master-level
		 /// method below.
		 /// </summary>
		 private IMSheetMasterDal _dal = new IMSheetMasterDal();
        /// <summary>
        /// Detail-table data access; in this class it is used only by PageUpdate for quantity
        /// edits.
        /// </summary>
        private IMSheetDetailDal _detailDal = new IMSheetDetailDal();

        #region 基本方法

        /// <summary>
        /// The basic region forwards each call unchanged to the master DAL, keyed either by sheet
        /// number or by a model object.
        /// </summary>
        public bool Exists(string sheet_no)
        {
            return _dal.Exists(sheet_no);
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
        public int Delete(string sheet_no)
        {

            return _dal.Delete(sheet_no);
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
        /// 采购单此单信息
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public t_im_sheet_master GetMasterModel(string sheetNo)
        {
            // When the query yields no rows, this method still returns a non-null model whose
            // fields keep their constructor defaults, so callers cannot use a null check to detect
            // a missing sheet.
            t_im_sheet_master objmod = new t_im_sheet_master();

            DataTable vMsgTable = new DataTable();
            vMsgTable = _dal.GetMasterMessage(sheetNo);

            if (vMsgTable != null && vMsgTable.Rows.Count > 0)
            {
                // Both the lower-case and the PascalCase sheet number are set, because the
                // ISheetDetail methods copy SheetNo back into sheet_no before using it.
                objmod.sheet_no = sheetNo;
                objmod.SheetNo = sheetNo;

                // Only row 0 is read and any extra rows are ignored. String columns are trimmed,
                // except memo and the approval flag and approver columns, which keep their
                // padding.
                objmod.trans_no = vMsgTable.Rows[0]["trans_no"].ToString().Trim();
                objmod.branch_no = vMsgTable.Rows[0]["BRANCH_NO"].ToString().Trim();
                objmod.d_branch_no = vMsgTable.Rows[0]["d_branch_no"].ToString().Trim();
                objmod.db_no = vMsgTable.Rows[0]["db_no"].ToString().Trim();
                objmod.order_man = vMsgTable.Rows[0]["order_man"].ToString().Trim();
                objmod.oper_id = vMsgTable.Rows[0]["oper_id"].ToString().Trim();
                objmod.oper_name = vMsgTable.Rows[0]["oper_name"].ToString().Trim();
                // Dates are parsed only when the trimmed text is non-empty, and DBNull.ToString()
                // gives an empty string, so a null column leaves the model's date at its default.
                // Non-empty text that is not a valid date makes DateTime.Parse throw.
                if (!string.IsNullOrEmpty(vMsgTable.Rows[0]["oper_date"].ToString().Trim()))
                {
                    objmod.oper_date = DateTime.Parse(vMsgTable.Rows[0]["oper_date"].ToString().Trim());
                }
                objmod.confirm_man = vMsgTable.Rows[0]["confirm_man"].ToString().Trim();
                
                if (!string.IsNullOrEmpty(vMsgTable.Rows[0]["WORK_DATE"].ToString().Trim()))
                {
                    objmod.work_date = DateTime.Parse(vMsgTable.Rows[0]["WORK_DATE"].ToString().Trim());
                }
                objmod.approve_flag = vMsgTable.Rows[0]["APPROVE_FLAG"].ToString().Trim();
                // The amount has no empty check, so a DBNull or blank sheet_amt makes
                // decimal.Parse throw a FormatException.
                objmod.sheet_amt = decimal.Parse(vMsgTable.Rows[0]["sheet_amt"].ToString().Trim());
                objmod.memo = vMsgTable.Rows[0]["MEMO"].ToString();
                objmod.area_appr_flag = vMsgTable.Rows[0]["area_appr_flag"].ToString();
                objmod.other_appr_flag = vMsgTable.Rows[0]["other_appr_flag"].ToString();
                objmod.area_appr_man = vMsgTable.Rows[0]["Area_Appr_Man"].ToString();
                objmod.branch_flag = vMsgTable.Rows[0]["branch_flag"].ToString();
                objmod.voucher_no = vMsgTable.Rows[0]["voucher_no"].ToString().Trim();
                if (!string.IsNullOrEmpty(vMsgTable.Rows[0]["area_appr_date"].ToString().Trim()))
                    objmod.area_appr_date = DateTime.Parse(vMsgTable.Rows[0]["area_appr_date"].ToString().Trim());
                objmod.other_appr_man = vMsgTable.Rows[0]["Other_Appr_Man"].ToString();
                if (!string.IsNullOrEmpty(vMsgTable.Rows[0]["other_appr_date"].ToString().Trim()))
                {
                    objmod.other_appr_date = DateTime.Parse(vMsgTable.Rows[0]["other_appr_date"].ToString().Trim());
                }
                // Reason columns are read only for code "OO" (number and name) and code "DI"
                // (number only); other codes never touch them.
                if (objmod.trans_no.Equals("OO"))
                {
                    objmod.reason_no = vMsgTable.Rows[0]["ReasonNO"].ToString();
                    objmod.ReasonName = vMsgTable.Rows[0]["ReasonName"].ToString();
                }
                if (objmod.trans_no.Equals("DI")) 
                {
                    objmod.reason_no = vMsgTable.Rows[0]["ReasonNO"].ToString();
                }
            }
            return objmod; 
        }

        /// <summary>
        /// API调拨批发价格更换
        /// </summary>
        /// <returns></returns>
        public int UpdateValidPrice(string branchTo, string branchFrom, string loginBranch, string strSheetNo)
        {
            return _dal.UpdateValidPrice(branchTo, branchFrom, loginBranch, strSheetNo);
        }

        public bool GetDIItemAll(string strSheetNo)
        {
            return _dal.GetDIItemAll(strSheetNo);
        }

        /// <summary>
        /// Returns the item's info row, or null when the item cannot be used with this transaction
        /// code; retMsg then carries the reason. For an unknown item retMsg comes back empty. For
        /// an empty item number the method returns before retMsg is reset, so it keeps the caller's
        /// value.
        /// </summary>
        public DataRow GetItemInfo(string itemNo, string transNo, string branch, ref string retMsg)
        {
            if (string.IsNullOrEmpty(itemNo))
                return null;

            itemNo = itemNo.Trim();
            BDItemBarcodeBll itemBarBLL = new BDItemBarcodeBll();
            BDItemInfoBll iteminfoBLL = new BDItemInfoBll();
            retMsg = string.Empty;

            // Codes TY, TI, TO, TN, TC and TA only require the item to be flagged as a trial item,
            // and they skip the existence, status and stock checks in the else branch.
            if (transNo == "TY"
                || transNo == "TI"
                || transNo == "TO"
                || transNo == "TN"
                || transNo == "TC"
                || transNo == "TA"
                ) 
            {
                if (!iteminfoBLL.ExistsTryItem(itemNo))
                {
                    retMsg = "商品[" + itemNo + "]不是试用品，禁止发生业务，可以到商品档案中设置！";
                    return null;
                }
            }
            else 
            {
                //先判断是否存在此货号
                if (!iteminfoBLL.Exists(itemNo))
                {
                    return null;
                }
                //货号已作废提示
                string combine_sta = "";
                // Status is looked up per branch. If the lookup returns null or anything other
                // than exactly one row, the obsolete and bundle checks are skipped and combine_sta
                // stays empty.
                DataTable dtStus = iteminfoBLL.GetItemStatus(itemNo, branch);
                if (dtStus != null && dtStus.Rows.Count == 1)
                {
                    string sale_flag = dtStus.Rows[0]["sale_flag"].ToString().Trim();
                    // sale_flag "2" rejects the item before the bundle check is reached.
                    if (sale_flag == "2")
                    {
                        retMsg = "商品[" + itemNo + "]已淘汰，禁止发生业务！";
                        return null;
                    }
                    // Items with combine_sta "1" are refused for every code except DI and DO, so
                    // only those two codes carry a bundle item on to the stock check.
                    combine_sta = dtStus.Rows[0]["combine_sta"].ToString().Trim();
                    //捆绑商品 不能在分店或者仓库发生业务
                    if (combine_sta == "1" && transNo != "DI" && transNo != "DO")
                    {
                        // The doubled backslashes put the literal characters \r\n into the message
                        // text, not a line break.
                        retMsg = "商品[" + itemNo + "]是捆绑商品，只能在POS收银系统销售，\\r\\n不允许在后台发生业务！";
                        return null;
                    }
                }
                //货品是否管理库存
                if (!iteminfoBLL.GetItemStock(itemNo) && combine_sta != "1")
                {
                    // Reached only when the item does not manage stock and is not a bundle; bundle
                    // items pass even without stock management.
                    retMsg = "商品[" + itemNo + "]不管理库存，不能做出入库操作，可以到商品档案中设置！！";
                    return null;
                }

            }
            //结果集非空 只能有一条该记录
           DataTable vTable=iteminfoBLL.GetItemInfoByItemNo(itemNo, transNo, branch);
           // Only the first row of the info query is used. An empty result returns null with
           // retMsg still empty, just as an unknown item does.
           if (vTable.Rows.Count > 0)
           {
               return vTable.Rows[0];
           }
           else
           {
               return null;
           }

        }
        //判断发出单是否存在
        public bool getSSheet(string str_sheet_no)
        {
            return _dal.GetSheetNo(str_sheet_no);
        }
        public DataRow GetItemInfoWithColorSize(string itemNo, string transNo, ref string retMsg)
        {
            if (string.IsNullOrEmpty(itemNo))
                return null;

            itemNo = itemNo.Trim();
            BDItemBarcodeBll itemBarBLL = new BDItemBarcodeBll();
            BDItemInfoBll iteminfoBLL = new BDItemInfoBll();
            retMsg = string.Empty;

            //货号不存在提示
            if (!iteminfoBLL.Exists(itemNo))
            {
                return null;
            }
            //货号已作废提示
            string combine_sta="";
            // Unlike GetItemInfo, this status lookup takes no branch, and there is no trial-item
            // path for the T codes. The obsolete, bundle and stock checks otherwise run in the
            // same order with the same messages.
            DataTable dtStus = iteminfoBLL.GetItemStatus(itemNo);
            if (dtStus != null && dtStus.Rows.Count == 1)
            {
                string sale_flag = dtStus.Rows[0]["sale_flag"].ToString().Trim();
                if (sale_flag == "2")
                {
                    retMsg = "商品[" + itemNo + "]已淘汰，禁止发生业务！";
                    return null;
                }
                combine_sta = dtStus.Rows[0]["combine_sta"].ToString().Trim();
                //捆绑商品 不能在分店或者仓库发生业务
                if (combine_sta == "1" && transNo != "DI" && transNo != "DO")
                {
                    retMsg = "商品[" + itemNo + "]是捆绑商品，只能在POS收银系统销售，\\r\\n不允许在后台发生业务！";
                    return null;
                }
            }
            //货品是否管理库存
            if (!iteminfoBLL.GetItemStock(itemNo) && combine_sta !="1")
            {
                retMsg = "商品[" + itemNo + "]不管理库存，不能做出入库操作，可以到商品档案中设置！！";
                return null;
            }
            DataTable vTable = null;
            //结果集非空 只能有一条该记录
            if (vTable != null && vTable.Rows.Count > 0)
            {
                return vTable.Rows[0];
            }
            else
            {
                return null;
            }

        }
        /// <summary>
        /// 拷贝单据流水更新
        /// </summary>
        /// <param name="strSSheetNo"></param>
        /// <returns></returns>
        public int InsertOrder(string strSheetNO, string strVoucherNO)//拷贝单据流水更新
        {
            // A sheet or voucher number equal to "" skips the DAL and returns 0, which callers
            // cannot tell apart from a DAL call that affects no rows. A null argument is not equal
            // to "", so it is passed through to the DAL.
            if (strSheetNO != "" && strVoucherNO != "")
                return _dal.InsertOrder(strSheetNO, strVoucherNO);
            else
                return 0;
        }

        /// <summary>
        /// 生成进货单
        /// </summary>
        /// <param name="strSheetNo"></param>
        /// <returns></returns>
        public int CreateInDISql(string sheetNo, string newSheetNo, string operID)
        {
            // Only sheetNo and newSheetNo are checked for "". operID goes to the DAL as given,
            // even when empty.
            if (sheetNo != "" && newSheetNo != "")
                return _dal.CreateInDISql(sheetNo, newSheetNo, operID);
            else
                return 0;
        }

        /// <summary>
        /// 生成一张进货退货单
        /// </summary>
        /// <param name="strSheetNo"></param>
        /// <returns></returns>
        public int CreateBackSql(string sheetNO, string voucherNo, string newSheetNo, string operID)
        {
            // All three sheet numbers must differ from ""; operID is passed without a check.
            if (sheetNO != "" && newSheetNo != "" && voucherNo != "")
                return _dal.CreateBackSql(sheetNO, voucherNo, newSheetNo, operID);
            else
                return 0;
        }

        /// <summary>
        /// 判断总单号是否已经被使用过
        /// </summary>
        /// <param name="sheetNO"></param>
        /// <returns></returns>
        public bool CheckSheetNOUse(string SheetNO)
        {
            return _dal.CheckSheetNOUse(SheetNO);
        }
        /// <summary>
        /// 判断是否已经存在该会话单号（是否保存过）
        /// </summary>
        /// <returns></returns>
        public bool ExistsUseSheetNO(string sheetNO, string voucherNo)
        {
            return _dal.ExistsUseSheetNO(sheetNO, voucherNo);
        }
        /// <summary>
        /// 拷贝单据流水更新
        /// </summary>
        /// <param name="strSSheetNo"></param>
        /// <returns></returns>                              //入                   //出
        public int InsertOrder(string strSheetNO, string strVoucherNO,string inBranch,string outBranch,string loginBranch)//拷贝单据流水更新
        {
            // Uses the same guard as the two-argument overload; the in, out and login branch
            // arguments are passed on unchecked.
            if (strSheetNO != "" && strVoucherNO != "")
                return _dal.InsertOrder(strSheetNO, strVoucherNO, inBranch, outBranch, loginBranch);
            else
                return 0;
        }

        /// <summary>
        /// 物流的时候修改金蝶分公司的单号
        /// </summary>
        /// <param name="strSheetNO"></param>
        /// <param name="strBranchNo"></param>
        /// <param name="strBranchNo"></param>
        /// <returns></returns>
        public int UpdateTMSheetNO(string strSheetNO, string branchNo)
        {
            if (strSheetNO != "" && branchNo != "")
                return _dal.UpdateTMSheetNO(strSheetNO, branchNo);
            else
                return 0;
        }

        /// <summary>
        /// 判断某个单类型的单号是否已经被使用过
        /// </summary>
        /// <param name="sheetNO"></param>
        /// <returns></returns>
        public bool CheckSheetNOStop(string SheetNO)
        {
            return _dal.CheckSheetNOStop(SheetNO);
        }
        /// <summary>
        /// 判断某张单 是否已经作废或过账
        /// </summary>
        /// <returns></returns>
        public bool CheckIsStopSheet(string sheetNo)
        {
            return _dal.CheckIsStopSheet(sheetNo);
        }


        #region 调拨单商品明细

        /// <summary>
        /// Through the interface there is no master model, so null branch numbers go to the DAL.
        /// The public overload below supplies the source and destination branches from the model
        /// instead. A pageModel that is not a PagingBase reaches the DAL as null.
        /// </summary>
        object ISheetDetail.GetItemList(string sheeNo, object pageModel)
        {
            return _dal.GetItemListOfDetail(sheeNo, pageModel as PagingBase, null, null);
        }

        /// <summary>
        /// 获取单据明细
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <param name="sheetMaster"></param>
        /// <param name="pageModel"></param>
        /// <returns></returns>
        public object GetItemList(string sheetNo, object sheetMaster, object pageModel)
        {
            // The direct cast throws InvalidCastException for any argument that is not a
            // t_im_sheet_master, while pageModel goes through 'as' and becomes null on a type
            // mismatch.
            t_im_sheet_master sheetMasterCache = (t_im_sheet_master)sheetMaster;
            string branch_no = sheetMasterCache.branch_no;
            string d_branch_no = sheetMasterCache.d_branch_no;

            return _dal.GetItemListOfDetail(sheetNo, pageModel as PagingBase, branch_no, d_branch_no);
        }

        /// <summary>
        /// 调拨数据选货
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <param name="itemNos"></param>
        /// <returns></returns>
        
        bool ISheetDetail.SelectItems(object sheetMaster, string sheetNo, List<string> itemNos, object listBarcode, out string alterMessage)
        {
            alterMessage = string.Empty;
            // One transaction spans the switch and the DAL inserts. Every false return rolls it
            // back first, and it is committed only after the switch finishes without throwing.
            IDbTransaction trans = DBHelper.BeginSQLTrans();
            try
            {
                //保存调拨
                t_im_sheet_master objSheetMaster = (t_im_sheet_master)sheetMaster;
                // The switch reads the PascalCase TransNO property, not trans_no, which this
                // method never sets.
                switch (objSheetMaster.TransNO)
                {
                    // AP, DO and DI need both a source and a destination branch before any items
                    // are selected.
                    case "AP":
                    case "DO":
                    case "DI":
                        // The validation rolls back the opened transaction and returns false.
                        if (string.IsNullOrEmpty(objSheetMaster.branch_no))
                        {
                            alterMessage = "请选择调出分店或仓库!";
                            trans.Rollback();
                            return false;
                        }
                        if (string.IsNullOrEmpty(objSheetMaster.d_branch_no))
                        {
                            alterMessage = "请选择调入分店或仓库!";
                            trans.Rollback();
                            return false;
                        }
                        // When the login branch is "0000" and either branch number does not
                        // contain it, a DO sheet uses its source branch and a DI sheet its
                        // destination branch, while AP keeps "0000". Example: a DO sheet with
                        // branch_no "0101" and d_branch_no "0000" gets loginBranchNo "0101". The
                        // change is written onto the caller's model.
                        if (objSheetMaster.loginBranchNo == "0000" 
                            && (!objSheetMaster.branch_no.Contains(objSheetMaster.loginBranchNo)
                                || !objSheetMaster.d_branch_no.Contains(objSheetMaster.loginBranchNo)))
                        {
                            if (objSheetMaster.TransNO == "DO")
                            {
                                objSheetMaster.loginBranchNo = objSheetMaster.branch_no;
                            }
                            else if (objSheetMaster.TransNO == "DI")
                            {
                                objSheetMaster.loginBranchNo = objSheetMaster.d_branch_no;
                            }
                        }
                        _dal.SelectItems(objSheetMaster.branch_no,
                                        objSheetMaster.d_branch_no,
                                        objSheetMaster.loginBranchNo,
                                        sheetNo,
                                        itemNos,
                                        objSheetMaster.PriceFormat,
                                        trans);
                        break;
                    // OO and IO use the single-branch selection, which passes only branch_no and
                    // no login branch.
                    case "OO":
                        _dal.SelectItemO(sheetNo, objSheetMaster.branch_no, itemNos, objSheetMaster.PriceFormat, trans);
                        break;
                    case "IO":
                        _dal.SelectItemO(sheetNo, objSheetMaster.branch_no, itemNos, objSheetMaster.PriceFormat, trans);
                        break;
                    default:
                        // Any other code uses the overload driven by branch_flag, and no branch
                        // validation is done for it.
                        _dal.SelectItems(sheetNo, itemNos, trans, objSheetMaster.branch_flag, objSheetMaster.PriceFormat);
                        break;
                }

            }
            catch (Exception ex)
            {
                // Any exception from the DAL rolls back all selections made in this call and is
                // then rethrown.
                trans.Rollback();
                throw ex;
            }

            trans.Commit();
            return true;
        }

        /// <summary>
        /// Copies between two sheet numbers in its own transaction; it either returns true or
        /// throws. ISheetDetail.Update calls the same DAL method with the real sheet number first
        /// and the temp number second.
        /// </summary>
        bool ISheetDetail.InsertTemp(string aSheetNo ,string bSheetNo)
        {
            IDbTransaction trans = DBHelper.BeginSQLTrans();
            try
            {
                _dal.InsertTemp(aSheetNo,bSheetNo,trans);
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            trans.Commit();
            return true;
        }

        /// <summary>
        /// 获取单据列表
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="sheetNoStart"></param>
        /// <param name="sheetNoEnd"></param>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public PagingBase GetItemListOfCross(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            // This and the following report queries pass the paging model, the filter dictionary
            // and, for GetStockSum, the type string to the DAL unchanged.
            return _dal.GetItemListOfCross(pageModel, conditions);
        }

        public DataTable GetSumQtyAmt(Dictionary<string, string> conditions)
        {
            return _dal.GetSumQtyAmt(conditions);
        }

        /// <summary>
        /// 进销存明细表
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public PagingBase GetStockInOutDetail(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            return _dal.GetStockInOutDetail(pageModel, conditions);
        }

        /// <summary>
        /// 进销存流水帐
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public PagingBase GetStockSum(PagingBase pageModel, Dictionary<string, string> conditions,string type)
        {
            return _dal.GetStockSum(pageModel, conditions,type);
        }


       

        /// <summary>
        /// 修改数量
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <param name="pageData"></param>
        /// <param name="manyRecords"></param>
        /// <param name="alterMessage"></param>
        /// <returns></returns>
        bool ISheetDetail.PageUpdate(string sheetNo, DataTable pageData, out string alterMessage)
        {
            alterMessage = string.Empty;
            // Success means the detail DAL reported more than zero affected rows. A call that
            // changes nothing returns false while alterMessage stays empty.
            return _detailDal.PageUpdate(sheetNo, pageData) > 0;
        }
        
        /// <summary>
        /// 保存前验证
        /// </summary>
        /// <param name="objSheetMaster"></param>
        /// <param name="sheetState"></param>
        /// <param name="alterMessage"></param>
        /// <returns></returns>
        bool ISheetDetail.CheckBeforeUpdate(object objSheetMaster, SheetState sheetState, out string alterMessage)
        {
            #region 单据主表数据验证

            // 'as' yields null for any other type, and the next line would then throw
            // NullReferenceException. trans_no is copied from TransNO first because every code
            // check below reads trans_no.
            t_im_sheet_master model = objSheetMaster as t_im_sheet_master;
            model.sheet_no = model.SheetNo;
            model.trans_no = model.TransNO;
            alterMessage = string.Empty;
            //调拨单
            if (model.trans_no == "IO" || model.trans_no == "AP"
                || model.trans_no == "DI" || model.trans_no == "DO"
                || model.trans_no == "OO")
            {
                // Master-level checks apply only to IO, AP, DI, DO and OO; any other code goes
                // straight to the voucher and detail checks.
                BDBranchInfoBll infoBLL = new BDBranchInfoBll();


                // IO needs two existing stock locations that differ after trimming; for example,
                // branch_no "01 " and d_branch_no "01" are rejected as the same location.
                if (model.trans_no == "IO")
                {
                    if (string.IsNullOrEmpty(model.branch_no))
                    {
                        alterMessage = "调出仓库不能为空，请选择调出仓库！";
                        return false;
                    }
                    if (!infoBLL.StockExist(model.branch_no))
                    {
                        alterMessage = "输入调出仓库不存在,请重新输入！";
                        return false;
                    }
                    if (string.IsNullOrEmpty(model.d_branch_no))
                    {
                        alterMessage = "调入仓库不能为空，请选择调入仓库！";
                        return false;
                    }
                    if (!infoBLL.StockExist(model.d_branch_no))
                    {
                        alterMessage = "输入调入仓库不存在,请重新输入！";
                        return false;
                    }
                    if (model.branch_no.Trim().Equals(model.d_branch_no.Trim()))
                    {
                        alterMessage = "内部调拨业务发生时，出货仓库与入货仓库不能相同！";
                        return false;
                    }
                }
                else if (model.trans_no == "OO")
                {
                    // OO needs only an existing source location; AP, DI and DO do no location
                    // check here.
                    if (string.IsNullOrEmpty(model.branch_no))
                    {
                        alterMessage = "仓库不能为空，请选择仓库！";
                        return false;
                    }
                    if (!infoBLL.StockExist(model.branch_no))
                    {
                        alterMessage = "输入仓库不存在,请重新输入！";
                        return false;
                    }
                }

                // An empty order_man is rejected with a role label chosen by code: applicant for
                // AP, receiver for DI, salesperson for IO and OO, and shipper for anything else.
                if (string.IsNullOrEmpty(model.order_man))
                {
                    if (model.trans_no == "AP" || model.trans_no == "TA")
                    {
                        alterMessage = "申请人不能为空，请选择申请人！";
                    }
                    else if (model.trans_no == "DI")
                    {
                        alterMessage = "收货人不能为空，请选择收货人！";
                    }
                    else if (model.trans_no == "IO"
                             || model.trans_no == "OO"
                             || model.trans_no == "TN")
                    {
                        alterMessage = "业务员不能为空，请选择业务员！";
                    }
                    else
                    {
                        alterMessage = "发货人不能为空，请选择发货人！";
                    }
                    return false;
                }
                SYSOperatorBll syopBLL = new SYSOperatorBll();
                // order_man must also exist as an operator; the message label follows the same
                // code mapping, with DO falling into the shipper case.
                if (!syopBLL.Exists(model.order_man))
                {
                    if (model.trans_no == "AP")
                    {
                        alterMessage = "输入申请人不存在，请选择申请人！";
                    }
                    else if (model.trans_no == "DI")
                    {
                        alterMessage = "输入收货人不存在，请选择收货人！";
                    }
                    else if (model.trans_no == "IO"
                             || model.trans_no == "OO")
                    {
                        alterMessage = "输入业务员不存在，请选择业务员！";
                    }
                    else
                    {
                        alterMessage = "输入发货人不存在，请选择发货人！";
                    }
                    return false;
                }

            }


            #region 单据引用明细 判断是否存在
            // The source-sheet check runs only when voucher_no is non-empty and the code is DI,
            // DO, TN or TC.
            if (!string.IsNullOrEmpty(model.voucher_no))
            {
                if (model.trans_no.Equals("DI")
                    || model.trans_no.Equals("DO")
                    || model.trans_no.Equals("TN")
                    || model.trans_no.Equals("TC"))
                {
                    //验证引用单号是否正确
                    string sheetStatus = "";
                    //单据状态 空：单据不存在  1:作废  2:过账
                    sheetStatus = SheetManageDAL.GetSheetStatus(model.voucher_no.Trim().Length >= 2 ?
                        model.voucher_no.Trim().Substring(0, 2) : model.voucher_no.Trim(), model.voucher_no.Trim()).Trim();

                    //单据不存在
                    if (sheetStatus == "")
                    {
                        // The source sheet's type is taken from the first two characters of the
                        // trimmed voucher number, or from the whole number if it is shorter. For
                        // example, "DO000123" is looked up as type "DO" with the full number. Only
                        // an empty status fails, so any non-empty status passes.
                        alterMessage = "引入源单[" + model.voucher_no.Trim() + "]不存在，请选择正确单号! ";
                        return false;
                    }
                }
            }

            #endregion

            #region 明细数据验证

            //加加存在的货号
            DataTable item_noExist = _dal.DetailItemNoExist(model.TempSheetNo);
            // The first column of each returned row is an item number that the message reports as
            // missing. The numbers are joined with commas, so rows A1 and B2 become "A1,B2".
            if (item_noExist.Rows.Count > 0)
            {
                string lstr_item_no = string.Empty;
                for (int i = 0; i < item_noExist.Rows.Count; i++)
                {
                    lstr_item_no = lstr_item_no + item_noExist.Rows[i][0].ToString().Trim() + ",";
                }
                lstr_item_no = lstr_item_no.TrimEnd(',');
                if (!string.IsNullOrEmpty(lstr_item_no))
                {
                    alterMessage = string.Format("货号[{0}]不存在，请检查输入！", lstr_item_no);
                    return false;
                }
            }
            // At least one temp detail row is required; a DetailExist result of zero or less
            // fails.
            if (_dal.DetailExist(model.TempSheetNo) <= 0)
            {
                alterMessage = "明细数据不能为空，请输入！";
                return false;
            }
            if (sheetState == SheetState.modify)
            {
                //存在该商品
                DataTable retTable = _dal.RealQtyZero(model.TempSheetNo);
                // The zero-quantity check runs only in the modify state; every zero-quantity item
                // is listed in one comma-separated message.
                if (retTable != null && retTable.Rows.Count > 0)
                {
                    StringBuilder builder = new StringBuilder();
                    string itemNos = string.Empty;
                    foreach (DataRow row in retTable.Rows)
                    {
                        builder.AppendFormat("{0},", row["item_no"].ToString().Trim());
                    }
                    itemNos = builder.ToString().TrimEnd(',');

                    alterMessage = string.Format("商品[{0}]数量为零，请输入！", itemNos);
                    return false;
                }
            }

            #endregion

            #region 单据主表数据计算
            //单据审核标志
            if (string.IsNullOrEmpty(model.approve_flag))
            {
                // An empty approval flag defaults to "0"; a flag that is already set is kept.
                model.approve_flag = "0";
            }
            // The amount is recomputed from the temp detail and overwrites whatever the caller
            // set, so after validation the model holds the amount that Update will write.
            model.sheet_amt = _dal.GetSheetAmt(model.TempSheetNo);
            #endregion

            return true;
            #endregion
        }
        /// <summary>
        /// 作废
        /// </summary>
        /// <param name="objSheetMaster"></param>
        /// <returns></returns>
        bool ISheetDetail.ApproveDel(object sheetMaster, out string alterMessage)
        {
            alterMessage = string.Empty;
            t_im_sheet_master model = sheetMaster as t_im_sheet_master;
            model.sheet_no = model.SheetNo;
            model.trans_no = model.TransNO;
            //判断单据明细数量是否为0
            if (_dal.DetailNumExist(model.sheet_no) <= 0)
            {
                // The void is refused when the detail quantity check for the real sheet number
                // (not TempSheetNo) returns zero or less.
                alterMessage = "明细数据数量不能为空，请输入！";
                return false;
            }

            #region 开启事务
            // DeleteInValid runs in its own transaction; a throw rolls it back and propagates,
            // otherwise the commit is followed by returning true.
            IDbTransaction trans = DBHelper.BeginSQLTrans();
            try
            {
                _dal.DeleteInValid(model.sheet_no, trans);
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            trans.Commit();
            #endregion
            return true;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <returns></returns>
        bool ISheetDetail.Update(object sheetMaster, out string alterMessage)
        {
            alterMessage = string.Empty;
            t_im_sheet_master model = sheetMaster as t_im_sheet_master;
            model.sheet_no = model.SheetNo;
            model.trans_no = model.TransNO;
            #region 开启事务
            // The master update and the copy of temp detail rows share one transaction, so a
            // failure while copying the detail also undoes the master update.
            IDbTransaction trans = DBHelper.BeginSQLTrans();
            try
            {
                //Master
                _dal.Update(model, trans);
                //Detail
                _dal.InsertTemp(model.sheet_no, model.TempSheetNo, trans);
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            trans.Commit();
            #endregion
            return true;
        }
        #endregion


        #region 原因代码

        /// <summary>
        /// 获取盘点原因
        /// </summary>
        /// <returns></returns>
        public PagingBase GetReasonForSheet(PagingBase pageModel)
        {
            return _dal.GetReasonForSheet(pageModel);
        }

        #endregion


        /// <summary>
        /// 更新打印次数
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public int PrintNumInc(string sheetNo, int num = 1)
        {
            // num defaults to 1, so a plain call adds one print; any other value, including zero
            // or a negative one, is passed to the DAL unchanged.
            return _dal.PrintNumInc(sheetNo, num);
        }
       
   }
}
