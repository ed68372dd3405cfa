/*
 * Business-layer class for item categories, laid out like the branch class: each method passes its
 * call to one DAL object of the same name, and DataTableToList builds a model list from a table
 * one row at a time.
 */
using System.Data;
using System.Collections.Generic;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// YZ_t_bd_item_cls
    /// </summary>
    public class t_bd_item_cls_weixin
    {
        /// <summary>
        /// Namespace-qualified because the DAL class has the same simple name as this class.
        /// </summary>
        private readonly EVMETOR.ISHOP4.DAL.t_bd_item_cls_weixin dal=new EVMETOR.ISHOP4.DAL.t_bd_item_cls_weixin();
        public t_bd_item_cls_weixin()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string item_clsno)
		{
            return dal.Exists(item_clsno);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public bool Add(EVMETOR.ISHOP4.MODEL.t_bd_item_cls_weixin model)
		{
            return dal.Add(model);
		}
        		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(EVMETOR.ISHOP4.MODEL.t_bd_item_cls_weixin model)
		{
            return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string item_clsno)
		{			
			return dal.Delete(item_clsno);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string item_clsnolist )
		{
			return dal.DeleteList(item_clsnolist );
		}
        
        /// <summary>
		/// 把数据集转型成列表
		/// </summary>
        public List<EVMETOR.ISHOP4.MODEL.t_bd_item_cls_weixin> DataTableToList(DataTable dt)
		{
            List<EVMETOR.ISHOP4.MODEL.t_bd_item_cls_weixin> modelList = new List<EVMETOR.ISHOP4.MODEL.t_bd_item_cls_weixin>();
			// An empty table returns an empty list, and rows that DataRowToModel maps to null are
			// left out.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
                EVMETOR.ISHOP4.MODEL.t_bd_item_cls_weixin model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = dal.DataRowToModel(dt.Rows[n]);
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

        public DataTable SelectByParentNo()
        {
            // Takes no arguments, unlike SelectByParentNo in BDItemClsYZBll, which takes a parent
            // number; which rows come back is decided in the data layer.
            return dal.SelectByParentNo();
        }

        /// <summary>
        /// 如果该分类存在,返回True,否则返回false
        /// </summary>
        /// <param name="item_clsno"></param>
        /// <returns></returns>
        public bool IsExistsItem(string item_clsno)
        {
            // Sits beside Exists, which takes the same item_clsno; the two call different
            // data-layer methods and are not interchangeable.
            return dal.IsExistsItem(item_clsno);
        }
        #endregion  ExtensionMethod
    }
}
