/*
 * Supplies a grid column whose data cells hold a drop-down list filled from a DataTable. The list
 * pre-selects the item matching the row's value, and the chosen value is read back out on update.
 * InitializeCell creates the list in each data cell and, when a value field and a source are set,
 * hooks OnBindingField to the list's DataBinding event. That handler stores the row's value in
 * _dataValue and points the list at the table. Once the items are bound, OnDropDownDataBound
 * selects the item whose value equals the stored one, and ExtractValuesFromCell later returns
 * SelectedValue under DataValueField.
 */
using System;
namespace EVMETOR.WebControl
{
    using System.Collections.Specialized;
    using System.Data;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// 下拉框扩展列
    /// </summary>
    public class DropDownField : DataControlField, IDataField
    {
        /// <summary>
        /// Carries the row value from OnBindingField to OnDropDownDataBound for the list currently
        /// being bound. It is one field for the whole column, so it holds the value of the last row
        /// whose binding started.
        /// </summary>
        private string _dataValue;

        #region 接口实现

        /// <summary>
        /// 获取或设置数据列名
        /// </summary>
        public virtual string DataValueField
        {
            // This name serves three purposes: it is the table column used for item values, the
            // property read from the row's data item to pick the selection, and the dictionary key
            // on extraction.
            get
            {
                object obj1 = ViewState["DataValueField"];
                if (obj1 != null)
                {
                    return (string)obj1;
                }
                return string.Empty;
            }
            set
            {
                ViewState["DataValueField"] = value;
                OnFieldChanged();
            }
        }


