using System.Data;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.Common;
using EVMETOR.ISHOP4.MODEL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 商品分店售价数据
    /// </summary>
    public class PCPriceBranchListBll : ICommBll
    {
        /// <summary>
        /// Every call goes straight to this DAL instance; no business rules are added here.
        /// </summary>
        PCPriceBranchListDal _dal = new PCPriceBranchListDal();

        #region ICommBll 成员

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <param name="sheet_no"></param>
        /// <param name="branch_no"></param>
        public bool Exists(string sheet_no, string branch_no)
        {
            // Rows are keyed by sheet number plus branch number, so one sheet can list many
            // branches.
            return _dal.Exists(sheet_no, branch_no);
        }

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <param name="objModel"></param>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        /// <summary>
        /// 添加一条新记录
        /// </summary>
        /// <param name="objModel"></param>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// 修改一条数据
        /// </summary>
        /// <param name="objModel"></param>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="sheet_no"></param>
        /// <param name="branch_no"></param>
        public int Delete(string sheet_no, string branch_no)
        {
            // Deletes one branch from one sheet; the other branches of that sheet stay.
            return _dal.Delete(sheet_no, branch_no);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="objModel"></param>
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
