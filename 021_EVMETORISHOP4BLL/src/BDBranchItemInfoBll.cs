/*
 * Pass-through ICommBll implementation for per-branch item records keyed by branch_no and item_no.
 * Each method forwards to the same-named BDBranchItemInfoDal method and returns its result.
 */
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using System.Data;

namespace EVMETOR.ISHOP4.BLL
{
    public class BDBranchItemInfoBll:ICommBll
    {
        /// <summary>
        /// One DAL object per instance, used by every method; no other state is kept.
        /// </summary>
        BDBranchItemInfoDal _dal = new BDBranchItemInfoDal();
        #region ICommBll 成员

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string branch_no,string item_no)
        {
            // Both branch_no and item_no are required, in that order, to name one record.
            return _dal.Exists(branch_no,item_no);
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
        public int Delete(string branch_no,string item_no)
        {
            // Deletes by the same branch_no and item_no pair that Exists checks, and returns the
            // DAL's count.
            return _dal.Delete(branch_no,item_no);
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
            // Returns the DAL's table directly; nothing is filtered in this layer.
            return _dal.Select();
        }

        #endregion
    }
}
