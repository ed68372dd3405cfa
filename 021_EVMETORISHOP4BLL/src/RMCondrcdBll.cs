using EVMETOR.ISHOP4.DAL.Rtm;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;


namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// Records conditions for commissions and reruns promotion deduction rates.
    /// </summary>
    public class RMCondrcdBll
    {
        private RMCondrcdDal _dal = new RMCondrcdDal();

        /// <summary>
        /// 批量添加单号明细
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int InsertPart(t_bd_deduct_condrcd model)
        {
            return _dal.InsertPart(model);
        }
        
        /// <summary>
        /// 促销扣率重算
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="branchNo"></param>
        /// <param name="deductNo"></param>
        /// <param name="operId"></param>
        /// <param name="adt_from"></param>
        /// <param name="adt_to"></param>
        /// <returns></returns>
        public bool RunDuduct(string beginDate, string endDate, string branchNo, string deductNo, string operId,string adt_from,string adt_to)
        {
            return _dal.RunDuduct(beginDate, endDate, branchNo, deductNo, operId, adt_from, adt_to);
        }
    }
}
