/*
 * Thin business layer over SSTVipMessageDal for rows keyed by a decimal flow_id. Every ICommBll
 * member forwards to the DAL and returns its result without checks or transactions.
 */
using System.Data;

using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.BLL;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.Common;


namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// ClassName:SSTVipMessage
    /// </summary>
    public class SSTVipMessageBll:ICommBll
	{
        /// <summary>
        /// Each BLL instance holds its own DAL object, which every method below uses.
        /// </summary>
        private SSTVipMessageDal _dal = new SSTVipMessageDal();

        #region 基本方法

        /// <summary>
        /// flow_id is a decimal key here and is passed to the DAL as is for both Exists and Delete.
        /// </summary>
        public bool Exists(decimal flow_id)
        {
            return _dal.Exists(flow_id);
        }
        public bool Exists(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(EVMETOR.Common.ICommModel objModel)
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
        public int Delete(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        public DataTable Select()
        {
            return _dal.Select();
        }
        #endregion

        
        

	}
}
