/*
 * Business rules for travel guide classes on top of BDGuideClsDal. InsertCls, UpdateCls and
 * Delete(string) validate first, return 0 without touching data when a rule fails, and otherwise
 * call the DAL. Each leaves its outcome text in AlterMessage, which a caller reads after the call
 * because the return value alone cannot tell a rejected request from a failed write.
 * Delete(string) checks for sub-classes through IsHaveSubcls and then for attached guides before
 * deleting. The other members, including the plain ICommBll Insert, Update and Delete(ICommModel),
 * forward to the DAL without these checks.
 */
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using System;
using System.Data;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 导游类型设置
    /// </summary>
    public class BDGuideClsBll : ICommBll
    {
        /// <summary>
        /// Single DAL object used by all methods.
        /// </summary>
        BDGuideClsDal _dal = new BDGuideClsDal();
        /// <summary>
        /// Last outcome text from InsertCls, UpdateCls or Delete(string); it starts empty and is
        /// overwritten by the next of those calls.
        /// </summary>
        private string _alterMessage = "";

        /// <summary>
        /// Read after InsertCls, UpdateCls or Delete(string) to learn why 0 came back; the setter
        /// lets a caller reset it.
        /// </summary>
        public string AlterMessage
        {
            get { return _alterMessage; }
            set { _alterMessage = value; }
        }
        #region ICommBll 成员

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string guide_cls_no)
        {
            return _dal.Exists(guide_cls_no);
        }

        /// <summary>
        /// 检查导游类别名称是否已经存在！
        /// </summary>
        public bool ExistsClsName(string parentName, string guide_cls_name, string guide_cls_no)
        {
            // parentName is forwarded with the name and number; any rule applied to them lives in
            // the DAL.
            return _dal.ExistsClsName(parentName, guide_cls_name,guide_cls_no);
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
            // Plain insert with no length check and no AlterMessage update; InsertCls is the
            // validating path.
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// 新增类别
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int InsertCls(t_bd_travel_guide_cls objModel)
        {
            //新增
            if (objModel.guide_cls_no.Trim().Length > 6)
            {
                // Reached when the trimmed code is longer than 6 characters: "1234567" is
                // rejected, while " 12345 " trims to 5 and passes. A null guide_cls_no throws
                // NullReferenceException at Trim before this point.
                this._alterMessage = "类别最大长度不能超过6位!！";
                return 0;
            }
            // Only the length test uses the trimmed value; objModel itself goes to the DAL
            // unchanged.
            int iRet = this._dal.Insert(objModel);
            // Any positive count is success; 0 or less sets the failure text, and the count is
            // returned as is.
            if (iRet > 0)
                this._alterMessage = "新增类别成功！";
            else
                this._alterMessage = "新增类别失败！";
            return iRet;
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Update(ICommModel objModel)
        {
            // Unvalidated update; UpdateCls adds the 6-character check and the message.
            return _dal.Update(objModel);
        }

        /// <summary>
        /// 修改类别
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int UpdateCls(t_bd_travel_guide_cls objModel)
        {
            // Same trimmed-length rule as InsertCls: more than 6 characters returns 0 with the
            // length message, and a null code throws at Trim.
            if (objModel.guide_cls_no.Trim().Length > 6)
            {
                this._alterMessage = "类别最大长度不能超过6位!！";
                return 0;
            }
            // After the check passes this calls the DAL's UpdateCls, not its Update.
            int iRet = this._dal.UpdateCls(objModel);
            if (iRet > 0)
                this._alterMessage = "修改类别成功！";
            else
                this._alterMessage = "修改类别失败！";
            return iRet;
        }

        /// <summary>
        /// 是否有子类别项
        /// </summary>
        /// <param name="itemID"></param>
        /// <returns></returns>
        public bool IsHaveSubcls(string itemID)
        {
            // Queries classes for itemID with an empty second filter and counts the rows returned.
            DataTable dt = this._dal.Select(itemID, "");
            // Only more than one row gives true; exactly one row or none gives false.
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
        /// 删除一条数据
        /// </summary>
        public int Delete(ICommModel objModel)
        {
            // Runs none of the sub-class or guide checks done by Delete(string) and leaves
            // AlterMessage unchanged.
            return _dal.Delete(objModel);
        }

        /// <summary>
        /// 删除一条数据 
        /// </summary>
        public int Delete(string guide_cls_no)
        {
            // Sub-classes are checked first, then guides; the delete runs only when both checks
            // pass, and each block returns 0 with its own message.
            if (IsHaveSubcls(guide_cls_no))
            {
                this._alterMessage = "此类别下存在子类别,请先删除子类别再删除此类别！";
                return 0;
            }
            else
            {
                //判断类别下是否还存在导游
                if (this._dal.HaveItems(guide_cls_no))
                {
                    this._alterMessage = "此类别下已存在导游,此类别不能删除！";
                    return 0;
                }
                // The delete is a separate DAL call after the two checks; no transaction is opened
                // in this class.
                int iRet = this._dal.Delete( guide_cls_no);
                // As with insert and update, only a positive count produces the success text.
                if (iRet > 0)
                    this._alterMessage = "类别删除成功！";
                else
                    this._alterMessage = "类别删除失败！";
                return iRet;
            }
        }
        #endregion

        /// <summary>
        /// 全部加载
        /// </summary>
        /// <returns></returns>
        public DataTable Select()
        {
            return _dal.Select();
        }

        /// <summary>
        /// 根据类别编码查询类别名称
        /// </summary>
        public DataTable Select(string strClsParent, string strClsQuery)
        {
            return _dal.Select(strClsParent, strClsQuery);
        }
        /// <summary>
        /// ItemClsDataGrant defaults to "ALL" when omitted and is forwarded with the class number,
        /// query text and paging object.
        /// </summary>
        public PagingBase Select(string strClsNo, string strClsQuery, PagingBase pageModel, string ItemClsDataGrant = "ALL")
        {
            return _dal.Select(strClsNo, strClsQuery, pageModel, ItemClsDataGrant);
        }
        public PagingBase Select(PagingBase pageModel)
        {
            return _dal.Select(pageModel);
        }
        /// <summary>
        /// clsNos defaults to an empty string and is passed on as given.
        /// </summary>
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
            // Forwards one class number and a list string in that order and returns the DAL's
            // table.
            return _dal.SelectTable(clsNo, strClsNos);
        }

        /// <summary>
        /// 查询指定类别信息
        /// </summary>
        /// <param name="clsNo"></param>
        /// <returns></returns>
        public DataTable SelectOneItemCls(string clsNo)
        {
            // Overload with a class number; the parameterless one below returns the list for the
            // drop-down.
            return this._dal.SelectOneItemCls(clsNo);
        }
        /// <summary>
        /// 查询类别下拉框
        /// </summary>
        /// <returns></returns>
        public DataTable SelectOneItemCls()
        {
            return this._dal.SelectOneItemCls();
        }

        /// <summary>
        /// 根据父类ID查询
        /// </summary>
        /// <param name="strClsParentNo"></param>
        /// <returns></returns>
        public DataTable SelectByParentNo(string strClsParentNo)
        {
            // Takes only the parent number and returns the DAL's table unchanged.
            return this._dal.SelectByParentNo(strClsParentNo);
        }

        /// <summary>
        /// 根据父类ID查询
        /// </summary>
        /// <param name="strClsParentNo"></param>
        /// <returns></returns>
        public DataTable SelectByParentNo(string strClsParentNo, string strClsNos)
        {
            strClsNos = "ALL";
            return this._dal.SelectByParentNo(strClsParentNo, strClsNos);
        }
        public DataTable SelectByParentNoPD(string strClsNos, string strWhere)
        {
            // Arguments go to the DAL in the same order, class numbers first and then the where
            // text.
            return this._dal.SelectByParentNoPD(strClsNos, strWhere);
        }
        /// <summary>
        /// 根据clsId获取类别名称
        /// </summary>
        public string GetClsName(string clsNo)
        {
            // Returns the DAL's name string for clsNo with no fallback applied here.
            return _dal.GetClsName(clsNo);
        }

        public DataTable GetClsInfo(string clsNo)
        {
            // Returns the whole DAL table for clsNo rather than just the name.
            return _dal.GetClsInfo(clsNo);
        }

        public DataTable Select1(string strClsNo, string strClsQuery)
        {
            // Two-argument Select1 forwards the class number and query text; the parameterless
            // overload below takes none.
            return this._dal.Select1(strClsNo, strClsQuery);
        }

        public DataTable Select1()
        {
            return this._dal.Select1();
        }
    }
}
