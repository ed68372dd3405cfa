/*
 * Business-layer wrapper over IMCheckBakDal. Every member forwards to the matching DAL method and
 * returns its result as is, adding no validation or transaction of its own.
 */
using System.Linq;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
using System.Data;
using EVMETOR.Common;

namespace EVMETOR.ISHOP4.BLL
{
    public class IMCheckBakBll : ICommBll
    {
        private IMCheckBakDal _dal = new IMCheckBakDal();

        /// <summary>
        /// A row is identified by three values together: sheet number, branch number and item
        /// number, in that order.
        /// </summary>
        public bool Exists(string sheet_no, string branch_no, string item_no)
        {
            return _dal.Exists(sheet_no, branch_no, item_no);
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

        public int Delete(string sheet_no, string branch_no, string item_no)
        {
            return _dal.Delete(sheet_no, branch_no, item_no);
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
