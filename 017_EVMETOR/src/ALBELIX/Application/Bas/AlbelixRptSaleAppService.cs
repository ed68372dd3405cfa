/*
 * Builds a per-item sales report for a date range, bucketed into hour-of-day windows, filtered to
 * one or more branch-number prefixes, and returns the rows inside an IResult. The single query
 * nets sales against returns, groups by item and time window, and keeps only rows with positive
 * net quantity. Any exception becomes a failed result instead of propagating.
 */
using Newtonsoft.Json.Linq;
using EVMETOR.ESHOP5.Application.Core;
using EVMETOR.ESHOP5.Common;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace EVMETOR.ALBELIX.Application.Bas
{
    public class AlbelixRptSaleAppService : BaseAppService 
    {
        /// <summary>
        /// The result object is a field, so State, Msg and Data persist on this instance between
        /// calls.
        /// </summary>
        private IResult ir = new IResult();

        /// <summary>
        /// 商品小时销售统计表（天）
        /// </summary>
        public IResult GetRptItemAnalysisByTime(Dictionary<string, JToken> conditions,string currentOperId, string currentBranchNo)
        {
            try
            {
                string[] branchNos = conditions["branch_no"].ToObject<string[]>();
                // Any branch other than "0000" can only see its own branch, whatever the
                // conditions ask for.
                if (currentBranchNo != "0000")
                {
                    branchNos = new string[] { currentBranchNo };
                }
                string sqlstr = "";
                List<SqlParameter> args = new List<SqlParameter>();
                // An empty branch array adds no branch filter, so every branch is included.
                if (branchNos.Length > 0)
                {
                    foreach (string branchNo in branchNos)
                    {
                        string argName = "@branch_no" + args.Count;
                        sqlstr += string.Format("or a.branch_no like {0} + '%'", argName);
                        // A null branch becomes an empty prefix, which with the appended '%'
                        // matches every branch number.
                        args.Add(new SqlParameter(argName, (object)branchNo ?? string.Empty));
                    }
                    // Substring(3) drops the leading "or ", e.g. two branches give " and
                    // (a.branch_no like @branch_no0 + '%'or a.branch_no like @branch_no1 + '%')".
                    sqlstr = string.Format(" and ({0})", sqlstr.Substring(3));
                }

                SqlParameter argBegin = new SqlParameter("@begin", conditions["bengin_time"].ToObject<DateTime>());
                SqlParameter arg_end = new SqlParameter("@end", conditions["end_time"].ToObject<DateTime>());
                // A time_span of 0 makes the SQL modulo divide by zero; that error is caught
                // below.
                SqlParameter argTimeSpan = new SqlParameter("@time_span", conditions["time_span"].ToObject<int>());
                args.Add(argBegin);
                args.Add(arg_end);
                args.Add(argTimeSpan);

                // The bucket shifts oper_date back one second, takes its hour and rounds down to a
                // multiple of @time_span: 15:30 with span 2 gives hour 15, 15-15%2=14, so
                // "14:00:00". Sell ways B and D are subtracted; other sell ways give NULL, which
                // SUM ignores.
                List<SaleSumDataByTime> sumData = Repository.QueryReadUncommitted<SaleSumDataByTime>(@"
select * from (select c.item_clsno,c.item_clsname,a.item_no,b.item_name,convert(varchar(10), dateadd(mi,(datediff(mi,convert(varchar(10),dateadd(ss,-1,oper_date),120),dateadd(ss,-1,oper_date))/60-datediff(mi,convert(varchar(10),dateadd(ss,-1,oper_date),120),dateadd(ss,-1,oper_date))/60%@time_span)*60,convert(varchar(10),oper_date,120)),108) as time_span,
       sum(( CASE sell_way
                        WHEN 'A' THEN sale_qnty
                        WHEN 'B' THEN -( sale_qnty )
                        WHEN 'C' THEN sale_qnty
                        WHEN 'D' THEN -( sale_qnty )
                      END ) ) as sum_qty,
       sum(( CASE sell_way 
						WHEN 'A' THEN sale_money 
						WHEN 'B' THEN -( sale_money )
						WHEN 'C' THEN sale_money 
						WHEN 'D' THEN -( sale_money ) 
					  END )) as sum_amount
from t_rm_saleflow a
left join t_bd_item_info b on a.item_no=b.item_no
left join t_bd_item_cls c on b.item_clsno=c.item_clsno
where oper_date>=@begin and oper_date<=@end " + sqlstr + @" 
group by a.item_no,b.item_name,c.item_clsno,c.item_clsname,convert(varchar(10), dateadd(mi,(datediff(mi,convert(varchar(10),dateadd(ss,-1,oper_date),120),dateadd(ss,-1,oper_date))/60-datediff(mi,convert(varchar(10),dateadd(ss,-1,oper_date),120),dateadd(ss,-1,oper_date))/60%@time_span)*60,convert(varchar(10),oper_date,120)),108) ) t
where sum_qty>0
order by t.item_clsno,t.item_no ", args.ToArray());
                ir.Data = new { Rows = sumData };
            }
            catch (Exception ex)
            {
                // Missing keys or unconvertible values in conditions also end up here.
                Logger.Error(ex.Message, ex);
                ir.State = false;
                ir.Msg = ex.Message;
            }
            return ir;
        }

        private class SaleSumDataByTime
        {
            public string item_clsno { get; set; }
            public string item_clsname { get; set; }
            public string item_no { get; set; }
            public string item_name { get; set; }
            public string time_span { get; set; }
            /// <summary>
            /// Net quantity after B and D rows are subtracted; only values above zero are returned.
            /// </summary>
            public decimal sum_qty { get; set; }
            public decimal sum_amount { get; set; }
        }
    }
}
