/*
 * Wholesale business sheets are checked and stored here through WMSheetMasterDal, with
 * WMSheetDetailDal used only for bulk detail page updates. Most public methods pass their
 * arguments straight to the DAL and return its result. The ISheetDetail methods carry the editing
 * workflow. CheckBeforeUpdate validates the master and the working detail rows keyed by
 * TempSheetNo, then fills defaults and the sheet amount on the same model object. Update writes
 * the master and calls InsertTemp inside one transaction. Each multi-step write opens a
 * transaction with DBHelper.BeginSQLTrans, commits on success, and on an exception rolls back and
 * rethrows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 批发业务单表,BLL层
    /// </summary>
    public class WMSheetMasterBll : ICommBll, ISheetDetail
    {

        /// <summary>
        /// Serves the master-table queries and most detail queries for this class; each BLL
        /// instance creates its own DAL object when it is constructed.
        /// </summary>
        private WMSheetMasterDal _dal = new WMSheetMasterDal();
        /// <summary>
        /// In this class it is used only by ISheetDetail.PageUpdate.
        /// </summary>
        private WMSheetDetailDal _detailDal = new WMSheetDetailDal();

        #region 接口方法 ICommBll 成员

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

        /// <summary>
        /// Passes the model straight to the DAL with no validation and no transaction, unlike
        /// ISheetDetail.Update.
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

        public DataTable Select()
        {
            return _dal.Select();
        }

        #endregion ICommBll 成员



        /// <summary>
        /// Fills the model from the first row of getMasterMessage only. When no row is found, it
        /// returns a new model with its default values, and sheet_no is left unset.
        /// </summary>
        public t_wm_sheet_master getMasterModel(string sheetNo)
        {
            t_wm_sheet_master model = new t_wm_sheet_master();
            DataTable dt = new DataTable();
            dt = _dal.getMasterMessage(sheetNo);
            if (dt.Rows.Count > 0)
            {
                model.approve_flag = dt.Rows[0]["APPROVE_FLAG"].ToString().Trim();
                model.order_status= dt.Rows[0]["ORDER_STATUS"].ToString().Trim();
                model.supcust_no = dt.Rows[0]["SUPCUST_NO"].ToString().Trim();
                model.sup_name = dt.Rows[0]["SUP_NAME"].ToString().Trim();
                model.branch_no = dt.Rows[0]["BRANCH_NO"].ToString().Trim();
                model.branch_name = dt.Rows[0]["BRANCH_NAME"].ToString().Trim();
                model.pay_way = dt.Rows[0]["pay_way"].ToString().Trim();
                model.pay_name = dt.Rows[0]["pay_name"].ToString().Trim();
                model.order_man = dt.Rows[0]["ORDER_MAN"].ToString().Trim();
                model.order_man_name = dt.Rows[0]["ORDER_MAN_NAME"].ToString().Trim();
                // VALID_DATE, WORK_DATE and pay_date are parsed only when their text is non-empty,
                // so a DBNull (which ToString turns into "") leaves the model's value as it was.
                // OPER_DATE and paid_amt are parsed without that check, so an empty value there
                // throws FormatException.
                if (!string.IsNullOrEmpty(dt.Rows[0]["VALID_DATE"].ToString()))
                {
                    model.valid_date = DateTime.Parse(dt.Rows[0]["VALID_DATE"].ToString().Trim());
                }
                // Rounds to two places with the default decimal rounding, which rounds a midpoint
                // to the even digit: 12.345 becomes 12.34 and 12.355 becomes 12.36.
                model.paid_amt = Math.Round(decimal.Parse(dt.Rows[0]["paid_amt"].ToString().Trim()), 2);
                model.memo = dt.Rows[0]["memo"].ToString().Trim();
                model.oper_id = dt.Rows[0]["OPER_ID"].ToString().Trim();
                model.oper_name = dt.Rows[0]["OPER_NAME"].ToString().Trim();
                model.oper_date = DateTime.Parse(dt.Rows[0]["OPER_DATE"].ToString().Trim());
                model.confirm_man_name = dt.Rows[0]["CONFIRM_MAN"].ToString().Trim();
                if (!string.IsNullOrEmpty(dt.Rows[0]["WORK_DATE"].ToString().Trim()))
                {
                    model.work_date = DateTime.Parse(dt.Rows[0]["WORK_DATE"].ToString().Trim());
                }
                if (!string.IsNullOrEmpty(dt.Rows[0]["pay_date"].ToString()))
                {
                    model.pay_date = DateTime.Parse(dt.Rows[0]["pay_date"].ToString().Trim());
                }
                model.branch_flag = dt.Rows[0]["BRANCH_FLAG"].ToString().Trim();
                // Both sheet_no and SheetNo get the argument, because CheckBeforeUpdate and Update
                // later copy SheetNo over sheet_no.
                model.sheet_no = sheetNo;
                model.SheetNo = sheetNo;
                model.trans_no = dt.Rows[0]["trans_no"].ToString().Trim();
                model.voucher_no = dt.Rows[0]["voucher_no"].ToString().Trim();
                model.discount = SIString.TryDec(dt.Rows[0]["discount"]);
                model.other1 = dt.Rows[0]["other1"].ToString().Trim();
            }
           
            return model;
        }




        /// <summary>
        /// 获取客户应退余额
        /// </summary>
        /// <param name="SUPCUST_NO"></param>
        /// <param name="SHEET_NO"></param>
        /// <returns></returns>
        public DataTable GetAmt(string SUPCUST_NO, string SHEET_NO)
        {
            return _dal.GetAmt(SUPCUST_NO, SHEET_NO);
        }

        /// <summary>
        /// 单据上次欠款余额
        /// </summary>
        /// <param name="SUPCUST_NO"></param>
        /// <returns></returns>

        public decimal GetPayNextAmt(string SUPCUST_NO)
        {
            return _dal.GetPayNextAmt(SUPCUST_NO);
        }

        public decimal GetSheetAmt(string SHEET_NO)
        {
            return _dal.GetSheetAmt(SHEET_NO);
        }


        /// <summary>
        /// 应付应收款
        /// </summary>
        /// <param name="supCust_no"></param>
        /// <returns></returns>
        public decimal GetShouldAmt(string supCust_no)
        {
            return _dal.GetShouldAmt(supCust_no);
        }

        /// <summary>
        /// 获取明细
        /// </summary>
        /// <param name="strSHEET_NO">单据编号</param>
        /// <param name="stroldSHEET_NO">临时单据编号</param>
        /// <returns></returns>
        public DataTable getItemList(string strSHEET_NO, string stroldSHEET_NO)
        {
            return _dal.getItemList(strSHEET_NO, stroldSHEET_NO);
        }

        /// <summary>
        /// 获取商品信息当不存在时返回null
        /// </summary>
        /// <param name="itemNo"></param>
        /// <returns>返回是否合法状态信息</returns>
        public DataRow GetItemInfo(string itemNo, string transNo, string branch, ref string retMsg)
        {
            // Returns null in these cases: an empty itemNo, an unknown item, a stopped item, a
            // retired item outside "RI", or a bundle item without component detail. In every other
            // case it returns the first row of GetItemInfoByItemNo, or null when that has no rows.
            // An empty itemNo returns before retMsg is touched, so the caller's retMsg value stays
            // as it was.
            if (string.IsNullOrEmpty(itemNo))
                return null;
            itemNo = itemNo.Trim();
            //条码是否定义,不定义/自编码不显示 不允许录
            BDItemBarcodeBll itemBarcode = new BDItemBarcodeBll();
            BDItemInfoBll itemInfo = new BDItemInfoBll();
            //商品已停业则提示
            retMsg = string.Empty;
            if (!itemInfo.Exists(itemNo))
                return null;
            DataTable dt = itemInfo.GetItemStatus(itemNo, branch);
            // The sale and bundle rules apply only when exactly one status row comes back. Zero or
            // several rows go straight to the info lookup.
            if (dt != null && dt.Rows.Count == 1)
            {
                string saleflag = dt.Rows[0]["sale_flag"].ToString().Trim();
                if (saleflag == "1")
                {
                    retMsg = "商品[" + itemNo + "]已停售，禁止发生业务！";
                    return null;
                }
                // A retired item (sale_flag "2") is still allowed when transNo is "RI"; for
                // example "SO" is rejected and "RI" passes. A stopped item (sale_flag "1") is
                // rejected for every transNo.
                if (saleflag == "2" && transNo != "RI")
                {
                    retMsg = "商品[" + itemNo + "]已淘汰，禁止发生业务！";
                    return null;
                }
                BDItemCombsplitBll splitBLL = new BDItemCombsplitBll();
                string flag = dt.Rows[0]["combine_sta"].ToString().Trim();
                // A bundle item (combine_sta "1") is rejected when GetIsKBItemDetail returns "0".
                if (flag == "1")
                {
                    string tmpStr = splitBLL.GetIsKBItemDetail(itemNo);
                    if (tmpStr == "0")
                    {
                        retMsg = "商品[" + itemNo + "]为未定义成分商品的捆绑商品,不能销售！";
                        return null;
                    }
                }
            }
            DataTable result = itemInfo.GetItemInfoByItemNo(itemNo, transNo, branch);
            if (result.Rows.Count > 0)
                return result.Rows[0];
            else
                return null;

        }



        /// <summary>
        /// 销售订单转销售单 剔除不合法信息
        /// </summary>
        /// <param name="strSHEET_NO"></param>
        /// <param name="strVOUCHER_NO"></param>
        /// <param name="branchNo"></param>
        /// <returns>被剔除的货号</returns>
        public string CheckSaleFlag(string strSHEET_NO, string strVOUCHER_NO, string branchNo)
        {
            // Runs only when both sheet numbers are non-empty. The item numbers returned by the
            // DAL are quoted and joined, for example rows A01 and B02 become 'A01','B02', and that
            // list is passed to DeleteCheckSaleFlag for strSHEET_NO. The same list is returned; ""
            // is returned when nothing matched.
            if (strSHEET_NO != "" && strVOUCHER_NO != "")
            {
                string inVali = string.Empty;
                DataTable dt = _dal.CheckSaleFlag(strVOUCHER_NO, branchNo);
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                        inVali = inVali + "'" + SIString.TryStr(row["item_no"]) + "',";

                    // Drops the comma left after the last quoted item.
                    inVali = inVali.TrimEnd(',');
                    _dal.DeleteCheckSaleFlag(strSHEET_NO, inVali);
                }
                return inVali;
            }
            return "";

        }


        /// <summary>
        /// 销售订单转销售单
        /// </summary>
        /// <param name="strSHEET_NO"></param>
        /// <param name="strVOUCHER_NO"></param>
        /// <param name="BranchNo"></param>
        /// <returns></returns>
        public int InsertOrder(string strSHEET_NO, string strVOUCHER_NO, string BranchNo)
        {
            // Returns 0 without calling the DAL when either sheet number is empty; otherwise it
            // returns the DAL result.
            if (strSHEET_NO != "" && strVOUCHER_NO != "")
            {
                return _dal.InsertOrder(strSHEET_NO, strVOUCHER_NO, BranchNo);
            }
            return 0;
        }

        /// <summary>
        /// 销售订单转销售单
        /// </summary>
        /// <param name="strSHEET_NO"></param>
        /// <param name="strVOUCHER_NO"></param>
        /// <returns></returns>
        public int InsertOrder(string strSHEET_NO, string strVOUCHER_NO)
        {
            // Has the same empty-number guard as the overload that takes a branch, but calls the
            // DAL overload without a branch.
            if (strSHEET_NO != "" && strVOUCHER_NO != "")
            {
                return _dal.InsertOrder(strSHEET_NO, strVOUCHER_NO);
            }
            return 0;
        }



        public string GetSumAmt(string sheet_no)
        {
            return _dal.GetSumAmt(sheet_no);
        }

        /// <summary>
        /// 整单折扣
        /// </summary>
        /// <param name="strSHEET_NO"></param>
        /// <param name="TempSheetNo"></param>
        /// <param name="discount"></param>
        /// <returns></returns>
        public bool UpdateItemsSql(string strSHEET_NO, string TempSheetNo, decimal discount)
        {
            // Applies one discount rate to the whole sheet. Both the sheet number and the
            // temporary sheet number are passed, and the DAL decides which rows change.
            return _dal.UpdateItemsSql(strSHEET_NO, TempSheetNo, discount);
        }

        public bool UpdateItemsByMoneys(string strSHEET_NO, string TempSheetNo, decimal money, decimal Amoney)
        {
            return _dal.UpdateItemsSqlByMoney(strSHEET_NO, TempSheetNo, money, Amoney);
        }


        public bool UpdateItemsByMoneys(string strSHEET_NO, string TempSheetNo, DataTable dt)
        {
            // The DAL receives the transaction, so all per-row money updates from dt commit
            // together or none do. The method returns true only after a commit; any exception
            // rolls back and reaches the caller.
            IDbTransaction tran = DBHelper.BeginSQLTrans();

            try
            {
                _dal.UpdateItemsSqlByMoney(strSHEET_NO, TempSheetNo, dt, tran);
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
        /// 插入应收应付款
        /// </summary>
        /// <param name="objModel"></param>
        /// <param name="strORDER_SHEET_NO"></param>
        /// <param name="supcust_no"></param>
        /// <param name="paid_amt"></param>
        /// <param name="cbxTrue"></param>
        /// <returns></returns>
        public bool UpdateRecpay(ICommModel objModel, string strORDER_SHEET_NO, string supcust_no, decimal paid_amt, string cbxTrue)
        {
            return _dal.UpdateRecpaySql(objModel, strORDER_SHEET_NO, supcust_no, paid_amt, cbxTrue);

        }


        /// <summary>
        /// 修改核销金额
        /// </summary>
        /// <param name="sheet_no"></param>
        /// <param name="paid_amt"></param>
        public bool SaveRCAmt(string sheet_no, decimal paid_amt)
        {
            return _dal.SaveRCAmt(sheet_no, paid_amt);
        }

        public int UpdateValidPrice(string strSupcustNo, string strBranchNo, string strSheetNo, decimal num)
        {
            return _dal.UpdateValidPrice(strSupcustNo, strBranchNo, strSheetNo, num);
        }


        /// <summary>
        /// 更新零售价
        /// </summary>
        /// <param name="num"></param>
        /// <param name="strSheetNo"></param>
        /// <returns></returns>
        public int UpdateValidDiscount(decimal num, string strSheetNo)
        {
            return _dal.UpdateValidDiscount(num, strSheetNo);
        }


        #region ISheetDetail 成员

        /// <summary>
        /// 根据单据编号获取明细列表
        /// </summary>
        /// <param name="sheeNo"></param>
        /// <param name="pageModel"></param>
        /// <returns></returns>
        object ISheetDetail.GetItemList(string sheeNo, object pageModel)
        {
            // pageModel is cast with as, so an argument that is not a PagingBase reaches the DAL
            // as null.
            return _dal.GetItemListOfStandard(sheeNo, pageModel as PagingBase);
        }

        /// <summary>
        /// 根据单据编号获取明细列表,包括采购订单
        /// </summary>
        /// <param name="sheetMaster"></param>
        /// <param name="pageModel"></param>
        /// <returns></returns>
        public object GetItemListSO(object sheetMaster, object pageModel)
        {
            // Chooses the detail source by approve_flag. "1" reads the approved sheet by sheet_no.
            // "0" reads the working rows through the TM query, falling back to sheet_no when
            // TempSheetNo is blank; for example, TempSheetNo "" with sheet_no "SS001" reads
            // "SS001". Any other flag uses TempSheetNo with no fallback: the standard query when
            // branch_no is empty, otherwise the TM query.
            t_wm_sheet_master sheetModel = (t_wm_sheet_master)sheetMaster;
            string tempSheetNo = string.Empty;
            string branchNo = "";
            if (sheetModel.approve_flag == "1")
            {
                tempSheetNo = sheetModel.sheet_no;
                return _dal.GetItemListOfStandard(tempSheetNo, pageModel as PagingBase);

            }
            else if (sheetModel.approve_flag == "0")
            {
                tempSheetNo = sheetModel.TempSheetNo;
                branchNo = sheetModel.branch_no;
                // TempSheetNo must not be null here, since Trim is called on it.
                if (tempSheetNo.Trim() == "")
                    tempSheetNo = sheetModel.sheet_no;

                return _dal.GetItemListOfStandardTM(tempSheetNo,sheetModel.sheet_no, branchNo, pageModel as PagingBase);
            }
            else
            {
                tempSheetNo = sheetModel.TempSheetNo;
                branchNo = sheetModel.branch_no;
                if (string.IsNullOrEmpty(branchNo))
                    return _dal.GetItemListOfStandard(tempSheetNo, pageModel as PagingBase);
                else
                    return _dal.GetItemListOfStandardTM(tempSheetNo, sheetModel.sheet_no, branchNo, pageModel as PagingBase);
                 
            }


        }

        /// <summary>
        /// 商品选择
        /// </summary>
        /// <param name="sheetMaster"></param>
        /// <param name="sheetNo"></param>
        /// <param name="itemNos"></param>
        /// <param name="listBarcode">手工输入的条码</param> 
        /// <param name="alterMessage"></param>
        /// <returns></returns>
        bool ISheetDetail.SelectItems(object sheetMaster, string sheetNo, List<string> itemNos, object listBarcode, out string alterMessage)
        {
            alterMessage = string.Empty;
            // The transaction is opened before the customer check, so the early return false
            // rolls it back first.
            IDbTransaction tran = DBHelper.BeginSQLTrans();
            try
            {
                t_wm_sheet_master model = (t_wm_sheet_master)sheetMaster;
                if (string.IsNullOrEmpty(model.supcust_no))
                {
                    alterMessage = "没有选择客户!";
                    tran.Rollback();
                    return false;
                }
                //批发销售单明细增加商品
                _dal.SelectItems(model,sheetNo, itemNos, model.PriceFormat, tran);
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
        /// 批发销售单明细修改明细
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <param name="pageData"></param>
        /// <param name="alterMessage"></param>
        /// <returns></returns>
        bool ISheetDetail.PageUpdate( string sheetNo, DataTable pageData, out string alterMessage)
        {
            alterMessage = string.Empty;
            // Returns true when the DAL reports at least one affected row. Zero rows gives false
            // with an empty message.
            return _detailDal.PageUpdate(sheetNo, pageData)>0;
        }

        /// <summary>
        /// 校验库存等业务上的规则
        /// </summary>
        /// <param name="objSheetMaster"></param>
        /// <param name="sheetState"></param>
        /// <param name="alterMessage"></param>
        /// <returns></returns>
        bool ISheetDetail.CheckBeforeUpdate(object objSheetMaster, SheetState sheetState, out string alterMessage)
        {
            // Checks run in a fixed order and the first failure returns false with its message.
            // Only when every check passes does the method write defaults, oper_date and sheet_amt
            // into the model. An argument that is not a t_wm_sheet_master becomes null and throws
            // NullReferenceException on the next line.
            t_wm_sheet_master sheetMaster = objSheetMaster as t_wm_sheet_master;
            alterMessage = string.Empty;
            // Copies SheetNo and TransNO into the fields that the later checks and ExistsOtherBill
            // read.
            sheetMaster.sheet_no = sheetMaster.SheetNo;
            sheetMaster.trans_no = sheetMaster.TransNO;

            #region 主表信息校验
            //客户代码
            if (string.IsNullOrEmpty(sheetMaster.supcust_no))
            {
                alterMessage = "客户不为空，请输入！";
                return false;
            }
            //检查是否存在
            BDSupcustInfoBll supcust = new BDSupcustInfoBll();
            // The customer must exist with type "C"; the code is trimmed before the lookup.
            if (!supcust.Exists(sheetMaster.supcust_no.Trim(), "C"))
            {
                alterMessage = "输入客户不存在,请重新输入！";
                return false;
            }

            //仓库代码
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

            //操作员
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


            //有效日期为空当前日期
            if (sheetMaster.trans_no == "SS")
            {
                if (sheetMaster.valid_date == null)
                {
                    alterMessage = "有效期限不为空，请输入！";
                    return false;
                }
                //有效日期输入不合法当前日期
                if (sheetMaster.valid_date < DateTime.Today)
                {
                    alterMessage = "有效期限必须为今天或今天之后，请重新输入！";
                    return false;
                }
            }
            else
            {
                if (sheetMaster.pay_date == null)
                {
                    alterMessage = "付款期限不为空，请输入！";
                    return false;
                }
                //有效日期输入不合法当前日期
                if (sheetMaster.pay_date < DateTime.Today)
                {
                    alterMessage = "付款期限必须为今天或今天之后，请重新输入！";
                    return false;
                }
            }
            #endregion
            #region  明细信息
            //明细是否存在记录
            if (_dal.DetailExist(sheetMaster.TempSheetNo) <= 0)
            {
                alterMessage = "明细数据不能为空，请输入！";
                return false;
            }

            //明细中货号是否存在
            DataTable dtItem = _dal.DetailItemNoExist(sheetMaster.TempSheetNo);
            // Column 0 holds the unknown item numbers, joined with commas; for example A01 and B02
            // give "货号[A01,B02]不存在".
            if (dtItem.Rows.Count > 0)
            {
                string strItem = string.Empty;
                for (int i = 0; i < dtItem.Rows.Count; i++)
                {
                    strItem = strItem + dtItem.Rows[i][0].ToString() + ",";
                }
                strItem = strItem.TrimEnd(',');
                if (!string.IsNullOrEmpty(strItem))
                {
                    alterMessage = string.Format("货号[{0}]不存在，请检查输入！", strItem);
                    return false;
                }
            }

            //实发数量全部为零的不可以生成
            if (sheetState == SheetState.Invoked)
            {
                DataTable validatDT = _dal.RealQtyZero(sheetMaster.TempSheetNo);
                if (validatDT.Rows.Count > 0)
                {
                    string strValidata = string.Empty;
                    foreach (DataRow validatRow in validatDT.Rows)
                    {
                        //实发数量为0
                        if (SIString.TryInt(validatRow["send_qty"]) <= 0)
                        {
                            strValidata += validatRow["item_no"].ToString().Trim() + ",";
                        }
                    }
                    if (!string.IsNullOrEmpty(strValidata))
                    {
                        strValidata = strValidata.Substring(0, strValidata.Length - 1);
                        alterMessage = "商品[" + strValidata + "]数量为零，请输入！";
                        return false;
                    }
                }
            }
            #endregion
            #region 业务数据
            //判断订单是否已引用
            if (sheetMaster.trans_no == "SO" || sheetMaster.trans_no == "RI" )
            {
                if (!string.IsNullOrEmpty(sheetMaster.voucher_no) && sheetMaster.voucher_no.Trim() != "")
                {
                    string sheetStatus = "";
                    sheetStatus = SheetManageDAL.GetSheetStatus(sheetMaster.voucher_no.Trim().Length >= 2 ? sheetMaster.voucher_no.Trim().Substring(0, 2) : sheetMaster.voucher_no.Trim()
                                                                  , sheetMaster.voucher_no.Trim()).Trim();
                    if (sheetStatus == "")
                    {
                        alterMessage = "引入源单[" + sheetMaster.voucher_no.Trim() + "]不存在，请选择正确单号! ";
                        return false;
                    }

                    string otherSheetNo = string.Empty;
                    // The current sheet_no is excluded, so a sheet that already references this
                    // voucher does not block its own save.
                    if (ExistsOtherBill(sheetMaster.sheet_no, sheetMaster.trans_no, sheetMaster.voucher_no.Trim(), out otherSheetNo))
                    {
                        if (sheetMaster.trans_no.Trim() == "SO")
                        {
                            // The doubled backslashes put the literal characters \r\n into the
                            // message, not a line break.
                            alterMessage = "批发订单[" + sheetMaster.voucher_no.Trim() + "]已被其他批发销售单[" + otherSheetNo + "]引入，" + "\\r\\n" + "请先审核该单据！";
                            
                        }
                        else
                        {
                            alterMessage = "批发销售单[" + sheetMaster.voucher_no.Trim() + "]已被其他批发退货单[" + otherSheetNo + "]引入，" + "\\r\\n" + "请先审核该单据！";
                           
                        }
                        return false;
                    }

                }
            }
            #endregion

            //显示明细是否合规
            string errMsg = _dal.CheckDetailDataValid(sheetMaster.TempSheetNo, sheetMaster.trans_no);
            if (!string.IsNullOrEmpty(errMsg))
            {
                alterMessage =  errMsg;
                return false;
            }
            
            //付款金额
            if (sheetMaster.paid_amt == null)
                sheetMaster.paid_amt = 0;
            //订单状态为空默认是无
            if (string.IsNullOrEmpty(sheetMaster.order_status))
                sheetMaster.order_status = "0";
            //审批状态
            if (string.IsNullOrEmpty(sheetMaster.approve_flag))
                sheetMaster.approve_flag = "0";
            if (string.IsNullOrEmpty(sheetMaster.approve_flag))
                sheetMaster.approve_flag = "0";

            // oper_date is stamped on every successful check, and sheet_amt is recalculated from
            // the working rows under TempSheetNo.
            sheetMaster.oper_date = DateTime.Now;

            //设置单据金额
            sheetMaster.sheet_amt = _dal.GetSheetAmt(sheetMaster.TempSheetNo);
            return true;

        }

        //检查其它单据是否已引入该单
        //sheetNo用于修改单时，排除本身的检查
        private bool ExistsOtherBill(string sheetNo,string transNo,string voucherNo,out string otherSheetNo)
        {
            // Returns true when the DAL gives a non-blank sheet number; an empty or
            // whitespace-only result counts as no other sheet.
            otherSheetNo = "";
            otherSheetNo = _dal.GetOtherSheetNo(sheetNo, transNo, voucherNo);

            if (!string.IsNullOrEmpty(otherSheetNo) && otherSheetNo.Trim() != "")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// sheet_no and trans_no are set from SheetNo and TransNO before writing. The master update
        /// and InsertTemp share one transaction, so a failure in either rolls both back.
        /// </summary>
        bool ISheetDetail.Update(object sheetMaster, out string alterMessage)
        {
            alterMessage = string.Empty;
            t_wm_sheet_master model =sheetMaster as t_wm_sheet_master;
            model.sheet_no = model.SheetNo;
            model.trans_no = model.TransNO;
            IDbTransaction tran = DBHelper.BeginSQLTrans();

            try
            {
                _dal.Update(model, tran);

                _dal.InsertTemp(model.sheet_no, model.TempSheetNo, tran);
                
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
        /// 批发单据作废准备
        /// </summary>
        /// <param name="sheetMaster"></param>
        /// <param name="alterMessage"></param>
        /// <returns></returns>
        bool ISheetDetail.ApproveDel(object sheetMaster, out string alterMessage)
        {
            // Reads the detail count by sheet_no before any transaction is opened, so the failure
            // path leaves nothing to roll back. DeleteInValid then runs in its own transaction.
            alterMessage = string.Empty;
            t_wm_sheet_master model = sheetMaster as t_wm_sheet_master;
            model.sheet_no = model.SheetNo;
            model.trans_no = model.TransNO;
          
            if (_dal.DetailNumExist(model.sheet_no) <= 0)
            {
                alterMessage = "明细数据数量不能为空，请输入！";
                return false;
            }
            IDbTransaction tran = DBHelper.BeginSQLTrans();
            try
            {
                //删除作废数据
                _dal.DeleteInValid(model.sheet_no,  tran);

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
        /// 将单据信息插入temp表
        /// </summary>
        /// <param name="aSheetNo"></param>
        /// <param name="bSheetNo"></param>
        /// <returns></returns>
        bool ISheetDetail.InsertTemp(string aSheetNo, string bSheetNo)
        {
            // Opens its own transaction, so this call commits on its own rather than as part of
            // Update.
            IDbTransaction tran =  DBHelper.BeginSQLTrans();
            try
            {
                _dal.InsertTemp(aSheetNo, bSheetNo, tran);
                
                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
            return true;
        }

        #endregion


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

        /// <summary>
        /// 打印次数自动加1
        /// </summary>
        /// <param name="sheetNo">单据单号</param>
        /// <param name="num">不默认为1,大于0可以加任意值</param>
        /// <returns>影响行数</returns>
        public int PrintNumInc(string sheetNo, int num = 1)
        {
            // num defaults to 1 and is passed to the DAL unchanged; the result is the affected row
            // count.
            return _dal.PrintNumInc(sheetNo, num);
        }

        #endregion
    }
}
