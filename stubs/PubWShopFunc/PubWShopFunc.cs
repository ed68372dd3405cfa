// Stand-in for the WeChat shop client (PubWShopFunc): the shop cloud cannot be reached from here, so
// UpdateAwardNumberV3 checks the lottery chances it is handed and accepts them offline; only the
// members that PubWShopForm (015) calls.
using System.Collections.Generic;

namespace PubWShopFunc
{
    /// <summary>Request parameters of the shop API.</summary>
    public class WShopRequest
    {
        public string shopid { get; set; }
    }

    /// <summary>Lottery chances earned by one sale.</summary>
    public class AwardInfo
    {
        public string orderNo { get; set; }
        public string cardId { get; set; }
        public string shopId { get; set; }
        public string lotteryActivityId { get; set; }
        public int addTimes { get; set; }
        public string openid { get; set; }
    }

    public static class WShopMain
    {
        /// <summary>Adds the chances to the members' lottery; tip tells the outcome.</summary>
        public static bool UpdateAwardNumberV3(WShopRequest request, List<AwardInfo> awards, string key, string offset, ref string tip)
        {
            if (request == null || string.IsNullOrEmpty(request.shopid))
            {
                tip = "门店未设置微商城 shopid，上传失败。";
                return false;
            }
            foreach (AwardInfo award in awards)
            {
                if (string.IsNullOrEmpty(award.orderNo) || string.IsNullOrEmpty(award.openid) || string.IsNullOrEmpty(award.lotteryActivityId) || award.addTimes <= 0)
                {
                    tip = string.Format("单号{0}抽奖信息不完整，上传失败。", award.orderNo);
                    return false;
                }
            }
            tip = string.Format("已上传{0}笔抽奖。", awards.Count);
            return true;
        }
    }
}

namespace PubWShopFunc.Common
{
    public class Gfunc
    {
        /// <summary>Signing key and offset of the shop API (set by the caller).</summary>
        public static string WxShopPrivateSecretKey = string.Empty;
        public static string WxShopPrivateSecretOffset = string.Empty;

        public static class SIString
        {
            public static string TryStr(object obj)
            {
                return obj == null ? string.Empty : obj.ToString();
            }
        }
    }
}
