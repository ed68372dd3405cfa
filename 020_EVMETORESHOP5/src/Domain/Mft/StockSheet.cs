using System;
using System.Collections.Generic;
using System.Linq;
using EVMETOR.ESHOP5.Domain.Common.Implement;
using EVMETOR.ESHOP5.Entity;
using EVMETOR.ESHOP5.Infrastructure.Repositories;

namespace EVMETOR.ESHOP5.Domain.Mft.Implement
{
    public class MCMasterDominDTO
    {
        public string sheet_no { get; set; }
        public string branch_no { get; set; }
        public string branch_name { get; set; }
        public string bom_branch_no { get; set; }
        public string bom_item_no { get; set; }
        public string bom_item_name { get; set; }
        public decimal Com_item_qty { get; set; }
        public decimal? price { get; set; }
        public decimal? sheet_amt { get; set; }
        public string oper_id { get; set; }
        public string oper_name { get; set; }
        public DateTime oper_date { get; set; }
        public string order_man { get; set; }
        public string order_manName { get; set; }
        public string memo { get; set; }
    }

    public class MCDetailDominDTO : DODetailDominDTO
    {
    }

    public class DOMasterDominDTO
    {
        public string sheet_no { get; set; }
        public string branch_no { get; set; }
        public string branch_name { get; set; }
        public string d_branch_no { get; set; }
        public string d_branch_name { get; set; }
        public decimal sheet_amt { get; set; }
        public string oper_id { get; set; }
        public string oper_name { get; set; }
        public DateTime oper_date { get; set; }
        public string order_man { get; set; }
        public string order_manName { get; set; }
        public string memo { get; set; }
    }

    public class DODetailDominDTO
    {
        public int flow_id { get; set; }
        public int row_id { get; set; }
        public string item_no { get; set; }
        public string item_name { get; set; }
        public decimal large_qty { get; set; }
        public decimal real_qty { get; set; }
        public decimal? price { get; set; }
        public decimal sub_amt { get; set; }
        public decimal tax { get; set; }
        public string memo { get; set; }
    }

    /// <summary>
    /// 进销存单据（t_im_sheet_master/detail，trans_no 为单据类型）：保存、审核，审核时记入门店库存
    /// </summary>
    public abstract class StockSheetDomain
    {
        protected static t_im_sheet_master Save(string transNo, string branchNo, string dBranchNo, decimal amount, string operId, string orderMan, string memo, string voucherNo, IEnumerable<t_im_sheet_detail> details)
        {
            using (EvmetorRepository repository = new EvmetorRepository())
            {
                t_im_sheet_master master = new t_im_sheet_master
                {
                    sheet_no = new SheetNoService().GetSheetNo(transNo, branchNo),
                    trans_no = transNo,
                    branch_no = branchNo,
                    d_branch_no = dBranchNo,
                    sheet_amt = amount,
                    order_man = orderMan,
                    oper_id = operId,
                    oper_date = DateTime.Now,
                    approve_flag = "0",
                    voucher_no = voucherNo,
                    memo = memo
                };
                repository.Add(master);
                foreach (t_im_sheet_detail d in details)
                {
                    d.sheet_no = master.sheet_no;
                    repository.Add(d);
                }
                repository.Save();
                return master;
            }
        }

        /// <summary>
        /// 审核：出库单（DO）减出库门店库存，入库单（DI）加入库门店库存
        /// </summary>
        protected static void Approve(string sheetNo, string operId)
        {
            using (EvmetorRepository repository = new EvmetorRepository())
            {
                t_im_sheet_master master = repository.t_im_sheet_master.First(e => e.sheet_no == sheetNo);
                master.approve_flag = "1";
                master.confirm_man = operId;
                master.work_date = DateTime.Now;
                repository.Update(master);
                decimal sign = master.trans_no == "DO" ? -1 : 1;
                foreach (t_im_sheet_detail d in repository.t_im_sheet_detail.Where(e => e.sheet_no == sheetNo).ToList())
                {
                    t_im_branch_stock stock = repository.t_im_branch_stock.FirstOrDefault(e => e.item_no == d.item_no && e.branch_no == master.branch_no);
                    if (stock == null)
                        repository.Add(new t_im_branch_stock { item_no = d.item_no, branch_no = master.branch_no, stock_qty = sign * d.real_qty });
                    else
                    {
                        stock.stock_qty += sign * d.real_qty;
                        repository.Update(stock);
                    }
                }
                repository.Save();
            }
        }

        protected static t_im_sheet_detail Detail(DODetailDominDTO d)
        {
            return new t_im_sheet_detail { flow_id = d.flow_id, item_no = d.item_no, large_qty = d.large_qty, real_qty = d.real_qty, price = d.price ?? 0, sub_amt = d.sub_amt, tax = d.tax, memo = d.memo };
        }
    }

    /// <summary>
    /// 裱花单（MC）：制作一件 BOM 成品
    /// </summary>
    public class MCDomain : StockSheetDomain
    {
        public MCMasterDominDTO SaveSheet(MCMasterDominDTO master, List<MCDetailDominDTO> details, string operId, string branchNo, string operName, string branchName, ref string rinfo)
        {
            try
            {
                if (string.IsNullOrEmpty(master.bom_item_no))
                {
                    rinfo = "没有制作的商品";
                    return null;
                }
                List<t_im_sheet_detail> rows = details.Select(Detail).ToList();
                rows.Insert(0, new t_im_sheet_detail { flow_id = 0, item_no = master.bom_item_no, real_qty = master.Com_item_qty, price = master.price ?? 0, sub_amt = master.sheet_amt ?? 0, memo = master.bom_item_name });
                master.sheet_no = Save("MC", master.branch_no, master.bom_branch_no, master.sheet_amt ?? 0, operId, master.order_man, master.memo, null, rows).sheet_no;
                return master;
            }
            catch (Exception ex)
            {
                rinfo = ex.Message;
                return null;
            }
        }
    }

    /// <summary>
    /// 店间直调：出库单（DO）与由它生成的入库单（DI）
    /// </summary>
    public class DODomain : StockSheetDomain
    {
        public DOMasterDominDTO SaveSheet(DOMasterDominDTO master, List<DODetailDominDTO> details, string operId, string branchNo, string operName, string branchName)
        {
            if (details.Count == 0)
                return null;
            master.sheet_no = Save("DO", master.branch_no, master.d_branch_no, master.sheet_amt, operId, master.order_man, master.memo, null, details.Select(Detail)).sheet_no;
            return master;
        }

        public DOMasterDominDTO ApproveSheet(DOMasterDominDTO master, List<DODetailDominDTO> details, string operId, string operName, string branchNo, string branchName)
        {
            Approve(master.sheet_no, operId);
            return master;
        }

        /// <summary>
        /// 由已审核的出库单生成并审核入库单，no 返回入库单号（失败为空）
        /// </summary>
        public void DealQuickDI(t_im_sheet_master order, List<t_im_sheet_detail> details, string operId, ref string no)
        {
            if (order == null || order.approve_flag != "1")
                return;
            t_im_sheet_master di = Save("DI", order.d_branch_no, order.branch_no, order.sheet_amt, operId, order.order_man, order.memo, order.sheet_no,
                details.Select(d => new t_im_sheet_detail { flow_id = d.flow_id, item_no = d.item_no, large_qty = d.large_qty, real_qty = d.real_qty, price = d.price, sub_amt = d.sub_amt, tax = d.tax, memo = d.memo }));
            Approve(di.sheet_no, operId);
            no = di.sheet_no;
        }
    }
}
