using System;
using System.Collections.Generic;

namespace EVMETOR.AutoMess_SOLDABEX.Model
{

    /// <summary>
    /// 储值卡到期预警 实体类 
    /// </summary>
    public class StoredExpireWarn
    {
        /// <summary>
        /// 优惠单号
        /// </summary>
        public string StoredSheetNo { get; set; }
        /// <summary>
        /// 优惠方案名
        /// </summary>
        public string StoredPlanName { get; set; }
        /// <summary>
        /// 到期时间
        /// </summary>
        public DateTime? ExpireDate { get; set; }
        /// <summary>
        /// 企业编号
        /// </summary>
        public string VipBranchNo { get; set; }

        /// <summary>
        /// 储值卡 号
        /// </summary>
        public string VipCardId { get; set; }
        /// <summary>
        /// 会员姓名
        /// </summary>
        public string VipFullName { get; set; }
        /// <summary>
        /// 会员手机
        /// </summary>
        public string VipMobbile { get; set; }

        /// <summary>
        /// 微信openid
        /// </summary>
        public string VipOpenId { get; set; }

        /// <summary>
        /// 模板message
        /// </summary>
        public List<MessTransferContent> MessTransfers { get; set; }
        /// <summary>
        /// 预警后发送到的id
        /// </summary>
        public string flow_id { get; set; }
    }
}
