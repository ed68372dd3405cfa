using EVMETOR.ISHOP4.DAL.Rtm;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// Commission settings per single item, keyed by branch and item number.
    /// </summary>
    public class RMDuductItemBll
    {
        private RMDuductItemDal _dal = new RMDuductItemDal();

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="strKeyword"></param>
        /// <param name="branchNO"></param>
        /// <param name="tradeType"></param>
        /// <param name="loginBranchNo"></param>
        /// <returns></returns>
        public PagingBase SelectAll(PagingBase pageModel, string strKeyword, string branchNO, string tradeType, string loginBranchNo)
        {
            return _dal.SelectAll(pageModel,strKeyword, branchNO, tradeType, loginBranchNo);
        }

        /// <summary>
        /// 添加设置
        /// </summary>
        /// <param name="itemSet"></param>
        /// <returns></returns>
        public int AddSet(t_bd_deduct_item_set itemSet)
        {
            return _dal.AddSet(itemSet);
        }

        /// <summary>
        /// 删除设置
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="itemNo"></param>
        /// <returns></returns>
        public int DelSet(string branchNo, string itemNo)
        {
            return _dal.DelSet(branchNo, itemNo);
        }

        /// <summary>
        /// 获取指定明细
        /// </summary>
        /// <param name="branch_no"></param>
        /// <param name="item_no"></param>
        /// <returns></returns>
        public t_bd_deduct_item_set GetItemSet(string branch_no, string item_no)
        {
            return _dal.GetItemSet(branch_no, item_no);
        }

        /// <summary>
        /// 复制设置
        /// </summary>
        /// <param name="itemSet"></param>
        /// <param name="branchNo"></param>
        /// <param name="itemCls"></param>
        /// <param name="itemBrand"></param>
        /// <returns></returns>
        public int ItemSetCopy(t_bd_deduct_item_set itemSet,string branchNo, string itemCls,string itemBrand)
        {
            return _dal.ItemSetCopy(itemSet, branchNo, itemCls, itemBrand);
        }
        /// <summary>
        /// 复制设置
        /// </summary>
        /// <param name="itemSet"></param>
        /// <param name="branchNo"></param>
        /// <param name="itemCls"></param>
        /// <param name="itemBrand"></param>
        /// <param name="itemNo"></param>
        /// <returns></returns>
        public int ItemSetProductCopy(t_bd_deduct_item_set itemSet, string branchNo, string itemCls, string itemBrand, string itemNo)
        {
            return _dal.ItemSetProductCopy(itemSet, branchNo, itemCls, itemBrand,itemNo);
        }
    }
}
