using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using EVMETOR.AutoMess_SOLDABEX.DAL;
using EVMETOR.AutoMess_SOLDABEX.Model;
using EVMETOR.AutoMess_SOLDABEX.Comm;

namespace EVMETOR.AutoMess_SOLDABEX.BLL
{
    /// <summary>
    /// The members of DataOfSqlServer that the window and the service call and the other pieces
    /// lack: connection tests, the message settings row, the decision-maker recipients and sales
    /// totals, and the queued-message reads. Queue rows are those of mess_t_vip_message that the
    /// shop system writes; oper_type tells the kind ('0' consumption, 'P' mobile payment, 'Y'
    /// appointment).
    /// </summary>
    public partial class DataOfSqlServer
    {
        /// <summary>
        /// The message settings read as one row, one column per key of mess_t_sys_system.
        /// </summary>
        private static readonly string[] MessageInfoAutoKeys =
        {
            "auto_time", "saleSMS_sendTitem", "careSMS_sendTitem", "time_Start", "time_end", "daysum", "allsalehh",
            "consumer_auto", "vip_sale_single", "consumer_jici", "jc_save", "qh_save", "th_save", "vip", "vipbirthday_save",
            "vipbabybirthday", "acc_num", "remainderIntegral", "savecard_pay", "card_save", "card_little", "jici_save",
            "vip_new", "gift_grant", "gift_grantxx", "marking_send", "vip_giv3", "fanli_save", "gift_overdate", "vip_grade",
            "clearmsg_save", "vip_useday", "vip_iteminstructions", "vip_bonus_points", "plusvip_save", "plusvip_overdate",
            "pkg_save", "vip_faplan", "plus_vip", "plusvip_rebate", "stored_expire_warn", "vipitem_advanceday",
            "vipapp_confirm", "vipapp_cancel", "onlineorlinunder", "link_net_messname"
        };

        /// <summary>
        /// 测试数据库连接 with the program's own login.
        /// </summary>
        public bool TestConnection(string serverName, string dataBase)
        {
            return TestConnection(serverName, dataBase, GlobalVar.DbLogin, GlobalVar.DbPassword);
        }

