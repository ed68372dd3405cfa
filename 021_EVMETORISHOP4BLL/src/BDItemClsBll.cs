/*
 * Wraps BDItemClsDal for item categories: most methods pass their arguments to the DAL and return
 * its result unchanged. InsertCls, UpdateCls and Delete(string) add checks before writing and put
 * a user-facing outcome text in AlterMessage, which callers read after the call. Delete(string)
 * first asks IsHaveSubcls, which turns a DAL query into a yes-or-no answer, then checks the DAL's
 * HaveItems before deleting. All methods share one DAL instance created with the BLL object.
 */
using System;
using System.Data;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.Common;
namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 数据层供外部调用接口的类
    /// </summary>
    public class BDItemClsBll : ICommBll
    {
        BDItemClsDal _dal = new BDItemClsDal();
        /// <summary>
        /// 是否存在当前实体
        /// </summary>
        /// <returns>true存在</returns>
        public bool Exists(string item_clsno,string item_flag)
        {
            return _dal.Exists(item_clsno,item_flag);
        }
        /// <summary>
        /// 类别名称是否重复
        /// </summary>
        /// <param name="item_cls_name">当前类别名称</param>
        /// <param name="item_cls_no">当前类别编号</param>
        /// <returns></returns>
        public bool ExistsClsName(string parentName, string item_cls_name, string item_cls_no)
        {
            return _dal.ExistsClsName(parentName,item_cls_name, item_cls_no);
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
        public int Delete(string item_clsno,string item_flag)
        {
            return _dal.Delete(item_clsno,item_flag);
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
        /// Outcome text of the last InsertCls, UpdateCls or Delete(string) call. It starts empty,
        /// each of those calls overwrites it, and the pass-through methods never touch it.
        /// </summary>
        string _alterMessage="";
        public string AlterMessage
        {
            get { return _alterMessage; }
            set { _alterMessage = value; }
        }
        /// <summary>
        /// 数据绑定方法
        /// </summary>
        /// <returns></returns>
        public DataTable Select(string strClsParent, string strClsQuery)
        {
            return _dal.Select(strClsParent, strClsQuery);
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="pageModel">分页对象</param>
        /// <returns>返回数据信息</returns>
        public PagingBase Select(PagingBase pageModel)
        {
            return _dal.Select(pageModel);
        }

        /// <summary>
        /// clsNos defaults to an empty string when omitted and is passed on unchanged.
        /// </summary>
        public DataTable DataList( string clsNos="")
        {
            return _dal.DataList(clsNos);
        }

        public DataTable Select1(string strClsNo, string strClsQuery)
        {
            return _dal.Select1(strClsNo, strClsQuery);
        }
        public DataTable Select1()
        {
            return _dal.Select1();
        }
        /// <summary>
        /// ItemClsDataGrant defaults to "ALL". SelectBigClsALL below takes the same parameters and
        /// default but runs a different DAL query.
        /// </summary>
        public PagingBase Select(string strClsNo, string strClsQuery, PagingBase pageModel, string ItemClsDataGrant="ALL")
        {
            return _dal.Select(strClsNo, strClsQuery, pageModel, ItemClsDataGrant);
        }
        public PagingBase SelectBigClsALL(string strClsNo, string strClsQuery, PagingBase pageModel, string ItemClsDataGrant = "ALL")
        {
            return _dal.SelectBigClsALL(strClsNo, strClsQuery, pageModel, ItemClsDataGrant);
        }
        public DataTable Select(string strClsNo)
        {
            return _dal.Select(strClsNo);
        }

        public DataTable SelectTable(string clsNo, string strClsNos)
        {
            return _dal.SelectTable(clsNo, strClsNos);
        }

        public DataTable SelectOneItemCls(string clsNo)
        {
            return _dal.SelectOneItemCls(clsNo);
        }

        public DataTable SelectByParentNo(string strClsParentNo)
        {
            return _dal.SelectByParentNo(strClsParentNo);
        }
        public DataTable SelectByParentNo(string strClsParentNo, string strClsNos)
        {
            return _dal.SelectByParentNo(strClsParentNo, strClsNos);
        }
        public DataTable SelectByParentNoPD(string strClsNos, string strWhere)
        {
            return _dal.SelectByParentNoPD(strClsNos, strWhere);
        }
        /// <summary>
        /// 是否存在下级类别
        /// </summary>
        /// <param name="itemID"></param>
        /// <returns></returns>
        public bool IsHaveSubcls(string itemID)
        {
            // Queries with itemID as the parent and an empty query string. It reports
            // sub-categories only when more than one row returns: 3 rows give true, while 1 or 0
            // rows give false.
            DataTable dt = _dal.Select(itemID,"");
            if (dt.Rows.Count > 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 将类别信息按类别编码查询出来，在删除前执行
        /// </summary>
        /// <param name="itemClsno">类别编码</param>
        /// <returns></returns>
        public int Delete(string itemClsno)
        {
            //查询下面是否有子类别
            if (IsHaveSubcls(itemClsno))
            {
                // The sub-category check runs first, so a category with both children and items
                // reports this message. Every refusal returns 0 without deleting anything.
                _alterMessage = "此类别下存在子类别,请先删除子类别再删除此类别！";
                return 0;
            }
            //判断此类别下是否已经有商品
            if (_dal.HaveItems(itemClsno))
            {
                _alterMessage = "此类别下已存在商品,此类别不能删除！";
                return 0;
            }
            // Reached only after both checks pass. The two-argument DAL delete is called with "0"
            // as its second argument. The public Delete(item_clsno, item_flag) overload lets the
            // caller choose that value and runs none of these checks.
            int a = _dal.Delete(itemClsno,"0");
            if (a > 0)
            {
                _alterMessage = "类别删除成功！";
            }
            else
            {
                _alterMessage = "类别删除失败！";
            }
            return a;

        }

        /// <summary>
        /// 新增类别
        /// </summary>
        /// <param name="objModel">COD_USERScommModel</param>
        /// <returns>int</returns>
        public int InsertCls(t_bd_item_cls objModel)
        {
            // The limit is 12 characters after trimming: a 12-character number passes, while a
            // 13-character one returns 0 with no database call. A null item_clsno throws before
            // the DAL is reached.
            if (objModel.item_clsno.Trim().Length > 12)
            {
                _alterMessage = "类别最大长度不能超过12位!！";
                return 0;
            }            
            // Only a positive DAL count is reported as success; 0 gives the failure message.
            int count = _dal.Insert(objModel);
            if (count > 0)
            {
                _alterMessage = "新增类别成功！";
            }
            else
            {
                _alterMessage = "新增类别失败！";
            }
            return count;
        }

        /// <summary>
        /// 更新类别
        /// </summary>
        /// <param name="objModel">COD_USERScommModel</param>
        /// <returns>int</returns>
        public int UpdateCls(t_bd_item_cls objModel)
        {
            // Same 12-character rule as InsertCls. A rejected number returns 0 without calling the
            // DAL's UpdateCls, and AlterMessage tells that case apart from an update that wrote
            // nothing.
            if (objModel.item_clsno.Trim().Length > 12)
            {
                _alterMessage = "类别最大长度不能超过12位!！";
                return 0;
            }
            int count = _dal.UpdateCls(objModel);
            if (count > 0)
            {
                _alterMessage = "修改类别成功！";
            }
            else
            {
                _alterMessage = "修改类别失败！";
            }
            return count;
        }
        public string GetClsName(string clsNo)
        {
            return _dal.GetClsName(clsNo);
        }

        /// <summary>
        /// 查询类别名称、是否允许修改、是否允许调拨、是否允许退货
        /// </summary>
        /// <param name="clsNo"></param>
        /// <returns></returns>
        public DataTable GetClsInfo(string clsNo)
        {
            return _dal.GetClsInfo(clsNo);
        }
        /// <summary>
        /// 追加查询获取WMS第一级类别
        /// </summary>
        /// <returns></returns>
        public DataTable SelectOneItemCls()
        {
            return _dal.SelectOneItemCls();
        }
        /// <summary>
        /// 获取单个品类编码
        /// </summary>
        /// <returns></returns>
        public string GetItemCls(string item_clsno)
        {
            return _dal.GetItemCls(item_clsno);
        }
        /// <summary>
        /// 通过商品品类编码查询名称
        /// </summary>
        /// <param name="itemClsNo"></param>
        /// <returns></returns>
        public string GetItemClsName(string itemClsNo)
        {
            return _dal.GetItemClsName(itemClsNo);
        }
        /// <summary>
        /// 查询第一级类别编码
        /// </summary>
        /// <returns></returns>
        public DataTable SelectBigItemCls()
        {
            return _dal.SelectBigItemCls();
        }

        /// <summary>
        /// A paged query taking the same first three arguments as Select(strClsNo, strClsQuery,
        /// pageModel, ItemClsDataGrant) but with no data-grant argument; the DAL's SelectWOrder
        /// runs it.
        /// </summary>
        public PagingBase SelectWOrder(string strClsNo, string strClsQuery, PagingBase pageModel)
        {
            return _dal.SelectWOrder(strClsNo, strClsQuery, pageModel);
        }

        /// <summary>
        /// 依据品类编码得到信息
        /// </summary>
        /// <param name="clsNo">品类编码</param>
        /// <returns>返回值</returns>
        public DataTable GetItemPrintInfoByCls(string clsNo)
        {
            // Returns the DAL table unchanged and sets no AlterMessage, unlike the checked insert,
            // update and delete methods.
            return _dal.GetItemPrintInfoByCls(clsNo);
        }
   }
}
