using System;

namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 多规格商品
    /// </summary>
    public class t_bak_multiSpec : BaseEntity
    {
        public int Id { get; set; }
        public string item_no { get; set; }
        public string spec_item_no { get; set; }
        public string spec_item_easyname { get; set; }
        public DateTime? updated { get; set; }
        public int? status { get; set; }
        public string oper { get; set; }
    }
}
