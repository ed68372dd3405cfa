using System.Windows.Forms;
using Xunit;

namespace Setup.Tests
{
    public class SetupWizardTests
    {
        public SetupWizardTests()
        {
            Sandbox.Init();
        }

        [Fact]
        public void EnvironmentCheck_ReportsEveryRowAndPassesThroughCheckEnv()
        {
            SetupConfig.TargetFrameworkVersion = "4.5.1";
            SetupConfig.TargetFrameworkInfo = ".Net Framework 4.5.1";
            using (FrmCheck check = new FrmCheck())
            using (DialogAnswerer answerer = new DialogAnswerer(DialogResult.OK))
            {
                Sandbox.Call(check, "Check");
                ListView rows = Sandbox.Field<ListView>(check, "listCheckList");
                // CPU, memory, OS, .NET, database, IIS ... : no Windows facts here, so the OS row fails,
                // and only the CheckEnv=1 setting lets the wizard go on.
                Assert.True(rows.Items.Count >= 8, string.Join("|", answerer.Messages) + rows.Items.Count);
                Assert.Equal("操作系统", rows.Items[2].Text);
                Assert.Equal("未通过", rows.Items[2].SubItems[2].Text);
                Assert.True(check.IsPass);
                Assert.Contains("环境检测通过", answerer.Messages);
            }
        }

        [Fact]
        public void EnvironmentCheck_SqlServer2019_Passes()
        {
            const string setup = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft SQL Server\MSSQL11.MSSQLSERVER\Setup";
            Microsoft.Win32.Registry.SetValue(setup, "Version", "15.0.2000.5");
            try
            {
                string msg = "";
                string shown = SICheckHelper.GetSqlServerVersion(ref msg);
                Assert.Equal("已通过", msg);
                Assert.Equal("Microsoft SQL Server 2019 Standard Edition", shown);
            }
            finally
            {
                Microsoft.Win32.Registry.SetValue(setup, "Version", "11.0.2100.60");
            }
        }
    }
}
