/*
 * Business logic for supplier and customer areas, where a flag separates customer rows from
 * supplier rows. Plain lookups and writes forward to one BDSupcustClsDal. DeleteFlag, InsertCls,
 * UpdateCls and DeleteFlag2 run checks first and record a user-facing message in _alterMessage.
 * Callers run one of those methods and then read AlterMessage, so the message belongs to the last
 * such call on this instance and is never cleared between calls.
 */
#region 引用
using System;
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
#endregion 引用

namespace EVMETOR.ISHOP4.BLL
{
    public class BDSupcustClsBll : ICommBll
    {
        private BDSupcustClsDal _dal = new BDSupcustClsDal();
        //刪除異常提示消息
        private string _alterMessage = "";
        #region ICommBLL 成员
        public bool Exists(string supcust_clsno, string supcust_flag)
        {
            return _dal.Exists(supcust_clsno, supcust_flag);
        }

        // 修改区域的時候，判斷區域名是否存在時需要區分是否是自身數據
        public bool ExistsSupClsName(string supcust_clsname, string supcust_flag,string supcust_clsNo)
        {
            // All three values reach the DAL; the name comparison itself happens there.
            return _dal.ExistsSupClsName(supcust_clsname, supcust_flag, supcust_clsNo);
        }

        public bool Exists(ICommModel objModel)
        {

            return _dal.Exists(objModel);
        }

        public int Insert(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        public int Update(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        public int Delete(string supcust_clsno, string supcust_flag)
        {
            return _dal.Delete(supcust_clsno, supcust_flag);
        }

        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        public DataTable Select()
        {
            return _dal.Select();
        }
        public DataTable SelectZone()
        {
            return _dal.SelectZone();
        }
        public DataTable SelectZoneByClsNo(string supcust_clsno)
        {
            return _dal.SelectZoneByClsNo(supcust_clsno);

        }
        /// <summary>
        /// Public and writable. DeleteFlag, InsertCls, UpdateCls and DeleteFlag2 overwrite it, so
        /// read it right after the call it belongs to.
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

        #endregion ICommBll 成员

        public DataTable SelectByParentNo(string strClsParentNo, string flag)
        {
            return _dal.SelectByParentNo(strClsParentNo, flag);
        }
        public DataTable GetLeaguerTypeList(string flag)
        {
            return _dal.GetLeaguerTypeList(flag);
        }

        /// <summary>
        /// Four Select overloads sit beside the ICommBll one: paged by flag, paged by area and
        /// query text, unpaged by area and flag, and unpaged by flag alone.
        /// </summary>
        public PagingBase Select(string strFlag, PagingBase pageModel)
        {
            return _dal.Select(strFlag, pageModel);
        }

        public PagingBase Select(string strClsNo, string strClsQuery, string strFlag, PagingBase pageModel)
        {
            return _dal.Select(strClsNo, strClsQuery, strFlag, pageModel);
        }

        public DataTable Select(string strClsNo, string strFlag)
        {
            return _dal.Select(strClsNo, strFlag);
        }

        public DataTable Select(string strFlag)
        {
            return _dal.Select(strFlag);
        }

        /// <summary>
        /// 判断区域节点名表中是否有该节点的下级节点
        /// </summary>
        /// <param name="itemID"></param>
        /// <returns></returns>
        public bool IsHaveSubcls(string itemID)
        {
            DataTable dtSubcls = _dal.Select(itemID,"");
            // The row count decides the answer: zero or one row gives false, and two or more give
            // true.
            if (dtSubcls.Rows.Count > 1)
                return true;
            return false;
        }

        /// <summary>
        /// 删除区域节点
        /// </summary>
        /// <param name="itemClsno"></param>
        /// <param name="strFlag"></param>
        /// <param name="supcust_cls"></param>
        /// <returns></returns>
        public int DeleteFlag(string itemClsno,string strFlag,string supcust_cls)
        {
            //判断区域下是否存在客户或供应商
            if (_dal.HaveItems(itemClsno, strFlag)) 
            {
                // Only the exact flag "C" gets the customer wording. Any other flag, including
                // null, gets the supplier wording.
                if (strFlag == "C")
                {
                    _alterMessage = "此区域下已存在客户,不能删除！";
                }
                else
                {
                    _alterMessage = "此区域下已存在供应商,不能删除！";
                }

                // Returns 0 with nothing deleted, and the sub-area check and the delete are both
                // skipped.
                return 0;
             
            }
            //判断是否存在下级节点
            if (supcust_cls == "1")
            {
                // This check runs only when supcust_cls is exactly "1". For any other value the
                // delete goes ahead without checking for sub-areas.
                if (_dal.IsHaveSub(itemClsno,strFlag))
                {
                    _alterMessage = "此区域下已存在子区域,不能删除！";
                    return 0;
                }
            }
            // The DAL's count picks the message: above 0 reports success, 0 or less reports
            // failure. The count is returned either way.
            int i = _dal.Delete(itemClsno,strFlag);
            if (i > 0)
            {
                _alterMessage = "区域删除成功！";
            }
            else
            {
                _alterMessage = "区域删除失败！";
            }
            return i;
        }

        public int InsertCls(t_bd_supcust_cls objModel)
        {
            // Trimming applies only to this check; the model goes to Insert untrimmed. "ABC1234"
            // (7 characters) is rejected, while "  12345 " trims to 5 and passes. A null
            // supcust_clsno throws here.
            if (objModel.supcust_clsno.Trim().Length > 6)
            {
                _alterMessage = "区域最大长度不能超过6位!！";
                return 0;
            }
            // Calls this class's own Insert, which forwards to the DAL.
            int i = Insert(objModel);
            if (i > 0)
            {
                _alterMessage = "新增区域成功！";
            }
            else
            {
                _alterMessage = "新增区域失败！";
            }
            return i;
        }

        public int UpdateCls(t_bd_supcust_cls objModel)
        {
            // Same six-character rule as InsertCls, checked before the update is attempted.
            if (objModel.supcust_clsno.Trim().Length > 6)
            {
                _alterMessage = "区域最大长度不能超过6位!！";
                return 0;
            }
            int i = Update(objModel);
            if (i > 0)
            {
                _alterMessage = "修改区域成功！";
            }
            else
            {
                _alterMessage = "修改区域失败！";
            }
            return i;
        }
        public DataTable SelectTable2(string clsNo, string deliveryId, int operType)
        {
            return _dal.SelectTable2(clsNo, deliveryId, operType);
        }

        public int DeleteFlag2(string itemClsno)
        {
            //判断存在客户业务
            if (_dal.HaveCustomerUse(itemClsno))
            {
                _alterMessage = "此区域下已存在客户业务,不能删除！";
                // Unlike DeleteFlag, a return of 1 here means blocked: customer use was found and
                // the message is set. This method never deletes anything.
                return 1;
            }
            // When no customer use is found, it returns 0 and leaves AlterMessage as any earlier
            // call set it.
            return 0;
        }

    }
}
