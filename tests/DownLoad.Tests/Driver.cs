using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using eShop5POS.BLL;
using EVMETOR.DownLoad;
using EVMETOR.DownLoad.Load;
using EVMETOR.DownLoad.Sys;
using EVMETOR.DownLoad.UI;
using Ionic.Zip;
using Xunit;

namespace DownLoad.Tests
{
    /// <summary>
    /// Scenarios run by PosFolder.Run in a child process started from a POS folder, so that the
    /// program's classes find item.db, log\, Application.xml and the ini there. A failed Assert ends
    /// the child with exit code 1.
    /// </summary>
    public static class Driver
    {
        [STAThread]
        public static int Main(string[] args)
        {
            try
            {
                typeof(Driver).GetMethod(args[0]).Invoke(null, new object[] { args });
                return 0;
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
                return 1;
            }
        }

        private static object Member(object obj, string name)
        {
            FieldInfo f = obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            return f.GetValue(obj);
        }

        private static void Call(object obj, string name, params object[] args)
        {
            obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(obj, args);
        }

        /// <summary>Pumps the window messages (the progress lines are logged on the UI thread) until the log holds the text count times.</summary>
        private static void WaitForLog(string text, int count)
        {
            for (int i = 0; i < 1200; i++)
            {
                Application.DoEvents();
                if (CountLog(text) >= count) return;
                Thread.Sleep(50);
            }
            throw new TimeoutException(text);
        }

        private static int CountLog(string text)
        {
            string log = Path.Combine(Application.StartupPath, "log", "DownLoad" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
            return File.Exists(log) ? PosFolder.Count(File.ReadAllText(log), text) : 0;
        }

        private const string DownloadEnded = "正在测试服务器连接，准备下一次下载";

        /// <summary>Window start (no arguments), then F1 (full) or F2 (incremental) on the exchange window.</summary>
        public static void Keys(string[] args)
        {
            Assert.True(LoadFactory.InitVar(new string[0]));
            FrmEx ex = new FrmEx();
            Form frm = (Form)Member(ex, "dataEx");
            frm.Show();
            Application.DoEvents();
            int ended = CountLog(DownloadEnded);
            Call(frm, "FrmDataExchange_KeyDown", frm, new KeyEventArgs(args[1] == "F1" ? System.Windows.Forms.Keys.F1 : System.Windows.Forms.Keys.F2));
            WaitForLog(DownloadEnded, ended + 1);
        }

        /// <summary>The automatic download timer: armed from the ini period (at least 15 minutes) and, when it fires, an incremental download.</summary>
        public static void Timer(string[] args)
        {
            Assert.True(LoadFactory.InitVar(new string[0]));
            FrmEx ex = new FrmEx();
            System.Timers.Timer timer = (System.Timers.Timer)Member(ex, "timerDown");
            Assert.True(timer.Enabled);
            Assert.Equal(15 * 60 * 1000, timer.Interval);
            Form frm = (Form)Member(ex, "dataEx");
            frm.Show();
            Application.DoEvents();
            int ended = CountLog(DownloadEnded);
            new Thread(() => Call(ex, "timerDown_Elapsed", timer, null)).Start();
            WaitForLog(DownloadEnded, ended + 1);
            Assert.True(RetailGlobal.IsAutoDownload);
            Assert.False(RetailGlobal.IsGetAll);
        }

        /// <summary>First run without Application.xml: the setup window takes branch and POS from the server.</summary>
        public static void InitData(string[] args)
        {
            System.Windows.Forms.Timer driver = new System.Windows.Forms.Timer { Interval = 200 };
            driver.Tick += (s, e) =>
            {
                FrmInitData init = null;
                foreach (Form f in Application.OpenForms) init = init ?? f as FrmInitData;
                if (init != null)
                {
                    driver.Stop();
                    ((TextBox)Member(init, "txtServerUrl")).Text = args[1];
                    Call(init, "btnConnect_Click", init, EventArgs.Empty);
                    ((ComboBox)Member(init, "cboBranch")).SelectedValue = "0001";
                    ((ComboBox)Member(init, "cboPos")).SelectedValue = "02";
                    Call(init, "btnOk_Click", init, EventArgs.Empty);
                }
            };
            driver.Start();
            Assert.True(LoadFactory.InitVar(new[] { "show" }));
            Assert.Equal("0001", RetailGlobal.BranchNo);
            Assert.Equal("02", RetailGlobal.PosId);
            Assert.Equal(args[1], RetailGlobal.ServerUrl);
        }

        /// <summary>Started by the POS from another working folder: the settings still come from the program folder.</summary>
        public static void OtherFolder(string[] args)
        {
            Environment.CurrentDirectory = Path.GetTempPath();
            Assert.True(LoadFactory.InitVar(new string[0]));
            Assert.Equal("0001", RetailGlobal.BranchNo);
            Assert.Equal("01", RetailGlobal.PosId);
        }

        private static string DataFile(string name, params object[] rows)
        {
            string file = Path.Combine(Application.StartupPath, name + ".db");
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + file))
            {
                conn.Open();
                new SQLiteCommand("create table t_bd_item_info (item_no TEXT, item_name TEXT, sale_price NUMERIC, time_stamp INTEGER)", conn).ExecuteNonQuery();
                for (int i = 0; i < rows.Length; i += 4)
                {
                    SQLiteCommand cmd = new SQLiteCommand("insert into t_bd_item_info values (@a, @b, @c, @d)", conn);
                    cmd.Parameters.AddWithValue("@a", rows[i]);
                    cmd.Parameters.AddWithValue("@b", rows[i + 1]);
                    cmd.Parameters.AddWithValue("@c", rows[i + 2]);
                    cmd.Parameters.AddWithValue("@d", rows[i + 3]);
                    cmd.ExecuteNonQuery();
                }
            }
            return file;
        }

