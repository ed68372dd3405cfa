using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using EVMETOR.ESHOP5.Application.Core;
using Newtonsoft.Json.Linq;

namespace EVMETOR.ALBELIX.Application.Prc
{
    /// <summary>
    /// 储值卡（t_rm_gift_certificate，status：1 待核销、2 停用、3 作废、4 待销售）的销售、退货与报表共用部分。
    /// 售出与退回各记一笔流水（t_rm_giftcert_saleflow，sale_way：A 销售、B 退货）。
    /// </summary>
    public abstract class GiftCertificateAppService : BaseAppService
    {
        /// <summary>
        /// 保存销售、退货时记入流水的门店
        /// </summary>
        public string _currentBranchNo;

        /// <summary>
        /// 客户（往来单位中 supcust_flag 为 C），searchStr 按编号或名称查找
        /// </summary>
        public ResponseModel QueryCustomer(Dictionary<string, JToken> conditions, string currentOperId, string currentBranchNo)
        {
            return Table("select supcust_no, sup_name from t_bd_supcust_info where supcust_flag = 'C' and (supcust_no like @s or sup_name like @s) order by supcust_no",
                new SqlParameter("@s", "%" + Str(conditions, "searchStr") + "%"));
        }

        /// <summary>
        /// 可用的付款方式
        /// </summary>
        public ResponseModel QueryPaymode(Dictionary<string, JToken> conditions, string currentOperId, string currentBranchNo)
        {
            return Table("select pay_way, pay_name from t_bd_payment_info where pay_flag = '1' order by pay_way");
        }

        /// <summary>
        /// 储值卡类型（基础代码 GT）
        /// </summary>
        public ResponseModel Querygifttype(Dictionary<string, JToken> conditions, string currentOperId, string currentBranchNo)
        {
            return Table("select code_id as gift_type, code_name as type_name from t_bd_base_code where type_no = 'GT' order by code_id");
        }

        protected static string Str(Dictionary<string, JToken> conditions, string key)
        {
            return conditions.ContainsKey(key) && conditions[key].Type != JTokenType.Null ? conditions[key].ToObject<string>() : "";
        }

        protected static ResponseModel Table(string sql, params SqlParameter[] args)
        {
            return new ResponseModel { StateCode = true, Data = DBHelper.GetData(sql, args) };
        }

        /// <summary>
        /// 某状态的卡，giftcert_no 按卡号查找，gift_type 为空时不限类型
        /// </summary>
        protected ResponseModel QueryCards(Dictionary<string, JToken> conditions, string status)
        {
            List<SaleGiftCerticateModel> cards = Repository.Database.SqlQuery<SaleGiftCerticateModel>(@"select giftcert_no, gift_type, gift_money, status,
                    oper_id, convert(varchar(19), oper_date, 120) as oper_date, convert(varchar(10), begin_date, 120) as begin_date,
                    convert(varchar(10), end_date, 120) as end_date, send_branch, cert_code, memo, currentcustmer
                from t_rm_gift_certificate where status = @status and giftcert_no like @no and (@type = '' or gift_type = @type) order by giftcert_no",
                new SqlParameter("@status", status), new SqlParameter("@no", "%" + Str(conditions, "giftcert_no") + "%"), new SqlParameter("@type", Str(conditions, "gift_type"))).ToList();
            for (int i = 0; i < cards.Count; i++)
                cards[i].index = i + 1;
            return new ResponseModel { StateCode = true, Data = cards };
        }

        /// <summary>
        /// 把 giftcert_nos 中的卡从 fromStatus 改为 toStatus，每张记一笔流水（客户 customer_no，付款 pay_way）
        /// </summary>
        protected ResponseModel ChangeCards(Dictionary<string, JToken> conditions, string currentOperId, string fromStatus, string toStatus, string saleWay)
        {
            List<string> nos = conditions["giftcert_nos"].ToObject<List<string>>();
            string customer = Str(conditions, "customer_no");
            decimal amount = 0;
            using (SqlTransaction tran = DBHelper.BeginSQLTrans())
            {
                try
                {
                    foreach (string no in nos)
                    {
                        object money = DBHelper.GetSingle("select gift_money from t_rm_gift_certificate where giftcert_no = @no and status = @status",
                            new[] { new SqlParameter("@no", no), new SqlParameter("@status", fromStatus) }, tran);
                        if (money == null)
                            throw new Exception(string.Format("储值卡{0}不是可{1}的状态", no, saleWay == "A" ? "销售" : "退货"));
                        DBHelper.ExecuteSql("update t_rm_gift_certificate set status = @status, send_branch = @branch, currentcustmer = @customer where giftcert_no = @no",
                            new[] { new SqlParameter("@status", toStatus), new SqlParameter("@branch", _currentBranchNo), new SqlParameter("@customer", customer), new SqlParameter("@no", no) }, tran);
                        DBHelper.ExecuteSql(@"insert into t_rm_giftcert_saleflow (giftcert_no, sale_way, branch_no, customer_no, pay_way, sale_money, oper_id, oper_date, memo)
                            values (@no, @way, @branch, @customer, @pay_way, @money, @oper, @date, @memo)",
                            new[] { new SqlParameter("@no", no), new SqlParameter("@way", saleWay), new SqlParameter("@branch", _currentBranchNo), new SqlParameter("@customer", customer),
                                new SqlParameter("@pay_way", Str(conditions, "pay_way")), new SqlParameter("@money", money), new SqlParameter("@oper", currentOperId),
                                new SqlParameter("@date", DateTime.Now), new SqlParameter("@memo", Str(conditions, "memo")) }, tran);
                        amount += Convert.ToDecimal(money);
                    }
                    tran.Commit();
                }
                catch (Exception)
                {
                    tran.Rollback();
                    throw;
                }
            }
            return new ResponseModel { StateCode = true, Data = new { count = nos.Count, amount = amount } };
        }
    }

