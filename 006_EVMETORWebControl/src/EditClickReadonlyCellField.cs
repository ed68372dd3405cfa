/*
 * Defines a grid column field that shows a row's display text in a label while keeping its key
 * value in a hidden text box, next to a visible "..." button. InitializeCell lays these out in a
 * one-row, two-cell table and hooks OnBindingField to the DataBinding event of both the text box
 * and the label. During binding the label gets the value named by DataTextField and the text box
 * the value named by DataValueField, each formatted by DataFormatString and GlobalFormat. Settings
 * live in ViewState, and CopyProperties carries them to clones created through CreateField.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace EVMETOR.WebControl
{
    /// <summary>
    /// 只读类型列表字段
    /// </summary>
    public class EditClickReadonlyCellField : DataControlField, IDataField
    {
        /// <summary>
        /// Names the data item property bound into the hidden text box. It also forms the text box
        /// and label IDs, and binding is wired only when it is non-empty. Like every setting here,
        /// it is stored in ViewState and each set calls OnFieldChanged.
        /// </summary>
        [DefaultValue("")]
        public virtual string DataValueField
        {
            get
            {
                object o = base.ViewState["DataValueField"];
                if (o != null)
                {
                    return (string)o;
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
        /// Names the data item property whose value is shown in the label.
        /// </summary>
        [DefaultValue("")]
        public virtual string DataTextField
        {
            get
            {
                object o = base.ViewState["DataTextField"];
                if (o != null)
                {
                    return (string)o;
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
        /// When true, the hidden text box gets a transparent background and, under a right-aligned
        /// ItemStyle, right alignment.
        /// </summary>
        [DefaultValue(false)]
        public virtual Boolean ReadOnly
        {
            get
            {
                object o = base.ViewState["ReadOnly"];
                if (o != null)
                {
                    return (Boolean)o;
                }
                return false;
            }
            set
            {
                ViewState["ReadOnly"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// As in the editable field, only the exact string "{0:N2}" is acted on during binding.
        /// </summary>
        [DefaultValue("")]
        public virtual string DataFormatString
        {
            get
            {
                object o = base.ViewState["DataFormatString"];
                if (o != null)
                {
                    return (string)o;
                }

                return string.Empty;
            }
            set
            {
                ViewState["DataFormatString"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// 文本框样式
        /// </summary>
        [DefaultValue("")]
        public virtual string TextCSS
        {
            get
            {
                object o = base.ViewState["TextCSS"];
                if (o != null)
                {
                    return (string)o;
                }

                return string.Empty;
            }
            set
            {
                ViewState["TextCSS"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 按钮样式
        /// </summary>
        [DefaultValue("")]
        public virtual string ButtonCSS
        {
            // Applied as the CSS class of the "..." button.
            get
            {
                object o = base.ViewState["ButtonCSS"];
                if (o != null)
                {
                    return (string)o;
                }

                return string.Empty;
            }
            set
            {
                ViewState["ButtonCSS"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 搜索所打开的URL
        /// </summary>
        [DefaultValue("")]
        public virtual string BtnURL
        {
            get
            {
                object o = base.ViewState["BtnURL"];
                if (o != null)
                {
                    return (string)o;
                }

                return string.Empty;
            }
            set
            {
                ViewState["BtnURL"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 传递访问参数
        /// </summary>
        [DefaultValue("")]
        public virtual string OpenParam
        {
            get
            {
                object o = base.ViewState["OpenParam"];
                if (o != null)
                {
                    return (string)o;
                }

                return string.Empty;
            }
            set
            {
                ViewState["OpenParam"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// 输入字符数(半角)
        /// </summary>
        [DefaultValue(2000)]
        public virtual int ByteCount
        {
            // Inserted into the hidden text box's onkeyup script; 2000 when unset.
            get
            {
                object o = base.ViewState["ByteCount"];
                if (o != null)
                {
                    return (int)o;
                }

                return 2000;
            }
            set
            {
                ViewState["ByteCount"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// Supplies CloneField with a blank instance of this type for CopyProperties to fill.
        /// </summary>
        protected override DataControlField CreateField()
        {
            return new EditClickReadonlyCellField();
        }

        /// <summary>
        /// The IDataField settings, including GlobalFormat and GlobalFormatString, are copied as
        /// well.
        /// </summary>
        protected override void CopyProperties(DataControlField newField)
        {
            ((EditClickReadonlyCellField)newField).DataValueField = this.DataValueField;
            ((EditClickReadonlyCellField)newField).DataTextField = this.DataTextField;
            ((EditClickReadonlyCellField)newField).DataFormatString = this.DataFormatString;
            ((EditClickReadonlyCellField)newField).ReadOnly = this.ReadOnly;
            ((EditClickReadonlyCellField)newField).ButtonCSS = this.ButtonCSS;
            ((EditClickReadonlyCellField)newField).BtnURL = this.BtnURL;
            ((EditClickReadonlyCellField)newField).OpenParam = this.OpenParam;
            ((EditClickReadonlyCellField)newField).TextCSS = this.TextCSS;
            ((EditClickReadonlyCellField)newField).ButtonCSS = this.ButtonCSS;
            ((EditClickReadonlyCellField)newField).ByteCount = this.ByteCount;
            ((EditClickReadonlyCellField)newField).ColName = this.ColName;
            ((EditClickReadonlyCellField)newField).IsSum = this.IsSum;
            ((EditClickReadonlyCellField)newField).SumDec = this.SumDec;
            ((EditClickReadonlyCellField)newField).ColVisible = this.ColVisible;
            ((EditClickReadonlyCellField)newField).PrtVisible = this.PrtVisible;
            ((EditClickReadonlyCellField)newField).ColFlag = this.ColFlag;
            ((EditClickReadonlyCellField)newField).GlobalFormat = this.GlobalFormat;
            ((EditClickReadonlyCellField)newField).GlobalFormatString = this.GlobalFormatString;
            ((EditClickReadonlyCellField)newField).PriceGrant = this.PriceGrant;

            // The base call copies the inherited DataControlField settings after this class's own.
            base.CopyProperties(newField);
        }

        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            // Only data cells get the table; header and footer cells keep what base provides.
            base.InitializeCell(cell, cellType, rowState, rowIndex);
            if (cellType == DataControlCellType.DataCell)
            {
                // The cell ends up holding one table, not two controls, so this test passes on
                // each call and the cell is cleared and rebuilt every time InitializeCell runs.
                if (cell.Controls.Count != 2)
                {
                    cell.Controls.Clear();

                    #region
                    // Layout is one row with two cells: the first holds the hidden text box and
                    // then the label, and the second holds the button. The code below reaches them
                    // by these exact positions (cell.Controls[0], then
                    // Rows[0].Cells[0].Controls[0] and [1]), so reordering breaks the casts.
                    Table table = new Table();
                    TableRow row = new TableRow();
                    // 编辑控理
                    TableCell cellinput = new TableCell();
                    TextBox txtbox = new TextBox();
                    // For example, DataValueField "CustId" on row 0 gives "txtCustId0", and the
                    // label below gets "labelCustId0".
                    txtbox.ID = "txt" + this.DataValueField + rowIndex.ToString();
                    txtbox.AutoPostBack = true;
                    txtbox.Attributes.Add("onkeyup", "SetByteMaxLen(this.id," + ByteCount + ")");
                    txtbox.Attributes.Add("__readonlyfield", "true");
                    if (ReadOnly)
                    {
                        txtbox.BackColor = System.Drawing.Color.Transparent;

                        if (this.ItemStyle.HorizontalAlign == HorizontalAlign.Right)
                        {
                            txtbox.Style.Add("text-align ", "right");
                        }
                    }
                    // The text box is hidden with display:none but still rendered, so its value is
                    // submitted with the form while the label shows the text.
                    txtbox.Style.Add("display", "none");
                    cellinput.BorderWidth = Unit.Pixel(0);
                    cellinput.Controls.Add(txtbox);
                    // 显示控件
                    Label lable = new Label();

                    lable.ID = "label" + this.DataValueField + rowIndex.ToString();

                    // The label follows the column's right alignment and is otherwise
                    // left-aligned.
                    if (this.ItemStyle.HorizontalAlign == HorizontalAlign.Right)
                    {
                        lable.Style.Add("text-align ", "right");
                    }
                    else
                    {
                        lable.Style.Add("text-align ", "left");
                    }

                    lable.Style.Add("border", "0");
                    lable.Width = Unit.Percentage(100);
                    cellinput.Controls.Add(lable);

                    row.Cells.Add(cellinput);

                    // 按钮控件
                    cellinput = new TableCell();
                    // The second cell is fixed at 20 pixels to fit the 20x18 button.
                    cellinput.Width = Unit.Pixel(20);

                    Button button = new Button();
                    button.CssClass = ButtonCSS;
                    button.Width = 20;
                    button.Height = 18;
                    button.Text = "...";
                    // Pressing Enter while the button has focus triggers its click.
                    button.Attributes.Add("onkeydown", "if(event.keyCode==13) { this.click();}");
                    cellinput.BorderWidth = Unit.Pixel(0);
                    cellinput.Controls.Add(button);

                    // The row is right-aligned and the table fills 99% of the cell.
                    row.HorizontalAlign = HorizontalAlign.Right;
                    row.Cells.Add(cellinput);
                    table.Rows.Add(row);
                    table.BorderWidth = Unit.Pixel(0);
                    table.Width = Unit.Percentage(99);
                    table.Height = Unit.Percentage(99);
                    cell.Controls.Add(table);    // 前面是文本框，后面是button

                    #endregion
                }
                ((TextBox)((Table)(cell.Controls[0])).Rows[0].Cells[0].Controls[0]).BorderWidth = 0;

                // Wiring happens only for a non-empty DataValueField on a visible field.
                // Remove-then-add keeps one subscription per control even though the controls are
                // rebuilt on each call.
                if (this.DataValueField.Length != 0 && Visible)
                {
                    TextBox txtbox;

                    txtbox = ((Table)(cell.Controls[0])).Rows[0].Cells[0].Controls[0] as TextBox;
                    txtbox.DataBinding -= new EventHandler(OnBindingField);
                    txtbox.DataBinding += new EventHandler(OnBindingField);

                    Label lb;
                    lb = ((Table)(cell.Controls[0])).Rows[0].Cells[0].Controls[1] as Label;
                    lb.DataBinding -= new EventHandler(OnBindingField);
                    lb.DataBinding += new EventHandler(OnBindingField);
                }
            }
        }

        /// <summary>
        /// 文本输入框编辑后面的值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OnBindingField(object sender, EventArgs e)
        {
            // Handles both controls: the label branch binds DataTextField and the text box branch
            // binds DataValueField. InitializeCell never attaches this handler to a TableCell.
            Control ctl = (Control)sender;
            if (ctl is TableCell)   // 不使用这个
            {
                // 用于显示处于确认前的内容。
                TableCell cell = (TableCell)ctl;
                cell.Text = System.Web.HttpUtility.HtmlEncode(this.LookupValueForView(ctl.NamingContainer, this.DataTextField));
            }
            else
            {
                if (ctl is Label)
                {
                    Label lb = (Label)ctl;
                    string s_val_Lab = string.Empty;
                    // At design time the label shows the placeholder; at run time the
                    // DataTextField value is read, with null becoming an empty string.
                    if (this.DesignMode)
                    {
                        s_val_Lab = this.LookupValueForView(ctl.NamingContainer, this.DataTextField);
                    }
                    else
                    {
                        s_val_Lab = this.LookupValueForEdit(ctl.NamingContainer, this.DataTextField);
                    }
                    // Blank, whitespace-only and "&nbsp;" values skip formatting.
                    if (!String.IsNullOrEmpty(s_val_Lab) && !String.IsNullOrEmpty(s_val_Lab.Trim()) && !s_val_Lab.Trim().Equals("&nbsp;"))
                    {
                        switch (this.GlobalFormat)
                        {
                            case GlobalFormatType.Text:
                                // At run time "{0:N2}" formats with two decimals and no group
                                // separators; for example, "7" becomes "7.00". Otherwise the text
                                // is HTML-encoded because a Label writes Text as raw markup; for
                                // example, "A<B" becomes "A&lt;B".
                                if (this.DataFormatString.Equals("{0:N2}") && !this.DesignMode)
                                {
                                    lb.Text = Convert.ToDecimal(s_val_Lab).ToString("0.00");
                                    lb.ToolTip = lb.Text;
                                }
                                else
                                {
                                    lb.Text = System.Web.HttpUtility.HtmlEncode(s_val_Lab);
                                }
                                break;
                            // Date and number types reparse the trimmed text with the current
                            // culture and reformat it with GlobalFormatString; text that cannot be
                            // parsed throws FormatException.
                            case GlobalFormatType.Date:
                                lb.Text = DateTime.Parse(s_val_Lab.Trim()).ToString(GlobalFormatString);
                                lb.ToolTip = lb.Text;
                                break;
                            case GlobalFormatType.Quantity:
                                lb.Text = Decimal.Parse(s_val_Lab.Trim()).ToString(GlobalFormatString);
                                lb.ToolTip = lb.Text;
                                break;
                            case GlobalFormatType.Price:
                                lb.Text = Decimal.Parse(s_val_Lab.Trim()).ToString(GlobalFormatString);
                                lb.ToolTip = lb.Text;
                                break;
                            case GlobalFormatType.Money:
                                lb.Text = Decimal.Parse(s_val_Lab.Trim()).ToString(GlobalFormatString);
                                lb.ToolTip = lb.Text;
                                break;
                        }
                    }
                    // An empty value shows "&nbsp;" so the label renders with content; a
                    // whitespace-only value leaves the label text unset.
                    if (string.IsNullOrEmpty(s_val_Lab))
                    {
                        lb.Text = @"&nbsp;";
                    }
                }
                else if (ctl is TextBox)
                {
                    // 显示第一个控件，文本输入框中的值
                    TextBox txtbox = (TextBox)ctl;
                    // Mirrors the editable field's text box binding but reads DataValueField.
                    string s_val = string.Empty;
                    if (this.DesignMode)
                    {
                        s_val = this.LookupValueForView(ctl.NamingContainer, this.DataValueField);
                    }
                    else
                    {
                        s_val = this.LookupValueForEdit(ctl.NamingContainer, this.DataValueField);
                    }

                    // Under "{0:N2}" at run time a blank key value becomes "0.00", and a number is
                    // normalized; for example, "3" becomes "3.00".
                    if (this.DataFormatString.Equals("{0:N2}") == true && !this.DesignMode)
                    {
                        if (!String.IsNullOrEmpty(s_val))
                        {
                            decimal dec = Convert.ToDecimal(s_val);
                            s_val = dec.ToString("0.00");
                        }
                        else
                        {
                            s_val = "0.00";
                        }
                    }

                    if (!String.IsNullOrEmpty(s_val) && !String.IsNullOrEmpty(s_val.Trim()) && !s_val.Trim().Equals("&nbsp;"))
                    {
                        // In the Text case "{0:N2}" is applied again through String.Format, which
                        // adds group separators, e.g. "1234.50" becomes "1,234.50" under a
                        // comma-grouping culture.
                        switch (this.GlobalFormat)
                        {
                            case GlobalFormatType.Text:
                                if (this.DataFormatString.Equals("{0:N2}"))
                                {
                                    s_val = String.Format(this.DataFormatString, Decimal.Parse(s_val));
                                    txtbox.Text = s_val;
                                }
                                else
                                {
                                    txtbox.Text = s_val.Trim();
                                }
                                txtbox.ToolTip = txtbox.Text;
                                break;
                            case GlobalFormatType.Date:
                                txtbox.Text = DateTime.Parse(s_val.Trim()).ToString(GlobalFormatString);
                                txtbox.ToolTip = txtbox.Text;
                                break;
                            case GlobalFormatType.Quantity:
                                txtbox.Text = Decimal.Parse(s_val.Trim()).ToString(GlobalFormatString);
                                txtbox.ToolTip = txtbox.Text;
                                break;
                            case GlobalFormatType.Price:
                                txtbox.Text = Decimal.Parse(s_val.Trim()).ToString(GlobalFormatString);
                                txtbox.ToolTip = txtbox.Text;
                                break;
                            case GlobalFormatType.Money:
                                txtbox.Text = Decimal.Parse(s_val.Trim()).ToString(GlobalFormatString);
                                txtbox.ToolTip = txtbox.Text;
                                break;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// A null or DBNull property value gives an empty string.
        /// </summary>
        protected virtual string LookupValueForEdit(Control container, string fieldName)
        {
            // A null container throws HttpException; otherwise the row's data item comes from the
            // naming container and fieldName is read from it through DataBinder.
            if (container == null)
            {
                throw new System.Web.HttpException("No data bound container");
            }
            object obj2 = DataBinder.GetDataItem(container);
            return Convert.ToString(DataBinder.GetPropertyValue(obj2, fieldName));
        }

        /// <summary>
        /// Returns the design placeholder in design mode; otherwise it calls ToString on the
        /// property value directly, without the Convert.ToString step of LookupValueForEdit.
        /// </summary>
        protected virtual string LookupValueForView(Control container, string fieldName)
        {
            if (container == null)
            {
                throw new System.Web.HttpException("No data bound container");
            }

            if (this.DesignMode)
            {
                return GetDesignValue();
            }

            object obj2 = DataBinder.GetDataItem(container);
            return DataBinder.GetPropertyValue(obj2, fieldName).ToString();
        }

        /// <summary>
        /// Fixed placeholder text shown in the designer in place of data.
        /// </summary>
        protected virtual string GetDesignValue()
        {
            return "文本框输入";
        }

        #region IDataField 成员

        /// <summary>
        /// IDataField members follow, stored in ViewState like the rest. CopyProperties copies each
        /// of them, but only GlobalFormat and GlobalFormatString affect rendering here.
        /// </summary>
        [DefaultValue(0)]
        public string ColName
        {
            get
            {
                object o = base.ViewState["ColName"];
                if (o != null)
                {
                    return (string)o;
                }

                return string.Empty;
            }
            set
            {
                ViewState["ColName"] = value;
                OnFieldChanged();
            }
        }

        [DefaultValue("")]
        public bool IsSum
        {
            get
            {
                object o = base.ViewState["IsSum"];
                if (o != null)
                {
                    return (bool)o;
                }

                return false;
            }
            set
            {
                ViewState["IsSum"] = value;
                OnFieldChanged();
            }
        }

        [DefaultValue("")]
        public decimal? SumDec
        {
            get
            {
                object o = base.ViewState["SumDec"];
                if (o != null)
                {
                    return (decimal?)o;
                }

                return null;
            }
            set
            {
                ViewState["SumDec"] = value;
                OnFieldChanged();
            }
        }

        [DefaultValue("")]
        public bool ColVisible
        {
            // Defaults to true when unset, as PrtVisible does.
            get
            {
                object o = base.ViewState["ColVisible"];
                if (o != null)
                {
                    return (bool)o;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                ViewState["ColVisible"] = value;
                OnFieldChanged();
            }
        }

        [DefaultValue("")]
        public bool PrtVisible
        {
            get
            {
                object o = base.ViewState["PrtVisible"];
                if (o != null)
                {
                    return (bool)o;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                ViewState["PrtVisible"] = value;
                OnFieldChanged();
            }
        }

        [DefaultValue(0)]
        public int ColFlag
        {
            get
            {
                object o = base.ViewState["ColFlag"];
                if (o != null)
                {
                    return (int)o;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                ViewState["ColFlag"] = value;
                OnFieldChanged();
            }
        }

        [DefaultValue("")]
        public GlobalFormatType GlobalFormat
        {
            // Defaults to Text, under which plain values pass through HTML encoding or trimming.
            get
            {
                object o = base.ViewState["GlobalFormat"];
                if (o != null)
                {
                    return (GlobalFormatType)o;
                }

                return GlobalFormatType.Text;
            }
            set
            {
                ViewState["GlobalFormat"] = value;
                OnFieldChanged();
            }
        }

        [DefaultValue("")]
        public string GlobalFormatString
        {
            // Empty by default; as a ToString format for dates and numbers, an empty string gives
            // the general form.
            get
            {
                object o = base.ViewState["GlobalFormatString"];
                if (o != null)
                {
                    return (string)o;
                }

                return string.Empty;
            }
            set
            {
                ViewState["GlobalFormatString"] = value;
                OnFieldChanged();
            }
        }

        [DefaultValue("")]
        public PriceGrantType PriceGrant
        {
            // Defaults to None; this class only stores and copies it.
            get
            {
                object o = base.ViewState["PriceGrant"];
                if (o != null)
                {
                    return (PriceGrantType)o;
                }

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
