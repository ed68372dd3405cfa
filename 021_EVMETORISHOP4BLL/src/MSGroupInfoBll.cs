using System.Data;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.Common;
using EVMETOR.ISHOP4.MODEL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 客户组信息数据
    /// </summary>
    public class MSGroupInfoBll : ICommBll
    {
        /// <summary>
        /// Every call on this class goes straight to this DAL instance; the business layer adds no
        /// checks, so group rules must be enforced by the caller or the DAL.
        /// </summary>
        MSGroupInfoDal _dal = new MSGroupInfoDal();

        #region ICommBll 成员

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        public bool Exists(string group_no)
        {
            // The key is the group number only; how it is matched is up to the DAL query.
            return _dal.Exists(group_no);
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
        /// <param name="group_no"></param>
        /// <returns></returns>
        public int Delete(string group_no)
        {
            // Returns the DAL's count, so zero means no group had that number, not that the call
            // failed.
            return _dal.Delete(group_no);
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
            // Returns the whole group table with no filter.
            return _dal.Select();
        }

        #endregion
    }
}
