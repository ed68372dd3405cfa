namespace dorredex
{
    /// <summary>
    /// 条码支付、查询、撤销、退款的请求参数
    /// </summary>
    public class PayInfo1
    {
        public string merchantId;
        public string subMerchantId;
        public string merchantPwd;
        public string barcode;
        public string orderNo;
        public string orderReqNo;
        public string orderDate;
        public string channel;
        public string busiType;
        public decimal orderAmt;
        public decimal productAmt;
        public decimal attachAmt;
        public string goodsName;
        public string storeId;
        public string backUrl;
        public string ledgerDetail;
        public string oldOrderNo;
        public string oldOrderReqNo;
        public string refundReqNo;
        public string refundReqDate;
        public decimal transAmt;
        public string bgUrl;
        public string mac;
    }

    /// <summary>
    /// 网关应答中的交易结果
    /// </summary>
    public class TransResult1
    {
        /// <summary>A 待支付，B 成功，C 关闭，G 失效</summary>
        public string transStatus;
        public string ourTransNo;
    }

    /// <summary>
    /// 下单、撤销、退款应答
    /// </summary>
    public class ReturnPayInfo1
    {
        public string success;
        public string errorMsg;
        public TransResult1 result;
    }

    /// <summary>
    /// 查询应答
    /// </summary>
    public class ReturnQueryInfo1
    {
        public string success;
        public string errorMsg;
        public TransResult1 result;
    }
}
