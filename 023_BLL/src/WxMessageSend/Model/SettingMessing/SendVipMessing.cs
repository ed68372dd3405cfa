namespace WxMessageSend.Model.SettingMessing
{
    public class SendVipMessing
    {
        /// <summary>
        /// 发送者手机号
        /// </summary>
        public string mobile { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public string card_id { get; set; }
        /// <summary>
        /// 当前的现金券的张数
        /// </summary>
        public int giftCount { get; set; }
        /// <summary>
        /// 发送内容
        /// </summary>
        public string content { get; set; }
        /// <summary>
        /// 优惠券ID
        /// </summary>
        public string gift_kind { get; set; }
        /// <summary>
        /// 流水ID  
        /// </summary>
        public int flow_id { get; set; }
        /// <summary>
        /// flow_id and maxflow_id are int here, while Messageflow.flow_id is decimal and
        /// StoredExpireWarn.flow_id is string, so copying between them needs conversion.
        /// </summary>
        public int maxflow_id { get; set; }
        public string vipname { get; set; }
    }
}
