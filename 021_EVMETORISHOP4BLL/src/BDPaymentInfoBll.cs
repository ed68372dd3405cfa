/*
 * Business-layer access to payment-way records and related code lists. Every call is forwarded to
 * one BDPaymentInfoDal and its result is returned unchanged. Payment records are keyed by the pair
 * pay_way and pay_flag in Exists and Delete. The remaining members are lookups for type lists, pay
 * codes, account codes and code names. Each returns a DataTable, or for GetCodeName, a string.
 */
#region 引用
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;

#endregion 引用

namespace EVMETOR.ISHOP4.BLL
{
    public class BDPaymentInfoBll : ICommBll
    {
        private BDPaymentInfoDal _dal = new BDPaymentInfoDal();
        #region ICommBLL 成员
        public bool Exists(string pay_way, string pay_flag)
        {
            return _dal.Exists(pay_way, pay_flag);
        }

        public bool Exists(ICommModel objModel)
        {

            return _dal.Exists(objModel);
        }

        public int Insert(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        public int Update(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        public int Delete(string pay_way, string pay_flag)
        {
            return _dal.Delete(pay_way, pay_flag);
        }

        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        public DataTable Select()
        {
            return _dal.Select();
        }
        public DataTable GetLeaguerTypeList(string typeNo)
        {
            return _dal.GetLeaguerTypeList(typeNo);
        }

        public DataTable Select(string typeNo, string payFlag)
        {
            return _dal.Select(typeNo, payFlag);
        }
        /// <summary>
        /// 获取所有的分页数据
        /// </summary>
        /// <param name="TypeNo"></param>
        /// <param name="pageModel"></param>
        /// <returns></returns>
        public PagingBase GetAllCode(string TypeNo, PagingBase pageModel)
        {
            // Paged overload: it takes the same TypeNo as the DataTable overload below, but
            // returns one page at a time inside PagingBase instead of every row.
            return _dal.GetAllCode(TypeNo, pageModel);
        }
        /// <summary>
        /// 获取所有的数据
        /// </summary>
        /// <param name="TypeNo"></param>
        /// <returns></returns>
        public DataTable GetAllCode(string TypeNo)
        {
            return _dal.GetAllCode(TypeNo);
        }

        /// <summary>
        /// isInverse defaults to false, so GetPayCode() and GetPayCode(false) make the same DAL
        /// call.
        /// </summary>
        public DataTable GetPayCode(bool isInverse = false)
        {
            return _dal.GetPayCode(isInverse);
        }
        /// <summary>
        /// The parameterless overload passes no item filter; the overload below hands an item
        /// number to the DAL as well.
        /// </summary>
        public DataTable GetAccCode()
        {
            return _dal.GetAccCode();
        }
        public DataTable GetAccCode(string itemNo)
        {
            return _dal.GetAccCode(itemNo);
        }
        /// <summary>
        /// 根据付款编号获取财务科目名称
        /// </summary>
        /// <param name="payWay"></param>
        /// <returns></returns>
        public DataTable SelAccCodeName(string payWay)
        {
            return _dal.SelAccCodeName(payWay);
        }
        /// <summary>
        /// Several codes travel in one string, and the DAL decides how it is split.
        /// </summary>
        public DataTable GetCodeInfoByCodeNos(string codeNos)
        {
            return _dal.GetCodeInfoByCodeNos(codeNos);
        }

        public DataTable GetInCode()
        {
            return _dal.GetInCode();
        }

        public DataTable GetInCodeName(string codeId)
        {
            return _dal.GetInCodeName(codeId);
        }

        /// <summary>
        /// Returns one name as a string rather than rows; type is passed along with CodeNo.
        /// </summary>
        public string GetCodeName(string CodeNo, string type)
        {
            return _dal.GetCodeName(CodeNo, type);
        }

        /// <summary>
        /// filter goes to the DAL exactly as given.
        /// </summary>
        public DataTable GetVipReChargPresentPayCode(string filter)
        {
            return _dal.GetVipReChargPresentPayCode(filter);
        }

        #endregion ICommBll 成员
    }
}
