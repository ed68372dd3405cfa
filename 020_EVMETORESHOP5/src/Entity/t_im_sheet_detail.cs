using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 进销存单据明细
    /// </summary>
    public class t_im_sheet_detail : BaseEntity
    {
        [Key, Column(Order = 0)] public string sheet_no { get; set; }
        [Key, Column(Order = 1)] public int flow_id { get; set; }
        public string item_no { get; set; }
        public decimal large_qty { get; set; }
        public decimal real_qty { get; set; }
        public decimal price { get; set; }
        public decimal sub_amt { get; set; }
        public decimal tax { get; set; }
        public string memo { get; set; }
    }
}
