/*
 * Holds the SMS interface connection settings plus the daily send windows. The constructor fills
 * the five connection strings. The four nullable times have setters that turn a null into today's
 * 09:00 for start times or 23:00 for end times. The times stay null until a setter runs, because
 * the constructor never assigns them.
 */
using System;

namespace WxMessageSend.Model
{
    /// <summary>
    /// 短信接口配置
    /// </summary>
    public class SettingModel
    {
        /// <summary>
        /// All five parameters are strings and are assigned by position. Callers must pass
        /// supplier, link, user, password and service name in exactly this order.
        /// </summary>
        public SettingModel(string MessSupplier, string Linknetref, string User, string Password, string Messname)
        {
            this.MessSupplier = MessSupplier;
            this.Linknetref = Linknetref;
            this.User = User;
            this.Password = Password;
            this.Messname = Messname;
        }
        /// <summary>
        /// 发送短信？
        /// </summary>
        public bool IsSend { get; set; }
        /// <summary>
        /// 接口类库名称
        /// </summary>
        public string MessSupplier { get; set; }

        /// <summary>
        /// 网址
        /// </summary>
        public string Linknetref { get; set; }

        /// <summary>
        /// 账户
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 短信服务名称
        /// </summary>
        public string Messname { get; set; }

        /// <summary>
        /// 自动消息发送开始时间
        /// </summary>
        private DateTime? _beginDateTime;
        public DateTime? BeginDateTime
        {
            get { return _beginDateTime; }
            set
            {
                if (!value.HasValue)
                {
                    // The current date is formatted with a fixed 09:00 time and parsed back, which
                    // gives today at 09:00 at the moment of assignment. The value does not move on
                    // to the next day by itself.
                    _beginDateTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 09:00:00.000"));
                    // Returning here keeps the null from overwriting the substituted default.
                    return;
                }

                _beginDateTime = value;
            }
        }

        /// <summary>
        /// 自动消息发送开始结束
        /// </summary>
        private DateTime? _endDateTime;
        public DateTime? EndDateTime
        {
            get { return _endDateTime; }
            set
            {
                if (!value.HasValue)
                {
                    // This is the same substitution with 23:00, so assigning null to both begin
                    // and end yields a 09:00 to 23:00 window for the current day.
                    _endDateTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00.000"));
                    return;
                }

                _endDateTime = value;
            }
        }

        /// <summary>
        /// 消息发送类型1 仅短信 2 短信和微信
        /// </summary>
        public SendEnum.SendType SendType { get; set; }

        /// <summary>
        /// 限时特价用
        /// </summary>
        public int Allsalehh { get; set; }

        /// <summary>
        /// 消费确认发送信息
        /// </summary>
        public string SendContent { get; set; }

        /// <summary>
        /// 日常关怀关怀发送时间点结束时间
        /// </summary>
        private DateTime? _careMsEndTime;
        public DateTime? CareMsEndTime
        {
            get { return _careMsEndTime; }
            set
            {
                if (!value.HasValue)
                {
                    // The care end time falls back to 23:00, just like EndDateTime.
                    _careMsEndTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:00:00.000"));
                    return;
                }

                _careMsEndTime = value;
            }

        }

        /// <summary>
        /// 日常关怀关怀发送时间点开始时间
        /// </summary>
        private DateTime? _careBeginTime;
        public DateTime? CareBeginTime
        {
            get { return _careBeginTime; }
            set
            {
                if (!value.HasValue)
                {
                    _careBeginTime =Convert.ToDateTime( DateTime.Now.ToString("yyyy-MM-dd 09:00:00.000"));
                    return;
                }

                _careBeginTime = value;
            } 
        }
    }
}
