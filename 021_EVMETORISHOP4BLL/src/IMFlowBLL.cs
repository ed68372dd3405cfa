/*
 * Business layer for flow records keyed by a decimal flow_id. Each member forwards straight to
 * IMFlowDal, and the results of the existence checks, inserts, updates, deletes and full-table
 * reads come back unchanged.
 */
using System.Linq;
using System.Data;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.Common;


namespace EVMETOR.ISHOP4.BLL
{
	/// <summary>
	/// clsIM_FLOW的摘要说明
	/// </summary>
    public class IMFlowBll : ICommBll
	{
        /// <summary>
        /// One DAL instance per BLL instance, created with the object and shared by all members.
        /// </summary>
        IMFlowDal _dal = new IMFlowDal();
		public IMFlowBll()
		{
		}
		/// <summary>
        /// 是否已存在该记录
        /// </summary>
        public bool Exists(decimal flow_id)
        {
            return _dal.Exists(flow_id);
        }

        ///<summary>
        /// 是否已存在该记录
        ///<summary>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(decimal flow_id)
        {
            return _dal.Delete(flow_id);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        /// <summary>
        /// Returns the DAL's full table result for flow records as a DataTable, with no filtering
        /// here.
        /// </summary>
        public DataTable Select()
        {
            return _dal.Select();
        }
	}
}
