using System;
using System.ComponentModel.DataAnnotations;

namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 原料替换单主表
    /// </summary>
    public class t_bd_item_replace_master : BaseEntity
    {
        [Key] public string sheet_no { get; set; }
        public string oper_id { get; set; }
        public DateTime? oper_date { get; set; }
        public string approve_flag { get; set; }
        public string confirm_man { get; set; }
        public DateTime? work_date { get; set; }
        public string memo { get; set; }
    }
}
