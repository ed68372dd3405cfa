/*
 * Pass-through ICommBll implementation for branch group records keyed by group_id and branch_no.
 * Each method calls the same-named BDBranchGroupInfoDal method and returns its result.
 */
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using System.Data;

namespace EVMETOR.ISHOP4.BLL
{
    public class BDBranchGroupInfoBll :ICommBll
    {
        /// <summary>
        /// Created per instance and used by every method; no other state is kept.
        /// </summary>
        BDBranchGroupInfoDal _dal = new BDBranchGroupInfoDal();
        #region ICommBll 成员

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string group_id, string branch_no)
        {
            // Both parts of the key are needed to name a single record.
            return _dal.Exists(group_id, branch_no);
        }


        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// 更新一条数据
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
        public int Delete(string group_id, string branch_no)
        {
            // Deletes by the same group_id and branch_no pair that Exists checks, and returns the
            // DAL's count.
            return _dal.Delete(group_id, branch_no);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        /// <summary>
        /// 查询前3000个记录信息
        /// </summary>
        /// <returns></returns>
        public DataTable Select()
        {
            // Returns the DAL's table directly; no filtering is applied in this layer.
            return _dal.Select();
        }

        #endregion
    }
}
