/*
 * Forwards base-code help lookups to UCCommonDAL and returns the paged result unchanged; all
 * filtering and paging happen in the data layer. Its methods are static and keep no state.
 */
namespace EVMETOR.ISHOP4.BLL
{
    using EVMETOR.Common;
    using EVMETOR.ISHOP4.DAL;
    using EVMETOR.ISHOP4.MODEL;
    using System.Collections.Generic;

    public class UCCommonBLL
    {
       
        /// <summary>
        /// This overload and the one taking typeNo both have eleven parameters. The compiler tells
        /// them apart by position: here the ninth is the string isVipOnly and the tenth is
        /// pageModel, while there pageModel is ninth and typeNo tenth.
        /// </summary>
        public static PagingBase GetBaseCode(UCType ucType, PageType pageName, string loginBranchNo, string strID, string flg, string strQuery, string operID, string tradeType, string isVipOnly, PagingBase pageModel, Dictionary<string, string> conditions)
        {
            return UCCommonDAL.GetBaseCode(ucType, pageName, loginBranchNo, strID, flg, strQuery, operID, tradeType, isVipOnly, pageModel, conditions);
        }

        /// <summary>
        /// 基础代码帮助
        /// </summary>
        /// <param name="ucType">UC类型</param>
        /// <param name="pageName">查询窗口类型</param>
        /// <param name="loginBranchNo">当前登录机构</param>
        /// <param name="strWhere">如果定位输入窗口的话，该字段输入值。一般为客户单位编码</param>
        /// <param name="flg">Key：定位所查询记录的位置，0-当前行、1-首行、2-末行</param>
        /// <param name="operId">当前用户</param>
        /// <param name="tradeType">客户单位，0-所有、1-往来单位、2-物流客户、3-赊销客户</param>
        /// <param name="pageModel">分页需要的数据</param>
        /// <param name="strcon">搜索条件</param>
        /// <returns></returns>
        public static PagingBase GetBaseCode(UCType ucType, PageType pageName, string loginBranchNo, string strWhere,
                                            string flg, string operId, string tradeType, PagingBase pageModel,string strcon)
        {
            return UCCommonDAL.GetBaseCode(ucType, pageName, loginBranchNo, strWhere, flg, operId, tradeType, pageModel,strcon);
        }

        /// <summary>
        /// typeNo sits between pageModel and conditions; putting a string ninth and pageModel tenth
        /// resolves to the isVipOnly overload instead.
        /// </summary>
        public static PagingBase GetBaseCode(UCType ucType, PageType pageName, string loginBranchNo, string strID, string flg, string strQuery, string operId, string tradeType, PagingBase pageModel,string typeNo, Dictionary<string, string> conditions)
        {
            return UCCommonDAL.GetBaseCode(ucType, pageName, loginBranchNo, strID, flg, strQuery, operId, tradeType, pageModel, typeNo, conditions);
        }

        public static PagingBase GetBaseCodeByBasicCode(UCType ucType, PageType pageName, string loginBranchNo, string strID, string flg, string strQuery, string operId,  PagingBase pageModel,string typeNo)
        {
            // Has no tradeType or conditions argument; typeNo is the last value forwarded.
            return UCCommonDAL.GetBaseCodeByBasicCode(ucType, pageName, loginBranchNo, strID, flg, strQuery, operId, pageModel, typeNo);
        }
    }
}
