/*
 * Maintains sheets that swap one raw-material item for another inside bill-of-materials (BOM)
 * recipes. A sheet is one master row plus one detail row that pairs an old item number with a new
 * one. Save creates a sheet. Confirm approves it and rewrites the BOM detail rows. UpdateItemPrice
 * then recomputes the cost of each affected combined item from those rewritten rows. Other methods
 * list sheets, show one sheet's detail, or delete an unapproved sheet. Every method reports
 * through the shared result field.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq; 
using EVMETOR.ESHOP5.Application.Core;
using EVMETOR.ESHOP5.Domain.Common;
using EVMETOR.ESHOP5.Domain.Common.Implement;
using EVMETOR.ESHOP5.Entity;
using EVMETOR.ESHOP5.Common;

namespace EVMETOR.ALBELIX.Application.Bas
{
    public class YuanLiaoChangeAppService : BaseAppService
    {
        /// <summary>
        /// Every method writes into this one instance and returns it. State, Msg or Data set by an
        /// earlier call on the same service object stay set unless a later call overwrites them.
        /// </summary>
        IResult ir = new IResult();

        /// <summary>
        /// Builds one filter for each non-empty argument: a substring match on sheet_no, and
        /// inclusive bounds on oper_date and on work_date. Date text that Convert.ToDateTime cannot
        /// parse throws; the catch below turns that into State false with the exception message.
        /// </summary>
        public IResult GetBomReplaceMasterInfo(string sheet_no, string beginDate, string endDate,string beginDate_sh,string endDate_sh,int pagesize,int pageindex)
        {
            try
            {
                List<System.Linq.Expressions.Expression<Func<t_bd_item_replace_master, bool>>> whereList = new List<System.Linq.Expressions.Expression<Func<t_bd_item_replace_master, bool>>>();
                int countnum = 0;//返回的总记录
                if (!string.IsNullOrEmpty(sheet_no))
                {
                    whereList.Add(a => a.sheet_no.Contains(sheet_no));
                }
                if (!string.IsNullOrEmpty(beginDate))
                {
                    // Each block declares its own time variable, so every lambda captures its own
                    // bound and not the last one parsed.
                    DateTime time = Convert.ToDateTime(beginDate);
                    whereList.Add(a => a.oper_date >= time);
                }
                if (!string.IsNullOrEmpty(endDate))
                {
                    DateTime time = Convert.ToDateTime(endDate);
                    whereList.Add(a => a.oper_date <= time);
                }
                if (!string.IsNullOrEmpty(beginDate_sh))
                {
                    DateTime time = Convert.ToDateTime(beginDate_sh);
                    whereList.Add(a => a.work_date >= time);
                }
                if (!string.IsNullOrEmpty(endDate_sh))
                {
                    DateTime time = Convert.ToDateTime(endDate_sh);
                    whereList.Add(a => a.work_date <= time);
                }
                // The repository applies the filters, sorting and paging, and passes the total
                // matching count back through countnum for the caller's pager.
                var query = this.Repository.Query<t_bd_item_replace_master, string>(whereList, e => e.sheet_no, false, pageindex, pagesize, out countnum);

                 
                // Reorders the page the repository returned by sheet number, newest first.
                query = query.OrderByDescending(e => e.sheet_no); 

                //数据转换成List 类型
                var items = query.ToList();

                ir.Data = new
                {
                    countnum = countnum,
                    data = items
                };
            }
            catch (Exception ex)
            {
                Logger.Error("获取配方信息", ex);

                ir.State = false;
                ir.Msg = ex.Message;
            }

            return ir;
        }

        /// <summary>
        /// Writes the master and detail rows in one transaction, so a failure in either leaves
        /// neither behind. Any exception is rolled back and rethrown to the caller rather than put
        /// into the result.
        /// </summary>
        public IResult Save(string item_no ,string item_no_new ,string oper_id ,string memo ,string branchNo)
        {
            using (var transaction = this.Repository.Database.BeginTransaction())
            {
                try
                {
                    t_bd_item_replace_master master = new t_bd_item_replace_master();
                    master.oper_id = oper_id;
                    // The sheet number comes from the shared numbering service, using prefix "RL"
                    // and the branch. The detail row reuses it as the link to the master.
                    master.sheet_no = new SheetNoService().GetSheetNo("RL", branchNo);
                    // New sheets start with approve_flag "0". DeleteSheet only removes master rows
                    // still carrying this value.
                    master.approve_flag = "0";
                    master.oper_date = DateTime.Now;
                    master.memo = memo;
                    this.Repository.Add(master);

                    t_bd_item_replace_detail detail = new t_bd_item_replace_detail();
                    detail.sheet_no = master.sheet_no;
                    detail.old_item_no = item_no;
                    detail.item_no = item_no_new;
                    this.Repository.Add(detail);

                    this.Repository.Save();

                    //事务提交
                    transaction.Commit();

                    // Reads the master back after commit, so the caller gets the row as stored.
                    var items = Repository.t_bd_item_replace_master.Where(f => f.sheet_no == master.sheet_no);
                    ir.Data = items.FirstOrDefault();

                    return ir;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();

                    throw ex;
                }
            }
        }

        /// <summary>
        /// The item lookups and the building of the update list happen outside the transaction.
        /// Only the queued writes below run inside it. Only the first detail row of the sheet is
        /// used.
        /// </summary>
        public IResult Confirm(string sheet_no, string oper_id)
        { 
            var items = Repository.t_bd_item_replace_detail.Where(f => f.sheet_no == sheet_no);
            var detail = items.FirstOrDefault();

            string sql = string.Empty;

            var item_info = Repository.t_bd_item_info.Where(f => f.item_no == detail.item_no).FirstOrDefault();
            // The new item must have combine_sta "9". Otherwise the sheet is rejected with a
            // message naming the item, and nothing is written.
            if (!item_info.combine_sta.Equals("9"))
            {
                ir.Msg = item_info.item_no + "商品类型不是原料,审核失败";
                ir.State = false;
                return ir;
            }

            // Loads every BOM detail row and queues parameterised SQL for each one. The {0}
            // placeholders become command parameters when executed.
            var list_bom = Repository.t_bd_item_bom_detail.Select(f => f).ToList();
            List<KeyValuePair<string, object[]>> sqlList = new List<KeyValuePair<string, object[]>>();
            list_bom.ForEach(i =>
                {
                    // For a row holding the old item, this queues a statement that renames the old
                    // item to the new one across all BOM rows. The statement is queued once per
                    // matching row.
                    if (i.item_no.Equals(detail.old_item_no))
                    {
                        sql = "update t_bd_item_bom_detail set item_no={0} where item_no={1}";
                        sqlList.Add(new KeyValuePair<string, object[]>(sql, new object[] { detail.item_no, detail.old_item_no }));
                    }

                    // The cost update for a matching row filters on the new item number. It works
                    // because it is queued after, and so runs after, the rename above. Example:
                    // old X, new Z, rows A (X) and B (Y). The queue becomes: rename X to Z; set
                    // A's cost to Z's price where item is Z; set B's cost to Y's price.
                    if (i.item_no.Equals(detail.old_item_no))
                    {
                        var item = Repository.t_bd_item_info.Where(f => f.item_no == detail.item_no).Select(f => new { f.price }).FirstOrDefault();
                        sql = @"UPDATE t_bd_item_bom_detail SET cost_price = {0} 
                                    WHERE comb_item_no = {1} AND bom_no = {2} AND item_no = {3} ";
                        sqlList.Add(new KeyValuePair<string, object[]>(sql, new object[] { item.price, i.comb_item_no, i.bom_no, detail.item_no }));

                        return;
                    }
                    // Rows not holding the old item get their cost refreshed from their own item's
                    // current price.
                    var item2 = Repository.t_bd_item_info.Where(f => f.item_no == i.item_no).Select(f => new { f.price }).FirstOrDefault();
                    sql = @"UPDATE t_bd_item_bom_detail SET cost_price = {0} 
                                    WHERE comb_item_no = {1} AND bom_no = {2} AND item_no = {3} ";
                    sqlList.Add(new KeyValuePair<string, object[]>(sql, new object[] { item2.price, i.comb_item_no, i.bom_no, i.item_no }));
                });

            using (var trans = this.Repository.Database.BeginTransaction())
            {
                try
                {
                    //更新主表审核标识
                    sql = @"update t_bd_item_replace_master set approve_flag='1', 
                                    confirm_man={0}, 
                                    work_date={1} 
                                    where sheet_no = {2} and (approve_flag <> '1' or approve_flag is null)";

                    this.Repository.Database.ExecuteSqlCommand(sql, oper_id, DateTime.Now, sheet_no);
                    // The queued statements run in list order inside the same transaction, so
                    // approval and BOM changes commit or roll back together.
                    sqlList.ForEach(s =>
                        {
                            this.Repository.Database.ExecuteSqlCommand(s.Key, s.Value);
                        });

                    //事务提交
                    trans.Commit();

                }
                catch (Exception ex)
                {
                    trans.Rollback();

                    throw ex;
                }
            }

            return ir;
        }

        public IResult GetBomReplaceDetailInfo(string sheet_no)
        {
            try
            {
                // Joins the detail row to item info twice: alias o for the old item and n for the
                // new one. Both items' name, unit and size come back side by side. Being inner
                // joins, a detail row whose item has no item info row is left out.
                string strSql = @"SELECT
                                    t_bd_item_replace_detail.sheet_no,   
                                    t_bd_item_replace_detail.old_item_no,
                                    o.item_name as o_item_name,
                                    o.unit_no as o_unit_no,
                                    o.item_size as o_item_size,
                                    n.item_name as item_name,
                                    n.unit_no as unit_no,
                                    n.item_size as item_size,
                                    t_bd_item_replace_detail.item_no
                                    FROM t_bd_item_replace_detail ,t_bd_item_info o ,t_bd_item_info n
                                    WHERE 
                                    o.item_no = t_bd_item_replace_detail.old_item_no and 
                                    n.item_no = t_bd_item_replace_detail.item_no and 
                                    t_bd_item_replace_detail.sheet_no = @sheet_no";

                #region
                // Uses its own SqlConnection on the same connection string instead of the
                // repository's context.
                using (var sqlConn = new SqlConnection(this.Repository.Database.Connection.ConnectionString))
                {
                if (sqlConn.State != System.Data.ConnectionState.Open)
                {
                    sqlConn.Open();
                }
                // ReadUncommitted lets this read return rows from other transactions that are not
                // yet committed.
                using (var transaction = sqlConn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted))
                {
                    try
                    {
                        var command = new SqlCommand(strSql, sqlConn, transaction);
                        // A null sheet number is sent as an empty string.
                        command.Parameters.AddWithValue("@sheet_no", sheet_no ?? string.Empty);
                        // The timeout is in seconds, so the query may run up to six minutes.
                        command.CommandTimeout = 360;
                        System.Data.DataTable dt = new System.Data.DataTable();
                        SqlDataAdapter sda = new SqlDataAdapter(command);
                        sda.Fill(dt);

                        transaction.Commit();

                        ir.Data = dt;

                        return ir;
                    }
                    catch (Exception ex)
                    {
                        // Rolls back the read transaction and rethrows. The outer catch logs it
                        // and reports State false with the message.
                        transaction.Rollback();

                        throw ex;
                    }
                }
                }
                #endregion
            }
            catch (Exception ex)
            {
                Logger.Error("获取配方信息", ex);

                ir.State = false;
                ir.Msg = ex.Message;
            }

            return ir;
        }

        /// <summary>
        /// Recomputes unit cost for every combined item whose BOM uses the sheet's new item. It
        /// relies on cost_price values that Confirm already wrote. An unapproved sheet returns Data
        /// "1000" with State true and a message, and changes nothing.
        /// </summary>
        public IResult UpdateItemPrice(string sheet_no)
        {
            var head = Repository.t_bd_item_replace_master.Where(f => f.sheet_no == sheet_no).FirstOrDefault();
            if (!head.approve_flag.Equals("1"))
            {
                ir.Data = "1000";
                ir.Msg = sheet_no + "单据还未审核,请先审核后再进行操作";
                ir.State = true;
                return ir;
            }


            var items = Repository.t_bd_item_replace_detail.Where(f => f.sheet_no == sheet_no);
            var replace_detail = items.FirstOrDefault();

            var item_bom = Repository.t_bd_item_bom_detail.Where(f => f.item_no == replace_detail.item_no).ToList();
            List<KeyValuePair<string, object[]>> sqlList = new List<KeyValuePair<string, object[]>>();
            string sql = string.Empty;
            item_bom.ForEach(I => {

                // Uses all BOM rows of the combined item, not just the one that matched, plus its
                // BOM master for the batch output.
                var list_bom = Repository.t_bd_item_bom_detail.Where(f => f.comb_item_no == I.comb_item_no).ToList();
                var bom_master = Repository.t_bd_item_bom_master.Where(f => f.comb_item_no == I.comb_item_no).FirstOrDefault();
                decimal Price = 0;
                list_bom.ForEach(J => {
                    // Example: rows with qty 2 at cost 1.5 and qty 1 at cost 3 sum to 6. Divided
                    // by Batch_output 4, the cost is 1.5. Math.Round here uses banker's rounding
                    // to 4 places. A Batch_output of zero throws DivideByZeroException.
                    Price += (J.item_qty * J.cost_price);
                });

                Price = Math.Round(Price / bom_master.Batch_output, 4);
                   // The same computed cost is written to the BOM master, to the item's price, and
                   // to every branch price row of that combined item. A combined item that uses
                   // the new item on several rows is queued once per row, each time with the same
                   // value.
                   sql = "update t_bd_item_bom_master set cost_price={0} where comb_item_no={1}";
                   sqlList.Add(new KeyValuePair<string, object[]>(sql, new object[] { Price, I.comb_item_no }));

                   sql = "update t_bd_item_info set price={0} where item_no={1}";
                   sqlList.Add(new KeyValuePair<string, object[]>(sql, new object[] { Price, I.comb_item_no }));

                 //更新门店价格
                   sql = "update t_pc_branch_price set price={0} where item_no={1}";
                   sqlList.Add(new KeyValuePair<string, object[]>(sql, new object[] { Price, I.comb_item_no }));
            });

            // All queued price updates commit together or are rolled back and rethrown.
            using (var trans = this.Repository.Database.BeginTransaction())
            {
                try
                {
                    sqlList.ForEach(s =>
                    {
                        this.Repository.Database.ExecuteSqlCommand(s.Key, s.Value);
                    });
                   
                    //事务提交
                    trans.Commit();

                }
                catch (Exception ex)
                {
                    trans.Rollback();

                    throw ex;
                }
            }

            return ir;
        }

        /// <summary>
        /// The approval check and both deletes share one transaction. Returning early here ends it
        /// without committing, but nothing has been written by then.
        /// </summary>
        public IResult DeleteSheet(string sheet_no)
        {
            using (var transaction = this.Repository.Database.BeginTransaction())
            {
                try
                {
                    //删除主表数据
                    var head = Repository.t_bd_item_replace_master.Where(f=>f.sheet_no==sheet_no).FirstOrDefault();
                    // An approved sheet is refused with Data "1000", State true and a message. A
                    // sheet with no master row still runs both deletes, which then match nothing
                    // in the master table.
                    if(head!=null&&head.approve_flag.Equals("1")){
                        ir.Data = "1000";
                        ir.Msg = sheet_no + "单据已审核,不能进行删除操作";
                        ir.State = true;
                        return ir;
                    }

                    List<string> sqlList = new List<string>();
                    string sql = string.Empty;

                    // The master delete also requires approve_flag '0', so a master with any other
                    // flag stays. The detail delete has no such condition and removes the sheet's
                    // detail rows regardless.
                    sql = "DELETE t_bd_item_replace_master WHERE approve_flag='0' and sheet_no={0}";
                    sqlList.Add(sql);

                    sql = "DELETE t_bd_item_replace_detail WHERE sheet_no={0}";
                    sqlList.Add(sql);
                    sqlList.ForEach(s =>
                        {
                            this.Repository.Database.ExecuteSqlCommand(s, sheet_no);
                        });

                    transaction.Commit();

                    return ir;

                }
                catch (Exception ex)
                {
                    transaction.Rollback();

                    throw ex;
                }
            }
        }
    }
}
