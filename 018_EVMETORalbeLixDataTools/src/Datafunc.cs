/*
 * Holds process-wide static settings that any caller can change, and turns an NPOI spreadsheet
 * cell into trimmed text by switching on the cell's type.
 */
using System;
using NPOI.SS.UserModel;
namespace EVMETOR.albeLix.DataTools
{
    public class Datafunc
    {
        private static string _AppTitle = "烘焙e家系统监控中心";//应用程序标题
        public static string AppTitle { get { return _AppTitle; } set { _AppTitle = value; } }

        private static int _InsertRow = 1000;
        public static int InsertRow { get { return _InsertRow; } set { _InsertRow = value; } }

        public static string GetCellValue(ICell cell)
        {
            // A missing cell gives an empty string, the same result as a blank cell, so callers
            // cannot tell the two apart.
            if (cell == null) return string.Empty;
            string str;
            switch (cell.CellType)
            {
                // Every branch trims its text, so a string cell holding "  A1 " gives "A1".
                case CellType.Unknown: str = cell.ToString().Trim(); break;
                case CellType.Numeric: str = cell.ToString().Trim(); break;
                case CellType.String: str = cell.StringCellValue.Trim(); break;
                case CellType.Formula:
                    try
                    {
                        IFormulaEvaluator e = cell.Sheet.Workbook.GetCreationHelper().CreateFormulaEvaluator();
                        // EvaluateInCell writes the computed result into the cell in place of its
                        // formula, so the workbook itself is changed and later reads see the
                        // value, not the formula.
                        e.EvaluateInCell(cell);
                        str = cell.ToString().Trim();
                    }
                    catch
                    {
                        // If evaluation throws, this falls back to the cell's numeric result.
                        str = cell.NumericCellValue.ToString().Trim();
                    }
                    break;
                case CellType.Blank: str = string.Empty; break;
                case CellType.Boolean: str = cell.BooleanCellValue.ToString().Trim(); break;
                case CellType.Error: str = cell.ErrorCellValue.ToString().Trim(); break;
                default: str = cell.ToString().Trim(); break;
            }
            return str;
        }


    }
}
