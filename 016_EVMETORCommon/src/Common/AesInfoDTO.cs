namespace EVMETOR.Common.Common
{
    /// <summary>
    /// AESInfoDTO
    /// </summary>
    public class AesInfoDTO
    {
        /// <summary>
        /// merchantId
        /// </summary>
        public long merchantId { get; set; }

        /// <summary>
        /// data
        /// </summary>
        public string data { get; set; }
    }
}
