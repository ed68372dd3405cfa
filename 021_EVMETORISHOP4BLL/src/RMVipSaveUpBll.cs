/*
 * Reads recharge schemes and saves a scheme with its branch rows through one RMVipSaveUpDal
 * instance; both methods return the DAL's result unchanged.
 */
using System.Collections.Generic;
using System.Data;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;

namespace EVMETOR.ISHOP4.BLL
{
    public class RMVipSaveUpBll
    {
        private RMVipSaveUpDal _dal = new RMVipSaveUpDal();

        /// <summary>
        /// 获取充值方案
        /// </summary>
        /// <returns></returns>
        public DataSet GetVipSaveUp()
        {
            return _dal.GetVipSaveUp();
        }

        /// <summary>
        /// 保存方案设置
        /// </summary>
        /// <param name="set"></param>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool SaveSet(t_rm_vipsaveup_set set,List<t_rm_vipsaveup_branch> lst)
        {
            // The scheme header and its branch list go to the DAL in one call, so one call saves
            // both.
            return _dal.SaveSet(set, lst);
        }
    }
}