        /// <summary>
        /// 测试数据库连接: true when the database opens within the 5 second timeout.
        /// </summary>
        public bool TestConnection(string serverName, string dataBase, string dbLogin, string dbPassword)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = serverName;
            builder.InitialCatalog = dataBase;
            builder.UserID = dbLogin;
            builder.Password = dbPassword;
            builder.ConnectTimeout = 5;
            builder.ApplicationName = "MMSSENDER";
            try
            {
                using (SqlConnection conn = new SqlConnection(builder.ConnectionString))
                {
                    conn.Open();
                    return true;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteErrorLog("测试数据库连接失败：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 读取自动发送设置: one row holding every message setting (null where not set; the
        /// birthday window time_Start/time_end is then 09:00 to 19:00 and the sales window
        /// saleSMS_sendTitem the last 24 hours on).
        /// </summary>
        public DataTable GetMessageInfoAuto()
        {
            DataTable settings = SqlHelper.GetData("SELECT sys_var_id, sys_var_value FROM mess_t_sys_system");
            DataTable dt = new DataTable();
            DataRow row = dt.NewRow();
            foreach (string key in MessageInfoAutoKeys)
            {
                dt.Columns.Add(key, typeof(string));
            }
            dt.Rows.Add(row);
            foreach (DataRow setting in settings.Rows)
            {
                string key = setting["sys_var_id"].ToString().Trim();
                int col = Array.FindIndex(MessageInfoAutoKeys, k => k.Equals(key, StringComparison.OrdinalIgnoreCase));
                if (col >= 0)
                    row[col] = setting["sys_var_value"];
            }
            if (row["time_Start"] == DBNull.Value) row["time_Start"] = "09:00";
            if (row["time_end"] == DBNull.Value) row["time_end"] = "19:00";
            if (row["saleSMS_sendTitem"] == DBNull.Value) row["saleSMS_sendTitem"] = DateTime.Now.AddHours(-24).ToString("yyyy-MM-dd HH:mm") + "/2099-01-01 23:59";
            return dt;
        }

        /// <summary>
        /// 系统参数 of t_sys_system.
        /// </summary>
        public string GetSystemValue(string varId, string defaultValue)
        {
            return SIGfunc.GetSysParm(varId, defaultValue);
        }

        public bool SetSystemValue(string varId, string value)
        {
            return SIGfunc.SetSysParm(varId, value);
        }

        /// <summary>
        /// 已发送短信条数: the rows of the send log.
        /// </summary>
        public long GetMessageCount()
        {
            object o = SqlHelper.GetSingle("select count(*) from t_ms_mess_flow");
            return o == null || o == DBNull.Value ? 0 : Convert.ToInt64(o);
        }

        /// <summary>
        /// 客户名称 of this installation.
        /// </summary>
        public string GetCustomName()
        {
            return GlobalVar.CustomerName ?? string.Empty;
        }

        /// <summary>
        /// 决策者 that take SMS: role (总部/区域/门店), mobile, area, branch, card id.
        /// </summary>
        public DataTable GetNoteRmp()
        {
            return SqlHelper.GetData(@"select role_type, mobile, area_no, branch_no, card_id from mess_t_decision_maker
                where isnull(mobile,'') <> '' order by role_type, branch_no");
        }

        /// <summary>
        /// 决策者 that take WeChat: those whose card follows the shop's account.
        /// </summary>
        public DataTable GetWxrmp()
        {
            return SqlHelper.GetData(@"select d.role_type, d.mobile, d.area_no, d.branch_no, d.card_id from mess_t_decision_maker d
                inner join t_rm_vip_info v on v.card_id = d.card_id where isnull(v.openid,'') <> '' order by d.role_type, d.branch_no");
        }

        /// <summary>
        /// 决策者 for both channels; column 5 is the SMS number.
        /// </summary>
        public DataTable GetWxAndSmsrmp()
        {
            return SqlHelper.GetData(@"select role_type, mobile, area_no, branch_no, card_id, mobile as sms_mobile from mess_t_decision_maker
                order by role_type, branch_no");
        }

        /// <summary>
        /// 区域下的门店.
        /// </summary>
        public DataTable GetBranchByArea(string areaNo)
        {
            return SqlHelper.GetData("select branch_no from t_bd_branch_info where area_no = @area_no order by branch_no",
                new SqlParameter("@area_no", areaNo ?? string.Empty));
        }

        public DataTable GetBranchByAreaBranchNo(string areaNo)
        {
            return GetBranchByArea(areaNo);
        }

        /// <summary>
        /// 有效门店: every branch with a number.
        /// </summary>
        public DataTable GetEffectiveBranchNos()
        {
            return SqlHelper.GetData("select branch_no from t_bd_branch_info where isnull(branch_no,'') <> '' order by branch_no");
        }

        /// <summary>
        /// 今日销售汇总 of the given branches ("ALL": every branch): amount, cost, gross profit.
        /// </summary>
        public DataTable GetSaleData(List<string> branches)
        {
            List<SqlParameter> parms = new List<SqlParameter>();
            // today's totals by the product's own cost and profit rule (GetBranchSaleData2), for the chosen branches;
            // no sale gives 0
            string sql = @"SELECT convert(decimal(16,2),isnull(so_amt,0)) as so_amt, convert(decimal(16,2),isnull(avg_cost_amt,0)) as avg_cost_amt,
                convert(decimal(16,2),isnull(avg_profit_amt,0)) as avg_profit_amt from ("
                + GetBranchSaleData2(null, null, null, null) + BranchFilter("t_im_flow.branch_no", branches, parms) + @"
                ) s";
            return SqlHelper.GetData(sql, parms.ToArray());
        }

        /// <summary>
        /// 今日销售 per branch: branch number, name, amount, cost, gross profit.
        /// </summary>
        public DataTable GetBranchSaleData(List<string> branches)
        {
            List<SqlParameter> parms = new List<SqlParameter>();
            string sql = @"SELECT b.branch_no, b.branch_name,
                convert(decimal(16,2),isnull(sum(case f.sale_way when 'B' then -1*f.sheet_amt else f.sheet_amt end),0)) as so_amt,
                convert(decimal(16,2),isnull(sum(case f.sale_way when 'B' then -1*f.real_qty*f.cost_price else f.real_qty*f.cost_price end),0)) as avg_cost_amt,
                convert(decimal(16,2),isnull(sum(case f.sale_way when 'B' then -1*f.profit_amt else f.profit_amt end),0)) as avg_profit_amt
                from t_bd_branch_info b left join t_im_flow f on f.branch_no = b.branch_no and f.trans_no='PT'
                and CONVERT(varchar(10),f.oper_date,121) = CONVERT(varchar(10),getdate(),121)
                WHERE 1=1" + BranchFilter("b.branch_no", branches, parms) + " group by b.branch_no, b.branch_name order by b.branch_no";
            return SqlHelper.GetData(sql, parms.ToArray());
        }

        /// <summary>
        /// A time given as text goes to the database as a datetime when it reads as one.
        /// </summary>
        private static object DateParam(string value)
        {
            DateTime d;
            return DateTime.TryParse(value, out d) ? (object)d : (value ?? string.Empty);
        }

        private static string BranchFilter(string column, List<string> branches, List<SqlParameter> parms)
        {
            if (branches == null || branches.Contains("ALL"))
                return string.Empty;
            StringBuilder sb = new StringBuilder(" and " + column + " in (''");
            for (int i = 0; i < branches.Count; i++)
            {
                sb.Append(",@b" + i);
                parms.Add(new SqlParameter("@b" + i, branches[i] ?? string.Empty));
            }
            return sb.Append(")").ToString();
        }

        /// <summary>
        /// 修改移动支付设置后的提醒 not yet sent (oper_type 'P') in the time window.
        /// </summary>
        public DataTable GetMobilePayMess(string beginTime, string endTime)
        {
            return SqlHelper.GetData(@"select ms.flow_id, ms.card_id, ms.mess, d.mobile from mess_t_vip_message ms
                inner join mess_t_decision_maker d on d.card_id = ms.card_id
                where ms.oper_type='P' and ms.send_flag='0' and ms.oper_date >= @begin and ms.oper_date <= @end order by ms.flow_id",
                new SqlParameter("@begin", DateParam(beginTime)), new SqlParameter("@end", DateParam(endTime)));
        }

        /// <summary>
        /// 会员消费X元以上 for the products without the hours window.
        /// </summary>
        public DataTable GetObjpoAllList4(int price, string beginTitem, string endTitem)
        {
            return SqlHelper.GetData(@"SELECT distinct ms.flow_id, ms.flow_no, v.card_id, v.card_no, v.vip_name, v.mobile, ms.savelist_amt, ms.oper_date
                FROM mess_t_vip_message ms inner join t_rm_vip_info v on v.card_id = ms.card_id
                WHERE ms.oper_type = '0' and ms.send_flag = '0' and ms.savelist_amt >= @price
                and ms.oper_date >= @beginTitem and ms.oper_date <= @endTitem order by ms.flow_id",
                new SqlParameter("@price", price), new SqlParameter("@beginTitem", DateParam(beginTitem)),
                new SqlParameter("@endTitem", DateParam(endTitem)));
        }

        /// <summary>
        /// 会员预约消息 not yet sent (oper_type 'Y', text prepared in mess) in the time window.
        /// </summary>
        public DataTable GetObjpoAllListAppointment(string beginTitem, string endTitem)
        {
            return SqlHelper.GetData(@"SELECT ms.flow_id, ms.flow_no, ms.card_id, ms.mess, v.vip_name, v.mobile
                FROM mess_t_vip_message ms inner join t_rm_vip_info v on v.card_id = ms.card_id
                WHERE ms.oper_type = 'Y' and ms.send_flag = '0' and ms.oper_date >= @beginTitem and ms.oper_date <= @endTitem
                order by ms.flow_id",
                new SqlParameter("@beginTitem", DateParam(beginTitem)), new SqlParameter("@endTitem", DateParam(endTitem)));
        }

        /// <summary>
        /// 会员消费X元以上: the unsent consumption rows (oper_type '0') queued for members whose
        /// sale reached @price, inside the send window and the last @allsalehh hours.
        /// </summary>
        private string getObjpoDataListSqliShop4(decimal price, string beginTitem, string endTitem, int allsalehh)
        {
            return @"SELECT distinct ms.flow_id, ms.flow_no, v.card_id, v.card_no, v.vip_name, v.mobile, ms.savelist_amt, ms.oper_date
                FROM mess_t_vip_message ms inner join t_rm_vip_info v on v.card_id = ms.card_id
                WHERE ms.oper_type = '0' and ms.send_flag = '0' and ms.savelist_amt >= @price
                and ms.oper_date >= @beginTitem and ms.oper_date <= @endTitem
                and datediff(hh, ms.oper_date, GETDATE()) <= @allsalehh
                order by ms.flow_id";
        }
    }
}