        /// <summary>
        /// 获取或设置数据显示列名
        /// </summary>
        public virtual string DataTextField
        {
            // Column of the DataTable whose text is shown for each item.
            get
            {
                object obj1 = ViewState["DataTextField"];
                if (obj1 != null)
                {
                    return (string)obj1;
                }
                return string.Empty;
            }
            set
            {
                ViewState["DataTextField"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// 获取或设置可读状态
        /// </summary>
        public virtual bool ReadOnly
        {
            get
            {
                object obj1 = ViewState["ReadOnly"];
                // Unset reads as false; when true, the list is still rendered but disabled.
                return ((obj1 != null) && (bool)obj1);
            }
            set
            {
                ViewState["ReadOnly"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// 获取或设置数据显示列值
        /// </summary>
        public virtual DataTable DataSource
        {
            get
            {
                // The whole DataTable is kept in ViewState, so it travels with the page state.
                // When it is null, InitializeDataCell never attaches the binding handler.
                object obj1 = ViewState["DataSource"];
                if (obj1 != null)
                {
                    return (DataTable)obj1;
                }
                return null;
            }
            set
            {
                ViewState["DataSource"] = value;
                OnFieldChanged();
            }
        }
        #endregion


        /// <summary>
        /// 创建列
        /// </summary>
        /// <returns></returns>
        protected override DataControlField CreateField()
        {
            // A clone starts as a fresh DropDownField, and CopyProperties then fills in the
            // settings.
            return new DropDownField();
        }

        /// <summary>
        /// 拆解单元格
        /// </summary>
        /// <param name="dictionary">结果参数</param>
        /// <param name="cell">单元格</param>
        /// <param name="rowState">行状态</param>
        /// <param name="includeReadOnly">行之前涉及</param>
        public override void ExtractValuesFromCell(IOrderedDictionary dictionary, DataControlFieldCell cell, DataControlRowState rowState, bool includeReadOnly)
        {
            // Stays null when the cell has no controls, so the dictionary then receives null for
            // this column.
            object text = null;
            if (cell.Controls.Count > 0)
            {
                // A first control that is not a DropDownList throws instead of yielding null.
                DropDownList drp = cell.Controls[0] as DropDownList;
                if (drp == null)
                {
                    throw new InvalidOperationException("DropDownField could not extract control.");
                }
                text = drp.SelectedValue;
            }
            // Overwrites an existing entry for the key, because Add would throw on a duplicate.
            if (dictionary.Contains(DataValueField))
            {
                dictionary[DataValueField] = text;
            }
            else
            {
                dictionary.Add(DataValueField, text);
            }
        }

        /// <summary>
        /// 赋值值属性
        /// </summary>
        /// <param name="newField">新字段</param>
        protected override void CopyProperties(DataControlField newField)
        {
            ((DropDownField)newField).DataValueField = DataValueField;
            ((DropDownField)newField).DataTextField = DataTextField;
            ((DropDownField)newField).DataSource = DataSource;
            ((DropDownField)newField).ReadOnly = ReadOnly;

            // The base copy handles the shared DataControlField settings, such as header text,
            // styles and Visible.
            base.CopyProperties(newField);
        }

        /// <summary>
        /// 匹配处理
        /// </summary>
        /// <param name="cell">单元格</param>
        /// <param name="cellType">单元格类型</param>
        /// <param name="rowState">行状态</param>
        /// <param name="rowIndex">行索引</param>
        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            // The base call fills header and footer cells; only data cells get a drop-down list.
            base.InitializeCell(cell, cellType, rowState, rowIndex);

            if (cellType == DataControlCellType.DataCell)
            {
                InitializeDataCell(cell, rowState);
            }
        }

        /// <summary>
        /// 初始化列
        /// </summary>
        /// <param name="cell">单元格对象</param>
        /// <param name="rowState">行状态</param>
        protected virtual void InitializeDataCell(DataControlFieldCell cell, DataControlRowState rowState)
        {
            Control control1 = null;
            // A cell that already holds exactly one control is left alone, and no binding handler
            // is attached to it.
            if (cell.Controls.Count != 1)
            {
                DropDownList fromDateBox1 = new DropDownList();
                fromDateBox1.ToolTip = HeaderText;
                fromDateBox1.Enabled = !ReadOnly;
                cell.Controls.Add(fromDateBox1);
                // Binding is wired only when there is a value column and a table. For example,
                // DataValueField "DeptId" with a null DataSource leaves an empty, unbound list.
                if ((DataValueField.Length != 0) && (DataSource != null))
                    control1 = fromDateBox1;
            }
            // Columns whose Visible is false never bind.
            if ((control1 != null) && Visible)
            {
                control1.DataBinding += this.OnBindingField;
            }
        }

        /// <summary>
        /// 绑定操作
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">参数</param>
        protected virtual void OnBindingField(object sender, EventArgs e)
        {
            // Runs inside the list's own data binding, before the list reads its DataSource, so
            // the settings made here are the ones that binding uses.
            Control control1 = (Control)sender;
            if (control1 is DropDownList)
            {
                // The row value is read first, through the list's naming container, and the
                // DataBound subscription ensures that the selection is applied only after the
                // items exist.
                DropDownList drp = (DropDownList)control1;

                //记录绑定值
                _dataValue = LookupValueForEdit(control1);

                //绑定数据
                drp.DataBound += new EventHandler(OnDropDownDataBound);
                // Text, value and source are assigned after the DataBound subscription, so the
                // list binds with them in the same pass.
                drp.DataTextField = DataTextField;
                drp.DataValueField = DataValueField;
                drp.DataSource = DataSource;
            }
        }

        /// <summary>
        /// 数据绑定操作
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="e">参数</param>
        private void OnDropDownDataBound(object sender, EventArgs e)
        {
            DropDownList drpDown = (DropDownList)sender;

            //设置选定值
            foreach (ListItem li in drpDown.Items)
            {
                // Trimmed strings are compared, so a row value of "01 " selects the item with
                // value "01". The first match wins. Because items are marked directly, a value
                // absent from the list just leaves no item marked.
                if (li.Value.Trim() == this._dataValue.Trim())
                {
                    li.Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// 获取下拉框选项
        /// </summary>
        /// <param name="target">目标对象</param>
        /// <returns></returns>
        protected virtual string LookupValueForEdit(Control target)
        {
            // The naming container is the row whose data item is the current record.
            // Convert.ToString turns null or DBNull into an empty string, so _dataValue gets a
            // string.
            Object dataItem = DataBinder.GetDataItem(target.NamingContainer);
            return Convert.ToString(DataBinder.GetPropertyValue(dataItem, DataValueField));
        }


        #region 接口实现

        /// <summary>
        /// 获取或设置数据列名
        /// </summary>
        public string ColName
        {
            get
            {
                // Same ViewState-backed pattern as the other settings; an unset key reads as an
                // empty string.
                object obj2 = ViewState["ColName"];
                if (obj2 != null)
                    return (string)obj2;
                return string.Empty;
            }
            set
            {
                ViewState["ColName"] = value;
                OnFieldChanged();
            }
        }


        /// <summary>
        /// 获取或设置数据列统计标记
        /// </summary>
        public bool IsSum
        {
            get
            {
                object obj2 = ViewState["IsSum"];
                // Unset reads as false.
                return ((obj2 != null) && (bool)obj2);
            }
            set
            {
                ViewState["IsSum"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// 获取或设置数据列统计结果
        /// </summary>
        public decimal? SumDec
        {
            get
            {
                object obj2 = ViewState["SumDec"];
                if (obj2 != null)
                    return (decimal?)obj2;
                return null;
            }
            set
            {
                ViewState["SumDec"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// 获取或设置显示列可见 模块使用
        /// </summary>
        public bool ColVisible
        {
            get
            {
                object obj2 = ViewState["ColVisible"];
                // Unset reads as true, so the column counts as visible until false is stored.
                return ((obj2 == null) || (bool)obj2);
            }
            set
            {
                ViewState["ColVisible"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// 获取或设置打印列可见 打印模板模块统一使用
        /// </summary>
        public bool PrtVisible
        {
            get
            {
                object obj2 = ViewState["PrtVisible"];
                // Printing also defaults to visible.
                return ((obj2 == null) || (bool)obj2);
            }
            set
            {
                ViewState["PrtVisible"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// 获取或设置列显示标记
        /// </summary>
        public int ColFlag
        {
            get
            {
                object obj2 = ViewState["ColFlag"];
                if (obj2 != null)
                    return (int)obj2;
                return 0;
            }
            set
            {
                ViewState["ColFlag"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// 获取或设置格式样式
        /// </summary>
        public GlobalFormatType GlobalFormat
        {
            get
            {
                object obj2 = ViewState["GlobalFormat"];
                // Defaults to GlobalFormatType.Text when nothing is stored.
                if (obj2 != null)
                    return (GlobalFormatType)obj2;
                return GlobalFormatType.Text;
            }
            set
            {
                ViewState["GlobalFormat"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// 获取或设置格式样式字符
        /// </summary>
        public string GlobalFormatString
        {
            get
            {
                object obj2 = ViewState["GlobalFormatString"];
                if (obj2 != null)
                    return (string)obj2;
                return string.Empty;
            }
            set
            {
                ViewState["GlobalFormatString"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// 获取或设置权限管理价格样式
        /// </summary>
        public PriceGrantType PriceGrant
        {
            get
            {
                object obj2 = ViewState["PriceGrant"];
                // Defaults to PriceGrantType.None.
                if (obj2 != null)
                    return (PriceGrantType)obj2;
                return PriceGrantType.None;
            }
            set
            {
                ViewState["PriceGrant"] = value;
                OnFieldChanged();
            }
        }
        #endregion
    }
}
