/*
 * Business-layer pass-through for savings-card grant settings. Every method forwards its arguments
 * unchanged to the one RMVipSaveGrantSetDal held in dal and returns that result, so all checks and
 * SQL live in the DAL.
 */
using EVMETOR.ISHOP4.MODEL;
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 会员储值卡分摊设置
    /// </summary>
    public class RMVipSaveGrantSetBll
    {
        /// <summary>
        /// Created once per Bll instance and shared by all six methods.
        /// </summary>
        private RMVipSaveGrantSetDal dal = new RMVipSaveGrantSetDal();

        public bool Exists(t_sys_saving_grant objModel)
        {
            return dal.Exists(objModel);
        }

        public int Insert(t_sys_saving_grant objModel)
        {
            return dal.Insert(objModel);
        }

        public int Update(t_sys_saving_grant objModel)
        {
            return dal.Update(objModel);
        }

        public int Delete(t_sys_saving_grant objModel)
        {
            return dal.Delete(objModel);
        }

    
        public PagingBase GetData(PagingBase pageModel)
        {
            return dal.GetData(pageModel);
        }
        /// <summary>
        /// Looks up a single record by branch number. The other overload takes and returns a
        /// PagingBase.
        /// </summary>
        public t_sys_saving_grant GetData(string branch_no)
        {
            return dal.GetData(branch_no);
        }
    }
}
