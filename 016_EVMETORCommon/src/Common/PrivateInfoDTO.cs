namespace EVMETOR.Common.Common
{
    /// <summary>
    /// PrivateInfoDTO
    /// </summary>
    public class PrivateInfoDTO
    {
        /// <summary>
        /// branchNo
        /// </summary>
        public string branchNo { get; set; }

        /// <summary>
        /// appSoftwareNo
        /// </summary>
        public string appSoftwareNo { get; set; }

        /// <summary>
        /// dataPermissionFlag
        /// </summary>
        public int dataPermissionFlag { get; set; }

        /// <summary>
        /// dataBranchNoArr
        /// </summary>
        public string dataBranchNoArr { get; set; }

        /// <summary>
        /// paramData
        /// </summary>
        public object paramData { get; set; }
    }
}
