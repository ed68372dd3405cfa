/*
 * Delivery staff records are handled here, and every call is forwarded to a single
 * RMDeliveryStaffListDal instance with no checks added. In the ICommBll members a record is keyed
 * by branch number plus sale id. Several of the later helpers take the sale id alone.
 */
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;

namespace EVMETOR.ISHOP4.BLL
{
	public class RMDeliveryStaffListBll: ICommBll
	{
		/// <summary>
		/// This is the only state: one DAL instance created with each BLL instance.
		/// </summary>
		private RMDeliveryStaffListDal _dal = new RMDeliveryStaffListDal();
        public RMDeliveryStaffListBll()
        {
        }
		
		#region ICommBll 成员

		public bool Exists(string branch_no, string sale_id)
		{
			return _dal.Exists( branch_no, sale_id);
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

		/// <summary>
		/// This overload needs both keys and returns the DAL's affected-row count.
		/// </summary>
		public int Delete(string branch_no,string sale_id)
		{
			return _dal.Delete(branch_no,sale_id);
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
        /// <summary>
        /// 修改时使用
        /// </summary>
        public int NewUpdate(ICommModel modelInterface)
        {
            return _dal.NewUpdate(modelInterface);
        }
        /// <summary>
        /// 查询所有的设置
        /// </summary>
        public PagingBase SelectAll(PagingBase pageModel, string strKeyword, string branchNO)
        {
            // The paging object, keyword and branch are passed through unchanged, and the DAL's
            // PagingBase is returned.
            return _dal.SelectAll(pageModel,strKeyword,branchNO);
        }
        public DataTable SelectById(string strSaleId)
        {
            return _dal.SelectById(strSaleId);
        }

        public int InsertPart(t_rm_delivery_staff model)
        {
            return _dal.InsertPart(model);
        }

        /// <summary>
        /// The sale id alone is used, and the DAL's answer is returned as is.
        /// </summary>
        public bool HadSold(string strSaleId)
        {
            return _dal.HadSold(strSaleId);
        }
        /// <summary>
        /// This overload deletes by sale id alone and returns a bool, unlike the two-key overload
        /// above, which returns a count.
        /// </summary>
        public bool Delete(string strSaleId)
        {
            return _dal.Delete(strSaleId);
        }
        public DataTable SelectByBranchId(string strBranchNo, string strSaleId)
        {
            return _dal.SelectByBranchId(strBranchNo, strSaleId);
        }
	}
}
