/*
 * Grid column that renders each data cell as a TextBox bound to DataField and reads the typed text
 * back on update. InitializeCell creates the TextBox once per cell and hooks OnBindingField to its
 * DataBinding event. At binding time the value comes from LookupValueForEdit, or from
 * LookupValueForView in design mode; it may be forced to two decimals, then it is formatted by
 * GlobalFormat and GlobalFormatString. ExtractValuesFromCell later stores the TextBox text in the
 * dictionary under DataField. CreateField and CopyProperties let the framework clone the column
 * with all of its ViewState-held settings.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVMETOR.WebControl;

namespace EVMETOR.WebControlNew
{
    public class CalculateFiled : DataControlField,IDataField
    {
        /// <summary>
        /// Name of the data item property to bind. It also forms part of each TextBox ID and is the
        /// key used in ExtractValuesFromCell.
        /// </summary>
        public virtual string DataField
        {
            get
            {
                object dataFieldObject = ViewState["DataField"];
                if (dataFieldObject != null)
                    return (string)dataFieldObject;

                return String.Empty;
            }
            set
            {
                ViewState["DataField"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// When true, the TextBox is read-only and gets a transparent background.
        /// </summary>
        public virtual bool ReadOnly
        {
            get
            {
                object readObject = ViewState["ReadOnly"];
                if (readObject != null)
                    return (bool)readObject;

                return false;
            }
            set
            {
                ViewState["ReadOnly"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// Defaults to true, so each TextBox posts back on change unless this is turned off.
        /// </summary>
        public virtual bool AutoPostBack
        {
            get
            {
                object autoPostBackObject = ViewState["AutoPostBack"];
                if (autoPostBackObject != null)
                    return (bool)autoPostBackObject;

                return true;
            }
            set
            {
                ViewState["AutoPostBack"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// Only the exact string "{0:N2}" changes behaviour, in OnBindingField; any other value is
        /// ignored there.
        /// </summary>
        public virtual string DataFormatString
        {
            get
            {
                object valueObject = ViewState["DataFormatString"];
                if (valueObject != null)
                    return (string)valueObject;

                return String.Empty;
            }
            set
            {
                ViewState["DataFormatString"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// CSS class put on each TextBox.
        /// </summary>
        public virtual string TextCSS
        {
            get
            {
                object cssObject = ViewState["TextCSS"];
                if (cssObject != null)
                    return (string)cssObject;

                return String.Empty;
            }

            set
            {
                ViewState["TextCSS"] = value;
                OnFieldChanged();
            } 
        }
        /// <summary>
        /// Passed as the second argument of the client SetByteMaxLen call in the onkeyup handler;
        /// defaults to 2000.
        /// </summary>
        public virtual int ByteCount
        {
            get
            {
                object byteCountObject = ViewState["ByteCount"];
                if (byteCountObject != null)
                    return (int)byteCountObject;

                return 2000;
            }
            set
            {
                ViewState["ByteCount"] = value;
                OnFieldChanged();
            }
        }

        protected override DataControlField CreateField()
        {
            // Copies are built as CalculateFiled, and CopyProperties casts to that same type, so
            // the two must stay in step.
            return new CalculateFiled();
        }
        /// <summary>
        /// Called when the grid gathers row values. If the cell holds exactly one control, that
        /// control must be a TextBox or InvalidOperationException is thrown. With any other control
        /// count, value stays null, but the entry for DataField is still written.
        /// </summary>
        public override void ExtractValuesFromCell(System.Collections.Specialized.IOrderedDictionary dictionary, DataControlFieldCell cell, DataControlRowState rowState, bool includeReadOnly)
        {
            object value = null;
            if (cell.Controls.Count == 1)
            {
                TextBox boundControl = cell.Controls[0] as TextBox;
                if (boundControl == null)
                {
                    throw new InvalidOperationException("本模块必须存在控件对象!");
                }
                value = boundControl.Text;
            }
            // Checking Contains first replaces an existing key instead of calling Add, which would
            // throw on a duplicate key.
            if (dictionary.Contains(DataField))
                dictionary[DataField] = value;
            else
                dictionary.Add(DataField, value);
        }
        /// <summary>
        /// Copies every setting, including the IDataField ones, onto the clone; base.CopyProperties
        /// then copies the settings DataControlField itself owns, such as HeaderText.
        /// </summary>
        protected override void CopyProperties(DataControlField newField)
        {
            ((CalculateFiled)newField).DataField = this.DataField;
            ((CalculateFiled)newField).DataFormatString = this.DataFormatString;
            ((CalculateFiled)newField).ReadOnly = ReadOnly;
            ((CalculateFiled)newField).TextCSS = this.TextCSS;
            ((CalculateFiled)newField).ByteCount = this.ByteCount;
            ((CalculateFiled)newField).AutoPostBack = AutoPostBack;
            ((CalculateFiled)newField).GlobalFormat = GlobalFormat;
            ((CalculateFiled)newField).GlobalFormatString = GlobalFormatString;
            ((CalculateFiled)newField).PriceGrant = PriceGrant;
            ((CalculateFiled)newField).ColName = ColName;
            ((CalculateFiled)newField).IsSum = IsSum;
            ((CalculateFiled)newField).SumDec = SumDec;
            ((CalculateFiled)newField).ColVisible = ColVisible;
            ((CalculateFiled)newField).PrtVisible = PrtVisible;
            ((CalculateFiled)newField).ColFlag = ColFlag;

            base.CopyProperties(newField);
        }
        /// <summary>
        /// Header and footer cells get only the base content. A data cell gets a new TextBox only
        /// when it does not already hold exactly one control, so repeated calls do not stack
        /// controls.
        /// </summary>
        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            base.InitializeCell(cell, cellType, rowState, rowIndex);

            if (cellType == DataControlCellType.DataCell)
            {
                DataControlRowState isEditing = rowState & DataControlRowState.Edit;

                if (cell.Controls.Count != 1)
                {
                    cell.Controls.Clear();

                    TextBox boundControl = new TextBox();
                    // The ID combines DataField and the row index, e.g. DataField "Qty" on row 3
                    // gives "txtQty3", keeping IDs distinct across rows.
                    boundControl.ID = "txt" + this.DataField + rowIndex;
                    boundControl.AutoPostBack = this.AutoPostBack;
                    // The one-millisecond timer defers select() until the focus event has
                    // finished, so the whole value ends up highlighted.
                    boundControl.Attributes.Add("onfocus", "var self = this;setTimeout(function() {self.select();}, 1);");
                    // ByteCount is written into the script text, so with the default the handler
                    // reads SetByteMaxLen(this.id,2000).
                    boundControl.Attributes.Add("onkeyup", "SetByteMaxLen(this.id," + ByteCount + ")");
                    boundControl.ReadOnly = ReadOnly;

                    if (ReadOnly)
                    {
                        boundControl.BackColor = Color.Transparent;
                    }

                    // Copies a right alignment from ItemStyle into the text box itself; other
                    // alignments are not copied.
                    if (this.ItemStyle.HorizontalAlign == HorizontalAlign.Right)
                        boundControl.Style.Add("text-align", "right");

                    // At 99% width the box fills the cell with a small margin.
                    boundControl.Width = Unit.Percentage(99);
                    boundControl.CssClass = TextCSS;
                    cell.Controls.Add(boundControl);
                }
                ((TextBox)cell.Controls[0]).BorderWidth = 0;
                // Binding is hooked only when a DataField is set and the column is visible.
                // Removing the handler before adding it keeps a single handler when InitializeCell
                // runs again on the same TextBox.
                if (DataField.Length > 0 && Visible)
                {
                    TextBox boundControl = cell.Controls[0] as TextBox;
                    boundControl.DataBinding -= new EventHandler(OnBindingField);
                    boundControl.DataBinding += new EventHandler(OnBindingField);
                }
            }
        }
        protected virtual void OnBindingField(object sender, EventArgs e)
        {
            Control boundControl = (Control)sender;

            // A TableCell sender has its Text set straight from the view lookup, with none of the
            // formatting below.
            if (boundControl is TableCell)
            {
                ((TableCell)boundControl).Text = LookupValueForView(boundControl.NamingContainer);
            }
            else if (boundControl is TextBox)
            {
                TextBox txt = (TextBox)boundControl;
                string value = string.Empty;
                // Design mode uses the view lookup, which returns the placeholder text. At run
                // time the edit lookup turns a null or DBNull property into an empty string.
                if (DesignMode)
                    value = LookupValueForView(boundControl.NamingContainer);
                else
                    value = LookupValueForEdit(boundControl.NamingContainer);

                // With "{0:N2}", a numeric value is rewritten with two decimals, e.g. "12.5"
                // becomes "12.50". An empty value becomes "0.00" unless the TextBox is read-only,
                // in which case it stays empty.
                if (DataFormatString.Equals("{0:N2}") && !DesignMode)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        value = Convert.ToDecimal(value).ToString("0.00");
                    }
                    else //只读列上面 可能取到空值
                    {
                        if (!txt.ReadOnly)
                            value = "0.00";
                    }
                }

                if (value == null) value = string.Empty;

                // Blank values and "&nbsp;" placeholders leave the TextBox untouched.
                if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(value.Trim()) && !value.Trim().Equals("&nbsp;"))
                {
                    // Each case trims and parses the value, so text that is not a valid date or
                    // decimal throws FormatException. A GlobalFormat with no case here leaves the
                    // TextBox text unset.
                    switch (GlobalFormat)
                    {
                        case GlobalFormatType.DateTime:
                        case GlobalFormatType.Date:
                            // Date and DateTime share one path, and GlobalFormatString alone
                            // decides what is shown; an empty format string gives the general
                            // DateTime.ToString form.
                            txt.Text = DateTime.Parse(value.Trim()).ToString(GlobalFormatString);
                            txt.ToolTip = txt.Text;
                            break;
                        case GlobalFormatType.Quantity:
                            // Quantity, Price and Money format the same way, e.g. 3.456 with
                            // "0.00" gives "3.46".
                            txt.Text = decimal.Parse(value.Trim()).ToString(GlobalFormatString);
                            txt.ToolTip = txt.Text;
                            break;
                        case GlobalFormatType.Price:
                            txt.Text = decimal.Parse(value.Trim()).ToString(GlobalFormatString);
                            txt.ToolTip = txt.Text;
                            break;
                        case GlobalFormatType.Money:
                            txt.Text = decimal.Parse(value.Trim()).ToString(GlobalFormatString);
                            txt.ToolTip = txt.Text;
                            break;
                        case GlobalFormatType.Text:
                            // After the earlier step, "{0:N2}" adds group separators, e.g.
                            // "1234.50" becomes "1,234.50" in an English culture.
                            if (DataFormatString.Equals("{0:N2}"))
                            {
                                value = string.Format(DataFormatString, decimal.Parse(value));
                                txt.Text = value;
                            }
                            else
                                txt.Text = value.Trim();

                            // Every branch copies the final text into ToolTip.
                            txt.ToolTip = txt.Text;
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Throws HttpException when there is no container. Convert.ToString turns a null or DBNull
        /// property value into an empty string, and DataBinder.GetPropertyValue throws if DataField
        /// names no property of the data item.
        /// </summary>
        protected virtual string LookupValueForEdit(Control container)
        {
            if (container == null)
                throw new HttpException("No data bound container");

            object value = DataBinder.GetDataItem(container);
            return Convert.ToString(DataBinder.GetPropertyValue(value, this.DataField));
        }

        /// <summary>
        /// In design mode this returns GetDesignValue without touching the data item; otherwise it
        /// calls ToString on the property value directly.
        /// </summary>
        protected virtual string LookupValueForView(Control container)
        {
            if (container == null)
                throw new HttpException("No data bound container");

            if (DesignMode)
                return GetDesignValue();

            object value = DataBinder.GetDataItem(container);
            return DataBinder.GetPropertyValue(value, this.DataField).ToString();
        }

        /// <summary>
        /// Fixed placeholder text shown in the designer.
        /// </summary>
        protected virtual string GetDesignValue()
        {
            return "文本框输入";
        }

        /// <summary>
        /// ColName through PriceGrant follow the same pattern as the other field classes: each is
        /// stored in ViewState, has a default when unset, and calls OnFieldChanged when set.
        /// </summary>
        public string ColName
        {
            get
            {
                object colNameObject = this.ViewState["ColName"];
                if (colNameObject != null)
                    return (string)colNameObject;

                return string.Empty;
            }
            set
            {
                this.ViewState["ColName"] = value;
                this.OnFieldChanged();
            }
        }

        public bool IsSum
        {
            get
            {
                object isSumObject = this.ViewState["IsSum"];
                if (isSumObject != null)
                    return (bool)isSumObject;

                return false;
            }

            set
            {
                this.ViewState["IsSum"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// Returns null when never set.
        /// </summary>
        public decimal? SumDec
        {
            get
            {
                object sumDecObject = this.ViewState["SumDec"];
                if (sumDecObject != null)
                    return (decimal?)sumDecObject;

                return null;
            }

            set
            {
                this.ViewState["SumDec"] = value;
                this.OnFieldChanged();
            }
        }

        public bool ColVisible
        {
            get
            {
                object colVisibleObject = this.ViewState["ColVisible"];
                if (colVisibleObject != null)
                    return (bool)colVisibleObject;

                return true;
            }

            set
            {
                this.ViewState["ColVisible"] = value;
                this.OnFieldChanged();
            }
        }

        public bool PrtVisible
        {
            get
            {
                object prtVisibleObject = this.ViewState["PrtVisible"];
                if (prtVisibleObject != null)
                    return (bool)prtVisibleObject;

                return true;
            }

            set
            {
                this.ViewState["PrtVisible"] = value;
                this.OnFieldChanged();
            }
        }

        public int ColFlag
        {
            get
            {
                object colFlagObject = this.ViewState["ColFlag"];
                if (colFlagObject != null)
                    return (int)colFlagObject;

                return 0;
            }

            set
            {
                this.ViewState["ColFlag"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// The default of Text sends OnBindingField down the Text branch unless another format is
        /// set.
        /// </summary>
        public GlobalFormatType GlobalFormat
        {
            get
            {
                object gloalFormatObject = this.ViewState["GlobalFormat"];
                if (gloalFormatObject != null)
                    return (GlobalFormatType)gloalFormatObject;

                return GlobalFormatType.Text;
            }

            set
            {
                this.ViewState["GlobalFormat"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// When empty, a Date or DateTime column shows the general date format.
        /// </summary>
        public string GlobalFormatString
        {
            get
            {
                object glboalFormatStrObject = this.ViewState["GlobalFormatString"];
                if (glboalFormatStrObject != null)
                    return (string)glboalFormatStrObject;

                return string.Empty;
            }

            set
            {
                this.ViewState["GlobalFormatString"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// Returns PriceGrantType.None when unset.
        /// </summary>
        public PriceGrantType PriceGrant
        {
            get
            {
                object colFlagObject = this.ViewState["PriceGrant"];
                if (colFlagObject != null)
                    return (PriceGrantType)colFlagObject;

                return PriceGrantType.None;
            }

            set
            {
                this.ViewState["PriceGrant"] = value;
                this.OnFieldChanged();
            }
        }
    }
}
