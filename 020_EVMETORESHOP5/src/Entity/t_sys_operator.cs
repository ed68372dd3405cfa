using System.ComponentModel.DataAnnotations;

namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 操作员
    /// </summary>
    public class t_sys_operator : BaseEntity
    {
        [Key] public string oper_id { get; set; }
        public string oper_name { get; set; }
        public string oper_pw { get; set; }
        public string branch_no { get; set; }
    }
}
