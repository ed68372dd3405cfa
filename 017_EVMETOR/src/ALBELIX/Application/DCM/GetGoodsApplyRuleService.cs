using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using EVMETOR.ESHOP5.Application.Core;
using Newtonsoft.Json.Linq;

namespace EVMETOR.ALBELIX.Application.DCM
{
    /// <summary>
    /// 要货规则：规则（t_bak_goodsrule_master）规定各门店的要货由哪个仓库出库（t_bak_goodsrule_detail）
    /// </summary>
    public class GetGoodsApplyRuleService : BaseAppService
    {
        private IResult ir = new IResult();

        /// <summary>
        /// 保存规则及明细：rule_no、rule_name、details [{branch_no, canku_no}]，明细按门店替换
        /// </summary>
        public IResult DoActionDetial(Dictionary<string, JToken> conditions, string currentOperId)
        {
            string ruleNo = conditions["rule_no"].ToObject<string>();
            string ruleName = conditions.ContainsKey("rule_name") ? conditions["rule_name"].ToObject<string>() : "";
            List<JObject> details = conditions.ContainsKey("details") ? conditions["details"].ToObject<List<JObject>>() : new List<JObject>();
            using (SqlTransaction tran = DBHelper.BeginSQLTrans())
            {
                try
                {
                    SqlParameter[] master = { new SqlParameter("@rule_no", ruleNo), new SqlParameter("@rule_name", ruleName), new SqlParameter("@oper_id", currentOperId), new SqlParameter("@oper_date", DateTime.Now) };
                    if (DBHelper.ExecuteSql("update t_bak_goodsrule_master set rule_name = @rule_name, oper_id = @oper_id, oper_date = @oper_date where rule_no = @rule_no", master, tran) == 0)
                        DBHelper.ExecuteSql("insert into t_bak_goodsrule_master (rule_no, rule_name, oper_id, oper_date) values (@rule_no, @rule_name, @oper_id, @oper_date)", master, tran);
                    foreach (JObject d in details)
                    {
                        SqlParameter[] row = { new SqlParameter("@rule_no", ruleNo), new SqlParameter("@branch_no", d["branch_no"].ToObject<string>()), new SqlParameter("@canku_no", d["canku_no"].ToObject<string>()) };
                        DBHelper.ExecuteSql("delete from t_bak_goodsrule_detail where rule_no = @rule_no and branch_no = @branch_no", row.Take(2).ToArray(), tran);
                        DBHelper.ExecuteSql("insert into t_bak_goodsrule_detail (rule_no, branch_no, canku_no) values (@rule_no, @branch_no, @canku_no)", row, tran);
                    }
                    tran.Commit();
                    ir.Data = details.Count;
                }
                catch (Exception)
                {
                    tran.Rollback();
                    throw;
                }
            }
            return ir;
        }

        /// <summary>
        /// 有 rule_no 时为该规则的明细（门店、仓库名称），否则为全部规则
        /// </summary>
        public IResult GetGoodsRuleDetail(Dictionary<string, JToken> conditions, string currentOperId)
        {
            string ruleNo = conditions.ContainsKey("rule_no") ? conditions["rule_no"].ToObject<string>() : "";
            if (string.IsNullOrEmpty(ruleNo))
                ir.Data = DBHelper.GetData("select rule_no, rule_name, oper_id, oper_date from t_bak_goodsrule_master order by rule_no");
            else
                ir.Data = DBHelper.GetData(@"select d.rule_no, d.branch_no, b.branch_name, d.canku_no, c.branch_name as canku_name from t_bak_goodsrule_detail d
                    left join t_bd_branch_info b on b.branch_no = d.branch_no left join t_bd_branch_info c on c.branch_no = d.canku_no
                    where d.rule_no = @rule_no order by d.branch_no", new SqlParameter("@rule_no", ruleNo));
            return ir;
        }

        /// <summary>
        /// 可出库的仓库（经营类型 5），按编号或名称查找
        /// </summary>
        public IResult GetGoodsRuleCanKu(string searchStr)
        {
            ir.Data = DBHelper.GetData(@"select branch_no, branch_name from t_bd_branch_info where trade_type = '5'
                and (branch_no like @s or branch_name like @s) order by branch_no", new SqlParameter("@s", "%" + searchStr + "%"));
            return ir;
        }

        /// <summary>
        /// 删除规则中一个门店的明细（rule_no、branch_no）
        /// </summary>
        public IResult DeleteDetial(Dictionary<string, JToken> conditions, string currentOperId)
        {
            ir.Data = DBHelper.ExecuteSql("delete from t_bak_goodsrule_detail where rule_no = @rule_no and branch_no = @branch_no",
                new SqlParameter("@rule_no", conditions["rule_no"].ToObject<string>()), new SqlParameter("@branch_no", conditions["branch_no"].ToObject<string>()));
            return ir;
        }

        /// <summary>
        /// 删除规则及其明细（rule_no）
        /// </summary>
        public IResult DeleteMaster(Dictionary<string, JToken> conditions, string currentOperId)
        {
            string ruleNo = conditions["rule_no"].ToObject<string>();
            using (SqlTransaction tran = DBHelper.BeginSQLTrans())
            {
                DBHelper.ExecuteSql("delete from t_bak_goodsrule_detail where rule_no = @rule_no", new[] { new SqlParameter("@rule_no", ruleNo) }, tran);
                ir.Data = DBHelper.ExecuteSql("delete from t_bak_goodsrule_master where rule_no = @rule_no", new[] { new SqlParameter("@rule_no", ruleNo) }, tran);
                tran.Commit();
            }
            return ir;
        }
    }
}
