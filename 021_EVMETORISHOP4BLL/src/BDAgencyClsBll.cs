/*
 * Wraps BDAgencyClsDal for travel-agency classes: most methods pass their arguments straight to
 * the DAL and return its result unchanged. InsertCls, UpdateCls and Delete(string) add checks
 * before writing. Each of those three leaves a user-facing outcome text in AlterMessage, so a
 * caller reads AlterMessage after the call. IsHaveSubcls, which Delete(string) uses, turns a DAL
 * row query into a yes-or-no answer. One DAL instance is created with each BLL object and shared
 * by every method.
 */
using System;
using System.Data;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.Common;
namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 旅行社类别数据层供外部调用接口的类
    /// </summary>
    public class BDAgencyClsBll : ICommBll
    {
        /// <summary>
        /// Created together with the BLL object; every method in this class goes through this one
        /// instance.
        /// </summary>
        BDAgencyClsDal _dal = new BDAgencyClsDal();
        /// <summary>
        /// Holds the outcome text of the last InsertCls, UpdateCls or Delete(string) call. It
        /// starts empty and each of those calls overwrites it, while the plain pass-through methods
        /// leave it as it was.
        /// </summary>
        string _alterMessage = "";
        public string AlterMessage
        {
            get { return _alterMessage; }
            set { _alterMessage = value; }
        }

        /// <summary>
        /// 是否存在当前实体
        /// </summary>
        /// <param name="agency_cls_no">类别编号</param>
        /// <returns>true存在</returns>
        public bool Exists(string agency_cls_no)
        {
            return _dal.Exists(agency_cls_no);
        }

        /// <summary>
        /// 类别名称是否重复
        /// </summary>
        /// <param name="parentName"></param>
        /// <param name="agency_cls_name">当前类别名称</param>
        /// <param name="agency_cls_no">当前类别编号</param>
        /// <returns></returns>
        public bool ExistsClsName(string parentName, string agency_cls_name, string agency_cls_no)
        {
            return _dal.ExistsClsName(parentName, agency_cls_name, agency_cls_no);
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
        /// <param name="objModel"></param>
        /// <returns>int</returns>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// 新增类别
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns>int</returns>
        public int InsertCls(t_bd_travel_agency_cls objModel)
        {
            // The class number is trimmed before its length is checked, so surrounding spaces do
            // not count: " 1234 " passes with length 4, while "1234567" (7 characters) returns 0
            // with no database call. A null agency_cls_no throws here before the DAL is reached.
            if (objModel.agency_cls_no.Trim().Length > 6)
            {
                _alterMessage = "类别最大长度不能超过6位!！";
                return 0;
            }
            // Goes through the DAL's generic ICommModel Insert. Only a positive returned count is
            // reported as success; 0 gives the failure message.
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
        /// 更新数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns>int</returns>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        /// <summary>
        /// 更新类别
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns>int</returns>
        public int UpdateCls(t_bd_travel_agency_cls objModel)
        {
            // Same 6-character rule as InsertCls. A rejected number returns 0 without calling the
            // DAL's UpdateCls, so AlterMessage is what tells that case apart from an update that
            // wrote nothing.
            if (objModel.agency_cls_no.Trim().Length > 6)
            {
                _alterMessage = "类别最大长度不能超过6位!！";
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
        /// 删除类别，先检查是否有子类别或旅行社
        /// </summary>
        /// <param name="agency_cls_no">类别编码</param>
        /// <returns></returns>
        public int Delete(string agency_cls_no)
        {
            //查询下面是否有子类别
            if (IsHaveSubcls(agency_cls_no))
            {
                _alterMessage = "此类别下存在子类别,请先删除子类别再删除此类别！";
                return 0;
            }
            //判断此类别下是否已经有旅行社
            if (_dal.HaveItems(agency_cls_no))
            {
                _alterMessage = "此类别下已存在旅行社,此类别不能删除！";
                return 0;
            }
            // Reached only when both checks pass: IsHaveSubcls is false and HaveItems reports no
            // agencies under the class. Each refusal returns 0 with its own message. The sub-class
            // check runs first, so a class with both children and agencies reports the sub-class
            // message.
            int a = _dal.Delete(agency_cls_no);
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
        /// 是否存在下级类别
        /// </summary>
        /// <param name="itemID"></param>
        /// <returns></returns>
        public bool IsHaveSubcls(string itemID)
        {
            // Queries with the class number as the parent filter and an empty query string. It
            // answers true only when more than one row comes back: 2 rows give true, while 1 or 0
            // rows give false.
            DataTable dt = _dal.Select(itemID, "");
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
        /// 选择数据
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable Select()
        {
            return _dal.Select();
        }

        public DataTable Select(string strClsParent, string strClsQuery)
        {
            return _dal.Select(strClsParent, strClsQuery);
        }

        /// <summary>
        /// ItemClsDataGrant defaults to "ALL" when the caller omits it, and is passed on unchanged
        /// to the DAL's paged query.
        /// </summary>
        public PagingBase Select(string strClsNo, string strClsQuery, PagingBase pageModel, string ItemClsDataGrant = "ALL")
        {
            return _dal.Select(strClsNo, strClsQuery, pageModel, ItemClsDataGrant);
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

        public DataTable DataList(string clsNos = "")
        {
            return _dal.DataList(clsNos);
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

        public DataTable SelectOneItemCls()
        {
            return _dal.SelectOneItemCls();
        }

        public DataTable SelectByParentNo(string strClsParentNo)
        {
            return _dal.SelectByParentNo(strClsParentNo);
        }

        public DataTable SelectByParentNo(string strClsParentNo, string strClsNos)
        {
            strClsNos = "ALL";
            return _dal.SelectByParentNo(strClsParentNo, strClsNos);
        }

        public DataTable SelectByParentNoPD(string strClsNos, string strWhere)
        {
            return _dal.SelectByParentNoPD(strClsNos, strWhere);
        }

        public string GetClsName(string clsNo)
        {
            return _dal.GetClsName(clsNo);
        }

        public DataTable GetClsInfo(string clsNo)
        {
            return _dal.GetClsInfo(clsNo);
        }

        public DataTable Select1(string strClsNo, string strClsQuery)
        {
            return _dal.Select1(strClsNo, strClsQuery);
        }

        public DataTable Select1()
        {
            return _dal.Select1();
        }
    }
}
