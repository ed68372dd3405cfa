using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EVMETOR.UpgradeTool;
using Ionic.Zip;
using Microsoft.Win32;
using PubPromotionFunc.Commen;
using TestShared;
using Xunit;

namespace Setup.Tests
{
    public class InstallerTests
    {
        private const string Guid = "{6A1C2B3D-4E5F-4A6B-8C7D-9E0F1A2B3C4D}";

        public InstallerTests()
        {
            Sandbox.Init();
            SetupConfig.AppName = SetupConfig.ProductName = "烘焙e家";
            SetupConfig.AppCode = "eShop5";
            SetupConfig.Version = "11.0.0";
            SetupConfig.Brand = "EVMETOR";
            SetupConfig.RegKey = Sandbox.RegKey;
            SetupConfig.ProductGuid = Guid;
            SetupConfig.ConnectionStrKey = "issESHOP5";
            SetupConfig.LockSrvName = SetupConfig.LockSrvAppName = "LicenseService";
            SetupConfig.IconLocation = "favicon.ico";
            SetupConfig.SitePort = 8588;
            SetupConfig.IsMultiDB = true;
            SetupConfig.IsDesktopLink = true;
            SetupConfig.IsWSDesktopLink = SetupConfig.IsUseMsg = SetupConfig.JKZX = SetupConfig.WM = false;
            SISqlServer.ServerName = "127.0.0.1,14330";
            SISqlServer.SAPassword = "sa-pw";
            SILogger.LogPath = Sandbox.Root;
        }

        private static string PrepareSite(string db, string customer)
        {
            SetupConfig.DBName = db;
            SetupConfig.CustomerName = customer;
            SetupConfig.InstallPosition = "5";
            SetupConfig.Location = Sandbox.Dir(Path.Combine("EvmeTor", db));
            File.WriteAllText(Path.Combine(SetupConfig.Location, "Web.config"), string.Format(UpgradeToolTests.SiteWebConfig, ""));
            Directory.CreateDirectory(Path.Combine(SetupConfig.Location, "albeLixTools"));
            File.WriteAllText(Path.Combine(SetupConfig.Location, "albeLixTools", "albeLixMonitorTools.exe"), "");
            return SetupConfig.Location;
        }

        /// <summary>
        /// The install steps that write settings files, registry values and shortcuts.
        /// </summary>
        private static void WriteInstall()
        {
            using (FrmInstall install = new FrmInstall(false))
            using (new DialogAnswerer(DialogResult.OK))
            {
                Sandbox.Call(install, "WriteInstallRegKey");
                Sandbox.Call(install, "WriteWebConfig");
                Sandbox.Call(install, "WriteEShopToolsConfig");
                Sandbox.Call(install, "WriteRegistryKey");
                FrmInstall.CreateShortCuts(SetupConfig.IsDesktopLink);
            }
        }

        private static string Desktop(string name)
        {
            return Path.Combine(Sandbox.Root, "Desktop", name + ".lnk");
        }

