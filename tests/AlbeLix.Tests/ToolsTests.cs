using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVMETOR.albeLix.Tools;
using EVMETOR.albeLix.Tools.BLL;
using EVMETOR.albeLix.Tools.LogManage;
using EVMETOR.albeLix.Tools.Model;
using EVMETOR.Common;
using Xunit;

namespace AlbeLix.Tests
{
    /// <summary>Jobs of the monitor tools (003) and the monitor service (002) on the database stand-in.</summary>
    [Collection("site")]
    public class ToolsTests
    {
        private readonly Site _site;

        public ToolsTests(Site site) { _site = site; }

        [Fact]
        public void DatabaseSettings_AWrongPasswordIsRefused_TheSavedOnesAreWhatTheMainWindowConnectsWith()
        {
            _site.Use("setup");
            System.IO.File.WriteAllText(Gfunc.InitFile, "[DBSet]\r\nVersion=soldabex11\r\n");
            FrmVersionSetup frm = new FrmVersionSetup(false);
            Ui.Get<TextBox>(frm, "txtServer").Text = "127.0.0.1";
            Ui.Get<TextBox>(frm, "txtPort").Text = _site.Stub.Port.ToString();
            Ui.Get<TextBox>(frm, "txtDbName").Text = _site.Db;
            Ui.Get<TextBox>(frm, "txtUser").Text = "sa";
            Ui.Get<TextBox>(frm, "txtPass").Text = "wrong";
            using (Ui ui = new Ui())
            {
                Ui.Click(frm, "btnSave_Click");
                Assert.Contains("数据库连接失败", ui.AllMessages);
            }
            Assert.Equal("", Gfunc.GetConfigValue("DbName", ""));

            Ui.Get<TextBox>(frm, "txtPass").Text = TestShared.SqlServerStub.SaPassword;
            using (Ui ui = new Ui()) Ui.Click(frm, "btnSave_Click");
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal(_site.Db, Gfunc.GetConfigValue("DbName", ""));
            Assert.NotEqual(TestShared.SqlServerStub.SaPassword, Gfunc.GetConfigValue("DbPass", ""));
            DBCommon.db = new SqlDbHelper();
            FrmMain main;
            using (new Ui()) main = new FrmMain();
            Assert.True(main.ConnectDB());
            Assert.Equal(0, Convert.ToInt32(DBCommon.db.GetSingle("select count(*) from t_tool_operator_log")));
        }

        [Fact]
        public void MonitorSettings_SavedAsSystemRows_LoadBackAndAreLogged()
        {
            _site.Use("sysset");
            FrmSysSet frm = new FrmSysSet();
            Ui.Call(frm, "FrmSysSet_Load", null, EventArgs.Empty);
            Assert.Equal("24", Ui.Get<TextBox>(frm, "txtTempSheet").Text);
            Ui.Get<RadioButton>(frm, "rdbDaySumY").Checked = true;
            Ui.Get<TextBox>(frm, "txtTempSheet").Text = "12";
            Ui.Get<RadioButton>(frm, "rdbSaveCardY").Checked = true;
            using (Ui ui = new Ui())
            {
                Ui.Click(frm, "btnSave_Click");
                Assert.True("1".Equals(_site.Scalar("select sys_var_value from t_sys_system where sys_var_id='Mt_DaySum'")), ui.AllMessages);
            }
            Assert.Equal("12", _site.Scalar("select sys_var_value from t_sys_system where sys_var_id='Mt_TempSheetTime'"));
            Assert.True(Convert.ToInt32(_site.Scalar("select count(*) from t_tool_operator_log where transno='监控设置'")) >= 5);
            FrmSysSet again = new FrmSysSet();
            Ui.Call(again, "FrmSysSet_Load", null, EventArgs.Empty);
            Assert.True(Ui.Get<RadioButton>(again, "rdbDaySumY").Checked);
            Assert.True(Ui.Get<RadioButton>(again, "rdbSaveCardY").Checked);
            Assert.Equal("12", Ui.Get<TextBox>(again, "txtTempSheet").Text);
        }

