using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVMETOR.albeLix.DataTools;
using EVMETOR.AutoMess_SOLDABEX.BLL;
using EVMETOR.AutoMess_SOLDABEX.Model;
using EVMETOR.Common;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace AlbeLix.Tests
{
    /// <summary>Jobs of the data tools (018) and the document check (Inspection) on the database stand-in.</summary>
    [Collection("site")]
    public class DataToolsTests
    {
        private readonly Site _site;

        public DataToolsTests(Site site) { _site = site; }

        [Fact]
        public void Backup_ThenRestore_GivesBackTheBackedUpData()
        {
            _site.Use("bak");
            _site.Exec("insert into t_bd_item_brand(item_brand,item_brandname) values('B1','品牌一')");
            string file = Path.Combine(Path.GetTempPath(), _site.Db + ".bak");
            FrmDBBackup backup = new FrmDBBackup();
            Ui.Get<TextBox>(backup, "txtBackupFilePath").Text = file;
            using (Ui ui = new Ui())
            {
                Ui.Click(backup, "btnBackup_Click");
                Assert.Contains("备份数据库成功", ui.AllMessages);
            }
            _site.Exec("delete from t_bd_item_brand");
            _site.Exec("insert into t_bd_item_brand(item_brand,item_brandname) values('B2','品牌二')");

            FrmDBRestore.InitFile = Gfunc.InitFile;
            FrmDBRestore restore = new FrmDBRestore();
            Ui.Get<TextBox>(restore, "txtRestoreFilePath").Text = file;
            Ui.Get<TextBox>(restore, "txtRestoreName").Text = _site.Db;
            using (Ui ui = new Ui())
            {
                restore.RestorDataBase();
                Assert.True(ui.AllMessages.Contains("还原数据库成功"), ui.AllMessages);
            }
            // the restore killed the sessions on the database, pooled ones among them
            System.Data.SqlClient.SqlConnection.ClearAllPools();
            DataTable dt = _site.Query("select item_brand from t_bd_item_brand");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("B1", dt.Rows[0][0]);
            File.Delete(file);
        }

        /// <summary>An Excel file of one sheet with the given rows (the first is the header).</summary>
        private string Xls(string name, params string[][] rows) { return Book(new HSSFWorkbook(), name + ".xls", rows); }

        /// <summary>The same in the newer format (.xlsx).</summary>
        private string Xlsx(string name, params string[][] rows) { return Book(new XSSFWorkbook(), name + ".xlsx", rows); }

        /// <summary>A cell starting with "=" is a formula, saved with its result as Excel saves it.</summary>
        private string Book(IWorkbook book, string name, string[][] rows)
        {
            string file = Path.Combine(Path.GetTempPath(), _site.Db + name);
            ISheet sheet = book.CreateSheet(name);
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++)
                {
                    if (rows[r][c].StartsWith("=")) row.CreateCell(c).SetCellFormula(rows[r][c].Substring(1));
                    else row.CreateCell(c).SetCellValue(rows[r][c]);
                }
            }
            book.GetCreationHelper().CreateFormulaEvaluator().EvaluateAll();
            using (FileStream fs = File.Create(file)) book.Write(fs);
            return file;
        }

        [Fact]
        public void ExcelImport_CheckFlagsTheBadRow_ImportTakesTheGoodRowAndRejectsTheBadOne()
        {
            _site.Use("imp");
            string brands = Xls("brand", new[] { "品牌编码", "品牌名称" }, new[] { "B1", "品牌一" }, new[] { "B-2!", "品牌二" });
            // the import takes branch codes of 4 or 6 characters (and reads as many columns as the header has)
            string branches = Xls("branch", new[] { "门店编码", "门店名称", "门店类型", "价格出处", "负责人", "地址", "邮编", "邮箱", "电话", "传真" },
                new[] { "0001", "一店", "0" }, new[] { "12", "二店", "0" });
            // a member with a Chinese name (two bytes a character, as the import cuts it), 性别 男 and a balance
            string vips = Xls("vip", new[] { "会员类别", "会员卡号", "卡面号", "卡内积分", "卡内余额", "姓名", "性别", "手机", "身份证", "出生日期", "住址", "总积分", "会员到期", "储值到期", "门店" },
                new[] { "01", "V100", "V100", "0", "30.5", "张三丰", "男", "13800000100" });

            FrmImportData frm = new FrmImportData();
            Ui.Get<TextBox>(frm, "txtPassWord").Text = DateTime.Now.ToString("yyyyMMdd");
            Ui.Get<CheckBox>(frm, "chbBrand").Checked = true;
            Ui.Get<TextBox>(frm, "txtBrand").Text = brands;
            Ui.Get<CheckBox>(frm, "chbBranch").Checked = true;
            Ui.Get<TextBox>(frm, "txtBranch").Text = branches;
            Ui.Get<CheckBox>(frm, "chbVip").Checked = true;
            Ui.Get<TextBox>(frm, "txtVip").Text = vips;
            using (new Ui()) Ui.Click(frm, "btnCheck_Click");
            Assert.Contains("1条有错误,请查看日志", Ui.Get<LinkLabel>(frm, "lklBrand").Text);
            Assert.Contains("1条有错误,请查看日志", Ui.Get<LinkLabel>(frm, "lklBranch").Text);
            Assert.Equal("会员档案校验无误,共1条！", Ui.Get<LinkLabel>(frm, "lklVip").Text);

            using (new Ui(text => text.Contains("档案异常检查") ? DialogResult.Cancel : (DialogResult?)null))
                Ui.Click(frm, "btnImport_Click");
            Assert.Equal("品牌一", _site.Scalar("select item_brandname from t_bd_item_brand where item_brand='B1'"));
            Assert.Equal(1, Convert.ToInt32(_site.Scalar("select count(*) from t_bd_item_brand")));
            Assert.Equal("B-2!", _site.Scalar("select item_brand from t_bd_item_brand_error"));
            Assert.Equal("12", _site.Scalar("select branch_no from t_bd_branch_info_error"));

            // the imported member is active, so the low-balance notice (023) selects it
            _site.Exec("insert into t_rm_vip_type(type_id,type_name) values('01','普通会员')");
            _site.Exec("insert into mess_t_vip_message(mess_type,oper_type,send_flag,send_flag_wx,branch_no,card_id,oper_date) values('0','D','0','2','0000','V100',getdate())");
            GlobalVar.ServerName = "127.0.0.1," + _site.Stub.Port;
            GlobalVar.DataBase = _site.Db;
            GlobalVar.DbLogin = GlobalVar.DbPassword = "sa";
            DataTable notice = new DataOfSqlServer().GetVipSaveScore(0);
            Assert.Equal("张三丰", notice.Rows.Cast<DataRow>().Single(r => (string)r["card_id"] == "V100")["vip_name"]);
            File.Delete(brands);
            File.Delete(branches);
            File.Delete(vips);
        }

        [Fact]
        public void ExcelImport_NewerFormatWorkbook_IsCheckedAndImported()
        {
            _site.Use("impx");
            string brands = Xlsx("brandx", new[] { "品牌编码", "品牌名称" }, new[] { "B1", "=\"品牌\"&\"一\"" });
            FrmImportData frm = new FrmImportData();
            Ui.Get<TextBox>(frm, "txtPassWord").Text = DateTime.Now.ToString("yyyyMMdd");
            Ui.Get<CheckBox>(frm, "chbBrand").Checked = true;
            Ui.Get<TextBox>(frm, "txtBrand").Text = brands;
            using (new Ui()) Ui.Click(frm, "btnCheck_Click");
            Assert.Equal("商品品牌校验无误,共1条！", Ui.Get<LinkLabel>(frm, "lklBrand").Text);
            using (new Ui(text => text.Contains("档案异常检查") ? DialogResult.Cancel : (DialogResult?)null))
                Ui.Click(frm, "btnImport_Click");
            Assert.Equal("品牌一", _site.Scalar("select item_brandname from t_bd_item_brand where item_brand='B1'"));
            File.Delete(brands);
        }

        [Fact]
        public void ExcelImport_CheckWritesTheBadRowToTheProgramsLogFolder_WhateverTheWorkingFolder()
        {
            _site.Use("implog");
            string brands = Xls("brandlog", new[] { "品牌编码", "品牌名称" }, new[] { "B-2!", "品牌二" });
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "商品品牌校验" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
            File.Delete(log);
            FrmImportData frm = new FrmImportData();
            Ui.Get<TextBox>(frm, "txtPassWord").Text = DateTime.Now.ToString("yyyyMMdd");
            Ui.Get<CheckBox>(frm, "chbBrand").Checked = true;
            Ui.Get<TextBox>(frm, "txtBrand").Text = brands;
            string cwd = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Path.GetTempPath());
            try
            {
                using (new Ui()) Ui.Click(frm, "btnCheck_Click");
            }
            finally { Directory.SetCurrentDirectory(cwd); }
            Assert.Contains("1条有错误,请查看日志", Ui.Get<LinkLabel>(frm, "lklBrand").Text);
            // the link opens the log folder beside the program, so the bad row must be written there
            Assert.True(File.Exists(log), log);
            Assert.Contains("请检查第2行", File.ReadAllText(log));
            File.Delete(log);
            File.Delete(brands);
        }

        [Fact]
        public void FsImport_NewerFormatWorkbook_IsImported()
        {
            _site.Use("fsx");
            string brands = Xlsx("fsbrand", new[] { "品牌编码", "品牌名称" }, new[] { "B1", "品牌一" });
            FrmFSImportData frm = new FrmFSImportData();
            Ui.Get<TextBox>(frm, "txtPassWord").Text = DateTime.Now.ToString("yyyyMMdd");
            Ui.Get<CheckBox>(frm, "chbBrand").Checked = true;
            Ui.Get<TextBox>(frm, "txtBrand").Text = brands;
            using (new Ui()) Ui.Click(frm, "btnImport_Click");
            Assert.Equal("品牌一", _site.Scalar("select item_brandname from t_bd_item_brand where item_brand='B1'"));
            File.Delete(brands);
        }

        [Fact]
        public void FsImport_DeleteTicked_AFileThatIsNoWorkbook_LeavesTheTableAsItWas()
        {
            _site.Use("fsdel");
            _site.Exec("insert into t_bd_item_brand(item_brand,item_brandname) values('B1','品牌一')");
            string notBook = Path.Combine(Path.GetTempPath(), _site.Db + "brand.xls");
            File.WriteAllText(notBook, "品牌编码,品牌名称\r\nB2,品牌二\r\n");
            FrmFSImportData frm = new FrmFSImportData();
            Ui.Get<TextBox>(frm, "txtPassWord").Text = DateTime.Now.ToString("yyyyMMdd");
            Ui.Get<CheckBox>(frm, "chbBrand").Checked = true;
            Ui.Get<CheckBox>(frm, "chkBrandDel").Checked = true;
            Ui.Get<TextBox>(frm, "txtBrand").Text = notBook;
            using (Ui ui = new Ui())
            {
                Ui.Click(frm, "btnImport_Click");
                Assert.Contains("导入终止", ui.AllMessages);
            }
            Assert.Equal("品牌一", _site.Scalar("select item_brandname from t_bd_item_brand where item_brand='B1'"));
            File.Delete(notBook);
        }

        [Fact]
        public void HistoryCleanup_DeletesOnlyRowsBeforeTheDate()
        {
            _site.Use("clean");
            _site.Exec("insert into t_tool_operator_log(logtype,description,oper_date) values('0','old','2000-01-01')");
            _site.Exec("insert into t_tool_operator_log(logtype,description,oper_date) values('0','new',getdate())");
            Form frm = (Form)Assembly.Load("EVMETOR.albeLix.DataTools").CreateInstance("EVMETOR.albeLix.DataTools.FrmCleanData");
            using (Ui ui = new Ui())
            {
                Ui.Click(frm, "btnClean_Click");
                Assert.Contains("共删除历史数据1条", ui.AllMessages);
            }
            Assert.Equal(0, Convert.ToInt32(_site.Scalar("select count(*) from t_tool_operator_log where description='old'")));
            Assert.Equal(1, Convert.ToInt32(_site.Scalar("select count(*) from t_tool_operator_log where description='new'")));
        }

        [Fact]
        public void DocumentCheck_ReportsTheItemWhoseClassIsMissing()
        {
            _site.Use("doc");
            _site.Exec("insert into t_bd_item_cls(item_clsno,item_clsname) values('01','面包')");
            _site.Exec("insert into t_bd_item_info(item_no,item_subno,item_name,item_clsno) values('1001','1001','吐司','01')");
            _site.Exec("insert into t_bd_item_info(item_no,item_subno,item_name,item_clsno) values('1002','1002','蛋糕','99')");
            Form frm = (Form)Assembly.Load("EVMETOR.albeLix.Inspection").CreateInstance("EVMETOR.albeLix.Inspection.BaseDocCheck");
            Ui.Click(frm, "btnCheck_Click");
            DataTable result = (DataTable)Ui.Get<DataGridView>(frm, "dgvCheck").DataSource;
            Assert.Equal(1, result.Select("检查项目='商品类别不存在'")[0]["异常条数"]);
            DataTable missing = ((DataTable[])Ui.Get(frm, "_details"))[0];
            Assert.Equal("1002", missing.Rows[0][0]);
        }
    }
}
