using System;
using System.IO;
using System.Text;
using EVMETOR.Common;
using EVMETOR.Common.Common;
using Xunit;

namespace Win32.Tests
{
    /// <summary>
    /// EVMETOR.Common's ini files and file-in-use check, run under Mono through stubs/win32.
    /// </summary>
    public class IniFileTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "win32-" + Guid.NewGuid().ToString("N"));

        public IniFileTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ValueWrittenIsReadBack()
        {
            Gfunc.InitFile = Path.Combine(dir, "albeLixConfig.ini");
            Gfunc.SaveConfigValue("DbServer", "127.0.0.1");
            Gfunc.SaveConfigValue("DbName", "烘焙库");
            Gfunc.SaveConfigValue("DBSERVER", "localhost");

            Assert.Equal("localhost", Gfunc.GetConfigValue("DbServer", ""));
            Assert.Equal("烘焙库", Gfunc.GetConfigValue("dbname", ""));
            Assert.Equal("[DBSet]\r\nDbServer=localhost\r\nDbName=烘焙库\r\n", File.ReadAllText(Gfunc.InitFile));
        }

        [Fact]
        public void MissingKeyReturnsItsDefault()
        {
            // PubFunc joins the folder and "\albeLixConfig.ini" with a backslash.
            Assert.Equal("1433", PubFunc.GetConfigValue("DbPort", "1433", dir));
            FileOper.SetLocalSysParam("DBSet", "DbName", "shop", Path.Combine(dir, "albeLixConfig.ini"));
            Assert.Equal("shop", PubFunc.GetConfigValue("DbName", "", dir));
            Assert.Equal("1433", PubFunc.GetConfigValue("DbPort", "1433", dir));
            Assert.Equal("0", FileOper.GetLocalSysParam("SysManage", "DbName", "0", PubFunc.InitFile));
        }

        [Fact]
        public void SecondSectionInTheSameFileIsKept()
        {
            string file = Path.Combine(dir, "AppConfig");
            FileOper.SetLocalSysParam("DBSet", "DbName", "one", file);
            FileOper.SetLocalSysParam("SysManage", "DEBUG", "1", file);
            FileOper.SetLocalSysParam("DBSet", "DbName", "two", file);
            FileOper.SetLocalSysParam("DBSet", "DbUser", "sa", file);

            Assert.Equal("1", FileOper.GetLocalSysParam("SysManage", "DEBUG", "0", file));
            Assert.Equal("two", FileOper.GetLocalSysParam("DBSet", "DbName", "", file));
            Assert.Equal("[DBSet]\r\nDbName=two\r\nDbUser=sa\r\n[SysManage]\r\nDEBUG=1\r\n", File.ReadAllText(file));
        }

        [Fact]
        public void AnsiFileKeepsItsEncodingAndBytes()
        {
            Encoding gbk = Encoding.GetEncoding(936);
            string file = Path.Combine(dir, "Daldevan.ini");
            File.WriteAllBytes(file, gbk.GetBytes("; 收银机\r\n[Daldevan]\r\nCusName = \"老店\" \r\nPayFlag=0\r\n\r\n[pos]\r\nx=1"));

            Assert.Equal("老店", FileOper.GetLocalSysParam("Daldevan", "CusName", "", file));
            FileOper.SetLocalSysParam("Daldevan", "ReturnMemo", "已付", file);
            FileOper.SetLocalSysParam("Daldevan", "PayFlag", "1", file);

            Assert.Equal(gbk.GetBytes("; 收银机\r\n[Daldevan]\r\nCusName = \"老店\" \r\nPayFlag=1\r\nReturnMemo=已付\r\n\r\n[pos]\r\nx=1"),
                File.ReadAllBytes(file));
        }

        [Fact]
        public void FileHeldOpenIsInUse()
        {
            string file = Path.Combine(dir, "item.xls");
            File.WriteAllText(file, "x");

            Assert.False(PubFunc.FileIsUsed(file));
            using (new FileStream(file, FileMode.Open, FileAccess.Read))
                Assert.True(PubFunc.FileIsUsed(file));
            Assert.False(PubFunc.FileIsUsed(file));
            Assert.True(PubFunc.FileIsUsed(file + ".missing"));
        }
    }
}