        private static object ItemDb(string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Path.Combine(Application.StartupPath, "item.db")))
            {
                conn.Open();
                return new SQLiteCommand(sql, conn).ExecuteScalar();
            }
        }

        private static PosBll OpenBll()
        {
            RetailGlobal.BranchNo = "0001";
            RetailGlobal.PosId = "01";
            PosBll bll = new PosBll();
            bll.dbOpen();
            return bll;
        }

        /// <summary>Break points: kept per branch and POS across a reopen, moved by each chunk; an incremental import merges by key, a full one starts anew.</summary>
        public static void BreakPoint(string[] args)
        {
            PosBll bll = OpenBll();
            bll.ImportItemInfo_New(DataFile("chunk1", "A001", "Bread", 5, 100L, "A002", "Cake", 20, 101L), false);
            Assert.Equal("0x0000000000000065", bll.GetBreakPoint_New()["t_bd_item_info"]);

            bll.dbClose();
            bll.dbOpen();
            Assert.Equal(101L, bll.GetBreakPoint("0001", "01")["t_bd_item_info"]);
            Assert.False(bll.GetBreakPoint("0002", "01").ContainsKey("t_bd_item_info"));

            bll.ImportItemInfo_New(DataFile("chunk2", "A001", "Bread", 6, 102L), false);
            Assert.Equal(6L, Convert.ToInt64(ItemDb("select sale_price from t_bd_item_info where item_no = 'A001'")));
            Assert.Equal(2L, ItemDb("select count(*) from t_bd_item_info"));
            Assert.Equal(102L, bll.GetBreakPoint("0001", "01")["t_bd_item_info"]);

            bll.ImportItemInfo(DataFile("all", "A003", "Milk", 3, 50L), true, "0x0000000000000032");
            Assert.Equal(1L, ItemDb("select count(*) from t_bd_item_info"));
            Assert.Equal(50L, bll.GetBreakPoint("0001", "01")["t_bd_item_info"]);
        }

        /// <summary>A zip with another password, a file that is no zip and a data file without the data set's table are refused.</summary>
        public static void BadZip(string[] args)
        {
            PosBll bll = OpenBll();
            string db = DataFile("Item_0001_01_1");
            string wrongPassword = Path.Combine(Application.StartupPath, "wrong.zip");
            using (ZipFile zip = new ZipFile())
            {
                zip.Password = "another";
                zip.AddFile(db, string.Empty);
                zip.Save(wrongPassword);
            }
            Assert.Throws<BadPasswordException>(() => UnZipClass.UnZip(wrongPassword, Application.StartupPath, "<zip-password>"));
            string broken = Path.Combine(Application.StartupPath, "broken.zip");
            File.WriteAllText(broken, "not a zip");
            Assert.ThrowsAny<ZipException>(() => UnZipClass.UnZip(broken, Application.StartupPath, "<zip-password>"));
            Assert.Throws<InvalidDataException>(() => bll.ImportVipInfo_New(db, false));
        }

        /// <summary>A table of item.db whose columns differ from item.sql is rebuilt, and CheckDB says so.</summary>
        public static void CheckDb(string[] args)
        {
            PosBll bll = OpenBll();
            Assert.True(bll.CheckDB());
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Path.Combine(Application.StartupPath, "item.db")))
            {
                conn.Open();
                new SQLiteCommand("drop table t_rm_vip_info; create table t_rm_vip_info (card_no TEXT)", conn).ExecuteNonQuery();
            }
            Assert.False(bll.CheckDB());
            Assert.True(bll.CheckDB());
        }
    }
}
