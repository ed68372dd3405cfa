/*
 * Business wrapper over FMRecpayFlDetailDal. Every public method forwards to one DAL instance and
 * returns its result unchanged. Records are keyed by a decimal flow_id, and the class adds no
 * validation or transaction handling.
 */
using System.Data;
using System.Data.SqlClient;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    ///FMRecpayFlDetail 业务基础类
    /// </summary>
    public class FMRecpayFlDetailBll : ICommBll
    {
        /// <summary>
        /// This instance is separate from the FMRecpayFlDetailDal held by FMRecpayFlMasterBll; each
        /// Bll creates its own.
        /// </summary>
        private FMRecpayFlDetailDal _dal = new FMRecpayFlDetailDal();

        public FMRecpayFlDetailBll()
        {  }
        #region 用工厂模式调用
        #region 是否存在该记录
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(decimal flow_id)
        {
            // Existence is checked only by flow_id; the overload below passes a whole model to the
            // DAL instead.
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
            // Returns the DAL's int result unchanged, so its meaning is set by the DAL.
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
