/*
 * Holds public static strings naming one product edition and its database.
 */
namespace EVMETOR.AutoMess_SOLDABEX.Model
{
    public class Constant
    {

        public Constant() { }

        public static string ehop_EBEAUTY5_5_Name = "思迅eShop美丽管家管理系统5.5";
        public static string ehop_EBEAUTY5_5_DB_Name = "ebeauty5.5";
    }
}
