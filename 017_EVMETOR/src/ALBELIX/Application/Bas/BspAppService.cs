/*
 * Serves a goods order display screen for a branch: it lists today's open rows from t_bsg_master,
 * updates or deletes single rows, and reads or saves the t_bsg_configure row. The public methods
 * take a conditions dictionary plus the current operator and branch. Results and errors go into
 * the shared IResult field, and each caught exception is logged and turned into State false with
 * its message. When an update sets status 2 on a row that has a card_id, and the config's wxpush
 * is "1", UpdateScreenGoods calls SaveWXTMessage to run pr_vip_bsg_sendwxt for that member.
 */
using System;
using System.Collections.Generic;
using EVMETOR.ESHOP5.Common;
using EVMETOR.ESHOP5.Application.Core;
using Newtonsoft.Json.Linq;
using System.Linq;
using EVMETOR.ESHOP5.Entity;
using System.Data.SqlClient;
using System.Data.Entity;

namespace EVMETOR.ALBELIX.Application.Bas
{
    public class BspAppService : BaseAppService
    {
        /// <summary>
        /// Every method of an instance writes into this same object and returns it, so Data, State
        /// or Msg set by an earlier call stays on it for later calls.
        /// </summary>
        IResult ir = new IResult();
        /// <summary>
        /// Of the incoming arguments, only currentBranchNo is read here.
        /// </summary>
        public IResult GetScreenGoods(Dictionary<string, JToken> conditions, string currentOperId, string currentBranchNo, string CurrentBranchTradeType)
        {
            try
            {
                //t_bsg_master

                SqlParameter[] paraArray = new SqlParameter[] {
                    new SqlParameter("@branch_no", currentBranchNo),
                    new SqlParameter("@datetime", System.DateTime.Now.ToString("yyyy-MM-dd 00:00:00"))
                };
                 // Keeps rows below status 3 for this branch that were updated since midnight
                 // today, oldest update first. The left join keeps rows with no matching order,
                 // whose dealtime is then null.
                 var model = Repository.QueryReadUncommitted<tBsgMaster>(
                    "select a.*,b.dealtime from t_bsg_master  a\r\n                    left join wxsf_order_master b on a.order_no = b.orderno\r\n                    where a.status < 3 and a.branch_no=@branch_no and a.updated>=@datetime  order by a.updated",
                    paraArray);


                // The list may be empty when no row matches; that still counts as success.
                ir.Data = new IResult<List<tBsgMaster>>(model);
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
        //大屏默认设置
        public t_bsg_configure GetScreenConfig(Dictionary<string, JToken> conditions, string currentOperId, string currentBranchNo, string CurrentBranchTradeType)
        {
            try
            {
                // Takes the first row with no ordering or branch filter, or null when the table is
                // empty.
                var model = Repository.t_bsg_configure.FirstOrDefault();
                return model;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                ir.State = false;
                ir.Msg = ex.Message;
                // On failure the caller only gets null, and the error text is kept in the log and
                // the shared result.
                return null;
            }
        }
        public IResult SaveScreenConfig(Dictionary<string, JToken> conditions, string currentOperId, string currentBranchNo, string CurrentBranchTradeType)
        {
            try
            {
                var updateData = conditions["update_data"].ToObject<t_bsg_configure>();
                // An Id above zero updates the existing row with new updater fields. Zero or below
                // inserts a new row stamped with the creator and branch "0000".
                if (updateData.Id > 0)
                {
                    updateData.updator = currentOperId;
                    updateData.updated = System.DateTime.Now;

                    Repository.Update<t_bsg_configure>(updateData);
                }
                else
                {
                    updateData.creator = currentOperId;
                    updateData.created = System.DateTime.Now;
                    updateData.branch_no = "0000";

                    Repository.Add<t_bsg_configure>(updateData);
                }
                // A single Save commits whichever of the two changes was queued.
                Repository.Save();

                ir.Data = new IResult<t_bsg_configure>(updateData);
                return ir;
            }
            catch (Exception ex)
            {
                //记录错误日志
                Logger.Error("大屏配置更新：" + ex.Message,ex);
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }

        //修改商品出单状态
        public IResult UpdateScreenGoods(Dictionary<string, JToken> conditions, string currentOperId, string currentBranchNo, string CurrentBranchTradeType)
        {
            int i = 0;
            try
            {
                // A missing "update_data" key throws, and the outer catch turns that into a failed
                // result.
                var updateData = conditions["update_data"].ToObject<t_bsg_master>();
                updateData.oper = currentOperId;
                updateData.updated = System.DateTime.Now;
                // Status 1 resets sounded_times to zero.
                if(updateData.status == 1){
                    updateData.sounded_times = 0;
                }
                 Repository.Update<t_bsg_master>(updateData);

                Repository.Save();

                if (i > 0)
                {
                    ir.Data = new IResult<int>(i);
                }

                // The push is attempted only after the row is saved, for a row with a member
                // card_id whose status is 2.
                if (!String.IsNullOrEmpty(updateData.card_id)){
                    if (updateData.status == 2){
                          
                            //判断是否开启了微信推送
                            var config = Repository.t_bsg_configure.FirstOrDefault();
                            if (config != null && config.wxpush == "1")
                            {
                                //调用在存储过程完成推送
                                Logger.Logbsg(string.Format("开始推送消息。会员[{0}] 取餐号:{1}", updateData.card_id, updateData.show_no));
                                // The inner catch writes push failures to the Logbsg log, so the
                                // already saved update is still reported as a success.
                                try
                                {
                                    SaveWXTMessage(updateData.card_id, updateData.show_no,currentBranchNo);
                                }
                                catch (Exception exs)
                                {
                                    Logger.Logbsg(string.Format("开始推送消息。会员[{0}] 取餐号:{1} 发生异常：{2}", updateData.card_id, updateData.show_no, exs.ToString()));
                                }

                            }
                        
                    }
                }
                return ir;
            }
            catch (Exception ex)
            {
                //记录错误日志
                Logger.Error("大屏数据更新：" + ex.Message,ex);
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }

        /// <summary>
        /// 存储过程发送消息
        /// </summary>
        /// <param name="card_id"></param>
        /// <param name="show_no"></param>
        /// <param name="branchno"></param>
        public void SaveWXTMessage(string card_id,string show_no,string branchno)
        {
            string paradetail = " exec pr_vip_bsg_sendwxt @card_id,@show_no,@branchno";
            // Null arguments are sent as empty strings, so each procedure parameter always carries
            // a value.
            var paraArray = new SqlParameter[] {
                new SqlParameter("@card_id", (object)card_id ?? string.Empty),
                new SqlParameter("@show_no", (object)show_no ?? string.Empty),
                new SqlParameter("@branchno", (object)branchno ?? string.Empty)
            };
            Repository.Database.ExecuteSqlCommand(paradetail, paraArray);
        }
        public IResult DeleteScreenGoods(Dictionary<string, JToken> conditions, string currentBranchNo, string CurrentOperId, string operName, string branchName, string CurrentStockNo, string CurrentStockName)
        {
            int i = 0;
            try
            {
                // The "bsp_id" string is bound as @Id, and SQL Server converts it for the
                // comparison.
                var bsp_id = conditions["bsp_id"].ToObject<string>();
               
                string cmdText = "delete from  t_bsg_master WHERE Id=@Id;";
                var paraArray = new SqlParameter[] { new SqlParameter("@Id", bsp_id) };
                
                // i holds the number of deleted rows. When no row has that Id it stays 0, Data is
                // left unset and State is not changed.
                i = Repository.Database.ExecuteSqlCommand(cmdText, paraArray);

                if (i > 0)
                {
                    ir.Data = new IResult<int>(i);
                }

                return ir;
            }
            catch (Exception ex)
            {
                //记录错误日志
                Logger.Error("删除大屏数据：" + ex.Message,ex);
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }
    }
}
