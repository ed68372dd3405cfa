using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using EVMETOR.DownLoad.Sys;
using Xunit;

namespace DownLoad.Tests
{
    /// <summary>
    /// One test per job of the download program, from its start, against the head-office stand-ins.
    /// </summary>
    [Collection("DownLoad")]
    public class JobTests
    {
        private const string DownloadEnded = "正在测试服务器连接，准备下一次下载";

        private static long Long(object value) { return Convert.ToInt64(value); }

        /// <summary>Starts the program with the arguments and stops it once a download has ended.</summary>
        private static void RunProgram(PosFolder pos, int downloads, params string[] args)
        {
            using (Process p = pos.Start("EVMETOR.DownLoad.exe", args))
            {
                try { pos.WaitForLog(DownloadEnded, downloads); }
                finally { p.Kill(); p.WaitForExit(); }
            }
        }

        [Fact]
        public void CommandLineFullThenIncrementalDownload()
        {
            using (HeadOffice ho = new HeadOffice())
            using (PosFolder pos = new PosFolder(ho.Url))
            {
                RunProgram(pos, 1, "auto", "getall");
                Assert.Equal(2L, pos.ItemDb("select count(*) from t_bd_item_info"));
                Assert.Equal(4.5, Convert.ToDouble(pos.ItemDb("select sale_price from t_pc_branch_price where item_no = 'A001'")));
                Assert.Equal(1L, pos.ItemDb("select count(*) from t_pc_branch_price"));
                Assert.Equal("P001", pos.ItemDb("select plan_no from t_rm_plan_detail"));
                Assert.Equal("A002", pos.ItemDb("select Item_no from t_rm_plan_exceptgoods where Plan_no = 'P001'"));
                Assert.Equal("V1", pos.ItemDb("select card_type from t_rm_vip_info where card_no = 'C001'"));

                // an item inserted with no time_stamp (as 018's import does), a price changed by a plain UPDATE
                ho.Exec(@"insert into t_bd_item_info (item_no, item_name, item_clsno, price, sale_price, status) values ('A003', 'Milk', '01', 2, 3, '1');
update t_bd_item_info set sale_price = 7 where item_no = 'A001';
insert into t_sys_cm_data_new (flow_id, table_name, key_name, key_value) values (1, 't_bd_item_info', 'item_no', 'A002');
insert into t_sys_cm_data_new (flow_id, table_name, key_name, key_value) values (2, 't_bd_item_barcode', 'item_barcode', '690001')");
                RunProgram(pos, 2, "auto");
                Assert.Equal(3L, Long(pos.ItemDb("select sale_price from t_bd_item_info where item_no = 'A003'")));
                Assert.Equal(7L, Long(pos.ItemDb("select sale_price from t_bd_item_info where item_no = 'A001'")));
                Assert.Equal(0L, pos.ItemDb("select count(*) from t_bd_item_info where item_no = 'A002'"));
                Assert.Equal(0L, pos.ItemDb("select count(*) from t_bd_item_barcode"));
            }
        }

        [Fact]
        public void F2TakesOnlyNewerRowsAndF1TakesAll()
        {
            using (HeadOffice ho = new HeadOffice())
            using (PosFolder pos = new PosFolder(ho.Url))
            {
                pos.Run("Keys", "F2");
                Assert.Equal(20L, Long(pos.ItemDb("select sale_price from t_bd_item_info where item_no = 'A002'")));

                ho.Exec("update t_bd_item_info set sale_price = 6 where item_no = 'A001'");
                pos.ItemDb("update t_bd_item_info set sale_price = 99 where item_no = 'A002'");
                pos.Run("Keys", "F2");
                Assert.Equal(6L, Long(pos.ItemDb("select sale_price from t_bd_item_info where item_no = 'A001'")));
                Assert.Equal(99L, Long(pos.ItemDb("select sale_price from t_bd_item_info where item_no = 'A002'")));

                pos.Run("Keys", "F1");
                Assert.Equal(20L, Long(pos.ItemDb("select sale_price from t_bd_item_info where item_no = 'A002'")));
            }
        }

        [Fact]
        public void TimerStartsAnIncrementalDownload()
        {
            using (HeadOffice ho = new HeadOffice())
            using (PosFolder pos = new PosFolder(ho.Url, "[pos]\npos_item_getTime=5\n"))
            {
                pos.Run("Timer");
                Assert.Equal(2L, pos.ItemDb("select count(*) from t_bd_item_info"));
            }
        }

        [Fact]
        public void MailboxCommandsAreActedOnAndStatusIsWrittenBack()
        {
            using (HeadOffice ho = new HeadOffice())
            using (PosFolder pos = new PosFolder(ho.Url))
            {
                // The POS front end's process, which the program watches before it reads the mailbox.
                File.Copy("/bin/sleep", Path.Combine(pos.Dir, "POS.net.exe"));
                using (Process front = Process.Start(Path.Combine(pos.Dir, "POS.net.exe"), "600"))
                using (Process p = pos.Start("EVMETOR.DownLoad.exe"))
                {
                    try
                    {
                        pos.WaitForLog("POS.net.exe已启动", 1);
                        RetailGlobal.InitFile = pos.IniFile;
                        PipeHelper mailbox = new PipeHelper();
                        Func<string, bool> send = c => mailbox.PipeSendData("EVMETOR.Download.eShop5.command", new System.Text.StringBuilder(c));

                        send("command\thide");
                        pos.WaitForLog("执行命令 hide 隐藏窗口", 1);
                        send("command\tauto\tgetall");
                        pos.WaitForLog(DownloadEnded, 1);
                        Assert.Equal(2L, pos.ItemDb("select count(*) from t_bd_item_info"));
                        send("command\tauto\tautoshow");
                        pos.WaitForLog("执行命令 autoshow 自动下载后隐藏窗口", 1);
                        send("command\tshow");
                        pos.WaitForLog("执行命令 show 显示窗口", 1);

                        string status = string.Empty;
                        for (int i = 0; i < 100 && !status.StartsWith("down\t"); i++)
                        {
                            Thread.Sleep(100);
                            status = mailbox.PipeGetData("EVMETOR.Download.eShop5.data");
                        }
                        Assert.StartsWith("down\t", status);
                        Thread.Sleep(1000);
                        Assert.Equal(1, PosFolder.Count(pos.Log, "已执行命令 command\tauto\tgetall"));
                        Assert.Equal(string.Empty, mailbox.PipeGetData("EVMETOR.Download.eShop5.command"));
                    }
                    finally
                    {
                        p.Kill();
                        front.Kill();
                    }
                }
            }
        }

        [Fact]
        public void OldLogsAreClearedAtADownload()
        {
            using (HeadOffice ho = new HeadOffice())
            using (PosFolder pos = new PosFolder(ho.Url, "[sys]\nClearPosPersisDay=30\nClearPosLogDay=7\n"))
            {
                Directory.CreateDirectory(Path.Combine(pos.Dir, "log", "print"));
                Directory.CreateDirectory(Path.Combine(pos.Dir, "databak"));
                string oldLog = Path.Combine(pos.Dir, "log", "print", "old.txt"), newLog = Path.Combine(pos.Dir, "log", "print", "new.txt");
                string oldBak = Path.Combine(pos.Dir, "databak", "sale.db");
                foreach (string f in new[] { oldLog, newLog, oldBak }) File.WriteAllText(f, "x");
                File.SetLastWriteTime(oldLog, DateTime.Today.AddDays(-31));
                File.SetLastWriteTime(oldBak, DateTime.Today.AddDays(-40));

                RunProgram(pos, 1, "auto");
                Thread.Sleep(500);
                Assert.False(File.Exists(oldLog));
                Assert.False(File.Exists(oldBak));
                Assert.True(File.Exists(newLog));
                Assert.Contains("ClearPosLogDate=" + DateTime.Today.ToString("yyyy-MM-dd"), File.ReadAllText(pos.IniFile));
            }
        }

        [Fact]
        public void FirstRunSetupWritesApplicationXml()
        {
            using (HeadOffice ho = new HeadOffice())
            using (PosFolder pos = new PosFolder(null))
            {
                pos.Run("InitData", ho.Url);
                string xml = File.ReadAllText(Path.Combine(pos.Dir, "Application.xml"));
                Assert.Contains("<PosId>02</PosId>", xml);
                Assert.Contains("<BranchNo>0001</BranchNo>", xml);
            }
        }

        [Fact]
        public void StartFromAnotherFolderReadsApplicationXml()
        {
            using (HeadOffice ho = new HeadOffice())
            using (PosFolder pos = new PosFolder(ho.Url))
            {
                pos.Run("OtherFolder");
            }
        }
    }
}
