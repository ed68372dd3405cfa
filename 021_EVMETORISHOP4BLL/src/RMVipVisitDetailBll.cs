/*
 * Exposes the ICommBll operations for visit detail records, whose key is the pair of detail number
 * and subject number. Every method forwards to one RMVipVisitDetailDal and returns its result
 * unchanged.
 */
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
namespace EVMETOR.ISHOP4.BLL
{
    public class RMVipVisitDetailBll : ICommBll
    {
        private RMVipVisitDetailDal _dal = new RMVipVisitDetailDal();

        #region ICommBll 成员

        /// <summary>
        /// Key order is detail number, then subject number, the same order Delete(string, string)
        /// takes.
        /// </summary>
        public bool Exists(string visit_detailno, string visit_subjectno)
        {
            return _dal.Exists(visit_detailno, visit_subjectno);
        }

        public bool Exists(EVMETOR.Common.ICommModel objModel)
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

        public int Delete(string visit_detailno, string visit_subjectno)
        {
            return _dal.Delete(visit_detailno, visit_subjectno);
        }

        public int Delete(EVMETOR.Common.ICommModel objModel)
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
