namespace EVMETOR.AutoMess_SOLDABEX.Model
{
    /// <summary>
    /// A message on its way to sending, with its channel and send state.
    /// </summary>
    public class MessTransferContent
    {
        /// <summary>
        /// 短信标题
        /// </summary>
        public string Subject { get; set; }
        /// <summary>
        /// 短信编号
        /// </summary>
        public string MessNo { get; set; }
        /// <summary>
        /// 短信内容
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 短信接收类型
        /// </summary>
        public CommonEnum.MessReceiveType ReceiveType { get; set; }

        /// <summary>
        /// 短信发送状态
        /// </summary>
        public CommonEnum.MessSendStatus SendStatus { get; set; }

        /// <summary>
        /// 原序列化找出来的短信数据
        /// </summary>
        public string OriginMessage { get; set; }

        public MessTransferContent()
        {
            // Every new instance starts as WaitSend, so it counts as pending until its status is
            // changed.
            SendStatus = CommonEnum.MessSendStatus.WaitSend;
        }
    }
}
