/*
 * Exposes the ICommBll operations for connection records keyed by ConnId. Each method forwards to
 * one SYSConnectionDal created with the instance and returns its result unchanged, so this class
 * adds no checks of its own.
 */
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
namespace EVMETOR.ISHOP4.BLL
{
    public class SYSConnectionBll : ICommBll
    {
        private SYSConnectionDal _dal=new SYSConnectionDal();
        #region ICommBll 成员

        public bool Exists(string ConnId)
        {
            // The same ConnId string is the key for Delete(string) below.
            return _dal.Exists(ConnId);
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

        public int Delete(string ConnId)
        {
            return _dal.Delete(ConnId);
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
