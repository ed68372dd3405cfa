using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Threading;
using TestShared;

namespace DownLoad.Tests
{
    /// <summary>
    /// The head office for a test: the database stand-in (schema db/, head-office rows below) and
    /// stubs/PosWebService on a free port serving the download program from it.
    /// </summary>
    public sealed class HeadOffice : IDisposable
    {
        private readonly SqlServerStub _sql = new SqlServerStub();
        private readonly Process _web;
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ho-" + Guid.NewGuid().ToString("N"));
        public readonly string Url;

        public HeadOffice()
        {
            Exec(@"insert into t_sys_system (sys_var_id, sys_var_value) values ('TradeVersions', '1');
insert into t_sys_system (sys_var_id, sys_var_value) values ('disfood_print', '1');
insert into t_sys_system (sys_var_id, sys_var_value) values ('SysLoginPageLogo', '');
insert into t_sys_pos_status (branch_no, pos_id, pos_name) values ('0001', '01', 'POS 1');
insert into t_sys_pos_status (branch_no, pos_id, pos_name) values ('0001', '02', 'POS 2');
insert into t_sys_pos_status (branch_no, pos_id, pos_name) values ('0002', '01', 'POS B1');
insert into t_sys_operator (oper_id, oper_name, oper_status, data_grant) values ('1001', 'Cashier', '1', '0');
insert into t_sys_oper_data_grant (oper_id, data_type, data_no) values ('1001', '0', '01');
insert into t_bd_branch_info (branch_no, branch_name) values ('0001', 'Main shop');
insert into t_bd_branch_info (branch_no, branch_name) values ('0002', 'Second shop');
insert into t_bd_item_cls (item_clsno, item_clsname) values ('01', 'Food');
insert into t_bd_item_info (item_no, item_name, item_clsno, price, sale_price, status) values ('A001', 'Bread', '01', 3, 5, '1');
insert into t_bd_item_info (item_no, item_name, item_clsno, price, sale_price, status) values ('A002', 'Cake', '01', 10, 20, '1');
insert into t_bd_item_barcode (item_barcode, item_no) values ('690001', 'A001');
insert into t_pc_branch_price (branch_no, item_no, price, sale_price, sale_flag, modify_date) values ('0001', 'A001', 3, 4.5, '0', '2026-01-01 10:00:00');
insert into t_pc_branch_price (branch_no, item_no, price, sale_price, sale_flag, modify_date) values ('0002', 'A001', 3, 4.8, '0', '2026-01-01 10:00:00');
insert into t_rm_plan_master (plan_no, plan_name, vip_type, rule_no, range_flag, approve_flag, week, begin_date, end_date) values ('P001', 'All 5% off', 'ALL', 'FA', 'A', '1', '1111111', '2026-01-01', '2030-12-31');
insert into t_rm_plan_rule (rule_no, range_flag, rule_describe, rule_condition, rule_result, plu_flag) values ('FA', 'A', 'discount', '', '0.95', '1');
insert into t_rm_plan_detail (plan_no, row_id, rule_para, rule_val) values ('P001', 1, 'ALL', 'ALL');
insert into t_rm_plan_exceptgoods (plan_no, item_no) values ('P001', 'A002');
insert into t_rm_vip_type (type_id, type_name, discount) values ('V1', 'Gold', 0.9);
insert into t_rm_vip_info (card_no, vip_name, card_type) values ('C001', 'Member', 'V1');");
            int port = SqlServerStub.FreePort();
            Url = "http://127.0.0.1:" + port + "/";
            _web = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PosWebService.exe") + "\" " + port + " \"" + _sql.ConnectionString + "\" \"" + _folder + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            _web.StandardOutput.ReadLine();
        }

        public void Exec(string sql)
        {
            using (SqlConnection conn = new SqlConnection(_sql.ConnectionString))
            {
                conn.Open();
                foreach (string statement in sql.Split(new[] { ";\r\n", ";\n" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    new SqlCommand(statement.TrimEnd(';'), conn).ExecuteNonQuery();
                }
            }
        }

        public void Dispose()
        {
            try { _web.Kill(); _web.WaitForExit(5000); } catch (InvalidOperationException) { }
            _sql.Dispose();
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }
    }
}
