/*
 * Reads item and match data for item pairing, and replaces the stored matches of a combination
 * item inside one database transaction. The lookups forward to BDItemMatchDal. DeleteItemMatch
 * opens a transaction through DBHelper, deletes the old matches, inserts each row of the supplied
 * table, and commits only when every step succeeds.
 */
using System;
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;

namespace EVMETOR.ISHOP4.BLL
{
    public class BDItemMatchBll
    {
        private BDItemMatchDal _dal = new BDItemMatchDal();
        
        /// <summary>
        /// 查询符合条件的商品列表
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public DataTable GetItemMaster(string filter)
        {
            return _dal.GetItemMaster(filter);
        }
        /// <summary>
        /// 获取搭配商品信息
        /// </summary>
        /// <param name="itemno"></param>
        /// <returns></returns>
        public DataTable GetMatchItem(string itemno)
        {
            return _dal.GetMatchItem(itemno);
        }
        /// <summary>
        /// 试算搭配商品结果
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <param name="itemno"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public DataTable GetCalcItem(DateTime begin, DateTime end, string itemno, int num)
        {
            return _dal.GetCalcItem(begin, end, itemno, num);
        }
        /// <summary>
        /// 删除后新增搭配信息
        /// </summary>
        /// <param name="combItemno"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool DeleteItemMatch(string combItemno, DataTable dt)
        {
            var tran = EVMETOR.ISHOP4.DAL.DBHelper.BeginSQLTrans();
            var num = 0;
            try
            {
                // Deletion runs first, so a null or empty table leaves the item with no matches
                // once the transaction commits.
                _dal.DeleteItemMatch(combItemno, tran);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // One model object is reused; each row overwrites all four fields and IsNew
                    // before its insert.
                    var model = new t_bd_item_match();
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Each row must hold the columns match_item_no, item_no, memo and
                        // ch_message; a DBNull value becomes an empty string through ToString.
                        model.match_item_no = dr["match_item_no"].ToString();
                        model.IsNew = true;
                        model.item_no = dr["item_no"].ToString();
                        model.memo = dr["memo"].ToString();
                        model.ch_message = dr["ch_message"].ToString();
                        num += _dal.InsertMatchItemNo(model, tran);
                    }
                }
                tran.Commit();
                return true;
            }
            catch (Exception ex)
            {
                // Undoes the delete and any inserts made so far, then rethrows, so callers get the
                // exception rather than a false return.
                tran.Rollback();
                throw ex;
            }
        }
    }
}
