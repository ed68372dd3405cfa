namespace EVMETOR.Common.Common
{
    /// <summary>
    /// 云会员增量查询请求：商户号、每次条数、起始时间戳
    /// </summary>
    public class CloudBaseReqVipprice<A, B, C>
    {
        public CloudBaseReqVipprice(A merchantId, B pageSize, C startTime)
        {
            this.merchantId = merchantId;
            this.pageSize = pageSize;
            this.startTime = startTime;
        }

        public A merchantId { get; set; }
        public B pageSize { get; set; }
        public C startTime { get; set; }
    }

    /// <summary>
    /// 云会员等级查询请求：机构、页码、每页条数、状态、商户号
    /// </summary>
    public class CloudBaseRespVipLevelQueryReqqDTO<A, B, C, D, E>
    {
        public CloudBaseRespVipLevelQueryReqqDTO(A branchNo, B pageNum, C pageSize, D status, E merchantId)
        {
            this.branchNo = branchNo;
            this.pageNum = pageNum;
            this.pageSize = pageSize;
            this.status = status;
            this.merchantId = merchantId;
        }

        public A branchNo { get; set; }
        public B pageNum { get; set; }
        public C pageSize { get; set; }
        public D status { get; set; }
        public E merchantId { get; set; }
    }
}
