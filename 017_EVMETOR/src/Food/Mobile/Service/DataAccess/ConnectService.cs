/*
 * Declares two enums: a choice of data source and login statuses numbered one to four.
 */
using System.Web;

namespace EVMETOR.Food.Mobile.Service.DataAccess
{
    public enum DataSourceType
    {
        MST,
        NORVANIX
    }
    public enum enum_LoginStatus
    {
        店铺不存在 = 1,
        店铺未开通 = 2,
        有未结算订单 = 3,
        无未结算订单 = 4
    }
}