    /// <summary>
    /// 储值卡销售
    /// </summary>
    public class GiftCertficateSaleAppService : GiftCertificateAppService
    {
        public ResponseModel QuerySaleGiftCerficate(Dictionary<string, JToken> conditions, string currentOperId, string currentBranchNo)
        {
            return QueryCards(conditions, "4");
        }

        public ResponseModel SaveGiftCertSale(Dictionary<string, JToken> conditions, string currentOperId, string currentBranchNo)
        {
            return ChangeCards(conditions, currentOperId, "4", "1", "A");
        }

        /// <summary>
        /// 本店的移动支付失败记录（t_rm_mobilepay_error），新的在前
        /// </summary>
        public ResponseModel QueryMobliePayError(Dictionary<string, JToken> conditions, string currentOperId, string currentBranchNo)
        {
            List<MobliePayErrorModel> rows = Repository.Database.SqlQuery<MobliePayErrorModel>(@"select e.billtype, e.paymodeno, p.pay_name, e.sheetno, e.outtradeno,
                    e.payamount, convert(varchar(19), e.operdate, 120) as operdate, e.memo, e.ch_state
                from t_rm_mobilepay_error e left join t_bd_payment_info p on p.pay_way = e.paymodeno
                where e.branch_no = @branch order by e.operdate desc", new SqlParameter("@branch", currentBranchNo)).ToList();
            for (int i = 0; i < rows.Count; i++)
                rows[i].index = i + 1;
            return new ResponseModel { StateCode = true, Data = rows };
        }
    }

    /// <summary>
    /// 储值卡退货
    /// </summary>
    public class GiftCertficateBackAppService : GiftCertificateAppService
    {
        public ResponseModel QuerySaleGiftCerficate(Dictionary<string, JToken> conditions, string currentOperId, string currentBranchNo)
        {
            return QueryCards(conditions, "1");
        }

        public ResponseModel SaveGiftCertBack(Dictionary<string, JToken> conditions, string currentOperId, string currentBranchNo)
        {
            return ChangeCards(conditions, currentOperId, "1", "4", "B");
        }
    }

    /// <summary>
    /// 储值卡销售报表：begin_date 至 end_date（含）的流水，总部（0000）看全部门店，其他门店只看本店
    /// </summary>
    public class RptGiftCertficateSaleAppService : GiftCertificateAppService
    {
        public ResponseModel QuerySaleGiftCerficateSummary(Dictionary<string, JToken> conditions, string currentOperId, string currentBranchNo)
        {
            return Summary(conditions, currentBranchNo, "A");
        }

        public ResponseModel QueryGiftBackSummary(Dictionary<string, JToken> conditions, string currentOperId, string currentBranchNo)
        {
            return Summary(conditions, currentBranchNo, "B");
        }

        public ResponseModel QuerySaleGiftCerficateDetail(Dictionary<string, JToken> conditions, string currentOperId, string currentBranchNo)
        {
            return Table(@"select f.giftcert_no, c.gift_type, f.sale_way, f.branch_no, f.customer_no, f.pay_way, f.sale_money, f.oper_id, f.oper_date
                from t_rm_giftcert_saleflow f left join t_rm_gift_certificate c on c.giftcert_no = f.giftcert_no
                where f.oper_date >= @begin and f.oper_date < @end and (@branch = '0000' or f.branch_no = @branch) order by f.oper_date", Range(conditions, currentBranchNo));
        }

        private static ResponseModel Summary(Dictionary<string, JToken> conditions, string currentBranchNo, string saleWay)
        {
            List<SqlParameter> args = Range(conditions, currentBranchNo).ToList();
            args.Add(new SqlParameter("@way", saleWay));
            return Table(@"select c.gift_type, count(1) as cert_count, sum(f.sale_money) as sale_money
                from t_rm_giftcert_saleflow f join t_rm_gift_certificate c on c.giftcert_no = f.giftcert_no
                where f.sale_way = @way and f.oper_date >= @begin and f.oper_date < @end and (@branch = '0000' or f.branch_no = @branch)
                group by c.gift_type order by c.gift_type", args.ToArray());
        }

        private static SqlParameter[] Range(Dictionary<string, JToken> conditions, string currentBranchNo)
        {
            string begin = Str(conditions, "begin_date"), end = Str(conditions, "end_date");
            return new[]
            {
                new SqlParameter("@begin", begin == "" ? new DateTime(1900, 1, 1) : Convert.ToDateTime(begin)),
                new SqlParameter("@end", end == "" ? new DateTime(9999, 1, 1) : Convert.ToDateTime(end).Date.AddDays(1)),
                new SqlParameter("@branch", currentBranchNo)
            };
        }
    }
}
