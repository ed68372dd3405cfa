using System;

namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 单据号流水 (key in OnModelCreating)
    /// </summary>
    public class t_sys_sheetno_flow : BaseEntity
    {
        public string sheet_id { get; set; }
        public string branch_no { get; set; }
        public DateTime oper_date { get; set; }
        public int flow_no { get; set; }
    }
}
