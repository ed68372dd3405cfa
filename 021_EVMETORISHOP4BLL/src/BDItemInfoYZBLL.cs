/*
 * Business-layer wrapper for item records, built the same way as the category wrapper: every
 * method passes its arguments straight to the single BDItemInfoYZDAL field and returns the result
 * untouched. Besides add, update, delete and existence checks, it offers paged listing, lookups by
 * one number or a list of numbers, shelf status changes, writing num_iid values, and price and
 * description updates. No method checks its input, so empty strings, null lists or a null model
 * reach the data layer as given.
 */
using System.Data;
using System.Collections.Generic;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// YZ_t_bd_item_info
    /// </summary>
    public class BDItemInfoYZBll
    {
        /// <summary>
        /// The one data-access object used by every member; the empty constructor does nothing
        /// else.
        /// </summary>
        private readonly BDItemInfoYZDAL dal=new BDItemInfoYZDAL();
        public BDItemInfoYZBll()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string item_no)
		{
            return dal.Exists(item_no);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(t_bd_item_info_yz model)
		{
            return dal.Add(model);
		}
        		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(t_bd_item_info_yz model)
		{
            return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string item_no)
		{			
			return dal.Delete(item_no);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string item_nolist )
		{
			return dal.DeleteList(item_nolist );
		}

		#endregion  BasicMethod
        #region  ExtensionMethod

        public int GetRecordCount(string strWhere)
        {
            // strWhere is passed through as-is; nothing here inspects or alters the filter text,
            // so the caller decides its content.
            return dal.GetRecordCount(strWhere);
        }
        /// <summary>
        /// 获取商品信息列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public PagingBase GetItemByID(string itemno, string itemcls, string strQurey, PagingBase pageModel)
        {
            // Passes the two filters, the query text and the page settings to the data layer in
            // the order itemno, itemcls, strQurey, pageModel, and returns its PagingBase
            // unchanged.
            return dal.GetItemByID(itemno, itemcls,strQurey,pageModel);
        }
        /// <summary>
        /// 获取基本商品信息
        /// </summary>
        /// <param name="itemNo"></param>
        /// <returns></returns>
        public DataTable GetItemFromBaseByID(List<string> strNoList)
        {
            // List overload that returns a DataTable; the single-number overload further down
            // returns one DataRow instead.
            return dal.GetItemFromBaseByID(strNoList);
        }
        /// <summary>
        /// 判断商品与分类是否有从属关系
        /// </summary>
        /// <param name="item_no"></param>
        /// <param name="item_clsno"></param>
        /// <returns></returns>
        public bool Exists(string item_no, string item_clsno)
        {
            // Two-key overload, separate from the single-key Exists above: item_no and item_clsno
            // are passed to the data layer together.
            return dal.Exists(item_no,item_clsno);
        }
        /// <summary>
        /// 判断是有商品否已经具备数据
        /// </summary>
        /// <param name="item_no"></param>
        /// <returns></returns>
        public bool BussExists(string item_no)
        {
            return dal.BussExists(item_no);
        }
        /// <summary>
        /// 获取基本商品信息
        /// </summary>
        /// <param name="itemNo"></param>
        /// <returns></returns>
        public DataRow GetItemFromBaseByID(string itemNo)
        {
            return dal.GetItemFromBaseByID(itemNo);
        }


        /// <summary>
        /// The list and single-string forms of GetYZItemByID both return a DataTable, unlike
        /// GetItemFromBaseByID, whose single-number form returns a DataRow.
        /// </summary>
        public DataTable GetYZItemByID(List<string> strNoList)
        {
            return dal.GetYZItemByID(strNoList);
        }
        public DataTable GetYZItemByID(string strNo)
        {
            return dal.GetYZItemByID(strNo);
        }
        /// <summary>
        /// 上下架
        /// </summary>
        public bool UpdateItemStatus(string item_no, int type)
        {
            // type is passed through as an int with no range check; the data layer decides what
            // each value means.
            return dal.UpdateItemStatus(item_no, type);
        }
        
        /// <summary>
        /// UploadIID and UploadIID1 take the same two arguments but call different data-layer
        /// methods, so they are not interchangeable.
        /// </summary>
        public bool UploadIID(string item_no, string num_iid)
        {
            return dal.UploadIID(item_no, num_iid);
        }
        public bool UploadIID1(string item_no, string num_iid)
        {
            return dal.UploadIID1(item_no, num_iid);
        }
        /// <summary>
        /// 更新价格
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool NewUpdatePrice(t_bd_item_info_yz model)
        {
            return dal.NewUpdatePrice(model);
        }
        /// <summary>
        /// 更新描述
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateDesc(t_bd_item_info_yz model)
        {
            return dal.UpdateDesc(model);

        }
        #endregion  ExtensionMethod
    }
}
