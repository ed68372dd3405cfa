/*
 * Groups seven integer product ID constants in one class; the values run from 59 to 88 with gaps,
 * so each must be referenced by name.
 */
using System.Web;
using System.Security.Principal;

namespace EVMETOR.UpgradeTool
{
    public class ProductConst
    {
        // 我的eShop
        public const int PROCUDTID_ESHOPMY6 = 59;

        // eShopfs5
        public const int PROCUDTID_ESHOPFS5 = 80;

        // eShopfs4
        public const int PROCUDTID_ESHOPFS4 = 82;

        // eShop4
        public const int PROCUDTID_ESHOP4 = 83;

        // 微美丽5.5
        public const int PROCUDTID_BEAUTY5 = 86;

        // eShop5
        public const int PROCUDTID_ESHOP5 = 87;

        // 微健康5
        public const int PROCUDTID_WEIGHT5 = 88;
    }
}
