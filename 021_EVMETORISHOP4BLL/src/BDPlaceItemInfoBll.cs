/*
 * Business-layer access to per-branch item records and stock. Every member forwards to one
 * BDPlaceItemInfoDal and returns its result, with no checks of its own. Queries come in two paged
 * SelectQurey forms, and stock lookups work by branch or by place. The two Copy methods hand a
 * base and a target number to the DAL and return nothing.
 */
#region 引用
using System.Collections.Generic;
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
#endregion 引用

namespace EVMETOR.ISHOP4.BLL
{
    public class BDPlaceItemInfoBll : ICommBll
    {
        private BDPlaceItemInfoDal _dal = new BDPlaceItemInfoDal();
        #region ICommBLL 成员
        /// <summary>
        /// The two string overloads of Exists use different keys: this one an item and branch pair,
        /// the one below a single place number.
        /// </summary>
        public bool Exists(string item_no, string branch_no)
        {
            return _dal.Exists(item_no, branch_no);
        }

        public bool Exists(ICommModel objModel)
        {

            return _dal.Exists(objModel);
        }
        public bool Exists(string place_no)
        {
            return _dal.Exists(place_no);
        }
        public int Insert(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        public int Update(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        public int Delete(string item_no, string branch_no)
        {
            return _dal.Delete(item_no, branch_no);
        }

        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        public DataTable Select()
        {
            return _dal.Select();
        }

        /// <summary>
        /// 根据条件查询商品资料
        /// </summary>
        /// <returns></returns>
        public PagingBase SelectQurey(string strBranchNo, string strItemNo, string strMin, string strMax, string strItemCls, string strBrand, PagingBase pageModel)
        {
            // The price bounds strMin and strMax arrive as strings and are passed on unparsed.
            // Parsing and empty values are the DAL's concern.
            return _dal.SelectQurey(strBranchNo, strItemNo, strMin, strMax, strItemCls, strBrand, pageModel);
        }

        /// <summary>
        /// 根据条件查询商品资料
        /// </summary>
        /// <returns></returns>
        public PagingBase SelectQurey(string strBranchNo, string strItemNo, string strMin, string strMax, string strItemCls, string strBrand, string strSupply, string strItemPlace,string strItemName, Dictionary<string, string> conditions, PagingBase pageModel)
        {
            // The extended overload adds supplier, place and item name filters, plus a dictionary
            // of further conditions. All are forwarded as given.
            return _dal.SelectQurey(strBranchNo, strItemNo, strMin, strMax, strItemCls, strBrand, strSupply, strItemPlace, strItemName, conditions, pageModel);
        }
        #endregion ICommBll 成员
        /// <summary>
        /// 查询门店实时库存
        /// </summary>
        /// <param name="strBranchNo">门店编号</param>
        /// <returns></returns>
        public DataTable GetBranchStockInfo(string strBranchNo)
        {
            return _dal.GetBranchStockInfo(strBranchNo);
        }
        /// <summary>
        /// 查询上柜点实时库存
        /// </summary>
        /// <param name="strPlaceNo">上柜点编号</param>
        /// <returns></returns>
        public DataTable GetPlaceStockInfo(string strPlaceNo)
        {
            return _dal.GetPlaceStockInfo(strPlaceNo);
        }

        /// <summary>
        /// Returns void, so the caller gets no count or status back from the copy.
        /// </summary>
        public void CopyStockInfo(string strBaseBranchNo, string strTargetBranchNo)
        {
            _dal.CopyStockInfo(strBaseBranchNo, strTargetBranchNo);
        }
        /// <summary>
        /// Same argument order as CopyStockInfo, base first and target second, applied to place
        /// numbers.
        /// </summary>
        public void CopyPlaceStockInfo(string strBasePlaceNo, string strTargetPlaceNo)
        {
            _dal.CopyPlaceStockInfo(strBasePlaceNo, strTargetPlaceNo);
        }
       }
}
