/*
 * Wraps RmVipStoredDal for stored records keyed by server_no and implements both ICommBll and
 * ICommDal. Every method forwards to one data object and returns its result unchanged. The
 * single-record read and the plan existence check take server_no together with branch_no.
 */
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL.Vip;
namespace EVMETOR.ISHOP4.BLL
{
    public class RmVipStoredBll : ICommBll, ICommDal
    {
        private RmVipStoredDal _dal = new RmVipStoredDal();
        #region ICommBll 成员

        public bool Exists(string server_no)
        {
            return _dal.Exists(server_no);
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

        public int Delete(string server_no)
        {
            return _dal.Delete(server_no);
        }

        public int Delete(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        public DataTable Select()
        {
            return _dal.Select();
        }



        /// <summary>
        /// Checks a type code rather than a record number; the bool comes straight from the data
        /// layer.
        /// </summary>
        public bool IsJCTypeExistsInJiCiPlan(string server_type_code)
        {
            return _dal.IsJCTypeExistsInJiCiPlan(server_type_code);
        }

        #endregion
        #region ICommDal 成员

        public bool IsJCPlanExist(string server_no, string branch_no)
        {
            return _dal.IsJCPlanExist(server_no, branch_no);
        }
        #endregion

        /// <summary>
        /// Returns the model built by the data layer; the data layer also decides what is returned
        /// when nothing matches.
        /// </summary>
        public t_rm_vip_storedinfo GetSingle(string server_no, string branch_no)
        {
            return _dal.GetSingle(server_no, branch_no);
        }





    }

}
