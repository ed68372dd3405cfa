/*
 * Business layer for detail lines of cash receipt and payment sheets, keyed by a decimal flow_id.
 * Each method hands its arguments unchanged to one FMCashDetailDal. FMCashMasterBll keeps its own
 * FMCashDetailDal for page updates instead of going through this class.
 */
using System.Linq;
using System.Data;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.Common;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 收支单明细
    /// </summary>
    public class FMCashDetailBll : ICommBll
    {
        /// <summary>
        /// One data-layer instance is created with each BLL object and shared by all of its
        /// methods.
        /// </summary>
        private FMCashDetailDal _dal = new FMCashDetailDal();

        #region 为ICommBll接口实现的方法
        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="flow_id"></param>
        /// <returns></returns>
        public bool Exists(decimal flow_id)
        {
            // flow_id is a decimal key, so lines are identified by number, not by sheet.
            return _dal.Exists(flow_id);
        }
        /// <summary>
        /// 是否存在
        /// </summary>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }
        /// <summary>
        /// 添加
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
            // Removes one line by flow_id, outside any transaction.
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
            return _dal.Select();
        }

        #endregion  为ICommBll接口实现的方法
    }
}
