/*
 * Adjustment sheets are handled here in the same layout as the check sheet classes. ICommBll
 * members forward to IMCheckRecordMasterDal, and detail edits go through IMCheckRecordDetailDal.
 * The explicit ISheetDetail.Update saves the master and runs InsertTemp with sheet_no and
 * TempSheetNo in one transaction. The public Update(object, out string) is a separate member:
 * calls made through ISheetDetail reach the explicit implementation, and calls on the class type
 * reach the public one. CheckBeforeUpdate checks only that every item under TempSheetNo exists,
 * and it defaults approve_flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.Common;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 成本调整/盘点调整
    /// </summary>
    public class IMCheckRecordMasterBll : ICommBll, ISheetDetail
    {
        /// <summary>
        /// Serves the master queries, item checks and transactional save steps.
        /// </summary>
        private IMCheckRecordMasterDal _dal = new IMCheckRecordMasterDal();
        /// <summary>
        /// Used only by PageUpdate.
        /// </summary>
        private IMCheckRecordDetailDal _detailDal = new IMCheckRecordDetailDal();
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

        public t_im_checkrecord_master getMasterModel(string sheetNo)
        {
            t_im_checkrecord_master mm = new t_im_checkrecord_master();
            DataTable dt = new DataTable();
            dt = _dal.getMasterMessage(sheetNo);

            if (dt != null && dt.Rows.Count > 0)
            {
                // No column here is optional: oper_date must parse, and no work_date or sheet_amt
                // is read at all.
                mm.sheet_no = sheetNo;
                mm.SheetNo = sheetNo;
                mm.trans_no = dt.Rows[0]["trans_no"].ToString().Trim();
                mm.branch_no = dt.Rows[0]["branch_no"].ToString().Trim();
                mm.oper_id = dt.Rows[0]["oper_id"].ToString().Trim();
                mm.oper_name = dt.Rows[0]["oper_name"].ToString().Trim();
                mm.check_id = dt.Rows[0]["check_id"].ToString().Trim();
                mm.check_name = dt.Rows[0]["check_name"].ToString().Trim();
                mm.oper_date = DateTime.Parse(dt.Rows[0]["oper_date"].ToString().Trim());
                mm.approve_flag = dt.Rows[0]["approve_flag"].ToString().Trim();
                mm.memo = dt.Rows[0]["memo"].ToString().Trim();

            }

            return mm;
        }
        #region 保存之前验证
        /// <summary>
        /// 验证商品
        /// </summary>
        /// <returns></returns>
        public DataRow GetItemInfo(string itemNo, string transNo, string branchNo, ref string retMsg)
        {
            // A null or empty item number returns null without resetting retMsg.
            if (string.IsNullOrEmpty(itemNo))
            {
                return null;
            }

            itemNo = itemNo.Trim();

            BDItemInfoBll itemInfoBll = new BDItemInfoBll();

            retMsg = string.Empty;

            // An unknown item returns null with retMsg already cleared.
            if (!itemInfoBll.Exists(itemNo))
            {
                return null;
            }

            // Status is read without a branch; only a single status row with sale_flag "2" blocks
            // the item.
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
            // The branch-aware lookup is chosen when transNo is exactly "YP", not "CR" as in the
            // check sheet classes. Any other value uses GetItemByNo and ignores branchNo.
            if (transNo.Equals("YP"))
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







        #endregion
        #region ISheetDetail 成员

        object ISheetDetail.GetItemList(string sheeNo, object pageModel)
        {
            // A non-PagingBase paging object reaches the DAL as null.
            return _dal.GetItemListOfDetail(sheeNo, pageModel as PagingBase);
        }

        public bool SelectItems(object sheetMaster, string sheetNo, List<string> itemNos, object otherParm, out string alterMessage)
        {
            // Being public, this method also satisfies ISheetDetail; only sheetNo and itemNos
            // reach the DAL, and it returns true unless the DAL throws.
            alterMessage = string.Empty;

            IDbTransaction conn = DBHelper.BeginSQLTrans();

            try
            {
                _dal.SelectItems(sheetNo, itemNos, conn);

            }
            catch (Exception ex)
            {
                conn.Rollback();

                throw ex;
            }

            conn.Commit();
            return true;
        }

        public bool PageUpdate(string sheetNo, DataTable pageData, out string alterMessage)
        {
            alterMessage = string.Empty;

            // Returns false when no detail row was affected.
            return _detailDal.PageUpdate(sheetNo, pageData) > 0;
        }

        public bool Update(object sheetMaster, out string alterMessage)
        {
            alterMessage = string.Empty;

            return false;
        }

        public bool ApproveDel(object sheetMaster, out string alterMessage)
        {
            alterMessage = string.Empty;

            return true;
        }

        bool ISheetDetail.InsertTemp(string aSheetNo, string bSheetNo)
        {
            IDbTransaction conn = DBHelper.BeginSQLTrans();

            try
            {
                _dal.InsertTemp(aSheetNo, bSheetNo, conn);
                // Commit sits inside the try, so a failing commit is also rolled back and
                // rethrown.
                conn.Commit();
            }
            catch (Exception ex)
            {
                conn.Rollback();
                throw ex;
            }

            return true;
        }



        public bool CheckBeforeUpdate(object objSheetMaster, SheetState sheetState, out string alterMessage)
        {
            t_im_checkrecord_master SheetMaster = objSheetMaster as t_im_checkrecord_master;
            // Copies the page-bound SheetNo and TransNO into the fields the DAL reads.
            SheetMaster.sheet_no = SheetMaster.SheetNo;
            SheetMaster.trans_no = SheetMaster.TransNO;
            alterMessage = string.Empty;



            // The first column of each returned row is an unknown item number, comma-joined into
            // one message. If every value is empty, validation passes.
            DataTable _dataSrouce = _dal.DetailItemNoExist(SheetMaster.TempSheetNo);
            if (_dataSrouce.Rows.Count > 0)
            {
                for (int i = 0; i < _dataSrouce.Rows.Count; i++)
                {
                    alterMessage += _dataSrouce.Rows[i][0].ToString() + ",";
                }
                alterMessage = alterMessage.TrimEnd(',');
                if (!string.IsNullOrEmpty(alterMessage))
                {
                    alterMessage = string.Format("货号[{0}]不存在，请检查输入！", alterMessage);
                    return false;
                }
            }



            // An empty or null approve_flag becomes "0".
            if (string.IsNullOrEmpty(SheetMaster.approve_flag))
            {
                SheetMaster.approve_flag = "0";
            }


            return true;
        }

        bool ISheetDetail.Update(object sheetMaster, out string alterMessage)
        {
            alterMessage = string.Empty;
            t_im_checkrecord_master SheetMaster = sheetMaster as t_im_checkrecord_master;
            // sheet_no is refreshed from SheetNo. The master update and InsertTemp share one
            // transaction and commit only when both succeed.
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

        #endregion

        public int PrintNumInc(string sheetNo, int num = 1)
        {
            // Forwards sheetNo and num, default 1, to the DAL.
            return _dal.PrintNumInc(sheetNo, num);
        }
    }
}
