/*
 * Defines a grid column field whose data cells hold a text box followed by a small "..." button,
 * configured through properties kept in ViewState. InitializeCell builds the two controls in a
 * cell and hooks OnBindingField to the text box's DataBinding event. During binding, the value
 * named by DataField is read from the row's data item, formatted by DataFormatString and
 * GlobalFormat, and put in the text box. The button then gets a client onclick script that calls
 * PopWindow with BtnURL, OpenParam and the text box's client ID. ExtractValuesFromCell reads the
 * text box back into the values dictionary under the DataField key, and CopyProperties carries
 * settings to clones made through CreateField.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace EVMETOR.WebControl
{
    /// <summary>
    /// 文本类型列表字段(操作样式)
    /// </summary>
    public class EditClickCellField : DataControlField, IDataField
    {
        /// <summary>
        /// Names the data item property shown and edited in this column. It is also part of each
        /// text box ID and is the key under which ExtractValuesFromCell stores the edited text.
        /// Like the other settings it lives in ViewState, so it survives postbacks, and each set
        /// calls OnFieldChanged to notify the owning control.
        /// </summary>
        [DefaultValue("")]
        public virtual string DataField
        {
            get {
                object o = base.ViewState["DataField"];
                if (o != null) {
                    return (string)o;
                }

                return string.Empty;
            }
            set {
                ViewState["DataField"] = value;
                OnFieldChanged();
            }
        }
       
        /// <summary>
        /// When true the text box is rendered read-only with a transparent background, and
        /// right-aligned if the column's ItemStyle is right-aligned.
        /// </summary>
        [DefaultValue(false)]
        public virtual Boolean ReadOnly
        {
            get {
                object o = base.ViewState["ReadOnly"];
                if (o != null) {
                    return (Boolean)o;
                }

	            return false;
            }
            set {
                ViewState["ReadOnly"] = value;
                OnFieldChanged();
            }
        }

      

        /// <summary>
        /// Only the exact string "{0:N2}" changes behavior in OnBindingField; any other value is
        /// never applied to the text.
        /// </summary>
        [DefaultValue("")]
        public virtual string DataFormatString
        {
            get {
                object o = base.ViewState["DataFormatString"];
                if (o != null) {
                    return (string)o;
                }

                return string.Empty;
            }
            set {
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
            get {
                object o = base.ViewState["TextCSS"];
                if (o != null) {
                    return (string)o;
                }

                return string.Empty;
            }
            set {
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
            get {
                object o = base.ViewState["ButtonCSS"];
                if (o != null) {
                    return (string)o;
                }

                return string.Empty;
            }
            set {
                ViewState["ButtonCSS"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// The button gets its onclick script only when both this and OpenParam are non-empty; both
        /// are placed in the script as single-quoted string arguments.
        /// </summary>
        [DefaultValue("")]
        public virtual string BtnURL
        {
            get {
                object o = base.ViewState["BtnURL"];
                if (o != null) {
                    return (string)o;
                }

                return string.Empty;
            }
            set {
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
            // Inserted into each text box's onkeyup script; 2000 when never set.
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
        /// When true, the onchange script passes a third argument, 'NegativeNum', to CheckTextEdit.
        /// </summary>
        [DefaultValue(false)]
        public virtual bool NegativeNum
        {
            get
            {
                object o = base.ViewState["NegativeNum"];
                if (o != null)
                {
                    return (bool)o;
                }

                return false;
            }
            set
            {
                ViewState["NegativeNum"] = value;
                OnFieldChanged();
            }
        }



        /// <summary>
        /// Supplies CloneField with a blank instance of this type, which CopyProperties then fills.
        /// </summary>
        protected override DataControlField CreateField()
        {
            return new EditClickCellField();
        }

        /// <summary>
        /// Reads the text only when the cell holds exactly two controls, as InitializeCell builds
        /// it; with any other count, null is stored under DataField. With two controls the first
        /// must be a TextBox, or InvalidOperationException is thrown. An existing key is
        /// overwritten, so extracting twice into the same dictionary leaves one entry.
        /// </summary>
        public override void ExtractValuesFromCell(System.Collections.Specialized.IOrderedDictionary dictionary, DataControlFieldCell cell, DataControlRowState rowState, bool includeReadOnly)
        {
            object value = null;
            if (cell.Controls.Count == 2)
            {
                TextBox txtbox = cell.Controls[0] as TextBox;
                if (txtbox == null)
                {
                    throw new InvalidOperationException("本模块必须存在控件对象!");
                }
                value = txtbox.Text;
            }

            if (dictionary.Contains(DataField))
                dictionary[DataField] = value;
            else
                dictionary.Add(DataField, value);
        }

        /// <summary>
        /// Copies this field's own settings onto the clone before the base call copies the
        /// inherited DataControlField settings. newField must be an EditClickCellField, as
        /// CreateField supplies, or the casts throw InvalidCastException.
        /// </summary>
        protected override void CopyProperties(DataControlField newField)
        {
            ((EditClickCellField)newField).DataField = this.DataField;
            ((EditClickCellField)newField).DataFormatString = this.DataFormatString;
            ((EditClickCellField)newField).ReadOnly = this.ReadOnly;
            ((EditClickCellField)newField).ButtonCSS = this.ButtonCSS;
            ((EditClickCellField)newField).BtnURL = this.BtnURL;
            ((EditClickCellField)newField).OpenParam = this.OpenParam;
            ((EditClickCellField)newField).TextCSS = this.TextCSS;
            ((EditClickCellField)newField).ButtonCSS = this.ButtonCSS;
            ((EditClickCellField)newField).ByteCount = this.ByteCount;
            ((EditClickCellField)newField).ColName = this.ColName;
            ((EditClickCellField)newField).GlobalFormat = this.GlobalFormat;
            ((EditClickCellField)newField).GlobalFormatString = this.GlobalFormatString;
            ((EditClickCellField)newField).IsSum = this.IsSum;
            ((EditClickCellField)newField).NegativeNum = this.NegativeNum;

            base.CopyProperties(newField);
        }

        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            // Base runs first so header and footer cells get their standard content; only data
            // cells receive the text box and button here.
            base.InitializeCell(cell, cellType, rowState, rowIndex);
            if (cellType == DataControlCellType.DataCell)
            {
                // Controls are built only when the cell does not already hold two, so a later call
                // on a built cell keeps the existing text box and button. The order matters:
                // ExtractValuesFromCell and the onclick wiring in OnBindingField read the text box
                // at index 0 and the button at index 1.
                if (cell.Controls.Count != 2)
                {
                    cell.Controls.Clear();

                    TextBox txtbox = new TextBox();
                    // The ID combines DataField and row index; for example, DataField "Qty" on row
                    // 3 gives "txtQty3".
                    txtbox.ID = "txt" + this.DataField + rowIndex.ToString();
                    // A change followed by leaving the box posts the page back.
                    txtbox.AutoPostBack = true;
                    // With the default ByteCount this renders as SetByteMaxLen(this.id,2000).
                    txtbox.Attributes.Add("onkeyup", "SetByteMaxLen(this.id," + ByteCount + ")");
                    // On focus, a non-empty value is selected. An empty box gets a single space,
                    // which the binding code treats as blank because it trims before testing.
                    txtbox.Attributes.Add("onfocus", "if(this.value && this.value != ''){this.select();}else{this.value=' ';this.select();}document.lastFocusElementId = this.id;");
                    // GlobalFormat's enum name is lower-cased and passed to CheckTextEdit; for
                    // example, Quantity becomes 'quantity'.
                    if (NegativeNum)
                        txtbox.Attributes.Add("onchange", "CheckTextEdit(this.id,'" + GlobalFormat.ToString().ToLower() + "','NegativeNum');");
                    else
                        txtbox.Attributes.Add("onchange", "CheckTextEdit(this.id,'" + GlobalFormat.ToString().ToLower() + "');");

                    txtbox.ReadOnly = ReadOnly;
                    if (ReadOnly)
                    {
                        txtbox.BackColor = System.Drawing.Color.Transparent;
                        if (this.ItemStyle.HorizontalAlign == HorizontalAlign.Right)
                        {
                            txtbox.Style.Add("text-align ", "right");
                        }
                    }
                    txtbox.CssClass = TextCSS;
                    txtbox.Attributes.Add("style", "width:98%");
                    cell.Controls.Add(txtbox);    // 前面是文本框，后面是button

                    Button button = new Button();
                    // The button is sized zero yet still rendered, and pressing Enter on it
                    // triggers its click, so its onclick script can run without a visible button.
                    button.Width = 0;
                    button.Height = 0;
                    button.Text = "...";
                    button.Visible = true;
                    button.Attributes.Add("onkeydown", "if(event.keyCode==13) { this.click();}");
                    cell.Controls.Add(button);
                }

                ((TextBox)cell.Controls[0]).BorderWidth = 0;

                // Binding is wired only for a named, visible field. Removing the handler before
                // adding it keeps a single subscription when InitializeCell runs more than once on
                // the same text box.
                if (this.DataField.Length != 0 && Visible)
                {
                    TextBox txtbox;
                    txtbox = cell.Controls[0] as TextBox;
                    txtbox.DataBinding -= new EventHandler(OnBindingField);
                    txtbox.DataBinding += new EventHandler(OnBindingField);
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
            // InitializeCell attaches this handler only to the text box, so binding takes the
            // TextBox branch; the TableCell branch would write HTML-encoded view text straight
            // into a cell.
            Control ctl = (Control)sender;
            if (ctl is TableCell)// 不使用这个
            {
                // 用于显示处于确认前的内容。
                TableCell cell = (TableCell)ctl;
                cell.Text = System.Web.HttpUtility.HtmlEncode(this.LookupValueForView(ctl.NamingContainer));
            }
            else if (ctl is TextBox)    // 使用这个
            {
                // 显示第一个控件，文本输入框中的值
                TextBox txtbox = (TextBox)ctl;
                string s_val = string.Empty;
                // At design time the placeholder from GetDesignValue is shown; at run time the
                // row's DataField value is read, with null becoming an empty string.
                if (this.DesignMode)
                {
                    s_val = this.LookupValueForView(ctl.NamingContainer);
                }
                else
                {
                    s_val = this.LookupValueForEdit(ctl.NamingContainer);
                }

                // For "{0:N2}" at run time the value is first normalized to two decimals, and an
                // empty value becomes "0.00"; for example, "12.5" gives "12.50". Text that is not
                // a number throws FormatException.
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

                if (s_val == null)
                {
                    s_val = string.Empty;
                }

                // Blank values and the HTML "&nbsp;" placeholder leave the text box unchanged.
                if (!string.IsNullOrEmpty(s_val) && !String.IsNullOrEmpty(s_val.Trim()) && !s_val.Trim().Equals("&nbsp;"))
                {
                    // Each number or date type reparses the trimmed text with the current culture,
                    // reformats it with GlobalFormatString and copies the result to the tooltip.
                    // For example, Quantity with "0.000" turns "12.50" into "12.500". Unparseable
                    // text throws FormatException, and a type not listed leaves the text box as it
                    // was.
                    switch(this.GlobalFormat)
                    {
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
                        case GlobalFormatType.Text:
                            // In the Text case "{0:N2}" is applied again through String.Format,
                            // which adds group separators. For example, 1234.5 becomes "1234.50"
                            // above and then "1,234.50" under a culture that groups with commas.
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
                    }
                }

                // 显示第二个控件，按钮的JS脚本

                if (!String.IsNullOrEmpty(this.BtnURL) && !String.IsNullOrEmpty(this.OpenParam))
                {
                    ((txtbox.Parent.Controls[1]) as Button).Attributes.Add("onclick", "PopWindow('" + this.BtnURL + "','" + this.OpenParam + "','" + txtbox.ClientID + "');setTimeout(function(){try{TextFocus('" + txtbox.ClientID + "')}catch(e){}},300);");
                }
            }
        }

        /// <summary>
        /// Gets the row's data item from the naming container and reads DataField by name through
        /// DataBinder; a null container throws HttpException.
        /// </summary>
        protected virtual string LookupValueForEdit(Control container)
        {
            if (container == null)
            {
                throw new System.Web.HttpException("No data bound container");
            }
            object obj2 = DataBinder.GetDataItem(container);
            // A null or DBNull data value turns into an empty string.
            return Convert.ToString(DataBinder.GetPropertyValue(obj2, DataField));
        }

        /// <summary>
        /// Returns the design placeholder in design mode. Otherwise it reads DataField and calls
        /// ToString on the value directly, without the Convert.ToString step of LookupValueForEdit.
        /// </summary>
        protected virtual string LookupValueForView(Control container)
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
            return DataBinder.GetPropertyValue(obj2, DataField).ToString();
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
        /// The members from here on come from IDataField and are kept in ViewState the same way; of
        /// them, only GlobalFormat and GlobalFormatString affect rendering in this class.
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
            // Null until set; a stored value is read back through a cast to decimal?.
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

        /// <summary>
        /// 数据类型
        /// </summary>
        [DefaultValue("")]
        public GlobalFormatType GlobalFormat
        {
            // Defaults to Text, which puts plain values in the box trimmed and otherwise
            // unchanged.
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
            // Empty by default; it is passed to ToString for dates and numbers, where an empty
            // format gives the general form.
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

        /// <summary>
        /// 价格保密类型
        /// </summary>
        [DefaultValue("")]
        public PriceGrantType PriceGrant
        {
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
