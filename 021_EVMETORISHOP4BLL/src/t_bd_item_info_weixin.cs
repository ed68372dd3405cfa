/*
 * Business-layer class for item records that passes each call to a DAL object of the same name and
 * returns its result unchanged. Besides basic create, update and delete, it covers paged search by
 * number, class and query text, lookups by one number or a list, description and status updates,
 * picture paths and a shop id read. DataTableToList is the one method that loops: it converts
 * table rows to models and skips nulls.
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
    public class t_bd_item_info_weixin
    {
        /// <summary>
        /// Qualified with the DAL namespace, since the simple name would resolve to this class.
        /// </summary>
        private readonly EVMETOR.ISHOP4.DAL.t_bd_item_info_weixin dal=new EVMETOR.ISHOP4.DAL.t_bd_item_info_weixin();
        public t_bd_item_info_weixin()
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
        public bool Add(EVMETOR.ISHOP4.MODEL.t_bd_item_info_weixin model)
		{
            return dal.Add(model);
		}
        		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(EVMETOR.ISHOP4.MODEL.t_bd_item_info_weixin model)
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
        
        /// <summary>
		/// 把数据集转型成列表
		/// </summary>
        public List<EVMETOR.ISHOP4.MODEL.t_bd_item_info_weixin> DataTableToList(DataTable dt)
		{
            List<EVMETOR.ISHOP4.MODEL.t_bd_item_info_weixin> modelList = new List<EVMETOR.ISHOP4.MODEL.t_bd_item_info_weixin>();
			// An empty table gives an empty list rather than null.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
                EVMETOR.ISHOP4.MODEL.t_bd_item_info_weixin model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = dal.DataRowToModel(dt.Rows[n]);
					// Null results from DataRowToModel are skipped, so the list can be shorter
					// than the row count.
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
        /// 获取商品信息列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public PagingBase GetItemByID(string itemno, string itemcls, string strQurey, PagingBase pageModel)
        {
            // Arguments go through in the order itemno, itemcls, strQurey, pageModel, and the
            // PagingBase from the data layer is returned as-is.
            return dal.GetItemByID(itemno, itemcls,strQurey,pageModel);
        }
        /// <summary>
        /// 获取基本商品信息
        /// </summary>
        /// <param name="itemNo"></param>
        /// <returns></returns>
        public DataTable GetItemFromBaseByID(List<string> strNoList)
        {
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
            // Two-key overload of Exists; the one-key version above checks item_no alone.
            return dal.Exists(item_no,item_clsno);
        }

        public bool NewUpdate(EVMETOR.ISHOP4.MODEL.t_bd_item_info_weixin model)
        {
            // NewUpdate and Update both take the whole model but call different data-layer
            // methods.
            return dal.NewUpdate(model);
        }
        /// <summary>
        /// 获取基本商品信息
        /// </summary>
        /// <param name="itemNo"></param>
        /// <returns></returns>
        public DataRow GetItemFromBaseByID(string itemNo)
        {
            // The single-number overload returns a DataRow, while the list overload above returns
            // a DataTable.
            return dal.GetItemFromBaseByID(itemNo);
        }
        /// <summary>
        /// 更新描述
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateDesc(EVMETOR.ISHOP4.MODEL.t_bd_item_info_weixin model)
        {
            return dal.UpdateDesc(model);

        }
        /// <summary>
        /// 获取基本商品信息
        /// </summary>
        /// <param name="itemNo"></param>
        /// <returns></returns>
        public DataTable GetWItemByID(List<string> strNoList)
        {
            return dal.GetWItemByID(strNoList);
        }
        /// <summary>
        /// 查询ID
        /// </summary>
        /// <returns></returns>
        public string GetShopId()
        {
            // Takes no input and returns, as a string, whatever the data layer reads.
            return dal.GetShopId();
        }
        /// <summary>
        /// 上下架
        /// </summary>
        /// <param name="getinfo"></param>
        /// <returns></returns>
        public bool UpdateItemStatus(string item_no, int type)
        {
            // type is an int passed through unchecked; the data layer gives it its meaning.
            return dal.UpdateItemStatus(item_no, type);
        }
        /// <summary>
        /// 商品图片上传
        /// </summary>
        /// <param name="getinfo"></param>
        /// <returns></returns>
        public bool UploadPic(string item_no, string bigpic, string smallpic)
        {
            // bigpic and smallpic are passed as two separate strings, in that order, after
            // item_no.
            return dal.UploadPic(item_no, bigpic, smallpic);
        }
        #endregion  ExtensionMethod
    }
}
