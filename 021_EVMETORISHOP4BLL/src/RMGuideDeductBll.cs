/*
 * Passes shopping guide deduction settings through to RMGuideDeductDal: paged search, single
 * lookup, add, delete, copy to a branch, and a check for whether a branch has any setting. A
 * single setting is addressed by three keys together: branch number, guide number and item class
 * number.
 */
using EVMETOR.ISHOP4.DAL.Rtm;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;

namespace EVMETOR.ISHOP4.BLL
{
    public class RMGuideDeductBll
    {
        private RMGuideDeductDal _dal = new RMGuideDeductDal();


        public PagingBase SelectAll(PagingBase pageModel, string strKeyword, string branchNO, string tradeType, string loginBranchNo)
        {
            return _dal.SelectAll(pageModel,strKeyword, branchNO, tradeType, loginBranchNo);
        }
        /// <summary>
        /// Uses the same three keys as DelSet; what comes back when no row matches is decided by
        /// the DAL.
        /// </summary>
        public t_rm_guide_deductset GetItemSet(string branch_no, string guide_no, string item_clsno)
        {
            return _dal.GetItemSet(branch_no, guide_no, item_clsno);
        }
        public int AddSet(t_rm_guide_deductset clsSet)
        {
            return _dal.AddSet(clsSet);
        }

        public int DelSet(string branchNo, string guideNo, string itemClsNo)
        {
            return _dal.DelSet(branchNo, guideNo, itemClsNo);
        }

        /// <summary>
        /// Takes a whole setting model plus a target branch number; the returned count is the
        /// DAL's, unchanged.
        /// </summary>
        public int ItemSetCopy(t_rm_guide_deductset itemClsSet, string branchNo)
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
            // Checks only by branch, so any one guide setting for the branch makes this true.
            return _dal.ExistSetForBranch(branchNo);
        }
    }
}
