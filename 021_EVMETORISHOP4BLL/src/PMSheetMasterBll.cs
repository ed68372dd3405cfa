/*
 * Purchase sheet headers are handled here, and almost every call is forwarded to one of two
 * data-access objects: _dal for header, validation and order-generation queries, and _detailDal
 * for saving a page of detail rows. GetMasterModel turns one header row into a t_pm_sheet_master
 * model. GetItemInfo screens an item by sale status and stock management before it is added to a
 * sheet. The ISheetDetail members drive the entry screen: SelectItems adds items, and
 * CheckBeforeUpdate validates the header and the temporary detail rows stored under TempSheetNo.
 * Update then writes the header and calls InsertTemp with the sheet number and TempSheetNo inside
 * one transaction. Failed checks are reported as a false result with a user-facing message in
 * alterMessage, while database errors surface as exceptions.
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
    /// Implements ICommBll for plain record access and ISheetDetail for the sheet entry screen.
    /// Several ISheetDetail members are implemented explicitly, so callers can reach them only
    /// through an ISheetDetail reference.
    /// </summary>
    public class PMSheetMasterBll : ICommBll, ISheetDetail
    {
        /// <summary>
        /// Each BLL instance owns its own DAL instance. It serves the header lookups, the
        /// validation queries and the automatic order generation.
        /// </summary>
        PMSheetMasterDal _dal = new PMSheetMasterDal();
        /// <summary>
        /// Only PageUpdate uses this DAL.
        /// </summary>
        PMSheetDetailDal _detailDal = new PMSheetDetailDal();

        //以下为查询界面用到的方法
        #region  查询界面

        public bool Exists(string sheet_no)
        {
            return _dal.Exists(sheet_no);
        }
        /// <summary>
        /// PFExists and ZOExists check the same sheet number through separate DAL lookups; which
        /// records each one reads is decided in the DAL.
        /// </summary>
        public bool PFExists(string sheet_no)
        {
            return _dal.PFExists(sheet_no);
        }

        public bool ZOExists(string sheet_no)
        {
            return _dal.ZOExists(sheet_no);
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
        #endregion

        //以下为单据录入界面用到的方法
        #region 单据录入
        /// <summary>
        /// 得到单据头信息
        /// </summary>
        public t_pm_sheet_master GetMasterModel(string sheetNo)
        {
            // When no row is found, an empty model is returned rather than null, and its sheet_no
            // stays unset, so callers can tell a missing sheet by that field.
            t_pm_sheet_master model = new t_pm_sheet_master();
            // The new DataTable is replaced at once by the DAL result; the result must not be
            // null, because Rows is read straight away.
            DataTable dt = new DataTable();
            dt = _dal.GetMasterMessage(sheetNo);
            if (dt.Rows.Count > 0)
            {
                model.approve_flag = dt.Rows[0]["APPROVE_FLAG"].ToString().Trim();
                model.order_status = dt.Rows[0]["ORDER_STATUS"].ToString().Trim();
                model.supcust_no = dt.Rows[0]["SUPCUST_NO"].ToString().Trim();
                model.sup_name = dt.Rows[0]["SUP_NAME"].ToString().Trim();
                model.branch_no = dt.Rows[0]["BRANCH_NO"].ToString().Trim();
                model.branch_name = dt.Rows[0]["BRANCH_NAME"].ToString().Trim();
                model.d_branch_no = dt.Rows[0]["D_BRANCH_NO"].ToString().Trim();
                model.d_branch_name = dt.Rows[0]["D_BRANCH_NAME"].ToString().Trim();
                model.order_man = dt.Rows[0]["ORDER_MAN"].ToString().Trim();
                model.order_man_name = dt.Rows[0]["ORDER_MAN_NAME"].ToString().Trim();
                // Optional dates are parsed only when the column text is non-empty. A database
                // null gives an empty string from ToString, so a null VALID_DATE leaves valid_date
                // unset instead of failing in DateTime.Parse.
                if (!string.IsNullOrEmpty(dt.Rows[0]["VALID_DATE"].ToString()))
                {
                    model.valid_date = DateTime.Parse(dt.Rows[0]["VALID_DATE"].ToString().Trim());
                }
                if (!string.IsNullOrEmpty(dt.Rows[0]["PAY_DATE"].ToString()))
                {
                    model.pay_date = DateTime.Parse(dt.Rows[0]["PAY_DATE"].ToString().Trim());
                }
                // ORDER_AMT must hold a parseable number. It is rounded to two places with the
                // default midpoint-to-even rule, so 12.345 becomes 12.34 and 12.355 becomes 12.36.
                model.order_amt = Math.Round(decimal.Parse(dt.Rows[0]["ORDER_AMT"].ToString().Trim()), 2);
                model.memo = dt.Rows[0]["MEMO"].ToString().Trim();
                model.oper_id = dt.Rows[0]["OPER_ID"].ToString().Trim();
                model.oper_name = dt.Rows[0]["OPER_NAME"].ToString().Trim();
                // OPER_DATE is parsed without an emptiness check, so the row must carry a
                // parseable operation date.
                model.oper_date = DateTime.Parse(dt.Rows[0]["OPER_DATE"].ToString().Trim());
                // The CONFIRM_MAN column is stored in confirm_man_name.
                model.confirm_man_name = dt.Rows[0]["CONFIRM_MAN"].ToString().Trim();
                if (!string.IsNullOrEmpty(dt.Rows[0]["WORK_DATE"].ToString().Trim()))
                {
                    model.work_date = DateTime.Parse(dt.Rows[0]["WORK_DATE"].ToString().Trim());
                }
                model.branch_flag = dt.Rows[0]["BRANCH_FLAG"].ToString().Trim();
                // Both sheet_no and SheetNo are filled from the argument. Update and ApproveDel
                // copy SheetNo back into sheet_no before they write, so the two fields stay equal.
                model.sheet_no = sheetNo;
                model.SheetNo = sheetNo;
                model.trans_no = dt.Rows[0]["trans_no"].ToString().Trim();
                model.sale_way = dt.Rows[0]["sale_way"].ToString().Trim();
                model.voucher_no = dt.Rows[0]["voucher_no"].ToString().Trim();
            }
            return model;
        }

        /// <summary>
        /// 初始化获取商品数据
        /// </summary>
        /// <param name="itemNo">商品编码或商品助记码</param>
        /// <returns>如果找到则返回一条商品记录,否则返回NULL</returns>
        public DataRow GetItemInfo(string itemNo, string transNo, string branch, ref string retMsg)
        {
            // A blank code returns null before retMsg is reset, so the caller's previous message
            // is left as it was.
            if (string.IsNullOrEmpty(itemNo))
            {
                return null;
            }
            itemNo = itemNo.Trim();
            BDItemBarcodeBll barBll = new BDItemBarcodeBll();
            BDItemInfoBll infoBll = new BDItemInfoBll();
            retMsg = string.Empty;
            // An unknown item returns null with an empty retMsg. This is how a caller tells a
            // missing item from a blocked one, which always comes with a message.
            if (!infoBll.Exists(itemNo))
            {
                return null;
            }
            //首先判定该商品的销售状态
            DataTable dt = infoBll.GetItemStatus(itemNo, branch);
            string combine_sta = "";
            // The status checks run only when exactly one status row comes back. With zero or
            // several rows they are skipped, and combine_sta stays empty.
            if (dt != null && dt.Rows.Count == 1)
            {
                //淘汰的商品只允许退货业务，停购的商品只允许调拨业务
                string saleflag = dt.Rows[0]["sale_flag"].ToString().Trim();
                // An item with sale_flag "2" passes only on RO sheets, and one with "3" passes
                // only on DY sheets. For example, flag "3" with transNo "PO" returns null along
                // with the stop message.
                if (saleflag == "2" && transNo != "RO")
                {
                    retMsg = "商品[" + itemNo + "]已淘汰，禁止发生业务！";
                    return null;
                }
                else if (saleflag == "3" && transNo != "DY")
                {
                    retMsg = "商品[" + itemNo + "]已停购，禁止发生业务！";
                    return null;
                }
                combine_sta = dt.Rows[0]["combine_sta"].ToString().Trim();
            }
            // An item whose stock is not managed is rejected unless combine_sta is "1". When no
            // status row was read, combine_sta is empty, so the stock check alone decides.
            if (!infoBll.GetItemStock(itemNo) && combine_sta != "1")
            {
                retMsg = "商品[" + itemNo + "]不管理库存，不能做入库操作，可以到商品档案中设置！";
                return null;
            }
            //得到要插入的商品信息
            DataTable indt = infoBll.GetItemInfoByItemNo(itemNo, transNo, branch);
            // Only the first matching row is returned; any further rows are ignored.
            if (indt.Rows.Count > 0)
            {
                return indt.Rows[0];
            }
            return null;
        }

        /// <summary>
        /// 自动生成订货单的时候，销售低于最低售价的情况下，发劵状态设为否
        /// </summary>
        public string CheckSaleFlag(string strSHEET_NO, string strVOUCHER_NO, string branchNo)
        {
            string item_nos = string.Empty;
            // Either number being empty skips all work and returns an empty string.
            if (strSHEET_NO != "" && strVOUCHER_NO != "")
            {
                //取得发劵状态为否的商品编码
                DataTable dt = _dal.CheckSaleFlag(strVOUCHER_NO, branchNo);
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // The item numbers are built into a quoted, comma-separated list. For
                        // example, items A1 and B2 give 'A1',B2' before trimming and 'A1','B2'
                        // after the trailing comma is removed.
                        item_nos += "'" + dr["item_no"].TryStr() + "',";
                    }
                    item_nos = item_nos.TrimEnd(',');//去掉右边","
                    // The same list passed to DeleteCheckSaleFlag is returned to the caller, so
                    // the caller learns which item numbers were sent. When no rows are found,
                    // nothing is deleted and an empty string is returned.
                    _dal.DeleteCheckSaleFlag(strSHEET_NO, item_nos);
                }
                return item_nos;
            }
            return "";
        }


        /// <summary>
        /// 插入采购订单
        /// </summary>
        public int InsertOrder(string strSHEET_NO, string strVOUCHER_NO)
        {
            // This uses the same guard as CheckSaleFlag: an empty sheet or voucher number returns
            // 0 without calling the DAL.
            if (strSHEET_NO != "" && strVOUCHER_NO != "")
            {
                return _dal.InsertOrder(strSHEET_NO, strVOUCHER_NO);
            }
            return 0;
        }
        /// <summary>
        /// 取出单据的总金额
        /// </summary>
        public decimal GetSheetAmt(string SHEET_NO)
        {
            return _dal.GetSheetAmt(SHEET_NO);
        }


        #region 审核成功后的一系列动作
        /// <summary>
        /// 更新付款表
        /// </summary>
        public bool UpdateRecpay(ICommModel objModel, string strORDER_SHEET_NO, string supcust_no, decimal paid_amt, string cbxTrue)
        {
            // Every argument, including the cbxTrue text, is passed to the DAL unchanged, and the
            // DAL's result is returned as is.
            return _dal.UpdateRecpaySql(objModel, strORDER_SHEET_NO, supcust_no, paid_amt, cbxTrue);
        }
        #endregion

        #endregion

        #region  ISheetDetail接口实现信息

        /// <summary>
        /// This interface form passes null for both branches. The public three-argument overload
        /// below passes the master's branch_no and d_branch_no instead.
        /// </summary>
        object ISheetDetail.GetItemList(string sheeNo, object pageModel)
        {
            return _dal.GetItemListOfStandard(sheeNo, pageModel as PagingBase, null, null);
        }

        /// <summary>
        /// 获得的是调入方的价格
        /// </summary>
        public object GetItemList(string sheetNo, object sheetMaster, object pageModel)
        {
            // The direct cast throws InvalidCastException if sheetMaster is not a
            // t_pm_sheet_master.
            t_pm_sheet_master master = (t_pm_sheet_master)sheetMaster;
            string branch_no = master.branch_no;
            string d_branch_no = master.d_branch_no;

            return _dal.GetItemListOfStandard(sheetNo, pageModel as PagingBase, branch_no, d_branch_no);
        }

        /// <summary>
        /// The path is chosen by TransNO. DY sheets need both branches. Every other type needs an
        /// existing supplier of kind "S" whose sale way matches each selected item. alterMessage is
        /// set only on the false paths.
        /// </summary>
        bool ISheetDetail.SelectItems(object sheetMaster, string sheetNo, List<string> itemNos, object otherParm,out string alterMessage)
        {
            alterMessage = string.Empty;
            t_pm_sheet_master master = (t_pm_sheet_master)sheetMaster;
            switch (master.TransNO)
            {
                case "DY":
                    // The outgoing branch is checked before the receiving one, so when both are
                    // missing the user sees the outgoing-branch message first.
                    if (string.IsNullOrEmpty(master.d_branch_no))
                    {
                        alterMessage = "请选择调出分店或仓库!";
                        return false;
                    }

                    if (string.IsNullOrEmpty(master.branch_no))
                    {
                        alterMessage = "请选择调入分店或仓库!";
                        return false;
                    }
                    // For DY, the DAL receives the outgoing branch, the receiving branch and the
                    // login branch, in that order.
                    _dal.SelectItems(master.d_branch_no, master.branch_no, master.loginBranchNo, sheetNo, itemNos, master.PriceFormat, null);
                    break;
                default:
                    if (string.IsNullOrEmpty(master.supcust_no))
                    {
                        alterMessage = "没有选择供应商！";
                        return false;
                    }
                    BDSupcustInfoBll supInfoBll = new BDSupcustInfoBll();
                    // The existence lookup uses kind "S", the same kind CheckBeforeUpdate uses.
                    if (!supInfoBll.Exists(master.supcust_no.Trim(), "S"))
                    {
                        alterMessage = "输入供应商不存在,请重新输入！";
                        return false;
                    }

                    string errItem_no = "";
                    BDSupcustInfoBll s_infobll = new BDSupcustInfoBll();
                    BDItemInfoBll iteminfobll = new BDItemInfoBll();
                    // Each entry may carry extra text after '&'; only the part before the first
                    // '&' is treated as the item number. For example, "1001&5" checks item 1001,
                    // and blank entries are skipped.
                    foreach (string item_no in itemNos)
                    {
                        if (!string.IsNullOrEmpty(item_no))
                        {
                            //判断商品与供应商经营方式
                            if (!iteminfobll.GetItemSupFlag(item_no.Split(new char[] { '&' })[0], s_infobll.GetSupSaleWay(master.supcust_no)))
                            {
                                // Every mismatching item is collected, not just the first. For
                                // example, 1001 and 1002 give "1001,1002" in one message, and
                                // nothing is passed to the DAL while any mismatch remains.
                                if (errItem_no.Trim() == "")
                                {
                                    errItem_no += item_no.Split(new char[] { '&' })[0];
                                }
                                else
                                {
                                    errItem_no = errItem_no + "," + item_no.Split(new char[] { '&' })[0];
                                }

                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(errItem_no))
                    {
                        alterMessage = "商品[" + errItem_no + "]的经营方式与供应商经营方式不一致，请重新输入！";
                        return false;
                    }
                    // The non-DY overload takes the supplier in place of the outgoing branch and
                    // takes no login branch.
                    _dal.SelectItems(master.supcust_no, master.branch_no, sheetNo, itemNos, master.PriceFormat, null);
                    break;
            }
            return true;
        }

        bool ISheetDetail.PageUpdate(string sheetNo, DataTable pageData,out string alterMessage)
        {
            alterMessage = string.Empty;
            // Success means at least one row was affected, so a save that changes nothing is
            // reported as false. alterMessage is always left empty.
            return _detailDal.PageUpdate(sheetNo, pageData) > 0;
        }

        //更新之前
        bool ISheetDetail.CheckBeforeUpdate(object objSheetMaster, SheetState sheetState, out string alterMessage)
        {
            // The checks run in a fixed order and stop at the first failure: supplier, then the
            // type-specific header fields, then the detail rows under TempSheetNo, then quantities
            // on audit. Defaults and sheet_amt are written only after every check has passed, so a
            // false result leaves the model untouched.
            t_pm_sheet_master masterModel = objSheetMaster as t_pm_sheet_master;
            alterMessage = string.Empty;
            
            #region 验证表头信息

            //判断供应商存在与否
            if (masterModel.trans_no.Trim() != "DY" && masterModel.trans_no.Trim() != "TY")
            {
                // Sheets other than DY and TY must name a supplier that exists with kind "S".
                // trans_no must be non-null here, because it is trimmed without a check.
                if (string.IsNullOrEmpty(masterModel.supcust_no))
                {
                    alterMessage = "供应商不能为空，请输入！";
                    return false;
                }
                BDSupcustInfoBll s_infobll = new BDSupcustInfoBll();
                if (!s_infobll.Exists(masterModel.supcust_no.Trim(), "S"))
                {
                    alterMessage = "输入供应商不存在,请重新输入！";
                    return false;
                }
            }
            // PO sheets need an unfrozen supplier, an existing stock location, an existing buyer
            // if one is given, and a valid_date of today or later.
            if (masterModel.trans_no.Trim() == "PO")
            {
                BDSupcustItemBll supcustItembll = new BDSupcustItemBll();
                string orderflag = supcustItembll.selSupOrderFlag(masterModel.supcust_no.Trim(), "S");
                // Any order flag other than "0", including an empty result, is treated as frozen.
                if (orderflag != "0")
                {
                    alterMessage = "该供应商业务已冻结，请重新选择供应商！";
                    return false;
                }
                if (string.IsNullOrEmpty(masterModel.branch_no))
                {
                    alterMessage = "仓库不能为空，请输入！";
                    return false;
                }
                BDBranchInfoBll b_infobll = new BDBranchInfoBll();
                if (!b_infobll.StockExist(masterModel.branch_no))
                {
                    alterMessage = "输入仓库不存在,请重新输入！";
                    return false;
                }
                // An empty buyer is allowed; only a non-empty one is looked up. order_man must be
                // non-null, because it is trimmed first.
                if (masterModel.order_man.Trim() != "")
                {
                    SYSOperatorBll opebll = new SYSOperatorBll();
                    if (!opebll.Exists(masterModel.order_man))
                    {
                        alterMessage = "输入采购员不存在,请重新输入！";
                        return false;
                    }
                }
                if (masterModel.valid_date == null)
                {
                    alterMessage = "交货期限不能为空，请输入！";
                    return false;
                }
                // The date is compared with DateTime.Today at midnight, so any time today passes
                // while yesterday fails.
                if (masterModel.valid_date < DateTime.Today)
                {
                    alterMessage = "交货期限必须为今天或今天之后，请重新输入！";
                    return false;
                }
            }
            else if (masterModel.trans_no.Trim() == "PI" || masterModel.trans_no.Trim() == "RO")
            {
                // PI and RO sheets repeat the supplier-freeze, buyer and warehouse checks. They
                // check pay_date instead of valid_date, and they may also validate a linked source
                // sheet in voucher_no.
                BDSupcustItemBll supcustItembll = new BDSupcustItemBll();
                string orderflag = supcustItembll.selSupOrderFlag(masterModel.supcust_no.Trim(), "S");
                if (orderflag != "0")
                {
                    alterMessage = "该供应商业务已冻结，请重新选择供应商！";
                    return false;
                }
                if (masterModel.order_man.Trim() != "")
                {
                    SYSOperatorBll opebll = new SYSOperatorBll();
                    if (!opebll.Exists(masterModel.order_man))
                    {
                        alterMessage = "输入采购员不存在,请重新输入！";
                        return false;
                    }
                }
                if (string.IsNullOrEmpty(masterModel.branch_no))
                {
                    alterMessage = "仓库不能为空，请输入！";
                    return false;
                }
                BDBranchInfoBll b_infobll = new BDBranchInfoBll();
                if (!b_infobll.StockExist(masterModel.branch_no))
                {
                    alterMessage = "输入仓库不存在,请重新输入！";
                    return false;
                }

                if (masterModel.pay_date == null)
                {
                    alterMessage = "付款期限不能为空，请输入！";
                    return false;
                }
                // As with valid_date, today's date passes and any earlier date fails.
                if (masterModel.pay_date < DateTime.Today)
                {
                    alterMessage = "付款期限必须为今天或今天之后，请重新输入！";
                    return false;
                }
                //如果输入了引入单号，Sheet_Manage表里面取得他的单据类型，判断引入单号的正确性
                //如果采购订单已被其他采购入库单引入，则不能保存
                //如果采购入库单已被其他采购退货单引入，则不能保存
                if (!string.IsNullOrEmpty(masterModel.voucher_no) && masterModel.voucher_no.Trim() != "")
                {
                    string sheetType = "";
                    // The source type prefix is the voucher's first two characters, or the whole
                    // voucher when it is shorter. For example, "PO0001" looks up prefix "PO" with
                    // the full number. A blank status means the source sheet was not found.
                    sheetType = SheetManageDAL.GetSheetStatus(masterModel.voucher_no.Trim().Length >= 2 ? masterModel.voucher_no.Trim().Substring(0, 2) : masterModel.voucher_no.Trim(), masterModel.voucher_no.Trim()).Trim();
                    if (sheetType == "")
                    {
                        alterMessage = "引入源单[" + masterModel.voucher_no.Trim() + "]不存在，请选择正确单号! ";
                        return false;
                    }

                    string otherSheetNo = string.Empty;
                    //判断是否存在在其他的单据中被引入的情况
                    if (ExistsOtherBill(masterModel.sheet_no, masterModel.trans_no, masterModel.voucher_no.Trim(), out otherSheetNo))
                    {
                        if (masterModel.trans_no.Trim() == "PI")
                        {
                            alterMessage = "采购订单[" + masterModel.voucher_no.Trim() + "]已被其他采购入库单[" + otherSheetNo + "]引入，\\r\\n请先审核该单据！";
                        }
                        else
                        {
                            alterMessage = "采购入库单[" + masterModel.voucher_no.Trim() + "]已被其他采购退货单[" + otherSheetNo + "]引入，\\r\\n请先审核该单据！";
                        }
                        return false;
                    }
                }
            }
            #endregion

            #region 验证明细信息
            //验证是否有商品编码不存在的情况
            DataTable dtNotExistItem = _dal.DetailItemNoExist(masterModel.TempSheetNo);
            // The detail checks read the temporary rows under TempSheetNo, not sheet_no. Every
            // unknown item number is listed; for example, rows X1 and X2 give "X1,X2".
            if (dtNotExistItem.Rows.Count > 0)
            {
                string noExistItem_no = string.Empty;
                for (int i = 0; i < dtNotExistItem.Rows.Count; i++)
                {
                    noExistItem_no += dtNotExistItem.Rows[i][0].ToString() + ",";
                }
                noExistItem_no = noExistItem_no.TrimEnd(',');
                if (!string.IsNullOrEmpty(noExistItem_no))
                {
                    alterMessage = string.Format("货号[{0}]不存在，请检查输入！", noExistItem_no);
                    return false;
                }
            }

            //验证商品是否为空
            if (_dal.DetailExist(masterModel.TempSheetNo) <= 0)
            {
                // A count of zero or less from DetailExist means no temporary detail rows exist.
                alterMessage = "明细数据不能为空，请输入！";
                return false;
            }


            //如果是审核状态，验证数量
            if (sheetState == SheetState.Audit)
            {
                //取得为数量为零的商品
                DataTable dtNumZero = _dal.RealQtyZero(masterModel.TempSheetNo);
                // Quantities are checked only in the Audit state, so an ordinary save may keep
                // rows with zero quantity.
                if (dtNumZero.Rows.Count > 0)
                {
                    string zeroItem_no = string.Empty;
                    foreach (DataRow row in dtNumZero.Rows)
                    {
                        zeroItem_no = zeroItem_no + row["item_no"].ToString().Trim() + ",";
                    }
                    //去掉右边","号
                    zeroItem_no = zeroItem_no.Substring(0, zeroItem_no.Length - 1);
                    // Substring drops the single trailing comma, so "A1,B2," becomes "A1,B2". This
                    // is reached only when at least one row exists, so the string is never empty.
                    alterMessage = "商品[" + zeroItem_no + "]数量为零，请输入！";
                    return false;
                }
            }

            #endregion
            // The defaults are applied only after validation: a missing amount becomes 0, and a
            // missing status or approve flag becomes "0".
            if (masterModel.order_amt == null)
            {
                masterModel.order_amt = 0;
            }
            if (string.IsNullOrEmpty(masterModel.order_status))
            {
                masterModel.order_status = "0";
            }
            if (string.IsNullOrEmpty(masterModel.approve_flag))
            {
                masterModel.approve_flag = "0";
            }
            // sheet_amt is recomputed from the temporary rows, so the header total matches the
            // details about to be saved.
            masterModel.sheet_amt = _dal.GetSheetAmt(masterModel.TempSheetNo);
              
            return true;
        }

        /// <summary>
        /// 获取是否有重复引入的订单或者入库单号
        /// </summary>
        /// <param name="sheetNo">单号</param>
        /// <param name="transNo">单据类型</param>
        /// <param name="voucherNo">引入源单号</param>
        /// <param name="otherSheetNo">如果存在，则返回其他关联的引入单号</param>
        private bool ExistsOtherBill(string sheetNo, string transNo, string voucherNo, out string otherSheetNo)
        {
            otherSheetNo = "";
            // The placeholder assignment is overwritten at once. A result that is null, empty or
            // whitespace-only counts as no other sheet.
            otherSheetNo = _dal.GetOtherSheetNo(sheetNo, transNo, voucherNo);
            if (!string.IsNullOrEmpty(otherSheetNo) && otherSheetNo.Trim() != "")
            {
                return true;
            }
            return false;
        }

        bool ISheetDetail.Update(object sheetMaster, out string alterMessage)
        {
            alterMessage = string.Empty;
            t_pm_sheet_master masterModel = sheetMaster as t_pm_sheet_master;
            // SheetNo and TransNO are copied into sheet_no and trans_no before any write, because
            // the DAL calls below read the latter.
            masterModel.sheet_no = masterModel.SheetNo;
            masterModel.trans_no = masterModel.TransNO;

            //开启事物
            System.Data.IDbTransaction trans = DBHelper.BeginSQLTrans();
            try
            {
                _dal.Update(masterModel, trans);
                _dal.InsertTemp(masterModel.sheet_no, masterModel.TempSheetNo, trans);
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            // The commit is reached only when both steps succeed. The method then always returns
            // true with an empty message.
            trans.Commit();
            return true;

        }

        bool ISheetDetail.ApproveDel(object sheetMaster, out string alterMessage)
        {
            alterMessage = string.Empty;
            t_pm_sheet_master masterModel = sheetMaster as t_pm_sheet_master;
            masterModel.sheet_no = masterModel.SheetNo;
            masterModel.trans_no = masterModel.TransNO;

            // This checks the saved sheet_no rather than TempSheetNo. A count of zero or less
            // stops the method before any transaction is opened.
            if (_dal.DetailNumExist(masterModel.sheet_no) <= 0)
            {
                alterMessage = "明细数据数量不能为空，请输入！";
                return false;
            }
            //开启事物
            IDbTransaction trans = DBHelper.BeginSQLTrans();
            try
            {
                // DeleteInValid is the only step in this transaction. A failure rolls it back and
                // rethrows the exception, and otherwise the method commits and returns true.
                _dal.DeleteInValid(masterModel.sheet_no, trans);
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            trans.Commit();
            return true;
        }

        bool ISheetDetail.InsertTemp(string aSheetNo, string bSheetNo)
        {
            // A null transaction is passed, so this call runs outside any transaction. It always
            // returns true, and failures can reach the caller only as exceptions.
            _dal.InsertTemp(aSheetNo, bSheetNo, null);
            return true;
        }

        #region 物流中心——采购入库单所用到的方法
        /// <summary>
        ///  取得进货单价最近一次的进价
        /// </summary>
        public string GetLastPirce(string itemNo, string branchNo)
        {
            // The price is returned as text from the DAL; callers parse it themselves.
            return _dal.GetLastPirce(itemNo, branchNo);
        }
        /// <summary>
        ///  取得移动平均价格
        /// </summary>
        public string GetAvgCost(string itemNO, string branchNO)
        {
            return _dal.GetAvgCost(itemNO, branchNO);
        }
        /// <summary>
        /// 取各供应商中最低进价
        /// </summary>
        public string GetInPirce(string itemNo)
        {
            return _dal.GetInPirce(itemNo);
        }
        /// <summary>
        /// 取得实报数量库存数量和是否管理库存
        /// </summary>
        public DataTable GetRealQty(string itemNo, string strSheetno)
        {
            // Both the item and the sheet number are forwarded, and the DAL's table is returned
            // unchanged.
            return _dal.GetRealQty(itemNo, strSheetno);
        }

        /// <summary>
        /// 更新有效价格
        /// </summary>
        public int UpdateValidPrice(string strSupcustNo, string strSheetNo, string branchNo)
        {
            // The supplier, sheet and branch are passed straight through, and the DAL's count is
            // returned.
            return _dal.UpdateValidPrice(strSupcustNo, strSheetNo, branchNo);
        }
        #endregion

        #region 订货单上发生的业务逻辑

        /// <summary>
        /// 取得仓库某一单品的管理库存(采退单时用到)
        /// </summary>
        /// <param name="itemNo">单品编码</param>
        /// <returns>管理库存</returns>
        public string GetStockQtyByRO(string itemNo, string branchNo)
        {
            // This and the next two stock lookups return text from the DAL, not numbers.
            return _dal.GetStockQtyByRO(itemNo, branchNo);
        }

        /// <summary>
        /// 取得仓库某一单品的最大库存
        /// </summary>
        /// <param name="itemNo">单品编码</param>
        /// <returns>最大库存</returns>
        public string GetStockMax(string itemNo, string branchNo)
        {
            return _dal.GetStockMax(itemNo, branchNo);
        }

        /// <summary>
        /// 取得仓库某一单品的最低库存
        /// </summary>
        /// <param name="itemNo">单品编码</param>
        /// <returns>最低库存</returns>
        public string GetStockMin(string itemNo, string branchNo)
        {
            return _dal.GetStockMin(itemNo, branchNo);
        }
        #endregion

        /// <summary>
        /// 取得仓库某一单品的仓库库存
        /// </summary>
        /// <param name="itemNO">单品编码</param>
        /// <returns>仓库库存</returns>
        public decimal GetStockQty(string itemNO, string branchNO)
        {
            // Unlike the text-returning stock lookups above, this one returns a decimal.
            return _dal.GetStockQty(itemNO, branchNO);
        }
        public DataTable getItemList(string strSHEET_NO, string stroldSHEET_NO)
        {
            return _dal.getItemList(strSHEET_NO, stroldSHEET_NO);
        }


        /// <summary>
        /// 获得打印份数
        /// </summary>
        public int GetPrintNum(string sheetNo)
        {
            return _dal.GetPrintNum(sheetNo);
        }

        /// <summary>
        /// 增加打印份数
        /// </summary>
        public int PrintNumInc(string sheetNo,int num=1)
        {
            // num defaults to 1, so a call without a count adds one print.
            return _dal.PrintNumInc(sheetNo,num);
        }

        /// <summary>
        /// 判断商品是否是停购或者淘汰商品
        /// </summary>
        public bool IsStopGoods(string item_no, string branchNo)
        {
            return _dal.IsStopGoods(item_no, branchNo);
        }

        /// <summary>
        /// 批量生成订单之前，首先先统计临时订块的商品信息（物流交货）
        /// </summary>
        public DataTable SelectOrderDetailByM()
        {
            return _dal.SelectOrderDetailByM();
        }

        /// <summary>
        /// 批量生成订单之前，首先先统计临时订块的商品信息（工厂交货）
        /// </summary>
        public DataTable SelectPFOrderDetailByM()
        {
            return _dal.SelectPFOrderDetailByM();
        }


        #region 自动生成订货单--物流
        /// <summary>
        /// 取得自动补货需要生成订单的数据列表物流按目标库存
        /// </summary>
        public DataTable SelectOrderDetailByStorTarget(string sOperId, string needbegindate, string needenddate, string salebegindate, string saleenddate, string branchNo, string itemClsno, string itemBrand, string supcustNo, bool noBranchStock, Dictionary<string, string> conditions)
        {
            // The date ranges are passed as strings exactly as given; any parsing or filtering
            // happens in the DAL.
            return _dal.SelectOrderDetailByStorTarget(sOperId, needbegindate, needenddate, salebegindate, saleenddate, branchNo, itemClsno, itemBrand, supcustNo, noBranchStock, conditions);
        }

        /// <summary>
        /// 取得自动补货需要生成订单的数据列表物流按分店需求
        /// </summary>
        /// <param name="branchNo">传入部门代码</param>
        /// <param name="itemClsno">传入商品类别代码</param>
        /// <param name="itemBrand">传入商品品牌代码</param>
        /// <param name="supcustNo">传入供应商代码</param>
        /// <param name="strGenSheet">传入按何种类型生成订货单</param>
        /// <returns>取得数据列表，查询条件在界面上选择后取得，取得数据后在下一界面上显示</returns>
        public DataTable SelectOrderDetailByBranchNo(string sOperId, string needbegindate, string needenddate, string salebegindate, string saleenddate, string branchNo, string itemClsno, string itemBrand, string supcustNo, string strGenSheet, bool noBranchStock, Dictionary<string, string> conditions)
        {
            // This is the same as the lookup above, plus strGenSheet, which selects how the order
            // is generated.
            return _dal.SelectOrderDetailByBranchNo(sOperId, needbegindate, needenddate, salebegindate, saleenddate, branchNo, itemClsno, itemBrand, supcustNo, strGenSheet, noBranchStock, conditions);
        }

        #endregion

        #region 自动生成订货单--工厂

        /// <summary>
        /// T201111191057添加功能：按门店库存
        /// 取得自动补货需要生成订单的数据列表工厂按分店需求
        /// </summary>
        /// <param name="branchNo">传入部门代码</param>
        /// <param name="itemClsno">传入商品类别代码</param>
        /// <param name="itemBrand">传入商品品牌代码</param>
        /// <param name="supcustNo">传入供应商代码</param>
        /// <param name="strGenSheet">传入按何种类型生成订货单</param>
        /// <returns>取得数据列表，查询条件在界面上选择后取得，取得数据后在下一界面上显示</returns>
        public DataTable SelectZOOrderDetailByBranchNo(string sOperId, string needbegindate, string needenddate, string salebegindate, string saleenddate, string branchNo, string itemClsno, string itemBrand, string supcustNo, string strGenSheet, bool noBranchStock, Dictionary<string, string> conditions)
        {
            return _dal.SelectZOOrderDetailByBranchNo(sOperId, needbegindate, needenddate, salebegindate, saleenddate, branchNo, itemClsno, itemBrand, supcustNo, strGenSheet, noBranchStock, conditions);
        }


        #endregion

        #region 物流调拔自动订货单
        /// <summary>
        /// 物流调拔自动订货单
        /// </summary>
        public DataTable SelectOrderDIDetailByBranchNo(string sOperId, string needbegindate, string needenddate, string salebegindate, string saleenddate, string branchNo, string itemClsno, string itemBrand, string supcustNo, bool noBranchStock, Dictionary<string, string> conditions)
        {
            return _dal.SelectOrderDIDetailByBranchNo(sOperId, needbegindate, needenddate, salebegindate, saleenddate, branchNo, itemClsno, itemBrand, supcustNo, noBranchStock, conditions);
        }
        #endregion

        #region T201210061353添加功能：销售建议订货
        ///<summary>
        ///T201210061353添加功能：销售建议订货
        /// </summary>
        public DataTable SelectOrderDetailBySales(string sOperId, string needbegindate, string needenddate, string salebegindate, string saleenddate, string branchNo, string itemClsno, string itemBrand, string supcustNo, bool noBranchStock, Dictionary<string, string> conditions)
        {
            return _dal.SelectOrderDetailBySales(sOperId,needbegindate,  needenddate, salebegindate,  saleenddate, branchNo, itemClsno, itemBrand, supcustNo, noBranchStock,conditions);
        }
        #endregion

        #region T201211291004添加功能：外税酒建议订货
        ///<summary>
        ///T201211291004添加功能：外税酒建议订货
        /// </summary>
        public DataTable SelectOrderDetailByWsm(string sOperId, string needbegindate, string needenddate, string salebegindate, string saleenddate, string branchNo, string itemClsno, string itemBrand, string supcustNo, bool noBranchStock, Dictionary<string, string> conditions)
        {
            return _dal.SelectOrderDetailByWsm(sOperId, needbegindate, needenddate, salebegindate, saleenddate, branchNo, itemClsno, itemBrand, supcustNo, noBranchStock, conditions);
        }
        #endregion

        /// <summary>
        /// 销售需求分析选品下单
        /// </summary>
        /// <param name="sOperId">操作账户</param>
        /// <param name="branchNo">仓库编码</param>
        /// <param name="itemClsno">商品类型</param>
        /// <param name="itemBrand">商品品牌</param>
        /// <param name="supcustNo">供应商</param>
        /// <param name="noBranchStock">忽略库存商品</param>
        public DataTable SelectOrderDetailByAnalyse(string sOperId, string branchNo, string itemClsno, string itemBrand, string supcustNo, bool noBranchStock, Dictionary<string, string> conditions)
        {
            return _dal.SelectOrderDetailByAnalyse(sOperId, branchNo, itemClsno, itemBrand, supcustNo, noBranchStock, conditions);
        }
        /// <summary>
        /// 插入物流采购订单明细
        /// </summary>
        /// <param name="isSupCreateOrder">该默认值改动需要告诉前台，否则会引起报错</param>
        public int InsertOrderDetail(string branch_no, string OperId, string[] selitems, string validday, bool isSupCreateOrder = false)
        {
            // isSupCreateOrder is forwarded unchanged; callers that omit it send false.
            return _dal.InsertOrderDetail(branch_no, OperId, selitems, validday,isSupCreateOrder);
        }

        /// <summary>
        /// 插入零售采购订单明细
        /// </summary>
        /// <param name="isSupCreateOrder">该默认值改动需要告诉前台，否则会引起报错</param>
        public int InsertZOOrder(string branch_no, string OperId, string[] selitems, string validday, bool isSupCreateOrder = false)
        {
            // This calls InsertZOOrderDetail on the DAL, even though the method's name is shorter.
            return _dal.InsertZOOrderDetail(branch_no, OperId, selitems, validday, isSupCreateOrder);
        }

        /// <summary>
        /// 插入工厂采购订单明细
        /// </summary>
        public int InsertPFOrderDetail(List<t_pf_sheet_master> lstMst, List<t_pf_sheet_detail> lstDtl)
        {
            return _dal.InsertPFOrderDetail(lstMst, lstDtl);
        }

        /// <summary>
        /// 更新物流采购订单金额合计
        /// </summary>
        public int UpdateOrderAmt(Dictionary<string, string> dic)
        {
            // The dictionary is handed to the DAL as is, and the DAL's count is returned.
            return _dal.UpdateOrderAmt(dic);
        }

        /// <summary>
        /// 更新零售采购订单金额合计
        /// </summary>
        public int UpdateZOOrderAmt(Dictionary<string, string> dic)
        {
            return _dal.UpdateZOOrderAmt(dic);
        }

        /// <summary>
        /// 生成自动订货单之前，更新临时表中商品的下货方式，如果商品下货方式为中转仓，则供应商更改为其所属仓库的物流供应商
        /// </summary>
        public void UpdateDYComflag(string sOperId, string needbegindate, string needenddate, string salebegindate, string saleenddate, string branchNo, string itemClsno, string itemBrand, string supcustNo)
        {
            // This returns nothing, so a failure can reach the caller only as an exception.
            _dal.UpdateDYComflag(sOperId, needbegindate, needenddate, salebegindate, saleenddate, branchNo, itemClsno, itemBrand, supcustNo);
        }

        /// <summary>
        /// 得到生成订单的明细
        /// </summary>
        public PagingBase GetOrderList(string sheetNo, PagingBase pageModel)
        {
            // The caller's paging object goes in, and the DAL's PagingBase comes back.
            return _dal.GetOrderList(sheetNo, pageModel);
        }

        /// <summary>
        /// 得到生成订单的明细
        /// </summary>
        public PagingBase GetZOOrderList(string sheetNo, PagingBase pageModel)
        {
            return _dal.GetZOOrderList(sheetNo, pageModel);
        }

        /// <summary>
        /// 得到生成订单的明细
        /// </summary>
        public PagingBase GetPFOrderList(string sheetNo, PagingBase pageModel)
        {
            return _dal.GetPFOrderList(sheetNo, pageModel);
        }

        /// <summary>
        /// 得到供应商名称
        /// </summary>
        public string GetSupcustName(string supcustNo)
        {
            string supcustName = "";
            // The first column of the first row is returned, or an empty string when no row
            // matches.
            DataTable dt = _dal.GetSupcustName(supcustNo);
            if (dt.Rows.Count > 0)
            {
                supcustName = dt.Rows[0][0].ToString();
            }
            return supcustName;
        }

        /// <summary>
        /// 获得仓库库存量
        /// </summary>
        public decimal GetbranchStock_qty(string branch_no, string item_no)
        {
            decimal _return_val = 0;//返回值
            DataTable dt = _dal.GetbranchStock_qty(branch_no, item_no);
            // With no matching row the result stays 0; otherwise it is the first row's stock_qty
            // converted to a decimal.
            if (dt.Rows.Count > 0)
            {
                _return_val = Convert.ToDecimal(dt.Rows[0]["stock_qty"].ToString());
            }
            return _return_val;
        }

        #endregion
    }
}