        [Fact]
        public void HiddenSwitch_TurnedOnAndSaved_IsStoredAndShownOn_ThenOffAgain()
        {
            _site.Use("ycset");
            FrmYCSet frm = new FrmYCSet();
            YCGNModel sw = ((List<YCGNModel>)Ui.Get<DataGridView>(frm, "dgvQtSet").DataSource).First(m => m.FuncKey == "pos_key_inputVip");
            Assert.Equal("0", sw.IsFunc);
            Ui.Call(frm, "dgvQtSet_CellClick", null, new DataGridViewCellEventArgs(0, 0));   // its row (the first) takes no parameter
            sw.IsFunc = "1";
            using (Ui ui = new Ui())
            {
                Ui.Click(frm, "btnSave_Click");
                Assert.Contains("保存成功", ui.AllMessages);
            }
            Assert.Equal("1", _site.Scalar("select sys_var_value from t_sys_system where sys_var_id='pos_key_inputVip'"));
            Assert.Equal("1", new YCGNBLL().LoadData("1").First(m => m.FuncKey == "pos_key_inputVip").IsFunc);

            sw.IsFunc = "0";
            using (new Ui()) Ui.Click(frm, "btnSave_Click");
            Assert.Null(_site.Scalar("select sys_var_value from t_sys_system where sys_var_id='pos_key_inputVip'"));
        }

