/*
 * Passes item-place lookups straight to UCItemPlaceDAL. GetItemPlace returns a paged result driven
 * by pageModel, while GetItemPlaceAll returns an unpaged DataTable filtered by login branch,
 * branch area, trade type and branch class.
 */
namespace EVMETOR.ISHOP4.BLL.Common
{
    using System.Data;
    using EVMETOR.Common;
    using EVMETOR.ISHOP4.DAL.Common;
    using EVMETOR.ISHOP4.MODEL;

    public class UCItemPlaceBLL
    {
       
        public static PagingBase GetItemPlace(UCType ucType, PlaceCls placeCls, string loginBranchNo, string strWhere, string flg, string strQuery, string operId, PagingBase pageModel, string BranchAearNo, string placeNo, string tradeType, BranchCls branchCls)
        {
            // Arguments keep the DAL's order, with placeNo, tradeType and branchCls last.
            return UCItemPlaceDAL.GetItemPlace(ucType, placeCls, loginBranchNo, strWhere, flg, strQuery, operId, pageModel, BranchAearNo, placeNo,tradeType,branchCls);
        }
        public static DataTable GetItemPlaceAll(string loginBranchNo, string BranchAearNo, string tradeType, BranchCls branchCls)
        {
            return UCItemPlaceDAL.GetItemPlaceAll(loginBranchNo, BranchAearNo, tradeType, branchCls);
        }
    }
}
