using System.ComponentModel.DataAnnotations;

namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 商品类别
    /// </summary>
    public class t_bd_item_cls : BaseEntity
    {
        [Key] public string item_clsno { get; set; }
        public string item_clsname { get; set; }
        public string cls_parent { get; set; }
    }
}
