using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using EVMETOR.ESHOP5.Application.Core;
using EVMETOR.ESHOP5.Common;
using EVMETOR.ESHOP5.Entity;

namespace EVMETOR.ALBELIX.Application.DCM
{
    /// <summary>
    /// 分货：把门店要货申请单（t_pm_sheet_master/detail，trans_no 'YH'）的数量分配到门店，
    /// 分配结果记在 t_bak_fenhuo
    /// </summary>
    public class SortGoodsAppService : BaseAppService
    {
        private IResult ir = new IResult();

        /// <summary>
        /// 日期范围内的要货申请单
        /// </summary>
        public IResult GetPmMaster(string beginTime, string endTime)
        {
            List<SqlParameter> args = new List<SqlParameter>();
            string sql = @"select m.sheet_no, m.branch_no, b.branch_name, m.oper_date, m.approve_flag, m.memo
                from t_pm_sheet_master m left join t_bd_branch_info b on b.branch_no = m.branch_no where m.trans_no = 'YH'";
            if (!string.IsNullOrEmpty(beginTime))
            {
                sql += " and m.oper_date >= @begin";
                args.Add(new SqlParameter("@begin", Convert.ToDateTime(beginTime)));
            }
            if (!string.IsNullOrEmpty(endTime))
            {
                sql += " and m.oper_date < @end";
                args.Add(new SqlParameter("@end", Convert.ToDateTime(endTime).Date.AddDays(1)));
            }
            ir.Data = DBHelper.GetData(sql + " order by m.sheet_no", args.ToArray());
            return ir;
        }

        /// <summary>
        /// 一张要货单的明细
        /// </summary>
        public IResult GetPmDetailInfo(string sheetNo)
        {
            ir.Data = DBHelper.GetData(@"select d.sheet_no, d.item_no, i.item_name, i.unit_no, d.real_qty
                from t_pm_sheet_detail d left join t_bd_item_info i on i.item_no = d.item_no where d.sheet_no = @sheet_no order by d.flow_id",
                new SqlParameter("@sheet_no", sheetNo));
            return ir;
        }

        /// <summary>
        /// 所选要货单按门店、商品拆开的数量，及已分货数量。sheetNos 为引号括起、逗号分隔的单号
        /// </summary>
        public IResult GetYhInfo(string sheetNos)
        {
            string[] nos = sheetNos.Split(',').Select(s => s.Trim().Trim('\'').Replace("''", "'")).ToArray();
            SqlParameter[] args = nos.Select((no, i) => new SqlParameter("@s" + i, no)).ToArray();
            ir.Data = DBHelper.GetData(@"select m.branch_no, b.branch_name, d.sheet_no as yh_sheet_no, d.item_no, i.item_name, d.real_qty as yh_qty,
                    isnull((select sum(f.fh_qty) from t_bak_fenhuo f where f.yh_sheet_no = d.sheet_no and f.item_no = d.item_no and f.branch_no = m.branch_no), 0) as fh_qty
                from t_pm_sheet_detail d join t_pm_sheet_master m on m.sheet_no = d.sheet_no
                left join t_bd_branch_info b on b.branch_no = m.branch_no left join t_bd_item_info i on i.item_no = d.item_no
                where d.sheet_no in (" + string.Join(",", args.Select(a => a.ParameterName)) + ") order by d.item_no, m.branch_no", args);
            return ir;
        }

        /// <summary>
        /// 保存分货：每行替换同一要货单、门店、商品已有的分货
        /// </summary>
        public IResult SaveFhSheet(List<t_bak_fenhuo> data, string appendOper)
        {
            using (var tran = Repository.Database.BeginTransaction())
            {
                foreach (t_bak_fenhuo row in data)
                {
                    Repository.Database.ExecuteSqlCommand("delete from t_bak_fenhuo where yh_sheet_no = @p0 and branch_no = @p1 and item_no = @p2",
                        new SqlParameter("@p0", row.yh_sheet_no), new SqlParameter("@p1", row.branch_no), new SqlParameter("@p2", row.item_no));
                    row.append_oper = appendOper;
                    row.append_date = DateTime.Now;
                    Repository.Add(row);
                }
                Repository.Save();
                tran.Commit();
            }
            ir.Data = data.Count;
            return ir;
        }

        /// <summary>
        /// 门店的分货结果（门店为空时全部）
        /// </summary>
        public IResult GetFhInfo(string branchNo)
        {
            ir.Data = DBHelper.GetData(@"select f.yh_sheet_no, f.branch_no, b.branch_name, f.item_no, i.item_name, f.yh_qty, f.fh_qty, f.append_date
                from t_bak_fenhuo f left join t_bd_branch_info b on b.branch_no = f.branch_no left join t_bd_item_info i on i.item_no = f.item_no
                where (@branch_no = '' or f.branch_no = @branch_no) order by f.yh_sheet_no, f.item_no", new SqlParameter("@branch_no", branchNo ?? ""));
            return ir;
        }
    }
}
