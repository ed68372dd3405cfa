/*
 * Serves monthly sales plans (sell aims) and per-item or per-class sale targets, plus the reports
 * that compare sales with them, through one static TargetQueryDal. Most methods forward to the DAL
 * and turn row counts into bools by testing for a positive value. The list overloads of
 * InsertSaleTarget and UpdateSaleTarget call the DAL once per item and add up the counts.
 * GetSellAimAnalys also adds a computed "percent" column to the page result. The Exists checks
 * validate branch, class, brand, salesperson and operator codes against the login context.
 */
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using System.Collections.Generic;
using EVMETOR.Common;

namespace EVMETOR.ISHOP4.BLL
{
    public class TargetQueryBLL
    {
        /// <summary>
        /// A static field, so every caller in the process shares this one DAL object; every method
        /// except MonthSaleRecal is static.
        /// </summary>
        static TargetQueryDal _dal = new TargetQueryDal(); 


        #region 销售计划（目标管理）
        public static PagingBase GetSellAim(PagingBase pageModel, string planType, string GrantBranch, string clsGrant, string brandGrant, string strOther)
        { 
            return _dal.GetSellAim(pageModel, planType, GrantBranch, clsGrant, brandGrant, strOther);
        }
        public static PagingBase GetSellAim5(PagingBase pageModel, string planType, string GrantBranch, string clsGrant, string brandGrant, string strOther)
        {
            return _dal.GetSellAim5(pageModel, planType, GrantBranch, clsGrant, brandGrant, strOther);
        }
        public static t_da_sell_aim GetSellAim(string YearMonth, string BranchNO)
        {
            return _dal.GetSellAim(YearMonth, BranchNO);
        }

        /// <summary>
        /// 根据指定条件获取销售目标单品单类目标对象
        /// </summary>
        /// <param name="yearMonth"></param>
        /// <param name="codeID"></param>
        /// <param name="planType"></param>
        /// <param name="timeType"></param>
        /// <returns></returns>
        public static t_da_sale_target GetSaleTarget(string yearMonth, string codeID, string planType, string timeType)
        {
            return _dal.GetSaleTarget(yearMonth, codeID, planType, timeType);
        }

        public static bool ExistsSellAim(string YearMonth, string BranchNO) 
        {
            // True when the DAL reports a positive count for the month and branch.
            return _dal.ExistsSellAim(YearMonth, BranchNO)>0;
        }

        /// <summary>
        /// 判断是否存在单品或单类的销售目标值
        /// </summary>
        /// <param name="yearMonth"></param>
        /// <param name="codeID"></param>
        /// <param name="planType"></param>
        /// <param name="timeType"></param>
        /// <returns></returns>
        public static bool ExistsSaleTarget(string yearMonth, string codeID, string planType, string timeType)
        {
            // Same positive-count test, for a code's target in a given plan and time type.
            return _dal.ExistsSaleTarget(yearMonth, codeID, planType, timeType) > 0;
        }

        public static bool ExistsSaleTargets(string yearMonth, string codeID, string planType, string timeType)
        {
            return _dal.ExistsSaleTargets(yearMonth, codeID, planType, timeType) > 0;
        }

        public static bool InSellAim(t_da_sell_aim mod)
        {
            return _dal.InSellAim(mod) > 0;
        }

        /// <summary>
        /// 单品、单类销售目标值新增
        /// </summary>
        /// <param name="mod"></param>
        /// <returns></returns>
        public static bool InsertSaleTarget(t_da_sale_target mod)
        {
            return _dal.InsertSaleTarget(mod) > 0;
        }

        /// <summary>
        /// 批量新增销售目标值
        /// </summary>
        /// <param name="mods">单品、单类对象集合</param>
        /// <returns></returns>
        public static bool InsertSaleTarget(List<t_da_sale_target> mods)
        {
            // Sums the DAL's count for each item; the sum is what decides the result.
            int i = 0;
            foreach (t_da_sale_target item in mods)
            {
                i += _dal.InsertSaleTarget(item);
            }
            // True if the total is positive, so one insert that succeeds is enough even when
            // others return 0; an empty list gives 0 and so false. The items are not written in a
            // shared transaction.
            return i > 0;
        }

        public static bool UpSellAim(t_da_sell_aim mod)
        {
            return _dal.UpSellAim(mod)>0;
        }

        /// <summary>
        /// 修改单品或单类的销售目标值
        /// </summary>
        /// <param name="mod"></param>
        /// <returns></returns>
        public static bool UpdateSaleTarget(t_da_sale_target mod)
        {
            return _dal.UpdateSaleTarget(mod) > 0;
        }

        /// <summary>
        /// 批量修改单品或单类的销售目标值
        /// </summary>
        /// <param name="mods"></param>
        /// <returns></returns>
        public static bool UpdateSaleTarget(List<t_da_sale_target> mods)
        {
            // Adds up the per-item update counts the same way as the batch insert.
            int i = 0;
            foreach (t_da_sale_target item in mods)
            {
                i += _dal.UpdateSaleTarget(item);
            }
            // True if any item updated at least one row; an empty list gives false.
            return i > 0;
        }

