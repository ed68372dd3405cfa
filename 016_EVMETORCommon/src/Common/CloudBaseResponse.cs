namespace EVMETOR.Common.Common
{
    /// <summary>
    /// cloud返回基本信息
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class CloudBaseResponse<T>
    {
        /// <summary>
        /// 返回具体数据：cache配置返回具体对象，数据请求如果有分页返回PageView对象
        /// </summary>
        public T dataInfo { get; set; }

        /// <summary>
        /// return error message
        /// </summary>
        public string message { get; set; }

        /// <summary>
        /// 返回代码
        /// 0:network error 
        /// 1:normal
        /// 3:not data
        /// 4:参数错误
        /// 10001: device not existed
        /// 10002: Verification code error
        /// </summary>
        public int returnCode { get; set; }
    }
}
