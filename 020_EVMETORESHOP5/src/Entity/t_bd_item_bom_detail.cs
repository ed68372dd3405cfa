namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// BOM明细 (key in OnModelCreating)
    /// </summary>
    public class t_bd_item_bom_detail : BaseEntity
    {
        public string comb_item_no { get; set; }
        public string bom_no { get; set; }
        public string item_no { get; set; }
        public decimal item_qty { get; set; }
        public decimal Unit_qty { get; set; }
        public decimal cost_price { get; set; }
    }
}
