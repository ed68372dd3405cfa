using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EVMETOR.UpgradeTool;
using TestShared;
using Xunit;

namespace Setup.Tests
{
    /// <summary>
    /// The database jobs, on the SQL Server stand-in (stubs/SqlServer) started for this class.
    /// </summary>
    public class DatabaseTests : IDisposable
    {
        private readonly SqlServerStub _sql = new SqlServerStub();

        public DatabaseTests()
        {
            Sandbox.Init();
            Global.sitesConfig.Clear();
            Global.IISStoped = true;
        }

        public void Dispose()
        {
            _sql.Dispose();
        }

        private static void Scripts(string root, Dictionary<string, string> files)
        {
            foreach (var f in files)
            {
                string path = Path.Combine(root, f.Key);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, f.Value);
            }
        }

        private List<string> Rows(string db, string sql)
        {
            List<string> rows = new List<string>();
            using (SqlConnection conn = new SqlConnection(_sql.ConnectionStringFor(db)))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                conn.Open();
                using (SqlDataReader r = cmd.ExecuteReader())
                    while (r.Read()) rows.Add(r[0].ToString());
            }
            return rows;
        }

        private const string CreateLog = "CREATE TABLE t_setup_log (seq int IDENTITY(1,1) NOT NULL, step varchar(20))\r\nGO\r\nINSERT INTO t_setup_log(step) VALUES ('root01')\r\nGO\r\n";

        [Fact]
        public void DbInfo_ConnectionTestRefusesAWrongSaPassword_ThenGoesToInstallMode_AndTakesTheDataPathOfTheRegisteredInstance()
        {
            SetupConfig.IsMultiDB = true;
            SetupConfig.DBName = "ALBELIX_DBI";
            SetupConfig.IsDBToD = false;
            using (FrmWelcome owner = new FrmWelcome())
            using (FrmDBInfo form = new FrmDBInfo(owner))
            using (DialogAnswerer answerer = new DialogAnswerer(DialogResult.OK))
            {
                Button start = Sandbox.Field<Button>(form, "btnStart");
                Sandbox.Field<TextBox>(form, "txtServerName").Text = "127.0.0.1,1";
                Sandbox.Call(form, "btnStart_Click", null, EventArgs.Empty);
                Assert.Equal("测试连接", start.Text);
                Assert.Contains(answerer.Messages, m => m.StartsWith("连接数据库异常"));

                Sandbox.Field<TextBox>(form, "txtServerName").Text = "127.0.0.1," + _sql.Port;
                Sandbox.Field<TextBox>(form, "txtPassword").Text = "wrong";
                Sandbox.Call(form, "btnStart_Click", null, EventArgs.Empty);
                Assert.Equal("测试连接", start.Text);
                Assert.Contains(answerer.Messages, m => m.StartsWith("连接数据库异常：Login failed for user 'sa'."));

                Sandbox.Field<TextBox>(form, "txtPassword").Text = SqlServerStub.SaPassword;
                Sandbox.Call(form, "btnStart_Click", null, EventArgs.Empty);
                Assert.Equal("立即安装", start.Text);
                Assert.Equal("ALBELIX_DBI", Sandbox.Field<TextBox>(form, "txtDBName").Text);
                Assert.Equal(Sandbox.SqlBinn, Sandbox.Field<Label>(form, "lblSqlPath").Text);
                Assert.Equal(Path.Combine(Path.GetDirectoryName(Sandbox.SqlBinn), "DATA"), Sandbox.Field<TextBox>(form, "txtDBPath").Text);
                Assert.True(SIDBHelper.TestConnect());
            }
        }

        [Fact]
        public void Install_UpgradeScripts_RunByFolderLevelThenName()
        {
            SetupConfig.Location = Sandbox.Dir("EvmeTor/ALBELIX_SQL");
            Scripts(Path.Combine(SetupConfig.Location, "UPGRADE_DB"), new Dictionary<string, string> {
                { "01_create.sql", CreateLog },
                { "02_next.sql", "INSERT INTO t_setup_log(step) VALUES ('root02')" },
                { @"b_sub\c_deep\01.sql", "INSERT INTO t_setup_log(step) VALUES ('deep01')" },
                { @"a_sub\01.sql", "INSERT INTO t_setup_log(step) VALUES ('sub01')\r\ngo\r\nINSERT INTO t_setup_log(step) VALUES ('sub01b')" } });
            SIDBHelper.Server = "127.0.0.1," + _sql.Port;
            SIDBHelper.UserName = "sa";
            SIDBHelper.Password = SqlServerStub.SaPassword;
            SIDBHelper.DataBaseName = "ALBELIX_SQL";
            using (FrmInstall install = new FrmInstall(false))
            using (DialogAnswerer answerer = new DialogAnswerer(DialogResult.OK))
            {
                Sandbox.Call(install, "UpgradeDB");
                Assert.Empty(answerer.Messages);
            }
            Assert.Equal(new[] { "root01", "root02", "sub01", "sub01b", "deep01" }, Rows("ALBELIX_SQL", "SELECT step FROM t_setup_log ORDER BY seq"));
            Assert.Single(Rows("ALBELIX_SQL", "SELECT sys_var_value FROM t_sys_system WHERE sys_var_id = 'DataBase_Version'"));
        }

        private SiteConfigInfo UpgradeSite(string db, Dictionary<string, string> package, Dictionary<string, string> patches)
        {
            string site = UpgradeToolTests.MakeSite(db, "Persist Security Info=True;Data Source=127.0.0.1," + _sql.Port + ";database=" + db + ";User ID=sa;Password=" + SqlServerStub.SaPassword);
            Scripts(site, patches);
            UpgradeToolTests.MakePackage(package);
            Global.InitAppInfo();
            return Global.sitesConfig.Single(s => s.databaseName == db);
        }

        [Fact]
        public void Upgrade_Site_CopiesFilesAndRunsPackageScriptsThenSitePatches()
        {
            SiteConfigInfo site = UpgradeSite("ALBELIX_UPD",
                new Dictionary<string, string> { { "login.aspx", "v2" }, { "UPGRADE_DB/01_create.sql", CreateLog } },
                new Dictionary<string, string> { { @"PatchSQL\01_patch.sql", "INSERT INTO t_setup_log(step) VALUES ('patch')" } });
            try
            {
                using (frmUpgradeSystem form = new frmUpgradeSystem(new List<string> { "烘焙e家" }))
                using (DialogAnswerer answerer = new DialogAnswerer(DialogResult.OK))
                {
                    Sandbox.Call(form, "UnZipUpgradePackage_UpgradeLicense", null, new DoWorkEventArgs(null));
                    DoWorkEventArgs e = new DoWorkEventArgs(site);
                    Sandbox.Call(form, "UpgradeSingleSite", null, e);
                    Assert.Empty(answerer.Messages);
                }
                Assert.True(site.finishedUpgrade && site.upgradeSuccess);
                Assert.Equal("v2", File.ReadAllText(Path.Combine(site.strInstallPath, "login.aspx")));
                Assert.Equal(new[] { "root01", "patch" }, Rows("ALBELIX_UPD", "SELECT step FROM t_setup_log ORDER BY seq"));
            }
            finally
            {
                new UpgradeToolTests().Dispose();
            }
        }

        [Fact]
        public void Upgrade_FailingScript_RollsBackTheWholeRun()
        {
            SiteConfigInfo site = UpgradeSite("ALBELIX_ERR",
                new Dictionary<string, string> { { "UPGRADE_DB/01_create.sql", CreateLog }, { "UPGRADE_DB/02_bad.sql", "INSERT INTO t_no_such_table(x) VALUES (1)" } },
                new Dictionary<string, string>());
            try
            {
                using (frmUpgradeSystem form = new frmUpgradeSystem(new List<string> { "烘焙e家" }))
                using (DialogAnswerer answerer = new DialogAnswerer(DialogResult.OK))
                {
                    Sandbox.Call(form, "UnZipUpgradePackage_UpgradeLicense", null, new DoWorkEventArgs(null));
                    Assert.ThrowsAny<Exception>(() => Sandbox.Call(form, "UpgradeDB", site));
                    Assert.Contains(answerer.Messages, m => m.Contains("02_bad.sql"));
                }
                Assert.Empty(Rows("ALBELIX_ERR", "SELECT name FROM sysobjects WHERE name = 't_setup_log'"));
            }
            finally
            {
                new UpgradeToolTests().Dispose();
            }
        }

        [Fact]
        public void Upgrade_PackageScripts_RunInEveryOneOfTwelveSubfolders()
        {
            var package = new Dictionary<string, string> { { "UPGRADE_DB/01_create.sql", CreateLog } };
            for (int i = 1; i <= 12; i++)
                package.Add(string.Format("UPGRADE_DB/sub{0:00}/01.sql", i), string.Format("INSERT INTO t_setup_log(step) VALUES ('sub{0:00}')", i));
            SiteConfigInfo site = UpgradeSite("ALBELIX_SUBS", package, new Dictionary<string, string>());
            try
            {
                using (frmUpgradeSystem form = new frmUpgradeSystem(new List<string> { "烘焙e家" }))
                using (DialogAnswerer answerer = new DialogAnswerer(DialogResult.OK))
                {
                    Sandbox.Call(form, "UnZipUpgradePackage_UpgradeLicense", null, new DoWorkEventArgs(null));
                    Sandbox.Call(form, "UpgradeDB", site);
                    Assert.Empty(answerer.Messages);
                }
                Assert.Equal(Enumerable.Range(1, 12).Select(i => string.Format("sub{0:00}", i)),
                    Rows("ALBELIX_SUBS", "SELECT step FROM t_setup_log WHERE step LIKE 'sub%' ORDER BY seq"));
            }
            finally
            {
                new UpgradeToolTests().Dispose();
            }
        }

        /// <summary>
        /// Upgrades one site as the run does, checks that it ends marked failed with the next site
        /// named, and returns the messages shown on the way.
        /// </summary>
        private static List<string> UpgradeFailingSite(SiteConfigInfo site)
        {
            using (frmUpgradeSystem form = new frmUpgradeSystem(new List<string> { "烘焙e家" }))
            using (DialogAnswerer answerer = new DialogAnswerer(DialogResult.OK))
            {
                Sandbox.Call(form, "UnZipUpgradePackage_UpgradeLicense", null, new DoWorkEventArgs(null));
                DoWorkEventArgs e = new DoWorkEventArgs(site);
                Sandbox.Call(form, "UpgradeSingleSite", null, e);
                Assert.True(site.finishedUpgrade);
                Assert.False(site.upgradeSuccess);
                SiteConfigInfo next = Assert.IsType<SiteConfigInfo>(e.Result);
                Assert.False(next.finishedUpgrade);
                return answerer.Messages;
            }
        }

        [Fact]
        public void Upgrade_LockedSiteFile_MarksTheSiteFailed_AndGoesOnToTheNextSite()
        {
            UpgradeToolTests.MakeSite("ALBELIX_LCK2", "Persist Security Info=True;Data Source=127.0.0.1," + _sql.Port + ";database=ALBELIX_LCK2;User ID=sa;Password=" + SqlServerStub.SaPassword);
            SiteConfigInfo site = UpgradeSite("ALBELIX_LCK",
                new Dictionary<string, string> { { "login.aspx", "v2" }, { "UPGRADE_DB/01_create.sql", CreateLog } },
                new Dictionary<string, string>());
            try
            {
                // the site's page held open by another program (IIS worker, editor): it can't be replaced
                using (new FileStream(Path.Combine(site.strInstallPath, "login.aspx"), FileMode.Open, FileAccess.Read, FileShare.None))
                    Assert.NotEmpty(UpgradeFailingSite(site));
            }
            finally
            {
                new UpgradeToolTests().Dispose();
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Upgrade_FailingScript_MarksTheSiteFailed_AndGoesOnToTheNextSite(bool inPackage)
        {
            string db = inPackage ? "ALBELIX_BAD" : "ALBELIX_BADP";
            UpgradeToolTests.MakeSite(db + "2", "Persist Security Info=True;Data Source=127.0.0.1," + _sql.Port + ";database=" + db + "2;User ID=sa;Password=" + SqlServerStub.SaPassword);
            var package = new Dictionary<string, string> { { "UPGRADE_DB/01_create.sql", CreateLog } };
            var patches = new Dictionary<string, string>();
            (inPackage ? package : patches).Add(inPackage ? "UPGRADE_DB/02_bad.sql" : @"PatchSQL\01_bad.sql", "INSERT INTO t_no_such_table(x) VALUES (1)");
            SiteConfigInfo site = UpgradeSite(db, package, patches);
            try
            {
                Assert.Contains(UpgradeFailingSite(site), m => m.Contains("_bad.sql"));
            }
            finally
            {
                new UpgradeToolTests().Dispose();
            }
        }
    }
}
