using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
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
    }
}
