/*
 * Imports master data from Excel workbooks into database tables: brands, categories, items, colour
 * groups, size groups, colours, sizes, item barcodes, suppliers, customers, members and branches.
 * btnQtyFile_Click fills the path boxes, and CheckInput gates both the validation run and the
 * import. ImportData handles each ticked kind in a fixed order: it opens the first sheet,
 * optionally clears the target rows, turns every non-empty data row into SQL text, and executes
 * that SQL in batches. A row becomes either a conditional insert or an insert into the matching
 * _error table. Progress goes through ShowMessageProg, and each kind's sheet is kept in a static
 * field so its link label can later open FormEndData or the log folder. Sheet column positions map
 * one-to-one onto the column lists in the SQL templates, so reordering either side shifts every
 * later value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using EVMETOR.albeLix.UIControl;
using NPOI.POIFS.FileSystem;
using System.IO;
using NPOI.HSSF.Util;
using System.Data;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using EVMETOR.Common;
using SIString = PubPromotionFunc.Commen.SIString;
using System.Data.OleDb;
using EVMETOR.Common.Common;

namespace EVMETOR.albeLix.DataTools
{
    public partial class FrmFSImportData : EVMETOR.albeLix.UIControl.FrmBase
    {
        /// <summary>
        /// InitializeComponent runs first because FrmFunName is built from this.Text, which the
        /// designer code assigns. A fixed suffix is appended to that title.
        /// </summary>
        public FrmFSImportData()
        {
            InitializeComponent();

            FrmFunName = this.Text + "(烘焙e家)";
        }

        #region 设置 ShowMessageProg
        //声明一个委托
        private delegate void MyThreadMessageProg(string message, decimal vale);
        /// <summary>
        /// 设置Prg的Value值
        /// </summary>
        /// <param name="message"></param>
        /// <param name="value"></param>
        private void ShowMessageProg(string message,decimal value)
        {
            #region 自动线程
            // A call from a worker thread is re-posted to the UI thread with BeginInvoke and
            // returns at once, so the update happens asynchronously. ImportData runs on the click
            // handler's own thread, so its calls take the direct branch below.
            if (prbPrecent.InvokeRequired)
            {
                // 实例化委托...
                MyThreadMessageProg update_proge = new MyThreadMessageProg(this.ShowMessageProg);
                this.BeginInvoke(update_proge, new object[] { message,value });
            }
            else
            {
                // Math.Round on a decimal uses round-half-to-even. For example, 98.5 becomes 98,
                // 99.5 becomes 100 and 33.33 becomes 33.
                int prg = SIString.TryInt(Math.Round(value, 0));
                // Only the upper bound is capped. Repeated per-row increments can add up to
                // slightly more than 100, and the cap keeps the bar within its 0–100 scale.
                prbPrecent.Value = prg > 100 ? 100 : prg;
                lblTips.Text = message;
                // Refresh repaints the label immediately. The import loop holds the UI thread, so
                // without this the text would not change on screen until the run ends.
                lblTips.Refresh();
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// 导入数据处理类
        /// </summary>
        protected ImportDataBll _impBll = new ImportDataBll();

        /// <summary>
        /// 返回当前导入文件sheet
        /// </summary>
        static ISheet branchSheet;
        /// <summary>
        /// All twelve sheet fields are static. ImportData assigns each kind's first worksheet, and
        /// the link handlers read it back. Every instance of this form therefore shares them, and
        /// the last imported workbook stays referenced until the same kind is imported again.
        /// </summary>
        static ISheet brandSheet;
        static ISheet ClassSheet;
        static ISheet SupcustSheet;
        static ISheet ItemSheet;
        static ISheet CustomerSheet;
        static ISheet VipSheet;
        static ISheet _colorGroupSheet;
        static ISheet _sizeGroupSheet;
        static ISheet _colorSheet;
        static ISheet _sizeSheet;
        static ISheet _itemBarcodeSheet;

        /// <summary>
        /// excel初始化
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        /// <summary>
        /// 按长度截取后转为SQL字符串内容
        /// </summary>
        /// <param name="value"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private static string SqlText(string value, int length)
        {
            // Truncation comes first, then every single quote is doubled so the result can sit
            // inside a '...' SQL literal; for example a'b becomes a''b. Every text column
            // ImportData writes passes through here with that column's length limit.
            return SIString.GetString(value, length).Replace("'", "''");
        }

        /// <summary>
        /// Opens the file read-only and lets WorkbookFactory choose the XLS or XLSX reader from the
        /// file content. The stream is disposed as soon as Create returns, so the workbook must not
        /// need the file after that. A missing or unreadable file throws to the caller.
        /// </summary>
        private IWorkbook InitializeWorkbook(string path)
        {
            IWorkbook workbook;
            using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                workbook = WorkbookFactory.Create(file);
            }
            return workbook;
        }

        #region 返回对应行对象是否为空
        /// <summary>
        /// A row counts as empty when every column up to the header row's LastCellNum reads blank,
        /// after quotes are doubled and all spaces removed. A null row, meaning one never written
        /// in the sheet, is also empty. The width always comes from row 0: with a 4-column header,
        /// a row with 4 blank cells is empty even if a fifth cell holds text.
        /// </summary>
        public bool IsRowEmpty(ISheet sheet, IRow row)
        {
            if (row == null)
                return true;

            int isEmpty = 0;
            bool result = false;
            // LastCellNum is one past the last cell index, so j runs from 0 to LastCellNum − 1.
            // The sheet needs a header row at index 0; a null header row makes this line throw.
            for (int j = 0; j < Convert.ToInt32(sheet.GetRow(0).LastCellNum.ToString()); j++)
            {
                // Removing every space, not just trimming, means a cell holding only spaces is
                // treated as blank.
                string _vStr = Datafunc.GetCellValue(row.GetCell(j)).Replace("'", "''").Replace(" ", "").Trim();

                if (_vStr == "")
                {
                    isEmpty = isEmpty + 1;
                }
            }
            // The two counts are compared as strings, which here gives the same result as
            // comparing the integers. The row is empty only when all header columns were blank.
            result = isEmpty.ToString() == sheet.GetRow(0).LastCellNum.ToString();
            return result;
        }
        #endregion

        #region 选择文件事件
        /// <summary>
        /// One handler serves every browse button; the clicked button's Tag selects which path box
        /// is filled. Every button wired here must therefore carry a Tag, since a null Tag throws
        /// on ToString. A Tag that matches no branch leaves all boxes unchanged, and cancelling the
        /// dialog changes nothing.
        /// </summary>
        private void btnQtyFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openfile = new OpenFileDialog();
            if (openfile.ShowDialog() == DialogResult.OK)
            {
                string _Flag = ((Button)sender).Tag.ToString();
                if (_Flag == "Brand")
                {
                    txtBrand.Text = openfile.FileName;
                    // The extension is the text after the last dot, upper-cased, so xls and Xlsx
                    // are both accepted. A name with no dot gives LastIndexOf −1, so the whole
                    // path is compared and rejected.
                    string vFileLx = txtBrand.Text.Substring(txtBrand.Text.LastIndexOf('.') + 1).ToUpper();
                    if (!(vFileLx == "XLS" || vFileLx == "XLSX"))
                    {
                        // A non-Excel choice is reported, the box is cleared and focus returns to
                        // the browse button. If the kind stays ticked, CheckInput later stops on
                        // the empty path.
                        MessageBox.Show("需选择有效的Excel文件！", Datafunc.AppTitle);
                        txtBrand.Text = "";
                        btnQtyFile.Focus();
                    }
                }
                else if (_Flag == "Cls")
                {
                    txtClass.Text = openfile.FileName;
                    // The category branch repeats the same extension test. Its focus target is
                    // btnQtyFile3, so the pairing of Tag and button is set by name in each branch.
                    string vFileLx = txtClass.Text.Substring(txtClass.Text.LastIndexOf('.') + 1).ToUpper();
                    if (!(vFileLx == "XLS" || vFileLx == "XLSX"))
                    {
                        MessageBox.Show("需选择有效的Excel文件！", Datafunc.AppTitle);
                        txtClass.Text = "";
                        btnQtyFile3.Focus();
                    }
                }
                else if (_Flag == "Item")
                {
                    txtItem.Text = openfile.FileName;
                    // The item branch sends focus to btnQtyFile5 on rejection; the remaining
                    // branches focus the button named after their kind.
                    string vFileLx = txtItem.Text.Substring(txtItem.Text.LastIndexOf('.') + 1).ToUpper();
                    if (!(vFileLx == "XLS" || vFileLx == "XLSX"))
                    {
                        MessageBox.Show("需选择有效的Excel文件！", Datafunc.AppTitle);
                        txtItem.Text = "";
                        btnQtyFile5.Focus();
                    }
                }
                else if (_Flag == "ColorGroup")
                {
                    txtColorGroup.Text = openfile.FileName;
                    string vFileLx = txtColorGroup.Text.Substring(txtColorGroup.Text.LastIndexOf('.') + 1).ToUpper();
                    if (!(vFileLx == "XLS" || vFileLx == "XLSX"))
                    {
                        MessageBox.Show("需选择有效的Excel文件！", Datafunc.AppTitle);
                        txtColorGroup.Text = "";
                        btnQtyFileColorGroup.Focus();
                    }
                }
                else if (_Flag == "SizeGroup")
                {
                    txtSizeGroup.Text = openfile.FileName;
                    string vFileLx = txtSizeGroup.Text.Substring(txtSizeGroup.Text.LastIndexOf('.') + 1).ToUpper();
                    if (!(vFileLx == "XLS" || vFileLx == "XLSX"))
                    {
                        MessageBox.Show("需选择有效的Excel文件！", Datafunc.AppTitle);
                        txtSizeGroup.Text = "";
                        btnSizeGroup.Focus();
                    }
                }
                else if (_Flag == "Color")
                {
                    txtColor.Text = openfile.FileName;
                    string vFileLx = txtColor.Text.Substring(txtColor.Text.LastIndexOf('.') + 1).ToUpper();
                    if (!(vFileLx == "XLS" || vFileLx == "XLSX"))
                    {
                        MessageBox.Show("需选择有效的Excel文件！", Datafunc.AppTitle);
                        txtColor.Text = "";
                        btnColor.Focus();
                    }
                }
                else if (_Flag == "Size")
                {
                    txtSize.Text = openfile.FileName;
                    string vFileLx = txtSize.Text.Substring(txtSize.Text.LastIndexOf('.') + 1).ToUpper();
                    if (!(vFileLx == "XLS" || vFileLx == "XLSX"))
                    {
                        MessageBox.Show("需选择有效的Excel文件！", Datafunc.AppTitle);
                        txtSize.Text = "";
                        btnSize.Focus();
                    }
                }
                else if (_Flag == "ItemBarcode")
                {
                    txtItemBarcode.Text = openfile.FileName;
                    string vFileLx = txtItemBarcode.Text.Substring(txtItemBarcode.Text.LastIndexOf('.') + 1).ToUpper();
                    if (!(vFileLx == "XLS" || vFileLx == "XLSX"))
                    {
                        MessageBox.Show("需选择有效的Excel文件！", Datafunc.AppTitle);
                        txtItemBarcode.Text = "";
                        btnItemBarcode.Focus();
                    }
                }
                else if (_Flag =="Supcust")
                {
                    txtSupcust.Text = openfile.FileName;
                    string vFileLx = txtSupcust.Text.Substring(txtSupcust.Text.LastIndexOf('.') + 1).ToUpper();
                    if (!(vFileLx == "XLS" || vFileLx == "XLSX"))
                    {
                        MessageBox.Show("需选择有效的Excel文件！", Datafunc.AppTitle);
                        txtSupcust.Text = "";
                        btnSupcust.Focus();
                    }
                }
                else if (_Flag == "Customer")
                {
                    txtCustomer.Text = openfile.FileName;
                    string vFileLx = txtCustomer.Text.Substring(txtCustomer.Text.LastIndexOf('.') + 1).ToUpper();
                    if (!(vFileLx == "XLS" || vFileLx == "XLSX"))
                    {
                        MessageBox.Show("需选择有效的Excel文件！", Datafunc.AppTitle);
                        txtCustomer.Text = "";
                        btnCustomer.Focus();
                    }
                }
                else if (_Flag == "Vip")
                {
                    txtVip.Text = openfile.FileName;
                    string vFileLx = txtVip.Text.Substring(txtVip.Text.LastIndexOf('.') + 1).ToUpper();
                    if (!(vFileLx == "XLS" || vFileLx == "XLSX"))
                    {
                        MessageBox.Show("需选择有效的Excel文件！", Datafunc.AppTitle);
                        txtVip.Text = "";
                        btnVip.Focus();
                    }
                }
                else if (_Flag == "Branch")
                {
                    txtBranch.Text = openfile.FileName;
                    string vFileLx = txtBranch.Text.Substring(txtBranch.Text.LastIndexOf('.') + 1).ToUpper();
                    if (!(vFileLx == "XLS" || vFileLx == "XLSX"))
                    {
                        MessageBox.Show("需选择有效的Excel文件！", Datafunc.AppTitle);
                        txtBranch.Text = "";
                        btnBranch.Focus();
                    }
                }
            }
        }
        #endregion

        #region 取消按钮
        /// <summary>
        /// Closes the form without touching any data. The static sheet fields keep their values
        /// after the form closes.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 数据校验
        /// <summary>
        /// Validation runs synchronously on the UI thread. The three buttons are disabled around
        /// ChkImportData so it cannot be started twice or the form closed while it runs.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            if (!CheckInput())
                return;

            btnCheck.Enabled = false;
            btnImport.Enabled = false;
            btnCancel.Enabled = false;

            ChkImportData();

            btnCheck.Enabled = true;
            btnImport.Enabled = true;
            btnCancel.Enabled = true;
        }
        #endregion

        public string checkerrormessage = "";

        #region CheckInput 检查输入内容
        private bool CheckInput()
        {
            // The entered password is compared with a string built from the current local date:
            // four-digit year, then month and day each zero-padded to two digits. The accepted
            // value therefore changes when the date changes, and surrounding spaces in the box are
            // ignored.
            if (txtPassWord.Text.Trim() != DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0'))
            {
                MessageBox.Show("请输入正确的操作密码！", PubInfo.AppTitle);
                return false;
            }

            // At least one kind must be ticked. The checks that follow run in a fixed order, and
            // the first failure decides which message is shown.
            bool chkflag = chbBranch.Checked || chbBrand.Checked || chbClass.Checked ||  chbColorGroup.Checked || chbSizeGroup.Checked || chbColor.Checked || chbSize.Checked || chbItemBarcode.Checked || chbSupcust.Checked || chbItem.Checked || chbCustomer.Checked || chbVip.Checked;
            if (!chkflag)
            {
                MessageBox.Show("请至少选择一项进行校验！", PubInfo.AppTitle);
                return false;
            }

            // Only ticked kinds need a path. Each missing path stops the check with its own
            // message; a blank or whitespace-only box counts as missing.
            if (chbBranch.Checked && txtBranch.Text.Trim() == "")
            {
                MessageBox.Show("请选择分店仓库路径！", PubInfo.AppTitle);
                return false;
            }

            if (chbBrand.Checked && txtBrand.Text.Trim() == "")
            {
                MessageBox.Show("请选择商品品牌路径！", PubInfo.AppTitle);
                return false;
            }

            if (chbClass.Checked && txtClass.Text.Trim() == "")
            {
                MessageBox.Show("请选择商品类别路径", PubInfo.AppTitle);
                return false;
            }
          
            if (chbColorGroup.Checked && txtColorGroup.Text.Trim() == "")
            {
                MessageBox.Show("请选择花色组路径", PubInfo.AppTitle);
                return false;
            }

            if (chbSizeGroup.Checked && txtSizeGroup.Text.Trim() == "")
            {
                MessageBox.Show("请选择尺码组路径", PubInfo.AppTitle);
                return false;
            }

            if (chbColor.Checked && txtColor.Text.Trim() == "")
            {
                MessageBox.Show("请选择花色路径", PubInfo.AppTitle);
                return false;
            }

            if (chbSize.Checked && txtSize.Text.Trim() == "")
            {
                MessageBox.Show("请选择尺码路径", PubInfo.AppTitle);
                return false;
            }

            if (chbItemBarcode.Checked && txtItemBarcode.Text.Trim() == "")
            {
                MessageBox.Show("请选择商品子码路径", PubInfo.AppTitle);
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

            //处理Excel已经打开的情况

            if (chbBranch.Checked && txtBranch.Text.Trim() != "")
            {
                // PubFunc.FileIsUsed is asked once per ticked file. A file reported in use stops
                // the whole run before any table is cleared, and focus moves to that path box.
                if (PubFunc.FileIsUsed(txtBranch.Text.Trim()))
                {
                    MessageBox.Show("所选分店仓库文件已被打开或正应用于其它应用，请重新选择后重试！", PubInfo.AppTitle);
                    txtBranch.Focus();
                    return false;
                }
            }

            if (chbBrand.Checked && txtBrand.Text.Trim() != "")
            {
                // Same in-use test for the brand file. The later checks follow the same pattern
                // for every other kind, in the same order as the path checks.
                if (PubFunc.FileIsUsed(txtBrand.Text.Trim()))
                {
                    MessageBox.Show("所选商品品牌文件已被打开或正应用于其它应用，请重新选择后重试！", PubInfo.AppTitle);
                    txtBrand.Focus();
                    return false;
                }
            }

            if (chbClass.Checked && txtClass.Text.Trim() != "")
            {
                if (PubFunc.FileIsUsed(txtClass.Text.Trim()))
                {
                    MessageBox.Show("所选商品类别文件已被打开或正应用于其它应用，请重新选择后重试！", PubInfo.AppTitle);
                    txtClass.Focus();
                    return false;
                }
            }
          
            if (chbColorGroup.Checked && txtColorGroup.Text.Trim() != "")
            {
                if (PubFunc.FileIsUsed(txtColorGroup.Text.Trim()))
                {
                    MessageBox.Show("所选花色组文件已被打开或正应用于其它应用，请重新选择后重试！", PubInfo.AppTitle);
                    txtColorGroup.Focus();
                    return false;
                }
            }

            if (chbSizeGroup.Checked && txtSizeGroup.Text.Trim() != "")
            {
                if (PubFunc.FileIsUsed(txtSizeGroup.Text.Trim()))
                {
                    MessageBox.Show("所选尺码组文件已被打开或正应用于其它应用，请重新选择后重试！", PubInfo.AppTitle);
                    txtSizeGroup.Focus();
                    return false;
                }
            }

            if (chbColor.Checked && txtColor.Text.Trim() != "")
            {
                if (PubFunc.FileIsUsed(txtColor.Text.Trim()))
                {
                    MessageBox.Show("所选花色文件已被打开或正应用于其它应用，请重新选择后重试！", PubInfo.AppTitle);
                    txtColor.Focus();
                    return false;
                }
            }

            if (chbSize.Checked && txtSize.Text.Trim() != "")
            {
                if (PubFunc.FileIsUsed(txtSize.Text.Trim()))
                {
                    MessageBox.Show("所选尺码文件已被打开或正应用于其它应用，请重新选择后重试！", PubInfo.AppTitle);
                    txtSize.Focus();
                    return false;
                }
            }

            if (chbItemBarcode.Checked && txtItemBarcode.Text.Trim() != "")
            {
                if (PubFunc.FileIsUsed(txtItemBarcode.Text.Trim()))
                {
                    MessageBox.Show("所选商品子码文件已被打开或正应用于其它应用，请重新选择后重试！", PubInfo.AppTitle);
                    txtItemBarcode.Focus();
                    return false;
                }
            }

            if (chbSupcust.Checked && txtSupcust.Text.Trim() != "")
            {
                if (PubFunc.FileIsUsed(txtSupcust.Text.Trim()))
                {
                    MessageBox.Show("所选供应商文件已被打开或正应用于其它应用，请重新选择后重试！", PubInfo.AppTitle);
                    txtSupcust.Focus();
                    return false;
                }
            }

            if (chbItem.Checked && txtItem.Text.Trim() != "")
            {
                if (PubFunc.FileIsUsed(txtItem.Text.Trim()))
                {
                    MessageBox.Show("所选商品档案文件已被打开或正应用于其它应用，请重新选择后重试！", PubInfo.AppTitle);
                    txtItem.Focus();
                    return false;
                }
            }

            if (chbCustomer.Checked && txtCustomer.Text.Trim() != "")
            {
                if (PubFunc.FileIsUsed(txtCustomer.Text.Trim()))
                {
                    MessageBox.Show("所选客户信息文件已被打开或正应用于其它应用，请重新选择后重试！", PubInfo.AppTitle);
                    txtCustomer.Focus();
                    return false;
                }
            }

            if (chbVip.Checked && txtVip.Text.Trim() != "")
            {
                if (PubFunc.FileIsUsed(txtVip.Text.Trim()))
                {
                    MessageBox.Show("所选会员档案文件已被打开或正应用于其它应用，请重新选择后重试！", PubInfo.AppTitle);
                    txtVip.Focus();
                    return false;
                }
            }


            // Reaching this line means the password matched, at least one kind is ticked, every
            // ticked kind has a path, and none of those files was reported in use. Whether the
            // file exists or holds a readable workbook is not tested here; InitializeWorkbook
            // finds that out during import.
            return true;
        }
        #endregion

        #region CheckDataType 列类型检测
        /// <summary>
        /// Validates one cell against a type rule and writes a one-based row and column message to
        /// errorFileName when it fails. dataType is compared case-insensitively. bytestr limits the
        /// encoded byte count; str limits length and requires SIString.IsNumAbc; expstr rejects
        /// what SIString.IsExpString flags; dec and int must parse; item limits length and uses
        /// IsNumAbcExe; date accepts string or date cells. Any other type gets only the isMust
        /// test. Returns true when the cell passes.
        /// </summary>
        private bool CheckDataType(object cellobj, string columIndex, long rownum, string dataType, int maxLength, bool isMust, string errorFileName)
        {
            try
            {
                bool flag = true;
                string vLog = "";
                string dataValue = "";
                if (cellobj != null)
                {
                    // The blank test uses the cell text with quotes doubled and all spaces
                    // removed, so a cell of spaces alone counts as empty.
                    dataValue = Datafunc.GetCellValue((ICell)cellobj).Replace("'", "''").Replace(" ", "").Trim();
                }
                // A required empty cell fails here, and the switch still runs. Every case skips
                // empty values, so the required-field reason is the one that gets logged.
                if ((cellobj == null || dataValue == "") && isMust) { flag = false; vLog = "内容不能为空"; }

                switch (dataType.ToLower())
                {
                    case "bytestr":
                        {
                            if (dataValue != "")
                            {
                                // The count is in Encoding.Default bytes, so characters that
                                // encode to more than one byte use up the limit faster than their
                                // character count. A maxLength of 0 or less turns the check off.
                                if (maxLength > 0 && System.Text.Encoding.Default.GetByteCount(dataValue) > maxLength) { flag = false; vLog = "输入超过最大字节长度为" + maxLength + " 导入时系统将自动截取至最大长度"; }
                            }
                        }; break;
                    case "str":
                        {
                            if (dataValue != "")
                            {
                                // A maxLength of 0 or less turns off both the length test and the
                                // letters-or-digits test for this type, because they share one
                                // condition.
                                if (maxLength > 0 && (dataValue.Length > maxLength || !SIString.IsNumAbc(dataValue))) { flag = false; vLog = "输入超过最大长度为" + maxLength + "或类型非字母或数字类型"; }
                            }
                        }; break;
                    case "expstr":
                        {
                            if (dataValue != "")
                            {
                                // expstr has no length limit; only the character test applies.
                                if (SIString.IsExpString(dataValue)) { flag = false; vLog = "输入包含了 ' @ % $ 异常特殊字符类型"; }
                            }
                        }; break;
                    case "dec":
                        {
                            if (dataValue != "")
                            {
                                decimal num = 0;
                                // The parse uses cellobj.ToString() rather than dataValue, so it
                                // works on the cell's own text form. cellobj is never null here,
                                // because dataValue is non-empty only when a cell was passed.
                                if (!Decimal.TryParse(cellobj.ToString(), out num))
                                {
                                    flag = false;
                                    vLog = "内容不是数字类型";
                                }
                            }
                        };
                        break;
                    case "int":
                        {
                            if (dataValue != "")
                            {
                                int num = 0;
                                // Int32.TryParse rejects decimal text, so a cell that shows a
                                // fractional number fails the int rule even when the value is
                                // whole.
                                if (!Int32.TryParse(cellobj.ToString(), out num))
                                {
                                    flag = false;
                                    vLog = "内容不是整数类型";
                                }
                            }
                        };
                        break;
                    case "item":
                        {
                            if (dataValue != "")
                            {
                                // item rules allow a wider character set than str through
                                // SIString.IsNumAbcExe. As with str, the rule is applied only when
                                // maxLength is positive.
                                if (maxLength > 0 && (dataValue.Length > maxLength || !SIString.IsNumAbcExe(dataValue))) { flag = false; vLog = "输入内容超过最大长度为" + maxLength + "或类型非字母、数字及-.类型"; }
                            }
                        };
                        break;
                    case "date":
                        {
                            if (dataValue != "")
                            {
                                DateTime vDate = DateTime.Now;
                                try
                                {

                                    if (((ICell)cellobj).CellType == CellType.String)
                                    {
                                        int ival = 0;
                                        // An eight-digit string is first reshaped into
                                        // year-month-day form by inserting hyphens after the
                                        // fourth and sixth characters. Other strings are parsed as
                                        // they are.
                                        if (dataValue.Length == 8 && int.TryParse(dataValue, out ival))
                                        {
                                            dataValue = dataValue.Substring(0, 4) + "-" + dataValue.Substring(4, 2) + "-" + dataValue.Substring(6, 2);
                                        }
                                        if (!DateTime.TryParse(dataValue, out vDate))
                                        {
                                            flag = false;
                                            vLog = "日期格式不正确！";
                                        }
                                    }
                                    else
                                    {
                                        // Non-string cells are read through DateCellValue. A cell
                                        // type NPOI cannot read as a date throws, and the catch
                                        // below turns that into a format failure.
                                        if (!DateTime.TryParse(SIString.TryStr(((ICell)cellobj).DateCellValue).Trim(), out vDate))
                                        {
                                            flag = false;
                                            vLog = "日期格式不正确！";
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    flag = false;
                                    vLog = "日期格式不正确！";
                                }
                            }
                        };
                        break;
                }

                if (!flag)
                {
                    // Row and column are logged one-based: rownum 4 with columIndex "2" is
                    // reported as row 5, column 3. When several reasons apply, vLog holds only the
                    // last one set.
                    FileOper.WriteLog("导入信息格式有误，请检查第" + (rownum + 1) + "行的第" + (int.Parse(columIndex) + 1) + "列信息 " + vLog, errorFileName);
                }

                return flag;
            }
            catch (Exception ex)
            {
                // Unexpected errors are written to the default log and count as a failed cell.
                // Examples are a columIndex that is not a number, or a cellobj that is not an
                // ICell.
                FileOper.WriteLog(ex.Message);
                return false;
            }
        }
        #endregion

        #region 导入数据
        /// <summary>
        /// The import repeats CheckInput but does not repeat the data validation; the prompt only
        /// asks the user to confirm it was done. MessageBoxDefaultButton.Button2 makes Cancel the
        /// default, so pressing Enter does not start the import.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (!CheckInput())
                return;

            if (MessageBox.Show("导入数据前请确定数据校验已经通过，是否继续？", Datafunc.AppTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                btnCheck.Enabled = false;
                btnImport.Enabled = false;
                btnCancel.Enabled = false;

                // ImportData catches its own exceptions, so the buttons are re-enabled after a
                // failed run as well as after a successful one.
                ImportData();

                btnCheck.Enabled = true;
                btnImport.Enabled = true;
                btnCancel.Enabled = true;
            }
        }
        #endregion

        #region ImportData 开始进行导入数据
        /// <summary>
        /// Handles ticked kinds in a fixed order: brand, category, item, colour group, size group,
        /// colour, size, item barcode, supplier, customer, member, branch. Screen order does not
        /// matter. All sections share one try block, so an exception in one section skips every
        /// later section, while batches already executed stay in the database.
        /// </summary>
        private void ImportData()
        {
            #region 取出excel信息

            try
            {
                //设置进度
                FrmFSImportData.MyThreadMessageProg threadSetprg = new FrmFSImportData.MyThreadMessageProg(this.ShowMessageProg);
                // These locals are reused by every section. errorSql is an IF NOT EXISTS insert
                // template whose {0} receives the record key. errorLogSql inserts into the
                // matching _error table with [rowid] first. deleteAllTableSql clears the target
                // when that kind's delete box is ticked.
                string errorSql, errorLogSql, deleteAllTableSql;
                IWorkbook vHssWk;
                ISheet wsheet;
                System.Collections.IEnumerator vIe;
                StringBuilder sbSql;
                int vErrcount;
                IRow rowValue;
                int vRowMaxlnx, vMaxLoop, vLoop;
                decimal vPlus, _vPrg;
                bool flag;

                #region 建立商品品牌导入
                // Each section runs only when its box is ticked and its path box is not blank.
                if (chbBrand.Checked && txtBrand.Text.Trim() != "")
                {
                    threadSetprg(@"正在进行商品品牌导入...", 0);
                    // Called with the key "brand" before any SQL for this section is built. The
                    // summary at the end of the section calls getErrorCount with the same key.
                    _impBll.CreateTable(@"brand");
                    #region 商品品牌存储过程
                    // For a valid row the batch reads: IF NOT EXISTS (this code in the table)
                    // INSERT the row; ELSE INSERT it into t_bd_item_brand_error with its sheet row
                    // number. A code that already exists therefore goes to the error table instead
                    // of updating the stored record.
                    errorSql = @"if not exists(select item_brand from t_bd_item_brand where item_brand='{0}') 
                                insert into t_bd_item_brand
                                (item_brand,item_brandname)";

                    //插入失败sql 
                    errorLogSql = @" INSERT INTO t_bd_item_brand_error
                               ([rowid],item_brand,item_brandname)";
                    //删除sql
                    deleteAllTableSql = "delete from t_bd_item_brand;";


                    #endregion

                    // The workbook is opened before the delete runs. A file that cannot be read
                    // throws into the outer catch and leaves the existing rows untouched.
                    vHssWk = InitializeWorkbook(txtBrand.Text.Trim());
                    if (chkBrandDel.Checked) //插入前删除原有表数据
                        DBCommon.db.ExecuteSql(deleteAllTableSql);
                    // Only the first worksheet is read; any other sheets in the file are ignored.
                    // Keeping the sheet in brandSheet lets lklBrand_LinkClicked show it later.
                    wsheet = vHssWk.GetSheetAt(0);
                    brandSheet = wsheet;

                    vIe = wsheet.GetRowEnumerator();
                    sbSql = new StringBuilder();
                    vErrcount = 0;
                    rowValue = wsheet.GetRow(0);//获取第一行，为标题行  

                    vRowMaxlnx = wsheet.LastRowNum;//记录最大行数  
                    vMaxLoop = rowValue.LastCellNum;//一行最后一个方格的编号 即总的列数 从1开始
                    vLoop = 0;
                    _vPrg = 0;
                    // vPlus is each row's share of the bar. With LastRowNum 200 every row adds
                    // 0.5, so after rows 1 to 200 the total reaches 100. The extra argument is
                    // passed to SIString.TryDec together with the row count.
                    vPlus = SIString.TryDec(100) / SIString.TryDec(vRowMaxlnx, 1);
                    string vf1 = "";//记录商品品牌编码
                    // The header sits at FirstRowNum, so data starts one row below it, and
                    // LastRowNum is included. Rows never written in the sheet come back null from
                    // GetRow, which IsRowEmpty treats as empty.
                    for (int rowlnx = (wsheet.FirstRowNum + 1); rowlnx <= vRowMaxlnx; rowlnx++)
                    {
                        IRow row = wsheet.GetRow(rowlnx);
                        bool rowEmpty = IsRowEmpty(wsheet, row);
                        // vLoop counts only non-empty rows. It becomes the total shown on lklBrand
                        // and the base for the imported count.
                        if (!rowEmpty)
                            vLoop = vLoop + 1;
                        // flag marks the current row as invalid. It is cleared for each row and
                        // set by any field rule below; once set, the row goes only to the error
                        // table.
                        flag = false;
                        #region 组合sql语句
                        if (!rowEmpty)
                        {
                            StringBuilder _builder = new StringBuilder();
                            // The brand loop starts at column 0 and stops before the header's cell
                            // count. Columns after index 1 are read and reported to the progress
                            // label but add nothing to the SQL.
                            for (int i = 0; i < vMaxLoop; i++)
                            {
                                string _vStr = Datafunc.GetCellValue(row.GetCell(i));

                                // Progress text is refreshed for every cell as well as for every
                                // row, so the label repaints once per cell during the import.
                                threadSetprg(@"商品品牌内容导入中", _vPrg);

                                #region 字段处理
                                switch (i.ToString())
                                {
                                    case "0": //商品品牌编码

                                        vf1 = SIString.TryStr(_vStr).Trim();
                                        // The code must be 1 to 6 characters and pass
                                        // SIString.IsNumAbc. The untruncated value is tested, so a
                                        // 7-character code is flagged even though SqlText would
                                        // cut it to 6.
                                        if (vf1.Length > 6 || !SIString.IsNumAbc(vf1) || vf1.Length < 1)
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf1, 6));
                                        break;
                                    case "1": //商品品牌名称
                                        string vf2 = SIString.TryStr(_vStr);
                                        // An empty name marks the row invalid. The row is still
                                        // written, but only to the error table.
                                        if (vf2 == "")
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf2, 20));
                                        break;
                                    default: break;
                                }
                                #endregion
                            }
                            // Removing the last character drops the trailing comma left by the
                            // final field, and ");" closes the VALUES list. For example, the list
                            // becomes 'A1','X');
                            _builder.Length = _builder.Length - 1;
                            _builder.Append(");");

                            if (!flag)
                            {
                                // vf1 is the trimmed code, quote-doubled for the existence test.
                                // It is not truncated, so the test compares the full cell text
                                // while the insert stores at most 6 characters.
                                sbSql.AppendFormat(errorSql, vf1.Replace("'", "''")); 
                                sbSql.Append(@" values (");
                                sbSql.Append(_builder.ToString());
                                sbSql.Append(" else ");

                                sbSql.Append(errorLogSql);
                                // rowlnx + 1 turns NPOI's zero-based row index into the row number
                                // Excel shows; index 4 is row 5. This value fills [rowid], and the
                                // same value list follows it.
                                sbSql.Append(" values ('" + (rowlnx + 1) + "',");
                                sbSql.Append(_builder.ToString());
                            }
                            else
                            {
                                // Invalid rows skip the existence test and go straight to the
                                // error table, with their row number and whatever values were
                                // built.
                                sbSql.Append(errorLogSql);
                                sbSql.Append(" values ('" + (rowlnx + 1) + "',");
                                sbSql.Append(_builder.ToString());
                            }
                        }
                        #endregion

                        // SQL runs in batches: whenever the row index is a multiple of
                        // Datafunc.InsertRow, and once more at the last row so a partial batch is
                        // never left unexecuted. With InsertRow 100 and LastRowNum 250, batches
                        // run at rows 100, 200 and 250. Empty rows still advance the index, so a
                        // batch can hold fewer statements than InsertRow.
                        if (rowlnx % Datafunc.InsertRow == 0 || rowlnx == vRowMaxlnx)
                        {
                            // Skips the call when every row since the last batch was empty.
                            if (sbSql.Length > 0)
                            {
                                vErrcount += DBCommon.db.ExecuteSql(sbSql.ToString());
                                // Setting Length to 0 empties the builder and keeps its buffer for
                                // the next batch.
                                sbSql.Length = 0;
                            }
                        }
                        // Progress moves for every row, empty or not, so the bar follows the
                        // position in the sheet rather than the number of records written.
                        _vPrg += vPlus;
                        threadSetprg(@"商品品牌内容导入中...", _vPrg);
                    }

                    // Sets the bar to 100 at the end, whatever rounding left in _vPrg.
                    threadSetprg(@"商品品牌内容导入完成", 100);
                    // The label first assumes there were no errors and is replaced below when
                    // errors exist. Its text contains 导入, which is what makes lklBrand open the
                    // stored sheet on click.
                    lklBrand.Text = @"商品品牌内容导入无误,共" + vLoop + @"条！";
                    // The error count comes from _impBll.getErrorCount with the section key. The
                    // SQL above writes both invalid rows and already-existing codes to
                    // t_bd_item_brand_error.
                    int _niCount = _impBll.getErrorCount(@"brand");
                    if (_niCount != 0)
                    {
                        // The imported count is vLoop minus the error count: 50 non-empty rows
                        // with 3 errors show 导入47条 and 异常3条.
                        lklBrand.Text = @"数据共" + vLoop + @"条,其中导入" + (vLoop - _niCount) + @"条，异常" + _niCount + @"条！";
                        // A log entry is saved only on this branch, so a run with no errors writes
                        // no LogDal record.
                        LogDal.SaveLog(@"商品品牌导入，共导入" + (vLoop - _niCount) + @"条", LogType.正常运行,@"商品品牌数据导入","I","","烘焙e家监控工具");
                    }
                }
                #endregion

                #region 建立商品类别导入
                // Follows the brand flow. The category code's length determines its level, and the
                // parent code is derived from the code itself rather than read from the sheet.
                if (chbClass.Checked && txtClass.Text.Trim() != "")
                {
                    threadSetprg(@"正在进行商品类别导入...", 0);
                    // Uses the key "class" here and in the getErrorCount call at the end of the
                    // section.
                    _impBll.CreateTable(@"class");
                    #region 商品类别存储过程
                    // The insert has three columns, but the sheet supplies only code and name;
                    // cls_parent is appended after the column loop.
                    errorSql = @"if not exists(select item_clsno from t_bd_item_cls where item_clsno='{0}') 
                                insert into t_bd_item_cls
                                (item_clsno,item_clsname,cls_parent)";

                    //插入失败sql 
                    errorLogSql = @" INSERT INTO t_bd_item_cls_error
                               ([rowid],item_clsno,item_clsname,cls_parent)";
                    //删除sql
                    deleteAllTableSql = "delete from t_bd_item_cls;";


                    #endregion

                    vHssWk = InitializeWorkbook(txtClass.Text.Trim());
                    if (chkClassDel.Checked) //插入前删除原有表数据
                        DBCommon.db.ExecuteSql(deleteAllTableSql);
                    wsheet = vHssWk.GetSheetAt(0);
                    // ClassSheet keeps this sheet for lklClass_LinkClicked.
                    ClassSheet = wsheet;

                    vIe = wsheet.GetRowEnumerator();
                    sbSql = new StringBuilder();
                    vErrcount = 0;
                    rowValue = wsheet.GetRow(0);//获取第一行，为标题行  

                    vRowMaxlnx = wsheet.LastRowNum;//记录最大行数  
                    vMaxLoop = rowValue.LastCellNum;//一行最后一个方格的编号 即总的列数 从1开始
                    vLoop = 0;
                    _vPrg = 0;
                    vPlus = SIString.TryDec(100) / SIString.TryDec(vRowMaxlnx, 1);
                    string vf1 = "";//记录商品类别编码
                    for (int rowlnx = (wsheet.FirstRowNum + 1); rowlnx <= vRowMaxlnx; rowlnx++)
                    {
                        IRow row = wsheet.GetRow(rowlnx);
                        bool rowEmpty = IsRowEmpty(wsheet, row);
                        if (!rowEmpty)
                            vLoop = vLoop + 1;
                        flag = false;
                        #region 组合sql语句
                        if (!rowEmpty)
                        {
                            StringBuilder _builder = new StringBuilder();
                            // Unlike the brand loop, this loop starts at the row's first physical
                            // cell, row.FirstCellNum, rather than at 0.
                            for (int i = row.FirstCellNum; i < vMaxLoop; i++)
                            {
                                string _vStr = Datafunc.GetCellValue(row.GetCell(i));

                                threadSetprg(@"商品类别内容导入中", _vPrg);

                                #region 字段处理
                                switch (i.ToString())
                                {
                                    //类别编码
                                    case "0":
                                        vf1 = SIString.TryStr(_vStr).Trim();
                                        // Category codes must have an even length from 2 to 12 and
                                        // pass IsNumAbc; a 3-character or 14-character code flags
                                        // the row.
                                        if ((vf1.Length != 2 && vf1.Length != 4 && vf1.Length != 6 && vf1.Length != 8 && vf1.Length != 10 && vf1.Length != 12)||!SIString.IsNumAbc(vf1))
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf1, 12));
                                        break;
                                    case "1"://类别名称
                                        string vf2 = SIString.TryStr(_vStr);
                                        if (vf2 == "")
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf2, 20));
                                        break;
                                    default: break;
                                }
                                #endregion
                            }
                            _builder.Length = _builder.Length - 1;
                            String vf3 = "";
                            // The parent is the code minus its last two characters: 0102 gives
                            // parent 01 and 010203 gives 0102. A two-character code gets an empty
                            // parent and so sits at the top level.
                            if (vf1.Length>2)
                                vf3 = vf1.Substring(0, vf1.Length - 2);
                            // cls_parent becomes the third value, after code and name, which
                            // matches the order of the insert's column list.
                            _builder.Append(",'" + vf3.Replace("'", "''") + "');");

                            if (!flag)
                            {
                                sbSql.AppendFormat(errorSql, vf1.Replace("'", "''"));
                                sbSql.Append(@" values (");
                                sbSql.Append(_builder.ToString());
                                sbSql.Append(" else ");

                                sbSql.Append(errorLogSql);
                                sbSql.Append(" values ('" + (rowlnx + 1) + "',");
                                sbSql.Append(_builder.ToString());
                            }
                            else
                            {
                                sbSql.Append(errorLogSql);
                                sbSql.Append(" values ('" + (rowlnx + 1) + "',");
                                sbSql.Append(_builder.ToString());
                            }
                        }
                        #endregion

                        if (rowlnx % Datafunc.InsertRow == 0 || rowlnx == vRowMaxlnx)
                        {
                            if (sbSql.Length > 0)
                            {
                                vErrcount += DBCommon.db.ExecuteSql(sbSql.ToString());
                                sbSql.Length = 0;
                            }
                        }
                        _vPrg += vPlus;
                        threadSetprg(@"商品类别内容导入中", _vPrg);
                    }

                    threadSetprg(@"商品类别内容导入完成", 100);
                    lklClass.Text = @"商品类别内容导入无误,共" + vLoop + @"条！";
                    // The key "class" matches the CreateTable call at the start of this section.
                    int _niCount = _impBll.getErrorCount(@"class");
                    if (_niCount != 0)
                    {
                        lklClass.Text = @"数据共" + vLoop + @"条,其中导入" + (vLoop - _niCount) + @"条，异常" + _niCount + @"条！";
                        LogDal.SaveLog(@"商品类别导入，共导入" + (vLoop - _niCount) + @"条", LogType.正常运行, @"商品类别数据导入", "I", "", "烘焙e家监控工具");
                    }
                }
                #endregion

                #region 建立商品档案导入
                // Items have the most per-column rules. Reasons for flagging or changing a row are
                // collected in vErrorBz and stored in the error table's [memo] column.
                if (chbItem.Checked && txtItem.Text.Trim() != "")
                {
                    threadSetprg(@"正在进行商品档案导入...", 0);
                    _impBll.CreateTable(@"fsitem");
                    #region 商品档案存储过程
                    // The insert lists 44 columns. Sheet columns 0 to 34 supply the first 35
                    // values in order, and nine values appended after the loop fill item_counter
                    // through other1. The switch cases below must stay aligned with this list by
                    // position.
                    errorSql = @"if not exists(select item_no from t_bd_item_info where item_no='{0}') 
                                INSERT INTO t_bd_item_info
                               ([item_no],[item_subno],[item_name],[item_clsno],[main_supcust],
	                            [item_brand],[price],[sale_price],[trans_price],[base_price],[vip_price],
                                [item_size],[unit_no],[product_area],[vip_acc_flag],[change_price],[en_dis],[branch_price],
                                [item_rem],[vip_acc_num],[safe_standard],[exec_standard],[inside_metrial],
                                [item_level],[model],[year_no],[base_price1],[base_price2],[base_price3],[base_price4],
                                [base_price5],[base_price6],[base_price7],[base_price8],[season_no],
                                [item_counter],[code_order],[combine_sta],[metrial_no],[price_property],
                                [dpfm_type],[purchase_tax],[sale_tax],[other1])";

                    //插入失败sql 
                    errorLogSql = @" INSERT INTO t_bd_item_info_error
                               ([rowid],[memo],[item_no],[item_subno],[item_name],[item_clsno],[main_supcust],
	                            [item_brand],[price],[sale_price],[trans_price],[base_price],[vip_price],
                                [item_size],[unit_no],[product_area],[vip_acc_flag],[change_price],[en_dis],[branch_price],
                                [item_rem],[vip_acc_num],[safe_standard],[exec_standard],[inside_metrial],
                                [item_level],[model],[year_no],[base_price1],[base_price2],[base_price3],[base_price4],
                                [base_price5],[base_price6],[base_price7],[base_price8],[season_no],
                                [item_counter],[code_order],[combine_sta],[metrial_no],[price_property],
                                [dpfm_type],[purchase_tax],[sale_tax],[other1])";
                    //删除sql
                    deleteAllTableSql = "delete from t_bd_item_info";


                    #endregion

                    // The file is opened before the optional delete, so an unreadable file stops
                    // here with t_bd_item_info unchanged.
                    vHssWk = InitializeWorkbook(txtItem.Text.Trim());
                    if (chkItemDel.Checked) //插入前删除原有表数据
                        DBCommon.db.ExecuteSql(deleteAllTableSql);
                    wsheet = vHssWk.GetSheetAt(0);
                    ItemSheet = wsheet;

                    vIe = wsheet.GetRowEnumerator();
                    sbSql = new StringBuilder();
                    vErrcount = 0;
                    rowValue = wsheet.GetRow(0);//获取第一行，为标题行  

                    vRowMaxlnx = wsheet.LastRowNum;//记录最大行数  
                    vMaxLoop = rowValue.LastCellNum;//一行最后一个方格的编号 即总的列数 从1开始
                    vLoop = 0;
                    _vPrg = 0;
                    vPlus = SIString.TryDec(100) / SIString.TryDec(vRowMaxlnx, 1);
                    string vf1 = "";//记录商品档案货号
                    for (int rowlnx = (wsheet.FirstRowNum + 1); rowlnx <= vRowMaxlnx; rowlnx++)
                    {
                        IRow row = wsheet.GetRow(rowlnx);
                        bool rowEmpty = IsRowEmpty(wsheet, row);
                        if (!rowEmpty)
                            vLoop = vLoop + 1;
                        flag = false;
                        #region 组合sql语句
                        if (!rowEmpty)
                        {
                            // vErrorBz and vf2 are recreated for each row, so notes never carry
                            // over from one row to the next.
                            string vErrorBz = "";
                            string vf2 = "";
                            StringBuilder _builder = new StringBuilder();
                            for (int i = row.FirstCellNum; i < vMaxLoop; i++)
                            {
                                string _vStr = Datafunc.GetCellValue(row.GetCell(i));

                                threadSetprg(@"商品档案导入中", _vPrg);

                                #region 字段处理
                                switch (i.ToString())
                                {
                                    //货号
                                    case "0":
                                        vf1 = SIString.TryStr(_vStr).Trim();
                                        // Item numbers must be 1 to 30 characters accepted by
                                        // SIString.IsNumAbcExe. Each failed rule adds its own note
                                        // to vErrorBz.
                                        if (vf1.Length > 30 || !SIString.IsNumAbcExe(vf1) || vf1.Length < 1)
                                        { flag = true; vErrorBz += " 货号格式或长度不规范; "; }
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf1, 30));
                                        break;

                                    //商品条码
                                    case "1":
                                        string vf2i = SIString.TryStr(_vStr).Trim();
                                        // The column 1 value is required, at most 15 characters,
                                        // and uses the same character test as the item number.
                                        if (vf2i.Length > 15 || !SIString.IsNumAbcExe(vf2i) || vf2i.Length < 1)
                                        { flag = true; vErrorBz += " 自编码格式或长度不规范; "; }
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf2i, 15));
                                        break;

                                    //商品名称
                                    case "2":
                                        vf2 = SIString.TryStr(_vStr).Trim();
                                        // An empty name flags the row. A non-empty name is not
                                        // flagged for special characters: every %, @, ' and $ is
                                        // removed and the cleaned text is noted. Because the
                                        // apostrophe is removed here, vErrorBz can be placed in
                                        // the memo literal later without doubling quotes.
                                        if (vf2.Length < 1)
                                        { flag = true; vErrorBz += " 名称不能为空; "; }
                                        else
                                        {
                                            if (vf2.Contains("%") || vf2.Contains("@") || vf2.Contains("'") || vf2.Contains("$"))
                                            { 
                                                vf2 = vf2.Replace("%", "").Replace("@", "").Replace("'", "").Replace("$", "");
                                                vErrorBz += " 名称包含特殊符号，已经自动替换掉！替换后为： " + vf2; 
                                            }
                                        }
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf2, 40));
                                        break;

                                    //类别编码
                                    case "3":
                                        string vf4 = SIString.TryStr(_vStr).Trim();
                                        // Same category-code rule as the category import: an even
                                        // length from 2 to 12 and IsNumAbc characters.
                                        if ((vf4.Length != 2 && vf4.Length != 4 && vf4.Length != 6 && vf4.Length != 8 && vf4.Length != 10 && vf4.Length != 12) || !SIString.IsNumAbc(vf4) || vf4.Length < 1)
                                        { flag = true; vErrorBz += " 类别编码格式或长度不规范; "; }
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf4, 12));
                                        break;
                                    //供应商
                                    case "4":
                                        // A blank supplier becomes "0" before it is checked, so
                                        // this column never flags a row for being empty. Other
                                        // values must be at most 8 characters and pass IsNumAbc.
                                        if (_vStr == null || _vStr.Trim() == "")
                                        {
                                            _vStr = "0";
                                        }
                                        if (_vStr.Length > 8 || !SIString.IsNumAbc(_vStr))
                                        { flag = true; vErrorBz += " 供应商编码格式或长度不规范; "; }
                                        _builder.AppendFormat(@"'{0}',", SqlText(_vStr, 8));
                                        break;
                                    //品牌编码
                                    case "5":
                                        // A blank brand defaults to "PP". Values that are given
                                        // must be at most 6 characters and pass IsNumAbc.
                                        if (_vStr == null || _vStr.Trim() == "")
                                        {
                                            _vStr = "PP";
                                        }
                                        if (_vStr.Length > 6 || !SIString.IsNumAbc(_vStr))
                                        { flag = true; vErrorBz += " 品牌编码格式或长度不规范; "; }
                                        _builder.AppendFormat(@"'{0}',", SqlText(_vStr, 6));
                                        break;
                                    //价格、会员积分及base_price1~8数值字段
                                    case "6":
                                    case "7":
                                    case "8":
                                    case "9":
                                    case "10":
                                    case "19":
                                    case "26":
                                    case "27":
                                    case "28":
                                    case "29":
                                    case "30":
                                    case "31":
                                    case "32":
                                    case "33":
                                        // Numeric columns are written unquoted from
                                        // SIString.TryDec. No rule applies to them, so they never
                                        // flag the row.
                                        _builder.AppendFormat(@"{0},", SIString.TryDec(_vStr));

                                        break;
                                    //item_size,safe_standard,exec_standard,inside_metrial,model
                                    case "11":
                                    case "20":
                                    case "21":
                                    case "22":
                                    case "24":
                                        // Free-text columns are only truncated, never validated:
                                        // 20 characters here, 4 for unit_no, 18 for product_area,
                                        // item_rem and year_no, 2 for the four flag columns, and 8
                                        // for item_level.
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 20));
                                        break;
                                    //unit_no
                                    case "12":
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 4));
                                        break;
                                    //product_area
                                    case "13":
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 18));
                                        break;
                                    //vip_acc_flag,change_price,en_dis,branch_price
                                    case "14":
                                    case "15":
                                    case "16":
                                    case "17":
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 2));
                                        break;
                                    //item_rem,year_no
                                    case "18":
                                    case "25":
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 18));
                                        break;
                                    //item_level
                                    case "23":
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 8));
                                        break;
                                    //season_no
                                    case "34":
                                        //异常校验：如果季节值为空，自动默认为“春”
                                        if (_vStr == null || _vStr.Trim() == "")
                                        {
                                            // Season names map to two-digit codes: blank or 春
                                            // gives 01, 夏 gives 02, 秋 gives 03 and 冬 gives 04. Any
                                            // other text is kept and cut to 2 characters, so a
                                            // sheet that already holds 03 passes through
                                            // unchanged.
                                            _vStr = "01";
                                        } 
                                        else if (_vStr.Equals("春"))
                                        {
                                            _vStr = "01";
                                        }
                                        else if (_vStr.Equals("夏"))
                                        {
                                            _vStr = "02";
                                        }
                                        else if (_vStr.Equals("秋"))
                                        {
                                            _vStr = "03";
                                        }
                                        else if (_vStr.Equals("冬"))
                                        {
                                            _vStr = "04";
                                        }
                                        _builder.AppendFormat(@"'{0}',", SqlText(_vStr, 2));
                                        break;
                                    default: break;
                                }
                                #endregion
                            }
                            // After the trailing comma is removed, the appended constants fill
                            // item_counter, code_order, combine_sta, metrial_no, price_property,
                            // dpfm_type, purchase_tax, sale_tax and other1, in that order.
                            _builder.Length = _builder.Length - 1;
                            //异常校验：厂内码为空，自动生成：'9999'
                            //       code_order,combine_sta为空，自动生成'0'
                            _builder.Append(",'9999','0','0','01','01','0','0.17','0.17','');");

                            if (!flag)
                            {
                                sbSql.AppendFormat(errorSql, vf1.Replace("'", "''")); 
                                sbSql.Append(@" values (");
                                sbSql.Append(_builder.ToString());
                                sbSql.Append(" else ");

                                sbSql.Append(errorLogSql);
                                // When the item number already exists, the ELSE branch logs the
                                // row with a fixed memo saying the item is already in the
                                // database.
                                sbSql.Append(" values ('" + (rowlnx + 1) + "','此商品数据库中已经存在',");
                                sbSql.Append(_builder.ToString());

                                // When a valid row also has notes, such as a cleaned name, a
                                // second error insert carrying those notes is appended after the
                                // IF...ELSE. It therefore runs whether the insert or the duplicate
                                // branch was taken.
                                if (vErrorBz != "")
                                {
                                    sbSql.Append(errorLogSql);
                                    // Notes are cut to 500 characters by SIString.GetString before
                                    // being placed in the memo literal.
                                    sbSql.Append(" values ('" + (rowlnx + 1) + "','" + SIString.GetString(vErrorBz, 500) + "',");
                                    sbSql.Append(_builder.ToString());
                                }
                                
                            }
                            else
                            {
                                sbSql.Append(errorLogSql);
                                // Invalid rows go only to the error table, with every collected
                                // reason as the memo.
                                sbSql.Append(" values ('" + (rowlnx + 1) + "','" + SIString.GetString(vErrorBz, 500) + "',");
                                sbSql.Append(_builder.ToString());
                            }
                        }
                        #endregion

                        if (rowlnx % Datafunc.InsertRow == 0 || rowlnx == vRowMaxlnx)
                        {
                            if (sbSql.Length > 0)
                            {
                                vErrcount += DBCommon.db.ExecuteSql(sbSql.ToString());
                                sbSql.Length = 0;
                            }
                        }
                        _vPrg += vPlus;
                        threadSetprg(@"商品档案导入中...", _vPrg);
                    }

                    threadSetprg(@"商品档案导入完成", 100);
                    lklItem.Text = @"商品档案导入无误,共" + vLoop + @"条！";
                    int _niCount = _impBll.getErrorCount(@"fsitem");
                    if (_niCount != 0)
                    {
                        // The imported figure adds getErrorCount("noexpitem") back to vLoop minus
                        // errors. With vLoop 10, _niCount 4 and _notExpCount 1, it shows 7.
                        int _notExpCount = _impBll.getErrorCount(@"noexpitem");
                        // The error figure is capped at vLoop, because one row can produce two
                        // error entries. Five rows with six entries show 5.
                        lklItem.Text = @"数据共" + vLoop + @"条,其中导入商品" + (vLoop - _niCount +_notExpCount) + @"条，商品异常" + (vLoop< _niCount?vLoop:_niCount) + @"条！";
                        LogDal.SaveLog(@"商品档案导入，共导入" + (vLoop - _niCount + _notExpCount) + @"条", LogType.正常运行, @"商品档案数据导入", "I", "", "烘焙e家监控工具");
                    }
                }
                #endregion

                #region 建立花色组导入
                // Colour groups follow the brand flow. Their codes are 1 or 2 letters or digits,
                // and names are cut to 50 characters.
                if (chbColorGroup.Checked && txtColorGroup.Text.Trim() != "")
                {
                    threadSetprg(@"正在进行花色组导入...", 0);
                    _impBll.CreateTable(@"colorgroup");
                    #region 花色组存储过程
                    // The existence test and the delete both use t_bd_color_group alone; no type
                    // column is involved, unlike the base-code kinds below.
                    errorSql = @"if not exists(select color_group_id from t_bd_color_group where color_group_id='{0}') 
                                insert into t_bd_color_group
                                (color_group_id,color_group_name)";

                    //插入失败sql 
                    errorLogSql = @" INSERT INTO t_bd_color_group_error
                               ([rowid],color_group_id,color_group_name)";
                    //删除sql
                    deleteAllTableSql = "delete from t_bd_color_group;";


                    #endregion

                    vHssWk = InitializeWorkbook(txtColorGroup.Text.Trim());
                    if (chkColorGroupDel.Checked) //插入前删除原有表数据
                        DBCommon.db.ExecuteSql(deleteAllTableSql);
                    wsheet = vHssWk.GetSheetAt(0);
                    _colorGroupSheet = wsheet;

                    vIe = wsheet.GetRowEnumerator();
                    sbSql = new StringBuilder();
                    vErrcount = 0;
                    rowValue = wsheet.GetRow(0);//获取第一行，为标题行  

                    vRowMaxlnx = wsheet.LastRowNum;//记录最大行数  
                    vMaxLoop = rowValue.LastCellNum;//一行最后一个方格的编号 即总的列数 从1开始
                    vLoop = 0;
                    _vPrg = 0;
                    vPlus = SIString.TryDec(100) / SIString.TryDec(vRowMaxlnx, 1);
                    string vf1 = "";// 记录花色组编码
                    for (int rowlnx = (wsheet.FirstRowNum + 1); rowlnx <= vRowMaxlnx; rowlnx++)
                    {
                        IRow row = wsheet.GetRow(rowlnx);
                        bool rowEmpty = IsRowEmpty(wsheet, row);
                        if (!rowEmpty)
                            vLoop = vLoop + 1;
                        flag = false;
                        #region 组合sql语句
                        if (!rowEmpty)
                        {
                            StringBuilder _builder = new StringBuilder();
                            for (int i = row.FirstCellNum; i < vMaxLoop; i++)
                            {
                                string _vStr = Datafunc.GetCellValue(row.GetCell(i));

                                threadSetprg(@"花色组内容导入中", _vPrg);

                                #region 字段处理
                                switch (i.ToString())
                                {
                                    case "0": //花色组编码
                                        vf1 = SIString.TryStr(_vStr).Trim();
                                        // A code longer than 2 characters is flagged even though
                                        // SqlText would cut it to 2, because the check runs on the
                                        // full text.
                                        if (vf1.Length > 2 || !SIString.IsNumAbc(vf1) || vf1.Length < 1)
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf1, 2));
                                        break;
                                    case "1": //花色组名称
                                        string vf2 = SIString.TryStr(_vStr);
                                        if (vf2 == "")
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf2, 50));
                                        break;
                                    default: break;
                                }
                                #endregion
                            }
                            _builder.Length = _builder.Length - 1;
                            _builder.Append(");");

                            if (!flag)
                            {
                                sbSql.AppendFormat(errorSql, vf1.Replace("'", "''"));
                                sbSql.Append(@" values (");
                                sbSql.Append(_builder.ToString());
                                sbSql.Append(" else ");

                                sbSql.Append(errorLogSql);
                                sbSql.Append(" values ('" + (rowlnx + 1) + "',");
                                sbSql.Append(_builder.ToString());
                            }
                            else
                            {
                                sbSql.Append(errorLogSql);
                                sbSql.Append(" values ('" + (rowlnx + 1) + "',");
                                sbSql.Append(_builder.ToString());
                            }
                        }
                        #endregion

                        if (rowlnx % Datafunc.InsertRow == 0 || rowlnx == vRowMaxlnx)
                        {
                            if (sbSql.Length > 0)
                            {
                                vErrcount += DBCommon.db.ExecuteSql(sbSql.ToString());
                                sbSql.Length = 0;
                            }
                        }
                        _vPrg += vPlus;
                        threadSetprg(@"花色组内容导入中...", _vPrg);
                    }

                    threadSetprg(@"花色组内容导入完成", 100);
                    lklColorGroup.Text = @"花色组内容导入无误,共" + vLoop + @"条！";
                    // The key "colorgroup" is the one passed to CreateTable for this section.
                    int _niCount = _impBll.getErrorCount(@"colorgroup");
                    if (_niCount != 0)
                    {
                        lklColorGroup.Text = @"数据共" + vLoop + @"条,其中导入" + (vLoop - _niCount) + @"条，异常" + _niCount + @"条！";
                        LogDal.SaveLog(@"花色组导入，共导入" + (vLoop - _niCount) + @"条", LogType.正常运行, @"花色组数据导入", "I", "", "烘焙e家监控工具");
                    }
                }
                #endregion

                #region 尺码组导入
                // Size groups, colours and sizes share t_bd_base_code and t_bd_base_code_error and
                // are told apart by type_no. This section uses CZ.
                if (chbSizeGroup.Checked && txtSizeGroup.Text.Trim() != "")
                {
                    threadSetprg(@"正在进行尺码组导入...", 0);
                    _impBll.CreateTable(@"sizegroup");
                    #region 尺码组存储过程
                    // Both the existence test and the delete are limited to type_no 'CZ'. A
                    // size-group code can therefore repeat a code already stored under another
                    // type, and clearing size groups leaves colours and sizes in place.
                    errorSql = @"if not exists(select code_id from t_bd_base_code where code_id='{0}' and type_no='CZ') 
                                insert into t_bd_base_code
                                (code_id,code_name,type_no)";

                    //插入失败sql 
                    errorLogSql = @" INSERT INTO t_bd_base_code_error
                               ([rowid],code_id,code_name,type_no)";
                    //删除sql
                    deleteAllTableSql = "delete from t_bd_base_code where type_no='CZ';";


                    #endregion

                    vHssWk = InitializeWorkbook(txtSizeGroup.Text.Trim());
                    if (chkSizeGroupDel.Checked) //插入前删除原有表数据
                        DBCommon.db.ExecuteSql(deleteAllTableSql);
                    wsheet = vHssWk.GetSheetAt(0);
                    _sizeGroupSheet = wsheet;

                    vIe = wsheet.GetRowEnumerator();
                    sbSql = new StringBuilder();
                    vErrcount = 0;
                    rowValue = wsheet.GetRow(0);//获取第一行，为标题行  

                    vRowMaxlnx = wsheet.LastRowNum;//记录最大行数  
                    vMaxLoop = rowValue.LastCellNum;//一行最后一个方格的编号 即总的列数 从1开始
                    vLoop = 0;
                    _vPrg = 0;
                    vPlus = SIString.TryDec(100) / SIString.TryDec(vRowMaxlnx, 1);
                    string vf1 = "";// 记录尺码组编码
                    for (int rowlnx = (wsheet.FirstRowNum + 1); rowlnx <= vRowMaxlnx; rowlnx++)
                    {
                        IRow row = wsheet.GetRow(rowlnx);
                        bool rowEmpty = IsRowEmpty(wsheet, row);
                        if (!rowEmpty)
                            vLoop = vLoop + 1;
                        flag = false;
                        #region 组合sql语句
                        if (!rowEmpty)
                        {
                            StringBuilder _builder = new StringBuilder();
                            for (int i = row.FirstCellNum; i < vMaxLoop; i++)
                            {
                                string _vStr = Datafunc.GetCellValue(row.GetCell(i));

                                threadSetprg(@"尺码组内容导入中", _vPrg);

                                #region 字段处理
                                switch (i.ToString())
                                {
                                    case "0": //尺码组编码
                                        vf1 = SIString.TryStr(_vStr).Trim();
                                        // Size-group codes may be 1 to 8 letters or digits; names
                                        // are cut to 50 characters.
                                        if (vf1.Length > 8 || !SIString.IsNumAbc(vf1) || vf1.Length < 1)
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf1, 8));
                                        break;
                                    case "1": //尺码组名称
                                        string vf2 = SIString.TryStr(_vStr);
                                        if (vf2 == "")
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf2, 50));
                                        break;
                                    default: break;
                                }
                                #endregion
                            }
                            _builder.Length = _builder.Length - 1;
                            // type_no is a constant third value rather than something read from
                            // the sheet, so every row of this file is stored as a size group.
                            _builder.Append(",'CZ');");

                            if (!flag)
                            {
                                sbSql.AppendFormat(errorSql, vf1.Replace("'", "''"));
                                sbSql.Append(@" values (");
                                sbSql.Append(_builder.ToString());
                                sbSql.Append(" else ");

                                sbSql.Append(errorLogSql);
                                sbSql.Append(" values ('" + (rowlnx + 1) + "',");
                                sbSql.Append(_builder.ToString());
                            }
                            else
                            {
                                sbSql.Append(errorLogSql);
                                sbSql.Append(" values ('" + (rowlnx + 1) + "',");
                                sbSql.Append(_builder.ToString());
                            }
                        }
                        #endregion

                        if (rowlnx % Datafunc.InsertRow == 0 || rowlnx == vRowMaxlnx)
                        {
                            if (sbSql.Length > 0)
                            {
                                vErrcount += DBCommon.db.ExecuteSql(sbSql.ToString());
                                sbSql.Length = 0;
                            }
                        }
                        _vPrg += vPlus;
                        threadSetprg(@"尺码组内容导入中...", _vPrg);
                    }

                    threadSetprg(@"尺码组内容导入完成", 100);
                    lklSizeGroup.Text = @"尺码组内容导入无误,共" + vLoop + @"条！";
                    int _niCount = _impBll.getErrorCount(@"sizegroup");
                    if (_niCount != 0)
                    {
                        lklSizeGroup.Text = @"数据共" + vLoop + @"条,其中导入" + (vLoop - _niCount) + @"条，异常" + _niCount + @"条！";
                        LogDal.SaveLog(@"尺码组导入，共导入" + (vLoop - _niCount) + @"条", LogType.正常运行, @"尺码组数据导入", "I", "", "烘焙e家监控工具");
                    }
                }
                #endregion

                #region 花色导入
                // Colours use the same base-code table as size groups, separated by type_no 'CO'.
                if (chbColor.Checked && txtColor.Text.Trim() != "")
                {
                    threadSetprg(@"正在进行花色导入...", 0);
                    _impBll.CreateTable(@"color");
                    #region 花色存储过程
                    // The existence test and the delete look only at rows with type_no 'CO', so
                    // colour codes are unique only among colours.
                    errorSql = @"if not exists(select code_id from t_bd_base_code where code_id='{0}' and type_no='CO') 
                                insert into t_bd_base_code
                                (code_id,code_name,type_no)";

                    //插入失败sql 
                    errorLogSql = @" INSERT INTO t_bd_base_code_error
                               ([rowid],code_id,code_name,type_no)";
                    //删除sql
                    deleteAllTableSql = "delete from t_bd_base_code where type_no='CO';";


                    #endregion

                    vHssWk = InitializeWorkbook(txtColor.Text.Trim());
                    if (chkColorDel.Checked) //插入前删除原有表数据
                        DBCommon.db.ExecuteSql(deleteAllTableSql);
                    wsheet = vHssWk.GetSheetAt(0);
                    _colorSheet = wsheet;

                    vIe = wsheet.GetRowEnumerator();
                    sbSql = new StringBuilder();
                    vErrcount = 0;
                    rowValue = wsheet.GetRow(0);//获取第一行，为标题行  

                    vRowMaxlnx = wsheet.LastRowNum;//记录最大行数  
                    vMaxLoop = rowValue.LastCellNum;//一行最后一个方格的编号 即总的列数 从1开始
                    vLoop = 0;
                    _vPrg = 0;
                    vPlus = SIString.TryDec(100) / SIString.TryDec(vRowMaxlnx, 1);
                    string vf1 = "";//记录花色编码
                    for (int rowlnx = (wsheet.FirstRowNum + 1); rowlnx <= vRowMaxlnx; rowlnx++)
                    {
                        IRow row = wsheet.GetRow(rowlnx);
                        bool rowEmpty = IsRowEmpty(wsheet, row);
                        if (!rowEmpty)
                            vLoop = vLoop + 1;
                        flag = false;
                        #region 组合sql语句
                        if (!rowEmpty)
                        {
                            StringBuilder _builder = new StringBuilder();
                            for (int i = row.FirstCellNum; i < vMaxLoop; i++)
                            {
                                string _vStr = Datafunc.GetCellValue(row.GetCell(i));

                                threadSetprg(@"花色内容导入中", _vPrg);

                                #region 字段处理
                                switch (i.ToString())
                                {
                                    case "0": //花色编码
                                        vf1 = SIString.TryStr(_vStr).Trim();
                                        // Colour codes follow the size-group rule: 1 to 8
                                        // characters that pass IsNumAbc.
                                        if (vf1.Length > 8 || !SIString.IsNumAbc(vf1) || vf1.Length < 1)
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf1, 8));
                                        break;
                                    case "1": //花色名称
                                        string vf2 = SIString.TryStr(_vStr);
                                        if (vf2 == "")
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf2, 50));
                                        break;
                                    default: break;
                                }
                                #endregion
                            }
                            _builder.Length = _builder.Length - 1;
                            // Appends 'CO' as the type_no value for every colour row.
                            _builder.Append(",'CO');");

                            if (!flag)
                            {
                                sbSql.AppendFormat(errorSql, vf1.Replace("'", "''"));
                                sbSql.Append(@" values (");
                                sbSql.Append(_builder.ToString());
                                sbSql.Append(" else ");

                                sbSql.Append(errorLogSql);
                                sbSql.Append(" values ('" + (rowlnx + 1) + "',");
                                sbSql.Append(_builder.ToString());
                            }
                            else
                            {
                                sbSql.Append(errorLogSql);
                                sbSql.Append(" values ('" + (rowlnx + 1) + "',");
                                sbSql.Append(_builder.ToString());
                            }
                        }
                        #endregion

                        if (rowlnx % Datafunc.InsertRow == 0 || rowlnx == vRowMaxlnx)
                        {
                            if (sbSql.Length > 0)
                            {
                                vErrcount += DBCommon.db.ExecuteSql(sbSql.ToString());
                                sbSql.Length = 0;
                            }
                        }
                        _vPrg += vPlus;
                        threadSetprg(@"花色内容导入中...", _vPrg);
                    }

                    threadSetprg(@"花色内容导入完成", 100);
                    lklColor.Text = @"花色内容导入无误,共" + vLoop + @"条！";
                    int _niCount = _impBll.getErrorCount(@"color");
                    if (_niCount != 0)
                    {
                        lklColor.Text = @"数据共" + vLoop + @"条,其中导入" + (vLoop - _niCount) + @"条，异常" + _niCount + @"条！";
                        LogDal.SaveLog(@"花色导入，共导入" + (vLoop - _niCount) + @"条", LogType.正常运行, @"花色数据导入", "I", "", "烘焙e家监控工具");
                    }
                }
                #endregion

                #region 尺码导入
                // Sizes add a size-group link from column 2 and are stored with type_no 'SI'.
                if (chbSize.Checked && txtSize.Text.Trim() != "")
                {
                    threadSetprg(@"正在进行尺码导入...", 0);
                    _impBll.CreateTable(@"size");
                    #region 尺码存储过程
                    // The insert has four columns, including size_group_id, so a size row has
                    // three sheet values plus the constant type.
                    errorSql = @"if not exists(select code_id from t_bd_base_code where code_id='{0}' and type_no='SI') 
                                insert into t_bd_base_code
                                (code_id,code_name,size_group_id,type_no)";

                    //插入失败sql 
                    errorLogSql = @" INSERT INTO t_bd_base_code_error
                               ([rowid],code_id,code_name,size_group_id,type_no)";
                    //删除sql
                    deleteAllTableSql = "delete from t_bd_base_code where type_no='SI';";


                    #endregion

                    vHssWk = InitializeWorkbook(txtSize.Text.Trim());
                    if (chkSizeDel.Checked) //插入前删除原有表数据
                        DBCommon.db.ExecuteSql(deleteAllTableSql);
                    wsheet = vHssWk.GetSheetAt(0);
                    _sizeSheet = wsheet;

                    vIe = wsheet.GetRowEnumerator();
                    sbSql = new StringBuilder();
                    vErrcount = 0;
                    rowValue = wsheet.GetRow(0);//获取第一行，为标题行  

                    vRowMaxlnx = wsheet.LastRowNum;//记录最大行数  
                    vMaxLoop = rowValue.LastCellNum;//一行最后一个方格的编号 即总的列数 从1开始
                    vLoop = 0;
                    _vPrg = 0;
                    vPlus = SIString.TryDec(100) / SIString.TryDec(vRowMaxlnx, 1);
                    string vf1 = "";//记录尺码编码
                    for (int rowlnx = (wsheet.FirstRowNum + 1); rowlnx <= vRowMaxlnx; rowlnx++)
                    {
                        IRow row = wsheet.GetRow(rowlnx);
                        bool rowEmpty = IsRowEmpty(wsheet, row);
                        if (!rowEmpty)
                            vLoop = vLoop + 1;
                        flag = false;
                        #region 组合sql语句
                        if (!rowEmpty)
                        {
                            StringBuilder _builder = new StringBuilder();
                            for (int i = row.FirstCellNum; i < vMaxLoop; i++)
                            {
                                string _vStr = Datafunc.GetCellValue(row.GetCell(i));

                                threadSetprg(@"尺码内容导入中", _vPrg);

                                #region 字段处理
                                switch (i.ToString())
                                {
                                    case "0": //尺码编码
                                        vf1 = SIString.TryStr(_vStr).Trim();
                                        if (vf1.Length > 8 || !SIString.IsNumAbc(vf1) || vf1.Length < 1)
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf1, 8));
                                        break;
                                    case "1": //尺码名称
                                        string vf2 = SIString.TryStr(_vStr);
                                        if (vf2 == "")
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf2, 50));
                                        break;
                                    case "2": //尺码组
                                        string vf3 = SIString.TryStr(_vStr);
                                        if (vf3 == "")
                                            flag = true;
                                        // The size-group link is required but is only cut to 4
                                        // characters. It is not compared with the size-group codes
                                        // stored under CZ.
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf3, 4));
                                        break;
                                    default: break;
                                }
                                #endregion
                            }
                            _builder.Length = _builder.Length - 1;
                            // Appends 'SI' after the three sheet values to fill type_no.
                            _builder.Append(",'SI');");

                            if (!flag)
                            {
                                sbSql.AppendFormat(errorSql, vf1.Replace("'", "''"));
                                sbSql.Append(@" values (");
                                sbSql.Append(_builder.ToString());
                                sbSql.Append(" else ");

                                sbSql.Append(errorLogSql);
                                sbSql.Append(" values ('" + (rowlnx + 1) + "',");
                                sbSql.Append(_builder.ToString());
                            }
                            else
                            {
                                sbSql.Append(errorLogSql);
                                sbSql.Append(" values ('" + (rowlnx + 1) + "',");
                                sbSql.Append(_builder.ToString());
                            }
                        }
                        #endregion

                        if (rowlnx % Datafunc.InsertRow == 0 || rowlnx == vRowMaxlnx)
                        {
                            if (sbSql.Length > 0)
                            {
                                vErrcount += DBCommon.db.ExecuteSql(sbSql.ToString());
                                sbSql.Length = 0;
                            }
                        }
                        _vPrg += vPlus;
                        threadSetprg(@"尺码内容导入中...", _vPrg);
                    }

                    threadSetprg(@"尺码内容导入完成", 100);
                    lklSize.Text = @"尺码内容导入无误,共" + vLoop + @"条！";
                    int _niCount = _impBll.getErrorCount(@"size");
                    if (_niCount != 0)
                    {
                        lklSize.Text = @"数据共" + vLoop + @"条,其中导入" + (vLoop - _niCount) + @"条，异常" + _niCount + @"条！";
                        LogDal.SaveLog(@"尺码导入，共导入" + (vLoop - _niCount) + @"条", LogType.正常运行, @"尺码数据导入", "I", "", "烘焙e家监控工具");
                    }
                }
                #endregion

                #region 商品子码导入
                if (chbItemBarcode.Checked && txtItemBarcode.Text.Trim() != "")
                {
                    threadSetprg(@"正在进行商品子码导入...", 0);
                    _impBll.CreateTable(@"itembarcode");
                    #region 商品子码存储过程
                    // Existence is tested on item_barcode, not item_no, so one item number can
                    // appear on many rows with different colour and size barcodes.
                    errorSql = @"if not exists(select item_barcode from t_bd_item_barcode where item_barcode='{0}') 
                                insert into t_bd_item_barcode
                                (item_no,color_code,size_code,item_barcode)";

                    //插入失败sql 
                    errorLogSql = @" INSERT INTO t_bd_item_barcode_error
                               ([rowid],item_no,color_code,size_code,item_barcode)";
                    //删除sql
                    deleteAllTableSql = "delete from t_bd_item_barcode;";


                    #endregion

                    vHssWk = InitializeWorkbook(txtItemBarcode.Text.Trim());
                    if (chkItemBarcodeDel.Checked) //插入前删除原有表数据
                        DBCommon.db.ExecuteSql(deleteAllTableSql);
                    wsheet = vHssWk.GetSheetAt(0);
                    _itemBarcodeSheet = wsheet;

                    vIe = wsheet.GetRowEnumerator();
                    sbSql = new StringBuilder();
                    vErrcount = 0;
                    rowValue = wsheet.GetRow(0);//获取第一行，为标题行  

                    vRowMaxlnx = wsheet.LastRowNum;//记录最大行数  
                    vMaxLoop = rowValue.LastCellNum;//一行最后一个方格的编号 即总的列数 从1开始
                    vLoop = 0;
                    _vPrg = 0;
                    vPlus = SIString.TryDec(100) / SIString.TryDec(vRowMaxlnx, 1);
                    string vf1 = ""; //记录商品条码
                    for (int rowlnx = (wsheet.FirstRowNum + 1); rowlnx <= vRowMaxlnx; rowlnx++)
                    {
                        IRow row = wsheet.GetRow(rowlnx);
                        bool rowEmpty = IsRowEmpty(wsheet, row);
                        if (!rowEmpty)
                            vLoop = vLoop + 1;
                        flag = false;
                        #region 组合sql语句
                        if (!rowEmpty)
                        {
                            StringBuilder _builder = new StringBuilder();
                            for (int i = row.FirstCellNum; i < vMaxLoop; i++)
                            {
                                string _vStr = Datafunc.GetCellValue(row.GetCell(i));

                                threadSetprg(@"商品子码内容导入中", _vPrg);

                                #region 字段处理
                                switch (i.ToString())
                                {
                                    //货号
                                    case "0":
                                        string vf2 = SIString.TryStr(_vStr).Trim();
                                        // The item number in column 0 follows the item-file rule:
                                        // 1 to 30 characters accepted by IsNumAbcExe. The other
                                        // three columns only need to be non-empty.
                                        if (vf2.Length > 30 || !SIString.IsNumAbcExe(vf2) || vf2.Length < 1)
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf2, 30));
                                        break;
                                    case "1": //花色编码
                                        string vf3 = SIString.TryStr(_vStr);
                                        if (vf3 == "")
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf3, 8));
                                        break;
                                    case "2": //尺码编码
                                        string vf4 = SIString.TryStr(_vStr);
                                        if (vf4 == "")
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf4, 8));
                                        break;
                                    case "3": //条码
                                        // vf1 is set from column 3, the barcode, which is the key
                                        // for the existence test. It is compared in full, while up
                                        // to 38 characters are stored.
                                        vf1 = SIString.TryStr(_vStr);
                                        if (vf1 == "")
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf1, 38));
                                        break;
                                    default: break;
                                }
                                #endregion
                            }
                            _builder.Length = _builder.Length - 1;
                            _builder.Append(");");

                            if (!flag)
                            {
                                sbSql.AppendFormat(errorSql, vf1.Replace("'", "''"));
                                sbSql.Append(@" values (");
                                sbSql.Append(_builder.ToString());
                                sbSql.Append(" else ");

                                sbSql.Append(errorLogSql);
                                sbSql.Append(" values ('" + (rowlnx + 1) + "',");
                                sbSql.Append(_builder.ToString());
                            }
                            else
                            {
                                sbSql.Append(errorLogSql);
                                sbSql.Append(" values ('" + (rowlnx + 1) + "',");
                                sbSql.Append(_builder.ToString());
                            }
                        }
                        #endregion

                        if (rowlnx % Datafunc.InsertRow == 0 || rowlnx == vRowMaxlnx)
                        {
                            if (sbSql.Length > 0)
                            {
                                vErrcount += DBCommon.db.ExecuteSql(sbSql.ToString());
                                sbSql.Length = 0;
                            }
                        }
                        _vPrg += vPlus;
                        threadSetprg(@"商品子码内容导入中...", _vPrg);
                    }

                    threadSetprg(@"商品子码内容导入完成", 100);
                    lklItemBarcode.Text = @"商品子码内容导入无误,共" + vLoop + @"条！";
                    int _niCount = _impBll.getErrorCount(@"itembarcode");
                    if (_niCount != 0)
                    {
                        lklItemBarcode.Text = @"数据共" + vLoop + @"条,其中导入" + (vLoop - _niCount) + @"条，异常" + _niCount + @"条！";
                        LogDal.SaveLog(@"商品子码导入，共导入" + (vLoop - _niCount) + @"条", LogType.正常运行, @"商品子码数据导入", "I", "", "烘焙e家监控工具");
                    }
                }
                #endregion

                #region 供应商信息导入
                // Suppliers and customers share t_bd_supcust_info and its error table, separated
                // by supcust_flag: S for this section, C for the next.
                if (chbSupcust.Checked && txtSupcust.Text.Trim() != "")
                {
                    threadSetprg(@"正在进行供应商信息导入...", 0);
                    _impBll.CreateTable(@"fssupcust");
                    #region 供应商信息存储过程
                    // The existence test and the delete look only at rows flagged 'S'. A supplier
                    // can therefore share its code with a customer, and clearing suppliers leaves
                    // customers in place.
                    errorSql = @"if not exists(select supcust_no from t_bd_supcust_info where supcust_no='{0}' AND supcust_flag='S') 
                                insert into t_bd_supcust_info
                                (supcust_no,sup_name,supcust_clsno,sup_man,sup_tel,sup_fax,other1,zip,sup_addr,sup_acct_back,sup_acct_no,sup_tax_no,shopcard,supcust_flag)";

                    //插入失败sql 
                    errorLogSql = @" INSERT INTO t_bd_supcust_info_error
                               ([rowid],supcust_no,sup_name,supcust_clsno,sup_man,sup_tel,sup_fax,other1,zip,sup_addr,sup_acct_back,sup_acct_no,sup_tax_no,shopcard,supcust_flag)";
                    //删除sql
                    deleteAllTableSql = "delete from t_bd_supcust_info where supcust_flag='S';";


                    #endregion

                    vHssWk = InitializeWorkbook(txtSupcust.Text.Trim());
                    if (chkSupcustDel.Checked) //插入前删除原有表数据
                        DBCommon.db.ExecuteSql(deleteAllTableSql);
                    wsheet = vHssWk.GetSheetAt(0);
                    SupcustSheet = wsheet;

                    vIe = wsheet.GetRowEnumerator();
                    sbSql = new StringBuilder();
                    vErrcount = 0;
                    rowValue = wsheet.GetRow(0);//获取第一行，为标题行  

                    vRowMaxlnx = wsheet.LastRowNum;//记录最大行数  
                    vMaxLoop = rowValue.LastCellNum;//一行最后一个方格的编号 即总的列数 从1开始
                    vLoop = 0;
                    _vPrg = 0;
                    vPlus = SIString.TryDec(100) / SIString.TryDec(vRowMaxlnx, 1);
                    string vf1 = "";//记录供应商编码
                    for (int rowlnx = (wsheet.FirstRowNum + 1); rowlnx <= vRowMaxlnx; rowlnx++)
                    {
                        IRow row = wsheet.GetRow(rowlnx);
                        bool rowEmpty = IsRowEmpty(wsheet, row);
                        if (!rowEmpty)
                            vLoop = vLoop + 1;
                        flag = false;
                        #region 组合sql语句
                        if (!rowEmpty)
                        {
                            StringBuilder _builder = new StringBuilder();
                            for (int i = row.FirstCellNum; i < vMaxLoop; i++)
                            {
                                string _vStr = Datafunc.GetCellValue(row.GetCell(i));

                                threadSetprg(@"供应商信息导入中", _vPrg);

                                #region 字段处理
                                switch (i.ToString())
                                {
                                    //供应商编码，后面字符都是非重要约束的字段类型，只需控制长度。
                                    case "0":
                                        vf1 = SIString.TryStr(_vStr).Trim();
                                        // Supplier codes must be 1 to 8 letters or digits; the
                                        // later columns are only truncated.
                                        if (vf1.Length > 8 || !SIString.IsNumAbc(vf1) || vf1.Length < 1)
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf1, 8));
                                        break;
                                    //供应商名称
                                    case "1":
                                        string vf2 = SIString.TryStr(_vStr);
                                        if (vf2 == "")
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf2, 60));
                                        break;
                                    //供应商分类
                                    case "2":
                                        // The classification is truncated and quote-doubled before
                                        // the empty test. An empty value flags the row and writes
                                        // QY into the error record; other values are stored as
                                        // given.
                                        string vf3 = SqlText(SIString.TryStr(_vStr), 8);
                                        if (vf3 == "")
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", vf3==""?"QY":vf3);
                                        break;
                                    //联系人
                                    case "3":
                                    case "4":
                                    case "5":
                                        // Columns 3 to 5 share an 18-character limit. Column 6
                                        // fills other1 (20 characters), column 7 zip (10), column
                                        // 8 sup_addr (80), and columns 9 to 12 the account, tax
                                        // and card fields (30 each).
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 18));
                                        break;
                                    //other1
                                    case "6":
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 20));
                                        break;
                                    case "7":
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 10));
                                        break;
                                    case "8":
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 80));
                                        break;
                                    case "9":
                                    case "10":
                                    case "11":
                                    case "12":
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 30));
                                        break;
                                    default: break;
                                }
                                #endregion
                            }
                            _builder.Length = _builder.Length - 1;
                            //供应商固定为 S 正价供应商
                            _builder.Append(",'S');");

                            if (!flag)
                            {
                                sbSql.AppendFormat(errorSql, vf1.Replace("'", "''"));
                                sbSql.Append(@" values (");
                                sbSql.Append(_builder.ToString());
                                sbSql.Append(" else ");

                                sbSql.Append(errorLogSql);
                                sbSql.Append(" values ('" + (rowlnx + 1) + "',");
                                sbSql.Append(_builder.ToString());
                            }
                            else
                            {
                                sbSql.Append(errorLogSql);
                                sbSql.Append(" values ('" + (rowlnx + 1) + "',");
                                sbSql.Append(_builder.ToString());
                            }
                        }
                        #endregion

                        if (rowlnx % Datafunc.InsertRow == 0 || rowlnx == vRowMaxlnx)
                        {
                            if (sbSql.Length > 0)
                            {
                                vErrcount += DBCommon.db.ExecuteSql(sbSql.ToString());
                                sbSql.Length = 0;
                            }
                        }
                        _vPrg += vPlus;
                        threadSetprg(@"供应商信息导入中", _vPrg);
                    }

                    threadSetprg(@"供应商信息导入完成", 100);
                    lklSupcust.Text = @"供应商信息导入无误,共" + vLoop + @"条！";
                    // The error count is requested with the key "supcust", while CreateTable for
                    // this section was given "fssupcust".
                    int _niCount = _impBll.getErrorCount(@"supcust");
                    if (_niCount != 0)
                    {
                        lklSupcust.Text = @"数据共" + vLoop + @"条,其中导入" + (vLoop - _niCount) + @"条，异常" + _niCount + @"条！";
                        LogDal.SaveLog(@"供应商信息导入，共导入" + (vLoop - _niCount) + @"条", LogType.正常运行, @"供应商数据导入", "I", "", "烘焙e家实施导入工具");
                    }
                }
                #endregion

                #region 客户信息导入
                if (chbCustomer.Checked && txtCustomer.Text.Trim() != "")
                {
                    threadSetprg(@"正在进行客户信息导入...", 0);
                    _impBll.CreateTable(@"fscustomer");
                    #region 客户信息存储过程
                    // Same table as suppliers, but both the existence test and the delete are
                    // limited to supcust_flag 'C'.
                    errorSql = @"if not exists(select supcust_no from t_bd_supcust_info where supcust_no='{0}' AND supcust_flag='C') 
                                insert into t_bd_supcust_info
                                (supcust_no,sup_name,supcust_clsno,sup_man,sup_tel,sup_fax,other1,zip,sup_addr,sup_acct_back,sup_acct_no,sup_tax_no,shopcard,supcust_flag)";

                    //插入失败sql 
                    errorLogSql = @" INSERT INTO t_bd_supcust_info_error
                               ([rowid],supcust_no,sup_name,supcust_clsno,sup_man,sup_tel,sup_fax,other1,zip,sup_addr,sup_acct_back,sup_acct_no,sup_tax_no,shopcard,supcust_flag)";
                    //删除sql
                    deleteAllTableSql = "delete from t_bd_supcust_info where supcust_flag='C';";


                    #endregion

                    vHssWk = InitializeWorkbook(txtCustomer.Text.Trim());
                    if (chkCustomerDel.Checked) //插入前删除原有表数据
                        DBCommon.db.ExecuteSql(deleteAllTableSql);
                    wsheet = vHssWk.GetSheetAt(0);
                    CustomerSheet = wsheet;

                    vIe = wsheet.GetRowEnumerator();
                    sbSql = new StringBuilder();
                    vErrcount = 0;
                    rowValue = wsheet.GetRow(0);//获取第一行，为标题行  

                    vRowMaxlnx = wsheet.LastRowNum;//记录最大行数  
                    vMaxLoop = rowValue.LastCellNum;//一行最后一个方格的编号 即总的列数 从1开始
                    vLoop = 0;
                    _vPrg = 0;
                    vPlus = SIString.TryDec(100) / SIString.TryDec(vRowMaxlnx, 1);
                    string vf1 = "";//记录客户编码
                    for (int rowlnx = (wsheet.FirstRowNum + 1); rowlnx <= vRowMaxlnx; rowlnx++)
                    {
                        IRow row = wsheet.GetRow(rowlnx);
                        bool rowEmpty = IsRowEmpty(wsheet, row);
                        if (!rowEmpty)
                            vLoop = vLoop + 1;
                        flag = false;
                        #region 组合sql语句
                        if (!rowEmpty)
                        {
                            StringBuilder _builder = new StringBuilder();
                            for (int i = row.FirstCellNum; i < vMaxLoop; i++)
                            {
                                string _vStr = Datafunc.GetCellValue(row.GetCell(i));

                                threadSetprg(@"客户信息导入中", _vPrg);

                                #region 字段处理
                                switch (i.ToString())
                                {
                                    //客户编码
                                    case "0":
                                        vf1 = SIString.TryStr(_vStr).Trim();
                                        // Customer codes follow the supplier rule: 1 to 8 letters
                                        // or digits.
                                        if (vf1.Length > 8 || !SIString.IsNumAbc(vf1) || vf1.Length < 1)
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf1, 8));
                                        break;
                                    //客户名称
                                    case "1":
                                        string vf2 = SIString.TryStr(_vStr);
                                        if (vf2 == "")
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf2, 60));
                                        break;
                                    //客户分类
                                    case "2":
                                        // The customer classification is required and cut to 6
                                        // characters. Unlike the supplier section, it has no
                                        // default value.
                                        string vf3 = SqlText(SIString.TryStr(_vStr), 6);
                                        if (vf3 == "")
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", vf3);
                                        break;
                                    //联系人
                                    case "3":
                                    //电话
                                    case "4":
                                    //传真
                                    case "5":
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 18));
                                        break;
                                    //其他
                                    case "6":
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 20));
                                        break;
                                    //邮编
                                    case "7":
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 10));
                                        break;
                                    //地址
                                    case "8":
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 80));
                                        break;
                                    //开户银行、银行账号、税号、购物卡
                                    case "9":
                                    case "10":
                                    case "11":
                                    case "12":
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 30));
                                        break;
                                    default: break;
                                }
                                #endregion
                            }
                            _builder.Length = _builder.Length - 1;
                            //客户固定为 C 正价客户
                            _builder.Append(",'C');");

                            if (!flag)
                            {
                                sbSql.AppendFormat(errorSql, vf1.Replace("'", "''"));
                                sbSql.Append(@" values (");
                                sbSql.Append(_builder.ToString());
                                sbSql.Append(" else ");

                                sbSql.Append(errorLogSql);
                                sbSql.Append(" values ('" + (rowlnx + 1) + "',");
                                sbSql.Append(_builder.ToString());
                            }
                            else
                            {
                                sbSql.Append(errorLogSql);
                                sbSql.Append(" values ('" + (rowlnx + 1) + "',");
                                sbSql.Append(_builder.ToString());
                            }
                        }
                        #endregion

                        if (rowlnx % Datafunc.InsertRow == 0 || rowlnx == vRowMaxlnx)
                        {
                            if (sbSql.Length > 0)
                            {
                                vErrcount += DBCommon.db.ExecuteSql(sbSql.ToString());
                                sbSql.Length = 0;
                            }
                        }
                        _vPrg += vPlus;
                        threadSetprg(@"客户信息导入中", _vPrg);
                    }

                    threadSetprg(@"客户信息导入完成", 100);
                    lklCustomer.Text = @"客户信息导入无误,共" + vLoop + @"条！";
                    // The error count uses the key "customer"; CreateTable for this section used
                    // "fscustomer".
                    int _niCount = _impBll.getErrorCount(@"customer");
                    if (_niCount != 0)
                    {
                        lklCustomer.Text = @"数据共" + vLoop + @"条,其中导入" + (vLoop - _niCount) + @"条，异常" + _niCount + @"条！";
                        LogDal.SaveLog(@"客户信息导入，共导入" + (vLoop - _niCount) + @"条", LogType.正常运行, @"客户数据导入", "I", "", "烘焙e家实施导入工具");
                    }
                }
                #endregion

                #region 会员档案导入
                if (chbVip.Checked && txtVip.Text.Trim() != "")
                {
                    threadSetprg(@"正在进行会员档案导入...", 0);
                    _impBll.CreateTable(@"fsvip");
                    #region 会员档案存储过程
                    // The member insert lists 24 columns: sheet columns 0 to 21 in order, then
                    // oper_id and use_num from constants appended after the loop. Existence is
                    // keyed on card_id, which comes from column 1.
                    errorSql = @"if not exists(select card_id from t_rm_vip_info where card_id='{0}') 
                                INSERT INTO t_rm_vip_info
                               ([card_type],[card_id],[card_no] ,[now_acc_num],[residual_amt],[vip_name],[vip_tel],[mobile],[social_id],[vip_sex],[marriage],[birthday],[vip_email],
                                [vip_add],[branch_no],[acc_num],[dec_num],[vip_start_date],[vip_end_date],[sav_start_date],[sav_end_date],[oper_date],[oper_id],[use_num])";

                    //插入失败sql 
                    errorLogSql = @" INSERT INTO t_rm_vip_info_error
                               ([rowid],[card_type],[card_id],[card_no] ,[now_acc_num],[residual_amt],[vip_name],[vip_tel],[mobile],[social_id],[vip_sex],[marriage],[birthday],[vip_email],
                                [vip_add],[branch_no],[acc_num],[dec_num],[vip_start_date],[vip_end_date],[sav_start_date],[sav_end_date],[oper_date],[oper_id],[use_num])";
                    //删除sql
                    deleteAllTableSql = "delete from t_rm_vip_info";
                    
                    #endregion

                    vHssWk = InitializeWorkbook(txtVip.Text.Trim());
                    if (chkVipDel.Checked) //插入前删除原有表数据
                        DBCommon.db.ExecuteSql(deleteAllTableSql);
                    wsheet = vHssWk.GetSheetAt(0);
                    VipSheet = wsheet;

                    vIe = wsheet.GetRowEnumerator();
                    sbSql = new StringBuilder();
                    vErrcount = 0;
                    rowValue = wsheet.GetRow(0);//获取第一行，为标题行  

                    vRowMaxlnx = wsheet.LastRowNum;//记录最大行数  
                    vMaxLoop = rowValue.LastCellNum;//一行最后一个方格的编号 即总的列数 从1开始
                    vLoop = 0;
                    _vPrg = 0;
                    vPlus = SIString.TryDec(100) / SIString.TryDec(vRowMaxlnx, 1);

                    //记录卡号
                    string vf1 = "";
                    for (int rowlnx = (wsheet.FirstRowNum + 1); rowlnx <= vRowMaxlnx; rowlnx++)
                    {
                        IRow row = wsheet.GetRow(rowlnx);
                        bool rowEmpty = IsRowEmpty(wsheet, row);
                        if (!rowEmpty)
                            vLoop = vLoop + 1;
                        flag = false;
                        // The point values are reset for each row. vAccNum holds column 3 so that
                        // column 15 can be compared with it later in the same row.
                        decimal vAccNum = 0;
                        decimal vDecNum = 0;
                        decimal vNowAccNum = 0;
                        #region 组合sql语句
                        if (!rowEmpty)
                        {
                            StringBuilder _builder = new StringBuilder();
                            for (int i = row.FirstCellNum; i < vMaxLoop; i++)
                            {
                                string _vStr = Datafunc.GetCellValue(row.GetCell(i));

                                threadSetprg(@"会员档案导入中", _vPrg);

                                #region 字段处理
                                switch (i.ToString())
                                {
                                    //卡类型
                                    case "0":
                                        string vInt16 = SIString.TryStr(_vStr).Trim();
                                        // The card type must be 1 or 2 letters or digits.
                                        if (vInt16.Length > 2 || !SIString.IsNumAbc(vInt16) || vInt16.Length < 1)
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vInt16, 2));
                                        break;
                                    case "1"://卡号
                                    case "2"://卡号也是唯一值
                                        string vf2 = SIString.TryStr(_vStr).Trim();
                                        // Columns 1 and 2 share one rule, required and up to 20
                                        // characters, but only column 1 supplies the existence
                                        // key.
                                        if (i == 1)
                                            vf1 = vf2;
                                        if (vf2 == "")
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf2, 20));
                                        break;
                                    //当前积分、储值余额、扣减积分
                                    case "3":
                                    case "4":
                                    case "16":
                                        // Blank point and balance cells become 0 before they are
                                        // converted.
                                        if (_vStr == null || _vStr.Trim() == "")
                                        {
                                            _vStr = "0";
                                        }
                                        if (i.ToString() == "3")
                                        {
                                            vAccNum = SIString.TryDec(_vStr);
                                            _builder.AppendFormat(@"{0},", vAccNum);
                                        }
                                        else if (i.ToString() == "4")
                                        {
                                            // Column 4 is stored as a quoted string produced by
                                            // SIString.SaveEncrypt, with quotes doubled, rather
                                            // than as a number.
                                            _builder.AppendFormat(@"'{0}',", SIString.SaveEncrypt(_vStr).Replace("'", "''"));
                                        }
                                        else
                                        {
                                            _builder.AppendFormat(@"{0},", SIString.TryDec(_vStr));
                                        }
                                        break;
                                    //累计积分，不小于当前积分
                                    case "15":
                                        if (_vStr == null || _vStr.Trim() == "")
                                        {
                                            _vStr = "0";
                                        }
                                        vNowAccNum = SIString.TryDec(_vStr);
                                        // Column 15 is raised to at least column 3's value: 80 in
                                        // column 15 with 120 in column 3 stores 120. This works
                                        // because the loop runs in ascending column order, so
                                        // column 3 is read before column 15.
                                        if (vNowAccNum < vAccNum)
                                            vNowAccNum = vAccNum;
                                        _builder.AppendFormat(@"{0},", vNowAccNum);
                                        break;
                                    //会员名称
                                    case "5":
                                        // The member name is cut to 8 characters; phone, mobile
                                        // and marriage values get 20, and the identity number 18.
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 8));
                                        break;
                                    //电话、手机、婚姻状况
                                    case "6":
                                    case "7":
                                    case "10":
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 20));
                                        break;
                                    //身份证
                                    case "8":
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 18));
                                        break;
                                    //性别
                                    case "9":
                                        if (_vStr == null || _vStr.Trim() == "")
                                        {
                                            // A blank sex value defaults to 男. Any other text is
                                            // written as given, quote-doubled but not truncated.
                                            _vStr = "男";
                                        }
                                        if (SIString.TryStr(_vStr) == "男" || SIString.TryStr(_vStr) == "女")
                                            _vStr = SIString.TryStr(_vStr);
                                        _builder.AppendFormat(@"'{0}',", _vStr.Replace("'", "''"));
                                        break;
                                    //电子邮件
                                    case "12":
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 30));
                                        break;
                                    //会员地址
                                    case "13":
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 80));
                                        break;
                                    //分店编码
                                    case "14":
                                        if (_vStr == null || _vStr.Trim() == "")
                                        {
                                            // A blank branch code becomes 0000; other values are
                                            // cut to 4 characters.
                                            _vStr = "0000";
                                        }
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 4));
                                        break;
                                    //生日、会员起止日期、储值起止日期
                                    case "11":
                                    case "17":
                                    case "18":
                                    case "19":
                                    case "20":
                                        // A blank date cell becomes SQL null. String cells go
                                        // through SIString.TryDateTime with DateTime.Now as the
                                        // fallback, other cells through DateCellValue, and both
                                        // are written as yyyy-MM-dd. An exception flags the row
                                        // and writes null so the value list keeps its length.
                                        if (_vStr == null || _vStr.Trim() == "")
                                        {
                                            _builder.Append("null,");
                                        } 
                                        else
                                        {
                                            try
                                            {
                                                if (row.GetCell(i).CellType == CellType.String)
                                                {
                                                    _vStr = SIString.TryDateTime(_vStr.Trim(), DateTime.Now).ToString("yyyy-MM-dd");
                                                }
                                                else
                                                {
                                                    _vStr = SIString.TryDateTime(row.GetCell(i).DateCellValue.ToString().Trim(), DateTime.Now).ToString("yyyy-MM-dd");
                                                }
                                                _builder.AppendFormat(@"'{0}',", _vStr);
                                            }
                                            catch (Exception ex)
                                            {
                                                flag = true;
                                                _builder.Append("null,");
                                            }
                                        }
                                        break;
                                    //操作日期
                                    case "21":
                                        if (_vStr == null || _vStr.Trim() == "")
                                        {
                                            // A blank operation date uses getdate(), which the
                                            // database evaluates when the batch runs, rather than
                                            // the client's clock.
                                            _builder.Append("getdate(),");
                                        }
                                        else
                                        {
                                            try
                                            {
                                                if (row.GetCell(i).CellType == CellType.String)
                                                {
                                                    _vStr = SIString.TryDateTime(_vStr.Trim(), DateTime.Now).ToString("yyyy-MM-dd");
                                                }
                                                else
                                                {
                                                    _vStr = SIString.TryDateTime(row.GetCell(i).DateCellValue.ToString().Trim(), DateTime.Now).ToString("yyyy-MM-dd");
                                                }
                                                _builder.AppendFormat(@"'{0}',", _vStr);
                                            }
                                            catch (Exception ex)
                                            {
                                                flag = true;
                                                // A failed conversion still appends getdate() so the
                                                // VALUES list keeps its 22 sheet positions, and the
                                                // flag sends the row to the error table.
                                                _builder.Append("getdate(),");
                                            }
                                        }
                                        break;
                                    default: break;
                                }
                                #endregion
                            }
                            _builder.Length = _builder.Length - 1;
                            // oper_id and use_num are constants appended after the 22 sheet
                            // values.
                            _builder.Append(",'1001',99999);");

                            if (!flag)
                            {
                                sbSql.AppendFormat(errorSql, vf1.Replace("'", "''"));
                                sbSql.Append(@" values (");
                                sbSql.Append(_builder.ToString());
                                sbSql.Append(" else ");

                                sbSql.Append(errorLogSql);
                                sbSql.Append(" values ('" + (rowlnx + 1) + "',");
                                sbSql.Append(_builder.ToString());
                            }
                            else
                            {
                                sbSql.Append(errorLogSql);
                                sbSql.Append(" values ('" + (rowlnx + 1) + "',");
                                sbSql.Append(_builder.ToString());
                            }
                        }
                        #endregion

                        if (rowlnx % Datafunc.InsertRow == 0 || rowlnx == vRowMaxlnx)
                        {
                            if (sbSql.Length > 0)
                            {
                                vErrcount += DBCommon.db.ExecuteSql(sbSql.ToString());
                                sbSql.Length = 0;
                            }
                        }
                        _vPrg += vPlus;
                        threadSetprg(@"会员档案导入中", _vPrg);
                    }

                    threadSetprg(@"会员档案导入完成", 100);
                    lklVip.Text = @"会员档案导入无误,共" + vLoop + @"条！";
                    int _niCount = _impBll.getErrorCount(@"vip");
                    if (_niCount != 0)
                    {
                        lklVip.Text = @"数据共" + vLoop + @"条,其中导入" + (vLoop - _niCount) + @"条，异常" + _niCount + @"条！";
                        LogDal.SaveLog(@"会员档案导入，共导入" + (vLoop - _niCount) + @"条", LogType.正常运行, @"会员档案数据导入", "I", "", "烘焙e家实施导入工具");
                    }
                }
                #endregion

                #region 建立分店仓库导入
                // Branches run last of all the kinds. Their codes must be exactly 4 or 6
                // characters, and two fixed values complete each row.
                if (chbBranch.Checked && txtBranch.Text.Trim() != "")
                {
                    threadSetprg(@"正在进行分店仓库导入...", 0);
                    _impBll.CreateTable(@"branch");
                    #region 分店仓库存储过程
                    // The insert names twelve columns: ten from sheet columns 0 to 9, then
                    // branch_clsno and display_flag from constants.
                    errorSql = @"if not exists(select branch_no from t_bd_branch_info where branch_no='{0}') 
                                insert into t_bd_branch_info
                                (branch_no,branch_name,trade_type,price_option,branch_man,[address],zip
                                ,branch_email,branch_tel,branch_fax,branch_clsno,display_flag)";

                    //插入失败sql 
                    errorLogSql = @" INSERT INTO t_bd_branch_info_error
                               ([rowid],branch_no,branch_name,trade_type,price_option,branch_man,[address],zip
                                ,branch_email,branch_tel,branch_fax,branch_clsno,display_flag)";
                    //删除sql
                    deleteAllTableSql = "delete from t_bd_branch_info;";

                    #endregion

                    vHssWk = InitializeWorkbook(txtBranch.Text.Trim());
                    if (chkBranchDel.Checked) //插入前删除原有表数据
                        DBCommon.db.ExecuteSql(deleteAllTableSql);
                    wsheet = vHssWk.GetSheetAt(0);
                    branchSheet = wsheet;

                    vIe = wsheet.GetRowEnumerator();
                    sbSql = new StringBuilder();
                    vErrcount = 0;
                    rowValue = wsheet.GetRow(0);//获取第一行，为标题行  

                    vRowMaxlnx = wsheet.LastRowNum;//记录最大行数  
                    vMaxLoop = rowValue.LastCellNum;//一行最后一个方格的编号 即总的列数 从1开始
                    vLoop = 0;
                    _vPrg = 0;
                    vPlus = SIString.TryDec(100) / SIString.TryDec(vRowMaxlnx, 1);
                    string vf1 = "";//记录分店仓库编码
                    for (int rowlnx = (wsheet.FirstRowNum + 1); rowlnx <= vRowMaxlnx; rowlnx++)
                    {
                        IRow row = wsheet.GetRow(rowlnx);
                        bool rowEmpty = IsRowEmpty(wsheet, row);
                        if (!rowEmpty)
                            vLoop = vLoop + 1;

                        flag = false;
                        #region 组合sql语句
                        if (!rowEmpty)
                        {
                            StringBuilder _builder = new StringBuilder();
                            for (int i = row.FirstCellNum; i < vMaxLoop; i++)
                            {
                                string _vStr = Datafunc.GetCellValue(row.GetCell(i));

                                threadSetprg(@"门店仓库内容导入中", _vPrg);

                                #region 字段处理
                                switch (i.ToString())
                                {
                                    //分店仓库编码
                                    case "0":
                                        vf1 = SIString.TryStr(_vStr).Trim();
                                        // Only lengths 4 and 6 are accepted, so a 5-character code
                                        // is flagged even if its characters pass IsNumAbc.
                                        if ((vf1.Length != 4 && vf1.Length != 6) || !SIString.IsNumAbc(vf1))
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf1, 6));
                                        break;
                                    //分店仓库名称
                                    case "1":
                                        string vf2n = SIString.TryStr(_vStr);
                                        if (vf2n == "")
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf2n, 30));
                                        break;

                                    //行业
                                    case "2":
                                        string vf34 = SIString.TryStr(_vStr);
                                        // The trade type is required, and only its first character
                                        // is stored.
                                        if (vf34 == "")
                                            flag = true;
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf34, 1));
                                        break;
                                    //价格类别
                                    case "3":
                                        // The price option defaults to 3 when the cell is blank;
                                        // otherwise only the first character of the cell is kept.
                                        string vf35 = "3";
                                        if (SIString.TryStr(_vStr) != "")
                                            vf35 = SIString.TryStr(_vStr);
                                        _builder.AppendFormat(@"'{0}',", SqlText(vf35, 1));
                                        break;

                                    //负责人
                                    case "4":
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 16));
                                        break;
                                    //地址
                                    case "5":
                                        // The address allows up to 254 characters, the email 40,
                                        // the phone 50 and the fax 18.
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 254));
                                        break;
                                    //邮编
                                    case "6":
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 10));
                                        break;
                                    //Email
                                    case "7":
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 40));
                                        break;
                                    //电话
                                    case "8":
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 50));
                                        break;
                                    //传真
                                    case "9":
                                        _builder.AppendFormat(@"'{0}',", SqlText(SIString.TryStr(_vStr), 18));
                                        break;
                                    default: break;
                                }
                                #endregion
                            }
                            _builder.Length = _builder.Length - 1;
                            // Appends '00' for branch_clsno and '1' for display_flag to every
                            // branch row.
                            _builder.Append(",'00','1');");

                            if (!flag)
                            {
                                sbSql.AppendFormat(errorSql, vf1.Replace("'", "''"));
                                sbSql.Append(@" values (");
                                sbSql.Append(_builder.ToString());
                                sbSql.Append(" else ");

                                sbSql.Append(errorLogSql);
                                sbSql.Append(" values ('" + (rowlnx + 1) + "',");
                                sbSql.Append(_builder.ToString());
                            }
                            else
                            {
                                sbSql.Append(errorLogSql);
                                sbSql.Append(" values ('" + (rowlnx + 1) + "',");
                                sbSql.Append(_builder.ToString());
                            }
                        }
                        #endregion

                        if (rowlnx % Datafunc.InsertRow == 0 || rowlnx == vRowMaxlnx)
                        {
                            if (sbSql.Length > 0)
                            {
                                vErrcount += DBCommon.db.ExecuteSql(sbSql.ToString());
                                sbSql.Length = 0;
                            }
                        }
                        _vPrg += vPlus;
                        threadSetprg(@"分店仓库内容导入中", _vPrg);
                    }

                    threadSetprg(@"分店仓库内容导入完成", 100);
                    lklBranch.Text = @"分店仓库内容导入无误,共" + vLoop + @"条！";
                    int _niCount = _impBll.getErrorCount(@"branch");
                    if (_niCount != 0)
                    {
                        lklBranch.Text = @"数据共" + vLoop + @"条,其中导入" + (vLoop - _niCount) + @"条，异常" + _niCount + @"条！";
                        LogDal.SaveLog(@"分店仓库内容导入，共导入" + (vLoop - _niCount) + @"条", LogType.正常运行, @"分店仓库数据导入", "I", "", "烘焙e家监控工具");
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The message goes to the log and the user sees one box. Labels of sections not
                // reached keep their previous text.
                FileOper.WriteLog(ex.Message);
                MessageBox.Show("导入过程出现异常错误，导入终止！", Datafunc.AppTitle);
            }
            #endregion
        }
        #endregion

        #region 多选框联动校验删除按钮
        /// <summary>
        /// Ticking a kind also ticks its delete-before-import box, and unticking clears it. The
        /// delete box can still be changed afterwards, and ImportData reads only its final state.
        /// </summary>
        private void chbBrand_Click(object sender, EventArgs e)
        {
            if (chbBrand.Checked)
            {
                chkBrandDel.Checked = true;
            }
            else
            {
                chkBrandDel.Checked = false;
            }
        }

        /// <summary>
        /// Ties chkClassDel to chbClass the same way. The remaining handlers pair each kind's box
        /// with its own delete box.
        /// </summary>
        private void chbClass_Click(object sender, EventArgs e)
        {
            if (chbClass.Checked)
            {
                chkClassDel.Checked = true;
            }
            else
            {
                chkClassDel.Checked = false;
            }
        }

        private void chbItem_Click(object sender, EventArgs e)
        {
            if (chbItem.Checked)
            {
                chkItemDel.Checked = true;
            }
            else
            {
                chkItemDel.Checked = false;
            }
        }

        private void chbColorGroup_Click(object sender, EventArgs e)
        {
            if (chbColorGroup.Checked)
            {
                chkColorGroupDel.Checked = true;
            }
            else
            {
                chkColorGroupDel.Checked = false;
            }
        }

        private void chbSizeGroup_Click(object sender, EventArgs e)
        {
            if (chbSizeGroup.Checked)
            {
                chkSizeGroupDel.Checked = true;
            }
            else
            {
                chkSizeGroupDel.Checked = false;
            }
        }

        private void chbColor_Click(object sender, EventArgs e)
        {
            if (chbColor.Checked)
            {
                chkColorDel.Checked = true;
            }
            else
            {
                chkColorDel.Checked = false;
            }
        }

        private void chbSize_Click(object sender, EventArgs e)
        {
            if (chbSize.Checked)
            {
                chkSizeDel.Checked = true;
            }
            else
            {
                chkSizeDel.Checked = false;
            }
        }

        private void chbItemBarcode_Click(object sender, EventArgs e)
        {
            if (chbItemBarcode.Checked)
            {
                chkItemBarcodeDel.Checked = true;
            }
            else
            {
                chkItemBarcodeDel.Checked = false;
            }
        }

        private void chbSupcust_Click(object sender, EventArgs e)
        {
            if (chbSupcust.Checked)
            {
                chkSupcustDel.Checked = true;
            }
            else
            {
                chkSupcustDel.Checked = false;
            }
        }

        private void chbCustomer_Click(object sender, EventArgs e)
        {
            if (chbCustomer.Checked)
            {
                chkCustomerDel.Checked = true;
            }
            else
            {
                chkCustomerDel.Checked = false;
            }
        }

        private void chbVip_Click(object sender, EventArgs e)
        {
            if (chbVip.Checked)
            {
                chkVipDel.Checked = true;
            }
            else
            {
                chkVipDel.Checked = false;
            }
        }

        /// <summary>
        /// Ties chkBranchDel to chbBranch. Because ticking turns deletion on, the user must untick
        /// the delete box to keep existing branches.
        /// </summary>
        private void chbBranch_Click(object sender, EventArgs e)
        {
            if (chbBranch.Checked)
            {
                chkBranchDel.Checked = true;
            }
            else
            {
                chkBranchDel.Checked = false;
            }
        }
        #endregion

        #region 查询是否含有错误标志
        /// <summary>
        /// The label text chooses the action. Text containing 错误,请查看日志 opens the log folder in
        /// Explorer. Otherwise, text containing 导入, which every result label set by ImportData
        /// contains, opens FormEndData with the stored sheet. Nothing opens when no sheet was
        /// stored or it has only a header row.
        /// </summary>
        private void lklBrand_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lklBrand.Text.Contains("错误,请查看日志"))
            {
                try
                {
                    string strFolderPath = System.AppDomain.CurrentDomain.BaseDirectory;
                    // BaseDirectory is checked for blank text before log is appended to it. A
                    // missing log folder is skipped without a message.
                    if (!string.IsNullOrEmpty(strFolderPath) && strFolderPath.Trim() != "")
                    {
                        strFolderPath += "log";
                        if (System.IO.Directory.Exists(strFolderPath))
                        {
                            System.Diagnostics.Process.Start("explorer.exe", strFolderPath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("打开日志文件夹失败：" + ex.Message, Datafunc.AppTitle);
                }
            }
            else if (lklBrand.Text.Contains("导入"))
            {
                // brandSheet is static, so a new instance of this form still sees the sheet from
                // the last brand import in the process.
                if (brandSheet != null)
                {
                    int lastNum = brandSheet.LastRowNum;
                    // LastRowNum 0 means the sheet holds no row below the header, so there is
                    // nothing to show.
                    if (lastNum > 0)
                    {
                        // FormEndData receives the sheet and a key naming the kind. The dialog is
                        // modal, so this form waits until it closes.
                        FormEndData form = new FormEndData(brandSheet, "brand");
                        form.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Same choice as for brands, using ClassSheet and the key "Class".
        /// </summary>
        private void lklClass_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lklClass.Text.Contains("错误,请查看日志"))
            {
                try
                {
                    string strFolderPath = System.AppDomain.CurrentDomain.BaseDirectory;
                    if (!string.IsNullOrEmpty(strFolderPath) && strFolderPath.Trim() != "")
                    {
                        strFolderPath += "log";
                        if (System.IO.Directory.Exists(strFolderPath))
                        {
                            System.Diagnostics.Process.Start("explorer.exe", strFolderPath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("打开日志文件夹失败：" + ex.Message, Datafunc.AppTitle);
                }
            }
            else if (lklClass.Text.Contains("导入"))
            {
                if (ClassSheet != null)
                {
                    int lastNum = ClassSheet.LastRowNum;
                    if (lastNum > 0)
                    {
                        FormEndData form = new FormEndData(ClassSheet, "Class");
                        form.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Same choice for items; FormEndData gets ItemSheet with the key "fsitem", matching the
        /// CreateTable key.
        /// </summary>
        private void lklItem_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lklItem.Text.Contains("错误,请查看日志"))
            {
                try
                {
                    string strFolderPath = System.AppDomain.CurrentDomain.BaseDirectory;
                    if (!string.IsNullOrEmpty(strFolderPath) && strFolderPath.Trim() != "")
                    {
                        strFolderPath += "log";
                        if (System.IO.Directory.Exists(strFolderPath))
                        {
                            System.Diagnostics.Process.Start("explorer.exe", strFolderPath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("打开日志文件夹失败：" + ex.Message, Datafunc.AppTitle);
                }
            }
            else if (lklItem.Text.Contains("导入"))
            {
                if (ItemSheet != null)
                {
                    int lastNum = ItemSheet.LastRowNum;
                    if (lastNum > 0)
                    {
                        FormEndData form = new FormEndData(ItemSheet, "fsitem");
                        form.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Colour-group link: log folder or FormEndData with _colorGroupSheet and the key
        /// "colorgroup".
        /// </summary>
        private void lklColorGroup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lklColorGroup.Text.Contains("错误,请查看日志"))
            {
                try
                {
                    string strFolderPath = System.AppDomain.CurrentDomain.BaseDirectory;
                    if (!string.IsNullOrEmpty(strFolderPath) && strFolderPath.Trim() != "")
                    {
                        strFolderPath += "log";
                        if (System.IO.Directory.Exists(strFolderPath))
                        {
                            System.Diagnostics.Process.Start("explorer.exe", strFolderPath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("打开日志文件夹失败：" + ex.Message, Datafunc.AppTitle);
                }
            }
            else if (lklColorGroup.Text.Contains("导入"))
            {
                if (_colorGroupSheet != null)
                {
                    int lastNum = _colorGroupSheet.LastRowNum;
                    if (lastNum > 0)
                    {
                        FormEndData form = new FormEndData(_colorGroupSheet, "colorgroup");
                        form.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Size-group link: log folder or FormEndData with _sizeGroupSheet and the key "sizegroup".
        /// </summary>
        private void lklSizeGroup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lklSizeGroup.Text.Contains("错误,请查看日志"))
            {
                try
                {
                    string strFolderPath = System.AppDomain.CurrentDomain.BaseDirectory;
                    if (!string.IsNullOrEmpty(strFolderPath) && strFolderPath.Trim() != "")
                    {
                        strFolderPath += "log";
                        if (System.IO.Directory.Exists(strFolderPath))
                        {
                            System.Diagnostics.Process.Start("explorer.exe", strFolderPath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("打开日志文件夹失败：" + ex.Message, Datafunc.AppTitle);
                }
            }
            else if (lklSizeGroup.Text.Contains("导入"))
            {
                if (_sizeGroupSheet != null)
                {
                    int lastNum = _sizeGroupSheet.LastRowNum;
                    if (lastNum > 0)
                    {
                        FormEndData form = new FormEndData(_sizeGroupSheet, "sizegroup");
                        form.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Colour link: log folder or FormEndData with _colorSheet and the key "color".
        /// </summary>
        private void lklColor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lklColor.Text.Contains("错误,请查看日志"))
            {
                try
                {
                    string strFolderPath = System.AppDomain.CurrentDomain.BaseDirectory;
                    if (!string.IsNullOrEmpty(strFolderPath) && strFolderPath.Trim() != "")
                    {
                        strFolderPath += "log";
                        if (System.IO.Directory.Exists(strFolderPath))
                        {
                            System.Diagnostics.Process.Start("explorer.exe", strFolderPath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("打开日志文件夹失败：" + ex.Message, Datafunc.AppTitle);
                }
            }
            else if (lklColor.Text.Contains("导入"))
            {
                if (_colorSheet != null)
                {
                    int lastNum = _colorSheet.LastRowNum;
                    if (lastNum > 0)
                    {
                        FormEndData form = new FormEndData(_colorSheet, "color");
                        form.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Size link: log folder or FormEndData with _sizeSheet and the key "size".
        /// </summary>
        private void lklSize_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lklSize.Text.Contains("错误,请查看日志"))
            {
                try
                {
                    string strFolderPath = System.AppDomain.CurrentDomain.BaseDirectory;
                    if (!string.IsNullOrEmpty(strFolderPath) && strFolderPath.Trim() != "")
                    {
                        strFolderPath += "log";
                        if (System.IO.Directory.Exists(strFolderPath))
                        {
                            System.Diagnostics.Process.Start("explorer.exe", strFolderPath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("打开日志文件夹失败：" + ex.Message, Datafunc.AppTitle);
                }
            }
            else if (lklSize.Text.Contains("导入"))
            {
                if (_sizeSheet != null)
                {
                    int lastNum = _sizeSheet.LastRowNum;
                    if (lastNum > 0)
                    {
                        FormEndData form = new FormEndData(_sizeSheet, "size");
                        form.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Barcode link: log folder or FormEndData with _itemBarcodeSheet and the key
        /// "itembarcode".
        /// </summary>
        private void lklItemBarcode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lklItemBarcode.Text.Contains("错误,请查看日志"))
            {
                try
                {
                    string strFolderPath = System.AppDomain.CurrentDomain.BaseDirectory;
                    if (!string.IsNullOrEmpty(strFolderPath) && strFolderPath.Trim() != "")
                    {
                        strFolderPath += "log";
                        if (System.IO.Directory.Exists(strFolderPath))
                        {
                            System.Diagnostics.Process.Start("explorer.exe", strFolderPath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("打开日志文件夹失败：" + ex.Message, Datafunc.AppTitle);
                }
            }
            else if (lklItemBarcode.Text.Contains("导入"))
            {
                if (_itemBarcodeSheet != null)
                {
                    int lastNum = _itemBarcodeSheet.LastRowNum;
                    if (lastNum > 0)
                    {
                        FormEndData form = new FormEndData(_itemBarcodeSheet, "itembarcode");
                        form.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Supplier link: FormEndData gets the key "fssupcust", the same key passed to CreateTable.
        /// </summary>
        private void lklSupcust_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lklSupcust.Text.Contains("错误,请查看日志"))
            {
                try
                {
                    string strFolderPath = System.AppDomain.CurrentDomain.BaseDirectory;
                    if (!string.IsNullOrEmpty(strFolderPath) && strFolderPath.Trim() != "")
                    {
                        strFolderPath += "log";
                        if (System.IO.Directory.Exists(strFolderPath))
                        {
                            System.Diagnostics.Process.Start("explorer.exe", strFolderPath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("打开日志文件夹失败：" + ex.Message, Datafunc.AppTitle);
                }
            }
            else if (lklSupcust.Text.Contains("导入"))
            {
                if (SupcustSheet != null)
                {
                    int lastNum = SupcustSheet.LastRowNum;
                    if (lastNum > 0)
                    {
                        FormEndData form = new FormEndData(SupcustSheet, "fssupcust");
                        form.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Customer link: FormEndData gets CustomerSheet with the key "fscustomer".
        /// </summary>
        private void lklCustomer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lklCustomer.Text.Contains("错误,请查看日志"))
            {
                try
                {
                    string strFolderPath = System.AppDomain.CurrentDomain.BaseDirectory;
                    if (!string.IsNullOrEmpty(strFolderPath) && strFolderPath.Trim() != "")
                    {
                        strFolderPath += "log";
                        if (System.IO.Directory.Exists(strFolderPath))
                        {
                            System.Diagnostics.Process.Start("explorer.exe", strFolderPath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("打开日志文件夹失败：" + ex.Message, Datafunc.AppTitle);
                }
            }
            else if (lklCustomer.Text.Contains("导入"))
            {
                if (CustomerSheet != null)
                {
                    int lastNum = CustomerSheet.LastRowNum;
                    if (lastNum > 0)
                    {
                        FormEndData form = new FormEndData(CustomerSheet, "fscustomer");
                        form.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Member link: FormEndData gets VipSheet with the key "fsvip".
        /// </summary>
        private void lklVip_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lklVip.Text.Contains("错误,请查看日志"))
            {
                try
                {
                    string strFolderPath = System.AppDomain.CurrentDomain.BaseDirectory;
                    if (!string.IsNullOrEmpty(strFolderPath) && strFolderPath.Trim() != "")
                    {
                        strFolderPath += "log";
                        if (System.IO.Directory.Exists(strFolderPath))
                        {
                            System.Diagnostics.Process.Start("explorer.exe", strFolderPath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("打开日志文件夹失败：" + ex.Message, Datafunc.AppTitle);
                }
            }
            else if (lklVip.Text.Contains("导入"))
            {
                if (VipSheet != null)
                {
                    int lastNum = VipSheet.LastRowNum;
                    if (lastNum > 0)
                    {
                        FormEndData form = new FormEndData(VipSheet, "fsvip");
                        form.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Branch link: FormEndData gets branchSheet with the key "branch". Branches are imported
        /// last, so this sheet is assigned only if every earlier section finished without an
        /// exception.
        /// </summary>
        private void lklBranch_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lklBranch.Text.Contains("错误,请查看日志"))
            {
                try
                {
                    string strFolderPath = System.AppDomain.CurrentDomain.BaseDirectory;
                    if (!string.IsNullOrEmpty(strFolderPath) && strFolderPath.Trim() != "")
                    {
                        strFolderPath += "log";
                        if (System.IO.Directory.Exists(strFolderPath))
                        {
                            System.Diagnostics.Process.Start("explorer.exe", strFolderPath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("打开日志文件夹失败：" + ex.Message, Datafunc.AppTitle);
                }
            }
            else if (lklBranch.Text.Contains("导入"))
            {
                if (branchSheet != null)
                {
                    int lastNum = branchSheet.LastRowNum;
                    if (lastNum > 0)
                    {
                        FormEndData form = new FormEndData(branchSheet, "branch");
                        form.ShowDialog();
                    }
                }
            }
        }
        #endregion
    }
}