        public static void DelSellAim(string YearMonth, string BranchNO)
        {
            // The DAL's result is discarded, so callers get no sign of whether anything was
            // deleted.
            _dal.DelSellAim(YearMonth, BranchNO);
        }

        /// <summary>
        /// 删除单品或单类的销售目标计划
        /// </summary>
        /// <param name="yearMonth"></param>
        /// <param name="codeID"></param>
        /// <param name="planType"></param>
        /// <param name="timeType"></param>
        public static void DeleteSaleTarget(string yearMonth, string codeID, string planType, string timeType)
        {
            _dal.DeleteSaleTarget(yearMonth, codeID, planType, timeType);
        }
        #endregion

        #region 完成情况（目标统计）
        /// <summary>
        /// sell_aim_analys.aspx页面统计
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="GrantBranch"></param>
        /// <param name="Flag"></param>
        /// <param name="YearMonth"></param>
        /// <returns></returns>
        public static PagingBase GetSellAimAnalys(PagingBase pageModel, string GrantBranch, int Flag, string YearMonth)
        {
            // The DAL's return value is not used; the code below relies on the DAL having filled
            // pageModel.ResultDt.
            _dal.GetSellAimAnalys(pageModel, GrantBranch, Flag, YearMonth);
            // Adds a text column for the completion rate. DataTable throws if a column named
            // "percent" already exists, so the result table must not have one.
            pageModel.ResultDt.Columns.Add("percent");
            foreach (System.Data.DataRow dr in pageModel.ResultDt.Rows)
            {
                // A target of zero or below gives "0" and avoids dividing by zero.
                if (SIString.TryDec(dr["month_aim"]) <= 0)
                {
                    dr["percent"] = "0";
                }
                else
                {
                    // This is the ratio multiplied by 100, written with format "00.00".
                    // For example, sold 750 against a target of 1000 gives 75, shown as "75.00".
                    dr["percent"] = (SIString.TryDec(dr["month_sell2"]) * 100 / SIString.TryDec(dr["month_aim"])).ToString("00.00");
                }
            }
            // Returns the same PagingBase that was passed in, now holding the extra column. With
            // the "00.00" format, 5 sold against 1000 gives "00.50", and 1500 against 1000 gives
            // "150.00".
            return pageModel;
        }


        /// <summary> 
        /// 用于在月销售目标完成情况统计表中通过图形分析
        /// </summary>
        /// <param name="pageModel">包含获取(YearMonth)的年月的对应柱状图数据</param>
        /// <param name="GrantBranch">登陆机构</param>
        /// <param name="YearMonth">所需获取图形的年月</param>
        /// <param name="BranchNO">门店机构号</param>
        /// <returns></returns>
        public static PagingBase GetSellAimChartAnalys(PagingBase pageModel, string GrantBranch, string YearMonth, string BranchNO)
        {

            // Chart data for one month and one branch, scoped by the login branch; returned as the
            // DAL gives it.
            return _dal.GetSellAimChartAnalys(pageModel, GrantBranch, YearMonth,BranchNO);
        }
        #endregion

       
        
       
        /// <summary>
        /// 检测是否有效的营业部列表
        /// </summary>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public static bool ExistsBranchNo(string branchNo, string loginBranchNo, string currentTradeType, bool isAreaLogin, string operID)
        {
            // Branch validity depends on the login branch, trade type, whether the login is at
            // area level, and the operator.
            return _dal.ExistsBranchNo(branchNo, loginBranchNo, currentTradeType, isAreaLogin,operID);
        }

        /// <summary>
        /// 检测是否有效的部类
        /// </summary>
        /// <param name="clsNO"></param>
        /// <returns></returns>
        public static bool ExistsCLS(string clsNO)
        {
            return _dal.ExistsCLS(clsNO);
        }
        /// <summary>
        /// 检测是否有效的品牌
        /// </summary>
        /// <param name="brand"></param>
        /// <returns></returns>
        public static bool ExistsBrand(string brand)
        {
            return _dal.ExistsBrand(brand);
        }

        public static bool ExistsSaleID(string saleID, string loginBranchNo, string currentTradeType, bool isAreaLogin, string operID)
        {
            // Salesperson ids are checked against the same login context as branch numbers.
            return _dal.ExistsSaleID(saleID, loginBranchNo, currentTradeType, isAreaLogin,operID);
        }

        public static bool ExistsOperator(string operatorID, string loginBranchNo, string currentTradeType, bool isAreaLogin, string operID)
        {
            // Operator ids are checked against the same login context.
            return _dal.ExistsOperator(operatorID, loginBranchNo, currentTradeType, isAreaLogin,operID);
        }
        

        /// <summary>
        /// 销售毛利月重算
        /// </summary>
        /// <param name="month"></param>
        /// <param name="code_type"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public int MonthSaleRecal(string month, string code_type, string code)
        {
            // An instance method, unlike the rest, so it needs a TargetQueryBLL object, yet it
            // still uses the shared static DAL.
            return _dal.MonthSaleRecal(month, code_type, code);
        }
    }
}
