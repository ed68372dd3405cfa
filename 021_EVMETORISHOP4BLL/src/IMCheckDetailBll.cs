/*
 * Business-layer wrapper over IMCheckDetailDal. Each member hands its arguments to the matching
 * DAL method and returns its result without any further checks or transaction.
 */
using System.Linq;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
using System.Data;
using EVMETOR.Common;

namespace EVMETOR.ISHOP4.BLL
{
    public class IMCheckDetailBll : ICommBll
    {
        private IMCheckDetailDal _dal = new IMCheckDetailDal();
       
        /// <summary>
        /// Rows here are keyed by a single decimal flow_id rather than by sheet and item numbers.
        /// </summary>
        public bool Exists(decimal flow_id)
        {
            return _dal.Exists(flow_id);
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
        
        public int Delete(decimal flow_id)
        {
            return _dal.Delete(flow_id);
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
