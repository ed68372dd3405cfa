/*
 * Forwards a rebate calculation request for a branch, rebate rule and operator to
 * RebateCalculationDal and returns the DAL's DataTable, with per_cnt passed through unchanged.
 */
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using System.Data;

namespace EVMETOR.ISHOP4.BLL
{
    public class RebateCalculationBll
    {
        #region 返利计算
        RebateCalculationDal _dal = new RebateCalculationDal();
        public DataTable Calculate(string branch_no, string rebate_rule, string oper_id, int per_cnt)
        {
            return _dal.Calculate(branch_no, rebate_rule, oper_id, per_cnt);
        }
        #endregion
    }
}
