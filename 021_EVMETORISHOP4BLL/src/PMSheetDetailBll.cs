using System.Data;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.Common;
using EVMETOR.ISHOP4.MODEL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 数据访问。
    /// </summary>
    public class PMSheetDetailBll : ICommBll
    {
        /// <summary>
        /// Every call goes straight to this DAL instance; no business rules are added here.
        /// </summary>
        PMSheetDetailDal _dal = new PMSheetDetailDal();

        #region ICommBll 成员

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        public bool Exists(decimal flow_id)
        {
            // Rows are keyed by a decimal flow id, not by sheet number.
            return _dal.Exists(flow_id);
        }

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        /// <summary>
        /// 添加一条新记录
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// 修改一条数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="flow_id"></param>
        /// <returns></returns>
        public int Delete(decimal flow_id)
        {
            // Deletes one row by flow id; other rows of the same sheet stay.
            return _dal.Delete(flow_id);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        /// <summary>
        /// 查询表数据
        /// </summary>
        /// <returns></returns>
        public DataTable Select()
        {
            // Returns the whole table with no filter.
            return _dal.Select();
        }

        #endregion ICommBll 成员
    }
}
