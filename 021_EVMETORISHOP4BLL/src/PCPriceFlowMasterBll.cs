/*
 * Handles price-adjustment sheet headers, joining plain forwards to PCPriceFlowMasterDal with the
 * ISheetDetail editing workflow. Detail lines are edited under a temporary sheet number:
 * CheckBeforeUpdate checks the header and those temp rows and fills in defaults, and Update then
 * calls DeleteInValid, UpdateT and InsertTemp in that order inside one transaction. getMasterModel
 * rebuilds a header model from the first row the DAL returns. GetItemInfo and GetPcItemInfo look
 * up one item for a detail line and refuse items whose sale_flag is "2". Page edits of detail rows
 * go through a separate PCPriceFlowDetailDal.
 */
using System;
using System.Data;
using System.Collections.Generic;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.Common;
using EVMETOR.ISHOP4.MODEL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 调价单单头数据
    /// </summary>
    public class PCPriceFlowMasterBll : ICommBll, ISheetDetail
    {
        /// <summary>
        /// Header DAL, used by the ICommBll members and by most of the workflow.
        /// </summary>
        PCPriceFlowMasterDal _dal = new PCPriceFlowMasterDal();
        /// <summary>
        /// Detail DAL, used only by PageUpdate.
        /// </summary>
        PCPriceFlowDetailDal _detailDal = new PCPriceFlowDetailDal();

        #region ICommBll 成员

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        public bool Exists(string sheet_no)
        {
            return _dal.Exists(sheet_no);
        }

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        /// <summary>
        /// 添加一条新记录
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// 修改一条数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="sheet_no"></param>
        /// <returns></returns>
        public int Delete(string sheet_no)
        {
            return _dal.Delete(sheet_no);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        /// <summary>
        /// 查询表数据
        /// </summary>
        /// <returns></returns>
        public DataTable Select()
        {
            return _dal.Select();
        }

        #endregion ICommBll 成员

        /// <summary>
        /// Never returns null: when the query finds no row, the caller gets a new model with every
        /// field left at its default.
        /// </summary>
        public t_pc_price_flow_master getMasterModel(string sheetNo)
        {
            t_pc_price_flow_master model = new t_pc_price_flow_master();
            DataTable dt = new DataTable();
            dt = _dal.getMasterMessage(sheetNo);
            // Only the first row is read; any further rows are ignored.
            if (dt.Rows.Count > 0)
            {
                model.approve_flag = dt.Rows[0]["APPROVE_FLAG"].ToString().Trim();
                model.branch_no = dt.Rows[0]["BRANCH_NO"].ToString().Trim();
                model.branch_name = dt.Rows[0]["BRANCH_NAME"].ToString().Trim();
                model.branch_list = dt.Rows[0]["branch_list"].ToString().Trim();
                model.price_list = dt.Rows[0]["price_list"].ToString().Trim();
                // VALID_DATE and WORK_DATE are parsed only when they are non-empty, so a null
                // column leaves those model fields unset. OPER_DATE below is parsed with no such
                // guard, and DateTime.Parse throws on an empty string.
                if (!string.IsNullOrEmpty(dt.Rows[0]["VALID_DATE"].ToString()))
                {
                    model.valid_date = DateTime.Parse(dt.Rows[0]["VALID_DATE"].ToString().Trim());
                }
                model.oper_id = dt.Rows[0]["OPER_ID"].ToString().Trim();
                model.oper_name = dt.Rows[0]["OPER_NAME"].ToString().Trim();
                model.oper_date = DateTime.Parse(dt.Rows[0]["OPER_DATE"].ToString().Trim());
                model.confirm_man_name = dt.Rows[0]["CONFIRM_MAN"].ToString().Trim();
                if (!string.IsNullOrEmpty(dt.Rows[0]["WORK_DATE"].ToString().Trim()))
                {
                    model.work_date = DateTime.Parse(dt.Rows[0]["WORK_DATE"].ToString().Trim());
                }
                // Both sheet-number properties come from the argument, not from the row.
                model.sheet_no = sheetNo;
                model.SheetNo = sheetNo;
                model.trans_no = dt.Rows[0]["trans_no"].ToString().Trim();
                model.memo = dt.Rows[0]["memo"].ToString().Trim();
                model.other1 = dt.Rows[0]["other1"].ToString().Trim();
                // An empty create_date falls back to OPER_DATE, e.g. "" and "2020-01-02" give
                // 2020-01-02.
                model.create_date = DateTime.Parse(dt.Rows[0]["create_date"].ToString().Trim() == "" ? dt.Rows[0]["OPER_DATE"].ToString().Trim() : dt.Rows[0]["create_date"].ToString().Trim());
                model.create_operid = dt.Rows[0]["create_operid"].ToString().Trim();
                // An empty create_opername falls back to OPER_NAME in the same way.
                model.create_opername = dt.Rows[0]["create_opername"].ToString().Trim() == "" ? dt.Rows[0]["OPER_NAME"].ToString().Trim() : dt.Rows[0]["create_opername"].ToString().Trim();
                model.create_branch = dt.Rows[0]["create_branch"].ToString().Trim();
            }
            return model;
        }

        /// <summary>
        /// 根据品牌的查询类型获取商品信息
        /// </summary>
        /// <param name="itemNo"></param>
        /// <param name="retMsg"></param>
        /// <returns></returns>
        public DataRow GetItemInfo(string itemNo, string branch, ref string retMsg)
        {
            // Returns null here without touching retMsg, so the caller's value is kept; every
            // later path resets it to empty first.
            if (string.IsNullOrEmpty(itemNo))
            {
                return null;
            }
            itemNo = itemNo.Trim();

            BDItemBarcodeBll barcodeBll = new BDItemBarcodeBll();
            BDItemInfoBll itemBll = new BDItemInfoBll();

            retMsg = string.Empty;

            // An unknown item number returns null with an empty retMsg, so callers can tell it
            // apart from a refused item.
            if (!itemBll.Exists(itemNo))
            {
                return null;
            }

            // 检查此类商品是否已经淘汰
            DataTable dtItem = itemBll.GetItemStatus(itemNo, branch);
            // The status check runs only when exactly one status row comes back; with zero or
            // several rows the item is not refused.
            if (dtItem != null && dtItem.Rows.Count == 1)
            {
                string sStatus = dtItem.Rows[0]["sale_flag"].ToString().Trim();

                // sale_flag "2" is the one status that is refused; it is the only null return that
                // carries a message.
                if (sStatus == "2")
                {
                    retMsg = "商品[" + itemNo + "]已淘汰，禁止调价！";
                    return null;
                }
            }

            // The price data is read through the header DAL for this item and branch, and only the
            // first row is returned.
            DataTable dt = _dal.GetPxByItemNo(itemNo, branch);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }

            return null;
        }

        /// <summary>
        /// 获取商品调价信息
        /// </summary>
        /// <param name="itemNo"></param>
        /// <param name="retMsg"></param>
        /// <returns></returns>
        public DataRow GetPcItemInfo(string itemNo, string transNo, string branchNo, ref string retMsg)
        {
            // Follows the same steps as GetItemInfo, but the status check is not given a branch,
            // and the row comes from BDItemInfoBll filtered by transNo and branchNo.
            if (string.IsNullOrEmpty(itemNo))
            {
                return null;
            }
            itemNo = itemNo.Trim();

            BDItemBarcodeBll barcodeBll = new BDItemBarcodeBll();
            BDItemInfoBll itemBll = new BDItemInfoBll();

            retMsg = string.Empty;

            if (!itemBll.Exists(itemNo))
            {
                return null;
            }

            // 检查此类商品是否已经淘汰
            DataTable dtItem = itemBll.GetItemStatus(itemNo);
            // The same rule as GetItemInfo applies: the item is refused only when a single status
            // row has sale_flag "2".
            if (dtItem != null && dtItem.Rows.Count == 1)
            {
                string sStatus = dtItem.Rows[0]["sale_flag"].ToString().Trim();

                if (sStatus == "2")
                {
                    retMsg = "商品[" + itemNo + "]已淘汰，禁止调价！";
                    return null;
                }
            }
            //调价会导致调价单明细会添加多个货号一样的明细
            DataTable dt = itemBll.GetItemInfoByItemNo(itemNo, transNo, branchNo);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }

            return null;
        }

        /// <summary>
        /// 根据分类编号获取门店列表
        /// </summary>
        /// <param name="branchClsNO"></param>
        /// <returns></returns>
        public DataTable GetBranchList(string branchClsNO)
        {
            return _dal.GetBranchList(branchClsNO);
        }

        /// <summary>
        /// 获取所有关店列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllList()
        {
            return _dal.GetAllList();
        }

        /// <summary>
        /// 查询成本价
        /// </summary>
        public decimal GetCostPrice(string item_no, string branch_no)
        {
            return _dal.GetCostPrice(item_no, branch_no);
        }

        /// <summary>
        /// 查询门店是否存在库存记录
        /// </summary>
        public bool IsStockQty(string item_no, string branch_no)
        {
            return _dal.IsStockQty(item_no, branch_no);
        }

        /// <summary>
        /// 查询库存数量
        /// </summary>
        public decimal GetStockQty(string item_no, string branch_no)
        {
            return _dal.GetStockQty(item_no, branch_no);
        }

        /// <summary>
        /// GetStockQtyForWeight
        /// </summary>
        public decimal GetStockQtyForWeight(string item_no, string branch_no)
        {
            return _dal.GetStockQtyForWeight(item_no, branch_no);
        }

        /// <summary>
        /// 查询库存数量
        /// </summary>
        public decimal GetBarcodeStockQty(string item_no, string branch_no, string barcode)
        {
            return _dal.GetBarcodeStockQty(item_no, branch_no, barcode);
        }

        /// <summary>
        /// GetBarcodeStockQtyForWeight
        /// </summary>
        public decimal GetBarcodeStockQtyForWeight(string item_no, string branch_no, string barcode)
        {
            return _dal.GetBarcodeStockQtyForWeight(item_no, branch_no, barcode);
        }

        /// <summary>
        /// 获取多个商品的母商品信息
        /// </summary>
        public Dictionary<string, string> GetAutoConvertMainItems(string[] lstItemNo)
        {
            // Each DAL row adds two entries: item_no maps to comb_item_no, and
            // "item_no#comb_item_no" maps to item_qty. For example, a row A, B, 3 gives {"A":"B",
            // "A#B":"3"}.
            Dictionary<string, string> dResult = new Dictionary<string, string>();
            DataTable dt = _dal.GetAutoConvertMainItems(lstItemNo);
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow item in dt.Rows)
                {
                    // Dictionary.Add throws if the same item_no appears in two rows, so the DAL
                    // result must hold each item at most once.
                    dResult.Add(SIString.TryStr(item["item_no"]), SIString.TryStr(item["comb_item_no"]));
                    dResult.Add(SIString.TryStr(item["item_no"]) + "#" + SIString.TryStr(item["comb_item_no"]), SIString.TryStr(item["item_qty"]));
                }
            }
            return dResult;
        }

        /// <summary>
        /// Returns the raw DAL table, without building the two-key dictionary.
        /// </summary>
        public DataTable GetAutoConvertMainItemsDT(string[] lstItemNo)
        {
            Dictionary<string, string> dResult = new Dictionary<string, string>();
            DataTable dt = _dal.GetAutoConvertMainItems(lstItemNo);

            return dt;
        }

        /// <summary>
        /// 判断是否存在库存数量
        /// </summary>
        public bool ExistStockQty(string item_no)
        {
            return _dal.ExistStockQty(item_no);
        }

        /// <summary>
        /// 判断是否存在库存数量
        /// </summary>
        public bool ExistStockQty(string item_no, string branchNo)
        {
            return _dal.ExistStockQty(item_no, branchNo);
        }

        #region ISheetDetail 成员

        /// <summary>
        /// pageModel is cast with as, so an argument that is not a PagingBase reaches the DAL as
        /// null.
        /// </summary>
        object ISheetDetail.GetItemList(string sheeNo, object pageModel)
        {
            return _dal.GetItemListOfStandard(sheeNo, pageModel as PagingBase);
        }

        bool ISheetDetail.SelectItems(object sheetMaster, string sheetNo, List<string> itemNos, object listBarcode, out string alterMessage)
        {
            alterMessage = string.Empty;
            // The transaction is committed only after the try block ends normally; any exception
            // rolls it back and is rethrown, so Commit is never reached after a rollback.
            System.Data.IDbTransaction trans = DBHelper.BeginSQLTrans();
            try
            {
                t_pc_price_flow_master master = (t_pc_price_flow_master)sheetMaster;
                string endDate = Convert.ToString(master.valid_date);//生效日期
                string strPlan = string.Empty;
                // With a branch_list shorter than 2 characters, the plan value comes from
                // listBarcode.ToString(); otherwise it is the first four characters of
                // branch_list.
                if (string.IsNullOrEmpty(((t_pc_price_flow_master)sheetMaster).branch_list) || ((t_pc_price_flow_master)sheetMaster).branch_list.Length < 2)
                {
                    strPlan = listBarcode.ToString();
                }
                else
                {
                    // For example, branch_list "0001,0002" gives "0001".
                    strPlan = ((t_pc_price_flow_master)sheetMaster).branch_list.Substring(0, 4);//分店
                }
                _dal.SelectItems(strPlan, sheetNo, endDate, itemNos, trans);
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
        /// 增加传入单号参数
        /// </summary>
        /// <param name="sheetMaster"></param>
        /// <param name="sheetNo"></param>
        /// <param name="itemNos"></param>
        /// <param name="listBarcode"></param>
        /// <param name="alterMessage"></param>
        /// <returns></returns>
        public bool SelectItems(object sheetMaster, string sheetNo, List<string> itemNos, object listBarcode, string branch_no, out string alterMessage)
        {
            // A public variant of SelectItems whose fallback is the branch_no argument, not
            // listBarcode.
            alterMessage = string.Empty;
            System.Data.IDbTransaction trans = DBHelper.BeginSQLTrans();
            try
            {
                t_pc_price_flow_master master = (t_pc_price_flow_master)sheetMaster;
                string endDate = Convert.ToString(master.valid_date);//生效日期

                string strPlan = string.Empty;

                string branchList = ((t_pc_price_flow_master)sheetMaster).branch_list;
                // 如果分库列表为空，则使用创建单子的分库
                if (string.IsNullOrEmpty(branchList) || branchList.Length < 4 || branchList.ToUpper() == "NULL")
                {
                    strPlan = branch_no;
                }
                else
                {
                    strPlan = ((t_pc_price_flow_master)sheetMaster).branch_list.Substring(0, 4);//分店
                }
                _dal.SelectItems(strPlan, sheetNo, endDate, itemNos, trans);
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            trans.Commit();
            return true;
        }

        bool ISheetDetail.PageUpdate(string sheetNo, DataTable pageData, out string alterMessage)
        {
            alterMessage = string.Empty;
            // Succeeds only when the detail DAL reports more than zero; alterMessage is always
            // returned empty.
            return _detailDal.PageUpdate(sheetNo, pageData) > 0;
        }

        bool ISheetDetail.CheckBeforeUpdate(object objSheetMaster, SheetState sheetState, out string alterMessage)
        {
            // Changes the caller's model in place: it copies SheetNo and TransNO into the fields
            // that are stored, and later fills in defaults.
            t_pc_price_flow_master master = (t_pc_price_flow_master)objSheetMaster;
            master.sheet_no = master.SheetNo;
            master.trans_no = master.TransNO;
            alterMessage = string.Empty;

            // The header checks apply only to "PX" sheets; every other trans_no goes straight to
            // the detail checks.
            if (master.trans_no == "PX")
            {
                if (string.IsNullOrEmpty(master.branch_no))
                {
                    alterMessage = "分店不能为空，请输入！";
                    return false;
                }
                if (string.IsNullOrWhiteSpace(master.branch_list) || master.branch_list.Trim() == "NULL")
                {
                    alterMessage = "分店列表不能为空，请输入！";
                    return false;
                }
                if (!master.valid_date.HasValue)
                {
                    alterMessage = "生效日期不为空，请输入！";
                    return false;
                }

                // The comparison is with today's date at midnight, so today passes and yesterday
                // fails.
                if (master.valid_date < DateTime.Today)
                {
                    alterMessage = "生效日期必须为今天或今天之后，请重新输入！";
                    return false;
                }

                // price_list is refused when it is null or exactly "000000000"; an empty string
                // passes this check.
                if (master.price_list == "000000000" || master.price_list == null)
                {
                    alterMessage = "调价设置不为空，请输入！";
                    return false;
                }
            }

            //检查商品编号是否存在
            DataTable dt = _dal.DetailItemNoExist(master.TempSheetNo);
            // Any rows returned are item numbers from the temp sheet, joined with commas for the
            // message, e.g. rows 100 and 200 give "100,200".
            if (dt.Rows.Count > 0)
            {
                string strItemNos = string.Empty;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    strItemNos += dt.Rows[i][0].ToString() + ",";
                }
                strItemNos = strItemNos.TrimEnd(',');

                if (!string.IsNullOrEmpty(strItemNos))
                {
                    alterMessage = string.Format("货号[{0}]不存在，请检查输入！", strItemNos);
                    return false;
                }
            }

            //检查商品明细是否存在
            if (_dal.DetailExist(master.TempSheetNo) <= 0)
            {
                alterMessage = "明细数据不能为空，请输入！";
                return false;
            }

            // approve_flag and oper_id are filled in only when empty, and oper_date is always
            // reset to now, so Update saves these values.
            if (string.IsNullOrEmpty(master.approve_flag))
            {
                master.approve_flag = "0";
            }
            if (string.IsNullOrEmpty(master.oper_id))
            {
                master.oper_id = "1001";
            }
            master.oper_date = DateTime.Now;
            return true;
        }

        /// <summary>
        /// This expects CheckBeforeUpdate to have run first, because it relies on the defaults and
        /// checks set there. It repeats the sheet_no and trans_no copy so that it also works on its
        /// own.
        /// </summary>
        bool ISheetDetail.Update(object sheetMaster, out string alterMessage)
        {
            alterMessage = string.Empty;
            t_pc_price_flow_master master = (t_pc_price_flow_master)sheetMaster;
            master.sheet_no = master.SheetNo;
            master.trans_no = master.TransNO;

            System.Data.IDbTransaction trans
                = DBHelper.BeginSQLTrans();
            try
            {
                // The order matters: the temp sheet is cleaned first, then the header is saved,
                // then the temp rows go under the real sheet number. All three steps share one
                // transaction, so a failure in any of them rolls back all.
                _dal.DeleteInValid(master.TempSheetNo, trans);
                _dal.UpdateT(master, trans);
                _dal.InsertTemp(master.sheet_no, master.TempSheetNo, trans);
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            trans.Commit();
            return true;
        }

        bool ISheetDetail.ApproveDel(object sheetMaster, out string alterMessage)
        {
            // Reports success and changes no data.
            alterMessage = string.Empty;
            return true;
        }

        /// <summary>
        /// Runs the same DAL copy as the last step of Update, but in its own transaction; aSheetNo
        /// takes the place of the real sheet number and bSheetNo the temp one.
        /// </summary>
        bool ISheetDetail.InsertTemp(string aSheetNo, string bSheetNo)
        {
            IDbTransaction trans
              = DBHelper.BeginSQLTrans();
            try
            {
                _dal.InsertTemp(aSheetNo, bSheetNo, trans);
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            trans.Commit();
            return true;
        }

        #endregion ISheetDetail 成员

        /// <summary>
        /// 获取单据明细
        /// </summary>
        /// <param name="sheet_no">调价单号</param>
        /// <returns>单据明细</returns>
        public DataTable GetDetailList(string sheet_no)
        {
            return _dal.GetDetailList(sheet_no);
        }

        /// <summary>
        /// 自加方法 打印后增加  数量
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public int PrintNumInc(string sheetNo, int num = 1)
        {
            // num defaults to 1, so a plain call adds one to the print count.
            return _dal.PrintNumInc(sheetNo, num);
        }
    }
}
