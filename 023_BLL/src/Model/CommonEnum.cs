using System.ComponentModel;

namespace EVMETOR.AutoMess_SOLDABEX.Model
{
    /// <summary>
    /// Holds the enums that say how a member notice is delivered and where its sending stands; the
    /// Description texts are the labels for each value.
    /// </summary>
    public class CommonEnum
    {
        /// <summary>
        /// 短信接收类型
        /// </summary>
        public enum MessReceiveType
        {
            /// <summary>
            /// 短信
            /// </summary>
            [Description("短信")]
            Sms=1,
            /// <summary>
            /// 微信
            /// </summary>
            [Description("微信")]
            WebChat = 2,
            /// <summary>
            /// 微信与短信
            /// </summary>
            [Description("短信与微信")]
            WebChatandSms = 3,
            /// <summary>
            /// 短信与微信同时存在优先微信
            /// </summary>
            [Description("短信与微信同时存在优先微信")]
            OnlyWebChat=4
        }


        /// <summary>
        /// 短信发送状态
        /// </summary>
        public enum MessSendStatus
        {
            /// <summary>
            /// 无需发送
            /// </summary>
            [Description("无需发送")]
            NoneSend = 1,
            /// <summary>
            /// 等待发送
            /// </summary>
            [Description("等待发送")]
            WaitSend = 2,
            /// <summary>
            /// 已发送
            /// </summary>
            [Description("已发送")]
            Sended = 3,
            /// <summary>
            /// 发送失败
            /// </summary>
            [Description("发送失败")]
            SendFail = 4
        }

        /// <summary>
        /// Its only value, 5, starts after the last MessSendStatus value (4), so the two sets of
        /// numbers do not overlap.
        /// </summary>
        public enum MessStatus
        {
            /// <summary>
            /// 等待第三方发送
            /// </summary>
            [Description("等待第三方发送")]
            WaitThirdPartySend = 5

        }
        
    }
}
