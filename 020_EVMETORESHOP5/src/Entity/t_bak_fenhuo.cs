using System;

namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 分货单：要货单中一个门店一个商品的分配数量
    /// </summary>
    public class t_bak_fenhuo : BaseEntity
    {
        public int Id { get; set; }
        public string yh_sheet_no { get; set; }
        public string branch_no { get; set; }
        public string item_no { get; set; }
        public decimal yh_qty { get; set; }
        public decimal fh_qty { get; set; }
        public string append_oper { get; set; }
        public DateTime? append_date { get; set; }
    }
}
