using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using EVMETOR.UpgradeTool;
using Ionic.Zip;
using Microsoft.Win32;
using Xunit;

namespace Setup.Tests
{
    public class UpgradeToolTests : IDisposable
    {
        private static readonly string PackageZip = Path.Combine(Application.StartupPath, "eShop5Upgrade.zip");
        private static readonly string PackageDir = Path.Combine(Application.StartupPath, "eShop5Upgrade");

        public UpgradeToolTests()
        {
            Sandbox.Init();
            Global.sitesConfig.Clear();
            Global.IISStoped = false;
        }

        public void Dispose()
        {
            File.Delete(PackageZip);
            if (Directory.Exists(PackageDir)) Directory.Delete(PackageDir, true);
        }

        public const string SiteWebConfig = @"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <appSettings><add key=""NoRightPage"" value=""Login.aspx"" /><add key=""ClientServiceIP"" value=""10.0.0.9"" /></appSettings>
  <connectionStrings><add name=""issESHOP5"" connectionString=""{0}"" /></connectionStrings>
  <system.web><httpModules><add name=""Right"" type=""Old.RightModule"" /></httpModules></system.web>
  <system.webServer><staticContent /></system.webServer>
</configuration>";

        /// <summary>
        /// A site as the installer leaves it: files, Web.config with the Base64 connection string,
        /// and its registry entry under RegKey.
        /// </summary>
        public static string MakeSite(string db, string connection)
        {
            string dir = Sandbox.Dir(Path.Combine("EvmeTor", db));
            File.WriteAllText(Path.Combine(dir, "Web.config"), string.Format(SiteWebConfig, Convert.ToBase64String(Encoding.ASCII.GetBytes(connection))));
            File.WriteAllText(Path.Combine(dir, "login.aspx"), "old");
            Registry.SetValue(Sandbox.RegKey + "\\" + db, "Directory", dir);
            Registry.SetValue(Sandbox.RegKey + "\\" + db, "DataBase", db);
            return dir;
        }

        public static void MakePackage(Dictionary<string, string> files)
        {
            using (ZipFile zip = new ZipFile(Encoding.GetEncoding("gb2312")))
            {
                foreach (var f in files) zip.AddEntry(f.Key, f.Value, Encoding.UTF8);
                zip.Save(PackageZip);
            }
        }

        [Fact]
        public void UpgradeWeb_CopiesPackageKeepsSiteConfigAndPatchesIt()
        {
            string site = MakeSite("ALBELIX_WEB", "Persist Security Info=False;Data Source=127.0.0.1,1;database=ALBELIX_WEB;User ID=setupuser;Password=pw");
            MakePackage(new Dictionary<string, string> {
                { "login.aspx", "new" }, { "bin/EVMETOR.ESHOP5.WEB.DLL", "v2" }, { "Web.config", "<configuration />" } });

            using (frmUpgradeSystem form = new frmUpgradeSystem(new List<string> { "烘焙e家" }))
            using (DialogAnswerer answerer = new DialogAnswerer(DialogResult.OK))
            {
                SiteConfigInfo cfg = Global.sitesConfig.Single(s => s.databaseName == "ALBELIX_WEB");
                Sandbox.Call(form, "UnZipUpgradePackage_UpgradeLicense", null, new DoWorkEventArgs(null));
                Sandbox.Call(form, "UpgradeWeb", cfg, false);
                // no IIS application of the site here: the tool asks, and on OK stops all of IIS instead of one pool
                Assert.True(Global.IISStoped);
            }

            Assert.Equal("new", File.ReadAllText(Path.Combine(site, "login.aspx")));
            Assert.Equal("v2", File.ReadAllText(Path.Combine(site, "bin", "EVMETOR.ESHOP5.WEB.DLL")));
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(site, "Web.config"));
            string conn = ((XmlElement)doc.SelectSingleNode("//connectionStrings/add[@name='issESHOP5']")).GetAttribute("connectionString");
            Assert.StartsWith("Persist Security Info=True;Data Source=127.0.0.1,1;", Encoding.ASCII.GetString(Convert.FromBase64String(conn)));
            Assert.Equal("EVMETOR.ESHOP4.Backend.AppCode.RightModule", ((XmlElement)doc.SelectSingleNode("//httpModules/add")).GetAttribute("type"));
            Assert.Equal("10.0.0.9", ((XmlElement)doc.SelectSingleNode("//appSettings/add[@key='ClientServiceIP']")).GetAttribute("value"));
            Assert.NotNull(doc.SelectSingleNode("//staticContent/mimeMap[@fileExtension='.woff']"));
        }

        /// <summary>
        /// An empty program whose version resource carries the given file and product version.
        /// </summary>
        private static void MakeProgram(string dir, string file, string version)
        {
            Directory.CreateDirectory(dir);
            AssemblyName name = new AssemblyName(Path.GetFileNameWithoutExtension(file));
            AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, dir);
            ab.SetCustomAttribute(new CustomAttributeBuilder(typeof(AssemblyFileVersionAttribute).GetConstructor(new[] { typeof(string) }), new object[] { version }));
            ab.SetCustomAttribute(new CustomAttributeBuilder(typeof(AssemblyInformationalVersionAttribute).GetConstructor(new[] { typeof(string) }), new object[] { version }));
            ab.DefineVersionInfoResource();
            ab.DefineDynamicModule(name.Name, file);
            ab.Save(file);
        }

        [Fact]
        public void UpdateSendMessageTool_ReplacesTheMessageTool_WhenAVersionPartOfTheNewOneHasTwoDigits()
        {
            string site = MakeSite("ALBELIX_MSG", "Persist Security Info=True;Data Source=127.0.0.1,1;database=ALBELIX_MSG;User ID=sa;Password=pw");
            string installed = Path.Combine(StrContants.AUTOMESSAGE_MULTIV_ROOTPATH, "AutoMessServer_SOLDABEX.exe");
            MakeProgram(Path.GetDirectoryName(installed), "AutoMessServer_SOLDABEX.exe", "1.0.9.0");
            MakeProgram(Path.Combine(site, "AutoSendMessage"), "AutoMessServer_SOLDABEX.exe", "1.0.10.0");
            try
            {
                using (frmUpgradeSystem form = new frmUpgradeSystem(new List<string> { "烘焙e家" }))
                using (DialogAnswerer answerer = new DialogAnswerer(DialogResult.OK))
                {
                    Sandbox.Call(form, "UpdateSendMessgaeTool", Global.sitesConfig.Single(s => s.databaseName == "ALBELIX_MSG"));
                    Assert.Contains(answerer.Messages, m => m.Contains("本次升级程序版本较高"));
                }
                Assert.Equal("1.0.10.0", FileVersionInfo.GetVersionInfo(installed).FileVersion);
            }
            finally
            {
                File.Delete(installed);
            }
        }
    }
}
