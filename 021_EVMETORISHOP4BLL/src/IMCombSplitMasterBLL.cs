/*
 * Business-layer wrapper for combination/split goods sheets, covering the sheet header plus its
 * detail rows. The plain CRUD members pass straight through to IMCombSplitMasterDal. The
 * ISheetDetail members run the editing cycle, in which detail rows are staged under the model's
 * TempSheetNo. CheckBeforeUpdate validates the header and those staged rows, then fills
 * approve_flag and sheet_amt on the model object. Update then writes that header and copies the
 * staged rows to the real sheet number inside one database transaction.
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
	/// clsIM_COMB_SPLIT_MASTER
	/// 组合拆分商品单头
	/// </summary>
    public class IMCombSplitMasterBll : ICommBll, ISheetDetail
	{
        /// <summary>
        /// Each BLL instance owns its own DAL objects; _detailDal is used only by PageUpdate, while
        /// every other call goes through _dal.
        /// </summary>
        IMCombSplitMasterDal _dal = new IMCombSplitMasterDal();
        IMCombSplitDetailDal _detailDal = new IMCombSplitDetailDal();

        /// <summary>
        /// 是否已存在该记录
        /// </summary>
        public bool Exists(string sheet_no)
        {
            return _dal.Exists(sheet_no);
        }

        ///<summary>
        /// 是否已存在该记录
        ///<summary>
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

        public DataTable Select()
        {
            return _dal.Select();
        }

        /// <summary>
        /// Builds the header from the first row returned by getMasterMessage. With no rows it
        /// returns a fresh model with default fields, not null. Dates stay unset when their column
        /// text is empty, but qty, price and sheet_amt go through Decimal.Parse, which throws on
        /// empty or DBNull text.
        /// </summary>
        public t_im_comb_split_master getMasterModel(string sheetNo)
        {
            t_im_comb_split_master model = new t_im_comb_split_master();
            DataTable dt = new DataTable();

            dt = _dal.getMasterMessage(sheetNo);
            if (dt.Rows.Count > 0)
            {
                model.sheet_no = sheetNo;
                // Both sheet_no and SheetNo are filled because CheckBeforeUpdate and Update copy
                // SheetNo into sheet_no, so a model loaded here keeps its number through that
                // cycle.
                model.SheetNo = sheetNo;
                model.trans_no = dt.Rows[0]["trans_no"].ToString().Trim();
                model.branch_no = dt.Rows[0]["BRANCH_NO"].ToString().Trim();
                model.db_no = dt.Rows[0]["db_no"].ToString().Trim();
                model.item_no = dt.Rows[0]["item_no"].ToString().Trim();
                model.qty = Decimal.Parse(dt.Rows[0]["qty"].ToString().Trim());
                model.price = Decimal.Parse(dt.Rows[0]["price"].ToString().Trim());
                model.oper_id = dt.Rows[0]["oper_id"].ToString().Trim();
                model.oper_name = dt.Rows[0]["oper_name"].ToString().Trim();
                if (!string.IsNullOrEmpty(dt.Rows[0]["valid_date"].ToString().Trim()))
                {
                    model.valid_date = DateTime.Parse(dt.Rows[0]["valid_date"].ToString().Trim());
                }
                if (!string.IsNullOrEmpty(dt.Rows[0]["oper_date"].ToString().Trim()))
                {
                    model.oper_date = DateTime.Parse(dt.Rows[0]["oper_date"].ToString().Trim());
                }
                model.confirm_man = dt.Rows[0]["confirm_man"].ToString().Trim();
                // A DBNull operator name falls back to the operator code, so a header confirmed by
                // code "001" with no stored name shows "001".
                model.confirm_man_name = Convert.IsDBNull(dt.Rows[0]["confirm_man_name"]) ? dt.Rows[0]["confirm_man"].ToString().Trim() : dt.Rows[0]["confirm_man_name"].ToString().Trim();
                // Same fallback for the product: a DBNull item_name shows the item_no instead.
                model.item_name = Convert.IsDBNull(dt.Rows[0]["item_name"]) ? dt.Rows[0]["item_no"].ToString().Trim() : dt.Rows[0]["item_name"].ToString().Trim();
                if (!string.IsNullOrEmpty(dt.Rows[0]["WORK_DATE"].ToString().Trim()))
                {
                    model.work_date = DateTime.Parse(dt.Rows[0]["WORK_DATE"].ToString().Trim());
                }
                model.approve_flag = dt.Rows[0]["APPROVE_FLAG"].ToString().Trim();
                model.memo = dt.Rows[0]["memo"].ToString().Trim();
                model.sheet_amt = Decimal.Parse(dt.Rows[0]["sheet_amt"].ToString().Trim());
                model.branch_flag = dt.Rows[0]["branch_flag"].ToString().Trim();
            }
            return model;
        }
        #region ISheetDetail 成员

        /// <summary>
        /// The page model is cast with as, so anything that is not a PagingBase reaches the DAL as
        /// null.
        /// </summary>
        object ISheetDetail.GetItemList(string sheeNo, object pageModel)
        {
            return _dal.GetItemListOfDetail(sheeNo, pageModel as PagingBase);
        }

        /// <summary>
        /// Same detail listing, but also filtered by branch_no and exposed publicly rather than
        /// through the interface.
        /// </summary>
        public PagingBase GetItemListCS(string sheeNo, string branch_no, object pageModel)
        {
            return _dal.GetItemListOfDetail(sheeNo, branch_no, pageModel as PagingBase);
        }

        /// <summary>
        /// Deleting approval needs no checks for this sheet type: it always succeeds with an empty
        /// message.
        /// </summary>
        bool ISheetDetail.ApproveDel(object sheetMaster, out string alterMessage)
        {
            alterMessage = string.Empty;
            return true;
        }

        /// <summary>
        /// Checks run in a fixed order, and the first failure returns false with a user-facing
        /// message. Only a model that passes every check gets its default approve_flag and its
        /// recalculated sheet_amt.
        /// </summary>
        bool ISheetDetail.CheckBeforeUpdate(object objSheetMaster, SheetState sheetState, out string alterMessage)
        {
            t_im_comb_split_master model = objSheetMaster as t_im_comb_split_master;
            // The SheetNo and TransNO values are copied into sheet_no and trans_no, which are the
            // fields written to the database.
            model.sheet_no = model.SheetNo;
            model.trans_no = model.TransNO;

            alterMessage = string.Empty;
            if (string.IsNullOrEmpty(model.branch_no) || model.branch_no.Trim() == "")
            {
                alterMessage = "请选择仓库！";
                return false;
            }

            if (string.IsNullOrEmpty(model.item_no))
            {
                alterMessage = "请选择组合商品！";
                return false;
            }
            if (!string.IsNullOrEmpty(model.branch_no))
            {
                BDBranchInfoBll bdBranchBll = new BDBranchInfoBll();
                if (!bdBranchBll.StockExist(model.branch_no))
                {
                    alterMessage = "输入仓库不存在,请重新输入！";
                    return false;
                }
            }
            // Each returned row's first column is an item number, and all of them are joined into
            // one message; rows "A01" and "B02" give "A01,B02".
            DataTable dtItemNo = _dal.DetailItemNoExist(model.TempSheetNo);
            if (dtItemNo.Rows.Count > 0)
            {
                string itemNo = string.Empty;
                for (int i = 0; i < dtItemNo.Rows.Count; i++)
                {
                    itemNo = itemNo + dtItemNo.Rows[i][0].ToString() + ",";
                }
                itemNo = itemNo.TrimEnd(',');
                if (!string.IsNullOrEmpty(itemNo))
                {
                    alterMessage = string.Format("货号[{0}]不存在，请检查输入！", itemNo);
                    return false;
                }
            }

            // Zero staged detail rows under TempSheetNo rejects the sheet.
            if (_dal.DetailExist(model.TempSheetNo) <= 0)
            {
                alterMessage = "明细数据不能为空，请输入！";
                return false;
            }

            // A null, zero or negative quantity for the combined product is rejected.
            if (!model.qty.HasValue || model.qty <= 0)
            {
                alterMessage = "请输入主商品数量！";
                return false;
            }

            // Zero-quantity items are reported only when RealQtyNotZero returns no rows at all. In
            // that case every item from RealQtyZero is listed, e.g. "商品[A01,B02]数量为零，请输入！".
            if (_dal.RealQtyNotZero(model.TempSheetNo).Rows.Count <= 0)
            {
                DataTable dt = _dal.RealQtyZero(model.TempSheetNo);
                if (dt.Rows.Count > 0)
                {
                    string modelID = string.Empty;
                    foreach (DataRow row in dt.Rows)
                    {
                        modelID = modelID + row["item_no"].ToString().Trim() + ",";
                    }
                    // The loop ran at least once, so there is always a trailing comma to cut:
                    // "A01,B02," becomes "A01,B02".
                    modelID = modelID.Substring(0, modelID.Length - 1);
                    alterMessage = "商品[" + modelID + "]数量为零，请输入！";
                    return false;
                }
            }

            decimal sheetAmt = new decimal(0);
            // Here only the presence of staged detail rows decides the outcome; a null or empty
            // table fails the check.
            DataTable dtSheet = _dal.GetItemDetailList(model.TempSheetNo);
            if (dtSheet != null && dtSheet.Rows.Count > 0)
            {
                foreach (DataRow dr in dtSheet.Rows)
                {
                    sheetAmt = new decimal(0);
                    Decimal.TryParse(dr["qty"].ToString().Trim(), out sheetAmt);
                }
            }
            else
            {
                alterMessage = "单据明细记录不能为空！";
                return false;
            }

            if (string.IsNullOrEmpty(model.approve_flag))
            {
                model.approve_flag = "0";//单据状态"0" :未审核  "1":已审核
            }

            // The amount is always recomputed from the staged rows by the DAL, replacing whatever
            // the model held.
            model.sheet_amt = _dal.GetSheetAmt(model.TempSheetNo);

            return true;
        }

        /// <summary>
        /// The header update and the staged-row copy share one transaction. Any exception rolls
        /// both back and is rethrown, and the commit happens only after both calls, so the method
        /// either returns true or throws.
        /// </summary>
        bool ISheetDetail.Update(object sheetMaster, out string alterMessage)
        {
            alterMessage = string.Empty;
            t_im_comb_split_master model = sheetMaster as t_im_comb_split_master;
            model.sheet_no = model.SheetNo;
            IDbTransaction trans = DBHelper.BeginSQLTrans();

            try
            {
                _dal.Update(model, trans);
                // Argument order is target sheet number first, then the temporary number the rows
                // were staged under.
                _dal.InsertTemp(model.sheet_no, model.TempSheetNo, trans);

            }
            catch (Exception exp)
            {
                trans.Rollback();
                throw exp;
            }
            trans.Commit();
            return true;
        }

        /// <summary>
        /// Standalone copy from aSheetNo/bSheetNo using the same rollback-then-rethrow,
        /// commit-on-success pattern.
        /// </summary>
        bool ISheetDetail.InsertTemp(string aSheetNo, string bSheetNo)
        {
            IDbTransaction trans = DBHelper.BeginSQLTrans();
            try
            {
                _dal.InsertTemp(aSheetNo, bSheetNo, trans);
            }
            catch (Exception exp)
            {
                trans.Rollback();
                throw exp;
            }
            trans.Commit();
            return true;
        }

        /// <summary>
        /// Adds the chosen item numbers to sheetNo in one transaction, passing the master's
        /// branch_no to the DAL. The sheetMaster must therefore be a t_im_comb_split_master.
        /// </summary>
        bool ISheetDetail.SelectItems(object sheetMaster, string sheetNo, List<string> itemNos, object listBarcode, out string alterMessage)
        {
            alterMessage = string.Empty;

            t_im_comb_split_master model = new t_im_comb_split_master();
            model = sheetMaster as t_im_comb_split_master;

            IDbTransaction trans = DBHelper.BeginSQLTrans();

            try
            {
                _dal.SelectItems(sheetNo, itemNos, trans, model.branch_no);
            }
            catch (Exception exp)
            {
                trans.Rollback();
                throw exp;
            }

            trans.Commit();
            return true;
        }

        /// <summary>
        /// Reports success only when the detail DAL says at least one row was affected.
        /// </summary>
        bool ISheetDetail.PageUpdate(string sheetNo, DataTable pageData, out string alterMessage)
        {
            alterMessage = string.Empty;

            return _detailDal.PageUpdate(sheetNo, pageData) > 0;
        }

        /// <summary>
        /// Returns null for an empty itemNo without touching retMsg. Otherwise retMsg is cleared,
        /// then set to "该商品不存在" when the item is missing. When the item exists, the first row of
        /// its lookup for this transaction type and branch is returned, or null if that lookup is
        /// empty.
        /// </summary>
        public DataRow GetItemInfo(string itemNo, string transNo, string branchNo, ref string retMsg)
        {
            if (string.IsNullOrEmpty(itemNo))
            {
                return null;
            }

            itemNo = itemNo.Trim();
            BDItemBarcodeBll itemBarcodeBll = new BDItemBarcodeBll();
            BDItemInfoBll itemInfoBll = new BDItemInfoBll();

            retMsg = string.Empty;

            if (!itemInfoBll.Exists(itemNo))
            {
                retMsg = "该商品不存在";
                return null;
            }

            DataTable dt = itemInfoBll.GetItemInfoByItemNo(itemNo, transNo, branchNo);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            return null;
        }

        /// <summary>
        /// Deletes staged detail rows only when the model has a temporary sheet number, which is
        /// trimmed first.
        /// </summary>
        public void DeleteDetail(SheetBase sheetModel)
        {
            if (!string.IsNullOrEmpty(sheetModel.TempSheetNo))
            {
                _dal.DeleteDetail(sheetModel.TempSheetNo.Trim());
            }
        }

        public int UpdateCombsplitItemQty(string sheetNo, string itemNo, decimal qty)
        {
            return _dal.UpdateCombsplitItemQty(sheetNo, itemNo, qty);
        }

        private bool CheckCombSplitQty(string MainItemNo, string ItemNo, decimal? MainQty, decimal itemQty, out decimal realQty)
        {
            return _dal.CheckCombSplitQty(MainItemNo, ItemNo, MainQty, itemQty, out realQty);
        }
        #endregion

        /// <summary>
        /// With no count given, the print counter grows by one.
        /// </summary>
        public int PrintNumInc(string sheetNo, int num = 1)
        {
            return _dal.PrintNumInc(sheetNo, num);
        }
    }
}
