using System.ComponentModel.DataAnnotations;

namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 商品资料
    /// </summary>
    public class t_bd_item_info : BaseEntity
    {
        [Key] public string item_no { get; set; }
        public string item_subno { get; set; }
        public string item_name { get; set; }
        public string item_rem { get; set; }
        public string item_clsno { get; set; }
        public string unit_no { get; set; }
        public string item_size { get; set; }
        public decimal? price { get; set; }
        public decimal? sale_price { get; set; }
        public decimal? vip_price { get; set; }
        public string combine_sta { get; set; }
        public string status { get; set; }
    }
}
