namespace EVMETOR.albeLix.DataTools
{
    public partial class FrmFSImportData
    {
        /// <summary>
        /// 数据校验：按各档案导入时的字段要求检查所选的Excel文件
        /// </summary>
        private void ChkImportData()
        {
            try
            {
                ImportCheck.CheckCell check = CheckDataType;
                string sup = "str:8:1|bytestr:60:1|bytestr:8:0|bytestr:18:0|bytestr:18:0|bytestr:18:0|bytestr:20:0|bytestr:10:0|bytestr:80:0|bytestr:30:0|bytestr:30:0|bytestr:30:0|bytestr:30:0";
                int errorNum = ImportCheck.CheckSheet(chbBrand, txtBrand, lklBrand, "商品品牌", "str:6:1|bytestr:20:1", check);
                errorNum += ImportCheck.CheckSheet(chbClass, txtClass, lklClass, "商品类别", "str:12:1|bytestr:20:1", check);
                errorNum += ImportCheck.CheckSheet(chbItem, txtItem, lklItem, "商品档案", "item:30:1|item:15:1|bytestr:40:1|str:12:1|str:8:0|str:6:0", check);
                errorNum += ImportCheck.CheckSheet(chbColorGroup, txtColorGroup, lklColorGroup, "花色组", "str:2:1|bytestr:50:1", check);
                errorNum += ImportCheck.CheckSheet(chbSizeGroup, txtSizeGroup, lklSizeGroup, "尺码组", "str:8:1|bytestr:50:1", check);
                errorNum += ImportCheck.CheckSheet(chbColor, txtColor, lklColor, "花色", "str:8:1|bytestr:50:1", check);
                errorNum += ImportCheck.CheckSheet(chbSize, txtSize, lklSize, "尺码", "str:8:1|bytestr:50:1|bytestr:4:1", check);
                errorNum += ImportCheck.CheckSheet(chbItemBarcode, txtItemBarcode, lklItemBarcode, "商品子码", "item:30:1|bytestr:8:1|bytestr:8:1|bytestr:38:1", check);
                errorNum += ImportCheck.CheckSheet(chbSupcust, txtSupcust, lklSupcust, "供应商信息", sup, check);
                errorNum += ImportCheck.CheckSheet(chbCustomer, txtCustomer, lklCustomer, "客户信息", sup, check);
                errorNum += ImportCheck.CheckSheet(chbVip, txtVip, lklVip, "会员档案", "str:2:1|bytestr:20:1|bytestr:20:1", check);
                errorNum += ImportCheck.CheckSheet(chbBranch, txtBranch, lklBranch, "分店仓库", "str:6:1|bytestr:30:1", check);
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
