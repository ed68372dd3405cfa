/*
 * Passes each ICommBll call for the transfer order detail table straight to YZSheetDetailDal and
 * returns its result unchanged, with no checks or transactions of its own. Records are addressed
 * either by a decimal flow_id or by a model object.
 */
using System.Linq;
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 移仓订货单明细表,BLL层
    /// </summary>
    public class YZSheetDetailBll : ICommBll
    {

        /// <summary>
        /// Each BLL instance creates its own DAL object when it is constructed, and every method
        /// goes through it.
        /// </summary>
        private YZSheetDetailDal _dal = new YZSheetDetailDal();


        #region 接口方法 ICommBll 成员

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(decimal flow_id)
        {
            return _dal.Exists(flow_id);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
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

        public DataTable Select()
        {
            return _dal.Select();
        }

        #endregion ICommBll 成员

    }
}
