namespace EVMETOR.albeLix.DataTools
{
    public partial class FrmImportData
    {
        /// <summary>
        /// 数据校验：按各档案导入时的字段要求检查所选的Excel文件
        /// </summary>
        private void ChkImportData()
        {
            try
            {
                ImportCheck.CheckCell check = CheckDataType;
                // 门店编码按导入的规则：4位或6位字母或数字
                ImportCheck.CheckCell branchCheck = (cell, col, row, type, len, must, log) =>
                {
                    int n = Datafunc.GetCellValue((NPOI.SS.UserModel.ICell)cell).Trim().Length;
                    if (col != "0" || n == 0 || n == 4 || n == 6) return check(cell, col, row, type, len, must, log);
                    EVMETOR.Common.FileOper.WriteLog("导入信息格式有误，请检查第" + (row + 1) + "行的第1列信息 门店编码须为4位或6位字母或数字", log);
                    return false;
                };
                string sup = "str:8:1|bytestr:30:1|bytestr:6:1|bytestr:18:0|bytestr:18:0|bytestr:18:0|bytestr:20:0|bytestr:10:0|bytestr:80:0|bytestr:30:0|bytestr:30:0|bytestr:30:0|dec:0:0";
                int errorNum = ImportCheck.CheckSheet(chbBranch, txtBranch, lklBranch, "门店仓库",
                    "str:6:1|bytestr:30:1|bytestr:1:1|bytestr:1:0|bytestr:16:0|bytestr:254:0|bytestr:10:0|bytestr:40:0|bytestr:50:0|bytestr:18:0", branchCheck);
                errorNum += ImportCheck.CheckSheet(chbBrand, txtBrand, lklBrand, "商品品牌", "str:6:1|bytestr:20:1", check);
                errorNum += ImportCheck.CheckSheet(chbClass, txtClass, lklClass, "商品类别", "str:12:1|bytestr:20:1", check);
                errorNum += ImportCheck.CheckSheet(chbSupcust, txtSupcust, lklSupcust, "供应商信息", sup, check);
                errorNum += ImportCheck.CheckSheet(chbItem, txtItem, lklItem, "商品档案",
                    "item:40:1|item:30:1|bytestr:60:1|str:12:1|str:8:0|str:6:0|dec:0:0|dec:0:0|dec:0:0|dec:0:0|dec:0:0|bytestr:1:0|bytestr:40:0|bytestr:4:0|dec:0:0|bytestr:18:0|bytestr:6:0|bytestr:6:0|bytestr:1:0|bytestr:1:0|bytestr:1:0|bytestr:1:0|bytestr:1:0|bytestr:1:0", check);
                errorNum += ImportCheck.CheckSheet(chbCustomer, txtCustomer, lklCustomer, "客户信息", sup, check);
                errorNum += ImportCheck.CheckSheet(chbVip, txtVip, lklVip, "会员档案",
                    "str:2:1|bytestr:20:1|bytestr:20:1|dec:0:0|dec:0:0|bytestr:8:0|bytestr:2:0|bytestr:20:0|bytestr:18:0|date:0:0|bytestr:80:0|dec:0:0|date:0:0|date:0:0|bytestr:4:0", check);
                errorNum += ImportCheck.CheckSheet(chbStored, txtStored, lklStored, "项目储值", "bytestr:20:1|bytestr:20:1|item:40:1|dec:0:1|dec:0:1", check);
                checkerrormessage = errorNum == 0 ? "" : "数据校验有" + errorNum + "行错误";
                System.Windows.Forms.MessageBox.Show(errorNum == 0 ? "数据校验通过！" : checkerrormessage + ",请查看日志！", Datafunc.AppTitle);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("数据校验出错：" + ex.Message, Datafunc.AppTitle);
                EVMETOR.Common.FileOper.WriteLog("数据校验出错：" + ex.Message);
            }
        }
    }
}
