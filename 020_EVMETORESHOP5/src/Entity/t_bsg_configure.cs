using System;

namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 取餐大屏配置
    /// </summary>
    public class t_bsg_configure : BaseEntity
    {
        public int Id { get; set; }
        public string branch_no { get; set; }
        public string wxpush { get; set; }
        public string creator { get; set; }
        public DateTime? created { get; set; }
        public string updator { get; set; }
        public DateTime? updated { get; set; }
    }
}
