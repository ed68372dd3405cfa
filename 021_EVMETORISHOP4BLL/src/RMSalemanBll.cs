/*
 * Manages sales staff records by passing each call to one RMSalemanDal and returning its result
 * unchanged. Besides the ICommBll members keyed by branch number and staff id, it offers a paged
 * search, lookups by id or by branch and id, and a partial insert. It also has a delete by id
 * alone and two separate usage checks, HadSold and HadSold2, each backed by its own DAL query.
 */
using EVMETOR.ISHOP4.DAL;
using System.Data;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.Common;
namespace EVMETOR.ISHOP4.BLL
{
	/// <summary>
	/// RMSALEMAN Bll
	/// </summary>
	public class RMSalemanBll : ICommBll
	{
		/// <summary>
		/// Every method uses this one DAL instance, and none adds its own validation, so any checks
		/// on keys happen in the DAL.
		/// </summary>
		RMSalemanDal _dal = new RMSalemanDal();

        #region ICommBll 成员
        #region 默认添加修改删除等common方法
        /// <summary>
        /// 营运业务人员数据检测方法
        /// </summary>
        /// <returns>存在返回true,否返回false</returns>
		public bool Exists(string branch_no,string sale_id)
		{
			return _dal.Exists(branch_no, sale_id);
		}
		public bool Exists(ICommModel objModel)
		{
			return _dal.Exists(objModel);
		}

        /// <summary>
        /// 营运业务人员数据新增方法
        /// </summary>
        /// <returns>成功返回1,否返回0</returns>
		public int Insert(ICommModel objModel)
		{
			return _dal.Insert(objModel);
		}

        /// <summary>
        /// 营运业务人员数据更新,不存在则自动新增
        /// </summary>
        /// <returns>成功返回1,否返回0</returns>
		public int Update(ICommModel objModel)
		{
			return _dal.Update(objModel);
		}

        /// <summary>
        /// Deletes by branch and staff id and returns the affected-row count; Delete(string) below
        /// uses only the staff id and returns a bool.
        /// </summary>
        public int Delete(string branch_no, string sale_id)
        {
            return _dal.Delete(branch_no, sale_id);
        }
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        public DataTable Select()
        {
            return _dal.Select();
        }
        /// <summary>
        /// This overload of Select filters by a single staff id.
        /// </summary>
        public DataTable Select(string sale_id)
        {
            return _dal.Select(sale_id);
        }
        #endregion
        #endregion

        /// <summary>
        /// NewUpdate takes the same interface model as Update but calls a separate DAL method.
        /// </summary>
        public int NewUpdate(ICommModel modelInterface)
        {
            return _dal.NewUpdate(modelInterface);
        }

        /// <summary>
        /// 获取某个营运机构下面的所有业务人员
        /// </summary>
        public PagingBase SelectAll(PagingBase pageModel, string strKeyword, string branchNO, string tradeType, string loginBranchNo, bool isAreaOper, string areaNo)
        {
            // All seven arguments go to the DAL unchanged; paging state travels in pageModel, and
            // the DAL's PagingBase is returned.
            return _dal.SelectAll(pageModel, strKeyword, branchNO, tradeType, loginBranchNo, isAreaOper, areaNo);
        }


        /// <summary>
        /// 得到单个业务人员的信息
        /// </summary>
        /// <param name="strSaleId">营业员ID</param>
        public DataTable SelectById(string strSaleId)
        {
            return _dal.SelectById(strSaleId);
        }


        /// <summary>
        /// 增加业务人员
        /// </summary>
        /// <param name="model">业务人员信息</param>
        public int InsertPart(EVMETOR.ISHOP4.MODEL.t_rm_saleman model)
        {
            return _dal.InsertPart(model);
        }

        /// <summary>
        /// 营业员是否已经销售过
        /// </summary>
        public bool HadSold(string strSaleId)
        {
            return _dal.HadSold(strSaleId);
        }

        /// <summary>
        /// 删除营业员
        /// </summary>
        public bool Delete(string strSaleId)
        {
            return _dal.Delete(strSaleId);
        }

        /// <summary>
        /// 获得某个营运机构下的某个营业员
        /// </summary>
        public DataTable SelectByBranchId(string strBranchNo, string strSaleId)
        {
            return _dal.SelectByBranchId(strBranchNo, strSaleId);
        }

        /// <summary>
        /// 营业员是否已经被引用
        /// </summary>
        public bool HadSold2(string strSaleId)
        {
            return _dal.HadSold2(strSaleId);
        }
    }
}
