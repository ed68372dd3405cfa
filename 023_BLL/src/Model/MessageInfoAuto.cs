/*
 * Holds the automatic message settings as plain data. Four public DateTime fields bound the send
 * windows, and a long set of string and int properties carry the configured message texts and
 * switches. Nothing here validates or links the values: every string starts as null and every int
 * as 0 until a caller assigns it.
 */
using System;

namespace EVMETOR.AutoMess_SOLDABEX.Model
{
    /// <summary>
    /// 自动消息设置信息
    /// </summary>
    public class MessageInfoAuto
    {

        //节日关怀发送时间
        public DateTime saveStartSendTiem = new DateTime();
        /// <summary>
        /// These four are public fields, not properties, so anything that lists only properties by
        /// reflection will skip them. Each starts as new DateTime(), which equals
        /// DateTime.MinValue, so a caller can tell an unset window from a real one by comparing
        /// against that value.
        /// </summary>
        public DateTime saveEndSendTiem = new DateTime();

        /// <summary>
        /// 日常关怀发送时间节点start
        /// </summary>
        public DateTime careStartSendTiem = new DateTime();

        /// <summary>
        /// 日常关怀发送时间节点end
        /// </summary>
        public DateTime careEndSendTiem = new DateTime();

        /// <summary>
        ///  会员初始化短信
        /// </summary>
        public string card_little { get; set; }
        /// <summary>
        /// 消费回访
        /// </summary>
        public string consumer_auto { get; set; }
        /// <summary>
        /// 限时特价消息
        /// </summary>
        public string vip_sale_single { get; set; }
        /// <summary>
        /// 消费集赠
        /// </summary>
        public string consumer_jici { get; set; }
        /// <summary>
        /// 会员节日现金赠送
        /// </summary>
        public string jc_save { get; set; }
        /// <summary>
        /// 会员节日券赠送
        /// </summary>
        public string qh_save { get; set; }
        /// <summary>
        /// 会员节日商品赠送
        /// </summary>
        public string th_save { get; set; }
        /// <summary>
        /// 会员节日赠送
        /// </summary>
        public string vip { get; set; }
        /// <summary>
        /// 通知消息事件节点
        /// </summary>
        public string time_Start { get; set; }
        /// <summary>
        /// 会员节日关怀时间
        /// </summary>
        public string time_end { get; set; }
        /// <summary>
        /// 生日关怀
        /// </summary>
        public string vipbirthday_save { get; set; }
        /// <summary>
        /// 宝宝生日关怀
        /// </summary>
        public string vipbabybirthday { get; set; }
        /// <summary>
        /// 会员账户金额为{ }当天15：00前发送短信提醒。	
        /// </summary>
        public string acc_num { get; set; }
        /// <summary>
        ///  积分过期提醒	
        /// </summary>
        public string remainderIntegral { get; set; }

        /// <summary>
        /// The settings from here on have no summary. Like the ones above, they are strings that
        /// default to null, so readers must handle null as well as empty text.
        /// </summary>
        public string savecard_pay { get; set; }
        public string card_save { get; set; }
        public string jici_save { get; set; }
        public string vip_new { get; set; }
        public string gift_grant { get; set; }
        public string marking_send { get; set; }
        public string vip_giv3 { get; set; }
        public string fanli_save { get; set; }
        public string gift_overdate { get; set; }
        public string vip_grade { get; set; }
        public string clearmsg_save { get; set; }
        public string saleSMS_sendTitem { get; set; }
        public string vip_useday { get; set; }
        public string vip_iteminstructions { get; set; }
        public string daysum { get; set; }
        /// <summary>
        /// auto_time is an int rather than a string, so an unset value reads as 0, not null.
        /// </summary>
        public int auto_time { get; set; }
        public string vip_bonus_points { get; set; }
        public string plusvip_save { get; set; }
        public string plusvip_overdate { get; set; }
        public string pkg_save { get; set; }
        public string vip_faPlan { get; set; }
        public string plus_vip { get; set; }
        public string plusvip_rebate { get; set; }

        /// <summary>
        /// allsalehh is also an int and reads as 0 when it has never been assigned.
        /// </summary>
        public int allsalehh { get; set; }

        /// <summary>
        /// underlineOnlymsg has no summary. Like onlineOnlymsg below, it is a plain string with no
        /// default.
        /// </summary>
        public string underlineOnlymsg { get; set; }

        /// <summary>
        /// 线上送
        /// </summary>
        public string OnlineGift { get; set; }

        /// <summary>
        /// 仅发送线上消息
        /// </summary>
        public string onlineOnlymsg { get; set; }


        /// <summary>
        /// These three are stored as strings, so any conversion to another type is left to the code
        /// that reads them.
        /// </summary>
        public string vipitem_advanceday { get; set; }
        public string vipapp_confirm { get; set; }
        public string vipapp_cancel { get; set; }

        /// <summary>
        /// 线上线下会员  1线上   2线下
        /// </summary>
        public int onlineorlinunder { get; set; }

        /// <summary>
        /// 储值剩余金额转赠订金或直接明细余额
        /// </summary>
        public string ConsumptionAndStored_msg { get; set; }
        /// <summary>
        /// 储值卡余额提醒日常关怀具体发送时间段开始时间
        /// </summary>
        public string caretimestart { get; set; }
        /// <summary>
        /// 储值卡余额提醒日常关怀具体发送时间段结束时间
        /// </summary>
        public string caretimeend { get; set; }
    }
}
