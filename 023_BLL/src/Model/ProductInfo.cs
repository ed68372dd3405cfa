/*
 * Holds public static strings that pair a database name with a product display name for several
 * product editions, plus the single label string ohterTab. The ehopEBEAUTY5 database name is the
 * same text as Constant.ehop_EBEAUTY5_5_DB_Name, while the two product names are worded
 * differently. Every field is public and writable, so any caller can change them.
 */
namespace EVMETOR.AutoMess_SOLDABEX.Model
{
    /// <summary>
    /// 产品基础信息
    /// </summary>
    public class ProductInfo
    {
        public ProductInfo() { }

        public static string ehopYYT6_DB_Name = "BrinoRia6";
        public static string ehopYYT6_Product_Name = "思迅eShop考拉母婴管理系统6";
        public static string ehopYYT6_Product_Short_Name = "eShop考拉母婴6";

        public static string ehopFS5_DB_Name = "eshopfs5";
        public static string ehopFS5_Product_Name = "思迅eShop服装5管理系统";
        public static string ehopFS5_Product_Short_Name = "eShop服装5";

        public static string ohterTab = "会员其他发送设置";

        public static string ehopESHOP5_DB_Name = "eshop5";
        public static string ehopESHOP5_Product_Name = "思迅eShop5管理系统";

        public static string albelix_DB_Name = "soldabex11";
        public static string albelix_Product_Name = "思迅烘焙e家管理系统";

        public static string ehopEWEIGHT5_DB_Name = "eweight5";
        public static string ehopEWEIGHT5_Product_Name = "思迅eShop小象管理系统";

        public static string ehopEBEAUTY5_DB_Name = "ebeauty5.5";
        public static string ehopEBEAUTY5_Product_Name = "思迅eShop美丽管家5.5管理系统";
    }
}
