/*
 * Writes and maintains output-order rows in table t_bsg_master, with every lookup and change
 * scoped to the caller's branch_no. Saving replaces any row with the same order number. Status
 * updates and deletions first find one row id by Id, then order_no, then show_no, and act only on
 * that id. Each public method opens its own SqlTransaction through DBHelper, commits on success
 * and rolls back in the catch. Failures come back as an IResult whose State and Msg describe the
 * outcome, not as exceptions, and every call logs the request as JSON to the bsg log.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using EVMETOR.Common;
using EVMETOR.ESHOP5.Application.Core;
using EVMETOR.ESHOP5.Common;
using PubPromotionFunc.Commen;
using EVMETOR.ESHOP5.Domain.Admin.Contract;
using EVMETOR.ESHOP5.Domain.Admin.Implement;
using EVMETOR.ESHOP5.Infrastructure.Cache;
using EVMETOR.ALBELIX.Application.BranchModel;
using Newtonsoft.Json;

namespace EVMETOR.ALBELIX.Application.Branch
{
    /// <summary>
    /// 吧台出品叫哪
    /// </summary>
    public class BranchAPIAppService : BaseAppService
    {
        private ISysSettingService _sysSet;
        private IOperGrantService _operGrant;
        IResult ir = new IResult();

        /// <summary>
        /// Both services are created directly here, so every instance of this class gets its own
        /// pair.
        /// </summary>
        public BranchAPIAppService()
        {
            _operGrant = new OperGrantService();
            _sysSet = new SysSettingService();
        }

        /// <summary>
        /// 生成出品单
        /// </summary>
        /// <returns></returns>
        public IResult SaveOutItemData(CallItemModel data)
        {
            // State starts false, and each exit path below sets State and Msg itself before
            // returning.
            IResult result = new IResult() { State = false };
            // The count, delete and insert all run on this one transaction, and the using block
            // disposes it on every exit path.
            using (SqlTransaction tran = DBHelper.BeginSQLTrans())
            {
                try
                {
                    // The earlier row for this order is removed and the new one inserted in the
                    // same transaction, so a failed insert rolls back the delete too. The delete
                    // matches on order_no within the same branch_no, and a null order_no is
                    // matched as an empty string.
                    if (SIString.TryInt(DBHelper.GetSingle("select count(1) from t_bsg_master where order_no = @order_no and branch_no = @branch_no", new SqlParameter[] { new SqlParameter("@order_no", data.order_no ?? ""), new SqlParameter("@branch_no", data.branch_no ?? "") }, tran)) > 0)
                    {
                        DBHelper.ExecuteSql("delete from t_bsg_master where  order_no = @order_no and branch_no = @branch_no", new SqlParameter[] { new SqlParameter("@order_no", data.order_no ?? ""), new SqlParameter("@branch_no", data.branch_no ?? "") }, tran);
                    }

                    var sql = string.Format(@" insert into t_bsg_master (branch_no,order_no,source,show_no,updated,status,oper,memo,card_id)
                                                                  values(@branch_no,@order_no,@source,@show_no,@updated,@status,@oper,@memo,@card_id) ");
                    // Missing values are given defaults so no column gets a null from these
                    // fields. An empty or null source becomes "1", a null updated becomes local
                    // server time, and a status of zero or less becomes 1 (status 0 is stored as
                    // 1, status 3 stays 3). All other null strings become "".
                    var prar = new SqlParameter[]{
                        new SqlParameter("@branch_no", data.branch_no??""),
                         new SqlParameter("@order_no", data.order_no??""),
                         new SqlParameter("@source",string.IsNullOrEmpty(data.source)?"1":data.source),
                         new SqlParameter("@show_no", data.show_no??""),
                         new SqlParameter("@updated",data.updated??DateTime.Now),
                         new SqlParameter("@status",data.status<=0?1:data.status),
                         new SqlParameter("@oper", data.oper??""),
                         new SqlParameter("@memo", data.memo??""),
                         new SqlParameter("@card_id",data.card_id??"")};
                    DBHelper.ExecuteSql(sql, prar, tran);
                    // The commit comes before the result is filled in and logged, so a returned
                    // State of true means the row is already stored.
                    tran.Commit();

                    result.State = true;
                    result.Msg = "成功";
                    Logger.Logbsg("新增数据完成:" + JsonConvert.SerializeObject(data));
                    return result;

                }
                catch (Exception ex)
                {
                    // The full exception goes to both logs, while the caller only sees ex.Message
                    // in Msg.
                    Logger.Logbsg("##############保存出品单数据发生异常: data:" + JsonConvert.SerializeObject(data) + "   \r\n error:" + ex.ToString());
                    Logger.LogError("SaveOutItemData发生异常：" + ex.ToString());
                    tran.Rollback();
                    result.State = false;
                    result.Msg = "存储数据发生异常：" + ex.Message;
                    return result;
                }
            }
        }

        /// <summary>
        /// 更新出品单状态
        /// </summary>
        /// <returns></returns>
        public IResult UpdateOutItemStatus(CallItemModel data)
        {
            IResult result = new IResult() { State = false };
            using (SqlTransaction tran = DBHelper.BeginSQLTrans())
            {
                try
                {
                    var sql = string.Empty;
                    // Zero means no row found yet. Each lookup below runs only while id is still
                    // zero or less, so the first key that matches wins.
                    long id = 0;//Id

                    // Even a known Id must belong to data.branch_no. An Id from another branch
                    // gives no match, and the search falls through to the order number.
                    if (data.Id > 0)
                    {
                        sql = @"select top 1 id from t_bsg_master where id = @id and branch_no = @branch_no";
                        id = SIString.TryInt(DBHelper.GetSingle(sql, new SqlParameter[] { new SqlParameter("@id", data.Id), new SqlParameter("@branch_no", data.branch_no ?? "") }, tran));
                    }

                    if (id <= 0 && !string.IsNullOrEmpty(data.order_no))
                    {
                        // This lookup runs only when an order number is given.
                        sql = @"select top 1 id from t_bsg_master where order_no = @order_no and branch_no = @branch_no";
                        id = SIString.TryInt(DBHelper.GetSingle(sql, new SqlParameter[] { new SqlParameter("@order_no", data.order_no ?? ""), new SqlParameter("@branch_no", data.branch_no ?? "") }, tran));
                    }

                    // This is the last fallback and runs even when show_no is null or empty, in
                    // which case it searches for show_no = "". Example: Id 0, order_no null,
                    // show_no "A12" skips the first two lookups and matches on "A12" alone.
                    if (id <= 0)
                    {
                        sql = @"select top 1 id  from t_bsg_master where show_no = @show_no and branch_no = @branch_no ";
                        id = SIString.TryInt(DBHelper.GetSingle(sql, new SqlParameter[] { new SqlParameter("@show_no", data.show_no ?? ""), new SqlParameter("@branch_no", data.branch_no ?? "") }, tran));
                    }

                    // This early return ends without commit or rollback, so the using block
                    // disposes the open transaction, which made no changes.
                    if (id <= 0)
                    {
                        result.State = false;
                        // The message repeats all three keys that were tried, so a failed lookup
                        // can be traced from the response alone.
                        result.Msg = string.Format("不存在此单据！[{0} {1} {2}]", data.Id, data.order_no, data.show_no);
                        return result;
                    }

                    // The WHERE clause uses only the resolved id, because the branch check was
                    // already done in the lookup inside this same transaction.
                    sql = string.Format(@" update t_bsg_master set updated=@updated, status =@status 
                                                                 where Id = @id ");

                    // The defaults match SaveOutItemData: a null updated becomes the current time,
                    // and a status of zero or less becomes 1.
                    var prar = new SqlParameter[]{
                                 new SqlParameter("@updated",data.updated??DateTime.Now),                                 
                                 new SqlParameter("@status",data.status<=0?1:data.status),
                                 new SqlParameter("@id",id)};
                    DBHelper.ExecuteSql(sql, prar, tran);
                    tran.Commit();
                    result.State = true;
                    result.Msg = "成功";
                    Logger.Logbsg("更新状态完成:" + JsonConvert.SerializeObject(data));
                    return result;
                }
                catch (Exception ex)
                {
                    Logger.Logbsg("##############更新出品单状态发生异常: data:" + JsonConvert.SerializeObject(data) + "   \r\n error:" + ex.ToString());
                    Logger.LogError("UpdateOutItemStatus发生异常：" + ex.ToString());
                    // Rollback undoes the update if it was sent before the failure, and the caller
                    // gets State false with the exception message.
                    tran.Rollback();
                    result.State = false;
                    result.Msg = "更新数据发生异常：" + ex.Message;
                    return result;
                }
            }
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <returns></returns>
        public IResult DeleteOutItem(CallItemModel data)
        {
            IResult result = new IResult() { State = false };
            using (SqlTransaction tran = DBHelper.BeginSQLTrans())
            {
                try
                {
                    var sql = string.Empty;
                    long id = 0;//Id
                    // This uses the same lookup order as UpdateOutItemStatus: Id within the branch
                    // first, then order_no if one is given, then show_no.
                    if (data.Id > 0)
                    {
                        sql = @"select top 1 id from t_bsg_master where id = @id and branch_no = @branch_no";
                        id = SIString.TryInt(DBHelper.GetSingle(sql, new SqlParameter[] { new SqlParameter("@id", data.Id), new SqlParameter("@branch_no", data.branch_no ?? "") }, tran));
                    }

                    if (id <= 0 && !string.IsNullOrEmpty(data.order_no))
                    {
                        sql = @"select top 1 id from t_bsg_master where order_no = @order_no and branch_no = @branch_no";
                        id = SIString.TryInt(DBHelper.GetSingle(sql, new SqlParameter[] { new SqlParameter("@order_no", data.order_no ?? ""), new SqlParameter("@branch_no", data.branch_no ?? "") }, tran));
                    }

                    if (id <= 0)
                    {
                        sql = @"select top 1 id  from t_bsg_master where show_no = @show_no and branch_no = @branch_no ";
                        id = SIString.TryInt(DBHelper.GetSingle(sql, new SqlParameter[] { new SqlParameter("@show_no", data.show_no ?? ""), new SqlParameter("@branch_no", data.branch_no ?? "") }, tran));
                    }

                    // If no key matches, the method reports a missing document and deletes
                    // nothing.
                    if (id <= 0)
                    {
                        result.State = false;
                        result.Msg = string.Format("不存在此单据！[{0} {1} {2}]", data.Id, data.order_no, data.show_no);
                        return result;
                    }

                    // Only the single row chosen by "top 1" is deleted. If several rows share an
                    // order_no or show_no in the branch, the others stay in place.
                    sql = string.Format(@" delete from  t_bsg_master 
                                                                 where Id = @id ");
                    var prar = new SqlParameter[]{
                                 new SqlParameter("@id",id)};
                    DBHelper.ExecuteSql(sql, prar, tran);
                    // The delete is committed here. A failure before this point reaches the catch,
                    // which rolls it back.
                    tran.Commit();
                    result.State = true;
                    result.Msg = "成功";
                    Logger.Logbsg("删除出品单数据完成:" + JsonConvert.SerializeObject(data));
                    return result;
                }
                catch (Exception ex)
                {
                    // Both logs get the exception, and the bsg log also keeps the request data for
                    // tracing which document failed.
                    Logger.Logbsg("##############删除出品单数据发生异常: data:" + JsonConvert.SerializeObject(data) + "   \r\n error:" + ex.ToString());
                    Logger.LogError("DeleteOutItem发生异常：" + ex.ToString());
                    tran.Rollback();
                    result.State = false;
                    result.Msg = "删除数据发生异常：" + ex.Message;
                    return result;
                }
            }
        }
    }
}
