/*
 * Business-layer pass-through for supplier and customer area records: each member forwards to one
 * BDSupcustAreaDal and returns its result. A record is identified by the supcust_clsno and
 * supcust_flag pair in the key-based Exists and Delete. ICommModel overloads are also provided for
 * ICommBll.
 */
#region 引用
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
#endregion 引用

namespace EVMETOR.ISHOP4.BLL
{
    public class BDSupcustAreaBll : ICommBll
    {
        private BDSupcustAreaDal _dal = new BDSupcustAreaDal();
        #region ICommBLL 成员
        public bool Exists(string supcust_clsno, string supcust_flag)
        {
            return _dal.Exists(supcust_clsno, supcust_flag);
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

        public int Delete(string supcust_clsno, string supcust_flag)
        {
            return _dal.Delete(supcust_clsno, supcust_flag);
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
