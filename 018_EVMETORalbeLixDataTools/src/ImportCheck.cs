using System.IO;
using System.Windows.Forms;
using NPOI.SS.UserModel;

namespace EVMETOR.albeLix.DataTools
{
    /// <summary>
    /// 导入前的数据校验：按列规则逐行调用导入窗体的 CheckDataType，结果显示在该项的链接标签上，错误明细写入 log 下的日志文件
    /// </summary>
    internal static class ImportCheck
    {
        /// <summary>
        /// 导入窗体的单元格校验方法（CheckDataType）
        /// </summary>
        public delegate bool CheckCell(object cellobj, string columIndex, long rownum, string dataType, int maxLength, bool isMust, string errorFileName);

        /// <summary>
        /// 校验一项导入文件的第一个sheet
        /// </summary>
        /// <param name="chb">是否校验该项</param>
        /// <param name="txt">Excel文件路径</param>
        /// <param name="lkl">显示校验结果</param>
        /// <param name="name">档案名称，也是错误日志文件名</param>
        /// <param name="rules">每列一条规则 "类型:最大长度:是否必填(1/0)"，以 | 分隔</param>
        /// <param name="check">单元格校验方法</param>
        /// <returns>有错误的行数</returns>
        public static int CheckSheet(CheckBox chb, TextBox txt, LinkLabel lkl, string name, string rules, CheckCell check)
        {
            if (!chb.Checked || txt.Text.Trim() == "") return 0;
            ISheet sheet;
            using (FileStream file = new FileStream(txt.Text.Trim(), FileMode.Open, FileAccess.Read))
            {
                sheet = WorkbookFactory.Create(file).GetSheetAt(0);
            }
            string[] rule = rules.Split('|');
            string logName = name + "校验" + System.DateTime.Now.ToString("yyyyMMdd");
            int rowNum = 0, errorNum = 0;
            for (int rowIndex = sheet.FirstRowNum + 1; rowIndex <= sheet.LastRowNum; rowIndex++)
            {
                IRow row = sheet.GetRow(rowIndex);
                if (IsEmpty(row, rule.Length)) continue;
                rowNum++;
                bool ok = true;
                for (int i = 0; i < rule.Length; i++)
                {
                    string[] r = rule[i].Split(':');
                    ok &= check(row.GetCell(i), i.ToString(), rowIndex, r[0], int.Parse(r[1]), r[2] == "1", logName);
                }
                if (!ok) errorNum++;
            }
            lkl.Text = errorNum == 0 ? name + "校验无误,共" + rowNum + "条！"
                : name + "共" + rowNum + "条,其中" + errorNum + "条有错误,请查看日志";
            return errorNum;
        }

        private static bool IsEmpty(IRow row, int cellCount)
        {
            if (row == null) return true;
            for (int i = 0; i < cellCount; i++)
            {
                if (Datafunc.GetCellValue(row.GetCell(i)) != "") return false;
            }
            return true;
        }
    }
}
