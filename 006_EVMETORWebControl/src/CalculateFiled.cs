/*
 * A grid column whose data cells hold an editable text box. InitializeCell creates one TextBox per
 * data cell and hooks its DataBinding event to OnBindingField. That handler reads the row's
 * DataField value, optionally normalises it to two decimals and formats it according to
 * GlobalFormat. ExtractValuesFromCell copies the box's text back into the values dictionary under
 * DataField. All settings live in view state, with each setter calling OnFieldChanged, and
 * CreateField plus CopyProperties let the framework clone the field. InitializeCell must attach
 * the handler before the row is data-bound, or no text is filled in.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Security.Permissions;
using System.Web.UI;
using System.ComponentModel;

namespace EVMETOR.WebControl
{
    /// <summary>
    /// 1.列宽显示
    ///     < asp:EditField ... ItemStyle-Width="200px"  />
    /// 
    /// 2.对齐方式显示
    ///     <asp:EditField ... ItemStyle-HorizontalAlign="Right"/> 
    /// </summary>
    [ToolboxItem(true), 
        AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal), 
        AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal), 
        DefaultProperty("DataField")]
    public class CalculateFiled : DataControlField, IDataField
    {
        /// <summary>
        /// Name of the data item property the box is bound to and written back under; it also
        /// becomes part of each box ID.
        /// </summary>
        public virtual string DataField
        {
            get
            {
                object objDataField = base.ViewState["DataField"];
                if (objDataField != null)
                    return (string)objDataField;
                return string.Empty;
            }
            set
            {
                base.ViewState["DataField"] = value;
                base.OnFieldChanged();
            }
        }              

        /// <summary>
        /// When true the box is rendered read-only with a transparent background; unset reads as
        /// false.
        /// </summary>
        public virtual bool ReadOnly
        {
            get
            {
                object objReadOnly = base.ViewState["ReadOnly"];
                return ((objReadOnly != null) && ((bool)objReadOnly));
            }
            set
            {
                base.ViewState["ReadOnly"] = value;
                base.OnFieldChanged();
            }
        }

        /// <summary>
        /// Unlike the other flags, an unset AutoPostBack reads as true, so new boxes post back on
        /// change unless this is set to false.
        /// </summary>
        public virtual bool AutoPostBack
        {
            get
            {
                object objAutoPostBack = base.ViewState["AutoPostBack"];
                return ((objAutoPostBack == null) || ((bool)objAutoPostBack));
            }
            set
            {
                base.ViewState["AutoPostBack"] = value;
                base.OnFieldChanged();
            }
        }

        /// <summary>
        /// Only the exact string "{0:N2}" changes behaviour in OnBindingField; any other value is
        /// stored and copied but not applied there.
        /// </summary>
        public virtual string DataFormatString
        {
            get
            {
                object objDataFormatString = base.ViewState["DataFormatString"];
                if (objDataFormatString != null)
                    return (string)objDataFormatString;
                return string.Empty;
            }
            set
            {
                base.ViewState["DataFormatString"] = value;
                base.OnFieldChanged();
            }
        }

        /// <summary>
        /// CSS class given to each created text box.
        /// </summary>
        public virtual string TextCSS
        {
            get
            {
                object objTextCSS = base.ViewState["TextCSS"];
                if (objTextCSS != null)
                    return (string)objTextCSS;
                return string.Empty;
            }
            set
            {
                base.ViewState["TextCSS"] = value;
                base.OnFieldChanged();
            }
        }

        /// <summary>
        /// Byte limit passed to the client-side SetByteMaxLen call on each keyup; defaults to 2000
        /// when unset.
        /// </summary>
        public virtual int ByteCount
        {
            get
            {
                object objByteCount = base.ViewState["ByteCount"];
                if (objByteCount != null)
                    return (int)objByteCount;
                return 2000;
            }
            set
            {
                base.ViewState["ByteCount"] = value;
                base.OnFieldChanged();
            }
        }
                             
        protected override DataControlField CreateField()
        {
            // Clones are built as CalculateFiled, and CopyProperties casts the new field to that
            // type, so both must agree.
            return new CalculateFiled();
        }

        /// <summary>
        /// Only a cell holding exactly one control is read, and that control must be a TextBox or
        /// InvalidOperationException is thrown; with zero or several controls the entry is written
        /// as null.
        /// </summary>
        public override void ExtractValuesFromCell(IOrderedDictionary dictionary, DataControlFieldCell cell, DataControlRowState rowState, bool includeReadOnly)
        {
            object fieldValue = null;
            //针对单独文本域         
            if (cell.Controls.Count == 1)
            {
                TextBox txtValue = cell.Controls[0] as TextBox;

                if (txtValue == null)
                    throw new InvalidOperationException("本模块必须存在控件对象!");

                fieldValue = txtValue.Text;
            }

            // An existing key is overwritten rather than added again, so repeated extraction does
            // not fail on a duplicate key; example: DataField "Qty" and box text "5" leave
            // dictionary["Qty"] = "5".
            if (dictionary.Contains(this.DataField))
                dictionary[this.DataField] = fieldValue;
            else
                dictionary.Add(this.DataField, fieldValue);
        }

        /// <summary>
        /// Each assignment goes through the clone's property setter, so its view state receives
        /// every value and raises its own OnFieldChanged; the base call then copies the inherited
        /// DataControlField settings.
        /// </summary>
        protected override void CopyProperties(DataControlField newField)
        {
            ((CalculateFiled)newField).DataField = this.DataField;
            ((CalculateFiled)newField).DataFormatString = this.DataFormatString;            
            ((CalculateFiled)newField).ReadOnly = this.ReadOnly;            
            ((CalculateFiled)newField).TextCSS = this.TextCSS;
            ((CalculateFiled)newField).ByteCount = this.ByteCount;            
            ((CalculateFiled)newField).AutoPostBack = this.AutoPostBack;
            ((CalculateFiled)newField).GlobalFormat = this.GlobalFormat;
            ((CalculateFiled)newField).GlobalFormatString = this.GlobalFormatString;
            ((CalculateFiled)newField).PriceGrant = this.PriceGrant;
            ((CalculateFiled)newField).ColName = this.ColName;
            ((CalculateFiled)newField).IsSum = this.IsSum;
            ((CalculateFiled)newField).SumDec = this.SumDec;
            ((CalculateFiled)newField).ColVisible = this.ColVisible;
            ((CalculateFiled)newField).PrtVisible = this.PrtVisible;
            ((CalculateFiled)newField).ColFlag = this.ColFlag;
            base.CopyProperties(newField);
        }   

        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            base.InitializeCell(cell, cellType, rowState, rowIndex);

            // Header and footer cells keep whatever the base call rendered; only data cells get a
            // text box.
            if (cellType == DataControlCellType.DataCell)
            {
                // A cell that already holds exactly one control is reused, so the box is created
                // once and later calls only reapply the border and the handler.
                if (cell.Controls.Count != 1)
                {
                    //创建文本域
                    cell.Controls.Clear();
                    TextBox txtValue = new TextBox();
                    // The ID joins the prefix, DataField and row index; for example, DataField
                    // "Qty" on row 3 gives "txtQty3".
                    txtValue.ID = "txt" + this.DataField + rowIndex;
                    txtValue.AutoPostBack = this.AutoPostBack;
                    // The select call is deferred by a 1 ms timer so it runs after the focus event
                    // completes, leaving the whole value selected.
                    txtValue.Attributes.Add("onfocus", "var self = this;setTimeout(function() {self.select();}, 1);");
                    txtValue.Attributes.Add("onkeyup", "SetByteMaxLen(this.id," + ByteCount + ")");
                    txtValue.ReadOnly = this.ReadOnly;
                    // A transparent background lets the cell's own background show through
                    // read-only boxes.
                    if (ReadOnly == true)
                        txtValue.BackColor = Color.Transparent;
                    //对齐方式
                    if (this.ItemStyle.HorizontalAlign == HorizontalAlign.Right)
                        txtValue.Style.Add("text-align", "right");
                    txtValue.Width = new Unit(99.0, UnitType.Percentage);
					txtValue.CssClass = this.TextCSS;
                    cell.Controls.Add(txtValue);
                }
                ((TextBox)cell.Controls[0]).BorderWidth = 0;
                //绑定文本域
                if ((this.DataField.Length != 0) && (this.Visible == true))
                {
                    TextBox txtValue = cell.Controls[0] as TextBox;
                    // Removing the handler before adding it keeps a reused box from running
                    // OnBindingField twice per bind.
                    txtValue.DataBinding -= new System.EventHandler(OnBindingField);
                    txtValue.DataBinding += new System.EventHandler(OnBindingField);
                }
            }
        }

        protected virtual void OnBindingField(object sender, EventArgs e)
        {
            Control ctrField = (Control)sender;
            // The TableCell branch sets cell text from the view lookup; boxes created by
            // InitializeCell always take the TextBox branch.
            if (ctrField is TableCell)
                ((TableCell)ctrField).Text = LookupValueForView(ctrField.NamingContainer);
            else if (ctrField is TextBox)
            {
                TextBox txtField = (TextBox)ctrField;

                string value = string.Empty;

                // In the designer the view lookup returns the GetDesignValue placeholder instead
                // of reading a data item.
                if (DesignMode)
                    value = this.LookupValueForView(ctrField.NamingContainer);
                else
                    value = this.LookupValueForEdit(ctrField.NamingContainer);

                // Example with "{0:N2}": "1234.5" becomes "1234.50". An empty value in an editable
                // box becomes "0.00", while a read-only box stays empty and stops at the early
                // return below. Convert.ToDecimal uses the current culture, so a non-numeric value
                // throws FormatException.
                if (DataFormatString.Equals("{0:N2}") && !DesignMode)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        decimal v = Convert.ToDecimal(value);
                        value = v.ToString("0.00");
                    }
                    else if (!txtField.ReadOnly)
                    {
                        value = "0.00";
                    }
                }

                if (value == null)
                    value = string.Empty;

                #region 全局格式

                // Blank values and "&nbsp;" return early, before any text is assigned, so the box
                // is left with whatever text it already had.
                if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(value.Trim()) || value.Trim().Equals("&nbsp;"))
                {
                    return;                    
                }

                // A GlobalFormat that matches none of the cases leaves the box's text unchanged.
                switch (this.GlobalFormat)
                {
                    // DateTime values are formatted with GlobalFormatString.
                    case GlobalFormatType.DateTime:
                        // Parsing uses the current culture, and a value that is not a date throws
                        // FormatException out of data binding. The ToolTip repeats the shown text,
                        // and an empty GlobalFormatString falls back to the general format.
                        txtField.Text = DateTime.Parse(value.Trim()).ToString(this.GlobalFormatString);
                        txtField.ToolTip = txtField.Text;
                        break;

                    case GlobalFormatType.Date:
                        txtField.Text = DateTime.Parse(value.Trim()).ToString(this.GlobalFormatString);
                        txtField.ToolTip = txtField.Text;
                        break;

                    // Quantity, Price and Money all parse the trimmed text as decimal and format
                    // it with GlobalFormatString; for example, "12.5" with "0.000" gives "12.500".
                    case GlobalFormatType.Quantity:
                        txtField.Text = decimal.Parse(value.Trim()).ToString(this.GlobalFormatString);
                        txtField.ToolTip = txtField.Text;
                        break;

                    case GlobalFormatType.Price:
                        txtField.Text = decimal.Parse(value.Trim()).ToString(this.GlobalFormatString);
                        txtField.ToolTip = txtField.Text;
                        break;

                    case GlobalFormatType.Money:
                        txtField.Text = decimal.Parse(value.Trim()).ToString(this.GlobalFormatString);
                        txtField.ToolTip = txtField.Text;
                        break;

                    case GlobalFormatType.Text:
                        // With "{0:N2}" the value, already shaped as "0.00" above, is formatted
                        // again with N2, which adds group separators: "1234.50" becomes "1,234.50"
                        // under a culture that groups with commas.
                        if (DataFormatString.Equals("{0:N2}"))
                        {
                            value = string.Format(DataFormatString, decimal.Parse(value));
                            txtField.Text = value;
                        }
                        else
                        {
                            // Other text is only trimmed.
                            txtField.Text = value.Trim();
                        }
                        txtField.ToolTip = txtField.Text;
                        break;
                }
            }

                #endregion

        }

        protected virtual string LookupValueForEdit(Control container)
        {
            if (container == null)
                throw new HttpException("No data bound container");

            // GetDataItem returns the row container's data item, and the property is then read
            // from it by DataField name; a DBNull value also yields an empty string.
            object objDataItem = DataBinder.GetDataItem(container);

            // A null property value gives an empty string.
            return Convert.ToString(DataBinder.GetPropertyValue(objDataItem, this.DataField));
        }

        /// <summary>
        /// Outside design mode the property value's own ToString supplies the text.
        /// </summary>
        protected virtual string LookupValueForView(Control container)
        {
            if (container == null)
                throw new HttpException("No data bound container");

            if (DesignMode)
                return GetDesignValue();

            object objDataItem = DataBinder.GetDataItem(container);

            return DataBinder.GetPropertyValue(objDataItem, this.DataField).ToString();
        }

        /// <summary>
        /// Fixed placeholder text shown in the designer in place of bound data.
        /// </summary>
        protected virtual string GetDesignValue()
        {
            return "文本框输入";
        }

        #region IDataField 成员
        /// <summary>
        /// These shared column settings sit in view state like the field's own properties, and
        /// CopyProperties carries each of them to clones.
        /// </summary>
        public string ColName
        {
            get
            {
                var getResult = ViewState["ColName"];

                if (getResult != null)
                    return (string)getResult;

                return string.Empty;
            }

            set
            {
                ViewState["ColName"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// Unset reads as false.
        /// </summary>
        public bool IsSum
        {
            get
            {
                var getResult = ViewState["IsSum"];
                return (getResult != null && (bool)getResult);
            }

            set
            {
                ViewState["IsSum"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// Null until a value is stored.
        /// </summary>
        public decimal? SumDec
        {
            get
            {
                var getResult = ViewState["SumDec"];

                if (getResult != null)
                    return (decimal?)getResult;

                return null;
            }

            set
            {
                ViewState["SumDec"] = value;
                OnFieldChanged();
            }
        }
        #endregion

        #region IDataField 成员


        /// <summary>
        /// Both visibility flags default to true.
        /// </summary>
        public bool ColVisible
        {
            get
            {
                var getResult = ViewState["ColVisible"];

                if (getResult != null)
                    return (bool)getResult;

                return true;
            }

            set
            {
                ViewState["ColVisible"] = value;
                OnFieldChanged();
            }
        }

        public bool PrtVisible
        {
            get
            {
                var getResult = ViewState["PrtVisible"];

                if (getResult != null)
                    return (bool)getResult;

                return true;
            }

            set
            {
                ViewState["PrtVisible"] = value;
                OnFieldChanged();
            }
        }

        public int ColFlag
        {
            get
            {
                var getResult = ViewState["ColFlag"];

                if (getResult != null)
                    return (int)getResult;

                return 0;
            }

            set
            {
                ViewState["ColFlag"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// Defaults to Text, the case in OnBindingField that only trims or applies N2.
        /// </summary>
        public GlobalFormatType GlobalFormat
        {
            get
            {
                var getResult = ViewState["GlobalFormat"];

                if (getResult != null)
                    return (GlobalFormatType)getResult;

                return GlobalFormatType.Text;
            }

            set
            {
                ViewState["GlobalFormat"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// Format string passed to DateTime.ToString or decimal.ToString by the non-Text cases of
        /// OnBindingField; empty when unset.
        /// </summary>
        public string GlobalFormatString
        {
            get
            {
                var getResult = ViewState["GlobalFormatString"];

                if (getResult != null)
                    return (string)getResult;

                return string.Empty;
            }

            set
            {
                ViewState["GlobalFormatString"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// Unset reads as PriceGrantType.None.
        /// </summary>
        public PriceGrantType PriceGrant
        {
            get
            {
                var getResult = ViewState["PriceGrant"];

                if (getResult != null)
                    return (PriceGrantType)getResult;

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
