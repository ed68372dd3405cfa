using System;
using System.ComponentModel.DataAnnotations;

namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 操作员微商店账号绑定
    /// </summary>
    public class t_wshop_operbind : BaseEntity
    {
        [Key] public string oper_id { get; set; }
        public string wx_shopid { get; set; }
        public string wx_logincode { get; set; }
        public string wx_logincode_es { get; set; }
        public string wx_loginpd { get; set; }
        public DateTime? created { get; set; }
        public DateTime? updated { get; set; }
    }
}
