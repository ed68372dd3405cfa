namespace EVMETOR.AutoMess_SOLDABEX
{
    /// <summary>
    /// The notice texts a rule shows until its own text is saved. The #fields are filled per
    /// member when the notice is sent (DataOfSqlServer.SetParamtes); a text holds no '/', the
    /// separator of the stored rule.
    /// </summary>
    public static class Settingdefault
    {
        public static string txtMsg1 = "尊敬的#cust#sex，您本次消费#pay_amt元，当前积分#point_now，感谢您的惠顾！";
        public static string txtMsg2 = "尊敬的#cust#sex，您本次储值卡消费#save_this元，卡内余额#save元。";
        public static string txtMsg3 = "尊敬的#cust#sex，本次为您赠送#send_amt元，卡内余额#save元。";
        public static string txtMsg4 = "尊敬的#cust#sex，您本次计次消费#jici_use次，剩余#jici_remain次。";
        public static string txtMsg5 = "尊敬的#cust#sex，您在#branch_name寄存了#jc_detail。";
        public static string txtMsg6 = "尊敬的#cust#sex，您已取货#qh_detail。";
        public static string txtMsg7 = "尊敬的#cust#sex，您的退货已处理，退款#pay_amt元。";
        public static string txtMsg8 = "尊敬的#cust#sex，您本次充值#save_amt元，卡内余额#save元。";
        public static string txtMsg9 = "尊敬的#cust#sex，您获得#gift_type一张，面值#gift_money元，有效期至#gift_end_date。";
        public static string txtMsg10 = "尊敬的#cust#sex，您获得返利#fanli_amt元，累计返利#fanli_sum元。";
        public static string txtMsg11 = "尊敬的#cust#sex，您已充值#jici_name#jici_cz次，剩余#jici_remain次。";
        public static string txtMsg12 = "尊敬的#cust#sex，您获得奖励积分#bonus_points，当前积分#point_now。";
        public static string txtMsg14 = "尊敬的#cust#sex，您已购买#package_name，卡内余额#save元。";
        public static string txtMsg15 = "尊敬的#cust#sex，您获得#gift_type一张，面值#gift_money元，请在#gift_end_date前使用。";
        public static string txtCareMsg1 = "亲爱的#cust#sex，祝您生日快乐！";
        public static string txtCareMsg2 = "尊敬的#cust#sex，您当前剩余积分#point_now，欢迎到店兑换。";
        public static string txtCareMsg3 = "尊敬的#cust#sex，您的积分已达#point_now，可到店兑换礼品。";
        public static string txtCareMsg4 = "尊敬的#cust#sex，您的#gift_type将于#gift_end_date到期，请及时使用。";
        public static string txtCareMsg5 = "欢迎#cust#sex成为本店会员！";
        public static string txtCareMsg6 = "亲爱的#cust#sex，祝您的宝宝生日快乐！";
        public static string txtCareMsg7 = "恭喜#cust#sex升级为#vip_grade会员！";
        public static string txtCareMsg8 = "尊敬的#cust#sex，您的#stored_name将于#stored_expire_time到期，单号#stored_sheet_no。";
        public static string txtCareMsg9 = "尊敬的#cust#sex，您的储值卡余额为#save元，请及时充值。";
        public static string txtCareMsg10 = "尊敬的#cust#sex，您购买的#item_name已使用#use_day天，欢迎再次选购。";
        public static string txtPlusMsg2 = "尊敬的#cust#sex，您的#plus_name将于#plus_end_date到期。";
        public static string txtPlusMsg3 = "尊敬的#cust#sex，#plus_name生日积分已到账，当前积分#point_now。";
        public static string txtBranchMsg3 = "尊敬的#cust#sex，好久不见，欢迎再次光临#branch_name。";
        public static string txtBranchMsg6 = "尊敬的#cust#sex，本店近期有优惠活动，欢迎光临！";
        public static string txtBranchMsg7 = "尊敬的#cust#sex，您的面值卡已到账#save_amt元。";

        /// <summary>
        /// Every default text, in the order the picker lists them.
        /// </summary>
        public static string[] All
        {
            get
            {
                return new[] { txtMsg1, txtMsg2, txtMsg3, txtMsg4, txtMsg5, txtMsg6, txtMsg7, txtMsg8, txtMsg9, txtMsg10, txtMsg11,
                    txtMsg12, txtMsg14, txtMsg15, txtCareMsg1, txtCareMsg2, txtCareMsg3, txtCareMsg4, txtCareMsg5, txtCareMsg6,
                    txtCareMsg7, txtCareMsg8, txtCareMsg9, txtCareMsg10, txtPlusMsg2, txtPlusMsg3, txtBranchMsg3, txtBranchMsg6,
                    txtBranchMsg7 };
            }
        }
    }
}
