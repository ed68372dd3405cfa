/*
 * Business wrapper over FMRecpayFlowDal. Each method forwards to one DAL instance and returns its
 * result unchanged. Records are keyed by a decimal flow_id, and the class adds no validation or
 * transactions.
 */
using System.Data;
using System.Data.SqlClient;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    ///FMRecpayFlow 业务基础类
    /// </summary>
    public class FMRecpayFlowBll : ICommBll
    {
        /// <summary>
        /// Created with the object; the class holds no other state.
        /// </summary>
        private FMRecpayFlowDal _dal = new FMRecpayFlowDal();

        public FMRecpayFlowBll()
        {
        }
        #region 用工厂模式调用
        #region 是否存在该记录
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(decimal flow_id)
        {
            // There is no trimming or range check on flow_id; the DAL decides what counts as a
            // match.
            return _dal.Exists(flow_id);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }
        #endregion

        #region  增加一条数据
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);

        }
        #endregion

        #region  更新一条数据
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(ICommModel objModel)
        {
            // The model carries both the key and the values, and the int result is passed back as
            // the DAL returns it.
            return _dal.Update(objModel);
        }

        #endregion

        #region  删除一条数据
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
            // Model overload of delete; key extraction is left to the DAL.
            return _dal.Delete(objModel);
        }
        #endregion

        #region 获得数据列表
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Data.DataTable Select()
        {
            return _dal.Select();
        }
        #endregion
        #endregion
    }
}
