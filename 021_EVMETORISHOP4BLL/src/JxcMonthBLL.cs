/*
 * Forwards month-end stock settlement and the branch lookups around it to one JxcMonthDAL
 * instance, returning the DAL's tables and results unchanged. Branch lists come from a login
 * branch, an area number or the chain's main branches. GetMonthInfo reads the stored record for a
 * month and branch. MonthBanlace runs the settlement for a date range over a branch list. No
 * checks or extra state live here.
 */
using System;
using System.Data;
using EVMETOR.ISHOP4.DAL;

namespace EVMETOR.ISHOP4.BLL
{
    public class JxcMonthBLL
    {
        /// <summary>
        /// Each instance creates its own DAL object when constructed, and every method below goes
        /// through it.
        /// </summary>
        private JxcMonthDAL _dal = new JxcMonthDAL();

        public DataTable GetBranchList(string branch_no)
        {
            return _dal.GetBranchList(branch_no);
        }
        public DataTable GetBranchInfo()
        {
            return _dal.GetBranchInfo();
        }
        /// <summary>
        /// 获取连锁门店
        /// </summary>
        /// <param name="loginBranchNo"></param>
        /// <returns></returns>
        public System.Data.DataTable GetChainMainBranchList(string loginBranchNo)
        {
            return _dal.GetChainMainBranchList(loginBranchNo);
        }
        /// <summary>
        /// 根据参数获取当前月的初始化信息
        /// </summary>
        /// <param name="monthly"></param>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public System.Data.DataTable GetMonthInfo(string monthly,string branchNo)
        {
            return _dal.GetMonthInfo(monthly, branchNo);
        }
        /// <summary>
        /// 2012-11-02
        /// 根据区域号获取营业部列表
        /// </summary>
        /// <param name="areaNo"></param>
        /// <param name="branch_no"></param>
        /// <returns></returns>
        public DataTable GetBranchListByAreaNo(string areaNo, string branch_no)
        {
            return _dal.GetBranchListByAreaNo(areaNo, branch_no);
        }

        /// <summary>
        /// 2012-11-17
        /// 月结单店或列表
        /// </summary>
        /// <param name="beginDay"></param>
        /// <param name="endDay"></param>
        /// <param name="branch_list"></param>
        /// <param name="month"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool MonthBanlace(DateTime beginDay, DateTime endDay, string branch_list, string month, out string errMsg)
        {
            // The public name MonthBanlace maps to the DAL's MonthSettle; both the bool result and
            // errMsg come straight from the DAL.
            return _dal.MonthSettle(beginDay, endDay, branch_list, month, out errMsg);
        }
    }
}
