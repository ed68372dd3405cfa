// Stand-in for the licence service's client (LockOper: online list, licence grants), which the Web API's
// login and cake tablet call. The licence service can't be had here, so every request is refused; no
// lock number, grant or online list is ever returned.
using System.Collections.Generic;

namespace EVMETOR.ESHOP5.Common
{
    public static class LockOper
    {
        public const string Refused = "请求许可服务异常：许可服务不可用";

        public static List<OnlineUser> OnlineListSoftV2(string tradeV, ref string message, string queryBranchNo = "", string queryOperId = "")
        {
            message = Refused;
            return new List<OnlineUser>();
        }

        public static int GrantInfoSoftV2(string operId, string branchNo, string tradeV, ref LockOperResult<LockGrantResultData> result, ref string message)
        {
            result = new LockOperResult<LockGrantResultData> { Code = LockOperResultCode.Fail, Message = Refused };
            message = Refused;
            return -1;
        }
    }

    public enum LockOperResultCode
    {
        Succeed = 0,
        Fail = 1
    }

    public class LockOperResult<T>
    {
        public LockOperResultCode Code { get; set; }
        public string Message { get; set; }
        public T Data { get; set; }
    }

    public class LockLoginResultData
    {
        public string LockNo { get; set; }
    }

    public class LockGrantResultData
    {
        public string LockNo { get; set; }
    }

    /// <summary>
    /// 在线操作员
    /// </summary>
    public class OnlineUser
    {
        public string branch_no { get; set; }
        public string oper_id { get; set; }
        public string web_online { get; set; }
        public string pos_online { get; set; }
    }
}
