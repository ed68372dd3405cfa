/*
 * Carries a grid cell's row index, column index, column name and data row to event handlers, along
 * with an optional previous value and two settable flags, Cancel and BreakNow.
 */
using System.Data;

namespace EVMETOR.WebControl
{
    public class GridViewCellEventArgs
    {
        /// <summary>
        /// 有效行号.
        /// </summary>
        public int RowIndex { get; set; }

        /// <summary>
        /// 有效列号.
        /// </summary>
        public int ColumnIndex { get; set; }

        /// <summary>
        /// 有效列的名称.
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// 当前行的数据集合.
        /// </summary>
        public DataRow CurrentRow { get; set; }

        /// <summary>
        /// 单元格的旧值
        /// </summary>
        public object OldValue { get; set; }

        /// <summary>
        /// 取消后续事件的执行。
        /// </summary>
        public bool Cancel { get; set; }

        /// <summary>
        /// 取消后续事件的执行。
        /// </summary>
        public bool BreakNow { get; set; }

        /// <summary>
        /// Leaves OldValue null; both flags start false.
        /// </summary>
        public GridViewCellEventArgs(int rowIndex, int columnIndex, string columnName, DataRow currentRow)
        {
            RowIndex = rowIndex;
            ColumnName = columnName;
            ColumnIndex = columnIndex;
            CurrentRow = currentRow;
            Cancel = false;
            BreakNow = false;
        }

        /// <summary>
        /// Same as the other constructor, but also records the cell's previous value.
        /// </summary>
        public GridViewCellEventArgs(int rowIndex, int columnIndex, string columnName, object oldValue, DataRow currentRow)
        {
            RowIndex = rowIndex;
            ColumnName = columnName;
            ColumnIndex = columnIndex;
            CurrentRow = currentRow;
            OldValue = oldValue;
            Cancel = false;
            BreakNow = false;
        }
    }
}
