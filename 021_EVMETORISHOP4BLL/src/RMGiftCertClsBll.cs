/*
 * Business layer for the coupon category table. Most methods pass straight through to one
 * RMGiftCertClsDal instance. Delete(string), InsertCls and UpdateCls add checks before they call
 * it, and they record the outcome in _alterMessage, which callers read through AlterMessage after
 * the call. The message therefore reflects whichever of those three ran last on this instance. The
 * plain ICommBll members never touch it. Delete(string) calls IsHaveSubcls and the DAL's item
 * check, and removes nothing unless both pass.
 */
using System;
using System.Data;
using System.Linq;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.Common;


namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 类用途：优惠券类别表(t_rm_cert_cls)业务逻辑类
    /// 完成日期：2015/07/26
    /// </summary>
    public class RMGiftCertClsBll : ICommBll
    {
        /// <summary>
        /// One data-access object per business instance; every database call in this class goes
        /// through it.
        /// </summary>
        private RMGiftCertClsDal _dal = new RMGiftCertClsDal();
        /// <summary>
        /// Result text of the last Delete(string), InsertCls or UpdateCls call. It starts empty and
        /// is only ever overwritten, never cleared, so read it right after the call you care about.
        /// </summary>
        private string _alterMessage = "";

        #region ICommBll 成员

        /// <summary>
        /// 重载函数，是否存在
        /// </summary>
        /// <param name="cert_clsno">主键</param>
        /// <param name="cert_flag">备用标记，用于子查询</param>
        /// <returns>True：存在，False：不存在</returns>
        public bool Exists(string cert_clsno, string cert_flag)
        {
            // Key and flag go to the DAL unchanged; Delete(string) further down calls the matching
            // delete overload with "0" as this flag.
            return _dal.Exists(cert_clsno, cert_flag);
        }
        /// <summary>
        /// 类别名称是否存在
        /// </summary>
        /// <param name="parentName">父级类别</param>
        /// <param name="cert_cls_name">类别名称</param>
        /// <param name="cert_cls_no">类别编号</param>
        /// <returns>True：存在，False：不存在</returns>
        public bool ExistsClsName(string parentName, string cert_cls_name, string cert_cls_no)
        {
            // The name check is scoped by parent and also receives the category number; all three
            // values go to the DAL unchanged.
            return _dal.ExistsClsName(parentName, cert_cls_name, cert_cls_no);
        }
        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="objModel">对象</param>
        /// <returns>True：存在，False：不存在</returns>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }
        /// <summary>
        /// 插入模型数据
        /// </summary>
        /// <param name="objModel">对象</param>
        /// <returns>0：未操作，大于0为成功标识</returns>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }
        /// <summary>
        /// 更新模型数据
        /// </summary>
        /// <param name="objModel">对象</param>
        /// <returns>0：未操作，大于0为成功标识</returns>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }
        /// <summary>
        /// 重载删除函数
        /// </summary>
        /// <param name="cert_clsno">主键</param>
        /// <param name="cert_flag">备用标记，用于子查询</param>
        /// <returns>0：未操作，大于0为成功标识</returns>
        public int Delete(string cert_clsno, string cert_flag)
        {
            return _dal.Delete(cert_clsno, cert_flag);
        }
        /// <summary>
        /// 删除模型数据
        /// </summary>
        /// <param name="objModel">对象</param>
        /// <returns>0：未操作，大于0为成功标识</returns>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }
        /// <summary>
        /// 获取全部数据
        /// </summary>
        /// <returns>查询结果集</returns>
        public DataTable Select()
        {
            return _dal.Select();
        }
        /// <summary>
        /// 消息赋值
        /// </summary>
        public string AlterMessage
        {
            get
            {
                return _alterMessage;
            }
            set
            {
                _alterMessage = value;
            }
        }
        #endregion

        /// <summary>
        /// 查询生成券类别树状图
        /// </summary>
        /// <param name="strClsParent">父级类别号</param>
        /// <param name="strClsQuery">查询条件</param>
        /// <returns>查询结果集</returns>
        public DataTable Select(string strClsParent, string strClsQuery)
        {
            // This is the same DAL query that IsHaveSubcls runs with an empty filter to count rows
            // under a category.
            return _dal.Select(strClsParent, strClsQuery);
        }

        //分页查询开始
        #region 异步分页
        /// <summary>
        /// 分页查询券类别
        /// </summary>
        /// <param name="pageModel">分页参数模型</param>
        /// <returns>分页模型（结果集放在Data里）</returns>
        public PagingBase Select(PagingBase pageModel)
        {
            return _dal.Select(pageModel);
        }
        #endregion
        /// <summary>
        /// 查询优惠券类别
        /// </summary>
        /// <param name="strClsNo">父级编号（为""时查询顶级）</param>
        /// <returns>查询结果集</returns>
        public DataTable Select1(string strClsNo, string strClsQuery)
        {
            return _dal.Select1(strClsNo, strClsQuery);
        }

        /// <summary>
        /// 查询优惠券类别
        /// </summary>
        /// <returns>查询结果集</returns>
        public DataTable Select1()
        {
            return _dal.Select1();
        }

        /// <summary>
        /// 分页查询优惠券类型
        /// </summary>
        /// <param name="strClsNo">父级类别</param>
        /// <param name="strClsQuery">类别代码及(或)类别名称</param>
        /// <param name="pageModel">分页模型</param>
        /// <param name="ItemClsDataGrant">优惠券类别权限</param>
        /// <returns>分页结果集</returns>
        public PagingBase Select(string strClsNo, string strClsQuery, PagingBase pageModel, string ItemClsDataGrant = "ALL")
        {
            // ItemClsDataGrant defaults to "ALL" when the caller passes no category permission
            // string.
            return _dal.Select(strClsNo, strClsQuery, pageModel, ItemClsDataGrant);
        }

        /// <summary>
        /// 根据券类别ID查询其明细信息
        /// </summary>
        /// <param name="strClsNo">优惠券类型编号</param>
        /// <returns>查询结果集</returns>
        public DataTable Select(string strClsNo)
        {
            return _dal.Select(strClsNo);
        }

        /// <summary>
        /// 根据父级ID查询除其本身外所有子券类别明细
        /// </summary>
        /// <param name="strClsParentNo">优惠券类型父类型编号</param>
        /// <returns>查询结果集</returns>
        public DataTable SelectByParentNo(string strClsParentNo)
        {
            return _dal.SelectByParentNo(strClsParentNo);
        }
        /// <summary>
        /// 判断券类别是否有子券类别
        /// </summary>
        /// <param name="itemID">券类别编号</param>
        /// <returns>是否为末级。TRUE 还有子类，FALSE 没有</returns>
        public bool IsHaveSubcls(string itemID)
        {
            // Runs the tree query for this category with no filter and judges only by row count.
            // Two or more rows count as having subcategories, and one row or none counts as a
            // leaf. For example, 3 rows give true and 1 row gives false.
            DataTable dt = _dal.Select(itemID, "");
            if (dt.Rows.Count > 1)
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// 删除优惠券类别
        /// </summary>
        /// <param name="itemClsno">券类别编码</param>
        /// <returns>0 有子类no 删除无效. 1删除成功</returns>
        public int Delete(string itemClsno)
        {
            // Checks run in this order and stop at the first failure. Subcategories are checked
            // first, then coupon types still filed under the category. A failed check returns 0
            // with its message and never reaches the delete.
            if (IsHaveSubcls(itemClsno))
            {
                this._alterMessage = "此类别下存在子类别,请先删除子类别再删除此类别！";
                return 0;
            }
            if (_dal.HaveItems(itemClsno))
            {
                this._alterMessage = "此类别下已存在券类型,此类别不能删除！";
                return 0;
            }
            // Deletes through the key-plus-flag overload with flag "0". The DAL's count becomes
            // the result, and any value above 0 is reported as success.
            int i = _dal.Delete(itemClsno, "0");
            if (i > 0)
            {
                _alterMessage = "类别删除成功！";
            }
            else
            {
                _alterMessage = "类别删除失败！";
            }
            return i;
        }


        /// <summary>
        /// 新增优惠券类别
        /// </summary>
        /// <param name="objModel">优惠券类别模型</param>
        /// <returns>0未成功 大于0成功</returns>
        public int InsertCls(t_rm_cert_cls objModel)
        {
            // Length is measured after trimming, so "ABC  " counts as 3, but the untrimmed value
            // is what reaches the DAL. Thirteen or more characters return 0 without inserting, and
            // a null cert_clsno throws here.
            if (objModel.cert_clsno.Trim().Length > 12)
            {
                this._alterMessage = "类别最大长度不能超过12位!！";
                return 0;
            }
            int i = _dal.Insert(objModel);
            if (i > 0)
            {
                _alterMessage = "新增类别成功！";
            }
            else
            {
                _alterMessage = "新增类别失败！";
            }
            return i;
        }


        /// <summary>
        /// 修改优惠券类别
        /// </summary>
        /// <param name="objModel">优惠券类型模型</param>
        /// <returns>0未成功 大于0成功</returns>
        public int UpdateCls(t_rm_cert_cls objModel)
        {
            // Same 12-character rule as InsertCls, then the dedicated UpdateCls DAL call rather
            // than the ICommBll Update, which skips this check.
            if (objModel.cert_clsno.Trim().Length > 12)
            {
                this._alterMessage = "类别最大长度不能超过12位!！";
                return 0;
            }
            int i = _dal.UpdateCls(objModel);
            if (i > 0)
            {
                _alterMessage = "修改类别成功！";
            }
            else
            {
                _alterMessage = "修改类别失败！";
            }
            return i;
        }
    }
}
