/*
 * Business-layer class for member health-check person records, forwarding each call unchanged to
 * one RMVipHealthInfoDal, with card_id as the key in the key-based Exists and Delete.
 */
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;


namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 会员体检者信息
    /// </summary>
    public class RMVipHealthInfoBll:ICommBll
    {
        /// <summary>
        /// Created with each instance and shared by all its calls.
        /// </summary>
        private readonly RMVipHealthInfoDal _dal = new RMVipHealthInfoDal();

        #region ICommBll 成员

        public bool Exists(string card_id)
        {
            return _dal.Exists(card_id);
        }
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
        public int Delete(string card_id)
        {
            // Removes by card_id alone; the overload below takes a model instead.
            return _dal.Delete(card_id);
        }

        //逻辑删除一条数据
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }
        /// <summary>
        /// 选择
        /// </summary>
        public DataTable Select()
        {
            return _dal.Select();
        }
        #endregion
    }
}
