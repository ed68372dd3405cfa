using System.Data;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.Common;
using EVMETOR.ISHOP4.MODEL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 特价单头表数据
    /// </summary>
    public class PMProcessYhBll : ICommBll
    {
        /// <summary>
        /// Every call goes straight to this DAL instance; no promotion rules are checked in this
        /// layer.
        /// </summary>
        PMProcessYhDal _dal = new PMProcessYhDal();

        #region ICommBll 成员

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        public bool Exists(string branch_no, string item_no)
        {
            // Records are keyed by branch number plus item number, so each branch has at most one
            // promotion row per item.
            return _dal.Exists(branch_no, item_no);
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
        /// <param name="branch_no"></param>
        /// <param name="item_no"></param>
        /// <returns></returns>
        public int Delete(string branch_no, string item_no)
        {
            return _dal.Delete(branch_no, item_no);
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
