/*
 * Passes travel agency deduction settings through to RMAgencyDeductDal: paged search, single
 * lookup, add, delete, copy to a branch, and a check for whether a branch has any setting. A
 * single setting is addressed by three keys together: branch number, agency number and item class
 * number.
 */
using EVMETOR.ISHOP4.DAL.Rtm;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;

namespace EVMETOR.ISHOP4.BLL
{
    public class RMAgencyDeductBll
    {
        private RMAgencyDeductDal _dal = new RMAgencyDeductDal();

        public PagingBase SelectAll(PagingBase pageModel, string strKeyword, string branchNO, string tradeType, string loginBranchNo)
        {
            return _dal.SelectAll(pageModel, strKeyword, branchNO, tradeType, loginBranchNo);
        }
        /// <summary>
        /// Uses the same three keys as DelSet; what comes back when no row matches is decided by
        /// the DAL.
        /// </summary>
        public t_rm_travelagency_deductset GetItemSet(string branch_no, string agency_no, string item_clsno)
        {
            return _dal.GetItemSet(branch_no, agency_no, item_clsno);
        }
        public int AddSet(t_rm_travelagency_deductset clsSet)
        {
            return _dal.AddSet(clsSet);
        }

        public int DelSet(string branchNo, string agencyNo, string itemClsNo)
        {
            return _dal.DelSet(branchNo, agencyNo, itemClsNo);
        }
        /// <summary>
        /// Takes a whole setting model plus a target branch number; the returned count is the
        /// DAL's, unchanged.
        /// </summary>
        public int ItemSetCopy(t_rm_travelagency_deductset itemClsSet, string branchNo)
        {
            return _dal.ItemSetCopy(itemClsSet, branchNo);
        }
        /// <summary>
        /// 2014-04-18
        /// 检测是否存在设置
        /// </summary>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public bool ExistSetForBranch(string branchNo)
        {
            // Checks only by branch, not by agency or class, so any one setting for the branch
            // makes this true.
            return _dal.ExistSetForBranch(branchNo);
        }
    }
}
