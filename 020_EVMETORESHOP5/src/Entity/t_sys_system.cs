using System.ComponentModel.DataAnnotations;

namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 系统参数
    /// </summary>
    public class t_sys_system : BaseEntity
    {
        [Key] public string sys_var_id { get; set; }
        public string sys_var_value { get; set; }
    }
}
