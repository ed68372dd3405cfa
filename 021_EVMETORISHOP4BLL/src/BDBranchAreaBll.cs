/*
 * Business-layer wrapper over BDBranchAreaDal for branch areas, their parent-child classes and the
 * branches bound to them. Most methods forward their arguments and return the DAL's table or
 * PagingBase. GetBranchArea, GetBranchAreaNo and IsHaveSubCls instead turn a returned DataTable
 * into a boolean by whether it has any rows. Exists and Delete key an area record by branch_clsno
 * together with branch_flag.
 */
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using System;
using System.Data;

namespace EVMETOR.ISHOP4.BLL
{
    public class BDBranchAreaBll : ICommBll
    {
        /// <summary>
        /// Shared DAL object; the class holds no other state.
        /// </summary>
        BDBranchAreaDal _dal = new BDBranchAreaDal();
        #region ICommBll 成员

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string branch_clsno, string branch_flag)
        {
            // Both branch_clsno and branch_flag are required; Delete(string, string) takes the
            // same pair.
            return _dal.Exists(branch_clsno, branch_flag);
        }

        /// <summary>
        /// 检查类别名称是否已经存在！
        /// </summary>
        public bool ExistsBranchClsName(string branch_clsName, string branch_clsNo)
        {
            // Arguments go to the DAL in the same order, name first and number second.
            return _dal.ExistsBranchClsName( branch_clsName,branch_clsNo);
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
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string branch_clsno, string branch_flag)
        {
            return _dal.Delete(branch_clsno, branch_flag);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        /// <summary>
        /// 查询前3000个记录信息
        /// </summary>
        /// <returns></returns>
        public DataTable Select()
        {
            return _dal.Select();
        }

        #endregion

        public DataTable GetBranchClsInfo(string branch_clsno)
        {
            return _dal.GetBranchClsInfo(branch_clsno);
        }

        public PagingBase GetBranchByID(string clsNo, string clsNoParent, PagingBase pageModel) 
        {
            // clsNo and clsNoParent go to the DAL together with the paging object;
            // GetBranchByControl has the same signature but runs a different DAL query.
            return _dal.GetBranchByID(clsNo, clsNoParent, pageModel);
        }

        public PagingBase GetBranchByControl(string clsNo, string clsNoParent, PagingBase pageModel)
        {
            return _dal.GetBranchByControl(clsNo,clsNoParent, pageModel);
        }
        
		public DataTable SelectByParentNo(string strClsParentNo)
        {
            // Returns the DAL's table for the parent number unchanged.
            return this._dal.SelectByParentNo(strClsParentNo);
        }
		
		/// <summary>
        /// 根据绑定了区域分店查询
        /// </summary>
        /// <param name="clsNoParent"></param>
        /// <returns></returns>
        public DataTable GetBranchAreaAll(string clsNoParent)
        {
            return this._dal.GetBranchAreaAll(clsNoParent);
        }
		
        /// <summary>
        /// 根据绑定了区域分店查询
        /// </summary>
        /// <param name="areaNo"></param>
        /// <returns></returns>
        public DataTable GetBranchByareaNo(string areaNo)
        {
            return this._dal.GetBranchByareaNo(areaNo);
        }

		public bool GetBranchArea(string areaNo)
        {
            DataTable dtRet = this._dal.GetBranchArea(areaNo);
            // Any non-empty result, for example two rows, gives true; an empty table gives false.
            if (dtRet.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        public bool GetBranchAreaNo(string areaNo ,string branchNo)
        {
            DataTable dtRet = this._dal.GetBranchAreaNo(areaNo, branchNo);
            // Same row-count test as GetBranchArea, but on the area and branch pair.
            if (dtRet.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 根据分店区域编码查询分店信息
        /// </summary>
        /// <param name="clsNo"></param>
        /// <returns></returns>
        public DataTable GetBranch(string clsNo)
        {
            return this._dal.GetBranch(clsNo);
        }

        /// <summary>
        /// 分店区域下是否存在分店
        /// </summary>
        /// <param name="clsNo"></param>
        /// <returns></returns>
        public bool IsHaveSubCls(string clsNo)
        {
            // Same test written the other way round: zero rows return false and any row returns
            // true.
            DataTable dt = this._dal.IsHaveSubCls(clsNo);
            if (dt.Rows.Count <= 0)
            {
                return false;
            }
            return true;
        }



        /// <summary>
        /// 查询对应的分店号
        /// </summary>
        /// <param name="branch_no"></param>
        /// <returns></returns>
        public string GetBranchInfo(string branch_no)
        {
            // Returns the DAL's string for branch_no unchanged.
            return this._dal.GetBranchInfo(branch_no);
        }
    }
}
