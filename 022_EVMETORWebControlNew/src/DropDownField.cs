/*
 * Provides a grid column that shows each data row's value as a drop-down list filled from a
 * DataTable. InitializeCell adds a DropDownList to data cells and, when a value field and a source
 * are set, hooks OnBindingField to its DataBinding event. That handler reads the row's current
 * value into _dataValue and points the list at DataSource. Once the list has bound its items,
 * OnDropDownDataBound selects the item whose value matches. On update, ExtractValuesFromCell
 * writes the selected value into the grid's value dictionary under the DataValueField name, and
 * the column's settings, including the whole DataSource table, are kept in ViewState.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using EVMETOR.WebControl;

namespace EVMETOR.WebControlNew
{
    /// <summary>
    /// 下拉列表列
    /// </summary>
    public class DropDownField : DataControlField, IDataField
    {

        #region IDataField 成员
        /// <summary>
        /// 表格列绑定对应列名
        /// </summary>
        public string ColName
        {
            get
            {
                object objValue = ViewState["ColName"] == null ? null : ViewState["ColName"];
                if (objValue != null)
                    return (string)objValue;
                else
                    return string.Empty;
            }
            set
            {
                ViewState["ColName"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 定义该列参与求和统计
        /// </summary>
        public bool IsSum
        {
            get
            {
                object objValue = ViewState["IsSum"] == null ? null : ViewState["IsSum"];
                if (objValue != null)
                    return (bool)objValue;
                else
                    return false;
            }
            set
            {
                ViewState["IsSum"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 定义该列参与求和统计的小数位数(默认小数点保留两位)
        /// </summary>
        public decimal? SumDec
        {
            get
            {
                object objValue = ViewState["SumDec"] == null ? null : ViewState["SumDec"];
                if (objValue != null)
                    return (decimal?)objValue;
                else
                    return null;
            }
            set
            {
                ViewState["SumDec"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 是否平铺界面显示列属性
        /// </summary>
        public bool ColVisible
        {
            get
            {
                object objValue = ViewState["ColVisible"] == null ? null : ViewState["ColVisible"];
                if (objValue != null)
                    return (bool)objValue;
                else
                    return true;
            }
            set
            {
                ViewState["ColVisible"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 是否平铺打印显示列属性
        /// </summary>
        public bool PrtVisible
        {
            get
            {
                object objValue = ViewState["PrtVisible"] == null ? null : ViewState["PrtVisible"];
                if (objValue != null)
                    return (bool)objValue;
                else
                    return true;
            }
            set
            {
                ViewState["PrtVisible"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 表格列数据类型相关联的样式标记 0没有（默认值） 1 Costprice成本价相关 2 Price价钱相关 3 Unit单位 4 Tax税相关 5 Weight重量相关 6 Txttaxcode税代码
        /// </summary>
        public int ColFlag
        {
            get
            {
                object objValue = ViewState["ColFlag"] == null ? null : ViewState["ColFlag"];
                if (objValue != null)
                    return (int)objValue;
                else
                    return 0;
            }
            set
            {
                ViewState["ColFlag"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 字段数据格式转换标志 
        /// </summary>
        public GlobalFormatType GlobalFormat
        {
            get
            {
                object objValue = ViewState["GlobalFormat"] == null ? null : ViewState["GlobalFormat"];
                if (objValue != null)
                    return (GlobalFormatType)objValue;
                else
                    return GlobalFormatType.Text;
            }
            set
            {
                ViewState["GlobalFormat"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// 字段数据格式转换字符格式串 
        /// </summary>
        public string GlobalFormatString
        {
            get
            {
                object objValue = ViewState["GlobalFormatString"] == null ? null : ViewState["GlobalFormatString"];
                if (objValue != null)
                    return (string)objValue;
                else
                    return string.Empty;
            }
            set
            {
                ViewState["GlobalFormatString"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// 访问权限 
        /// </summary>
        public PriceGrantType PriceGrant
        {
            get
            {
                object objValue = ViewState["PriceGrant"] == null ? null : ViewState["PriceGrant"];
                if (objValue != null)
                    return (PriceGrantType)objValue;
                else
                    return PriceGrantType.None;
            }
            set
            {
                ViewState["PriceGrant"] = value;
                OnFieldChanged();
            }
        }
        #endregion

        /// <summary>
        /// Holds the value of the row currently being bound. OnBindingField writes it and
        /// OnDropDownDataBound reads it, so the two must run in that order for the same list before
        /// the next row is bound.
        /// </summary>
        string _dataValue;

        /// <summary>
        /// 关联Value绑定属性
        /// </summary>
        public virtual string DataValueField
        {
            get
            {
                // DataValueField names three things: the list's value column in DataSource, the
                // property read from each grid row, and the key used in ExtractValuesFromCell.
                object obj = ViewState["DataValueField"];
                if (obj != null)
                    return (string)obj;
                else
                    return string.Empty;
            }
            set
            {
                ViewState["DataValueField"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 关联Text绑定属性
        /// </summary>
        public virtual string DataTextField
        {
            get
            {
                // Names the DataSource column used for the text shown for each list item.
                object obj = ViewState["DataTextField"];
                if (obj != null)
                    return (string)obj;
                else
                    return string.Empty;
            }
            set
            {
                ViewState["DataTextField"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 只读属性
        /// </summary>
        public virtual bool ReadOnly
        {
            get
            {
                // ReadOnly only disables the list when it is created; it does not stop
                // ExtractValuesFromCell from reading the selection.
                object obj2 = ViewState["ReadOnly"];
                if (obj2 != null)
                    return (bool)obj2;
                else
                    return false;
            }
            set
            {
                ViewState["ReadOnly"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// 数据源
        /// </summary>
        public virtual DataTable DataSource
        {
            get
            {
                // The table is kept in ViewState, so it is serialized into page state along with
                // the other settings. It is null when no table was set, and in that case cells get
                // an empty, unbound list.
                object obj2 = ViewState["DataSource"];
                if (obj2 != null)
                    return (DataTable)obj2;
                else
                    return null;
            }
            set
            {
                ViewState["DataSource"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// 创建列实例
        /// </summary>
        /// <returns></returns>
        protected override DataControlField CreateField()
        {
            // Called by the base class when the field is cloned; CopyProperties then fills in the
            // new instance.
            return new DropDownField();
        }

        /// <summary>
        /// 抽取指令参数
        /// </summary>
        /// <param name="dictionary"></param>
        /// <param name="cell"></param>
        /// <param name="rowState"></param>
        /// <param name="includeReadOnly"></param>
        public override void ExtractValuesFromCell(IOrderedDictionary dictionary, DataControlFieldCell cell, DataControlRowState rowState, bool includeReadOnly)
        {
            object objValue = null;
            // With no child control the value stays null, and null is still written under
            // DataValueField.
            if (cell.Controls.Count > 0)
            {
                DropDownList dropDownList = cell.Controls[0] as DropDownList;
                if (dropDownList == null)
                {
                    // Any other control in the first slot is treated as a broken cell layout
                    // rather than skipped.
                    throw new InvalidOperationException("DropDownField could not extract control.");
                }
                objValue = dropDownList.SelectedValue;
            }
            // Writing by index when the key exists keeps one entry per field name, so a value
            // already placed in the dictionary under the same name is overwritten.
            if (dictionary.Contains(this.DataValueField))   //如果已经存在此参数，替换为目前的
                dictionary[this.DataValueField] = objValue;
            else
                dictionary.Add(DataValueField, objValue);   //不存在则添加
        }

        /// <summary>
        /// Copies the four list-specific settings onto the clone made by CreateField, then lets the
        /// base class copy the common settings.
        /// </summary>
        protected override void CopyProperties(DataControlField newField)
        {
            ((DropDownField)newField).DataValueField = DataValueField;
            ((DropDownField)newField).DataTextField = DataTextField;
            ((DropDownField)newField).DataSource = DataSource;
            ((DropDownField)newField).ReadOnly = ReadOnly;
            base.CopyProperties(newField);
        }

        /// <summary>
        /// 初始化单元格
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="cellType"></param>
        /// <param name="rowState"></param>
        /// <param name="rowIndex"></param>
        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            // The base call fills header and footer cells; only data cells get the drop-down.
            base.InitializeCell(cell, cellType, rowState, rowIndex);
            if (cellType == DataControlCellType.DataCell)
                InitializeDataCell(cell, rowState);

        }
        /// <summary>
        /// 单元格数据初始化
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="rowState"></param>
        protected virtual void InitializeDataCell(DataControlFieldCell cell, DataControlRowState rowState)
        {
            // Stays null unless the new list can actually be bound, and that decides whether the
            // binding handler is attached.
            Control control = null;

            // A cell that already holds exactly one control is left alone, so the list is not
            // added twice when the cell is initialized again.
            if (cell.Controls.Count != 1)
            {

                // The header text doubles as the tooltip, and a read-only column gets a disabled
                // list.
                DropDownList dropDownList = new DropDownList
                {
                    ToolTip = this.HeaderText,
                    Enabled = !this.ReadOnly,
                };
                cell.Controls.Add(dropDownList);

                // Without a value field or a table there is nothing to select or fill, so the list
                // is added but never bound and stays empty.
                if (DataValueField.Length != 0 && DataSource != null)
                    control = dropDownList;
            }
            // Hidden columns skip binding; otherwise the handler fires when the grid data-binds
            // the row.
            if (control != null && Visible)
            {
                control.DataBinding += new EventHandler(OnBindingField);
            }
        }

        /// <summary>
        /// 绑定数据时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OnBindingField(object sender, EventArgs e)
        {
            // The cast assumes a control sender; the DropDownList check keeps any other sender
            // from being touched.
            Control control = (Control)sender;

            if (control is DropDownList)
            {
                DropDownList dropDownList = (DropDownList)control;
                // Must be read before the list binds its items, because OnDropDownDataBound
                // compares against it.
                _dataValue = LookupValueForEdit(control);   //在前台代码中Eval进行DataValueField赋值
                // The text field, value field and DataSource are assigned here, inside the list's
                // own DataBinding. That lets the list fill its items from the table in the same
                // binding pass, and DataBound fires after that.
                dropDownList.DataBound += new EventHandler(OnDropDownDataBound);
                dropDownList.DataTextField = DataTextField;
                dropDownList.DataValueField = DataValueField;
                dropDownList.DataSource = DataSource;
            }
        }

        private void OnDropDownDataBound(object sender, EventArgs e)
        {
            DropDownList dropDownList = (DropDownList)sender;
            // Walks the items in list order and selects the first one whose trimmed value equals
            // the trimmed row value. For example, a row value of ' 07' selects an item valued '07
            // '. With no match, this handler selects nothing.
            foreach (ListItem item in dropDownList.Items)
            {
                if (item.Value.Trim() == _dataValue.Trim())
                {
                    item.Selected = true;
                    // Stopping at the first match keeps at most one item selected by this handler.
                    break;
                }
            }
        }
        /// <summary>
        /// 获得前台初始编辑值方法
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        protected virtual string LookupValueForEdit(Control target)
        {
            // The row object comes from the control's naming container, which is the grid row
            // being bound.
            object obj = DataBinder.GetDataItem(target.NamingContainer);  //每行的数据对象
            // A row with a null value for DataValueField yields an empty string, so no item
            // matches unless the list holds an empty value.
            return Convert.ToString(DataBinder.GetPropertyValue(obj, DataValueField));  //每行的对象根据属性名获得对应的值
        }

    }
}
