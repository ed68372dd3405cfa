using System.Collections.Generic;

namespace EVMETOR.Common.Common
{
    /// <summary>
    /// 会员等级表
    /// </summary>
    public class VipMemberLevel
    {
        /// <summary>
        /// Only the rule list is initialised here; the nullable settings such as effectiveDays,
        /// status and preferentialWay stay null until set, and callers must treat null as "not
        /// configured" rather than zero.
        /// </summary>
        public VipMemberLevel()
        {
            // Starts the rule list empty, not null, so code reading scoredDeductionRuleList can
            // enumerate it even when a level arrives with no deduction rules; a deserializer that
            // assigns the property may still replace it with null.
            scoredDeductionRuleList = new List<ScoredDeductionRule>();
        }

        /// <summary>
        /// 申请标志（0：无申请，1：有申请）
        /// </summary>
        public int applyFlag { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string description { get; set; }

        /// <summary>
        /// 持续有效天数(从每年的开始日期，持续有效天数内有效，若为空时，则按照结束日期来)
        /// </summary>
        public int? effectiveDays { get; set; }
        /// <summary>
        /// 有效开始日期(对于年度卡类型，需要开始日期和结束日期来定义有效日期)
        /// </summary>
        public string effectiveStartDate { get; set; }

        /// <summary>
        /// 有效方式（卡有效矢量：年度，终身，24H，次卡）
        /// </summary>
        public int? effectiveWay { get; set; }

        /// <summary>
        /// 财务能力
        /// </summary>
        public int? financeAbility { get; set; }

        /// <summary>
        /// 财务项目能力
        /// </summary>
        public int? financeItemAbility { get; set; }

        /// <summary>
        /// 主键
        /// </summary>
        public long id { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string levelName { get; set; }

        /// <summary>
        /// 等级编号
        /// </summary>
        public string levelNo { get; set; }

        /// <summary>
        /// COUPON_NUM
        /// </summary>
        public int levelQuota { get; set; }

        /// <summary>
        /// 限量发券总张数
        /// </summary>
        public int? limitQuantity { get; set; }

        /// <summary>
        /// Stays 0 when the level is built without a merchant, so a zero merchantId means it was
        /// never assigned, not a real merchant.
        /// </summary>
        public long merchantId { get; set; }

        /// <summary>
        /// 定额优惠折扣
        /// </summary>
        public int? preferentialDiscount { get; set; }

        /// <summary>
        /// 优惠项目清单(JSON格式，保存优惠产品对象,如果为金额类型的优惠，取值是PARAM_DICT表，COUPON_TYPE=，如果积分类型优惠，取值是JF_COUPON_INFO表，ID)
        /// </summary>
        public string preferentialItem { get; set; }

        /// <summary>
        /// 优惠范围（1：整单，2：单品）
        /// </summary>
        public int? preferentialRange { get; set; }

        /// <summary>
        /// 优惠方式（卡优惠矢量：折扣，优惠券，积分，现金券，礼品券，定次数券、取值为param_dict.dict_id=LEVEL_PREV_TYPE）
        /// </summary>
        public int? preferentialWay { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }

        /// <summary>
        /// 计分能力
        /// </summary>
        public int? scoredAbility { get; set; }

        /// <summary>
        /// 计分计入
        /// </summary>
        public int? scoredPay { get; set; }

        /// <summary>
        /// 状态，0停用，1启用
        /// </summary>
        public int? status { get; set; }

        /// <summary>
        /// 操作人，
        /// </summary>
        public string @operator { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public string updatedTime { get; set; }
        /// <summary>
        /// 积分抵扣规则
        /// </summary>
        public IList<ScoredDeductionRule> scoredDeductionRuleList { get; set; }
    }
}
