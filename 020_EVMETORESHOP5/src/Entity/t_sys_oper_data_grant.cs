namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 操作员数据权限 (key in OnModelCreating)
    /// </summary>
    public class t_sys_oper_data_grant : BaseEntity
    {
        public string oper_id { get; set; }
        public string data_type { get; set; }
        public string data_no { get; set; }
    }
}
