/*
 * Business-layer pass-through for item update flow records: each member hands its arguments to one
 * BDItemUpdateFlowDal and returns its result. Single records are keyed by a decimal flow_no in the
 * Exists and Delete overloads. These sit beside ICommModel overloads used through ICommBll.
 */
#region 引用
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using System.Data;
#endregion 引用

namespace EVMETOR.ISHOP4.BLL
{
    public class BDItemUpdateFlowBll : ICommBll
    {
        private BDItemUpdateFlowDal _dal = new BDItemUpdateFlowDal();
        #region ICommBLL 成员
        public bool Exists(decimal flow_no)
        {
            return _dal.Exists(flow_no);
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

        public int Delete(decimal flow_no)
        {
            return _dal.Delete(flow_no);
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
