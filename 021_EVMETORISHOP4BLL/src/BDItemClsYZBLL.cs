/*
 * Business-layer wrapper for item category records. Each public method passes its arguments
 * unchanged to one BDItemClsYZDAL instance and returns that call's result, with no validation,
 * caching or transaction handling of its own.
 */
using System.Data;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// YZ_t_bd_item_cls
    /// </summary>
    public class BDItemClsYZBll
    {
        /// <summary>
        /// Created once per instance and shared by every method, so all calls through one wrapper
        /// use the same data-access object. The wrapper keeps no other state.
        /// </summary>
        private readonly BDItemClsYZDAL dal=new BDItemClsYZDAL();
        public BDItemClsYZBll()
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
		public bool Add(t_bd_item_cls_yz model)
		{
            return dal.Add(model);
		}
        		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(t_bd_item_cls_yz model)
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

		#endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 根据父节点获取分类
        /// </summary>
        /// <param name="strClsParentNo"></param>
        /// <returns></returns>
        public DataTable SelectByParentNo(string strClsParentNo)
        {
            return dal.SelectByParentNo(strClsParentNo);
        }
        #endregion  ExtensionMethod
    }
}