        [Fact]
        public void Slots_UsedSlotIsRefused_FreeSlotNamesTheDatabaseAfterTheCustomer()
        {
            Registry.SetValue(Sandbox.RegKey + @"\ALBELIX_ZS", "DataBase", "ALBELIX_ZS");
            Registry.SetValue(Sandbox.Uninstall + @"\" + Guid + ".{ALBELIX_ZS}", "CustomerName", "张三");
            Registry.SetValue(Sandbox.Uninstall + @"\" + Guid + ".{ALBELIX_ZS}", "Position", "1");
            SetupConfig.DBName = null;
            using (FrmWelcome welcome = new FrmWelcome())
            using (FrmOneLock slots = new FrmOneLock(welcome))
            {
                Sandbox.Call(slots, "FrmOneLock_Load", null, EventArgs.Empty);
                Button used = Sandbox.Field<Button>(slots, "btnUsr1");
                Assert.Equal("张三", used.Text);
                using (DialogAnswerer answerer = new DialogAnswerer(DialogResult.OK))
                {
                    Sandbox.Call(slots, "btnUsr_Click", used, EventArgs.Empty);
                    Assert.Contains(answerer.Messages, m => m.Contains("已经给用户“张三”使用"));
                }
                Assert.Null(SetupConfig.DBName);

                using (new DialogAnswerer(DialogResult.Yes, dialog =>
                {
                    Sandbox.Field<TextBox>(dialog, "txtCustomer").Text = "测试客户";
                    Sandbox.Call(dialog, "btnOK_Click", null, EventArgs.Empty);
                }))
                {
                    Sandbox.Call(slots, "btnUsr_Click", Sandbox.Field<Button>(slots, "btnUsr6"), EventArgs.Empty);
                }
                Assert.Equal("ALBELIX_CSKH", SetupConfig.DBName);
                Assert.Equal("6", SetupConfig.InstallPosition);
                Assert.Equal("测试客户", SetupConfig.CustomerName);
                Assert.True(SetupConfig.IsMultiDB);
                foreach (Form f in Application.OpenForms.OfType<FrmStart>().ToList()) f.Dispose();
            }
        }

        [Fact]
        public void Install_WritesSettingsRegistryShortcuts_AndTheUpgradeToolReadsTheSite()
        {
            string location = PrepareSite("ALBELIX_INS", "客户甲");
            WriteInstall();

            string uninstall = Sandbox.Uninstall + @"\" + Guid + ".{ALBELIX_INS}";
            Assert.Equal(location, SIRegHelper.GetRegistryKey(uninstall, "InstallLocation", ""));
            Assert.Equal("5", SIRegHelper.GetRegistryKey(uninstall, "Position", ""));
            Assert.Equal(location + @"\Install\Setup.exe -u " + Guid + ".{ALBELIX_INS}", SIRegHelper.GetRegistryKey(uninstall, "UninstallString", ""));
            string ini = location + @"\albeLixTools\albeLixConfig.ini";
            Assert.Equal("ALBELIX_INS", SetupConfig.GetLocalSysParam("DBSet", "DbName", "", ini));
            Assert.Equal("sa-pw", SIString.DESDecrypt(SetupConfig.GetLocalSysParam("DBSet", "DbPass", "", ini)));
            Assert.Contains("Arguments=http://localhost:8588/ALBELIX_INS/login.aspx", File.ReadAllText(Desktop("客户甲烘焙e家")));

            Global.sitesConfig.Clear();
            Global.InitAppInfo();
            SiteConfigInfo site = Global.sitesConfig.Single(s => s.databaseName == "ALBELIX_INS");
            Assert.Equal("客户甲", site.custName);
            Assert.Equal(location, site.strInstallPath);
            Assert.Equal("Persist Security Info=True;Data Source=127.0.0.1,14330;database=ALBELIX_INS;User ID=setupuser;Password=" + SetupConfig.DBUsrPwd + ";Packet Size=4096;Pooling=true;Max Pool Size=500;Min Pool Size=1", site.connectionString);
            Assert.True(site.upgradeEnable);
        }

        [Fact]
        public void Uninstall_RemovesWhatInstallMade()
        {
            string location = PrepareSite("ALBELIX_UN", "客户乙");
            WriteInstall();
            string key = Guid + ".{ALBELIX_UN}";
            Assert.True(File.Exists(Desktop("客户乙烘焙e家")));

            RunUninstall(key);

            Assert.Equal("客户乙", SetupConfig.CustomerName);
            Assert.False(Directory.Exists(location));
            Assert.False(SIRegHelper.GetRegistrySubKeyNames(Sandbox.RegKey).Contains("ALBELIX_UN"));
            Assert.False(SIRegHelper.IsRegKeyExists(Sandbox.Uninstall + "\\" + key, "ProductID"));
            Assert.False(File.Exists(Desktop("客户乙烘焙e家")));
        }

        /// <summary>
        /// Setup.exe -s <key>: reads the installation back from the registry, then the uninstall page
        /// (answered Yes) runs to its end.
        /// </summary>
        private static void RunUninstall(string key)
        {
            bool clicked = false;
            using (new DialogAnswerer(DialogResult.Yes))
            using (System.Windows.Forms.Timer driver = new System.Windows.Forms.Timer { Interval = 100 })
            {
                driver.Tick += delegate
                {
                    FrmWelcomeU welcome = Application.OpenForms.OfType<FrmWelcomeU>().FirstOrDefault(f => f.Visible);
                    if (welcome != null && !clicked)
                    {
                        clicked = true;
                        Sandbox.Call(welcome, "btnUnInstall_Click", null, EventArgs.Empty);
                    }
                    FrmInstall uninstall = Application.OpenForms.OfType<FrmInstall>().FirstOrDefault();
                    // finished: close the program's main window (its finish button would end the whole test run)
                    if (uninstall != null && Sandbox.Field<Button>(uninstall, "btnFinish").Enabled)
                    {
                        uninstall.Dispose();
                        Application.OpenForms.OfType<FrmWelcomeU>().First().Close();
                    }
                };
                driver.Start();
                SetupConfig.CustomerName = SetupConfig.DBName = SetupConfig.Location = null;
                Sandbox.Call(typeof(FrmInstall).Assembly.GetType("Setup.Program"), "GetUnInstallParm", key);
            }
        }

        [Fact]
        public void UninstallEntry_StartsThePackagedSetupFromTemp_ThatRemovesTheInstallAndItsIISApplication()
        {
            string location = PrepareSite("ALBELIX_UE", "客户戊");
            WriteInstall();
            using (ZipFile zip = ZipFile.Read(Path.Combine(SqlServerStub.Root, "bin", "Data1.cab")))
                zip.ExtractAll(location, ExtractExistingFileAction.OverwriteSilently);
            using (FrmInstall install = new FrmInstall(false)) install.CreateVirtualDir("SOLDABEX", "ALBELIX_UE", location, "v4.0");
            Assert.Contains("\"/ALBELIX_UE\"", File.ReadAllText(Sandbox.AppHost));
            string key = Guid + ".{ALBELIX_UE}";
            // Mono keeps registry changes in memory for a few seconds; the second process reads them from disk
            using (RegistryKey entry = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + key)) entry.Flush();

            // <location>\Install\Setup.exe -u <key>: copies Install to %TEMP% and starts Setup.exe -s <key> from there
            Sandbox.Call(typeof(FrmInstall).Assembly.GetType("Setup.Program"), "Main", (object)new[] { "-u", key });
            string exe = Path.Combine(Sandbox.Root, "C:", "Temp", "Install", "Setup.exe");
            Process child = null;
            for (int i = 0; i < 50 && child == null; i++)
            {
                Thread.Sleep(100);
                child = Process.GetProcesses().FirstOrDefault(p => CommandLine(p).Contains(exe + " -s " + key));
            }
            Assert.NotNull(child);
            try
            {
                // it stays on the uninstall page (a missing assembly would end it at once)
                Thread.Sleep(3000);
                Assert.Contains(exe, CommandLine(child));
            }
            finally
            {
                child.Kill();
            }

            // the rest of its run, here from its working folder %TEMP%\Install
            Directory.SetCurrentDirectory(Path.GetDirectoryName(exe));
            try
            {
                RunUninstall(key);
            }
            finally
            {
                Directory.SetCurrentDirectory(Sandbox.Root);
            }
            Assert.False(Directory.Exists(location));
            Assert.False(SIRegHelper.GetRegistrySubKeyNames(Sandbox.RegKey).Contains("ALBELIX_UE"));
            Assert.False(SIRegHelper.IsRegKeyExists(Sandbox.Uninstall + "\\" + key, "ProductID"));
            Assert.False(File.Exists(Desktop("客户戊烘焙e家")));
            Assert.DoesNotContain("\"/ALBELIX_UE\"", File.ReadAllText(Sandbox.AppHost));
        }

        private static string CommandLine(Process p)
        {
            try { return File.ReadAllText("/proc/" + p.Id + "/cmdline").Replace('\0', ' '); }
            catch (Exception) { return ""; }
        }

        [Fact]
        public void Install_DefaultLocation_RestoresThePackagedDatabase_ThenRollsBackAtTheInstallDateStep()
        {
            SetupConfig.DBName = "ALBELIX_RB";
            SetupConfig.CustomerName = "客户丙";
            SetupConfig.InstallPosition = "3";
            string cab = Path.Combine(Application.StartupPath, "Data1.cab");
            File.Copy(Path.Combine(SqlServerStub.Root, "bin", "Data1.cab"), cab, true);
            try
            {
                using (SqlServerStub sql = new SqlServerStub())
                using (FrmStart start = new FrmStart(new FrmWelcome()))
                {
                    // the wizard's defaults: location C:\EvmeTor\<DB>, install the database
                    Sandbox.Call(start, "btnNext_Click", null, EventArgs.Empty);
                    using (FrmDBInfo info = Application.OpenForms.OfType<FrmDBInfo>().Single())
                    using (DialogAnswerer answerer = new DialogAnswerer(DialogResult.OK, dialog =>
                    {
                        Button finish = Sandbox.Field<Button>(dialog, "btnFinish");
                        if (finish.Enabled && finish.Text == "关闭") dialog.Close();
                    }))
                    {
                        Sandbox.Field<TextBox>(info, "txtServerName").Text = "127.0.0.1," + sql.Port;
                        Sandbox.Field<TextBox>(info, "txtPassword").Text = new SqlConnectionStringBuilder(sql.ConnectionString).Password;
                        Sandbox.Call(info, "btnStart_Click", null, EventArgs.Empty);
                        Sandbox.Call(info, "btnStart_Click", null, EventArgs.Empty);
                        // the maker's setup.dll (install date) can't be had: the install stops there and rolls back
                        Assert.Contains(answerer.Messages, m => m.Contains("setup.dll"));
                    }
                    using (SqlConnection conn = new SqlConnection(sql.ConnectionStringFor("ALBELIX_RB")))
                    using (SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM sysobjects WHERE name IN ('t_bd_item_info', 't_sys_system')", conn))
                    {
                        conn.Open();
                        Assert.Equal(2, Convert.ToInt32(cmd.ExecuteScalar()));
                    }
                }
            }
            finally
            {
                File.Delete(cab);
            }
            Assert.False(Directory.Exists(Path.Combine(Sandbox.Root, "C:", "EvmeTor", "ALBELIX_RB")));
            Assert.False(SIRegHelper.GetRegistrySubKeyNames(Sandbox.RegKey).Contains("ALBELIX_RB"));
            // the entry written under Uninstall (which marks the slot as taken) goes too
            Assert.False(SIRegHelper.IsRegKeyExists(Sandbox.Uninstall + @"\" + Guid + ".{ALBELIX_RB}", "ProductID"));
        }
    }
}
