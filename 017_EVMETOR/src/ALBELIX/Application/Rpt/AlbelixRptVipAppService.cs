/*
 * Builds a paged monthly balance report for member cards from the save list table. For each card
 * it reports the last remaining balance of the previous month, the month's recharges net of
 * reversals and refunds, spending net of returned amounts, and the month's closing balance.
 * Branch, card type and search filters from the conditions dictionary become SQL fragments with
 * named parameters, which a page query and a count query share. The result goes into the shared iR
 * field as totalCount plus the page rows. On any exception the error is logged and iR carries
 * state false and the message.
 */
using Newtonsoft.Json.Linq;
using EVMETOR.ESHOP5.Application.Core;
using EVMETOR.ESHOP5.Common;
using EVMETOR.ESHOP5.Entity;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;

namespace EVMETOR.ALBELIX.Application.Rpt
{
    /// <summary>
    /// 易卡通VIP相关分析
    /// </summary>
    public class AlbelixRptVipAppService : BaseAppService
    {
        /// <summary>
        /// Instance field reused by every call; success sets only Data, failure sets State and Msg,
        /// so earlier values stay on the same instance.
        /// </summary>
        IResult iR = new IResult();

        #region 会员卡余额查询
        /// <summary>
        /// 会员卡余额查询
        /// </summary>
        /// <param name="conditions"></param>
        /// <param name="currentOperId"></param>
        /// <param name="currentBranchNo"></param>
        /// <returns></returns>
        public IResult GetRptVipBalanceQuery(Dictionary<string, JToken> conditions, string currentOperId, string currentBranchNo)
        {
            try
            {
                Dictionary<string, object> filterValues = new Dictionary<string, object>();
                // The indexer throws when "branch_no" is missing from conditions, and the catch
                // below turns that into a failed result.
                string[] branchNo = conditions["branch_no"].ToObject<string[]>();
                // Any operator whose branch is not "0000" is limited to its own branch, whatever
                // branches were requested.
                if (currentBranchNo != "0000")
                    branchNo = new string[] { currentBranchNo };
                string branchWhere = "";
                if (branchNo.Length > 0)
                {
                    int branchIndex = 0;
                    foreach (string item in branchNo)
                    {
                        // Each branch becomes a prefix match, e.g. ["01","02"] gives "or ... like
                        // @branchNo0+'%'or ... like @branchNo1+'%'". A null item becomes "", which
                        // matches every branch.
                        string paramName = "@branchNo" + branchIndex++;
                        branchWhere += string.Format("or vip.branch_no like {0}+'%'", paramName);
                        filterValues[paramName] = item ?? "";
                    }
                    // Substring(3) drops the leading "or ", leaving " and (vip.branch_no like
                    // @branchNo0+'%'or ...)". An empty array adds no branch filter at all.
                    branchWhere = string.Format(" and ({0})", branchWhere.Substring(3));
                }
                //会员级别
                string vipLevel = conditions["vipLevel"].ToObject<string>();
                string vipLevelarme = "";
                if (!string.IsNullOrEmpty(vipLevel))
                {
                    string strVipLevel = "";
                    // Both an empty level and "-1" leave the card type unfiltered.
                    if (vipLevel != "-1")
                    {
                        strVipLevel += "@vipLevel,";
                        filterValues["@vipLevel"] = vipLevel;
                        // strVipLevel is "@vipLevel,", so trimming the last character yields
                        // "in(@vipLevel)", a single card type.
                        vipLevelarme = string.Format(" and vip.card_type in({0})", strVipLevel.Substring(0, strVipLevel.Length - 1));
                    }
                }
                string serachWhere = conditions["serachWhere"] == null ? "" : conditions["serachWhere"].ToObject<string>();
                string serach = "";
                if (!string.IsNullOrEmpty(serachWhere))
                {
                    // One search text is matched as a substring of card id, name, mobile or
                    // telephone, so any one hit keeps the card.
                    serach = " and (vip.card_id like '%'+@serachWhere+'%' or vip.vip_name like '%'+@serachWhere+'%' or vip.mobile like '%'+@serachWhere+'%' or vip.vip_tel like '%'+@serachWhere+'%') ";
                    filterValues["@serachWhere"] = serachWhere;
                }
                // bengin_time feeds @queryMonth; the SQL compares only the yyyy-MM prefix (style
                // 121, first 7 characters), and DATEADD(M,-1) gives the previous month.
                List<SqlParameter> sqlParamList = new List<SqlParameter>
                {
                    new SqlParameter("@queryMonth", conditions["bengin_time"].ToObject<string>()),
                    new SqlParameter("@pageindex", conditions["pageIndex"].ToObject<string>()),
                    new SqlParameter("@pagesize",  conditions["pageSize"].ToObject<string>())
                };
                // Separate SqlParameter objects are built for each query, because one SqlParameter
                // cannot belong to two parameter collections.
                sqlParamList.AddRange(filterValues.Select(kv => new SqlParameter(kv.Key, kv.Value)));
                // Rows are numbered by card_id and a page is cut by rowNum; e.g. pageIndex 3 and
                // pageSize 20 give rows 41 to 60.
                var data = Repository.QueryReadUncommitted<VipBalanceQuery>
                    (string.Format(@"
                                        select
                                        rowNum, 
                                        card_id,
                                        vip_level,
                                        branch_no,
                                        last_month_balance,
                                        cureent_month_recharge,
                                        cureent_month_cost,
                                        cureent_month_balance
                                        From (
                                        select ROW_NUMBER()over(order by card_id) rowNum,*From (
                                        select
                                        vip.card_id as card_id,
                                        vtyp.type_name as vip_level,
                                        bra.branch_name as branch_no,
                                        isnull((select top 1 isnull(remain_amt,0) From t_rm_vip_savelist where card_id=vip.card_id and convert(varchar(7),ope_date,121)=convert(varchar(7),DATEADD(M,-1,@queryMonth),121)  order by ope_date desc),0) as last_month_balance,--上月会员卡余额
                                        (select isnull(sum(consum_amt),0) From t_rm_vip_savelist where card_id=vip.card_id and convert(varchar(7),ope_date,121)=convert(varchar(7),@queryMonth,121) and oper_type='4' and oper_des not in('储值卡金额返还','储值卡反冲') and memo not in('#充值卡退卡','前台退款','前台退款#退卡退款'))-
                                        (select isnull(sum(abs(consum_amt)),0) From t_rm_vip_savelist where card_id=vip.card_id and convert(varchar(7),ope_date,121)=convert(varchar(7),@queryMonth,121) and oper_type in('4','7') and (oper_des in('储值卡反冲','换卡余额清零') or memo in('#充值卡退卡','前台退款#退卡退款','前台退款','#充值卡退卡')) ) as cureent_month_recharge,--本月会员卡充值金额
                                        (select isnull(sum(consum_amt),0) From t_rm_vip_savelist where card_id=vip.card_id and convert(varchar(7),ope_date,121)=convert(varchar(7),@queryMonth,121) and oper_type='5')-
                                        (select isnull(sum(consum_amt),0) From t_rm_vip_savelist where card_id=vip.card_id and convert(varchar(7),ope_date,121)=convert(varchar(7),@queryMonth,121) and oper_type='4' and oper_des='储值卡金额返还') as cureent_month_cost, --本月消费金额
                                        isnull((select top 1 isnull(remain_amt,0) From t_rm_vip_savelist where card_id=vip.card_id and convert(varchar(7),ope_date,121)=convert(varchar(7),@queryMonth,121)  order by ope_date desc),0) as cureent_month_balance--本月余额
                                        From t_rm_vip_info as vip
                                        left join t_rm_vip_type vtyp on vip.card_type=vtyp.type_id
                                        left join t_bd_branch_info bra on bra.branch_no=vip.branch_no
                                        where 1=1  {0} {1} {2}   ) t)M where rowNum between (cast(@pageindex as int )-1)*cast(@pagesize as int)+1 and cast(@pageindex as int)*cast(@pagesize as int)", branchWhere, vipLevelarme, serach), sqlParamList.ToArray());
               
                // The count query uses the same three filter fragments without paging, so
                // totalCount covers all matching cards, not just the page.
                List<SqlParameter> sqlParamListcount = new List<SqlParameter>
                {
                    new SqlParameter("@queryMonth", conditions["bengin_time"].ToObject<string>())
                };
                sqlParamListcount.AddRange(filterValues.Select(kv => new SqlParameter(kv.Key, kv.Value)));
                var count = Repository.QueryReadUncommitted<int>
                     (string.Format(@"
                                        select count(1) From (
                                        select
                                        vip.card_id 
                                       From t_rm_vip_info as vip
                                        left join t_rm_vip_type vtyp on vip.card_type=vtyp.type_id
                                        left join t_bd_branch_info bra on bra.branch_no=vip.branch_no
                                        where 1=1  {0} {1} {2}   ) t", branchWhere, vipLevelarme, serach), sqlParamListcount.ToArray());

                if (data != null)
                {
                    // The SQL wraps every figure in isnull, so the zero checks below compare real
                    // values rather than nulls.
                    data.ForEach(o =>
                    {
                        // A card with no entry this month gets a 0 balance from SQL, so last
                        // month's balance is carried forward. A card with recharge or spending this
                        // month keeps its own closing balance, even when it is zero.
                        if (o.cureent_month_balance== 0 && o.cureent_month_recharge == 0 && o.cureent_month_cost == 0)
                        {
                            o.cureent_month_balance = o.last_month_balance;
                        }

                    }
                        );
                }
             
                // The count query yields one row; FirstOrDefault gives 0 if it yields none.
                iR.Data = new { totalCount = count.ToList().FirstOrDefault(), data = data };
                return iR;
            }
            catch (Exception ex)
            {
                // On failure Data is not reset, and the exception message is passed back to the
                // caller in Msg.
                Logger.Error(ex.Message, ex);
                iR.State = false;
                iR.Msg = ex.Message;
                return iR;
            }
        }
        #endregion
    }
}
