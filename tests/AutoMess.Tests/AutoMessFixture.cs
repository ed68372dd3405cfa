using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using EVMETOR.AutoMess_SOLDABEX.Model;
using Xunit;

namespace AutoMess.Tests
{
    /// <summary>
    /// One shop database on stubs/SqlServer (made from db/) and stubs/SmsGateway, both on free
    /// ports, shared by every test: the program's connection strings are fixed once per process.
    /// </summary>
    public sealed class AutoMessFixture : IDisposable
    {
        public const string Account = "shop";
        public const string Password = "shop123";
        public readonly string Root = TestShared.SqlServerStub.Root;
        public readonly string WorkDir = Path.Combine(Path.GetTempPath(), "automess-tests-" + Guid.NewGuid().ToString("N"));
        private readonly TestShared.SqlServerStub sql = new TestShared.SqlServerStub("automess");
        public int DbPort { get { return sql.Port; } }
        public readonly int GatewayPort = TestShared.SqlServerStub.FreePort();
        public string MessagesFile { get { return Path.Combine(WorkDir, "messages.log"); } }
        public string ServerName { get { return "127.0.0.1," + DbPort; } }
        private readonly Process gateway;

        public AutoMessFixture()
        {
            Directory.CreateDirectory(WorkDir);
            gateway = Start("SmsGateway.exe", GatewayPort + " " + Account + " " + Password + " \"" + MessagesFile + "\"");
            WaitForPort(GatewayPort);

            GlobalVar.ServerName = ServerName;
            GlobalVar.DataBase = "automess";
            GlobalVar.DbLogin = "sa";
            GlobalVar.DbPassword = "sa";
            GlobalVar.AppCode = "soldabex11";
            GlobalVar.AppName = "示例蛋糕店管理系统";
            GlobalVar.SendType = "0";
            GlobalVar.Send_flag_wx = "2";
            GlobalVar.InstallationUrl = WorkDir;
            GatewayUrl("吉信通", "/sys_port/gateway/?");
        }

        /// <summary>
        /// Points the gateway settings at the stand-in, speaking the given protocol.
        /// </summary>
        public void GatewayUrl(string supplier, string path)
        {
            Exec("update t_sys_system set sys_var_value = @v where sys_var_id = 'mess_supplier'", supplier);
            Exec("update t_sys_system set sys_var_value = @v where sys_var_id = 'link_net_ref'", "http://127.0.0.1:" + GatewayPort + path);
            Exec("update t_sys_system set sys_var_value = @v where sys_var_id = 'link_net_pass'", Password);
        }

        /// <summary>
        /// Runs a send whose requests name the gateway's own host (the ishopfs plug-in's
        /// service.winic.org:8009): they reach the stand-in as a proxy, and the proxy is put back.
        /// </summary>
        public void ThroughTheGateway(Action send)
        {
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", GatewayPort);
            try
            {
                send();
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
        }

        public int Exec(string text, params object[] values)
        {
            using (SqlConnection conn = Open())
            using (SqlCommand cmd = Command(conn, text, values))
                return cmd.ExecuteNonQuery();
        }

        public object Scalar(string text, params object[] values)
        {
            using (SqlConnection conn = Open())
            using (SqlCommand cmd = Command(conn, text, values))
                return cmd.ExecuteScalar();
        }

        public DataTable Query(string text, params object[] values)
        {
            using (SqlConnection conn = Open())
            using (SqlCommand cmd = Command(conn, text, values))
            {
                DataTable dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// Empties the member and message tables and adds member V001 (张三, male, 100 points).
        /// </summary>
        public void Reset()
        {
            foreach (string t in new[] { "mess_t_vip_message", "t_ms_mess_flow", "t_rm_vip_info", "mess_t_sys_system", "mess_t_decision_maker",
                "t_im_flow", "t_bd_branch_info", "mess_t_mark_plan", "t_rm_gift_certificate", "wxsf_t_push_msg", "mess_t_sys_breakpoint",
                "t_rm_vip_type", "t_rm_vip_savelist", "t_rm_saleflow", "t_rm_payflow", "t_rm_vip_plus", "t_rm_vip_plusinfo", "t_rm_vip_plusflow" })
                Exec("delete from " + t);
            Exec("insert into t_rm_vip_info (card_id, card_no, card_type, card_status, branch_no, vip_name, vip_sex, mobile, acc_num, dec_num, openid) " +
                 "values ('V001', 'V001', '01', '0', '0001', '张三', '男', '13800000001', 120, 20, 'o-v001')");
            Exec("insert into mess_t_sys_system (sys_var_id, sys_var_name, sys_var_value) values ('allsalehh', 'allsalehh', '12')");
            if (File.Exists(MessagesFile))
                File.Delete(MessagesFile);
        }

        public void Setting(string id, string value)
        {
            Exec("delete from mess_t_sys_system where sys_var_id = @v", id);
            Exec("insert into mess_t_sys_system (sys_var_id, sys_var_name, sys_var_value) values (@v, @v, @v1)", id, value);
        }

        /// <summary>
        /// The messages the gateway stand-in received: gateway, result, mobile, content.
        /// </summary>
        public string[][] Messages()
        {
            if (!File.Exists(MessagesFile))
                return new string[0][];
            return File.ReadAllLines(MessagesFile).Where(l => l.Length > 0).Select(l => l.Split('\t').Skip(1).ToArray()).ToArray();
        }

        public void Dispose()
        {
            try { if (!gateway.HasExited) gateway.Kill(); } catch (Exception) { }
            sql.Dispose();
            try { Directory.Delete(WorkDir, true); } catch (Exception) { }
        }

        private SqlConnection Open()
        {
            SqlConnection conn = new SqlConnection("Data Source=" + ServerName + ";Initial Catalog=automess;User ID=sa;Password=sa;Connect Timeout=10");
            conn.Open();
            return conn;
        }

        private static SqlCommand Command(SqlConnection conn, string text, object[] values)
        {
            SqlCommand cmd = new SqlCommand(text, conn);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue(i == 0 ? "@v" : "@v" + i, values[i] ?? DBNull.Value);
            return cmd;
        }

        private Process Start(string exe, string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Root, "bin", exe) + "\" " + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process p = Process.Start(psi);
            p.OutputDataReceived += (s, e) => { };
            p.ErrorDataReceived += (s, e) => { };
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            return p;
        }


        private static void WaitForPort(int port)
        {
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (TcpClient c = new TcpClient())
                    {
                        c.Connect(IPAddress.Loopback, port);
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(200);
                }
            }
            throw new TimeoutException("no stand-in on port " + port);
        }
    }

    [CollectionDefinition("automess")]
    public class AutoMessCollection : ICollectionFixture<AutoMessFixture> { }
}
