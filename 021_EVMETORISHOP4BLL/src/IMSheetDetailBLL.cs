/*
 * Business layer for sheet detail records keyed by a decimal flow_id. Every member delegates
 * directly to IMSheetDetailDal, so counts, flags and tables are whatever the DAL returns. This
 * class adds no validation or transactions.
 */
using System.Linq;
using System.Data;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.Common;


namespace EVMETOR.ISHOP4.BLL
{
    public class IMSheetDetailBll : ICommBll 
	{
        /// <summary>
        /// One DAL per BLL instance, created once and used by all members.
        /// </summary>
        IMSheetDetailDal _dal = new IMSheetDetailDal();
		public IMSheetDetailBll()
		{
		}
		/// <summary>
        /// 是否已存在该记录
        /// </summary>
        public bool Exists(decimal flow_id)
        {
            return _dal.Exists(flow_id);
        }

        ///<summary>
        /// 是否已存在该记录
        ///<summary>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(decimal flow_id)
        {
            return _dal.Delete(flow_id);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        /// <summary>
        /// The result is exactly the DAL's unfiltered select, passed back as a DataTable.
        /// </summary>
        public DataTable Select()
        {
            return _dal.Select();
        }
	}
}
