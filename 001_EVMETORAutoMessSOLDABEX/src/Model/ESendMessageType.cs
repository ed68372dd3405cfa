/*
 * Chooses the delivery channel: SMS, WeChat, or both. Members take implicit values 0, 1 and 2.
 */
namespace EVMETOR.AutoMess_SOLDABEX.Model
{
    public enum ESendMessageType
    {
        Sms,
        WeChat,
        SmsAndWeChat,
    }
}
