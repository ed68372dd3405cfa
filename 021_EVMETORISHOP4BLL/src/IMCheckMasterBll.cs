/*
 * Stock-check sheets are handled here: the ICommBll members forward to IMCheckMasterDal, and the
 * ISheetDetail members run the save workflow. CheckBeforeUpdate validates the edited master and
 * its detail rows under TempSheetNo, then fills in approve_flag and sheet_amt on the model. Update
 * saves the master and runs InsertTemp with sheet_no and TempSheetNo in one transaction. A check
 * sheet can only be validated against an existing IMCheckInitBll sheet named by check_no.
 * GetItemInfo and GetCRItemInfo look up items for entry; they reject items whose sale_flag is "2"
 * and pick the lookup by transNo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.Common;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 盘点单维护
    /// </summary>
    public class IMCheckMasterBll : ICommBll, ISheetDetail
    {
        /// <summary>
        /// Serves the master-sheet queries, validation lookups and the transactional save steps.
        /// </summary>
        private IMCheckMasterDal _dal = new IMCheckMasterDal();
        /// <summary>
        /// Used only by PageUpdate, for writes to detail rows.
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

        public t_im_check_master getMasterModel(string sheetNo)
        {
            // Same mapping pattern as the init sheet model: no rows gives a default model, and
            // oper_date and sheet_amt must parse or Parse throws.
            t_im_check_master mm = new t_im_check_master();
            DataTable dt = new DataTable();
            dt = _dal.getMasterMessage(sheetNo);

            if (dt != null && dt.Rows.Count > 0)
            {
                mm.sheet_no = sheetNo;
                mm.SheetNo = sheetNo;
                // check_no ties this sheet to an init sheet, and trans_no later decides in
                // CheckBeforeUpdate whether zero quantities are allowed.
                mm.check_no = dt.Rows[0]["check_no"].ToString().Trim();
                mm.trans_no = dt.Rows[0]["trans_no"].ToString().Trim();
                mm.branch_no = dt.Rows[0]["BRANCH_NO"].ToString().Trim();
                mm.oper_range = dt.Rows[0]["oper_range"].ToString().Trim();
                mm.oper_id = dt.Rows[0]["oper_id"].ToString().Trim();
                mm.oper_date = DateTime.Parse(dt.Rows[0]["oper_date"].ToString().Trim());
                mm.confirm_man = dt.Rows[0]["confirm_man"].ToString().Trim();
                // An empty or DBNull WORK_DATE leaves work_date unset instead of failing the
                // parse.
                if (!string.IsNullOrEmpty(dt.Rows[0]["WORK_DATE"].ToString().Trim()))
                {
                    mm.work_date = DateTime.Parse(dt.Rows[0]["WORK_DATE"].ToString().Trim());
                }
                mm.approve_flag = dt.Rows[0]["APPROVE_FLAG"].ToString().Trim();
                mm.check_cls = dt.Rows[0]["check_cls"].ToString().Trim();
                mm.meno = dt.Rows[0]["meno"].ToString().Trim();
                mm.sheet_amt = decimal.Parse(dt.Rows[0]["sheet_amt"].ToString().Trim());
                mm.branch_flag = dt.Rows[0]["branch_flag"].ToString().Trim();
                mm.oper_name = dt.Rows[0]["oper_name"].ToString().Trim();
            }

            return mm;
        }

        public DataTable getMaster(string sheetNo)
        {
            return _dal.getMaster(sheetNo);
        }
        #region 保存之前验证

        /// <summary>
        /// 验证商品
        /// </summary>
        /// <returns></returns>
        public DataRow GetCRItemInfo(string itemNo, string transNo, string branchNo, string PDNo, ref string retMsg)
        {
            // A null or empty itemNo returns null before retMsg is reset, so any old message
            // remains with the caller.
            if (string.IsNullOrEmpty(itemNo))
            {
                return null;
            }

            itemNo = itemNo.Trim();

            BDItemInfoBll itemInfoBll = new BDItemInfoBll();

            retMsg = string.Empty;

            // An unknown item returns null with an empty retMsg, so the caller sees the same
            // result as an item with no lookup row.
            if (!itemInfoBll.Exists(itemNo))
            {
                return null;
            }

            // Status is read per branch; sale_flag is checked only when exactly one status row
            // comes back, so zero or several rows skip the block.
            DataTable itemStatus = itemInfoBll.GetItemStatus(itemNo, branchNo);

            if (itemStatus != null && itemStatus.Rows.Count == 1)
            {
                //商品停用
                string saleFlag = itemStatus.Rows[0]["sale_flag"].ToString().Trim();
                if (saleFlag == "2") //不区分淘汰等原因
                {
                    retMsg = "商品[" + itemNo + "]已淘汰，禁止发生业务！";
                    return null;
                }
            }
            DataTable dt = new DataTable();
            // transNo must not be null, and the match is case-sensitive, so "cr" takes the other
            // path. On this path the lookup also uses branchNo and PDNo.
            if (transNo.Equals("CR")) // 盘点报损
            {
                dt = itemInfoBll.GetCRItemInfoByItemNo(itemNo, transNo, branchNo, PDNo);

            }
            else
            {
                // Other transaction types ignore branchNo and PDNo and look the item up by number
                // and type only.
                dt = itemInfoBll.GetItemByNo(itemNo, transNo);
            }




            // Only the first row is returned when the lookup yields several.
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }

            return null;
        }
        /// <summary>
        /// 验证商品
        /// </summary>
        /// <returns></returns>
        public DataRow GetItemInfo(string itemNo, string transNo, string branchNo, ref string retMsg)
        {
            // Same early exit as GetCRItemInfo: a null or empty item number returns null and
            // retMsg is left as it was.
            if (string.IsNullOrEmpty(itemNo))
            {
                return null;
            }

            itemNo = itemNo.Trim();

            BDItemInfoBll itemInfoBll = new BDItemInfoBll();

            retMsg = string.Empty;

            if (!itemInfoBll.Exists(itemNo))
            {
                return null;
            }

            // Differs from GetCRItemInfo in two ways: status is read without a branch, and on "CR"
            // GetItemInfoByItemNo is called without PDNo.
            DataTable itemStatus = itemInfoBll.GetItemStatus(itemNo);

            if (itemStatus != null && itemStatus.Rows.Count == 1)
            {
                //商品停用
                string saleFlag = itemStatus.Rows[0]["sale_flag"].ToString().Trim();
                if (saleFlag == "2") //不区分淘汰等原因
                {
                    retMsg = "商品[" + itemNo + "]已淘汰，禁止发生业务！";
                    return null;
                }
            }
            DataTable dt = new DataTable();
            if (transNo.Equals("CR")) // 盘点报损
            {
                dt = itemInfoBll.GetItemInfoByItemNo(itemNo, transNo, branchNo);

            }
            else
            {
                dt = itemInfoBll.GetItemByNo(itemNo, transNo);
            }




            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            return null;
        }

        public bool CheckItemRange(string check_no, string item_no, string range, string check_cls)
        {
            return _dal.CheckItemRange(check_no, item_no, range, check_cls);
        }

        public DataTable getYPCheckRange(string bSheetNo, string branchNO, string CheckRangeName, string clsName)
        {
            return _dal.getYPCheckRange(bSheetNo, branchNO, CheckRangeName, clsName);
        }

        public int InsertOrder(string strSHEET_NO, string strVOUCHER_NO, string branchNO, string CheckRangeName, string clsName)
        {
            // An empty sheet or voucher number returns 0 without touching the database; null is
            // not equal to string.Empty and so still reaches the DAL.
            if (strSHEET_NO != string.Empty && strVOUCHER_NO != string.Empty)
            {
                return _dal.InsertOrder(strSHEET_NO, strVOUCHER_NO, branchNO, CheckRangeName, clsName);
            }
            return 0;
        }
        #endregion

        #region ISheetDetail 成员

        object ISheetDetail.GetItemList(string sheeNo, object pageModel)
        {
            // A paging object that is not a PagingBase reaches the DAL as null because of the
            // as-cast.
            return _dal.GetItemListOfDetail(sheeNo, pageModel as PagingBase);
        }

        bool ISheetDetail.SelectItems(object sheetMaster, string sheetNo, List<string> itemNos, object listBarcode, out string alterMessage)
        {
            alterMessage = string.Empty;

            IDbTransaction conn = DBHelper.BeginSQLTrans();

            try
            {
                // sheetMaster must be a t_im_check_master: CheckNo is read through SheetBase and
                // branch_no through a direct cast. A wrong type throws inside the try and rolls
                // the transaction back.
                SheetBase SheetMaster = sheetMaster as SheetBase;
                _dal.SelectItems(sheetNo, itemNos, conn, SheetMaster.CheckNo, ((t_im_check_master)sheetMaster).branch_no);

            }
            catch (Exception ex)
            {
                conn.Rollback();

                throw ex;
            }

            // Commit runs only when the item insert did not throw.
            conn.Commit();
            return true;
        }

        bool ISheetDetail.ApproveDel(object sheetMaster, out string alterMessage)
        {
            alterMessage = string.Empty;

            return true;
        }

        bool ISheetDetail.PageUpdate(string sheetNo, DataTable pageData, out string alterMessage)
        {
            alterMessage = string.Empty;

            // Returns false when no detail row was affected.
            return _detailDal.PageUpdate(sheetNo, pageData) > 0;
        }

        public bool ImportData(ArrayList dataList, out string alterMessage)
        {
            alterMessage = "";
            return false;
        }
        bool ISheetDetail.CheckBeforeUpdate(object objSheetMaster, SheetState sheetState, out string alterMessage)
        {
            t_im_check_master SheetMaster = objSheetMaster as t_im_check_master;
            // Copies the page-bound SheetNo and TransNO into the fields that the checks below and
            // the DAL calls read.
            SheetMaster.sheet_no = SheetMaster.SheetNo;
            SheetMaster.trans_no = SheetMaster.TransNO;
            alterMessage = string.Empty;



            // Checks stop at the first failure, in this order: check_no present, init sheet
            // exists, every item number known, at least one detail row, then non-zero quantities
            // unless the sheet is "CR".
            if (string.IsNullOrEmpty(SheetMaster.check_no))
            {
                alterMessage = "盘点批号不为空，请输入！";
                return false;
            }

            IMCheckInitBll checkBll = new IMCheckInitBll();
            // check_no is looked up as an init sheet number, so the sheet fails validation unless
            // that init sheet exists.
            if (!checkBll.Exists(SheetMaster.check_no))
            {
                alterMessage = "盘点批号不存在或者已被删除，请重新输入！";
                return false;
            }

            // The first column of each row is an unknown item number. For rows 1001 and 1002 the
            // loop builds "1001,1002," and TrimEnd drops the final comma.
            DataTable _dataSrouce = _dal.DetailItemNoExist(SheetMaster.TempSheetNo);
            if (_dataSrouce.Rows.Count > 0)
            {
                for (int i = 0; i < _dataSrouce.Rows.Count; i++)
                {
                    alterMessage += _dataSrouce.Rows[i][0].ToString() + ",";
                }
                alterMessage = alterMessage.TrimEnd(',');
                // False only when every returned value was empty; validation then continues with
                // alterMessage left empty.
                if (!string.IsNullOrEmpty(alterMessage))
                {
                    alterMessage = string.Format("货号[{0}]不存在，请检查输入！", alterMessage);
                    return false;
                }
            }

            // A count of zero or less means the temp sheet has no detail rows.
            if (_dal.DetailExist(SheetMaster.TempSheetNo) <= 0)
            {
                alterMessage = "明细数据不能为空，请输入！";

                return false;
            }

            // trans_no is trimmed before the comparison, so "CR " still skips the zero check; a
            // null trans_no would throw here.
            if (SheetMaster.trans_no.Trim() != "CR")//盘点报损可以为0
            {
                DataTable dtZero = _dal.RealQtyZero(SheetMaster.TempSheetNo);
                if (dtZero != null && dtZero.Rows.Count > 0)
                {
                    StringBuilder strItemNo = new StringBuilder();
                    string strZnoSheet = string.Empty;
                    foreach (DataRow dr in dtZero.Rows)
                    {
                        // Each item number is trimmed and followed by a comma, and TrimEnd removes
                        // only the trailing separator.
                        strItemNo.AppendFormat("{0},", dr["item_no"].ToString().Trim());
                    }
                    strZnoSheet = strItemNo.ToString().TrimEnd(',');
                    alterMessage = string.Format("商品[{0}]数量为零，请输入！", strZnoSheet);
                    return false;
                }
            }

            // An empty or null flag becomes "0"; any existing value is kept.
            if (string.IsNullOrEmpty(SheetMaster.approve_flag))
            {
                SheetMaster.approve_flag = "0";
            }

            // sheet_amt is replaced with the DAL's amount for the temp rows each time validation
            // reaches this point, overwriting what the page sent.
            SheetMaster.sheet_amt = _dal.GetSheetAmt(SheetMaster.TempSheetNo);

            return true;
        }

        bool ISheetDetail.Update(object sheetMaster, out string alterMessage)
        {
            alterMessage = string.Empty;
            t_im_check_master SheetMaster = sheetMaster as t_im_check_master;
            // sheet_no is taken from SheetNo again, so this save still has a key if
            // CheckBeforeUpdate was skipped. The master update and InsertTemp then commit together
            // or not at all.
            SheetMaster.sheet_no = SheetMaster.SheetNo;


            IDbTransaction conn = DBHelper.BeginSQLTrans();

            try
            {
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

        bool ISheetDetail.InsertTemp(string aSheetNo, string bSheetNo)
        {
            // Runs InsertTemp on its own, in a separate transaction that commits only if the call
            // returns.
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
        #endregion

        public int PrintNumInc(string sheetNo, int num = 1)
        {
            // Forwards sheetNo and num, default 1, to the DAL and returns its result unchanged.
            return _dal.PrintNumInc(sheetNo, num);
        }
    }
}
