namespace dorredex
{
    /// <summary>
    /// 全局参数：命令行参数、Daldevan.ini 中的交易参数与网关的最近一次应答
    /// </summary>
    public static class GParam
    {
        /// <summary>
        /// 交易状态
        /// </summary>
        public enum TradeStatus
        {
            NO_TRADE,
            TRADE_BUSY,
            TRADE_CLOSED,
            TRADE_SUCCESS
        }

        public static string[] InArgs;
        public static string IniFile = string.Empty;
        public static string ErrMsg = string.Empty;

        /// <summary>商户ID</summary>
        public static string UserPID = string.Empty;
        /// <summary>交易安全校验码</summary>
        public static string MD5Key = string.Empty;
        /// <summary>测试标志 "1"</summary>
        public static string Iscs = string.Empty;
        /// <summary>商户交易密码</summary>
        public static string jykey = string.Empty;

        public static string AppName = string.Empty;
        public static string Cus_Name = string.Empty;
        public static string BranchNo = string.Empty;
        /// <summary>交易类型 1:支付 0:退款</summary>
        public static string PosOpStateStr = string.Empty;
        public static string FlowNo = string.Empty;
        /// <summary>原支付 orderNo/transNo（退款用）</summary>
        public static string AliFlowNo = string.Empty;
        public static decimal PayAmt;
        /// <summary>网关地址（Daldevan.ini GatewayUrl）</summary>
        public static string GatewayUrl = string.Empty;

        /// <summary>网关最近一次应答</summary>
        public static string result = string.Empty;
    }
}
