using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using EVMETOR.ESHOP5.Common;
using EVMETOR.ESHOP5.Entity;
using Newtonsoft.Json.Linq;

namespace EVMETOR.ALBELIX.Application.Bas
{
    /// <summary>
    /// 蛋糕预订的查询：订单列表、一个订单的流程记录、待制作提醒
    /// </summary>
    public partial class CakeOrderAppService
    {
        /// <summary>
        /// 本店下单或本店制作的预订（按单号倒序，可分页），条件见 CreateQueryDTOWhereExpression
        /// </summary>
        public IResult GetCakeOrder(Dictionary<string, JToken> conditions, string currentOperId, string currentBranchNo, string currentBranchTradeType, int? pageIndex, int? pageSize)
        {
            try
            {
                List<Expression<Func<t_CustomMake_flow, bool>>> where = CreateQueryDTOWhereExpression(conditions, currentBranchNo, currentBranchTradeType, currentOperId);
                where.Add(t => t.branch_no.StartsWith(currentBranchNo) || t.deal_branch_no.StartsWith(currentBranchNo));
                int total;
                List<t_CustomMake_flow> rows = Repository.Query(where, t => t.sheet_no, false, pageIndex, pageSize, out total).ToList();
                ir.Data = new { total = pageIndex == null ? rows.Count : total, rows = rows };
            }
            catch (Exception ex)
            {
                Logger.Error("查询蛋糕预订：" + ex.Message, ex);
                ir.State = false;
                ir.Msg = ex.Message;
            }
            return ir;
        }

        /// <summary>
        /// 一个预订流程（sheet_no、flow_id）的状态记录，按时间先后
        /// </summary>
        public IResult GetCakeFlows(Dictionary<string, JToken> conditions, string currentOperId, string currentBranchNo, string currentBranchTradeType, int? pageIndex, int? pageSize)
        {
            try
            {
                string sheetNo = conditions["sheet_no"].ToObject<string>();
                int flowId = conditions.ContainsKey("flow_id") ? conditions["flow_id"].ToObject<int>() : 1;
                int total;
                List<t_CustomMake_flow_log> rows = Repository.Query<t_CustomMake_flow_log, int>(t => t.sheet_no == sheetNo && t.flow_id == flowId, t => t.Id, true, pageIndex, pageSize, out total).ToList();
                ir.Data = new { total = pageIndex == null ? rows.Count : total, rows = rows };
            }
            catch (Exception ex)
            {
                Logger.Error("查询蛋糕预订流程：" + ex.Message, ex);
                ir.State = false;
                ir.Msg = ex.Message;
            }
            return ir;
        }

        /// <summary>
        /// 待本店制作的预订（make_state 为 0），按取货时间先后
        /// </summary>
        public IResult GetCakeFlowsForNotice(Dictionary<string, JToken> conditions, string currentOperId, string currentBranchNo, string currentBranchTradeType)
        {
            try
            {
                ir.Data = Repository.Query<t_CustomMake_flow, DateTime?>(t => t.deal_branch_no.StartsWith(currentBranchNo) && t.make_state == "0", t => t.out_date, true).ToList();
            }
            catch (Exception ex)
            {
                Logger.Error("查询蛋糕预订提醒：" + ex.Message, ex);
                ir.State = false;
                ir.Msg = ex.Message;
            }
            return ir;
        }
    }
}
