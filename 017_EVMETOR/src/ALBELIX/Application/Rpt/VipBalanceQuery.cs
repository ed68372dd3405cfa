namespace EVMETOR.ALBELIX.Application.Rpt
{
    /// <summary>
    /// One row of the monthly card balance report. Names, including the "cureent" spelling, match
    /// the SQL column aliases so rows map by name. branch_no holds the store name, not its number.
    /// </summary>
    public class VipBalanceQuery
    {
        /// <summary>
        /// 行数
        /// </summary>
        public long rowNum { get; set; }
        /// <summary>
        /// 卡号
        /// </summary>
        public string card_id { get; set; }
        /// <summary>
        /// 会员级别
        /// </summary>
        public string vip_level { get; set; }
        /// <summary>
        /// 发卡门店
        /// </summary>
        public string branch_no { get; set; }
        /// <summary>
        /// 上月余额(元)
        /// </summary>
        public decimal? last_month_balance { get; set; }
        /// <summary>
        /// 本月充值(元)
        /// </summary>
        public decimal? cureent_month_recharge { get; set; }
        /// <summary>
        /// 本月消费(元)
        /// </summary>
        public decimal? cureent_month_cost { get; set; }
        /// <summary>
        /// 本月余额(元)
        /// </summary>
        public decimal? cureent_month_balance { get; set; }
    }
}
