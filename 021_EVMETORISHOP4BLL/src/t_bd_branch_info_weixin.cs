/*
 * Business-layer class for branch records that mirrors its data-access class of the same name;
 * fully qualified names keep the BLL, DAL and MODEL types apart. Most methods pass their arguments
 * unchanged to the single dal field. DataTableToList is the only method with logic of its own: it
 * turns each row into a model through dal.DataRowToModel.
 */
using System.Data;
using System.Collections.Generic;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// YZ_t_bd_branch_info
    /// </summary>
    public class t_bd_branch_info_weixin
    {
        /// <summary>
        /// The DAL type has this class's name, so it must be written with its namespace; the short
        /// name here would refer to this class itself.
        /// </summary>
        private readonly EVMETOR.ISHOP4.DAL.t_bd_branch_info_weixin dal=new EVMETOR.ISHOP4.DAL.t_bd_branch_info_weixin();
        public t_bd_branch_info_weixin()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string branch_no)
		{
            return dal.Exists(branch_no);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public bool Add(EVMETOR.ISHOP4.MODEL.t_bd_branch_info_weixin model)
		{
            return dal.Add(model);
		}
        		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(EVMETOR.ISHOP4.MODEL.t_bd_branch_info_weixin model)
		{
            return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string branch_no)
		{			
			return dal.Delete(branch_no);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string branch_nolist )
		{
			return dal.DeleteList(branch_nolist );
		}
        
        /// <summary>
		/// 把数据集转型成列表
		/// </summary>
        public List<EVMETOR.ISHOP4.MODEL.t_bd_branch_info_weixin> DataTableToList(DataTable dt)
		{
            List<EVMETOR.ISHOP4.MODEL.t_bd_branch_info_weixin> modelList = new List<EVMETOR.ISHOP4.MODEL.t_bd_branch_info_weixin>();
			// The row count is read once; an empty table skips the loop and returns an empty list,
			// never null.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
                EVMETOR.ISHOP4.MODEL.t_bd_branch_info_weixin model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = dal.DataRowToModel(dt.Rows[n]);
					// Rows for which DataRowToModel returns null are dropped, so the list can be
					// shorter than the table.
					if (model != null)
					{
						modelList.Add(model);
					}
				}
			}
			return modelList;
		}
        #endregion  BasicMethod
        #region  ExtensionMethod

        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        /// <summary>
        /// 获取门店信息列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public PagingBase GetBranchByID(string branchNo, string strQurey, PagingBase pageModel)
        {
            return dal.GetBranchByID(branchNo, strQurey,pageModel);
        }
        /// <summary>
        /// 获取基本门店信息
        /// </summary>
        /// <param name="itemNo"></param>
        /// <returns></returns>
        public DataTable GetBranchByID1(string branchNo)
        {
            return dal.GetBranchByID1(branchNo);
        }
        #endregion  ExtensionMethod
    }
}
