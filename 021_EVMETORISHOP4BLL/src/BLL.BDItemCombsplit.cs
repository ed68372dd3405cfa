/*
 * Business-layer facade over the combination-item data access object: most public methods pass
 * their arguments to the matching method on one shared DAL instance and return its result
 * unchanged. The save routines do more. Each opens a database transaction and deletes the existing
 * rows of a combination. It then inserts one row per entry of a caller-supplied DataTable under
 * that same transaction and commits, or rolls back and rethrows on any exception. itemNumExists
 * turns the DAL's string reply into a bool. The two Clear methods reuse the save routines with an
 * empty table so that only the delete step runs.
 */
using System;
using System.Linq;
using System.Data;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.Common;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// Implements ICommBll. Its interface region holds the generic record operations (Exists,
    /// Insert, Update, Delete, Select), keyed by combination number plus component number, next to
    /// lookups that have no logic of their own here.
    /// </summary>
    public class BDItemCombsplitBll : ICommBll
    {
        /// <summary>
        /// A single DAL object is created with the instance and shared by every method. The save
        /// routines also hand it their transaction, so the deletes and inserts of one call run
        /// against the same transaction.
        /// </summary>
        private EVMETOR.ISHOP4.DAL.BDItemCombsplitDal _dal = new EVMETOR.ISHOP4.DAL.BDItemCombsplitDal();
        #region ICommBll 成员

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="comb_item_no">组合单品编号(主键)</param>
        /// <param name="item_no">单品编号(主键)</param>
        /// <returns>true表示存在，false表示不存在</returns>
        public bool Exists(string comb_item_no, string item_no)
        {
            return _dal.Exists(comb_item_no, item_no);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="objModel">实体Model</param>
        /// <returns>true表示存在，false表示不存在</returns>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="objModel">实体Model</param>
        /// <returns>0表示失败,1表示成功,-1出错</returns>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="objModel">实体Model</param>
        /// <returns>0表示失败,1表示成功,-1出错</returns>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="comb_item_no">组合单品编号(主键)</param>
        /// <param name="item_no">单品编号(主键)</param>
        /// <returns>0表示失败,1表示成功,-1出错</returns>
        public int Delete(string comb_item_no, string item_no)
        {
            return _dal.Delete(comb_item_no, item_no);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="objModel">实体Model</param>
        /// <returns>0表示失败,1表示成功,-1出错</returns>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <returns>数据集DataTable</returns>
        public DataTable Select()
        {
            return _dal.Select();
        }

        //获取组合商品的原材料信息
        public DataTable SelectPeiFang_detail(string itemNo)
        {
            return _dal.SelectPeiFang_detail(itemNo);
        }

        /// <summary>
        /// 组合商品配方维护查询
        /// </summary>
        public PagingBase SelectQureyPeiFang(string itemNo, string itemComItemNo, string itemCombineSta, PagingBase pageModel)
        {
            return _dal.SelectQureyPeiFang(itemNo, itemComItemNo, itemCombineSta, pageModel);
        }

        public PagingBase SelectQurey(string itemNo, string itemComItemNo, string itemCombineSta, PagingBase pageModel)
        {
            return _dal.SelectQurey(itemNo, itemComItemNo, itemCombineSta, pageModel);
        }

        public DataTable SelectOrderMessage(string itemNo)
        {
            return _dal.SelectOrderMessage(itemNo);
        }

        /// <summary>
        /// 检查组合商品是否存在组合关系
        /// </summary>
        public string itemCombExists(string itemNo)
        {
            return _dal.itemCombExists(itemNo);
        }

        /// <summary>
        /// 检查组合商品是否存在组合关系,DAL层会过滤删除或暂停的已加组合的商品
        /// </summary>
        public string itemCombExistsByAutoProcess(string itemNo)
        {
            return _dal.itemCombExistsByAutoProcess(itemNo);
        }

        /// <summary>
        /// 检查商品是否存在
        /// </summary>
        public bool itemNumExists(string itemNo)
        {
            // The DAL answers with a string, and only the exact value "0" gives false; "1", "5" or
            // an empty string all give true.
            if (_dal.itemNumExists(itemNo) == "0")
            {
                return false;
            }
            return true;
        }

        public bool itemStockNum(string itemNo)
        {
            return _dal.itemStockNum(itemNo);
        }

        public bool itemPStockNum(string itemNo)
        {
            return _dal.itemPStockNum(itemNo);
        }

        public bool ItemPBizNum(string itemNo)
        {
            return _dal.ItemPBizNum(itemNo);
        }

        /// <summary>
        /// 判断商品是否有库存.
        /// </summary>
        /// <param name="itemNo">商品编码.</param>
        /// <returns>true:有库存,false:无库存.</returns>
        public bool SearchInventory(string itemNo)
        {
            return _dal.SearchInventory(itemNo);
        }

        /// <summary>
        /// 是否需要设置尾货仓位.
        /// </summary>
        /// <param name="itemNo">商品编号.</param>
        /// <returns>true:需要,false:不需要.</returns>
        public bool SearchTendLuggage(string itemNo)
        {
            return _dal.SearchTendLuggage(itemNo);
        }

        /// <summary>
        /// 保存组合单品编号组合配方信息
        /// </summary>
        /// <param name="combItemNo">组合单品编号</param>
        /// <param name="dt">组合信息</param>
        /// <returns>true:成功,false:失败</returns>
        public bool UpdateCombItemNo(string combItemNo, DataTable dt)
        {
            // Replace-all save: the stored formula rows of combItemNo are deleted first and the
            // rows of dt are inserted afterwards. Both steps share one transaction, so a failure
            // part-way leaves the previous formula in place.
            IDbTransaction tran = DAL.DBHelper.BeginSQLTrans();
            var r = 0;
            try
            {
                // Deleting first makes the stored rows end up exactly matching dt instead of old
                // rows plus new ones. With an empty dt this call is the only write.
                _dal.DelCombItemNo(combItemNo, tran);

                // One model object is reused for every row; each field set in the loop is
                // overwritten before the next insert.
                var tmsp = new t_bd_item_combsplit();
                //2001无配方时，dt行数为0，故需要增加行数是否大于0的判断条件
                if (((dt.Rows.Count > 0) && (dt.Rows != null)))
                {
                    for (var i = 0; (i <= (dt.Rows.Count - 1)); i++)
                    {
                        // Rows whose item_no is blank after trimming are skipped and add nothing
                        // to r.
                        if ((dt.Rows[i]["item_no"].ToString().Trim() != ""))
                        {
                            tmsp.comb_item_no = combItemNo.Trim();
                            tmsp.item_no = dt.Rows[i]["item_no"].ToString().Trim();
                            // decimal.Parse throws on a non-numeric or empty quantity cell. That
                            // exception reaches the catch, which rolls back the earlier delete as
                            // well.
                            tmsp.item_qty = decimal.Parse(dt.Rows[i]["item_qty"].ToString().Trim());
                            tmsp.memo = dt.Rows[i]["memo"].ToString().Trim();
                            // r sums what the DAL insert reports for each row; three valid rows
                            // each returning 1 give r = 3.
                            r = (r + _dal.InsertCombItemNo(tmsp, tran));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rollback discards the delete and any inserts made so far, and the exception then
                // goes on to the caller.
                tran.Rollback();
                throw ex;
            }
            //添加必须提交事务
            tran.Commit();
            // The commit happens even when nothing was inserted. A table with no valid rows
            // therefore clears the formula and still returns false, while true means at least one
            // insert reported a positive count.
            if ((r > 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 根据单品编号找到该商品所属板块
        /// </summary>
        /// <param name="itemNO">组合编号</param>
        /// <returns>组合单品编号</returns>
        public string GetCombItemNo(string itemNO)
        {
            return _dal.GetCombItemNo(itemNO);
        }

        /// <summary>
        /// 判断套件组成商品是否为寄存
        /// </summary>
        /// <param name="itemNo">套件组成单品编号</param>
        /// <returns>string</returns>
        public string GetIsKBItemDetail(string itemNo)
        {
            return _dal.GetIsKBItemDetail(itemNo);
        }

        /// <summary>
        /// 判断供应商是否为门店自采
        /// </summary>
        /// <param name="supcustNo">供应商编号</param>
        /// <param name="branchNo">门店编号</param>
        public string GetCheckCustomIsBranch(string supcustNo, string branchNo)
        {
            return _dal.GetCheckCustomIsBranch(supcustNo, branchNo);
        }

        /// <summary>
        /// 验证商品是否组合商品
        ///  </summary>
        /// <param name="itemno">商品编号</param>
        /// <printure>
        /// 若组合商品关系表中有商品编号数据,则返回true,事件过程
        /// </printure>
        public bool IsCombineItem(string itemno)
        {
            return _dal.IsCombineItem(itemno);
        }

        public string IsComponentItem(string itemno)
        {
            return _dal.IsComponentItem(itemno);
        }
        /// <summary>
        /// 根据商品编号获取所有组合单品编号，返回的集合用（油角）隔开
        /// </summary>
        public System.Data.DataTable GetCombItemNos(string itemNos)
        {
            return _dal.GetCombItemNos(itemNos);
        }

        #endregion

        /// <summary>
        /// 获得商品具体信息
        /// </summary>
        /// <param name="itemNo">商品编号</param>
        public PagingBase SelectQureyComInfo(string itemNo, string itemComItemNo, string itemCombineSta, PagingBase pageModel)
        {
            return _dal.SelectQureyComInfo(itemNo, itemComItemNo, itemCombineSta, pageModel);
        }

        /// <summary>
        /// 获取组合商品主商品
        /// </summary>
        public DataTable GetSuitMaster()
        {
            return _dal.GetSuitMaster();
        }

        /// <summary>
        /// 获取组合商品的配件
        /// </summary>
        public DataTable GetSuitItem(string itemno)
        {
            return _dal.GetSuitItem(itemno);
        }

        /// <summary>
        /// 获取组合商品的配件
        /// </summary>
        public DataTable GetSuititemChange(string masterno, string detailno)
        {
            return _dal.GetSuititemChange(masterno, detailno);
        }

        /// <summary>
        /// 保存组合商品配件
        /// </summary>
        /// <param name="combItemNo">组合单品编号</param>
        /// <param name="dt">组合信息</param>
        /// <returns>true:成功,false:失败</returns>
        public bool UpdateSuitItem(string combItemno, DataTable dt)
        {
            // Follows the same delete-then-insert pattern as UpdateCombItemNo, but for
            // accessories. Rows are inserted without a blank item_no check, each row gets a sort
            // number, and the method returns true whenever the commit is reached, whatever the
            // inserts reported.
            var tran = DAL.DBHelper.BeginSQLTrans();
            int r = 0;
            try
            {
                _dal.DeleteSuitItem(combItemno, tran);
                // A null or empty dt skips the loop, so only the delete runs; ClearSuitItem relies
                // on this.
                if (dt != null && dt.Rows.Count > 0)
                {
                    var item = new t_bd_item_combsplit();
                    DataRow row;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        row = dt.Rows[i];
                        // sort_no follows row order starting at 1, so the third row of dt is
                        // stored with sort_no 3.
                        item.sort_no = i + 1;
                        item.comb_item_no = combItemno;
                        item.IsNew = true;
                        item.item_no = row["item_no"].ToString();
                        // If TryDec yields zero or less, the stored quantity is 1, so a row
                        // entered as 0 or -2 still counts as one accessory; a positive result is
                        // kept as is.
                        item.item_qty = SIString.TryDec(row["item_qty"].ToString()) <= 0 ? 1 : SIString.TryDec(row["item_qty"].ToString());//默认配件数量为1
                        item.memo = row["memo"].ToString();
                        r += _dal.InsertCombItemNo(item, tran);
                    }
                }
                tran.Commit();
                return true;
            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
        }


        /// <summary>
        /// 保存组合商品配件的配件
        /// </summary>
        /// <param name="combItemNo">组合单品编号</param>
        /// <param name="dt">组合信息</param>
        /// <returns>true:成功,false:失败</returns>
        public bool UpdateSuitChange(string suititemno, string subno, DataTable dt)
        {
            // Saves the sub-options of accessory subno within combination suititemno in one
            // transaction. Rows matching both keys are deleted first. Each dt row is then inserted
            // with the same quantity default as UpdateSuitItem, plus an add_price read from the
            // row.
            var tran = DAL.DBHelper.BeginSQLTrans();
            int r = 0;
            try
            {
                _dal.DeleteSuitChange(suititemno, subno, tran);
                if (dt != null && dt.Rows.Count > 0)
                {
                    var item = new t_bd_item_combsplit_sup();
                    DataRow row;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        row = dt.Rows[i];
                        item.item_no_sub = subno;
                        item.comb_item_no = suititemno;
                        item.IsNew = true;
                        item.item_no = row["item_no"].ToString();
                        item.item_qty = SIString.TryDec(row["item_qty"].ToString()) <= 0 ? 1 : SIString.TryDec(row["item_qty"].ToString());//默认配件数量为1
                        item.memo = row["memo"].ToString();
                        // add_price has no fallback, unlike item_qty: whatever TryDec returns is
                        // stored.
                        item.add_price = SIString.TryDec(row["add_price"].ToString());
                        r += _dal.InsertSuitChangeItemNo(item, tran);
                    }
                }
                tran.Commit();
                return true;
            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
        }

        /// <summary>
        /// 清除组合商品的配件
        /// </summary>
        public bool ClearSuitItem(string combItemno)
        {
            // The new empty DataTable makes UpdateSuitItem delete the accessories, insert nothing
            // and return true once committed.
            return UpdateSuitItem(combItemno, new DataTable());
        }


        /// <summary>
        /// 清除组合商品的配件
        /// </summary>
        public bool ClearSuitChange(string combItemno, string subno)
        {
            // Likewise, the empty table leaves only the delete of the rows for combItemno and
            // subno.
            return UpdateSuitChange(combItemno, subno, new DataTable());
        }

    }
}
