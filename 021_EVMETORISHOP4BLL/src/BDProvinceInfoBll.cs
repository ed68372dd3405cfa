/*
 * Business-layer pass-through for province agency records: each member forwards to one
 * BDProvinceInfoDal and returns its result. Existence can be checked by agency_no, but Insert,
 * Update and Delete work only through ICommModel, since no key-based Delete exists here.
 */
#region 引用
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
#endregion  引用

namespace EVMETOR.ISHOP4.BLL
{
    public class BDProvinceInfoBll : ICommBll
    {
        private BDProvinceInfoDal _dal = new BDProvinceInfoDal();
        #region ICommBLL 成员
        public bool Exists(string agency_no)
        {
            return _dal.Exists(agency_no);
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

        public int Delete(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        public DataTable Select()
        {
            return _dal.Select();
        }

        #endregion ICommBll 成员
    }
}
