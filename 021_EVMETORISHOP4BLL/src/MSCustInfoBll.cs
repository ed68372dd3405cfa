using System.Data;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.Common;
using EVMETOR.ISHOP4.MODEL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 客户信息数据
    /// </summary>
    public class MSCustInfoBll : ICommBll
    {
        /// <summary>
        /// Every call on this class goes straight to this DAL instance; the business layer adds no
        /// checks of its own, so any validation of customer records has to happen in the caller or
        /// the DAL.
        /// </summary>
        MSCustInfoDal _dal = new MSCustInfoDal();

        #region ICommBll 成员

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        public bool Exists(string cust_no)
        {
            // The key is the customer number only; whether it is trimmed or matched
            // case-sensitively is decided by the DAL query.
            return _dal.Exists(cust_no);
        }

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        /// <summary>
        /// 添加一条新记录
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// 修改一条数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="cust_no"></param>
        /// <returns></returns>
        public int Delete(string cust_no)
        {
            // Returns the DAL's count, so zero means no customer had that number, not that the
            // call failed.
            return _dal.Delete(cust_no);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        /// <summary>
        /// 查询表数据
        /// </summary>
        /// <returns></returns>
        public DataTable Select()
        {
            // Returns the whole table with no filter, so the row count grows with the customer
            // list.
            return _dal.Select();
        }

        #endregion
    }
}
