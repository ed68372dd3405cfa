/*
 * Business-layer wrapper over IMBranchStockDal. Each member passes its arguments straight to the
 * matching DAL method and returns that result, adding no validation or transaction.
 */
using System.Linq;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
using System.Data;
using EVMETOR.Common;


namespace EVMETOR.ISHOP4.BLL
{
    public class IMBranchStockBll : ICommBll
    {
        private IMBranchStockDal _dal = new IMBranchStockDal();
        #region ICommBll 成员
        /// <summary>
        /// The key order here is item number first, then branch number, so callers must pass
        /// item_no before branch_no.
        /// </summary>
        public bool Exists(string item_no, string branch_no)
        {
            return _dal.Exists(item_no, branch_no);
        }

        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        public int Update(ICommModel objModel)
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

        #endregion
    }
}
