using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 预订销售流水
    /// </summary>
    public class t_rm_order_saleflow : BaseEntity
    {
        [Key, Column(Order = 0)] public string flow_no { get; set; }
        [Key, Column(Order = 1)] public int flow_id { get; set; }
        public string item_no { get; set; }
        public string g_branch_no { get; set; }
        public string d_branch_no { get; set; }
        public decimal sale_qnty { get; set; }
        public decimal sale_price { get; set; }
        public decimal sale_money { get; set; }
        public string maf_price_memo { get; set; }
        public string relation_mcid { get; set; }
        public string relation_doid { get; set; }
        public string relation_diid { get; set; }
    }
}
