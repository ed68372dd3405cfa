namespace WxMessageSend.Model
{
    public class SendEnum
    {
        /// <summary>
        /// 消息发送类型: 1 仅短信, 2 短信和微信, 3 微信, 4 仅微信.
        /// </summary>
        public enum SendType
        {
            IsMessing = 1,
            IsMessingorWeiXin = 2,
            IsWeixin = 3,
            IsOnlyWeiXIn = 4
        }
    }
}
