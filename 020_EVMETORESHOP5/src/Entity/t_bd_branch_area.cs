namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 门店区域 (key in OnModelCreating)
    /// </summary>
    public class t_bd_branch_area : BaseEntity
    {
        public string branch_clsno { get; set; }
        public string branch_flag { get; set; }
        public string branch_clsname { get; set; }
    }
}
