/*
 * Manages each operator's quick-access workbench entries in the t_quick_workbench table: it reads
 * them joined with menu details, saves a batch of new or edited entries, deletes one, and renames
 * one. Reads check HttpRuntime.Cache under the key "Workbench_" plus the operator id, and query
 * the database only when that key holds nothing. Every write removes that key afterwards, so the
 * next read goes to the database. All methods except GetSystemValById return the shared ir object,
 * setting Data on success, or State false and Msg when an exception is caught.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Newtonsoft.Json.Linq;
using EVMETOR.ESHOP5.Application.Core;
using EVMETOR.ESHOP5.Domain.Admin.Contract;
using EVMETOR.ESHOP5.Domain.Admin.Implement;
using EVMETOR.ESHOP5.Entity;
using System.Web;
using EVMETOR.ESHOP5.Common;

namespace EVMETOR.ALBELIX.Application.Bas
{
    public class QuickWorkAppService : BaseAppService
    {
        ISysSettingService _sysSet;
        IOperGrantService _operGrant;
        /// <summary>
        /// This one result object is reused by every call on this instance; methods overwrite its
        /// fields rather than creating a new one, so fields not set by the current call keep
        /// earlier values.
        /// </summary>
        IResult ir = new IResult();
        public QuickWorkAppService()
        {
            _operGrant = new OperGrantService();
            _sysSet = new SysSettingService();
        }
        /// <summary>
        /// Returns the value of the first t_sys_system row whose sys_var_id matches; a missing row
        /// and an empty value both give string.Empty.
        /// </summary>
        public string GetSystemValById(string varId)
        {
            var data = Repository.t_sys_system.FirstOrDefault(e => e.sys_var_id == varId);
            if (data != null && !string.IsNullOrEmpty(data.sys_var_value))
            {
                return data.sys_var_value;
            }
            return string.Empty;
        }
        public IResult GetWorkbenchItem(string currentOperId)
        {


            try
            {
                SqlParameter[] parameters =
                   {
                    new SqlParameter("@OperId", currentOperId),
                };
                if (HttpRuntime.Cache["Workbench_" + currentOperId] == null)
                {
                    // Rows are ordered by fn_desc, the position written by SaveWorkbenchItem; the
                    // left joins keep entries whose menu or submenu row is missing, leaving the
                    // joined fields null.
                    List<tQuickWorkbenchDto> fnList = Repository.QueryReadUncommitted<tQuickWorkbenchDto>(@"select a.*,b.menu_name,b.menu_code,c.sub_name,b.menu_type from t_quick_workbench a
                        left join t_sys_menu b on a.menu_id=b.menu_id
                        left join t_sys_menu_sub c on b.normal_flag = c.sub_id
                        where a.oper_id=@OperId
                        order by a.fn_desc ", parameters);


                    ir.Data = new IRData<List<tQuickWorkbenchDto>>(fnList);
                    return ir;
                }
                // The cached object is returned untyped, as whatever was stored under the key.
                ir.Data = new IRData<object>(System.Web.HttpRuntime.Cache["Workbench_" + currentOperId]);
                return ir;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }

        public IResult SaveWorkbenchItem(Dictionary<string, JToken> conditions, string CurrentOperId)
        {
            int total = 0;
            try
            {
                int result = 0;
                // If qfn_list is absent the lookup throws, and the catch turns this into a failed
                // result.
                List<t_quick_workbench> qfnList = conditions["qfn_list"].ToObject<List<t_quick_workbench>>();
                for (int i = 0; i < qfnList.Count; i++)
                {

                    SqlParameter[] parameters =
                {
                    new SqlParameter("@OperId", CurrentOperId),
                    new SqlParameter("@menu_id", qfnList[i].menu_id),
                    new SqlParameter("@fn_type", (object)qfnList[i].fn_type ?? DBNull.Value),
                    new SqlParameter("@fn_desc",qfnList[i].Id==0 || string.IsNullOrEmpty( qfnList[i].fn_type)?0: i),
                    new SqlParameter("@custom_name",(object)qfnList[i].custom_name ?? DBNull.Value),
                };
                    if (qfnList[i].Id == 0)//append
                    {
                        // A new entry with a blank menu_id stops the whole batch: earlier items
                        // stay written, the cache is not cleared and Data is not set.
                        if (string.IsNullOrEmpty(qfnList[i].menu_id) || qfnList[i].menu_id.Trim() == "")
                        {
                            return ir;
                        }
                        // An existing row for the same operator and menu also ends the batch early
                        // in the same way.
                        if (Repository.Database.SqlQuery<t_quick_workbench>("select * from t_quick_workbench  where oper_id=@OperId and menu_id=@menu_id ", parameters).ToList().Count > 0)
                        {
                            return ir;
                        }

                        // The insert writes empty fn_type and custom_name and position 0 whatever
                        // the item holds; the parameters are cloned because these SqlParameter
                        // objects were already added to the query command above, and ADO.NET
                        // refuses a parameter that belongs to another collection.
                        result = Repository.Database.ExecuteSqlCommand(@"INSERT INTO [dbo].[t_quick_workbench]
           ([menu_id],[oper_id],[fn_type],[fn_desc],[custom_name]) VALUES (@menu_id,@OperId,'' ,0,'')", parameters.Select(x => ((ICloneable)x).Clone()).ToArray());
                    }
                    else
                    {
                        // Changes only rows owned by the current operator; the row Id is appended
                        // to the SQL as text rather than passed as a parameter.
                        result = Repository.Database.ExecuteSqlCommand(@"UPDATE [dbo].[t_quick_workbench] SET [menu_id] = @menu_id
      ,[fn_type] = @fn_type,[fn_desc] = @fn_desc,[custom_name] = @custom_name WHERE [oper_id] = @OperId and Id=" + qfnList[i].Id.ToString(), parameters);
                    }
                    if (result > 0)
                    {
                        total += result;
                    }
                }
                // Removing the key after the loop makes the next GetWorkbenchItem call read the
                // saved rows from the database.
                HttpRuntime.Cache.Remove("Workbench_" + CurrentOperId);
                ir.Data = new IRData<int>(total);
                return ir;
            }
            catch (Exception ex)
            {
                Logger.Error("保存快捷功能：" + ex.Message, ex);
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }

        public IResult DelWorkbenchItem(Dictionary<string, JToken> conditions, string CurrentOperId)
        {
            int result = 0;
            try
            {
                long Id = conditions["qfn_id"].ToObject<long>();
                //删除
                string delSql = @"delete from  t_quick_workbench WHERE Id=@Id and oper_id=@OperId;";
                SqlParameter[] parameters =
                   {
                    new SqlParameter("@Id", Id),
                    new SqlParameter("@OperId", CurrentOperId),
                };
                // The oper_id condition limits deletion to the caller's own entries, so a foreign
                // or unknown Id deletes nothing.
                result = Repository.Database.ExecuteSqlCommand(delSql, parameters);
                // Data is set only when a row was deleted; otherwise the result keeps whatever
                // Data it held before.
                if (result > 0)
                {
                    ir.Data = new IRData<int>(result);
                }
                // The cache is cleared even when nothing was deleted.
                HttpRuntime.Cache.Remove("Workbench_" + CurrentOperId);
                return ir;
            }
            catch (Exception ex)
            {
                Logger.Error("删除快捷功能：" + ex.Message, ex);
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }
        public IResult UpdateWorkbenchItemName(Dictionary<string, JToken> conditions, string CurrentOperId)
        {
            int result = 0;
            try
            {
                // Both qfn_id and qfn_cname must be present, or the lookup throws into the catch.
                long Id = conditions["qfn_id"].ToObject<long>();
                string qfn_cname = conditions["qfn_cname"].ToObject<string>();

                string updSql = @"update  t_quick_workbench  set custom_name=@custom_name WHERE Id=@Id and oper_id=@OperId;";
                SqlParameter[] parameters =
                   {
                    new SqlParameter("@Id", Id),
                    new SqlParameter("@custom_name", qfn_cname),
                    new SqlParameter("@OperId", CurrentOperId),
                };
                // As with the delete, only the operator's own row can match, and Data is set only
                // when a row changed.
                result = Repository.Database.ExecuteSqlCommand(updSql, parameters);
                if (result > 0)
                {
                    ir.Data = new IRData<int>(result);
                }
                HttpRuntime.Cache.Remove("Workbench_" + CurrentOperId);
                return ir;
            }
            catch (Exception ex)
            {
                Logger.Error("更新快捷功能自定义名称：" + ex.Message, ex);
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }
    }
    /// <summary>
    /// Row shape of t_quick_workbench; fn_desc holds the entry's sort position and custom_name the
    /// label set by UpdateWorkbenchItemName.
    /// </summary>
    public class t_quick_workbench
    {
        public long Id { get; set; }
        public string menu_id { get; set; }
        public string oper_id { get; set; }
        public string fn_type { get; set; }
        public int fn_desc { get; set; }
        public string custom_name { get; set; }
    }
    /// <summary>
    /// Read model for GetWorkbenchItem that adds columns from the joined t_sys_menu and
    /// t_sys_menu_sub rows; sub_name comes from the submenu whose sub_id equals the menu's
    /// normal_flag.
    /// </summary>
    public class tQuickWorkbenchDto : t_quick_workbench
    {
        public string menu_name { get; set; }
        public string menu_code { get; set; }
        public string sub_name { get; set; }
        public string menu_type { get; set; }
    }
}
