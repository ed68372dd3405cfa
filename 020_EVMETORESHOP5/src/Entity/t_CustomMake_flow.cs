using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 蛋糕预订制作流程
    /// </summary>
    public class t_CustomMake_flow : BaseEntity
    {
        [Key, Column(Order = 0)] public string sheet_no { get; set; }
        [Key, Column(Order = 1)] public int flow_id { get; set; }
        public string branch_no { get; set; }
        public string deal_branch_no { get; set; }
        public string deal_type { get; set; }
        public string item_no { get; set; }
        public decimal real_qty { get; set; }
        public DateTime? oper_date { get; set; }
        public DateTime? out_date { get; set; }
        public string make_state { get; set; }
        public string delevery_state { get; set; }
        public DateTime? start_date { get; set; }
        public string start_oper_id { get; set; }
        public DateTime? finish_date { get; set; }
        public string finish_oper_id { get; set; }
        public DateTime? delevery_date { get; set; }
        public string delevery_oper_id { get; set; }
        public DateTime? arrive_date { get; set; }
        public string arrive_oper_id { get; set; }
    }
}
