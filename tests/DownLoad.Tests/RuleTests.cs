using System;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using eShop5POS.BLL;
using EVMETOR.DownLoad.Sys;
using Ionic.Zip;
using Xunit;

namespace DownLoad.Tests
{
    /// <summary>
    /// The rules the download jobs rest on, through the program's own classes: break points, the
    /// incremental import, bad zips, the POS mailbox and the old-log clean-up.
    /// </summary>
    [Collection("DownLoad")]
    public class RuleTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "dl-rules-" + Guid.NewGuid().ToString("N"));
        private readonly PosBll _bll = new PosBll();

        public RuleTests()
        {
            Directory.CreateDirectory(_dir);
            File.Delete(Path.Combine(Application.StartupPath, "item.db"));
            RetailGlobal.BranchNo = "0001";
            RetailGlobal.PosId = "01";
            RetailGlobal.InitFile = Path.Combine(_dir, "soldabexPOS.ini");
            _bll.dbOpen();
        }

        public void Dispose()
        {
            _bll.dbClose();
            Directory.Delete(_dir, true);
        }

        /// <summary>A downloaded data file as the head office builds it: one table with time_stamp.</summary>
        private string ItemDb(string name, params object[] rows)
        {
            string file = Path.Combine(_dir, name + ".db");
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

        private object ItemDbValue(string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Path.Combine(Application.StartupPath, "item.db")))
            {
                conn.Open();
                return new SQLiteCommand(sql, conn).ExecuteScalar();
            }
        }

        [Fact]
        public void BreakPointResumesAfterReopenAndIncrementalMergesNewerRows()
        {
            _bll.ImportItemInfo_New(ItemDb("chunk1", "A001", "面包", 5, 100L, "A002", "蛋糕", 20, 101L), false);
            Assert.Equal("0x0000000000000065", _bll.GetBreakPoint_New()["t_bd_item_info"]);

            _bll.dbClose();
            _bll.dbOpen();
            Assert.Equal(101L, _bll.GetBreakPoint("0001", "01")["t_bd_item_info"]);
            Assert.False(_bll.GetBreakPoint("0002", "01").ContainsKey("t_bd_item_info"));

            _bll.ImportItemInfo_New(ItemDb("chunk2", "A001", "面包", 6, 102L), false);
            Assert.Equal(6L, Convert.ToInt64(ItemDbValue("select sale_price from t_bd_item_info where item_no = 'A001'")));
            Assert.Equal(2L, ItemDbValue("select count(*) from t_bd_item_info"));
            Assert.Equal(102L, _bll.GetBreakPoint("0001", "01")["t_bd_item_info"]);

            // A full download starts the table anew.
            _bll.ImportItemInfo(ItemDb("all", "A003", "牛奶", 3, 50L), true, "0x0000000000000032");
            Assert.Equal(1L, ItemDbValue("select count(*) from t_bd_item_info"));
            Assert.Equal(50L, _bll.GetBreakPoint("0001", "01")["t_bd_item_info"]);
        }

        [Fact]
        public void BadZipIsReported()
        {
            string db = ItemDb("Item_0001_01_1");
            string wrongPassword = Path.Combine(_dir, "wrong.zip");
            using (ZipFile zip = new ZipFile())
            {
                zip.Password = "another";
                zip.AddFile(db, string.Empty);
                zip.Save(wrongPassword);
            }
            Assert.Throws<BadPasswordException>(() => UnZipClass.UnZip(wrongPassword, _dir, "<zip-password>"));

            string broken = Path.Combine(_dir, "broken.zip");
            File.WriteAllText(broken, "not a zip");
            Assert.ThrowsAny<ZipException>(() => UnZipClass.UnZip(broken, _dir, "<zip-password>"));

            // A data file without the data set's table is refused, and nothing is imported.
            Assert.Throws<InvalidDataException>(() => _bll.ImportVipInfo_New(db, false));
        }

        [Fact]
        public void CheckDbRebuildsATableOfAnotherShape()
        {
            Assert.True(_bll.CheckDB());
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Path.Combine(Application.StartupPath, "item.db")))
            {
                conn.Open();
                new SQLiteCommand("drop table t_rm_vip_info; create table t_rm_vip_info (card_no TEXT)", conn).ExecuteNonQuery();
            }
            Assert.False(_bll.CheckDB());
            Assert.True(_bll.CheckDB());
        }

        [Fact]
        public void MailboxCommandIsTakenOnce()
        {
            PipeHelper pos = new PipeHelper();
            Assert.True(pos.PipeSendData("EVMETOR.Download.eShop5.command", new System.Text.StringBuilder("command\tauto\tgetall")));
            PipeHelper down = new PipeHelper();
            Assert.Equal("command\tauto\tgetall", down.PipeGetData("EVMETOR.Download.eShop5.command"));
            Assert.Equal(string.Empty, down.PipeGetData("EVMETOR.Download.eShop5.command"));
        }
    }
}
