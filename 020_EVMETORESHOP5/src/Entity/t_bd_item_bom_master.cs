namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// BOM主表 (key in OnModelCreating)
    /// </summary>
    public class t_bd_item_bom_master : BaseEntity
    {
        public string bom_no { get; set; }
        public string comb_item_no { get; set; }
        public decimal cost_price { get; set; }
        public decimal Batch_output { get; set; }
    }
}
