/*
 * Business-layer wrapper over IMAutoplanSetDal. Each member forwards its arguments to the matching
 * DAL method and returns that result unchanged, with no checks or transaction of its own.
 */
using System.Linq;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
using System.Data;
using EVMETOR.Common;

namespace EVMETOR.ISHOP4.BLL
{
    public class IMAutoplanSetBll : ICommBll
    {
        private IMAutoplanSetDal _dal = new IMAutoplanSetDal();

        /// <summary>
        /// Rows are addressed by branch number plus item class number; Exists and Delete take them
        /// in that order.
        /// </summary>
        public bool Exists(string branch_no, string item_clsno)
        {
            return _dal.Exists(branch_no, item_clsno);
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

        public int Delete(string branch_no, string item_clsno)
        {
            return _dal.Delete(branch_no, item_clsno);
        }

        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        public DataTable Select()
        {
            return _dal.Select();
        }
    }
}
