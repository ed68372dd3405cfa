/*
 * Declares the shared set of automatic message-sending jobs, with one void method per kind of
 * notification. Every method takes the message template as sendContent, a userEnd string and a
 * bool isStart passed by reference, which an implementation can both read and overwrite for the
 * caller. All but one also take an int isOpenFlag. Most take a start and end DateTime window,
 * while the balance, points-count, coupon and blanking jobs take no window. Brinoria's
 * ISendMessageService builds on this contract.
 */
using System;
using EVMETOR.AutoMess_SOLDABEX.DAL;
using System.Data.SqlClient;
namespace EVMETOR.AutoMess_SOLDABEX.BusinessService
{
    public interface IBaseSendMessageService
    {
        /// <summary>
        /// The threshold jobs carry their limit as an int: lowerAmt here, price, consumeNum and
        /// accNum in the others.
        /// </summary>
        void VipStoredCardAmtLowerSendMessage(int isOpenFlag, int lowerAmt, string sendContent, string userEnd, ref bool isStart);
        void VipConsumeAmtAboveSendMessage(int isOpenFlag, int price, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, bool vipSaleSingle, string userEnd, ref bool isStart);
        void VipTimeConsumeNumAboveSendMessage(int isOpenFlag, int consumeNum, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart);
        void VipDepositSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart);
        void VipPickupSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart);
        void VipReturnGoodsSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart);
        /// <summary>
        /// The two birthday jobs take their window as the strings time_Start and time_end instead
        /// of DateTime values, plus a day count and a vipbirthday_save string.
        /// </summary>
        void VipBirthdayFrontDaySendMessage(int isOpenFlag, int day, string time_Start, string time_end,string vipbirthday_save, string sendContent, string userEnd, ref bool isStart);
        void BabyBirthdayFrontDaySendMessage(int isOpenFlag, int day, string time_Start, string time_end, string vipbirthday_save, string sendContent, string userEnd, ref bool isStart);
        void VipAccFullSendMessage(int isOpenFlag, int accNum, string sendContent, string userEnd, ref bool isStart);
        void VipResidualAccEqualsSendMessage(int isOpenFlag, int accNum, string sendContent, string userEnd, ref bool isStart);
        void StoredCardConsumeSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart);
        void StoredCardRechargeSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart);
        void VipConsumeRechargeSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart);
        void VipNewHairpinSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart);
        void GiftCouponSendMessage(int isOpenFlag, string sendContent,string userEnd, ref bool isStart);
        void GiftBlankingSendMessage(int isOpenFlag, string sendContent, string userEnd, ref bool isStart);
        /// <summary>
        /// This is the only job without an isOpenFlag parameter, and its window is named startTime
        /// and endTime.
        /// </summary>
        void VipAutoUpGradeMessage(string sendContent, DateTime startTime, DateTime endTime, string userEnd, ref bool isStart);
        void VipBonusPointsSendMessage(int isOpenFlag, string sendContent, DateTime saveStartSendTiem, DateTime saveEndSendTiem, string userEnd, ref bool isStart);
    }
}
