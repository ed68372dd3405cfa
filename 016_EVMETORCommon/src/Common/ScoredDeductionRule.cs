namespace EVMETOR.Common.Common
{
    /// <summary>
    /// 积分抵扣规则表
    /// </summary>
    public class ScoredDeductionRule
    {
        /// <summary>
        /// 积分抵扣积分
        /// </summary>
        public int deductionScore { get; set; }
        /// <summary>
        /// 积分抵扣价值
        /// </summary>
        public int deductionValue { get; set; }


    }
}
