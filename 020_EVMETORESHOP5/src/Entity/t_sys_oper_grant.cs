namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 操作员菜单操作权限，各权限为 "1" 时有权 (key in OnModelCreating)
    /// </summary>
    public class t_sys_oper_grant : BaseEntity
    {
        public string oper_id { get; set; }
        public string func_id { get; set; }
        public string edit_grant { get; set; }
        public string setting_grant { get; set; }
        public string print_grant { get; set; }
        public string export_grant { get; set; }
        public string approve_grant { get; set; }
        public string printset_grant { get; set; }
        public string delete_grant { get; set; }
    }
}
