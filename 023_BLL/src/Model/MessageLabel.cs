/*
 * Exposes static message placeholder tokens. Each is a MessageLabelInfo that pairs the token text,
 * such as "#stored_name", with a display name and a usage description, and all three shown here
 * share the same usage text.
 */
namespace EVMETOR.AutoMess_SOLDABEX.Model
{
    public class MessageLabel
    {
        public MessageLabel() { }

        public static MessageLabelInfo StoredName = new MessageLabelInfo("#stored_name", "计次方案名称","使用范围（计次消费、计次充值、计次充值到期提醒）");//计次
        public static MessageLabelInfo StoredExpireTime = new MessageLabelInfo("#stored_expire_time", "计次充值有效期时间", "使用范围（计次消费、计次充值、计次充值到期提醒）");//计次
        public static MessageLabelInfo StoredSheetNo = new MessageLabelInfo("#stored_sheet_no", "计次充值单号","使用范围（计次消费、计次充值、计次充值到期提醒）");//计次
    }

    public class MessageLabelInfo
    {
        public string Field { get; set; }

        public string Name { get; set; }
        public string Description { get; set; }

        public MessageLabelInfo(string field, string name)
        {
            this.Field = field;
            Name = name;
        }
        /// <summary>
        /// Chains to the two-argument constructor, so an object built with that constructor keeps
        /// Description null.
        /// </summary>
        public MessageLabelInfo(string field, string name,string description):this(field,name)
        {
            Description = description;
        }
    }
}
