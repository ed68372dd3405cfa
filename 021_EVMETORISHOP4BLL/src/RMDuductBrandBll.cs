using EVMETOR.ISHOP4.DAL.Rtm;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// Commission settings per brand, keyed by branch and item brand.
    /// </summary>
    public class RMDuductBrandBll
    {
        private RMDuductBrandDal _dal = new RMDuductBrandDal();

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
        /// <param name="brandSet"></param>
        /// <returns></returns>
        public int AddSet(t_bd_duduct_brand_set brandSet)
        {
            return _dal.AddSet(brandSet);
        }

        /// <summary>
        /// 删除设置
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="itemBrand"></param>
        /// <returns></returns>
        public int DelSet(string branchNo, string itemBrand)
        {
            return _dal.DelSet(branchNo, itemBrand);
        }

        /// <summary>
        /// 获取指定明细
        /// </summary>
        /// <param name="branch_no"></param>
        /// <param name="item_brand"></param>
        /// <returns></returns>
        public t_bd_duduct_brand_set GetItemSet(string branch_no, string item_brand)
        {
            return _dal.GetItemSet(branch_no, item_brand);
        }


        /// <summary>
        /// 设置复制
        /// </summary>
        /// <param name="itemSet"></param>
        /// <param name="branchNo"></param>
        /// <param name="itemBrand"></param>
        /// <returns></returns>
        public int ItemSetCopy(t_bd_duduct_brand_set itemSet, string branchNo, string itemBrand)
        {
            return _dal.ItemSetCopy(itemSet, branchNo, itemBrand);
        }
    }
}
