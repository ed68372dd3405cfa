namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 门店库存 (key in OnModelCreating)
    /// </summary>
    public class t_im_branch_stock : BaseEntity
    {
        public string item_no { get; set; }
        public string branch_no { get; set; }
        public decimal stock_qty { get; set; }
    }
}
