using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// Implements ICommBll by forwarding every call to BDItemLicenceTypeDal. No validation or
    /// defaulting is done at this layer.
    /// </summary>
    public class BDItemLicenceTypeBll : ICommBll
    {
        private BDItemLicenceTypeDal _dal = new BDItemLicenceTypeDal();

        /// <summary>
        /// Takes the same three values as the string overload of Delete, so both identify a record
        /// the same way.
        /// </summary>
        public bool Exists(string type_no,string type_name, string memo)
        {
            return _dal.Exists(type_no, type_name, memo);
        }

        /// <summary>
        /// 判断该记录是否存在，根据主键 or unique判断
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        /// <summary>
        /// 增加记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        /// <summary>
        /// 按主键删除记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int Delete(string type_no, string type_name, string memo)
        {
            // Identifies the record by all three of type_no, type_name and memo, matching the
            // three-argument Exists.
            return _dal.Delete(type_no, type_name, memo);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        #region 自有方法
        /// <summary>
        /// 根据品牌查询是否有许可种类
        /// </summary>
        /// <returns></returns>
        public bool ExistsLicenceTypByBrand(ICommModel objModel)
        {
            return _dal.ExistsLicenceTypByBrand(objModel);
        }

        /// <summary>
        /// 根据品牌查询是否有许可种类
        /// </summary>
        /// <returns></returns>
        public t_bd_licence_type GetLicenceTypeByBrand(string item_brand)
        {
            // The model comes back from the DAL unchanged. This layer adds no fallback for a brand
            // with no licence type.
            return _dal.GetLicenceTypeByBrand(item_brand);
        }
        /// <summary>
        /// 查询许可种类信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DataTable Select()
        {
            return _dal.Select();
        }
        /// <summary>
        /// 查询门店商品信息
        /// </summary>
        /// <param name="model">查询条件</param>
        /// <returns>商品表</returns>
        public PagingBase GetGoodsList(PagingBase pageModel, string branch_flag, string sQuery)
        {
            // branch_flag and sQuery reach the DAL unchanged, and the PagingBase returned is the
            // DAL's.
            return _dal.GetGoodsList(pageModel, branch_flag, sQuery);
        }
        /// <summary>
        /// 查询许可种类信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DataTable Select(string type_no)
        {
            return _dal.Select(type_no);
        }
        #endregion
    }
}
