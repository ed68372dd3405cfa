/*
 * Business-layer class for order records keyed by an integer flow_id. Each method passes its call
 * to a DAL object of the same name and returns the result unchanged. Add returns an int rather
 * than the bool the other wrappers here return. Listing takes paging settings plus a string
 * dictionary of conditions, and DataTableToList converts rows to models, skipping nulls.
 */
using System.Data;
using System.Collections.Generic;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// YZ_t_order_bill
    /// </summary>
    public class t_order_bill_weixin
    {
        /// <summary>
        /// Qualified with its namespace, since the DAL class shares this class's name.
        /// </summary>
        private readonly EVMETOR.ISHOP4.DAL.t_order_bill_weixin dal=new EVMETOR.ISHOP4.DAL.t_order_bill_weixin();
        public t_order_bill_weixin()
		{}
		#region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
		{
		// Returns whatever int the data layer reports as the maximum id; nothing here reserves
		// that value between calls.
		return dal.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
        public bool Exists(int flow_id)
		{
            return dal.Exists(flow_id);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(EVMETOR.ISHOP4.MODEL.t_order_bill_weixin model)
		{
            // The data layer's int result is returned directly, so its meaning comes from the DAL
            // Add.
            return dal.Add(model);
		}
        		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(EVMETOR.ISHOP4.MODEL.t_order_bill_weixin model)
		{
            return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int flow_id)
		{			
			return dal.Delete(flow_id);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string flow_idlist )
		{
			// flow_idlist is one string, not a list of ints, and its format is passed through
			// untouched.
			return dal.DeleteList(flow_idlist );
		}
        
        /// <summary>
		/// 把数据集转型成列表
		/// </summary>
        public List<EVMETOR.ISHOP4.MODEL.t_order_bill_weixin> DataTableToList(DataTable dt)
		{
            List<EVMETOR.ISHOP4.MODEL.t_order_bill_weixin> modelList = new List<EVMETOR.ISHOP4.MODEL.t_order_bill_weixin>();
			// An empty table gives an empty list, and null models from DataRowToModel are dropped.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
                EVMETOR.ISHOP4.MODEL.t_order_bill_weixin model;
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
        /// <summary>
        /// 获取订单信息列表
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public PagingBase GetOrderList(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            return dal.GetOrderList(pageModel, conditions);
        }
        /// <summary>
        /// 获取订单信息列表
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public PagingBase GetOrderListSumarry(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            // Takes the same arguments as GetOrderList but passes them to a separate summary
            // method in the data layer.
            return dal.GetOrderListSumarry(pageModel, conditions);
        }
        /// <summary>
        /// 订单确认发货
        /// </summary>
        /// <param name="getinfo"></param>
        /// <returns></returns>
        public bool UpdateStatus(EVMETOR.ISHOP4.MODEL.t_order_bill_weixin model)
        {
            return dal.UpdateStatus(model);

        }
        /// <summary>
        /// 确认订单状态
        /// </summary>
        /// <param name="getinfo"></param>
        /// <returns></returns>
        public bool ValidStatus(string sheet_no)
        {
            // Takes a sheet_no string, while the basic methods key orders by the int flow_id.
            return dal.ValidStatus(sheet_no);
        }
        /// <summary>
        /// GetSingleOrder and GetOrderDetail both take sheetNo and return DataTables from separate
        /// data-layer calls.
        /// </summary>
        public DataTable GetSingleOrder(string sheetNo)
        {
            return dal.GetSingleOrder(sheetNo);
        }

        public DataTable GetOrderDetail(string sheetNo)
        {
            return dal.GetOrderDetail(sheetNo);
        }
        #endregion  ExtensionMethod
    }
}
