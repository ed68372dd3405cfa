using EVMETOR.ISHOP4.DAL.Rtm;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// Commission settings per item class, keyed by branch and class number.
    /// </summary>
    public class RMDuductClsBll
    {
        private RMDuductClsDal _dal = new RMDuductClsDal();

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
            return _dal.SelectAll(pageModel, strKeyword,branchNO, tradeType, loginBranchNo);
        }
        
        /// <summary>
        /// 查询添加
        /// </summary>
        /// <param name="clsSet"></param>
        /// <returns></returns>
        public int AddSet(t_bd_duduct_cls_set clsSet)
        {
            return _dal.AddSet(clsSet);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="itemClsNo"></param>
        /// <returns></returns>
        public int DelSet(string branchNo, string itemClsNo)
        {
            return _dal.DelSet(branchNo, itemClsNo);
        }

        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="branch_no"></param>
        /// <param name="item_clsno"></param>
        /// <returns></returns>
        public t_bd_duduct_cls_set GetItemSet(string branch_no, string item_clsno)
        {
            return _dal.GetItemSet(branch_no, item_clsno);
        }


        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="itemClsSet"></param>
        /// <param name="branchNo"></param>
        /// <param name="itemCls"></param>
        /// <returns></returns>
        public int ItemSetCopy(t_bd_duduct_cls_set itemClsSet, string branchNo, string itemCls)
        {
            return _dal.ItemSetCopy(itemClsSet, branchNo, itemCls);
        }

    }
}
