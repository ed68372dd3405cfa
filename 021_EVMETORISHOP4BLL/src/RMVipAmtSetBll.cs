/*
 * Passes VIP amount-setting records, keyed by an integer flow_id, to one RMVipAmtSetDal through
 * the ICommBll members and returns each DAL result unchanged, adding no logic of its own.
 */
using System.Linq;
using System.Data;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.Common;
namespace EVMETOR.ISHOP4.BLL
{
		///<summary>
		///RMVIPAMTSET Bll
		///</summary>
	public class RMVipAmtSetBll : ICommBll
	{
        /// <summary>
        /// This one DAL instance backs every member; Insert and Update return its integer result,
        /// and Exists returns its bool.
        /// </summary>
        RMVipAmtSetDal _dal = new RMVipAmtSetDal();

        #region ICommBll 成员
        #region 默认添加修改删除等common方法
        public bool Exists(int flow_id)
        {
            return _dal.Exists(flow_id);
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
        /// Deletes by flow_id and returns the DAL's affected-row count.
        /// </summary>
        public int Delete(int flow_id)
        {
            return _dal.Delete(flow_id);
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
        #endregion
	}
}
