/*
 * Loads up to eight kinds of master data from Excel workbooks into SQL Server tables: branches,
 * brands, item classes, suppliers, items, customers, members and stored-value item sheets. Each
 * browse button fills a path box, and CheckInput gates both the check and the import buttons.
 * ImportData then runs each ticked section in a fixed order. A section reads the first sheet with
 * NPOI and turns every non-empty data row into a conditional T-SQL insert that falls back to that
 * kind's error table, sends the statements in batches and reports progress through
 * ShowMessageProg. Each kind's last imported sheet is kept in a static field so its link label can
 * reopen it in FormEndData.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using EVMETOR.Common;
using SIString = PubPromotionFunc.Commen.SIString;
using NPOI.HSSF.Util;
using NPOI.SS.Util;
using NPOI.SS.UserModel;
using System.IO;
using EVMETOR.Common.Common;
using System.Data;
using System.Diagnostics;
using EVMETOR.albeLix.UIControl;

namespace EVMETOR.albeLix.DataTools
{
    public partial class FrmImportData : FrmBase
    {
        /// <summary>
        /// Signature of ShowMessageProg. ImportData reports progress through an instance of it.
        /// ShowMessageProg also wraps itself in one so it can re-post the call with BeginInvoke
        /// when it runs on a thread other than the UI thread.
        /// </summary>
        private delegate void MyThreadMessageProg(string message, decimal vale);

        /// <summary>
        /// One business-layer object per form. ImportData uses it to create each kind's error table
        /// before a section runs, to count that table's rows after the section ends, and to draw a
        /// new sheet number for every stored-value row.
        /// </summary>
        protected ImportDataBll _impBll = new ImportDataBll();

        public string checkerrormessage = "";

        public FrmImportData()
        {
            InitializeComponent();
            // The title is copied only after InitializeComponent, because the designer code is
            // what assigns Text; read earlier, FrmFunName would get the default caption.
            this.FrmFunName = this.Text;
        }

        /// <summary>
        /// 数据校验
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {      
            // CheckInput runs before any button state changes. It checks the date password, that
            // at least one kind is ticked, the chosen paths and whether the files are in use. A
            // failed check returns at once and leaves every button enabled.
            if (!CheckInput()) return;
            //功能按钮不可用
            btnCheck.Enabled = false;
            btnImport.Enabled = false;
            btnCancel.Enabled = false;
           // ChkImportData runs synchronously on the UI thread, so the three buttons stay disabled
           // while it runs and are switched back on as soon as it returns.
           ChkImportData();
            //功能按钮可用
            btnCheck.Enabled = true;
            btnImport.Enabled = true;
            btnCancel.Enabled = true;
        }
        /// <summary>
        /// 数据导入
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Import goes through the same CheckInput gate as the check button. It then asks for
            // confirmation with the second button (Cancel) as the default, so pressing Enter on
            // the warning aborts without touching the database.
            if (!CheckInput()) return;
            if (MessageBox.Show("导入数据前请确定数据校验已经通过，是否继续？", Datafunc.AppTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.OK)
            {
                return;
            }
            //功能按钮不可用
            btnCheck.Enabled = false;
            btnImport.Enabled = false;
            btnCancel.Enabled = false;
            // ImportData wraps its whole body in a try that catches every exception and reports it
            // in a message box. Control therefore returns here even when a section aborts, and the
            // buttons below are re-enabled either way.
            ImportData();
            //功能按钮可用
            btnCheck.Enabled = true;
            btnImport.Enabled = true;
            btnCancel.Enabled = true;
            // After any import, successful or aborted, the user is offered the archive inspection
            // tool. Cancel is again the default button.
            if (MessageBox.Show("是否要进行档案异常检查？", Datafunc.AppTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                // The wait cursor covers loading the inspection assembly by reflection, which may
                // take noticeable time on first use.
                this.Cursor = Cursors.WaitCursor;
                //调用档案资料检查工具
                string dllname = "EVMETOR.albeLix.Inspection";
                string strForm = "EVMETOR.albeLix.Inspection.BaseDocCheck";
                // The inspection form lives in another assembly and is created by reflection from
                // the assembly name and full type name, so nothing here binds to it at compile
                // time. Renaming either string only fails at run time, when Load or the cast
                // fails.
                Form frmQueryInfo = (Form)System.Reflection.Assembly.Load(dllname).CreateInstance(strForm);
                // The new form gets this form's ParentForm as its MDI parent. When this form is
                // hosted in an MDI container the inspection form opens as a sibling child. When
                // ParentForm is null it stays top-level, and the branch below shows it modally.
                frmQueryInfo.MdiParent = this.ParentForm;
                // Modal only outside an MDI container; an MDI child cannot be shown modally.
                if (frmQueryInfo.IsMdiChild)
                    frmQueryInfo.Show();
                else
                    frmQueryInfo.ShowDialog();
                // Fill docking takes visible effect only for the MDI child. In the modal case
                // ShowDialog has already returned, so the dialog is closed by the time this runs.
                frmQueryInfo.Dock = DockStyle.Fill;
                // The cursor is restored here: after the MDI child has been shown, or after the
                // modal dialog has closed.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Browses for the branch workbook. The path goes into txtBranch, which CheckInput and the
        /// branch section of ImportData both read. The dialog has no filter, so any file can be
        /// picked and the extension is tested afterwards.
        /// </summary>
        private void btnQtyFile1_Click(object sender, EventArgs e)
        {
            var dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtBranch.Text = dialog.FileName;
                // The extension is the text after the last dot, upper-cased; for example
                // shops.xlsx gives XLSX. A path without any dot has LastIndexOf −1, so the whole
                // path is taken, and it fails the test below.
                string type = txtBranch.Text.Substring(txtBranch.Text.LastIndexOf('.') + 1).ToUpper();
                // Only XLS and XLSX pass; these are the formats WorkbookFactory in
                // InitializeWorkbook opens. A rejected path is cleared, so CheckInput reports a
                // missing path if the kind stays ticked.
                if (type != "XLS" && type != "XLSX")
                {
                    MessageBox.Show("需选择有效的Excel文件！", Datafunc.AppTitle);
                    txtBranch.Text = "";
                    // Focus goes back to the browse button so the user can pick another file
                    // straight away.
                    btnQtyFile1.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// Browses for the brand workbook. It works like the branch button but fills txtBrand,
        /// which the brand section of ImportData reads.
        /// </summary>
        private void btnQtyFile2_Click(object sender, EventArgs e)
        {
            var dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtBrand.Text = dialog.FileName;
                // The comparison is case-insensitive through ToUpper, so .xls, .Xls and .XLS are
                // all accepted.
                string type = txtBrand.Text.Substring(txtBrand.Text.LastIndexOf('.') + 1).ToUpper();
                if (type != "XLS" && type != "XLSX")
                {
                    MessageBox.Show("需选择有效的Excel文件！", Datafunc.AppTitle);
                    txtBrand.Text = "";
                    btnQtyFile2.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// Browses for the item-class workbook into txtClass. It uses the same extension test; a
        /// rejected file clears the box.
        /// </summary>
        private void btnQtyFile3_Click(object sender, EventArgs e)
        {
            var dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtClass.Text = dialog.FileName;
                // Taking the text after the last dot means a name like class.v2.xls still yields
                // XLS.
                string type = txtClass.Text.Substring(txtClass.Text.LastIndexOf('.') + 1).ToUpper();
                if (type != "XLS" && type != "XLSX")
                {
                    MessageBox.Show("需选择有效的Excel文件！", Datafunc.AppTitle);
                    txtClass.Text = "";
                    btnQtyFile3.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// Browses for the supplier workbook into txtSupcust. The supplier section of ImportData
        /// reads this box.
        /// </summary>
        private void btnQtyFile4_Click(object sender, EventArgs e)
        {
            var dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtSupcust.Text = dialog.FileName;
                string type = txtSupcust.Text.Substring(txtSupcust.Text.LastIndexOf('.') + 1).ToUpper();
                if (type != "XLS" && type != "XLSX")
                {
                    MessageBox.Show("需选择有效的Excel文件！", Datafunc.AppTitle);
                    txtSupcust.Text = "";
                    btnQtyFile4.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// Browses for the item workbook into txtItem. The item section reads it, and it is the
        /// most heavily validated import.
        /// </summary>
        private void btnQtyFile5_Click(object sender, EventArgs e)
        {
            var dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtItem.Text = dialog.FileName;
                string type = txtItem.Text.Substring(txtItem.Text.LastIndexOf('.') + 1).ToUpper();
                if (type != "XLS" && type != "XLSX")
                {
                    MessageBox.Show("需选择有效的Excel文件！", Datafunc.AppTitle);
                    txtItem.Text = "";
                    btnQtyFile5.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// Browses for the customer workbook into txtCustomer. That section shares the supplier
        /// table with a different flag.
        /// </summary>
        private void btnQtyFile6_Click(object sender, EventArgs e)
        {
            var dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtCustomer.Text = dialog.FileName;
                string type = txtCustomer.Text.Substring(txtCustomer.Text.LastIndexOf('.') + 1).ToUpper();
                if (type != "XLS" && type != "XLSX")
                {
                    MessageBox.Show("需选择有效的Excel文件！", Datafunc.AppTitle);
                    txtCustomer.Text = "";
                    btnQtyFile6.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// Browses for the member workbook into txtVip. The member section of ImportData reads this
        /// box.
        /// </summary>
        private void btnQtyFile7_Click(object sender, EventArgs e)
        {
            var dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtVip.Text = dialog.FileName;
                string type = txtVip.Text.Substring(txtVip.Text.LastIndexOf('.') + 1).ToUpper();
                if (type != "XLS" && type != "XLSX")
                {
                    MessageBox.Show("需选择有效的Excel文件！", Datafunc.AppTitle);
                    txtVip.Text = "";
                    btnQtyFile7.Focus();
                    return;
                }
            }
        }
        /// <summary>
        /// Browses for the stored-value workbook into txtStored. CheckInput tests neither the path
        /// nor the file lock of this box. ImportData skips the stored-value section whenever the
        /// box is blank.
        /// </summary>
        private void btnQtyFile8_Click(object sender, EventArgs e)
        {
            var dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtStored.Text = dialog.FileName;
                string type = txtStored.Text.Substring(txtStored.Text.LastIndexOf('.') + 1).ToUpper();
                if (type != "XLS" && type != "XLSX")
                {
                    MessageBox.Show("需选择有效的Excel文件！", Datafunc.AppTitle);
                    txtStored.Text = "";
                    btnQtyFile8.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// The label text decides what a click does. Text containing the log-error phrase opens the
        /// log folder. Text containing 导入, which ImportData writes after the branch section, opens
        /// the branch sheet last read.
        /// </summary>
        private void lklBranch_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lklBranch.Text.Contains("错误,请查看日志"))
            {
                try
                {
                    // The log folder is a subfolder named log under the application base
                    // directory. BaseDirectory normally ends with a directory separator, so plain
                    // concatenation forms the path.
                    string path = AppDomain.CurrentDomain.BaseDirectory;
                    if (!string.IsNullOrEmpty(path) && path.Trim() != "")
                    {
                        path += @"log";
                        // Explorer is started only when the folder exists; otherwise the click
                        // does nothing and shows no message.
                        if (Directory.Exists(path))
                        {
                            System.Diagnostics.Process.Start("explorer.exe", path);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure to start Explorer is shown to the user instead of propagating out
                    // of the event handler.
                    MessageBox.Show("打开日志文件夹失败：" + ex.Message, Datafunc.AppTitle);
                }
            }
            else if (lklBranch.Text.Contains("导入") && branchSheet != null)
            {
                // LastRowNum is zero-based, so a value above 0 means the sheet has at least one
                // row below the header. A header-only sheet opens nothing.
                int Rowcount = branchSheet.LastRowNum;
                if (Rowcount > 0)
                {
                    //导入数据窗体
                    FormEndData form = new FormEndData(branchSheet, "branch");
                    // branchSheet is static, so this shows the branch sheet read last by any
                    // instance of this form. The key branch tells FormEndData which kind it is
                    // displaying. The dialog is modal.
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The brand link behaves like the branch link: an error text opens the log folder, and a
        /// text containing 导入 opens the brand sheet kept by the last brand import.
        /// </summary>
        private void lklBrand_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lklBrand.Text.Contains("错误,请查看日志"))
            {
                try
                {
                    // The log path is again the base directory plus log. The folder is opened only
                    // if it already exists.
                    string path = AppDomain.CurrentDomain.BaseDirectory;
                    if (!string.IsNullOrEmpty(path) && path.Trim() != "")
                    {
                        path += @"log";
                        if (Directory.Exists(path))
                        {
                            System.Diagnostics.Process.Start("explorer.exe", path);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The Explorer launch error is reported in a box, with the exception message
                    // appended.
                    MessageBox.Show("打开日志文件夹失败：" + ex.Message, Datafunc.AppTitle);
                }
            }
            else if (lklBrand.Text.Contains("导入") && brandSheet != null)
            {
                // The brand sheet opens only if it has at least one row after the header row.
                int Rowcount = brandSheet.LastRowNum;
                if (Rowcount > 0)
                {
                    //导入数据窗体
                    FormEndData form = new FormEndData(brandSheet, "brand");
                    // FormEndData receives the stored brand sheet and the key brand.
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The supplier link tests the same two texts. Its sheet comes from SupcustSheet, which
        /// only the supplier section sets.
        /// </summary>
        private void lklSupcust_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lklSupcust.Text.Contains("错误,请查看日志"))
            {
                try
                {
                    string path = AppDomain.CurrentDomain.BaseDirectory;
                    if (!string.IsNullOrEmpty(path) && path.Trim() != "")
                    {
                        path += @"log";
                        if (Directory.Exists(path))
                        {
                            // Explorer receives the folder path as its argument, which opens a
                            // window on that folder.
                            System.Diagnostics.Process.Start("explorer.exe", path);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("打开日志文件夹失败：" + ex.Message, Datafunc.AppTitle);
                }
            }
            else if (lklSupcust.Text.Contains("导入") && SupcustSheet != null)
            {
                // A header-only supplier sheet has LastRowNum 0 and opens nothing.
                int Rowcount = SupcustSheet.LastRowNum;
                if (Rowcount > 0)
                {
                    //导入数据窗体
                    FormEndData form = new FormEndData(SupcustSheet, "Supcust");
                    // The key Supcust is passed with the supplier sheet.
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The item link follows the same pattern. ItemSheet is the first sheet of the last item
        /// workbook imported.
        /// </summary>
        private void lklItem_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lklItem.Text.Contains("错误,请查看日志"))
            {
                try
                {
                    string path = AppDomain.CurrentDomain.BaseDirectory;
                    if (!string.IsNullOrEmpty(path) && path.Trim() != "")
                    {
                        path += @"log";
                        if (Directory.Exists(path))
                        {
                            System.Diagnostics.Process.Start("explorer.exe", path);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("打开日志文件夹失败：" + ex.Message, Datafunc.AppTitle);
                }
            }
            else if (lklItem.Text.Contains("导入") && ItemSheet != null)
            {
                // The item sheet opens only when there is at least one data row.
                int Rowcount = ItemSheet.LastRowNum;
                if (Rowcount > 0)
                {
                    //导入数据窗体
                    FormEndData form = new FormEndData(ItemSheet, "Item");
                    // FormEndData receives the item sheet with the key Item.
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The customer link uses CustomerSheet. That field is separate from the supplier one even
        /// though both kinds share a database table.
        /// </summary>
        private void lklCustomer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lklCustomer.Text.Contains("错误,请查看日志"))
            {
                try
                {
                    string path = AppDomain.CurrentDomain.BaseDirectory;
                    if (!string.IsNullOrEmpty(path) && path.Trim() != "")
                    {
                        path += @"log";
                        if (Directory.Exists(path))
                        {
                            System.Diagnostics.Process.Start("explorer.exe", path);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("打开日志文件夹失败：" + ex.Message, Datafunc.AppTitle);
                }
            }
            else if (lklCustomer.Text.Contains("导入") && CustomerSheet != null)
            {
                // Customer sheet rows are counted the same way: LastRowNum above 0.
                int Rowcount = CustomerSheet.LastRowNum;
                if (Rowcount > 0)
                {
                    //导入数据窗体
                    FormEndData form = new FormEndData(CustomerSheet, "Customer");
                    // The key Customer is passed with the customer sheet.
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The member link uses VipSheet, which the member section of ImportData sets.
        /// </summary>
        private void lklVip_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lklVip.Text.Contains("错误,请查看日志"))
            {
                try
                {
                    string path = AppDomain.CurrentDomain.BaseDirectory;
                    if (!string.IsNullOrEmpty(path) && path.Trim() != "")
                    {
                        path += @"log";
                        if (Directory.Exists(path))
                        {
                            System.Diagnostics.Process.Start("explorer.exe", path);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("打开日志文件夹失败：" + ex.Message, Datafunc.AppTitle);
                }
            }
            else if (lklVip.Text.Contains("导入") && VipSheet != null)
            {
                // The member sheet opens only if it has rows beyond the header.
                int Rowcount = VipSheet.LastRowNum;
                if (Rowcount > 0)
                {
                    //导入数据窗体
                    FormEndData form = new FormEndData(VipSheet, "Vip");
                    // FormEndData receives the member sheet with the key Vip.
                    form.ShowDialog();
                }
            }
        }
        /// <summary>
        /// The stored-value link uses StoredSheet, which the stored-value section sets before its
        /// row loop.
        /// </summary>
        private void lklStored_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lklStored.Text.Contains("错误,请查看日志"))
            {
                try
                {
                    string path = AppDomain.CurrentDomain.BaseDirectory;
                    if (!string.IsNullOrEmpty(path) && path.Trim() != "")
                    {
                        path += @"log";
                        if (Directory.Exists(path))
                        {
                            System.Diagnostics.Process.Start("explorer.exe", path);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("打开日志文件夹失败：" + ex.Message, Datafunc.AppTitle);
                }
            }
            else if (lklStored.Text.Contains("导入") && StoredSheet != null)
            {
                // The stored-value sheet opens only with at least one data row.
                int Rowcount = StoredSheet.LastRowNum;
                if (Rowcount > 0)
                {
                    //导入数据窗体
                    FormEndData form = new FormEndData(StoredSheet, "Stored");
                    // The key Stored is passed with the stored-value sheet.
                    form.ShowDialog();
                }
            }
        }
        /// <summary>
        /// The class link uses ClassSheet. Only the class section assigns that field.
        /// </summary>
        private void lklClass_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lklClass.Text.Contains("错误,请查看日志"))
            {
                try
                {
                    string path = AppDomain.CurrentDomain.BaseDirectory;
                    if (!string.IsNullOrEmpty(path) && path.Trim() != "")
                    {
                        path += @"log";
                        if (Directory.Exists(path))
                        {
                            System.Diagnostics.Process.Start("explorer.exe", path);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("打开日志文件夹失败：" + ex.Message, Datafunc.AppTitle);
                }
            }
            else if (lklClass.Text.Contains("导入") && ClassSheet != null)
            {
                // The class sheet needs at least one row after the header to open.
                int Rowcount = ClassSheet.LastRowNum;
                if (Rowcount > 0)
                {
                    //导入数据窗体
                    FormEndData form = new FormEndData(ClassSheet, "Class");
                    // FormEndData receives the class sheet with the key Class.
                    form.ShowDialog();
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel is disabled while a check or import runs, so the form can only close between
            // operations.
            this.Close();
        }

        private void chbBranch_Click(object sender, EventArgs e)
        {
        }

        private void chbBrand_Click(object sender, EventArgs e)
        {
        }

        private void chbClass_Click(object sender, EventArgs e)
        {
        }

        private void chbSupcust_Click(object sender, EventArgs e)
        {
        }

        private void chbItem_Click(object sender, EventArgs e)
        {
        }

        private void chbCustomer_Click(object sender, EventArgs e)
        {
        }

        private void chbVip_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 多线程状态传递函数
        /// </summary>
        /// <param name="message"></param>
        /// <param name="value"></param>
        private void ShowMessageProg(string message, decimal value)
        {
            // InvokeRequired on the progress bar tells whether this call came from a thread other
            // than the one that created the controls. If it did, the call is re-posted
            // asynchronously with BeginInvoke and this invocation returns without touching any
            // control.
            if (this.prbPrecent.InvokeRequired)
            {
                MyThreadMessageProg _event = new MyThreadMessageProg(ShowMessageProg);
                this.BeginInvoke(_event, new object[] { message, value });
            }
            else
            {
                // The percentage is rounded to a whole number, converted with SIString.TryInt and
                // capped at 100. For example, 100.4 rounds to 100, and accumulated steps of 100.6
                // round to 101, which is shown as 100.
                var v = SIString.TryInt(Math.Round(value, 0));

                this.prbPrecent.Value = v > 100 ? 100 : v;
                this.lblTips.Text = message;
                // Refresh repaints the label at once. ImportData runs on the UI thread, so the
                // message loop cannot repaint until the whole import has finished.
                this.lblTips.Refresh();
            }
        }

        /// <summary>
        /// 工作薄输出方法
        /// </summary>
        /// <param name="path">出入流</param>
        private IWorkbook InitializeWorkbook(string path)
        {
            // The file is opened read-only, and WorkbookFactory.Create builds an HSSF or XSSF
            // workbook from the stream. The using block closes the file handle as soon as the
            // workbook has been created.
            using (var file = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                var workbook = WorkbookFactory.Create(file);
                return workbook;
            }
        }

        public bool IsRowEmpty(ISheet sheet, IRow row)
        {
            // A row that was never written comes back from GetRow as null; it is treated as empty,
            // so the import loops skip it.
            if (row == null)
                return true;

            var emptyCount = 0;
            bool re = false;
            // The bound is the header row's LastCellNum, which NPOI reports as the last cell index
            // plus one, so i covers every header column. Cells to the right of the header are
            // never looked at, so a row with data only there still counts as empty.
            for (int i = 0; i < Convert.ToInt32(sheet.GetRow(0).LastCellNum.ToString()); i++)//遍历第一行存在的元素
            {
                // Quotes are doubled and every space is removed before testing, so a cell holding
                // only spaces counts as blank. For example, with LastCellNum 10, ten blank cells
                // return true and one filled cell returns false.
                string value = Datafunc.GetCellValue(row.GetCell(i)).Replace("'", "''").Replace(" ", "").Trim();
                if (value == "")
                {
                    emptyCount++;
                }
            }
            // The count and the header width are compared as strings; the comparison matches only
            // when the two numbers are equal, meaning every header column was blank.
            re = emptyCount.ToString() == sheet.GetRow(0).LastCellNum.ToString();
            return re;
        }

        /// <summary>
        /// 按最大长度截取已转义单引号的SQL文本，截取后重新转义单引号
        /// </summary>
        /// <param name="escapedValue">单引号已转义的文本</param>
        /// <param name="maxLength">最大长度</param>
        private static string GetSqlString(string escapedValue, int maxLength)
        {
            // Quotes are un-doubled before cutting, because truncating the escaped text could
            // split a '' pair and leave a lone quote that ends the SQL literal early. For example,
            // with plain ASCII, escaped ab''cd and maxLength 3 becomes ab'cd, is cut to ab' and is
            // re-escaped to ab''. A null input, or a null from GetString, gives an empty string.
            string text = (escapedValue ?? "").Replace("''", "'");
            return (SIString.GetString(text, maxLength) ?? "").Replace("'", "''");
        }
        /// <summary>
        /// Each field holds the first sheet of its kind's most recent import. ImportData stores it
        /// there, and the matching link-label handler reads it. Being static, the fields are shared
        /// by every instance of this form and outlive it. Each stays null until its section has run
        /// once in this process.
        /// </summary>
        static ISheet branchSheet = null; //门店仓库    excel中sheet
        static ISheet brandSheet = null; //商品品牌    excel中sheet
        static ISheet ClassSheet = null; //商品类别    excel中sheet
        static ISheet SupcustSheet = null; //供应商信息    excel中sheet
        static ISheet ItemSheet = null; //商品档案    excel中sheet
        static ISheet CustomerSheet = null; //客户信息    excel中sheet
        static ISheet VipSheet = null; //会员档案    excel中sheet
        static ISheet StoredSheet = null; //项目储值    excel中sheet
        /// <summary>
        /// 开始导入
        /// </summary>
        private void ImportData()
        {
            // The whole import runs inside one try. An exception in any section stops that section
            // and all later ones. Nothing here undoes statements already sent to the database, and
            // labels of sections that finished keep their result text.
            try
            {
                //定义委托
                MyThreadMessageProg _myevent = new MyThreadMessageProg(ShowMessageProg);

                #region 分店机构
                // A section runs only when its box is ticked and its path is non-blank. Every
                // section follows the same steps: create its error table, optionally delete
                // existing rows, read the first sheet, turn each non-empty data row into SQL,
                // flush the SQL in batches, then set the link label from the row count and the
                // error-table count.
                if (chbBranch.Checked && txtBranch.Text.Trim() != "")
                {
                    // Progress restarts at 0 for every section, so the bar always shows the
                    // current kind only.
                    _myevent("正在进行门店仓库导入...", 0);
                    //创建保存导入异常数据的表
                    _impBll.CreateTable("branch");
                    // This is the main-table template. AppendFormat replaces {0} with the row's
                    // key, and T-SQL IF ... ELSE sends a row whose key already exists in
                    // t_bd_branch_info to the error table instead. Any literal brace added to this
                    // text would make AppendFormat throw.
                    string sql = @"if not exists(select branch_no from t_bd_branch_info where branch_no='{0}') 
                                insert into t_bd_branch_info
                                (branch_no,branch_name,trade_type,price_option,branch_man,[address],zip
                                ,branch_email,branch_tel,branch_fax,branch_clsno,display_flag)";//主表

                    // The error-table twin of the insert has the same columns preceded by rowid,
                    // which is filled with the 1-based Excel row number.
                    string sqlerror = @" INSERT INTO t_bd_branch_info_error
                               ([rowid],branch_no,branch_name,trade_type,price_option,branch_man,[address],zip
                                ,branch_email,branch_tel,branch_fax,branch_clsno,display_flag)";//异常数据表

                    //删除已有数据
                    string deldt = @"delete from t_bd_branch_info;";
                    //读出数据
                    var templeworkbook = InitializeWorkbook(txtBranch.Text.Trim());
                    //判断是否删除已有数据
                    if (chkBranchDel.Checked)
                        DBCommon.db.ExecuteSql(deldt);
                    //读取第一个sheet    为定义的档案导入excel中第一个sheet
                    var branch = templeworkbook.GetSheetAt(0);
                    // The sheet is stored in the static field before the row loop, so the link
                    // label can show it even if a later row throws.
                    branchSheet = branch;
                    var hssfRow = branch.GetRowEnumerator();
                    StringBuilder sbsql = new StringBuilder();
                    int SuccessRowNum = 0;
                    // Row 0 is the header. Its LastCellNum sets how many cells are read from every
                    // data row, so the header must be at least as wide as the widest row of data.
                    IRow hssfRow0 = branch.GetRow(0);//第一行为标题
                    //iso.LastRowNum就是总行数减1
                    int rowCount = branch.LastRowNum;//总行数
                    int cellCount = hssfRow0.LastCellNum;//总列数
                    //导入行计数
                    int addrow = 0;//计数
                    decimal vale = 0;
                    // This is the progress step per data row. For example, LastRowNum 200 means
                    // 200 data rows and gives 0.5 per row, so the bar approaches 100 at the last
                    // row. The explicit 100 after the loop covers rounding.
                    decimal PerSetp = SIString.TryDec(100) / SIString.TryDec(rowCount, 1);//步长

                    // rowOnly carries the current row's key from the column-0 case to the
                    // existence check built after the column loop.
                    string rowOnly = "";
                    // Data rows start one row after FirstRowNum and run through LastRowNum
                    // inclusive, so the header is never imported.
                    for (int rowIndex = branch.FirstRowNum + 1; rowIndex <= rowCount; rowIndex++)
                    {
                        IRow hssfRow1 = branch.GetRow(rowIndex);
                        bool isEmptyRow = IsRowEmpty(branch, hssfRow1);//空行跳过
                        // addrow counts only non-empty rows. Empty rows produce no SQL, but they
                        // still advance progress and can trigger the batch flush below.
                        if (!isEmptyRow) addrow++;
                        //此行数据是否有问题
                        bool isweixing = false;
                        // isweixing marks a row that fails validation. Such a row skips the main
                        // insert and goes straight to the error table with whatever values were
                        // read.
                        if (!isEmptyRow && hssfRow1 != null)
                        {
                            StringBuilder strsqlvalue = new StringBuilder();
                            // Values are appended in column order, so the sheet's columns must
                            // follow the insert's column list. The switch covers columns 0 to 9;
                            // any other index adds nothing.
                            for (int i = hssfRow1.FirstCellNum; i < cellCount; i++)
                            {
                                // Single quotes are doubled once here, so every value below is
                                // already escaped for a SQL string literal. GetSqlString depends
                                // on this when it truncates.
                                string val = Datafunc.GetCellValue(hssfRow1.GetCell(i)).Replace("'", "''");
                                _myevent("门店仓库内容导入中", vale);
                                // The progress call inside the column loop repeats the current
                                // percentage for every cell, which repaints the label often on
                                // wide sheets.
                                switch (i.ToString())
                                {
                                    case ("0"):
                                        {
                                            //门店编码
                                            rowOnly = SIString.TryStr(val).Trim();
                                            // The branch code must be exactly 4 or 6 characters
                                            // after trimming and must pass SIString.IsNumAbc. &&
                                            // binds tighter than ||, so either a wrong length or a
                                            // failed IsNumAbc check flags the row. For example,
                                            // 0101 passes and 101 fails.
                                            if (rowOnly.Length != 4 && rowOnly.Length != 6 || !SIString.IsNumAbc(rowOnly)) isweixing = true;
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(rowOnly, 6));
                                        }
                                        break;
                                    case ("1"):
                                        {
                                            //门店名称
                                            string val0 = SIString.TryStr(val);
                                            // Name and type are required. A blank one flags the
                                            // row, but its empty value is still written to the
                                            // error table.
                                            if (val0 == "") isweixing = true;
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(val0, 30));
                                        }
                                        break;
                                    case ("2"):
                                        {
                                            //门店类型
                                            string val0 = SIString.TryStr(val);
                                            if (val0 == "") isweixing = true;
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(val0, 1));
                                        }
                                        break;
                                    case ("3"):
                                        {
                                            //门店价格出处
                                            string val0 = "3";
                                            // The price option defaults to 3 when the cell is
                                            // blank and is cut to one character otherwise.
                                            if (SIString.TryStr(val) != "") val0 = SIString.TryStr(val);
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(val0, 1));
                                        }
                                        break;
                                    case ("4"):
                                        {
                                            // Columns 4 to 9 are optional text, cut to their
                                            // column widths and never validated. For example, the
                                            // address in column 5 is cut to 254.
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 16));
                                        }
                                        break;
                                    case ("5"):
                                        {
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 254));
                                        }
                                        break;
                                    case ("6"):
                                        {
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 10));
                                        }
                                        break;
                                    case ("7"):
                                        {
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 40));
                                        }
                                        break;
                                    case ("8"):
                                        {
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 50));
                                        }
                                        break;
                                    case ("9"):
                                        {
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 18));
                                        }
                                        break;
                                }
                            }
                            //去除后缀逗号
                            strsqlvalue.Length = strsqlvalue.Length - 1;
                            // Every value was appended with a trailing comma. The last comma has
                            // been dropped, and the constants 00 for branch_clsno and 1 for
                            // display_flag complete the tuple, giving twelve values for twelve
                            // columns.
                            strsqlvalue.Append(",'00','1');");
                            // A valid row becomes: if not exists(key) insert main values (...)
                            // else insert error values (rowid, ...). A duplicate of an existing
                            // key therefore lands in the error table too. An invalid row produces
                            // only the error insert.
                            if (!isweixing)
                            {

                                //判断此行数据并没有出错
                                sbsql.AppendFormat(sql, rowOnly);
                                //附加数据
                                sbsql.Append(" values (");
                                sbsql.Append(strsqlvalue.ToString());
                                //增加执行错误储存方式

                                sbsql.Append(" else ");
                                sbsql.Append(sqlerror);
                                // rowid is rowIndex + 1, the row number Excel displays. For
                                // example, rowIndex 1, the first data row, is stored as 2.
                                sbsql.Append(" values ('" + (rowIndex + 1) + "',");
                                sbsql.Append(strsqlvalue.ToString());

                            }
                            else
                            {
                                sbsql.Append(sqlerror);
                                sbsql.Append(" values ('" + (rowIndex + 1) + "',");
                                sbsql.Append(strsqlvalue.ToString());
                            }
                        }
                        // The batch is sent when rowIndex is a multiple of Datafunc.InsertRow, or
                        // at the last row, and only if it holds SQL. For example, with InsertRow
                        // 100 and 250 data rows, flushes happen at rows 100, 200 and 250.
                        if (((rowIndex % Datafunc.InsertRow == 0) || rowIndex == rowCount) && sbsql.Length > 0)
                        {
                            // ExecuteSql's return values are summed into SuccessRowNum. The label
                            // below is computed from addrow and the error table instead.
                            SuccessRowNum = SuccessRowNum + DBCommon.db.ExecuteSql(sbsql.ToString());
                            // Resetting Length clears the builder and keeps its buffer for the
                            // next batch.
                            sbsql.Length = 0;//sql语句归一
                        }
                        vale = vale + PerSetp;
                        _myevent("门店仓库内容导入中", vale);
                    }
                    // The section ends by forcing the bar to 100, whatever the accumulated steps
                    // reached.
                    _myevent("门店仓库内容导入完成", 100);
                    // The label first assumes no errors. getErrorCount then reads this kind's
                    // error table, and a non-zero count replaces the text with totals. For
                    // example, 120 rows with 5 errors show 115 imported and 5 abnormal.
                    lklBranch.Text = "门店仓库内容导入无误,共" + addrow.ToString() + "条！";
                    int errorRowNum = _impBll.getErrorCount("branch");
                    if (errorRowNum != 0)
                    {
                        lklBranch.Text = "数据共" + addrow.ToString() + "条,其中导入" + (addrow - errorRowNum) + "条，异常" + errorRowNum + "条！";
                        // A log entry is written only when errors exist; a clean branch import
                        // writes none.
                        LogDal.SaveLog("门店仓库内容导入，共导入" + (addrow - errorRowNum) + "条", LogType.Info, "门店仓库数据导入", "I", "", "烘焙e家实施导入工具");

                    }
                }
                #endregion
                #region 商品品牌
                // The brand section reads two columns, code and name, and keys on item_brand.
                if (chbBrand.Checked && txtBrand.Text.Trim() != "")
                {
                    _myevent("正在进行商品品牌导入...", 0);
                    //创建保存导入异常数据的表
                    _impBll.CreateTable("brand");
                    // The existence check and the insert both target t_bd_item_brand, with the
                    // same IF ... ELSE shape as the branch section.
                    string sql = @"if not exists(select item_brand from t_bd_item_brand where item_brand='{0}') 
                                insert into t_bd_item_brand
                                (item_brand,item_brandname)";//主表

                    string sqlerror = @" INSERT INTO t_bd_item_brand_error
                               ([rowid],item_brand,item_brandname)";//异常数据表

                    //删除已有数据
                    string deldt = @"delete from t_bd_item_brand;";
                    //读出数据
                    var templeworkbook = InitializeWorkbook(txtBrand.Text.Trim());
                    //判断是否删除已有数据
                    if (chkBrandDel.Checked)
                        DBCommon.db.ExecuteSql(deldt);
                    //读取第一个sheet    为定义的档案导入excel中第一个sheet
                    var brand = templeworkbook.GetSheetAt(0);
                    // The brand sheet goes into the static field used by the brand link label.
                    brandSheet = brand;
                    var hssfRow = brand.GetRowEnumerator();
                    StringBuilder sbsql = new StringBuilder();
                    int SuccessRowNum = 0;
                    IRow hssfRow0 = brand.GetRow(0);//第一行为标题
                    //iso.LastRowNum就是总行数减1
                    int rowCount = brand.LastRowNum;//总行数
                    int cellCount = hssfRow0.LastCellNum;//总列数
                    //导入行计数
                    int addrow = 0;//计数
                    decimal vale = 0;
                    decimal PerSetp = SIString.TryDec(100) / SIString.TryDec(rowCount, 1);//步长

                    string rowOnly = "";
                    // The loop has the same bounds as the branch loop: header skipped, LastRowNum
                    // inclusive.
                    for (int rowIndex = brand.FirstRowNum + 1; rowIndex <= rowCount; rowIndex++)
                    {
                        IRow hssfRow1 = brand.GetRow(rowIndex);
                        bool isEmptyRow = IsRowEmpty(brand, hssfRow1);//空行跳过
                        if (!isEmptyRow) addrow++;
                        //此行数据是否有问题
                        bool isweixing = false;
                        if (!isEmptyRow && hssfRow1 != null)
                        {
                            StringBuilder strsqlvalue = new StringBuilder();
                            for (int i = hssfRow1.FirstCellNum; i < cellCount; i++)
                            {
                                string val = Datafunc.GetCellValue(hssfRow1.GetCell(i)).Replace("'", "''");
                                _myevent("商品品牌内容导入中", vale);
                                switch (i.ToString())
                                {
                                    case ("0"):
                                        {
                                            //品牌编码
                                            rowOnly = SIString.TryStr(val).Trim();
                                            // The brand code must be 1 to 6 characters passing
                                            // IsNumAbc. A blank code fails the length test, so a
                                            // valid row never has an empty key.
                                            if (rowOnly.Length > 6 || !SIString.IsNumAbc(rowOnly) || rowOnly.Length < 1) isweixing = true;
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(rowOnly, 6));
                                        }
                                        break;
                                    case ("1"):
                                        {
                                            //品牌名称
                                            string val0 = SIString.TryStr(val);
                                            if (val0 == "") isweixing = true;
                                            // A name longer than 20 is cut without flagging the
                                            // row; only a blank name is rejected.
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(val0, 20));
                                        }
                                        break;
                                }
                            }
                            //去除后缀逗号
                            strsqlvalue.Length = strsqlvalue.Length - 1;
                            // No constant columns follow, so the tuple closes right after the
                            // name.
                            strsqlvalue.Append(");");
                            if (!isweixing)
                            {

                                //判断此行数据并没有出错
                                sbsql.AppendFormat(sql, rowOnly);
                                //附加数据
                                sbsql.Append(" values (");
                                sbsql.Append(strsqlvalue.ToString());
                                //增加执行错误储存方式

                                sbsql.Append(" else ");
                                sbsql.Append(sqlerror);
                                sbsql.Append(" values ('" + (rowIndex + 1) + "',");
                                sbsql.Append(strsqlvalue.ToString());

                            }
                            else
                            {
                                sbsql.Append(sqlerror);
                                sbsql.Append(" values ('" + (rowIndex + 1) + "',");
                                sbsql.Append(strsqlvalue.ToString());
                            }
                        }
                        // Flushing uses the same InsertRow rule as every other section, so a brand
                        // batch never mixes with another section's SQL.
                        if (((rowIndex % Datafunc.InsertRow == 0) || rowIndex == rowCount) && sbsql.Length > 0)
                        {
                            SuccessRowNum = SuccessRowNum + DBCommon.db.ExecuteSql(sbsql.ToString());
                            sbsql.Length = 0;//sql语句归一
                        }
                        vale = vale + PerSetp;
                        _myevent("商品品牌内容导入中", vale);
                    }
                    _myevent("商品品牌内容导入完成", 100);
                    // Brand totals come from addrow and the brand error table, as in the branch
                    // section.
                    lklBrand.Text = "商品品牌内容导入无误,共" + addrow.ToString() + "条！";
                    int errorRowNum = _impBll.getErrorCount("brand");
                    if (errorRowNum != 0)
                    {
                        lklBrand.Text = "数据共" + addrow.ToString() + "条,其中导入" + (addrow - errorRowNum) + "条，异常" + errorRowNum + "条！";
                        LogDal.SaveLog("商品品牌导入，共导入" + (addrow - errorRowNum) + "条", LogType.Info, "商品品牌数据导入", "I", "", "烘焙e家实施导入工具");
                    }
                }
                #endregion
                #region 商品类别
                // Classes form a hierarchy encoded in the code itself: each level adds two
                // characters to its parent's code.
                if (chbClass.Checked && txtClass.Text.Trim() != "")
                {
                    _myevent("正在进行商品类别导入...", 0);
                    //创建保存导入异常数据的表
                    _impBll.CreateTable("class");
                    // The key check is on item_clsno. cls_parent is not read from the sheet; it is
                    // derived from the code below.
                    string sql = @"if not exists(select item_clsno from t_bd_item_cls where item_clsno='{0}') 
                                insert into t_bd_item_cls
                                (item_clsno,item_clsname,cls_parent)";//主表

                    string sqlerror = @" INSERT INTO t_bd_item_cls_error
                               ([rowid],item_clsno,item_clsname,cls_parent)";//异常数据表

                    //删除已有数据
                    string deldt = @"delete from t_bd_item_cls;";
                    //读出数据
                    var templeworkbook = InitializeWorkbook(txtClass.Text.Trim());
                    //判断是否删除已有数据
                    if (chkClassDel.Checked)
                        DBCommon.db.ExecuteSql(deldt);
                    //读取第一个sheet    为定义的档案导入excel中第一个sheet
                    var xSheet = templeworkbook.GetSheetAt(0);
                    // The class sheet goes into ClassSheet for the class link label.
                    ClassSheet = xSheet;
                    var hssfRow = xSheet.GetRowEnumerator();
                    StringBuilder sbsql = new StringBuilder();
                    int SuccessRowNum = 0;
                    IRow hssfRow0 = xSheet.GetRow(0);//第一行为标题
                    //iso.LastRowNum就是总行数减1
                    int rowCount = xSheet.LastRowNum;//总行数
                    int cellCount = hssfRow0.LastCellNum;//总列数
                    //导入行计数
                    int addrow = 0;//计数
                    decimal vale = 0;
                    decimal PerSetp = SIString.TryDec(100) / SIString.TryDec(rowCount, 1);//步长

                    string rowOnly = "";
                    for (int rowIndex = xSheet.FirstRowNum + 1; rowIndex <= rowCount; rowIndex++)
                    {
                        IRow hssfRow1 = xSheet.GetRow(rowIndex);
                        bool isEmptyRow = IsRowEmpty(xSheet, hssfRow1);//空行跳过
                        if (!isEmptyRow) addrow++;
                        //此行数据是否有问题
                        bool isweixing = false;
                        if (!isEmptyRow && hssfRow1 != null)
                        {
                            StringBuilder strsqlvalue = new StringBuilder();
                            for (int i = hssfRow1.FirstCellNum; i < cellCount; i++)
                            {
                                string val = Datafunc.GetCellValue(hssfRow1.GetCell(i)).Replace("'", "''");
                                _myevent("商品类别内容导入中", vale);
                                switch (i.ToString())
                                {
                                    case ("0"):
                                        {
                                            //类别编码
                                            rowOnly = SIString.TryStr(val).Trim();
                                            // A valid class code has an even length from 2 to 12
                                            // and passes IsNumAbc. For example, 01, 0102 and
                                            // 010203 pass, while 010 fails.
                                            if (rowOnly.Length != 2 && rowOnly.Length != 4 && rowOnly.Length != 6 && rowOnly.Length != 8 && rowOnly.Length != 10 && rowOnly.Length != 12 || !SIString.IsNumAbc(rowOnly)) isweixing = true;
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(rowOnly, 12));
                                        }
                                        break;
                                    case ("1"):
                                        {
                                            //类别名称
                                            string val0 = SIString.TryStr(val);
                                            if (val0 == "") isweixing = true;
                                            // The class name is required and cut to 20.
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(val0, 20));
                                        }
                                        break;
                                }
                            }
                            //去除后缀逗号
                            strsqlvalue.Length = strsqlvalue.Length - 1;
                            // The parent is the code minus its last two characters: 0102 gives 01,
                            // 010203 gives 0102, and a two-character top-level code gets an empty
                            // parent.
                            string clsparent = "";
                            // rowOnly is already escaped, so quotes are un-doubled before cutting
                            // and doubled again afterwards; a quote pair is never split by the
                            // Substring.
                            string clsno = rowOnly.Replace("''", "'");
                            if (clsno.Length > 2) clsparent = clsno.Substring(0, clsno.Length - 2).Replace("'", "''");
                            // cls_parent is appended as the third value, matching the three-column
                            // insert list.
                            strsqlvalue.Append(",'" + clsparent + "');");
                            if (!isweixing)
                            {

                                //判断此行数据并没有出错
                                sbsql.AppendFormat(sql, rowOnly);
                                //附加数据
                                sbsql.Append(" values (");
                                sbsql.Append(strsqlvalue.ToString());
                                //增加执行错误储存方式

                                sbsql.Append(" else ");
                                sbsql.Append(sqlerror);
                                sbsql.Append(" values ('" + (rowIndex + 1) + "',");
                                sbsql.Append(strsqlvalue.ToString());

                            }
                            else
                            {
                                sbsql.Append(sqlerror);
                                sbsql.Append(" values ('" + (rowIndex + 1) + "',");
                                sbsql.Append(strsqlvalue.ToString());
                            }
                        }
                        if (((rowIndex % Datafunc.InsertRow == 0) || rowIndex == rowCount) && sbsql.Length > 0)
                        {
                            SuccessRowNum = SuccessRowNum + DBCommon.db.ExecuteSql(sbsql.ToString());
                            sbsql.Length = 0;//sql语句归一
                        }
                        vale = vale + PerSetp;
                        _myevent("商品类别内容导入中", vale);
                    }
                    _myevent("商品类别内容导入完成", 100);
                    lklClass.Text = "商品类别内容导入无误,共" + addrow.ToString() + "条！";
                    // getErrorCount uses the key class, the same key passed to CreateTable at the
                    // start of this section.
                    int errorRowNum = _impBll.getErrorCount("class");
                    if (errorRowNum != 0)
                    {
                        lklClass.Text = "数据共" + addrow.ToString() + "条,其中导入" + (addrow - errorRowNum) + "条，异常" + errorRowNum + "条！";
                        LogDal.SaveLog("商品类别导入，共导入" + (addrow - errorRowNum) + "条", LogType.Info, "商品类别数据导入", "I", "", "烘焙e家实施导入工具");
                    }

                }
                #endregion
                #region 供应商信息
                // Suppliers and customers share t_bd_supcust_info and its error table. They are
                // told apart by supcust_flag, S for suppliers and C for customers.
                if (chbSupcust.Checked && txtSupcust.Text.Trim() != "")
                {
                    _myevent("正在进行供应商信息导入...", 0);
                    //创建保存导入异常数据的表
                    _impBll.CreateTable("supcust");
                    // The existence check includes supcust_flag='S', so a customer with the same
                    // number does not block the supplier insert. The delete also removes only S
                    // rows.
                    string sql = @"if not exists(select supcust_no from t_bd_supcust_info where supcust_no='{0}' AND supcust_flag='S') 
                                insert into t_bd_supcust_info
                                (supcust_no,sup_name,supcust_clsno,sup_man,sup_tel,sup_fax,mobile,zip,sup_addr,sup_acct_back,sup_acct_no,sup_tax_no,shopcard,supcust_flag,discount)";//主表

                    string sqlerror = @" INSERT INTO t_bd_supcust_info_error
                               ([rowid],supcust_no,sup_name,supcust_clsno,sup_man,sup_tel,sup_fax,mobile,zip,sup_addr,sup_acct_back,sup_acct_no,sup_tax_no,shopcard,supcust_flag,discount)";//异常数据表

                    //删除已有数据
                    string deldt = @"delete from t_bd_supcust_info where supcust_flag='S';";
                    //读出数据
                    var templeworkbook = InitializeWorkbook(txtSupcust.Text.Trim());
                    //判断是否删除已有数据
                    if (chkSupcustDel.Checked)
                        DBCommon.db.ExecuteSql(deldt);
                    //读取第一个sheet    为定义的档案导入excel中第一个sheet
                    var supcust = templeworkbook.GetSheetAt(0);
                    // The supplier sheet is kept in SupcustSheet for its link label.
                    SupcustSheet = supcust;
                    var hssfRow = supcust.GetRowEnumerator();
                    StringBuilder sbsql = new StringBuilder();
                    int SuccessRowNum = 0;
                    IRow hssfRow0 = supcust.GetRow(0);//第一行为标题
                    //iso.LastRowNum就是总行数减1
                    int rowCount = supcust.LastRowNum;//总行数
                    int cellCount = hssfRow0.LastCellNum;//总列数
                    //导入行计数
                    int addrow = 0;//计数
                    decimal vale = 0;
                    decimal PerSetp = SIString.TryDec(100) / SIString.TryDec(rowCount, 1);//步长

                    string rowOnly = "";
                    for (int rowIndex = supcust.FirstRowNum + 1; rowIndex <= rowCount; rowIndex++)
                    {
                        IRow hssfRow1 = supcust.GetRow(rowIndex);
                        bool isEmptyRow = IsRowEmpty(supcust, hssfRow1);//空行跳过
                        if (!isEmptyRow) addrow++;
                        //此行数据是否有问题
                        bool isweixing = false;
                        if (!isEmptyRow && hssfRow1 != null)
                        {
                            StringBuilder strsqlvalue = new StringBuilder();
                            for (int i = hssfRow1.FirstCellNum; i < cellCount; i++)
                            {
                                string val = Datafunc.GetCellValue(hssfRow1.GetCell(i)).Replace("'", "''");
                                _myevent("供应商信息导入中", vale);
                                switch (i.ToString())
                                {
                                    case ("0"):
                                        {
                                            //供应商编码
                                            rowOnly = SIString.TryStr(val).Trim();
                                            // The supplier code must be 1 to 8 characters passing
                                            // IsNumAbc.
                                            if (rowOnly.Length > 8 || !SIString.IsNumAbc(rowOnly) || rowOnly.Length < 1) isweixing = true;
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(rowOnly, 8));
                                        }
                                        break;
                                    case ("1"):
                                        {
                                            //供应商名称
                                            string val0 = SIString.TryStr(val);
                                            if (val0 == "") isweixing = true;
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(val0, 30));
                                        }
                                        break;
                                    case ("2"):
                                        {
                                            //供应商类别
                                            string val0 = GetSqlString(SIString.TryStr(val), 6);
                                            // The category is cut to 6 first. A blank one flags
                                            // the row, and the error row then records QY in its
                                            // place.
                                            if (val0 == "") isweixing = true;
                                            strsqlvalue.AppendFormat("'{0}',", val0 == "" ? "QY" : val0);
                                        }
                                        break;
                                    case ("3"):
                                        {
                                            // Columns 3 to 12 fill sup_man through shopcard in
                                            // order; they are optional text and are only
                                            // truncated.
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 18));//联系人
                                        }
                                        break;
                                    case ("4"):
                                        {
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 18));//联系座机
                                        }
                                        break;
                                    case ("5"):
                                        {
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 18));//联系传真
                                        }
                                        break;
                                    case ("6"):
                                        {
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 20));//手机号码
                                        }
                                        break;
                                    case ("7"):
                                        {
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 10));//邮政编码
                                        }
                                        break;
                                    case ("8"):
                                        {
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 80));//联系地址
                                        }
                                        break;
                                    case ("9"):
                                        {
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 30));//开户银行
                                        }
                                        break;
                                    case ("10"):
                                        {
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 30));//银行账号
                                        }
                                        break;
                                    case ("11"):
                                        {
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 30));//税    号
                                        }
                                        break;
                                    case ("12"):
                                        {
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 30));//扣率
                                        }
                                        break;
                                }
                            }
                            //去除后缀逗号
                            strsqlvalue.Length = strsqlvalue.Length - 1;
                            // The flag S and the constant 1 for discount close the tuple, giving
                            // fifteen values for fifteen columns.
                            strsqlvalue.Append(",'S',1);");
                            if (!isweixing)
                            {

                                //判断此行数据并没有出错
                                sbsql.AppendFormat(sql, rowOnly);
                                //附加数据
                                sbsql.Append(" values (");
                                sbsql.Append(strsqlvalue.ToString());
                                //增加执行错误储存方式

                                sbsql.Append(" else ");
                                sbsql.Append(sqlerror);
                                sbsql.Append(" values ('" + (rowIndex + 1) + "',");
                                sbsql.Append(strsqlvalue.ToString());

                            }
                            else
                            {
                                sbsql.Append(sqlerror);
                                sbsql.Append(" values ('" + (rowIndex + 1) + "',");
                                sbsql.Append(strsqlvalue.ToString());
                            }
                        }
                        if (((rowIndex % Datafunc.InsertRow == 0) || rowIndex == rowCount) && sbsql.Length > 0)
                        {
                            SuccessRowNum = SuccessRowNum + DBCommon.db.ExecuteSql(sbsql.ToString());
                            sbsql.Length = 0;//sql语句归一
                        }
                        vale = vale + PerSetp;
                        _myevent("供应商信息导入中", vale);
                    }
                    _myevent("供应商信息导入完成", 100);
                    lklSupcust.Text = "供应商信息导入无误,共" + addrow.ToString() + "条！";
                    // The supplier error count comes from the table created with the key supcust
                    // at the start of the section.
                    int errorRowNum = _impBll.getErrorCount("supcust");
                    if (errorRowNum != 0)
                    {
                        lklSupcust.Text = "数据共" + addrow.ToString() + "条,其中导入" + (addrow - errorRowNum) + "条，异常" + errorRowNum + "条！";
                        LogDal.SaveLog("商品类别导入，共导入" + (addrow - errorRowNum) + "条", LogType.Info, "供应商数据导入", "I", "", "烘焙e家实施导入工具");
                    }

                }
                #endregion
                #region 商品档案
                // Items get the most validation. Codes, the name and the references to class,
                // supplier and brand are checked; some values are corrected in place, and each
                // correction is noted in memo for the error table.
                if (chbItem.Checked && txtItem.Text.Trim() != "")
                {
                    _myevent("正在进行商品档案导入...", 0);
                    //创建保存导入异常数据的表
                    _impBll.CreateTable("item");
                    string sql = @"if not exists(select item_no from t_bd_item_info where item_no='{0}') 
                                INSERT INTO t_bd_item_info
                               ([item_no],[item_subno],[item_name],[item_clsno],[main_supcust],
	                            [item_brand],[price],[sale_price],[base_price],[vip_price],
	                            [scheme_price],[measure_flag],[item_size],[unit_no],[purchase_spec],
	                            [product_area],[pro_code5],[pro_code6],[en_dis],[change_price],[en_gift],[vip_acc_flag],[branch_price],[item_stock],item_sup_flag,[combine_sta],[item_subname],[status])";//主表

                    // The item error table has a memo column after rowid, so every item error
                    // insert supplies a message as its second value.
                    string sqlerror = @" INSERT INTO t_bd_item_info_error
                               ([rowid],[memo],[item_no],[item_subno],[item_name],[item_clsno],[main_supcust],
	                            [item_brand],[price],[sale_price],[base_price],[vip_price],
	                            [scheme_price],[measure_flag],[item_size],[unit_no],[purchase_spec],                                
	                            [product_area],[pro_code5],[pro_code6],[en_dis],[change_price],[en_gift],[vip_acc_flag],[branch_price],[item_stock],item_sup_flag,[combine_sta],[item_subname],[status])";//异常数据表

                    //删除已有数据
                    string deldt = @"delete from t_bd_item_info";
                    //读出数据
                    var templeworkbook = InitializeWorkbook(txtItem.Text.Trim());
                    //判断是否删除已有数据
                    if (chkItemDel.Checked)
                        DBCommon.db.ExecuteSql(deldt);
                    //读取第一个sheet    为定义的档案导入excel中第一个sheet
                    var aSheet = templeworkbook.GetSheetAt(0);
                    // The item sheet goes into ItemSheet for the item link label.
                    ItemSheet = aSheet;
                    var hssfRow = aSheet.GetRowEnumerator();
                    StringBuilder sbsql = new StringBuilder();
                    int SuccessRowNum = 0;
                    IRow hssfRow0 = aSheet.GetRow(0);//第一行为标题
                    //iso.LastRowNum就是总行数减1
                    int rowCount = aSheet.LastRowNum;//总行数
                    int cellCount = hssfRow0.LastCellNum;//总列数
                    //导入行计数
                    int addrow = 0;//计数
                    decimal vale = 0;
                    decimal PerSetp = SIString.TryDec(100) / SIString.TryDec(rowCount, 1);//步长

                    string rowOnly = "";
                    for (int rowIndex = aSheet.FirstRowNum + 1; rowIndex <= rowCount; rowIndex++)
                    {
                        IRow hssfRow1 = aSheet.GetRow(rowIndex);
                        bool isEmptyRow = IsRowEmpty(aSheet, hssfRow1);//空行跳过
                        if (!isEmptyRow) addrow++;
                        //此行数据是否有问题

                        bool isweixing = false;
                        // memo collects the messages for this row only. storageName keeps the
                        // cleaned name so it can also fill item_subname.
                        string memo = "";
                        string storageName = "";
                        if (!isEmptyRow && hssfRow1 != null)
                        {
                            StringBuilder strsqlvalue = new StringBuilder();
                            for (int i = hssfRow1.FirstCellNum; i < cellCount; i++)
                            {
                                string val = Datafunc.GetCellValue(hssfRow1.GetCell(i)).Replace("'", "''");
                                _myevent("商品档案导入中", vale);
                                switch (i.ToString())
                                {
                                    case ("0"):
                                        {
                                            //货号
                                            rowOnly = SIString.TryStr(val).Trim();
                                            // The item code must be 1 to 40 characters passing
                                            // SIString.IsNumAbcExe, the same function
                                            // CheckDataType uses for its item type.
                                            if (rowOnly.Length > 40 || !SIString.IsNumAbcExe(rowOnly) || rowOnly.Length < 1)
                                            {
                                                isweixing = true;//商品货号范围延长至40
                                                memo += " 货号格式或长度不规范; ";
                                            }

                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(rowOnly, 40));
                                        }
                                        break;
                                    case ("1"):
                                        {
                                            string val0 = SIString.TryStr(val).Trim();
                                            //自编码
                                            if (val0.Length > 30 || !SIString.IsNumAbcExe(val0) || val0.Length < 1)
                                            {
                                                isweixing = true;
                                                memo += " 自编码格式或长度不规范; ";
                                            }
                                            else
                                            {
                                                // A valid self-code has - and . removed instead of
                                                // flagging the row. For example, AB-1.2 is stored as
                                                // AB12, and the change is noted in memo.
                                                if (val0.Contains("-") || val0.Contains("."))
                                                {
                                                    val0 = val0.Replace("-", "").Replace(".", "");
                                                    memo += " 自编码包含-.特殊符号，已经自动替换掉！替换后编码为： " + val0;
                                                }
                                            }
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(val0, 30));
                                        }
                                        break;
                                    case ("2"):
                                        {
                                            //名称
                                            storageName = SIString.TryStr(val).Trim();

                                            // A blank name flags the row; any other name is kept
                                            // after cleaning.
                                            if (storageName.Length < 1)
                                            {
                                                isweixing = true;
                                                memo += " 名称不能为空; ";
                                            }
                                            else
                                            {
                                                if (storageName.Contains("%") || storageName.Contains("@") || storageName.Contains("'") || storageName.Contains("$"))
                                                {
                                                    // Percent, at, quote and dollar signs are stripped.
                                                    // The quote was already doubled, so both characters
                                                    // of each pair are removed. The name then needs no
                                                    // escaping and is cut with SIString.GetString
                                                    // directly.
                                                    storageName = storageName.Replace("%", "").Replace("@", "").Replace("'", "").Replace("$", "");
                                                    memo += " 名称包含特殊符号，已经自动替换掉！替换后为： " + storageName;
                                                }
                                            }


                                            strsqlvalue.AppendFormat("'{0}',", SIString.GetString(storageName, 60));
                                        }
                                        break;
                                    case ("3"):
                                        {
                                            //类别
                                            string val0 = SIString.TryStr(val).Trim();
                                            // The class reference follows the same even-length 2
                                            // to 12 rule as the class section, so an item can
                                            // point only at a well-formed class code.
                                            if (val0.Length != 2 && val0.Length != 4 && val0.Length != 6 && val0.Length != 8 && val0.Length != 10 && val0.Length != 12 || !SIString.IsNumAbc(val0) || val0.Length < 1)
                                            {
                                                isweixing = true;
                                                memo += " 类别编码格式或长度不规范; ";
                                            }
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(val0, 12));
                                        }
                                        break;
                                    case ("4"):
                                        {
                                            //供应商
                                            if (val == null || val.Trim() == "")
                                            {
                                                // A blank supplier becomes 0 before the length and
                                                // IsNumAbc checks, so a blank cell never flags the
                                                // row.
                                                val = "0";
                                            }
                                            if (val.Length > 8 || !SIString.IsNumAbc(val))
                                            {
                                                isweixing = true;
                                                memo += " 供应商编码格式或长度不规范; ";
                                            }
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(val, 8));

                                        }
                                        break;
                                    case ("5"):
                                        {
                                            //品牌
                                            if (val == null || val.Trim() == "")
                                            {
                                                // A blank brand becomes PP; any value must then be
                                                // at most 6 characters and pass IsNumAbc.
                                                val = "PP";
                                            }
                                            if (val.Length > 6 || !SIString.IsNumAbc(val))
                                            {
                                                isweixing = true;
                                                memo += " 品牌编码格式或长度不规范; ";
                                            }
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(val, 6));
                                        }
                                        break;
                                    // Price columns 6 to 10 are written unquoted as decimals from
                                    // SIString.TryDec, so they reach SQL as numeric literals.
                                    case ("6"):
                                        {
                                            //进价
                                            strsqlvalue.AppendFormat("{0},", SIString.TryDec(val));
                                        }
                                        break;
                                    case ("7"):
                                        {
                                            //标准售价
                                            strsqlvalue.AppendFormat("{0},", SIString.TryDec(val));
                                        }
                                        break;
                                    case ("8"):
                                        {
                                            //批发价
                                            strsqlvalue.AppendFormat("{0},", SIString.TryDec(val));
                                        }
                                        break;
                                    case ("9"):
                                        {
                                            //会员价
                                            strsqlvalue.AppendFormat("{0},", SIString.TryDec(val));
                                        }
                                        break;
                                    case ("10"):
                                        {
                                            //方案售价
                                            strsqlvalue.AppendFormat("{0},", SIString.TryDec(val));
                                        }
                                        break;
                                    case ("11"):
                                        {
                                            //计价方式
                                            if (val == null || val.Trim() == "")
                                            {
                                                val = "0";
                                            }
                                            // The pricing mode must be 0, 1 or 2; anything else
                                            // becomes 0. Modes 1 and 2 need a five-character item
                                            // code, so code 12345 keeps mode 1, while 123456 drops
                                            // to 0 with a memo note.
                                            if (val != "0" && val != "1" && val != "2") val = "0";
                                            if ((val == "1" || val == "2") && rowOnly.Length != 5)
                                            {
                                                val = "0";
                                                memo += " 货号长度不是5位，已经计价方式已经自动更新为普通(0)商品;";
                                            }
                                            strsqlvalue.AppendFormat("'{0}',", SIString.GetString(val, 1));
                                        }
                                        break;
                                    case ("12"):
                                        {
                                            //规格
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 40));
                                        }
                                        break;
                                    case ("13"):
                                        {
                                            //单位
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 4));
                                        }
                                        break;
                                    case ("14"):
                                        {
                                            //采购规格
                                            if (val == null || val.Trim() == "")
                                            {
                                                // The purchase spec defaults to 1 when blank and is
                                                // written as an unquoted decimal.
                                                val = "1";
                                            }
                                            strsqlvalue.AppendFormat("{0},", SIString.TryDec(val));
                                        }
                                        break;
                                    case ("15"):
                                        {
                                            //产地
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 18));
                                        }
                                        break;
                                    case ("16"):
                                        {
                                            //五位品类
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 6));
                                        }
                                        break;
                                    case ("17"):
                                        {
                                            //六位品类
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 6));
                                        }
                                        break;
                                    case ("18"):
                                        {
                                            //是否参与折扣
                                            if (val == null || val.Trim() == "")
                                            {
                                                val = "0";
                                            }
                                            // Columns 18 to 23 are 0/1 flags: a blank or any other
                                            // value is written as 0.
                                            if (val != "0" && val != "1") val = "0";
                                            strsqlvalue.AppendFormat("'{0}',", SIString.GetString(SIString.TryStr(val), 1));
                                        }
                                        break;
                                    case ("19"):
                                        {
                                            //能否改价
                                            if (val == null || val.Trim() == "")
                                            {
                                                val = "0";
                                            }
                                            if (val != "0" && val != "1") val = "0";
                                            strsqlvalue.AppendFormat("'{0}',", SIString.GetString(SIString.TryStr(val), 1));
                                        }
                                        break;
                                    case ("20"):
                                        {
                                            //是否参与赠送
                                            if (val == null || val.Trim() == "")
                                            {
                                                val = "0";
                                            }
                                            if (val != "0" && val != "1") val = "0";
                                            strsqlvalue.AppendFormat("'{0}',", SIString.GetString(SIString.TryStr(val), 1));
                                        }
                                        break;
                                    case ("21"):
                                        {
                                            //会员是否可以消费
                                            if (val == null || val.Trim() == "")
                                            {
                                                val = "0";
                                            }
                                            if (val != "0" && val != "1") val = "0";
                                            strsqlvalue.AppendFormat("'{0}',", SIString.GetString(SIString.TryStr(val), 1));
                                        }
                                        break;
                                    case ("22"):
                                        {
                                            //能否作为门店库存帐商品
                                            if (val == null || val.Trim() == "")
                                            {
                                                val = "0";
                                            }
                                            if (val != "0" && val != "1") val = "0";
                                            strsqlvalue.AppendFormat("'{0}',", SIString.GetString(SIString.TryStr(val), 1));
                                        }
                                        break;
                                    case ("23"):
                                        {
                                            //能否将库存帐商品作为商品销售(0，不能 1，能)
                                            if (val == null || val.Trim() == "")
                                            {
                                                val = "0";
                                            }
                                            if (val != "0" && val != "1") val = "0";
                                            strsqlvalue.AppendFormat("'{0}',", SIString.GetString(SIString.TryStr(val), 1));
                                        }
                                        break;
                                }
                            }
                            //去除后缀逗号
                            strsqlvalue.Length = strsqlvalue.Length - 1;
                            // Four constants close the item tuple: item_sup_flag A, combine_sta 0,
                            // item_subname as the cleaned name cut to 20, and status 1. That gives
                            // 28 values for 28 columns.
                            strsqlvalue.Append(",'A','0','" + SIString.GetString(storageName, 20) + "','1')");
                            // For a valid item, the else branch records an existing item with the
                            // fixed message 此商品数据库中已经存在.
                            if (!isweixing)
                            {

                                //判断此行数据并没有出错
                                sbsql.AppendFormat(sql, rowOnly);
                                //附加数据
                                sbsql.Append(" values (");
                                sbsql.Append(strsqlvalue.ToString());
                                //增加执行错误储存方式
                                sbsql.Append(" else ");
                                sbsql.Append(sqlerror);
                                sbsql.Append(" values ('" + (rowIndex + 1) + "','此商品数据库中已经存在',");
                                sbsql.Append(strsqlvalue.ToString());
                                // A non-empty memo adds one more error-table insert after the IF
                                // ... ELSE. It is a separate statement, so it runs whether the
                                // item was inserted or already existed.
                                if (memo != "")
                                {
                                    sbsql.Append(sqlerror);
                                    sbsql.Append(" values ('" + (rowIndex + 1) + "','" + SIString.GetString(memo, 500) + "',");
                                    sbsql.Append(strsqlvalue.ToString());
                                }

                            }
                            else
                            {
                                sbsql.Append(sqlerror);
                                // An invalid item gets a single error row whose message is the
                                // collected memo, cut to 500.
                                sbsql.Append(" values ('" + (rowIndex + 1) + "','" + SIString.GetString(memo, 500) + "',");
                                sbsql.Append(strsqlvalue.ToString());
                            }
                        }
                        if (((rowIndex % Datafunc.InsertRow == 0) || rowIndex == rowCount) && sbsql.Length > 0)
                        {
                            SuccessRowNum = SuccessRowNum + DBCommon.db.ExecuteSql(sbsql.ToString());
                            sbsql.Length = 0;//sql语句归一
                        }
                        vale = vale + PerSetp;
                        _myevent("商品档案导入中", vale);
                    }
                    _myevent("商品档案导入完成", 100);
                    lklItem.Text = "商品档案导入无误,共" + addrow.ToString() + "条！";
                    int errorRowNum = _impBll.getErrorCount("item");
                    if (errorRowNum != 0)
                    {
                        // Items use two counts: errorRowNum from the item error table and
                        // errorRowNum1 from getErrorCount with the key noexpitem. Imported is
                        // addrow − errorRowNum + errorRowNum1, and abnormal is errorRowNum capped
                        // at addrow. For example, 100 rows with 12 and 4 give 92 imported and 12
                        // abnormal.
                        int errorRowNum1 = _impBll.getErrorCount("noexpitem");
                        lklItem.Text = "数据共" + addrow.ToString() + "条,其中导入商品" + (addrow - errorRowNum + errorRowNum1) + "条，商品异常" + (addrow < errorRowNum ? addrow : errorRowNum) + "条！";
                        LogDal.SaveLog("商品档案导入，共导入" + (addrow - errorRowNum + errorRowNum1) + "条", LogType.Info, "商品档案数据导入", "I", "", "烘焙e家实施导入工具");

                    }
                }
                #endregion
                #region 客户信息
                // Customers reuse the supplier table and its error table with flag C and an extra
                // acc_level column.
                if (chbCustomer.Checked && txtCustomer.Text.Trim() != "")
                {
                    _myevent("正在进行客户信息导入...", 0);
                    //创建保存导入异常数据的表
                    _impBll.CreateTable("customer");
                    // The existence check includes supcust_flag='C', so a supplier with the same
                    // number does not block the customer insert.
                    string sql = @"if not exists(select supcust_no from t_bd_supcust_info where supcust_no='{0}' AND supcust_flag='C') 
                                insert into t_bd_supcust_info
                                (supcust_no,sup_name,supcust_clsno,sup_man,sup_tel,sup_fax,mobile,zip,sup_addr,sup_acct_back,sup_acct_no,sup_tax_no,shopcard,supcust_flag,discount,acc_level)";//主表

                    string sqlerror = @" INSERT INTO t_bd_supcust_info_error
                               ([rowid],supcust_no,sup_name,supcust_clsno,sup_man,sup_tel,sup_fax,mobile,zip,sup_addr,sup_acct_back,sup_acct_no,sup_tax_no,shopcard,supcust_flag,discount,acc_level)";//异常数据表

                    //删除已有数据
                    string deldt = @"delete from t_bd_supcust_info where supcust_flag='C';";
                    //读出数据
                    var templeworkbook = InitializeWorkbook(txtCustomer.Text.Trim());
                    //判断是否删除已有数据
                    if (chkCustomerDel.Checked)
                        DBCommon.db.ExecuteSql(deldt);
                    //读取第一个sheet    为定义的档案导入excel中第一个sheet
                    var customer = templeworkbook.GetSheetAt(0);
                    // The customer sheet goes into CustomerSheet for its link label.
                    CustomerSheet = customer;
                    var hssfRow = customer.GetRowEnumerator();
                    StringBuilder sbsql = new StringBuilder();
                    int SuccessRowNum = 0;
                    IRow hssfRow0 = customer.GetRow(0);//第一行为标题
                    //iso.LastRowNum就是总行数减1
                    int rowCount = customer.LastRowNum;//总行数
                    int cellCount = hssfRow0.LastCellNum;//总列数
                    //导入行计数
                    int addrow = 0;//计数
                    decimal vale = 0;
                    decimal PerSetp = SIString.TryDec(100) / SIString.TryDec(rowCount, 1);//步长

                    string rowOnly = "";
                    for (int rowIndex = customer.FirstRowNum + 1; rowIndex <= rowCount; rowIndex++)
                    {
                        IRow hssfRow1 = customer.GetRow(rowIndex);
                        bool isEmptyRow = IsRowEmpty(customer, hssfRow1);//空行跳过
                        if (!isEmptyRow) addrow++;
                        //此行数据是否有问题
                        bool isweixing = false;
                        if (!isEmptyRow && hssfRow1 != null)
                        {
                            StringBuilder strsqlvalue = new StringBuilder();
                            for (int i = hssfRow1.FirstCellNum; i < cellCount; i++)
                            {
                                string val = Datafunc.GetCellValue(hssfRow1.GetCell(i)).Replace("'", "''");
                                _myevent("客户信息导入中", vale);
                                switch (i.ToString())
                                {
                                    case ("0"):
                                        {
                                            //客户编码
                                            rowOnly = SIString.TryStr(val).Trim();
                                            // The customer code follows the supplier rule: 1 to 8
                                            // characters passing IsNumAbc.
                                            if (rowOnly.Length > 8 || !SIString.IsNumAbc(rowOnly) || rowOnly.Length < 1) isweixing = true;
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(rowOnly, 8));
                                        }
                                        break;
                                    case ("1"):
                                        {
                                            //客户名称
                                            string val0 = SIString.TryStr(val);
                                            if (val0 == "") isweixing = true;
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(val0, 30));
                                        }
                                        break;
                                    case ("2"):
                                        {
                                            //客户类别
                                            string val0 = GetSqlString(SIString.TryStr(val), 6);
                                            // The customer category is required. Unlike suppliers,
                                            // a blank value stays blank in the error row.
                                            if (val0 == "") isweixing = true;
                                            strsqlvalue.AppendFormat("'{0}',", val0);
                                        }
                                        break;
                                    case ("3"):
                                        {
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 18));//联系人
                                        }
                                        break;
                                    case ("4"):
                                        {
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 18));//联系座机
                                        }
                                        break;
                                    case ("5"):
                                        {
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 18));//联系传真
                                        }
                                        break;
                                    case ("6"):
                                        {
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 20));//手机号码
                                        }
                                        break;
                                    case ("7"):
                                        {
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 10));//邮政编码
                                        }
                                        break;
                                    case ("8"):
                                        {
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 80));//联系地址
                                        }
                                        break;
                                    case ("9"):
                                        {
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 30));//开户银行
                                        }
                                        break;
                                    case ("10"):
                                        {
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 30));//银行账号
                                        }
                                        break;
                                    case ("11"):
                                        {
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 30));//税    号
                                        }
                                        break;
                                    case ("12"):
                                        {
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 30));//扣率
                                        }
                                        break;
                                }
                            }
                            //去除后缀逗号
                            strsqlvalue.Length = strsqlvalue.Length - 1;
                            // The constants C, discount 1 and acc_level 1 make sixteen values for
                            // sixteen columns.
                            strsqlvalue.Append(",'C',1,'1');");
                            if (!isweixing)
                            {
                                //判断此行数据并没有出错
                                sbsql.AppendFormat(sql, rowOnly);
                                //附加数据
                                sbsql.Append(" values (");
                                sbsql.Append(strsqlvalue.ToString());
                                //增加执行错误储存方式

                                sbsql.Append(" else ");
                                sbsql.Append(sqlerror);
                                sbsql.Append(" values ('" + (rowIndex + 1) + "',");
                                sbsql.Append(strsqlvalue.ToString());

                            }
                            else
                            {
                                sbsql.Append(sqlerror);
                                sbsql.Append(" values ('" + (rowIndex + 1) + "',");
                                sbsql.Append(strsqlvalue.ToString());
                            }
                        }
                        if (((rowIndex % Datafunc.InsertRow == 0) || rowIndex == rowCount) && sbsql.Length > 0)
                        {
                            SuccessRowNum = SuccessRowNum + DBCommon.db.ExecuteSql(sbsql.ToString());
                            sbsql.Length = 0;//sql语句归一
                        }
                        vale = vale + PerSetp;
                        _myevent("客户信息导入中", vale);
                    }
                    _myevent("客户信息导入完成", 100);
                    lklCustomer.Text = "客户信息导入无误,共" + addrow.ToString() + "条！";
                    // The customer error count uses the key customer, separate from the supplier
                    // count even though the tables are shared.
                    int errorRowNum = _impBll.getErrorCount("customer");
                    if (errorRowNum != 0)
                    {
                        lklCustomer.Text = "数据共" + addrow.ToString() + "条,其中导入" + (addrow - errorRowNum) + "条，异常" + errorRowNum + "条！";
                        LogDal.SaveLog("客户信息导入，共导入" + (addrow - errorRowNum) + "条", LogType.Info, "客户数据导入", "I", "", "烘焙e家实施导入工具");
                    }

                }
                #endregion
                #region 会员档案
                // For members, each valid card also gets an opening points entry and an opening
                // balance entry in two ledger tables, all under one existence check.
                if (chbVip.Checked && txtVip.Text.Trim() != "")
                {
                    _myevent("正在进行会员档案导入...", 0);
                    //创建保存导入异常数据的表
                    _impBll.CreateTable("vip");
                    // The template opens a begin block after the existence check, and the matching
                    // end is appended later. The main insert and the ledger statements are
                    // therefore guarded by the same IF.
                    string sql = @"if not exists(select card_id from t_rm_vip_info where card_id='{0}') 
                                begin 
                                INSERT INTO t_rm_vip_info
                               ([card_type],[card_id],[card_no],[now_acc_num],[residual_amt]
                               ,[vip_name],[vip_sex],[mobile],[social_id],[birthday],[vip_add],acc_num,vip_end_date,sav_end_date,branch_no,vip_start_date,sav_start_date,oper_id,oper_date,use_num,dec_num)";//主表

                    // residual_amt1, right after rowid, holds the plain balance, while
                    // residual_amt receives the SaveEncrypt form, as in the main table.
                    string sqlerror = @" INSERT INTO t_rm_vip_info_error
                               ([rowid],residual_amt1,[card_type],[card_id],[card_no],[now_acc_num],[residual_amt]
                               ,[vip_name],[vip_sex],[mobile],[social_id],[birthday],[vip_add],acc_num,vip_end_date,sav_end_date,branch_no,vip_start_date,sav_start_date,oper_id,oper_date,use_num,dec_num)";//异常数据表

                    //删除已有数据
                    string deldt = @"delete from t_rm_vip_info";
                    //读出数据
                    var templeworkbook = InitializeWorkbook(txtVip.Text.Trim());
                    //判断是否删除已有数据
                    if (chkVipDel.Checked)
                        DBCommon.db.ExecuteSql(deldt);
                    //读取第一个sheet    为定义的档案导入excel中第一个sheet
                    var vip = templeworkbook.GetSheetAt(0);
                    // The member sheet goes into VipSheet for its link label.
                    VipSheet = vip;
                    var hssfRow = vip.GetRowEnumerator();
                    StringBuilder sbsql = new StringBuilder();
                    int SuccessRowNum = 0;
                    IRow hssfRow0 = vip.GetRow(0);//第一行为标题
                    //iso.LastRowNum就是总行数减1
                    int rowCount = vip.LastRowNum;//总行数
                    int cellCount = hssfRow0.LastCellNum;//总列数   15
                    //导入行计数
                    int addrow = 0;//计数
                    decimal vale = 0;
                    decimal PerSetp = SIString.TryDec(100) / SIString.TryDec(rowCount, 1);//步长

                    string rowOnly = "";
                    for (int rowIndex = vip.FirstRowNum + 1; rowIndex <= rowCount; rowIndex++)
                    {
                        IRow hssfRow1 = vip.GetRow(rowIndex);
                        bool isEmptyRow = IsRowEmpty(vip, hssfRow1);//空行跳过
                        if (!isEmptyRow) addrow++;
                        //此行数据是否有问题
                        bool isweixing = false;
                        // sumprice, findprice and CurCost hold total points, balance and current
                        // points, read from columns 11, 4 and 3. They are reset for every row.
                        decimal sumprice = 0;
                        decimal findprice = 0;
                        decimal CurCost = 0;
                        // vipinfo collects, by index, the card id, card number, card type, current
                        // points and balance used by the ledger inserts.
                        string[] vipinfo = new string[5];
                        if (!isEmptyRow && hssfRow1 != null)
                        {
                            StringBuilder strsqlvalue = new StringBuilder();
                            for (int i = hssfRow1.FirstCellNum; i < cellCount; i++)
                            {
                                string val = Datafunc.GetCellValue(hssfRow1.GetCell(i)).Replace("'", "''");
                                _myevent("会员档案导入中", vale);
                                switch (i.ToString())
                                {
                                    case ("0"):
                                        {
                                            //会员类别编码
                                            string cardType = SIString.TryStr(val).Trim();
                                            // The card type must be 1 to 2 characters passing
                                            // IsNumAbc.
                                            if (cardType.Length > 2 || !SIString.IsNumAbc(cardType) || cardType.Length < 1) isweixing = true;
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(cardType, 2));
                                            vipinfo[2] = GetSqlString(cardType, 2);
                                        }
                                        break;
                                    // Column 1 is the card id and the key for the existence check;
                                    // column 2 is the card number. Both are required and cut to
                                    // 20.
                                    case ("1")://改成会员卡号！
                                    case ("2"):
                                        {
                                            //会员卡号
                                            string val0 = SIString.TryStr(val).Trim();

                                            if (i == 1)
                                            {
                                                rowOnly = val0;//part Key

                                                vipinfo[0] = GetSqlString(val0, 20);
                                            }
                                            else
                                            {
                                                vipinfo[1] = GetSqlString(val0, 20);
                                            }

                                            if (val0 == "") isweixing = true;
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(val0, 20));
                                        }
                                        break;
                                    case ("3"):
                                        {
                                            //卡内积分
                                            if (val == null || val.Trim() == "")
                                            {
                                                val = "0";
                                            }
                                            // Current points default to 0 and are written
                                            // unquoted.
                                            CurCost = SIString.TryDec(val);
                                            strsqlvalue.AppendFormat("{0},", CurCost);
                                            vipinfo[3] = CurCost.ToString();

                                        }
                                        break;
                                    case ("4"):
                                        {
                                            //卡内余额
                                            if (val == null || val.Trim() == "")
                                            {
                                                val = "0";
                                            }
                                            findprice = SIString.TryDec(val);
                                            // The balance is stored quoted through
                                            // SIString.SaveEncrypt, while its decimal value is
                                            // kept for the error table and the savings ledger.
                                            strsqlvalue.AppendFormat("'{0}',", SIString.SaveEncrypt(val));
                                            vipinfo[4] = findprice.ToString();
                                        }
                                        break;
                                    case ("5"):
                                        {
                                            //姓名
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 8));
                                        }
                                        break;
                                    case ("6"):
                                        {
                                            //性别
                                            if (val == null || val.Trim() == "")
                                            {
                                                // A blank gender defaults to 男; any other value is
                                                // written as read.
                                                val = "男";
                                            }
                                            if (SIString.TryStr(val) == "男" || SIString.TryStr(val) == "女") val = SIString.TryStr(val);
                                            strsqlvalue.AppendFormat("'{0}',", val);
                                        }
                                        break;
                                    case ("7"):
                                        {
                                            //手机号码
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 20));
                                        }
                                        break;
                                    case ("8"):
                                        {
                                            //身份证号
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 18));
                                        }
                                        break;
                                    // Birthday, member expiry and stored-value expiry share one
                                    // parser. A blank cell writes SQL null. A text cell goes
                                    // through SIString.TryDateTime with now as the fallback, and
                                    // any other cell is read with NPOI's DateCellValue. The result
                                    // is written as yyyy-MM-dd.
                                    case ("9"):
                                    case ("12"):
                                    case ("13"):
                                        {
                                            //出生日期、会员到期日期、储值到期日期
                                            if (val == null || val.Trim() == "")
                                            {
                                                strsqlvalue.Append("null,");
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    if (hssfRow1.GetCell(i).CellType == NPOI.SS.UserModel.CellType.String)
                                                    {
                                                        DateTime dt = SIString.TryDateTime(val.Trim(), DateTime.Now);
                                                        val = dt.ToString("yyyy-MM-dd");
                                                    }
                                                    else
                                                    {
                                                        DateTime dt = hssfRow1.GetCell(i).DateCellValue;
                                                        dt = SIString.TryDateTime(dt.ToString().Trim(), DateTime.Now);
                                                        val = dt.ToString("yyyy-MM-dd");
                                                    }
                                                    strsqlvalue.AppendFormat("'{0}',", val);
                                                }
                                                catch (Exception)
                                                {
                                                    // If reading the date throws, the row is flagged and
                                                    // null keeps the value count aligned with the column
                                                    // list.
                                                    isweixing = true;
                                                    strsqlvalue.Append("null,");
                                                }

                                            }


                                        }
                                        break;
                                    case ("10"):
                                        {
                                            //住址
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 80));
                                        }
                                        break;
                                    case ("11"):
                                        {
                                            //总消费积分
                                            if (val == null || val.Trim() == "")
                                            {
                                                val = "0";
                                            }
                                            sumprice = SIString.TryDec(val);
                                            // Total points are never below current points. For
                                            // example, current 300 with total 200 becomes 300, so
                                            // dec_num, appended later as total minus current, is
                                            // 0, while a total of 500 gives 200.
                                            if (sumprice < CurCost)
                                            {
                                                sumprice = CurCost;
                                            }
                                            strsqlvalue.AppendFormat("{0},", sumprice);

                                        }
                                        break;
                                    case ("14"):
                                        {
                                            //注册门店
                                            if (val == null || val.Trim() == "")
                                            {
                                                // A blank registering branch becomes 0000 and is cut
                                                // to 4.
                                                val = "0000";
                                            }
                                            strsqlvalue.AppendFormat("'{0}',", GetSqlString(SIString.TryStr(val), 4));
                                        }
                                        break;
                                }
                            }
                            //去除后缀逗号
                            strsqlvalue.Length = strsqlvalue.Length - 1;
                            // The constants fill vip_start_date, sav_start_date, oper_id 1001,
                            // oper_date, use_num 99999 and dec_num, making 21 values.
                            strsqlvalue.Append(",getdate(),getdate(),'1001',getdate(),99999," + (sumprice - CurCost).ToString() + ");");
                            if (!isweixing)
                            {

                                //判断此行数据并没有出错
                                sbsql.AppendFormat(sql, rowOnly);
                                //附加数据
                                sbsql.Append(" values (");
                                sbsql.Append(strsqlvalue.ToString());
                                //积分数据操作明细
                                sbsql.Append("delete t_rm_vip_acclist where card_id='" + vipinfo[0] + "' and memo='监控工具导入会员初始积分'");
                                sbsql.Append("insert into t_rm_vip_acclist(card_id,card_no,card_type,branch_no,db_flag,acc_num,remain_acc,oper_des,oper_type,oper_id,ope_date,memo,vip_acc) ");
                                // The points ledger row uses branch 0000 and operator 1001, with
                                // remaining points taken from vipinfo[3].
                                sbsql.Append("values('" + vipinfo[0] + "','" + vipinfo[1] + "','" + vipinfo[2] + "','0000','1','0.00','" + vipinfo[3] + "','积分奖励','2','1001',GETDATE(),'监控工具导入会员初始积分','0.00')");
                                //充值数据操作明细
                                sbsql.Append("delete t_rm_vip_savelist where card_id='" + vipinfo[0] + "' and memo='监控工具导入会员初始余额'");
                                sbsql.Append("insert into t_rm_vip_savelist(card_id,card_no,card_type,branch_no,db_flag,consum_amt,remain_amt,oper_des,oper_type,oper_id,ope_date,memo,real_amt,com_flag,pay_num) ");
                                // The savings ledger row sets both the remaining and the real
                                // amount to the plain balance in vipinfo[4].
                                sbsql.Append("values('" + vipinfo[0] + "','" + vipinfo[1] + "','" + vipinfo[2] + "','0000','1','0.00','" + vipinfo[4] + "','储值卡充值','4','1001',GETDATE(),'监控工具导入会员初始余额','" + vipinfo[4] + "','1','1')");
                                // end closes the begin block opened in the template, so the else
                                // covers the whole block.
                                sbsql.Append(" end else ");
                                sbsql.Append(sqlerror);
                                // Error rows put the plain balance right after rowid to fill
                                // residual_amt1.
                                sbsql.Append(" values ('" + (rowIndex + 1) + "'," + findprice + ",");
                                sbsql.Append(strsqlvalue.ToString());

                            }
                            else
                            {
                                sbsql.Append(sqlerror);
                                sbsql.Append(" values ('" + (rowIndex + 1) + "'," + findprice + ",");
                                sbsql.Append(strsqlvalue.ToString());
                            }
                        }
                        if (((rowIndex % Datafunc.InsertRow == 0) || rowIndex == rowCount) && sbsql.Length > 0)
                        {
                            SuccessRowNum = SuccessRowNum + DBCommon.db.ExecuteSql(sbsql.ToString());
                            sbsql.Length = 0;//sql语句归一
                        }
                        vale = vale + PerSetp;
                        _myevent("会员档案导入中", vale);
                    }
                    _myevent("会员档案导入完成", 100);
                    lklVip.Text = "会员档案导入无误,共" + addrow.ToString() + "条！";
                    int errorRowNum = _impBll.getErrorCount("vip");
                    if (errorRowNum != 0)
                    {
                        lklVip.Text = "数据共" + addrow.ToString() + "条,其中导入" + (addrow - errorRowNum) + "条，异常" + errorRowNum + "条！";
                        LogDal.SaveLog("会员档案导入，共导入" + (addrow - errorRowNum) + "条", LogType.Info, "会员档案数据导入", "I", "", "烘焙e家实施导入工具");
                    }
                }
                #endregion
                #region 项目储值
                // For stored-value sheets, each row becomes one master record and one detail
                // record under a freshly drawn sheet number.
                if (chbStored.Checked && txtStored.Text.Trim() != "")
                {
                    _myevent("正在进行项目储值导入...", 0);
                    //创建保存导入异常数据的表
                    _impBll.CreateTable("Stored");
                    // The existence check keys on the generated sheet number. begin opens a block
                    // that end closes later, so the master and detail inserts run together.
                    string sql = @"if not exists(select sheet_no from t_rm_tend_vip_conver_master where sheet_no='{0}')  
                                begin 
                                insert into t_rm_tend_vip_conver_master(sheet_no,card_id,card_no,oper_date,work_date,oper_id,confirm_man,ori_item_no,ori_qty,remain_qty,sale_price,sheet_amt,approve_flag,com_flag,comments,branch_no,sale_man_id,print_num,pay_way)";//主表

                    string sqlerror = @"insert into t_rm_tend_vip_conver_master_error([rowid],sheet_no,card_id,card_no,oper_date,work_date,oper_id,confirm_man,ori_item_no,ori_qty,remain_qty,sale_price,sheet_amt,approve_flag,com_flag,comments,branch_no,sale_man_id,print_num,pay_way)";
                    string sql2 = @"insert into t_rm_tend_vip_conver_detail(sheet_no,item_no,real_qty,sale_price,remain_qty,remain_amt,num1,comments,old_qty,old_amt,other_amt,begin_date,end_date)";
                    string sql3 = @"insert into t_rm_tend_vip_conver_detail_error([rowid],sheet_no,item_no,real_qty,sale_price,remain_qty,remain_amt,num1,comments,old_qty,old_amt,other_amt,begin_date,end_date)";
                    //删除已有数据
                    string deldt = @"truncate table t_rm_tend_vip_conver_master";
                    string deldt2 = @"truncate table t_rm_tend_vip_conver_detail";
                    //读出数据
                    var templeworkbook = InitializeWorkbook(txtStored.Text.Trim());
                    //判断是否删除已有数据
                    if (chbStoredDel.Checked)
                    {
                        // When chbStoredDel is ticked, the master table is truncated and then the
                        // detail table.
                        DBCommon.db.ExecuteSql(deldt);
                        DBCommon.db.ExecuteSql(deldt2);
                    }
                    //读取第一个sheet    为定义的档案导入excel中第一个sheet
                    var vip = templeworkbook.GetSheetAt(0);
                    // The stored-value sheet goes into StoredSheet for its link label.
                    StoredSheet = vip;
                    var hssfRow = vip.GetRowEnumerator();
                    StringBuilder sbsql = new StringBuilder();
                    int SuccessRowNum = 0;
                    IRow hssfRow0 = vip.GetRow(0);//第一行为标题
                    //iso.LastRowNum就是总行数减1
                    int rowCount = vip.LastRowNum;//总行数
                    int cellCount = hssfRow0.LastCellNum;//总列数
                    //导入行计数
                    int addrow = 0;//计数
                    decimal vale = 0;
                    decimal PerSetp = SIString.TryDec(100) / SIString.TryDec(rowCount, 1);//步长

                    // sheetNos collects the sheet numbers of valid rows in the current batch; they
                    // are approved after that batch has run.
                    System.Collections.Generic.List<string> sheetNos = new System.Collections.Generic.List<string>();
                    for (int rowIndex = vip.FirstRowNum + 1; rowIndex <= rowCount; rowIndex++)
                    {
                        // A sheet number is drawn from _impBll.GetSheetNo with CF and 0000 for
                        // every row, including empty rows that produce no SQL.
                        string sheetno = _impBll.GetSheetNo("CF", "0000");
                        IRow hssfRow1 = vip.GetRow(rowIndex);
                        bool isEmptyRow = IsRowEmpty(vip, hssfRow1);//空行跳过
                        if (!isEmptyRow) addrow++;
                        //此行数据是否有问题
                        bool isweixing = false;
                        if (!isEmptyRow && hssfRow1 != null)
                        {
                            StringBuilder strsqlvalue = new StringBuilder();
                            StringBuilder sbsql2 = new StringBuilder();
                            // The amount is column 4 times column 3; for example, 3 and 25 give
                            // 75. It becomes sheet_amt in the master and num1 in the detail.
                            decimal amount = SIString.TryDec(Datafunc.GetCellValue(hssfRow1.GetCell(4)).Replace("'", "''")) * SIString.TryDec(Datafunc.GetCellValue(hssfRow1.GetCell(3)).Replace("'", "''"));
                            string[] cardinfo = new string[5];
                            // Every cell within the header width is required; a single blank flags
                            // the row.
                            for (int i = hssfRow1.FirstCellNum; i < cellCount; i++)
                            {
                                if (string.IsNullOrEmpty(Datafunc.GetCellValue(hssfRow1.GetCell(i)).Replace("'", "''")))
                                {
                                    isweixing = true;
                                }
                            }
                            _myevent("项目储值导入中", vale);
                            // Master values are the sheet number, the card id and card number from
                            // columns 0 and 1, dates, operators, four NULLs, the amount and fixed
                            // flags: nineteen values in all.
                            strsqlvalue.Append("'" + sheetno + "','" + Datafunc.GetCellValue(hssfRow1.GetCell(0)).Replace("'", "''") + "','" + Datafunc.GetCellValue(hssfRow1.GetCell(1)).Replace("'", "''") + "',getdate(),getdate(),'1001','1001',");
                            strsqlvalue.Append("NULL,NULL,NULL,NULL," + amount + ",'0','0','手动导入数据','0000','9999',0,'RMB');");
                            // Detail values are the sheet number, the item from column 2, quantity
                            // and price from columns 3 and 4 as decimals, then the amount and
                            // fixed fields: thirteen values.
                            sbsql2.Append("'" + sheetno + "','" + Datafunc.GetCellValue(hssfRow1.GetCell(2)).Replace("'", "''") + "'," + SIString.TryDec(Datafunc.GetCellValue(hssfRow1.GetCell(3)).Replace("'", "''")));
                            sbsql2.Append("," + SIString.TryDec(Datafunc.GetCellValue(hssfRow1.GetCell(4)).Replace("'", "''")) + ",NULL,NULL," + amount + ",'手动导入数据',0.00,0.00,NULL,getdate(),getdate());");
                            if (!isweixing)
                            {

                                //判断此行数据并没有出错
                                sbsql.AppendFormat(sql, sheetno);
                                // Only valid rows are queued for approval.
                                sheetNos.Add(sheetno);
                                //附加数据

                                sbsql.Append(" values (");
                                sbsql.Append(strsqlvalue.ToString());
                                sbsql.AppendFormat(sql2);
                                sbsql.Append(" values (");
                                sbsql.Append(sbsql2.ToString());
                                // end closes the begin block, so the else branch writes both error
                                // rows when the sheet number already exists.
                                sbsql.Append(" end else ");

                                sbsql.Append(sqlerror);
                                sbsql.Append(" values ('" + (rowIndex + 1) + "',");
                                sbsql.Append(strsqlvalue.ToString());
                                sbsql.Append(sql3);
                                sbsql.Append(" values ('" + (rowIndex + 1) + "',");
                                sbsql.Append(sbsql2.ToString());
                            }
                            else
                            {
                                sbsql.Append(sqlerror);
                                sbsql.Append(" values ('" + (rowIndex + 1) + "',");
                                sbsql.Append(strsqlvalue.ToString());
                                sbsql.Append(sql3);
                                sbsql.Append(" values ('" + (rowIndex + 1) + "',");
                                sbsql.Append(sbsql2.ToString());
                            }
                        }
                        if (((rowIndex % Datafunc.InsertRow == 0) || rowIndex == rowCount) && sbsql.Length > 0)
                        {
                            SuccessRowNum = SuccessRowNum + DBCommon.db.ExecuteSql(sbsql.ToString());
                            // After each batch, every queued sheet is set to approve_flag 1 with a
                            // parameterised update. Rows inserted with flag 0 are approved only
                            // once their batch has run.
                            foreach (string importedSheetNo in sheetNos)
                                DBCommon.db.ExecuteSql("update t_rm_tend_vip_conver_master set approve_flag='1' where sheet_no=@sheet_no", new System.Data.SqlClient.SqlParameter("@sheet_no", importedSheetNo));
                            // The queue is cleared so later batches do not approve the same sheets
                            // again.
                            sheetNos.Clear();
                            sbsql.Length = 0;//sql语句归一
                        }
                        vale = vale + PerSetp;
                        _myevent("项目储值导入中", vale);
                    }
                    _myevent("项目储值导入完成", 100);
                    lklStored.Text = "项目储值导入无误,共" + addrow.ToString() + "条！";
                    // Totals for stored values come from the table created with the key Stored.
                    int errorRowNum = _impBll.getErrorCount("Stored");
                    if (errorRowNum != 0)
                    {
                        lklStored.Text = "数据共" + addrow.ToString() + "条,其中导入" + (addrow - errorRowNum) + "条，异常" + errorRowNum + "条！";
                        LogDal.SaveLog("会员档案导入，共导入" + (addrow - errorRowNum) + "条", LogType.Info, "会员档案数据导入", "I", "", "烘焙e家实施导入工具");
                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                // Only the exception message is logged and one generic box is shown; all remaining
                // sections are skipped.
                FileOper.WriteLog(ex.Message);
                MessageBox.Show("导入过程出现异常错误，导入终止！", Datafunc.AppTitle);
            }
        }

        /// <summary>
        /// 数据类型校验
        /// </summary>
        /// <param name="cellobj">excel的单元格</param>
        /// <param name="columIndex">列标</param>
        /// <param name="rownum">行标</param>
        /// <param name="dataType">数据类型</param>
        /// <param name="maxLength">最大长度</param>
        /// <param name="isMust">是否必填</param>
        /// <param name="errorFileName">异常数据日志文件名</param>
        /// <returns>是否校验成功  true</returns>
        private bool CheckDataType(object cellobj, string columIndex, long rownum, string dataType, int maxLength, bool isMust, string errorFileName)
        {
            // Validates one cell against a type code and logs any failure to errorFileName with
            // 1-based row and column numbers. It returns true when the cell passes. Spaces are
            // removed before testing, so a cell of spaces counts as blank.
            try
            {
                bool isTrue = true;
                string typeErr = "";
                string objstr = "";
                if (cellobj != null)
                {
                    objstr = Datafunc.GetCellValue((ICell)cellobj).Replace("'", "''").Replace(" ", "").Trim();
                }

                // A blank cell fails only when isMust is set. Otherwise every type check below is
                // skipped, because each one runs only on a non-empty objstr.
                if (cellobj == null || objstr == "")
                {
                    //检测空行
                    if (isMust)
                    {
                        isTrue = false;
                        typeErr = "内容不能为空";
                    }
                }

                // Type codes are matched case-insensitively; an unknown code checks nothing beyond
                // the blank rule.
                switch (dataType.ToLower())
                {
                    case ("bytestr"):
                        {
                            //检查字节数（与导入时的截取 SIString.GetString 同算：汉字两个字节）
                            if (objstr != "")
                            {
                                // bytestr compares the cell with its own SIString.GetString
                                // truncation. Any difference means the text exceeds maxLength, and
                                // the message warns that it will be cut on import.
                                if (maxLength > 0 && SIString.GetString(objstr, maxLength) != objstr)
                                {
                                    isTrue = false;
                                    typeErr = "输入超过最大字节长度为" + maxLength + " 导入时系统将自动截取至最大长度";
                                }
                            }
                        }
                        break;
                    case ("str"):
                        {
                            //检查类型  条码 编码
                            if (objstr != "")
                            {
                                // str requires at most maxLength characters passing IsNumAbc; a
                                // maxLength of 0 or less turns the check off.
                                if (maxLength > 0 && (objstr.Length > maxLength || !SIString.IsNumAbc(objstr)))
                                {
                                    isTrue = false;
                                    typeErr = "输入超过最大长度为" + maxLength + "或类型非字母或数字类型";
                                }
                            }
                        }
                        break;
                    case ("expstr"):
                        {
                            //检查特殊字符
                            if (objstr != "")
                            {
                                // expstr fails when SIString.IsExpString reports one of the
                                // characters named in the message.
                                if (SIString.IsExpString(objstr))
                                {
                                    isTrue = false;
                                    typeErr = "输入包含了 ' @ % $ 异常特殊字符类型";
                                }
                            }
                        }
                        break;
                    case ("dec"):
                        {
                            //检查是否为数字型
                            if (objstr != "")
                            {
                                decimal NUM = 0;
                                // The numeric tests parse cellobj.ToString(), the cell's own text,
                                // not the space-stripped objstr.
                                if (!decimal.TryParse(cellobj.ToString(), out NUM))
                                {
                                    isTrue = false;
                                    typeErr = "内容不是数字类型";
                                }

                            }

                        }
                        break;
                    case ("int"):
                        {
                            //检查是否为整数类型
                            if (objstr != "")
                            {
                                var inum = 0;
                                if (!int.TryParse(cellobj.ToString(), out inum))
                                {
                                    isTrue = false;
                                    typeErr = "内容不是整数类型";
                                }
                            }

                        }
                        break;
                    case ("item"):
                        {
                            //检查类型  货号 编码
                            if (objstr != "")
                            {
                                // item applies the import's code rule: at most maxLength
                                // characters and passing IsNumAbcExe.
                                if (maxLength > 0 && (objstr.Length > maxLength || !SIString.IsNumAbcExe(objstr)))
                                {
                                    isTrue = false;
                                    typeErr = "输入内容超过最大长度为" + maxLength + "或类型非字母、数字及-.类型";
                                }
                            }
                        }
                        break;
                    case ("date"):
                        {
                            //检查是否为日期类型
                            if (objstr != "")
                            {
                                DateTime dt = DateTime.Now;
                                try
                                {
                                    if (((ICell)cellobj).CellType == CellType.String)
                                    {
                                        int inum = 0;
                                        // An eight-digit text cell is read as YYYYMMDD and
                                        // rewritten with dashes before DateTime.TryParse.
                                        if (objstr.Length == 8 && int.TryParse(objstr, out inum))
                                        {
                                            objstr = objstr.Substring(0, 4) + "-" + objstr.Substring(4, 2) + "-" + objstr.Substring(6, 2);
                                        }
                                        if (!DateTime.TryParse(objstr, out dt))
                                        {
                                            isTrue = false;
                                            typeErr = "日期格式不正确！";
                                        }
                                    }
                                    else
                                    {
                                        // Non-text cells are read through DateCellValue, turned to
                                        // text and parsed back. If NPOI throws while reading, the
                                        // catch below reports a bad date.
                                        if (!DateTime.TryParse(SIString.TryStr(((ICell)cellobj).DateCellValue).Trim(), out dt))
                                        {
                                            isTrue = false;
                                            typeErr = "日期格式不正确！";
                                        }
                                    }

                                }
                                catch (Exception)
                                {
                                    isTrue = false;
                                    typeErr = "日期格式不正确！";
                                }
                            }

                        }
                        break;
                    default:
                        break;

                }

                if (!isTrue)
                {
                    // For example, rownum 4 and columIndex 2 log row 5, column 3. columIndex must
                    // be a numeric string; otherwise int.Parse throws, and the outer catch returns
                    // false after logging only the exception message.
                    FileOper.WriteLog("导入信息格式有误，请检查第" + (rownum + 1) + "行的第" + (int.Parse(columIndex) + 1) + "列信息 " + typeErr, errorFileName);
                }

                return isTrue;
            }
            catch (Exception ex)
            {
                FileOper.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 输入检查
        /// </summary>
        private bool CheckInput()
        {
            // The operation password is today's local date: the four-digit year followed by the
            // zero-padded month and day, eight digits with no separators. It changes at midnight.
            string password = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0');
            if (txtPassWord.Text.Trim() != password)
            {
                MessageBox.Show("请输入正确的操作密码！", PubInfo.AppTitle);
                return false;
            }
            // Stored values count toward the rule that at least one kind is ticked.
            bool isChecked = chbBranch.Checked || chbBrand.Checked || chbClass.Checked || chbSupcust.Checked || chbItem.Checked || chbCustomer.Checked || chbVip.Checked || chbStored.Checked;
            if (!isChecked)
            {
                MessageBox.Show("请至少选择一项进行校验！", PubInfo.AppTitle);
                return false;
            }
            // The path checks cover the branch, brand, class, supplier, item, customer and member
            // boxes, in that order, stopping at the first blank one.
            if (chbBranch.Checked && txtBranch.Text.Trim() == "")
            {
                MessageBox.Show("请选择分店机构路径", PubInfo.AppTitle);
                return false;
            }
            if (chbBrand.Checked && txtBrand.Text.Trim() == "")
            {
                MessageBox.Show("请选择商品品牌路径", PubInfo.AppTitle);
                return false;
            }
            if (chbClass.Checked && txtClass.Text.Trim() == "")
            {
                MessageBox.Show("请选择商品类别路径", PubInfo.AppTitle);
                return false;
            }
            if (chbSupcust.Checked && txtSupcust.Text.Trim() == "")
            {
                MessageBox.Show("请选择供应商路径", PubInfo.AppTitle);
                return false;
            }
            if (chbItem.Checked && txtItem.Text.Trim() == "")
            {
                MessageBox.Show("请选择商品档案路径", PubInfo.AppTitle);
                return false;
            }
            if (chbCustomer.Checked && txtCustomer.Text.Trim() == "")
            {
                MessageBox.Show("请选择客户信息路径", PubInfo.AppTitle);
                return false;
            }
            if (chbVip.Checked && txtVip.Text.Trim() == "")
            {
                MessageBox.Show("请选择会员档案路径", PubInfo.AppTitle);
                return false;
            }
            //文件占用检查
            if (chbBranch.Checked && txtBranch.Text.Trim() != "" && PubFunc.FileIsUsed(txtBranch.Text.Trim()))
            {
                // Each ticked file is then tested with PubFunc.FileIsUsed in the same order. The
                // check stops at the first file in use and moves focus to its path box.
                MessageBox.Show("所选分店机构文件已被打开或正应用于其它应用，请重新选择后重试！", PubInfo.AppTitle);
                txtBranch.Focus();
                return false;
            }
            if (chbBrand.Checked && txtBrand.Text.Trim() != "" && PubFunc.FileIsUsed(txtBrand.Text.Trim()))
            {
                MessageBox.Show("所选商品品牌文件已被打开或正应用于其它应用，请重新选择后重试！", PubInfo.AppTitle);
                txtBrand.Focus();
                return false;
            }
            if (chbClass.Checked && txtClass.Text.Trim() != "" && PubFunc.FileIsUsed(txtClass.Text.Trim()))
            {
                MessageBox.Show("所选商品类别文件已被打开或正应用于其它应用，请重新选择后重试！", PubInfo.AppTitle);
                txtClass.Focus();
                return false;
            }
            if (chbSupcust.Checked && txtSupcust.Text.Trim() != "" && PubFunc.FileIsUsed(txtSupcust.Text.Trim()))
            {
                MessageBox.Show("所选供应商文件已被打开或正应用于其它应用，请重新选择后重试！", PubInfo.AppTitle);
                txtSupcust.Focus();
                return false;
            }
            if (chbItem.Checked && txtItem.Text.Trim() != "" && PubFunc.FileIsUsed(txtItem.Text.Trim()))
            {
                MessageBox.Show("所选商品档案文件已被打开或正应用于其它应用，请重新选择后重试！", PubInfo.AppTitle);
                txtItem.Focus();
                return false;
            }
            if (chbCustomer.Checked && txtCustomer.Text.Trim() != "" && PubFunc.FileIsUsed(txtCustomer.Text.Trim()))
            {
                MessageBox.Show("所选客户档案文件已被打开或正应用于其它应用，请重新选择后重试！", PubInfo.AppTitle);
                txtCustomer.Focus();
                return false;
            }
            if (chbVip.Checked && txtVip.Text.Trim() != "" && PubFunc.FileIsUsed(txtVip.Text.Trim()))
            {
                MessageBox.Show("所选会员档案文件已被打开或正应用于其它应用，请重新选择后重试！", PubInfo.AppTitle);
                txtVip.Focus();
                return false;
            }
            // Reaching here means the password matched, at least one kind is ticked, and the paths
            // checked above are filled and not in use.
            return true;
        }
    }
}
