/*
 * Business-layer pass-through for place records: every member forwards to one BDPlaceInfoDal
 * created with the instance and returns its result unchanged. The string overloads of Exists and
 * Delete use a place number, and the ICommModel overloads serve callers going through ICommBll.
 */
#region 引用
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
#endregion 引用

namespace EVMETOR.ISHOP4.BLL
{
    public class BDPlaceInfoBll : ICommBll
    {
        private BDPlaceInfoDal _dal = new BDPlaceInfoDal();
        #region ICommBLL 成员
        public bool Exists(string place_no)
        {
            return _dal.Exists(place_no);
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

        public int Delete(string place_no)
        {
            return _dal.Delete(place_no);
        }

        public int Delete(ICommModel objModel)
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