        [Fact]
        public void AutoClean_EmptyRetentionDays_IsLoggedNotThrown()
        {
            _site.Use("autoclean");
            System.IO.File.WriteAllText(Gfunc.InitFile, System.IO.File.ReadAllText(Gfunc.InitFile).Replace("SaveRecordDay=30", "SaveRecordDay="));
            // runs on the clean thread of the main window, where an exception ends the program
            typeof(FrmMain).GetMethod("CleanData", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        [Fact]
        public void OperationLog_RowsWrittenBySaveLog_AreListedByTypeAndOperation()
        {
            _site.Use("log");
            _site.Exec("insert into t_sys_operator(oper_id,oper_name) values('1001','系统管理员')");
            LogDal.SaveLog("监控设置已保存", LogType.General, "监控设置", "U", "1001", "test");
            LogDal.SaveLog("许可服务未开启", LogType.系统日志, "许可证服务检查", "U", "", "test");
            FrmShowLogInfo frm = new FrmShowLogInfo();
            frm.Show();
            try
            {
                Ui.Get<ComboBox>(frm, "cboLogType").SelectedItem = LogType.一般日志;
                Ui.Get<TextBox>(frm, "txtOperType").Text = "监控";
                Ui.Click(frm, "btnQuery_Click");
                DataTable dt = (DataTable)Ui.Get<DataGridView>(frm, "dgvLog").DataSource;
                Assert.Equal(1, dt.Rows.Count);
                Assert.Equal("监控设置已保存", dt.Rows[0]["description"]);
                Assert.Equal("系统管理员", dt.Rows[0]["oper_name"]);
            }
            finally { frm.Close(); }
        }

        [Fact]
        public void MonitorService_ReadsItsSettings_AndItsCertificateWatchdogLogsWhatItFinds()
        {
            _site.Use("svc");
            _site.Exec("insert into t_sys_system(sys_var_id,sys_var_value) values('Mt_CertCheck','1')");
            _site.Exec("insert into t_sys_system(sys_var_id,sys_var_value) values('Mt_CertCheckTime','0.1')");
            Type type = Assembly.Load("albeLixMonitorService").GetType("EVMETOR.albeLix.Monitor.AutoCheckService");
            object svc = Activator.CreateInstance(type, true);
            try
            {
                Ui.Call(svc, "OnStop");
                // 0.1 hours is a check every 6 one-minute ticks
                Assert.Equal(6, (int)type.GetField("_certificateCheckTime").GetValue(null));
                for (int i = 0; i < 5; i++) Ui.Call(svc, "CheckMemberInfo", null, null);
                Assert.Equal(0, Convert.ToInt32(_site.Scalar("select count(*) from t_tool_operator_log where transno='许可证服务检查'")));
                Ui.Call(svc, "CheckMemberInfo", null, null);
                string found = (string)_site.Scalar("select description from t_tool_operator_log where transno='许可证服务检查'");
                Assert.Contains("EVMETORLicenseService", found);
                Assert.DoesNotContain("已开启", found);
            }
            finally { DBCommon.dbService = new SqlDbHelper(); }

            // installed under the name the tools look it up by
            var installer = new EVMETOR.albeLix.Monitor.ProjectInstaller();
            Assert.Equal("albeLixMonitorTest", installer.Installers.OfType<System.ServiceProcess.ServiceInstaller>().Single().ServiceName);
        }

        [Fact]
        public void LicenceScreen_ReportsTheLicenceService_AndLogsTheRepair_WithoutPassingIt()
        {
            _site.Use("lic");
            Form frm = (Form)Assembly.Load("EVMETOR.albeLix.Analyzer").CreateInstance("EVMETOR.albeLix.Analyzer.FrmCertManageFix");
            string shown = Ui.Get<Label>(frm, "lbMessage").Text;
            Assert.Contains("EVMETORLicenseService", shown);
            Assert.DoesNotContain("已开启", shown);
            using (new Ui()) Ui.Click(frm, "btnStartFix_Click");
            Assert.Contains("手动许可证服务修复", (string)_site.Scalar("select description from t_tool_operator_log where transno='许可证服务检查'"));

            Form dongle = (Form)Assembly.Load("EVMETOR.albeLix.Analyzer").CreateInstance("EVMETOR.albeLix.Analyzer.FrmLockManageFix");
            using (Ui ui = new Ui())
            {
                Ui.Click(dongle, "btnGetDogInfo_Click");
                Assert.Contains("获取加密狗信息出现异常", ui.AllMessages);
            }
            Assert.Equal("", Ui.Get<TextBox>(dongle, "txtJMGH").Text);
        }

        [Fact]
        public void RegisterIIS_ToolWritesMoreThanAPipeHolds_FinishesAndReportsSuccess()
        {
            // cmd.exe stands in for the Windows shell running aspnet_regiis: a long listing, then the success line
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "albelix-regiis-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            string cmd = System.IO.Path.Combine(dir, "cmd.exe");
            System.IO.File.WriteAllText(cmd, "#!/bin/sh\nseq 1 50000\necho 'ASP.NET (2.0.50727)安装完毕'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + cmd).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                Form frm = (Form)Assembly.Load("EVMETOR.albeLix.Analyzer").CreateInstance("EVMETOR.albeLix.Analyzer.FrmRegisterIIS");
                System.Threading.Thread worker = new System.Threading.Thread(() => Ui.Call(frm, "RegisterIIS")) { IsBackground = true };
                worker.Start();
                Assert.True(worker.Join(30000), "the registration never finished");
                Assert.Contains("注册成功", Ui.Get<Label>(frm, "lblRegisterIIS").Text);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                System.IO.Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void MainWindow_LateBoundTools_ResolveByAssemblyAndClassName()
        {
            string[,] tools =
            {
                { "EVMETOR.albeLix.DataTools", "EVMETOR.albeLix.DataTools.FrmImportData" },
                { "EVMETOR.albeLix.DataTools", "EVMETOR.albeLix.DataTools.FrmDBBackup" },
                { "EVMETOR.albeLix.DataTools", "EVMETOR.albeLix.DataTools.FrmDBRestore" },
                { "EVMETOR.albeLix.DataTools", "EVMETOR.albeLix.DataTools.FrmCleanData" },
                { "EVMETOR.albeLix.Inspection", "EVMETOR.albeLix.Inspection.BaseDocCheck" },
                { "EVMETOR.albeLix.Analyzer", "EVMETOR.albeLix.Analyzer.FrmCertManageFix" },
                { "EVMETOR.albeLix.Analyzer", "EVMETOR.albeLix.Analyzer.FrmLockManageFix" },
                { "EVMETOR.albeLix.Analyzer", "EVMETOR.albeLix.Analyzer.FrmRegisterIIS" },
            };
            _site.Use("tools");
            for (int i = 0; i < tools.GetLength(0); i++)
            {
                using (Form frm = (Form)Assembly.Load(tools[i, 0]).CreateInstance(tools[i, 1]))
                {
                    Assert.NotNull(frm);
                }
            }
        }
    }
}
