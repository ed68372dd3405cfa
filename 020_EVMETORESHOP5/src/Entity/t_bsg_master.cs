using System;

namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 取餐大屏出品单
    /// </summary>
    public class t_bsg_master : BaseEntity
    {
        public int Id { get; set; }
        public string branch_no { get; set; }
        public string order_no { get; set; }
        public string source { get; set; }
        public string show_no { get; set; }
        public DateTime? updated { get; set; }
        public int status { get; set; }
        public int sounded_times { get; set; }
        public string oper { get; set; }
        public string memo { get; set; }
        public string card_id { get; set; }
    }
}
