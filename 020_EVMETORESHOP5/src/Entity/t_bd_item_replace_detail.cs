using System.ComponentModel.DataAnnotations;

namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 原料替换单明细
    /// </summary>
    public class t_bd_item_replace_detail : BaseEntity
    {
        [Key] public string sheet_no { get; set; }
        public string old_item_no { get; set; }
        public string item_no { get; set; }
    }
}
