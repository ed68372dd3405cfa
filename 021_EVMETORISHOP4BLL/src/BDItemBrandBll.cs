using System;
using System.Data;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.Common;
using System.Linq;
namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 数据层供外部调用接口的类
    /// </summary>
    public class BDItemBrandBll : ICommBll
    {
        BDItemBrandDal _dal = new BDItemBrandDal();
        /// <summary>
        /// 是否存在当前实体
        /// </summary>
        /// <returns>true存在</returns>
        public bool Exists(string item_brand)
        {
            return _dal.Exists(item_brand);
        }
        /// <summary>
        /// 是否重复（bug_id 4731 解决方案）
        /// 之前bug修改时都是修改  DAL   bool Exists(string item_brand)   但此时弹出修改信息异常（手误，搞之前修改时不小心弄的）！
        /// 此方法解决当时出现问题，故新增了此方法。
        /// </summary>
        /// <param name="item_brand"></param>
        /// <returns></returns>
        public bool IsRepeat(string item_brand)
        {
            // A separate duplicate check from Exists; the data layer decides how the two differ.
            return _dal.IsRepeat(item_brand);
        }

        /// <summary>
        /// 品牌名称是否重复（新增、修改、删除用）
        /// 此方法用于判断当前修改的品牌名称是否当前品牌名称下的品牌名称重复问题。
        /// 检查新增品牌名称是否重复，传入“当前输入品牌名称，” +节点编号 （第一次传入进来），我的编号是品牌上级的编号不等于“ALL”时判断重复。
        /// 检查修改品牌名称是否重复，传入“当前输入品牌名称，” +节点编号，当前编号（第一次传入进来），用于再次重名时提供编号不重复判断提供数据，否则判断编号会重复。
        /// 删除判断品牌是否重复，传入或删除标志如0 等于0时判断重复，否则不需要，因为此时的品牌是唯一的。
        /// </summary>
        /// <param name="item_brand_name">当前输入的品牌名称</param>
        /// <param name="item_brand">品牌编号</param>
        /// <returns></returns>
        public bool ExistsBrandName(string item_brand_name, string item_brand)
        {
            // Both the name and the brand number go to the data layer, so a brand being edited can
            // be kept out of its own name-duplicate check.
            return _dal.ExistsBrandName(item_brand_name, item_brand);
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
        /// <param name="item_brand">item_brand</param>
        /// <returns>int</returns>
        public int Delete(string item_brand)
        {
            return _dal.Delete(item_brand);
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

        /// <summary>
        /// 查询是否存在下级品牌
        /// </summary>
        /// <returns></returns>
        public DataTable SelectOneItemBrand()
        {
            return _dal.SelectOneItemBrand();
        }
        /// <summary>
        /// 查询品牌是否孤立 BUG 5714
        /// </summary>
        /// <param name="itemBrand"></param>
        /// <returns></returns>
        public bool ExistsBrand(string itemBrand)
        {
            DataTable dt = _dal.ExistsBrand(itemBrand);
            // True when the query returns any row; the result depends only on the row count.
            if (dt.Rows.Count > 0)
            {
                return true;      
            }
            else
            {
                return false;
            }
        }
        #region 查询（Select(string code_id, PagingBase pageModel)     DataTable SelectBrand(string code_id)）
        /// <summary>
        /// 分页查询(children)
        /// </summary>
        /// <param name="code_id">传递查询编码ID</param>
        /// <param name="pageModel">分页对象</param>
        /// <param name="brandParent">传递父编码ID</param>
        /// <returns></returns>
        public PagingBase SelectBrand(string code_id, PagingBase pageModel, string brandParent)
        {
            return _dal.SelectBrand(code_id, pageModel, brandParent);
        }

        /// <summary>
        /// 查询指定品牌信息,库存查询使用
        /// </summary>
        /// <param name="code_id"></param>
        /// <returns></returns>
        public DataTable SelectBrand(string code_id)
        {
            return _dal.SelectBrand(code_id);

        }

        /// <summary>
        /// 品牌树用
        /// </summary>
        /// <param name="code_id"></param>
        /// <returns></returns>
        public DataTable SelectBrandList(string code_id, string brandParent)
        {
            return _dal.SelectBrandList(code_id, brandParent);

        }
        /// <summary>
        /// 商品查询
        /// </summary>
        /// <param name="code_id"></param>
        /// <param name="strwhere"></param>
        /// <returns></returns>
        public DataTable SelectBrand(string code_id, string strwhere)
        {
            return _dal.SelectBrand(code_id, strwhere);
        }

        /// <summary>
        /// 查询指定品牌信息综合查询使用
        /// </summary>
        /// <param name="code_id"></param>
        /// <returns></returns>
        public DataTable SelectMoreBrand(string code_id)
        {
            return _dal.SelectMoreBrand(code_id);

        }
        /// <summary>
        /// 查询品牌名称
        /// </summary>
        /// <param name="code_id"></param>
        /// <returns>返回品牌名称</returns>
        public string getBrandName(string code_id)
        {
            return _dal.getBrandName(code_id);
        }

        /// <summary>
        /// 根据品牌Id,获取品牌数据信息（用在权限加载时）
        /// </summary>
        /// <param name="code_id"></param>
        /// <returns></returns>
        public DataTable getBrandInfo(string code_id)
        {
            return _dal.getBrandInfo(code_id);
        }

        /// <summary>
        /// 依据父编码查询其品牌信息
        /// </summary>
        /// <param name="strBrandParentNo">父编码</param>
        /// <returns>返回对象</returns>
        public DataTable SelectByParentNo(string strBrandParentNo)
        {
            return _dal.SelectByParentNo(strBrandParentNo);
        }
        #endregion
        /// <summary>
        /// 是否存在下级编码
        /// </summary>
        /// <param name="brandNo"></param>
        /// <returns>true存在</returns>
        public bool IsHaveSubBrand(string brandNo)
        {
            DataTable dt = _dal.IsHaveSubBrand(brandNo);
            // Any returned row counts as a sub-brand, so the data query decides what is included.
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 查询品牌大分类
        /// </summary>
        /// <param name="code_id"></param>
        /// <returns>DataTable</returns>
        public DataTable SelectBrand1(string code_id)
        {
            return _dal.SelectBrand1(code_id);
        }
        /// <summary>
        /// 通过品牌名称查询此品牌下的所有子编号
        /// </summary>
        /// <param name="brandName"></param>
        /// <returns></returns>
        public DataTable GetItemPrintInfoByBrand(string brandName)
        {
            return _dal.GetItemPrintInfoByBrand(brandName);
        }

        /// <summary>
        /// 获取父编码下是否有子类
        /// </summary>
        /// <returns></returns>
        public bool IsHaveSubBrandForTopBrand()
        {
            DataTable dt = _dal.IsHaveSubBrandForTopBrand();
            // Returns false for an empty result and true for one or more rows.
            if (dt.Rows.Count <= 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 品牌下级是否存在6位
        /// </summary>
        /// <returns>true存在6位</returns>
        public bool IsHave6bitBrandNo()
        {
            DataTable dt = _dal.IsHave6bitBrandNo();
            // Returns true when the data layer finds at least one row; the 6-digit rule is applied
            // in that query.
            if (dt.Rows.Count <= 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 品牌下级是否只存在2位
        /// </summary>
        /// <returns>true全是2位</returns>
        public bool IsOnlyHave2bitBrandNo()
        {
            DataTable dt = _dal.IsOnlyHave2bitBrandNo();
            // The result depends only on whether the query returns rows, so the "only 2 digits"
            // condition has to be expressed in the data layer query.
            if (dt.Rows.Count <= 0)
            {
                return false;
            }
            return true;
        }

        public DataTable SelectArea(string strwhere, string openid, string currentBranchNo, bool isarea, string CBranchAearNo)
        {
            return _dal.SelectArea(strwhere, openid, currentBranchNo, isarea, CBranchAearNo);
        }
    }
}
