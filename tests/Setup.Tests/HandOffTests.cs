using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using EVMETOR.UpgradeTool;
using PosServer;
using PosServer.BLL;
using Xunit;

namespace Setup.Tests
{
    public class HandOffTests
    {
        public HandOffTests()
        {
            Sandbox.Init();
        }

        [Fact]
        public void RegistrationFile_WrittenByTheUpgradeTool_IsRegisteredByTheAutoRegProgram()
        {
            SiteConfigInfo site = new SiteConfigInfo { databaseName = "ALBELIX_HO", connectionString = "Persist Security Info=True;Data Source=127.0.0.1,14330;database=ALBELIX_HO;User ID=setupuser;Password=pw" };
            string line;
            using (frmUpgradeSystem tool = new frmUpgradeSystem())
            {
                // the licence server does not answer: the lock number falls back to 00000000
                line = (string)Sandbox.Call(tool, "GetBoss3RegInfo", site, "0A1B");
            }
            Assert.Equal("127.0.0.1,14330,ALBELIX_HO,mssqlserver,eShop5,00000000_0A1B,", line);
            Directory.CreateDirectory("c:");
            File.WriteAllText(AutoReg.REG_FILE, line + "\r\n");
            try
            {
                using (PosServer.FrmDBInfo frm = new PosServer.FrmDBInfo(0, null))
                {
                    frm.Show();
                    Application.DoEvents();
                    Assert.Equal("注册成功", Sandbox.Field<Label>(frm, "lblStatus").Text);
                }
                Assert.Equal("ALBELIX_HO", SetupConfig.GetLocalSysParam("Reg", "DbName", "", AutoReg.IniPath));
                Assert.Equal("00000000_0A1B", SetupConfig.GetLocalSysParam("Reg", "DogNo", "", AutoReg.IniPath));
                Assert.False(File.Exists(AutoReg.REG_FILE));
            }
            finally
            {
                File.Delete(AutoReg.IniPath);
            }
        }
    }
}
