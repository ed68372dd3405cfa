/*
 * Forwards branch lookups from callers to UCBranchNoDAL without changing any argument or result,
 * so all filtering, paging and access rules live in the data layer. The four GetBranchNo overloads
 * differ only in whether a page name and a branch-area code are supplied. Each one maps onto the
 * DAL overload with the same parameter shape. Apart from GetUnionBranch, every method is static
 * and keeps no state, so calls can come in any order.
 */
namespace EVMETOR.ISHOP4.BLL.Common
{
    using System.Data;
    using EVMETOR.Common;
    using EVMETOR.ISHOP4.DAL.Common;
    using EVMETOR.ISHOP4.MODEL;
    using EVMETOR.ISHOP4.MODEL.Common;

    public class UCBranchNoBLL
    {
        /// <summary>
        /// The constructor does nothing; an instance is only needed to call GetUnionBranch, the one
        /// non-static method here.
        /// </summary>
        public UCBranchNoBLL()
        {

        }
     
        public static PagingBase GetBranchNo(UCType ucType, BranchCls branchCls, string loginBranchNo, string strWhere, string flg, string strQuery, string operId, string tradeType, PagingBase pageModel)
        {
            return UCBranchNoDAL.GetBranchNo(ucType, branchCls, loginBranchNo, strWhere, flg, strQuery, operId, tradeType, pageModel);
        }

        /// <summary>
        /// Same as the overload above plus BranchAearNo, appended last and passed through under
        /// that spelling; the overload the caller picks decides which DAL overload runs.
        /// </summary>
        public static PagingBase GetBranchNo(UCType ucType, BranchCls branchCls, string loginBranchNo, string strWhere, string flg, string strQuery, string operId, string tradeType, PagingBase pageModel, string BranchAearNo)
        {
            return UCBranchNoDAL.GetBranchNo(ucType, branchCls, loginBranchNo, strWhere, flg, strQuery, operId, tradeType, pageModel, BranchAearNo);
        }
        public static PagingBase GetBranchNo(UCType ucType, string pageName, BranchCls branchCls, string loginBranchNo, string strWhere, string flg, string strQuery, string operId, string tradeType, PagingBase pageModel)
        {
            return UCBranchNoDAL.GetBranchNo(ucType, pageName, branchCls, loginBranchNo, strWhere, flg, strQuery, operId, tradeType, pageModel);
        }
        public static PagingBase GetBranchNo(UCType ucType,string pageName, BranchCls branchCls, string loginBranchNo, string strWhere, string flg, string strQuery, string operId, string tradeType, PagingBase pageModel, string BranchAearNo)
        {
            return UCBranchNoDAL.GetBranchNo(ucType, pageName, branchCls, loginBranchNo, strWhere, flg, strQuery, operId, tradeType, pageModel, BranchAearNo);
        }
        public DataTable GetUnionBranch(string branchArea)
        {
            return UCBranchNoDAL.GetUnionBranch(branchArea);
        }

        public static DataTable GetBranchArea()
        {
            return UCBranchNoDAL.GetBranchArea();
        }
        /// <summary>
        /// 要货申请查门店页面专用
        /// </summary>
        /// <param name="ucType"></param>
        /// <param name="PageName"></param>
        /// <param name="branchCls"></param>
        /// <param name="loginBranchNo"></param>
        /// <param name="strWhere"></param>
        /// <param name="flg"></param>
        /// <param name="strQuery"></param>
        /// <param name="operId"></param>
        /// <param name="tradeType"></param>
        /// <param name="pageModel"></param>
        /// <returns></returns>
        public static PagingBase GetWOrderBranchNo(UCType ucType, string PageName,BranchCls branchCls, string loginBranchNo, string strWhere, string flg, string strQuery, string operId, string tradeType, PagingBase pageModel)
        {
            // Its parameter list matches the pageName overload of GetBranchNo exactly, so the
            // method name alone routes the call to the separate DAL method GetWOrderBranchNo.
            return UCBranchNoDAL.GetWOrderBranchNo(ucType, PageName, branchCls, loginBranchNo, strWhere, flg, strQuery, operId, tradeType, pageModel);
        }

        /// <summary>
        /// 根据操作员获取对应角色
        /// </summary>
        /// <param name="OperID">员工编码</param>
        /// <returns></returns>
        public static string GetRoleIDByOperID(string OperID)
        {
            // No check on OperID happens here; whatever the DAL returns, including for an unknown
            // operator, reaches the caller unchanged.
            return UCBranchNoDAL.GetRoleIDByOperID(OperID);
        }
    }
}
