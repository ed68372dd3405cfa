using System;
using System.Data;
using EVMETOR.ISHOP4.DAL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// Business layer for weekly stock closing. Every call is passed directly to JxcWeekDAL.
    /// </summary>
    public class JxcWeekBLL
    {
        /// <summary>
        /// Each instance creates its own DAL instance.
        /// </summary>
        private JxcWeekDAL _dal = new JxcWeekDAL();
        /// <summary>
        /// 获取门店号
        /// </summary>
        /// <param name="branch_no"></param>
        /// <returns></returns>
        public DataTable GetBranchList(string branch_no)
        {
            return _dal.GetBranchList(branch_no);
        }
        /// <summary>
        /// 根据区域号获取营业部列表
        /// </summary>
        /// <param name="AreaNo"></param>
        /// <param name="branch_no"></param>
        /// <returns></returns>
        public DataTable GetBranchListByAreaNo(string AreaNo, string branch_no)
        {
            return _dal.GetBranchListByAreaNo(AreaNo, branch_no);
        }
        /// <summary>
        /// 处理当前门店需月结的门店范围
        /// </summary>
        /// <param name="branch_no"></param>
        /// <returns></returns>
        public DataTable GetBranchListJxc(string branch_no)
        {
            return _dal.GetBranchListJxc(branch_no);
        }

        /// <summary>
        /// 2012-11-27
        /// 执行周结
        /// </summary>
        /// <param name="beginDay"></param>
        /// <param name="endDay"></param>
        /// <param name="branch_list"></param>
        /// <param name="Week"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool WeekBanlace(DateTime beginDay, DateTime endDay, string branch_list, string Week, out string errMsg)
        {
            return _dal.WeekSettle(beginDay, endDay, branch_list, Week, out errMsg);
        }
        
        /// <summary>
        /// 对单门店周结
        /// </summary>
        /// <param name="branch_list"></param>
        /// <param name="Week"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool JxcBranchWeekBanlace(string branch_list, string Week, out string errMsg)
        {
            return _dal.JxcBranchWeekBanlace(branch_list, Week, out errMsg);
        }
        /// <summary>
        /// 2014.03.29
        /// 查询周结日志表
        /// </summary>
        /// <param name="GrantBranch"></param>
        public DataTable GetLosLog(string GrantBranch)
        {
            return _dal.GetLosLog(GrantBranch);
        }
        /// <summary>
        /// 2014.03.31
        /// 重新判断 是不是处于周结中点击进入了周结
        /// </summary>
        /// <param name="branch_no"></param>
        /// <returns></returns>
        public int UpOperatorLog(string branch_no)
        {
            return _dal.UpOperatorLog(branch_no);
        }
    }
}
