/*
 * Provides a grid column whose data cells hold a TextBox for editing the row's value in place.
 * InitializeCell builds the box once per cell and wires browser-side handlers. It copies the
 * column's name, format and sum flag onto the box and onto header, data and footer cells as HTML
 * attributes, then attaches OnBindingField to the box's DataBinding event. When the row binds,
 * OnBindingField reads the row value through LookupValueForEdit or LookupValueForView and
 * reformats it by GlobalFormat and GlobalFormatString before showing it. ExtractValuesFromCell
 * returns the box's text under the DataField name, and CopyProperties carries every ViewState-held
 * setting onto clones.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing;
using EVMETOR.WebControl;

namespace EVMETOR.WebControlNew
{
    /// <summary>
    /// 编辑列(一般用于表格中修改内容作用使用)
    /// </summary>
    public class EditCellField : DataControlField, IDataField
    {

        #region IDataField 成员
        /// <summary>
        /// 表格列绑定对应列名
        /// </summary>
        public string ColName
        {
            get
            {
                // Unset reads as the empty string. The value is lower-cased wherever it is written
                // out as a colName attribute, so those attributes always carry the lower-case
                // form.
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
                // Its text form, 'True' or 'False', is written to the isSum attribute on both the
                // text box and the data cell.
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
                // Unset reads as null; within this class SumDec is only copied to clones.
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
                // Defaults to true; within this class it is only copied to clones.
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
                // Unset reads as 0; like ColVisible and PrtVisible, it is only copied to clones
                // within this class.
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
                // Drives both the reformatting switch in OnBindingField and the format name passed
                // in the onchange CheckTextEdit call. Text, the default, leaves values as they are
                // except for the N2 case.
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
                // Used as the .NET format string for the Date, Quantity, Price, Money and Rate
                // cases; an empty string falls back to the type's default formatting.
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
                // Reads as PriceGrantType.None when unset; this class only stores and copies it.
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
        /// DataField关联属性
        /// </summary>
        public virtual string DataField
        {
            get
            {
                // Names the property read from each row and the dictionary key in
                // ExtractValuesFromCell, and it also forms part of each text box ID.
                object obj = ViewState["DataField"];
                if (obj != null)
                    return (string)obj;
                else
                    return string.Empty;
            }
            set
            {
                ViewState["DataField"] = value;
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
                // Sets the box's ReadOnly flag and a transparent background; the box still takes
                // part in ExtractValuesFromCell.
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
        /// 自动回发相应属性
        /// </summary>
        public virtual bool AutoPostBack
        {
            get
            {
                // When true, the box posts the page back once its text has changed and focus
                // leaves it.
                object obj = ViewState["AutoPostBack"];
                if (obj != null)
                    return (bool)obj;
                else
                    return false;
            }
            set
            {
                ViewState["AutoPostBack"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 表达值格式属性
        /// </summary>
        public virtual string DataFormatString
        {
            get
            {
                // Only the exact string '{0:N2}' has an effect. It rounds the edit value to two
                // decimals, and under the Text format it also adds group separators.
                object obj = ViewState["DataFormatString"];
                if (obj != null)
                    return (string)obj;
                else
                    return string.Empty;
            }
            set
            {
                ViewState["DataFormatString"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 字体前台样式
        /// </summary>
        public virtual string TextCSS
        {
            get
            {
                object obj2 = ViewState["TextCSS"];
                if (obj2 != null)
                    return (string)obj2;
                else
                    return string.Empty;
            }
            set
            {
                ViewState["TextCSS"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// 允许最大输入字符数
        /// </summary>
        public virtual int ByteCount
        {
            get
            {
                // The maximum input length passed to the page script on each key press; unset
                // reads as 2000.
                object obj2 = ViewState["ByteCount"];
                if (obj2 != null)
                    return (int)obj2;
                else
                    return 2000;
            }
            set
            {
                ViewState["ByteCount"] = value;
                OnFieldChanged();
            }
        }


        /// <summary>
        /// When true, the onchange call passes 'NegativeNum' as a third argument to CheckTextEdit;
        /// otherwise only two arguments are passed.
        /// </summary>
        public virtual bool NegativeNum
        {
            get
            {
                object obj2 = ViewState["NegativeNum"];
                if (obj2 != null)
                    return (bool)obj2;
                else
                    return false;
            }
            set
            {
                ViewState["NegativeNum"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// 创建EditCellField列实例
        /// </summary>
        /// <returns>EditCellField</returns>
        protected override DataControlField CreateField()
        {
            // Called by the base class when the field is cloned; CopyProperties then fills in the
            // clone.
            return new EditCellField();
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
            object objValue = null;  //临时保存参数对象
            // Only a cell with exactly one control is read. Any other count leaves the value null,
            // and null is still stored under DataField.
            if (cell.Controls.Count == 1)
            {
                TextBox txtboxEdit = cell.Controls[0] as TextBox;

                if (txtboxEdit == null)
                {
                    // A single control that is not a TextBox is treated as a broken cell.
                    throw new InvalidOperationException("本模块必须存在控件对象!");
                }

                objValue = txtboxEdit.Text;
            }
            // Writing by index when the key exists keeps one entry per DataField, replacing any
            // value added earlier under the same name.
            if (dictionary.Contains(this.DataField))   //如果已经存在此参数，替换为目前的
                dictionary[this.DataField] = objValue;
            else
                dictionary.Add(DataField, objValue);   //不存在则添加

        }

        /// <summary>
        /// 初始化属性(这里作列的复制初始化工作)
        /// </summary>
        /// <param name="newField"></param>
        protected override void CopyProperties(DataControlField newField)
        {
            ((EditCellField)newField).DataField = DataField;
            ((EditCellField)newField).DataFormatString = DataFormatString;
            ((EditCellField)newField).ReadOnly = ReadOnly;
            ((EditCellField)newField).TextCSS = TextCSS;
            ((EditCellField)newField).ByteCount = ByteCount;
            ((EditCellField)newField).NegativeNum = NegativeNum;
            ((EditCellField)newField).AutoPostBack = AutoPostBack;
            ((EditCellField)newField).GlobalFormat = GlobalFormat;
            ((EditCellField)newField).GlobalFormatString = GlobalFormatString;
            ((EditCellField)newField).PriceGrant = PriceGrant;
            ((EditCellField)newField).ColName = ColName;
            ((EditCellField)newField).IsSum = IsSum;
            ((EditCellField)newField).SumDec = SumDec;
            ((EditCellField)newField).ColVisible = ColVisible;
            ((EditCellField)newField).PrtVisible = PrtVisible;
            ((EditCellField)newField).ColFlag = ColFlag;
            // The base call copies the common field settings, such as header text and styles,
            // after the column-specific ones above.
            base.CopyProperties(newField);

        }

        /// <summary>
        /// 初始化单元格
        /// </summary>
        /// <param name="cell"></param>
        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            // The base call handles header and footer text before this column adds its own
            // controls and attributes.
            base.InitializeCell(cell, cellType, rowState, rowIndex);
            if (cellType == DataControlCellType.DataCell)
            {
                // A cell already holding one control keeps it, so a re-initialized cell is not
                // given a second text box; otherwise any stray controls are cleared first.
                if (cell.Controls.Count != 1)
                {
                    cell.Controls.Clear();
                    TextBox textBox = new TextBox();
                    // For example, DataField 'Qty' in row 3 gives the ID 'txtQty3'.
                    textBox.ID = "txt" + this.DataField + rowIndex;
                    textBox.AutoPostBack = AutoPostBack;
                    // On focus the text is selected so that typing replaces it. An empty box is
                    // first given a single space so there is something to select. The box's ID is
                    // recorded in document.lastFocusElementId.
                    textBox.Attributes.Add("onfocus", "if(this.value && this.value != ''){this.select();}else{this.value=' ';this.select();}document.lastFocusElementId = this.id;");
                    // ByteCount is inserted as a literal into the script, for example
                    // SetByteMaxLen(this.id,2000) with the default.
                    textBox.Attributes.Add("onkeyup", "SetByteMaxLen(this.id," + ByteCount.ToString() + ")");
                    if (this.NegativeNum)
                    {
                        // The format name is lower-cased, so GlobalFormat.Money is passed as
                        // 'money'. onCellEdit is called only when the page defines it as a
                        // function.
                        textBox.Attributes.Add("onchange", "CheckTextEdit(this.id,'" + GlobalFormat.ToString().ToLower() + "','NegativeNum');if(typeof(onCellEdit)==='function') onCellEdit(this);");
                    }
                    else
                    {
                        textBox.Attributes.Add("onchange", "CheckTextEdit(this.id,'" + GlobalFormat.ToString().ToLower() + "');if(typeof(onCellEdit)==='function') onCellEdit(this);");
                    }

                    textBox.ReadOnly = ReadOnly;
                    if (ReadOnly)
                    {
                        // A transparent background makes a read-only box blend into the cell.
                        textBox.BackColor = Color.Transparent;
                    }
                    // Mirrors a right-aligned item style inside the box itself.
                    if (this.ItemStyle.HorizontalAlign == HorizontalAlign.Right)
                        textBox.Style.Add("text-align", "right");
                    textBox.Width = Unit.Percentage(98);
                    textBox.CssClass = TextCSS;//通过css样式表规定移除padding属性,以实现文本框的紧凑
                    // The same lower-cased colName and isSum values go on the box and, below, on
                    // its cell. The header repeats colName, and the footer carries it as
                    // footColName.
                    textBox.Attributes.Add("colName", this.ColName.ToLower());
                    // Unlike the onchange argument, this attribute keeps the enum name's original
                    // casing, for example 'Money'.
                    textBox.Attributes.Add("globalFormat", this.GlobalFormat.ToString());
                    textBox.Attributes.Add("isSum", this.IsSum.ToString());
                    cell.Controls.Add(textBox); //把控件加入列
                }
                //把属性加入单元格
                cell.Attributes.Add("colName", this.ColName.ToLower());
                // These cell attributes are added on every initialization, including when the
                // existing box is kept.
                cell.Attributes.Add("isSum", this.IsSum.ToString());

                ((TextBox)cell.Controls[0]).BorderWidth = 0;

                // Binding is hooked only when a DataField is named and the column is visible;
                // otherwise the box keeps whatever text it has.
                if (DataField.Length != 0 && Visible)
                {
                    TextBox txtBox = cell.Controls[0] as TextBox;//初始化的时候都移除事件
                    // Removing before adding keeps exactly one OnBindingField handler on the box,
                    // even when the same cell is initialized more than once.
                    txtBox.DataBinding -= new EventHandler(OnBindingField);
                    txtBox.DataBinding += new EventHandler(OnBindingField);
                }
            }
            else if (cellType == DataControlCellType.Header)
            {
                cell.Attributes.Add("colName", this.ColName.ToLower());
            }
            else if (cellType == DataControlCellType.Footer)
            {
                cell.Attributes.Add("footColName", this.ColName.ToLower());
                // The footer carries its row index and the format name alongside the column name.
                cell.Attributes.Add("rowIndex", rowIndex.ToString());
                cell.Attributes.Add("globalFormat", this.GlobalFormat.ToString());
            }

        }
        /// <summary>
        /// 单元格绑定方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OnBindingField(object sender, EventArgs e)
        {
            // The sender is the control the handler was attached to; InitializeCell attaches it
            // only to text boxes.
            Control control = (Control)sender;
            //因为表格在编辑状况下布局下，单元格内是文本框，否则为表格单元TableCell

            if (control is TableCell)
            {
                ((TableCell)control).Text = LookupValueForView(control.NamingContainer);
            }
            else if (control is TextBox)
            {
                TextBox txtBox = (TextBox)control;
                string editValue = string.Empty;
                // In the designer the view lookup is used, which returns placeholder text.
                if (this.DesignMode)  //设计器模式下
                    editValue = LookupValueForView(control.NamingContainer);
                else
                    editValue = LookupValueForEdit(control.NamingContainer);

                // With '{0:N2}' the value is first rounded to two decimals; for example,
                // '1234.567' becomes '1234.57' in a culture using '.'. A value that is not numeric
                // makes Convert.ToDecimal throw.
                if (this.DataFormatString.Equals("{0:N2}") && !DesignMode)
                {
                    if (!string.IsNullOrEmpty(editValue))
                    {
                        editValue = Convert.ToDecimal(editValue).ToString("0.00");
                    }

                }
                if (editValue == null)
                    editValue = string.Empty;
                // Blank, whitespace-only or "&nbsp;" values leave the box unchanged.
                if (!string.IsNullOrEmpty(editValue) && !string.IsNullOrEmpty(editValue.Trim()) && !editValue.Trim().Equals("&nbsp;"))
                {
                    // Each numeric case parses the trimmed value and reformats it with
                    // GlobalFormatString; for example, '12.5' with '0.000' shows '12.500'. Text
                    // that does not parse throws a FormatException. A GlobalFormat with no case
                    // here leaves the box unchanged.
                    switch (this.GlobalFormat)
                    {
                        case GlobalFormatType.Date:
                            // The date is parsed with the current culture's rules before being
                            // reformatted, so the stored text must be readable in that culture.
                            txtBox.Text = DateTime.Parse(editValue.Trim()).ToString(this.GlobalFormatString);
                            break;
                        case GlobalFormatType.Quantity:
                            txtBox.Text = decimal.Parse(editValue.Trim()).ToString(this.GlobalFormatString);
                            break;
                        case GlobalFormatType.Price:
                            txtBox.Text = decimal.Parse(editValue.Trim()).ToString(this.GlobalFormatString);
                            break;
                        case GlobalFormatType.Money:
                            txtBox.Text = decimal.Parse(editValue.Trim()).ToString(this.GlobalFormatString);
                            break;
                        case GlobalFormatType.Rate:
                            txtBox.Text = decimal.Parse(editValue.Trim()).ToString(this.GlobalFormatString);
                            break;
                        case GlobalFormatType.Text:
                            // Under Text, the '{0:N2}' setting formats the already-rounded value
                            // with group separators; for example, 1234.57 becomes '1,234.57' in a
                            // culture using commas.
                            if (this.DataFormatString.Equals("{0:N2}"))
                            {
                                editValue = string.Format(this.DataFormatString, decimal.Parse(editValue));
                                txtBox.Text = editValue;
                            }
                            else
                                txtBox.Text = editValue.Trim();                            
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 获得前台初始编辑值方法
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        protected virtual string LookupValueForEdit(Control container)
        {
            //如果控件不是绑定，出错
            if (container == null)
                throw new HttpException("No data bound container");
            // GetDataItem returns the row's data object, and GetPropertyValue reads the DataField
            // property from it.
            object obj = DataBinder.GetDataItem(container);  //每行的数据对象
            // A null value for DataField in the row gives an empty string.
            return Convert.ToString(DataBinder.GetPropertyValue(obj, DataField));  //每行的对象(数据对象)根据属性名获得对应的值

        }

        /// <summary>
        /// 获得前台Value值
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        protected virtual string LookupValueForView(Control container)
        {
            // A null container means the control is not inside a bound row, which is reported as
            // an HttpException.
            if (container == null)
                throw new HttpException("No data bound container");
            if (this.DesignMode)
                return GetDesignValue();
            else
            {
                object obj = DataBinder.GetDataItem(container);  //每行的数据对象                                                      
                // ToString is called on the value directly, so the row's DataField value must not
                // be null here. LookupValueForEdit, by contrast, turns null into an empty string.
                return DataBinder.GetPropertyValue(obj, DataField).ToString();  //每行的对象(数据对象)根据属性名获得对应的值                

            }
        }
        /// <summary>
        /// 获得设计界面时的模拟值
        /// </summary>
        /// <returns></returns>
        protected virtual string GetDesignValue()
        {
            // Placeholder shown only in design mode, through LookupValueForView.
            return "文本框输入";
        }
    }

}
