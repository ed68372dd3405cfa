namespace EVMETOR.WebControlNew
{
    /// <summary>
    /// 单元格聚焦事件参数
    /// </summary>
    public class GridViewCellEventArgs
    {
        /// <summary>
        /// 行索引
        /// </summary>
        public int RowIndex { get; set; }

        /// <summary>
        /// 单元格列索引
        /// </summary>
        public int ColumnIndex { get; set; }

        /// <summary>
        /// 单元格列名称
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// 当前行记录
        /// </summary>
        public System.Data.DataRow CurrentRow { get; set; }

        /// <summary>
        /// 编辑时原值
        /// </summary>
        public object OldValue { get; set;}

        /// <summary>
        /// 是否取消
        /// </summary>
        public bool Cancel { get; set; }

        /// <summary>
        /// 跳过余下操作
        /// </summary>
        public bool BreakNow { get; set; }

        /// <summary>
        /// 初始C'Tor
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        /// <param name="columnName"></param>
        /// <param name="currentRow"></param>
        public GridViewCellEventArgs(int rowIndex, int columnIndex, string columnName, System.Data.DataRow currentRow)
        {
            this.RowIndex = rowIndex;
            this.ColumnName = columnName;
            this.ColumnIndex = columnIndex;
            this.CurrentRow = currentRow;

            // Both flags start false, so a handler that sets neither lets the caller continue as
            // normal.
            this.Cancel = false;
            this.BreakNow = false;
        }

        /// <summary>
        /// 初始C'Tor
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        /// <param name="columnName"></param>
        /// <param name="oldValue"></param>
        /// <param name="currentRow"></param>
        public GridViewCellEventArgs(int rowIndex, int columnIndex, string columnName, object oldValue, System.Data.DataRow currentRow)
        {
            this.RowIndex = rowIndex;
            this.ColumnName = columnName;
            this.ColumnIndex = columnIndex;
            this.CurrentRow = currentRow;
            // Only this constructor sets OldValue. The other leaves it null, so a null OldValue
            // does not mean the cell held null.
            this.OldValue = oldValue;

            this.Cancel = false;
            this.BreakNow = false;
        }
        
    }//class end
}//namespace end
