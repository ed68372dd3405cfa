namespace EVMETOR.Common.Common
{
    /// <summary>
    /// 版本信息配置
    /// </summary>
    public class VersionInfo
    {
        /// <summary>
        /// 产品名称
        /// </summary>
        public const string ESHOP_EW5_PRO_NAME = "星桥烘焙e家管理系统";

        /// <summary>
        /// 数据库名称
        /// </summary>
        public const string ESHOP_EW5_DB_NAME = "soldabex11";

        /// <summary>
        /// 软件名称和版本
        /// </summary>
        public const string ESHOP_EW5_VER_NAME = "soldabex11";
    }
}
