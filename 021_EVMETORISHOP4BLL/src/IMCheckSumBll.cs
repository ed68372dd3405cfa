/*
 * Add, update, delete, existence and list calls pass straight through to IMCheckSumDal with no
 * extra checks. Records are keyed by a decimal flow_id rather than a sheet number, so Exists and
 * Delete accept either that id or a model.
 */
using System.Data;
using System.Linq;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.Common;

namespace EVMETOR.ISHOP4.BLL
{
    public class IMCheckSumBll : ICommBll
    {
        /// <summary>
        /// The single DAL every member forwards to.
        /// </summary>
        private IMCheckSumDal _dal = new IMCheckSumDal();
        #region  成员方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(decimal flow_id)
        {
            // Returns whatever the DAL reports for this flow_id.
            return _dal.Exists(flow_id);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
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

            // Returns the DAL's integer result unchanged.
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
        /// 获得数据列表
        /// </summary>
        public DataTable Select()
        {
            // Returns the DAL's full list as a DataTable.
            return _dal.Select();
        }

        #endregion  成员方法
    }
}
