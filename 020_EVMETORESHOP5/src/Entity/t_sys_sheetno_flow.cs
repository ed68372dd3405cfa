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
        public string sheet_value { get; set; }
        public string temp_value { get; set; }
        public DateTime? last_time { get; set; }
    }
}
