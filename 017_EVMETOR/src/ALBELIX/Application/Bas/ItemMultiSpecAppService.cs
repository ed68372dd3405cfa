/*
 * Stores and reads rows of t_bak_multiSpec, each linking an item_no to a spec_item_no with a short
 * name, status and operator. SaveSpec takes a JSON batch where each row's bakSaveMode picks add,
 * update or delete, and runs the whole batch in one database transaction. GetSpecMaster lists the
 * distinct item numbers that have spec rows, and GetSpecDetail lists the spec rows of one item.
 * Both read methods open their own SqlConnection under a read-uncommitted transaction and return a
 * DataTable. Delete removes one row by Id with raw SQL.
 */
using Newtonsoft.Json.Linq;
using EVMETOR.ESHOP5.Application.Core;
using EVMETOR.ESHOP5.AutoMapper;
using EVMETOR.ESHOP5.Common;
using EVMETOR.ESHOP5.Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;

namespace EVMETOR.ALBELIX.Application.Bas
{
    public class ItemMultiSpecAppService : BaseAppService
    {
        /// <summary>
        /// One result object shared by every call on this instance: the read methods set only Data
        /// on success, so State and Msg keep whatever an earlier call left in them.
        /// </summary>
        IResult ir = new IResult();

        /// <summary>
        /// 商品多规格关系设置保存
        /// </summary>
        public IResult SaveSpec(Dictionary<string, JToken> conditions, string currentOperId)
        {
            try
            {
                // The "add_data" key must be present, since a missing key makes the dictionary
                // indexer throw, which the catch below turns into a failed result.
                var dataList = conditions["add_data"].ToObject<List<t_bak_multiSpecMaster>>();
                var updateSql = string.Empty;
                // The raw UPDATE statements and the later Repository.Save run under this one
                // transaction, so an exception before Commit leaves all of them uncommitted
                // together.
                using (var trans=Repository.Database.BeginTransaction())
                {
                    foreach (var m in dataList)
                    {
                        var entity = AutoMapperHelper.MapTo<t_bak_multiSpec>(m);

                        // A row sent without an operator is stamped with the caller's id, and this
                        // applies to all three modes.
                        if (string.IsNullOrEmpty(entity.oper))
                        {
                            entity.oper = currentOperId;
                        }

                        // Any bakSaveMode other than these three values is skipped here but is
                        // still counted in totalCount below.
                        if (m.bakSaveMode == "add")
                        {
                            Repository.Add<t_bak_multiSpec>(entity);
                        }
                        else if (m.bakSaveMode == "update")
                        {
                            // Updates go straight to the database with SQL instead of through the
                            // repository, and a null column value is written as an empty string
                            // rather than NULL.
                            updateSql = @"UPDATE [dbo].[t_bak_multiSpec]
                                                       SET [item_no] = @item_no
                                                          ,[spec_item_no] = @spec_item_no
                                                          ,[spec_item_easyname] = @spec_item_easyname
                                                          ,[status] = @status
                                                          ,[oper] = @oper
                                                     WHERE Id=@Id";

                            Repository.Database.ExecuteSqlCommand(updateSql,
                                new SqlParameter("@item_no", (object)entity.item_no ?? string.Empty),
                                new SqlParameter("@spec_item_no", (object)entity.spec_item_no ?? string.Empty),
                                new SqlParameter("@spec_item_easyname", (object)entity.spec_item_easyname ?? string.Empty),
                                new SqlParameter("@status", (object)entity.status ?? string.Empty),
                                new SqlParameter("@oper", (object)entity.oper ?? string.Empty),
                                new SqlParameter("@Id", entity.Id));
                        }
                        else if (m.bakSaveMode == "delete")
                        {
                            Repository.Remove<t_bak_multiSpec>(entity);
                        }
                    }

                    // Save is called once after the loop and before Commit, so the repository
                    // changes from every row go out in the same transaction as the updates.
                    Repository.Save();
                    trans.Commit();
                }

                // The counts come from the input list, not from affected rows: for 5 rows with 2
                // "add", 2 "update" and 1 "copy", the result is total 5, add 2, update 2, delete
                // 0.
                ir.Data = new
                {
                    totalCount = dataList.Count(),
                    updateCount = dataList.Where(w=>w.bakSaveMode.Equals("update")).Count(),
                    deleteCount = dataList.Where(w=>w.bakSaveMode.Equals("delete")).Count(),
                    addCount = dataList.Where(w=>w.bakSaveMode.Equals("add")).Count()
                };

                ir.State = true;

                return ir;
            }
            catch (Exception ex)
            {
                // A failure is logged and sent back as State false with the exception message,
                // instead of being thrown to the caller.
                Logger.Error(ex.Message, ex);
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }

        public IResult GetSpecMaster(Dictionary<string, JToken> conditions)
        {
            try
            {
                // The key must exist; only a stored null value falls back to an empty search
                // string.
                var searchStr = conditions["searchStr"] == null ? "" : conditions["searchStr"].ToObject<string>();

                // The LEFT JOIN keeps items that have no row in t_bd_item_info, with a null
                // item_name, and DISTINCT folds the many spec rows of one item into one line.
                var sql = string.Format(@"SELECT 
	                                        DISTINCT(Extent1.item_no) AS item_no,b.item_name
	                                        from t_bak_multiSpec AS Extent1
	                                        LEFT JOIN dbo.t_bd_item_info AS b ON b.item_no =Extent1.item_no ");

                if (!string.IsNullOrEmpty(searchStr))
                {
                    // The search matches a substring of either the item number or the item name,
                    // and the text is passed as a parameter and concatenated inside SQL.
                    sql += " where Extent1.item_no like'%'+@searchStr+'%' OR b.item_name LIKE '%'+@searchStr+'%'";
                }

                // The query uses a new connection built from the context's connection string, not
                // the context's own connection, so the using below closes it.
                var sqlCon = new SqlConnection(Repository.Database.Connection.ConnectionString);
                if (sqlCon.State != ConnectionState.Open)
                {
                    sqlCon.Open();
                }
                using (sqlCon)
                using (var sqlTrans = sqlCon.BeginTransaction(IsolationLevel.ReadUncommitted))
                {
                    try
                    {
                        SqlCommand sqlCmd = new SqlCommand(sql, sqlCon, sqlTrans);
                        sqlCmd.CommandTimeout = 360; // 请不要设置为0，这表示无限大
                        // The parameter is added even when no WHERE clause was appended, and an
                        // unused parameter does no harm.
                        sqlCmd.Parameters.AddWithValue("@searchStr", searchStr ?? string.Empty);
                        DataTable dtResult = new DataTable();
                        SqlDataAdapter myada = new SqlDataAdapter(sqlCmd);
                        myada.Fill(dtResult);
                        sqlTrans.Commit();
                        ir.Data = dtResult;
                        return ir;
                    }
                    catch (Exception ex)
                    {
                        // The transaction only reads, so the rollback ends it, and the rethrow
                        // passes the error to the outer catch, which reports it in ir.
                        sqlTrans.Rollback();
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }

        public IResult GetSpecDetail(Dictionary<string, JToken> conditions)
        {
            try
            {            
                var searchStr = conditions["searchStr"] == null ? "" : conditions["searchStr"].ToObject<string>();
                var item_no = conditions["item_no"] == null ? "" : conditions["item_no"].ToObject<string>();
                // The join is on spec_item_no, so item_name and sale_price describe each spec
                // item, not the master item_no it belongs to.
                var sql = @"SELECT 
                                            [Extent1].[Id] AS [Id], 
                                            [Extent1].[item_no] AS [item_no],
                                            [Extent2].[item_name] AS [item_name],
	                                        [Extent2].price AS sale_price,
                                            [Extent1].[spec_item_no] AS [spec_item_no], 
                                            [Extent1].[spec_item_easyname] AS [spec_item_easyname], 
                                            [Extent1].[updated] AS [updated], 
                                            [Extent1].[status] AS [status], 
                                            [Extent1].[oper] AS [oper]
                                            FROM [dbo].[t_bak_multiSpec] AS [Extent1]
                                         LEFT JOIN dbo.t_bd_item_info AS [Extent2] ON [Extent2].item_no = [Extent1].[spec_item_no] 
                                         where Extent1.item_no=@item_no";

                if (!string.IsNullOrEmpty(searchStr))
                {
                    // The parentheses keep the three OR terms inside the item_no filter, so a
                    // search never returns spec rows of another item.
                    sql += " and (Extent1.spec_item_no like'%'+@searchStr+'%' OR [Extent2].item_name like'%'+@searchStr+'%' OR [Extent1].spec_item_easyname like'%'+@searchStr+'%')";
                }

                var sqlCon = new SqlConnection(Repository.Database.Connection.ConnectionString);
                if (sqlCon.State != ConnectionState.Open)
                {
                    sqlCon.Open();
                }
                using (sqlCon)
                using (var sqlTrans = sqlCon.BeginTransaction(IsolationLevel.ReadUncommitted))
                {
                    try
                    {
                        SqlCommand sqlCmd = new SqlCommand(sql, sqlCon, sqlTrans);
                        sqlCmd.CommandTimeout = 360; // 请不要设置为0，这表示无限大
                        sqlCmd.Parameters.AddWithValue("@item_no", item_no ?? string.Empty);
                        sqlCmd.Parameters.AddWithValue("@searchStr", searchStr ?? string.Empty);
                        DataTable dtResult = new DataTable();
                        SqlDataAdapter myada = new SqlDataAdapter(sqlCmd);
                        myada.Fill(dtResult);
                        sqlTrans.Commit();
                        ir.Data = dtResult;
                        return ir;
                    }
                    catch (Exception ex)
                    {
                        sqlTrans.Rollback();
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }

        public IResult Delete(Dictionary<string, JToken> conditions)
        {
            // A missing "id" key throws, and this method has no outer catch, so that exception
            // reaches the caller.
            var id = conditions["id"] == null ? 0 : conditions["id"].ToObject<int>();

            // The id is an int, so the formatted text can only hold a number, and a null id
            // deletes Id 0.
            var sql = string.Format(@"delete t_bak_multiSpec where Id={0} ", id);
            using (var sqlTrans = Repository.Database.BeginTransaction())
            {
                try
                {
                    Repository.Database.ExecuteSqlCommand(sql);
                    sqlTrans.Commit();
                    // State is set true even when no row had that Id.
                    ir.State = true;
                    return ir;
                }
                catch (Exception ex)
                {
                    // After the rollback, the exception goes up to the caller, and ir is left
                    // unchanged.
                    sqlTrans.Rollback();
                    throw ex;
                }
            }
        }
    }
}
