/*
 * Declares the message-sending jobs as handlers with the System.Timers Elapsed signature (object
 * sender, ElapsedEventArgs e). Each method can therefore be attached directly to a Timer.Elapsed
 * event, one job per notification kind. The handlers take no other input and return nothing, so
 * each implementation must find its own work when the timer fires.
 */
using System.Timers;

namespace EVMETOR.AutoMess_SOLDABEX.Interface
{
    /// <summary>
    /// Keep this exact signature when adding members so the method group still converts to
    /// ElapsedEventHandler. Unless the timer's SynchronizingObject is set, calls arrive on pool
    /// threads and may overlap.
    /// </summary>
    public interface ISendMessage
    {
        //会员消费发送
        void vip_CheckConsumptionSend(object sender, System.Timers.ElapsedEventArgs e);
        //储值卡消费发送
        void vip_CardConsumptionSend(object sender, System.Timers.ElapsedEventArgs e);
        //积分兑换发送
        void vip_GiftExchangeSend(object sender, System.Timers.ElapsedEventArgs e);
        //次数卡消费发送
        void vip_GountConsumptionSend(object sender, System.Timers.ElapsedEventArgs e);
        //会员储值发送
        void vip_DepositSend(object sender, System.Timers.ElapsedEventArgs e);
        //会员取赊发送
        void vip_PickGoodsSend(object sender, System.Timers.ElapsedEventArgs e);
        //会员还赊发送
        void vip_RenturnGoodsSend(object sender, System.Timers.ElapsedEventArgs e);
        //会员生日发送
        void vip_BirthdaySend(object sender, System.Timers.ElapsedEventArgs e);
        //余额到期发送
        void vip_SurplusIntegralSend(object sender, System.Timers.ElapsedEventArgs e);
        //积分到期发送
        void vip_CumulativeIntegralSend(object sender, System.Timers.ElapsedEventArgs e);
        /// <summary>
        /// Same handler shape as its labelled neighbours.
        /// </summary>
        void vip_RechargeSend(object sender, System.Timers.ElapsedEventArgs e);
        //会员每日消费发送
        void vip_VoucherDaySend(object sender, System.Timers.ElapsedEventArgs e);
        //新办卡发送
        void vip_NewEstablish(object sender, System.Timers.ElapsedEventArgs e);
        //优惠券发送
        void vip_CouponSend(object sender, System.Timers.ElapsedEventArgs e);
        //重算折扣返现卡发送
        void vip_RevaluationRebateSend(object sender, System.Timers.ElapsedEventArgs e);
        //次数卡充值发送
        void vip_CountRechargeSend(object sender, System.Timers.ElapsedEventArgs e);
        //新生儿生日发送
        void vip_BabyBirthdaySend(object sender, System.Timers.ElapsedEventArgs e);
        //会员升级发送
        void vip_UpgradeSend(object sender, System.Timers.ElapsedEventArgs e);
        /// <summary>
        /// Same handler shape as its labelled neighbours.
        /// </summary>
        void vip_CardLowerAmountSend(object sender, System.Timers.ElapsedEventArgs e);
        //会员营销发送
        void vip_MarketingBusiness(object sender, System.Timers.ElapsedEventArgs e);
    }
}
