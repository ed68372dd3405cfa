using System.Data;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.Common;
namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 数据层供外部调用接口的类
    /// </summary>
    public class BDBranchLevelBll: ICommBll
    {
        /// <summary>
        /// Every call in this class is passed straight to this data-layer instance, and nothing is
        /// checked or changed on the way.
        /// </summary>
        BDBranchLevelDal _dal = new BDBranchLevelDal();
        /// <summary>
        /// 是否存在当前实体
        /// </summary>
        /// <returns>true存在</returns>
        public bool Exists(string branch_no,string branch_sub)
        {
            // An entry is keyed by the pair of branch number and branch sub code, so both values
            // are needed to find one entry.
            return _dal.Exists(branch_no,branch_sub);
        }

        /// <summary>
        /// 是否存在当前模型实体
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        /// <summary>
        /// 新增数据，返回新增数量
        /// </summary>
        /// <param name="objModel">COD_USERScommModel</param>
        /// <returns>int</returns>
        public int Insert(ICommModel objModel)
        {
          return _dal.Insert(objModel);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="objModel">COD_USERScommModel</param>
        /// <returns>int</returns>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <returns>int</returns>
        public int Delete(string branch_no,string branch_sub)
        {
            // Deletes by the same two-part key that Exists uses.
            return _dal.Delete(branch_no,branch_sub);
        }

        /// <summary>
        /// 删除传入的Model
        /// </summary>
        /// <param name="objModel">objModel</param>
        /// <returns>int</returns>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        /// <summary>
        /// 选择数据
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable Select()
        {
            return _dal.Select();
        }

    }
}
