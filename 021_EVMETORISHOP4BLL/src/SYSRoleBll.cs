/*
 * Business-layer wrapper over SYSRoleDal for roles and their menu rights. Most methods forward to
 * the DAL, while InsertRole adds a length check and a duplicate check and writes its outcome to
 * AlterMessage. The two copy methods run their DAL steps inside one DBHelper transaction, rolled
 * back and rethrown on an exception and committed otherwise. Callers read AlterMessage after
 * InsertRole, or after InsetCopyGrantRight returns false, to get the reason.
 */
using System;
using System.Collections;
using System.Linq;
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 角色BLL
    /// </summary>
    public class SYSRoleBll : ICommBll
    {
        /// <summary>
        /// Written by InsertRole (directly, or through InsetCopyGrantRight) and by the setter. It
        /// keeps its last value until the next write.
        /// </summary>
        private string _alterMessage = "";
        private SYSRoleDal _dal = new SYSRoleDal();

        /// <summary>
        /// 存储过程出来的返回值
        /// </summary>
        public string AlterMessage
        {
            get { return _alterMessage; }
            set { _alterMessage = value; }
        }
         
        /// <summary>
        /// 新增角色
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int InsertRole(t_sys_role objModel)
        {           
            // role_id must not be null, and after trimming it may have at most 4 characters. For
            // example, "A001" passes, while "A0001" is refused with 0.
            if (objModel.role_id.Trim().Length > 4)
            {
                _alterMessage = "角色编码最大长度不能超过4位!";
                return 0;
            }
            // A role already returned by SelectRole is refused as a duplicate; a null table from
            // the DAL counts as not found.
            DataTable dt = SelectRole(objModel.role_id);
            if (dt != null && dt.Rows.Count > 0)
            {
                _alterMessage = "请不要重复添加此角色！";
                return 0;
            }

            // The DAL's insert count is returned unchanged, and AlterMessage reports success only
            // when it is above 0.
            int falg = _dal.Insert(objModel);
            if(falg>0)
            {
                    _alterMessage = "新增角色成功！";
            }           
            else            
             _alterMessage = "新增角色失败！";
         
         return falg;
        }
       /// <summary>
       /// 查询角色名称
       /// </summary>
       /// <param name="roleNo"></param>
       /// <returns></returns>
        public DataTable SelectRole(string roleNo)
        {
            return _dal.SelectRole(roleNo);
        }
        public bool ExistRoleName(string roleName)
        { 
            return _dal.ExistRoleName(roleName);
        }
        /// <summary>
        /// 查询所有角色
        /// </summary>
        /// <returns></returns>
        public DataTable SelectRole()
        {
            // Same DAL call as Select() in the ICommBll region.
            return _dal.Select();
        }

        public DataTable SelectBranch() 
        {
            return _dal.SelectBranch();
        }
        public DataTable SelectRoleByBranch(string branch)
        {
            return _dal.SelectRoleByBranch(branch);
        }

        /// <summary>
        /// 查询角色包含的特权模块
        /// </summary>
        /// <param name="role_id"></param>
        /// <returns></returns>
        public DataTable SelectRoleMouduleByRoleId(string role_id)
        {
            return _dal.SelectRoleMouduleByRoleId(role_id);
         }

        /// <summary>
        /// 查询角色权限
        /// </summary>
        /// <param name="roleId"></param>
        /// <param name="module"></param>
        /// <returns></returns>
        public DataTable GetRightByRoleAndMoudle(string roleId, string module)
        {
            return _dal.GetRightByRoleAndMoudle(roleId, module);
        }

        /// <summary>
        /// 设置权限
        /// </summary>
        /// <param name="rightlist"></param>
        /// <param name="role"></param>
        /// <returns></returns>
        public int SetRight(Hashtable rightlist, string role)
        {
            return _dal.SetRight(rightlist, role);
        }

        /// <summary>
        /// 查询角色权限 操作点
        /// </summary>
        /// <param name="strRoleNo"></param>
        /// <returns></returns>
        public DataTable SelectGrantRightByRoleId(string strRoleNo)
        {
            return _dal.SelectGrantRightByRoleId(strRoleNo);
        }

        /// <summary>
        /// 查询角色权限
        /// </summary>
        /// <param name="strRoleNo"></param>
        /// <returns></returns>
        public DataTable SelectGrantRightByRoleIdUse(string strRoleNo)
        {
            return _dal.SelectGrantRightByRoleIdUse(strRoleNo);
        }

        /// <summary>
        /// 复制角色权限
        /// </summary>
        /// <param name="oldRoleId"></param>
        /// <param name="newRoleId"></param>
        /// <param name="itrans"></param>
        /// <returns></returns>
        public int InsetCopyGrantRight(string oldRoleId, string newRoleId, IDbTransaction itrans)
        {
            return _dal.InsetCopyGrantRight(oldRoleId, newRoleId, itrans);
        }

        /// <summary>
        /// 复制角色权限
        /// </summary>
        /// <param name="role"></param>
        /// <param name="oldRoleId"></param>
        /// <param name="newRoleId"></param>
        /// <returns></returns>
        public bool InsetCopyGrantRight(t_sys_role role,string oldRoleId, string newRoleId)
        {
            System.Data.IDbTransaction iTrans = null;
            iTrans = DBHelper.BeginSQLTrans();
            try
            {
                // A result of 0 or less from InsertRole (id too long, duplicate, or failed insert)
                // rolls back and returns false, with AlterMessage holding the reason.
                if (InsertRole(role) <= 0)
                {
                    iTrans.Rollback();
                    return false;
                }
                // The copy count is ignored; only an exception prevents the commit.
                InsetCopyGrantRight(oldRoleId, newRoleId, iTrans);
            }
            catch (Exception ex)
            {
                iTrans.Rollback();
                throw ex;
            }
            iTrans.Commit();
            return true;
        }


        /// <summary>
        /// 清除角色原有权限并重新复制新角色的权限
        /// </summary>
        /// <param name="oldRoleId"></param>
        /// <param name="newRoleId"></param>
        /// <returns></returns>
        public bool CopyGrantRight(string oldRoleId, string newRoleId)
        {
            System.Data.IDbTransaction iTrans = null;
            iTrans = DBHelper.BeginSQLTrans();
            try
            {
                // The delete runs before the copy inside the same transaction, so an exception in
                // either step rolls back both.
                DelectRightByRoleId(newRoleId,iTrans);
                InsetCopyGrantRight(oldRoleId, newRoleId,iTrans);
            }
            catch (Exception ex)
            {
                iTrans.Rollback();
                throw ex;
            }

            iTrans.Commit();
            return true;
        }

        /// <summary>
        /// 参考员工权限所属门店范围
        /// </summary>
        /// <returns></returns>
        public DataTable SelectRole1(string strRoleNo, string branch) 
        {
            return _dal.SelectRole1(strRoleNo, branch);            
        }
        public string SelectBranchByRoleId(string RoleId)
        {
            return _dal.SelectBranchByRoleId(RoleId);
        }
        /// <summary>
        /// 根据ROLEID删除菜单权限
        /// </summary>
        /// <param name="roleId"></param>
        /// <returns></returns>
        public int DelectRightByRoleId(string roleId)
        {
             // Both single-argument deletes, DelectRightByRoleId and DelectRightByRole, call the
             // DAL's DelectRightByRoleId. The transactional overload below calls the DAL's
             // DelectRightByRole.
             return _dal.DelectRightByRoleId(roleId);
        }       

        /// <summary>
        /// 根据ROLEID删除菜单权限
        /// </summary>
        /// <param name="roleId"></param>
        /// <returns></returns>
        public int DelectRightByRoleId(string roleId, System.Data.IDbTransaction iTrans)
        {
            return _dal.DelectRightByRole(roleId, iTrans);
        }
        /// <summary>
        /// 删除菜单权限
        /// </summary>
        /// <param name="roleId"></param>
        /// <returns></returns>
        public int DelectRightByRole(string roleId)
        {
            return _dal.DelectRightByRoleId(roleId);
        }
        
        /// <summary>
        /// 判断角色是否被使用
        /// </summary>
        /// <param name="roleId">角色编号</param>
        /// <returns></returns>
        public bool ExistsRoleByRoleId(string roleId)
        {
            // Returns true when the DAL returns any row. The DAL table must not be null, since its
            // row count is read.
            DataTable dt = _dal.ExistsRoleByRoleId(roleId);
            if (dt.Rows.Count > 0)
                return true;
            else
                return false;
        }
        
        /// <summary>
        /// 根据ROLEID删除角色
        /// </summary>
        /// <param name="roleId"></param>
        /// <returns></returns>
        public int DelectRoleByRoleId(string roleId)
        {
            return _dal.DelectRoleByRoleId(roleId);
        } 

        

        

        /// <summary>
        /// 参考员工权限所属门店范围
        /// </summary>
        /// <returns></returns>
        public DataTable SelectBranchByRoleId1(string RoleId)
        {
            return _dal.SelectBranchByRoleId1(RoleId);
        }

        //新增CRM操作员的权限
        public string AddCrm(string role_id, string oper_id, string supcust_no)
        {
            return _dal.AddCrm(role_id,oper_id,supcust_no);
        }
        //查询供应商信息
        public DataTable GetSupcust_info()
        {
            return _dal.GetSupcust_info();
        }

        //获取供应商编号
        public DataTable GetSCRM()
        {
            return _dal.GetSCRM();
        }

        #region ICommBll 成员
        /// <summary>
        /// Insert here goes straight to the DAL, without InsertRole's length and duplicate checks,
        /// and leaves AlterMessage unchanged.
        /// </summary>
        public bool Exists(string role_id)
        {
            return _dal.Exists(role_id);
        }

        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        public int Delete(string role_id)
        {
            return _dal.Delete(role_id);
        }

        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        public DataTable Select()
        {
            return _dal.Select();
        }
        #endregion
    }

}
