/*
 * Defines a grid column whose data cells each hold an editable text box followed by a "..."
 * button, and reads the text back when the row's values are extracted. Settings are kept in the
 * field's ViewState, and every setter calls OnFieldChanged so the owning control can refresh.
 * InitializeCell builds the two controls when a cell does not already hold two, and hooks the text
 * box's DataBinding to OnBindingField. OnBindingField looks up the DataField value from the row's
 * data item, formats it by GlobalFormat and attaches the popup script to the button.
 * ExtractValuesFromCell relies on the same layout: the text box at index 0 and the button at index
 * 1.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Web.UI;
using System.Web;
using System.Web.UI.WebControls;
using System.Collections.Specialized;
using EVMETOR.WebControl;

namespace EVMETOR.WebControlNew
{
	/// <summary>
	/// EditClickCellField 用被选中的内容，重置模板
	/// </summary>
	public class EditClickCellField : DataControlField, IDataField
	{
        /// <summary>
        /// 列名
        /// </summary>
        public string ColName 
        {
            get
            {
                // Each property here follows the same pattern: a missing ViewState entry yields
                // the default (here an empty string), and the setter stores the value and then
                // calls OnFieldChanged. InitializeCell lowercases ColName before comparing it or
                // writing it to the colName attribute, so "Pay_Way" behaves like "pay_way".
                object obj = this.ViewState["ColName"];
                if (obj != null)
                    return ((string)(obj));
                return string.Empty;
            }
            set
            {
                this.ViewState["ColName"] = value;
                this.OnFieldChanged();
            }
	
        }

        /// <summary>
        /// 添加统计功能
        /// </summary>
        public bool IsSum
        {
            get
            {
                // IsSum is written as "True" or "False" into the isSum attribute of both the text
                // box and the data cell.
                object obj = this.ViewState["IsSum"];
                if (obj != null)
                    return ((bool)(obj));
                return false;
            }
            set
            {
                this.ViewState["IsSum"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// 统计用的列值
        /// </summary>
        public decimal? SumDec
        {
            get
            {
                // SumDec is nullable, so null rather than zero means no value has been stored.
                object obj = this.ViewState["SumDec"];
                if (obj != null)
                    return ((decimal?)(obj));
                return null;
            }
            set
            {
                this.ViewState["SumDec"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// 是否显示在列上
        /// </summary>
        public bool ColVisible
        {
            get
            {
                // Defaults to true when never set.
                object obj = this.ViewState["ColVisible"];
                if (obj != null)
                    return ((bool)(obj));
                return true;
            }
            set
            {
                this.ViewState["ColVisible"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// 是否显示列在打印纸上
        /// </summary>
        public bool PrtVisible
        {
            get
            {
                object obj = this.ViewState["PrtVisible"];
                if (obj != null)
                    return ((bool)(obj));
                return true;
            }
            set
            {
                this.ViewState["PrtVisible"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// 列标志[1:横向表格,2:竖版表格,4:横版交叉表格,8:竖版交叉表格,16:竖版表格(强制横排)]
        /// </summary>
        public int ColFlag
        {
            get
            {
                object obj = this.ViewState["ColFlag"];
                if (obj != null)
                    return ((int)(obj));
                return 0;
            }
            set
            {
                this.ViewState["ColFlag"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// 全局使用的类型
        /// </summary>
        public GlobalFormatType GlobalFormat
        {
            get
            {
                // GlobalFormat picks the formatting branch in OnBindingField. Its enum name,
                // lowercased, is passed to CheckTextEdit in the onchange script, and the name as
                // is goes into the globalFormat attributes.
                object obj = this.ViewState["GlobalFormat"];
                if (obj != null)
                    return ((GlobalFormatType)(obj));
                return GlobalFormatType.Text;
            }
            set
            {
                this.ViewState["GlobalFormat"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// 格式化输出样式
        /// </summary>
        public string GlobalFormatString
        {
            get
            {
                // Used as the .NET format string for Date, Quantity, Price and Money values. When
                // it is empty, ToString falls back to the general format, so decimal 1234.5 stays
                // "1234.5".
                object obj = this.ViewState["GlobalFormatString"];
                if (obj != null)
                    return ((string)(obj));
                return string.Empty;
            }
            set
            {
                this.ViewState["GlobalFormatString"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// 添加权限控制
        /// </summary>
        public PriceGrantType PriceGrant
        {
            get
            {
                object obj = this.ViewState["PriceGrant"];
                if (obj != null)
                    return ((PriceGrantType)(obj));
                return PriceGrantType.None;
            }
            set
            {
                this.ViewState["PriceGrant"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// 要绑定的列名
        /// </summary>
		public virtual string DataField
		{
			get {
				// DataField names the property read from each row's data item. It is also part of
				// the text box ID and is the key under which ExtractValuesFromCell stores the
				// edited text.
				object obj = this.ViewState["DataField"];
				if ((obj != null))
				{
					return ((string)(obj));
				}
				return string.Empty; }
			set {
				this.ViewState["DataField"] = value;
				this.OnFieldChanged();
			}
		}
		
        /// <summary>
        /// 是否只读
        /// </summary>
		public virtual bool ReadOnly
		{
			get {
				// ReadOnly sets the text box's ReadOnly flag and, when true, also gives the box a
				// transparent background.
				object obj = this.ViewState["ReadOnly"];
				if ((obj != null))
				{
					return ((bool)(obj));
				}
				return false; }
			set {
				this.ViewState["ReadOnly"] = value;
				this.OnFieldChanged();
			}
		}

		/// <summary>
		/// 格式
		/// </summary>
		public virtual string DataFormatString
		{
			get {
				// OnBindingField reacts only to the exact string "{0:N2}"; any other value,
				// including the empty default, has no effect there.
				object obj = this.ViewState["DataFormatString"];
				if ((obj != null))
				{
					return ((string)(obj));
				}
				return string.Empty; }
			set {
				this.ViewState["DataFormatString"] = value;
				this.OnFieldChanged();
			}
		}

		/// <summary>
		/// 文本透明CSS样式
		/// </summary>
		public virtual string TextCSS
		{
			get 
			{
				// Applied as the CssClass of the text box.
				object obj = this.ViewState["TextCSS"];
				if ((obj != null))
				{
					return ((string)(obj));
				}
				return string.Empty;
			}
			set
			{
				this.ViewState["TextCSS"] = value;
				this.OnFieldChanged();
			}
		}

		/// <summary>
		/// 按钮CSS
		/// </summary>
		public virtual string ButtonCSS
		{
			get 
			{
				// Applied to the "..." button only when IsAutoSelect is on and ColName is one of
				// the four names checked in InitializeCell.
				object obj = this.ViewState["ButtonCSS"];
				if ((obj != null))
				{
					return ((string)(obj));
				}
				return string.Empty;
			}
			set
			{
				this.ViewState["ButtonCSS"] = value;
				this.OnFieldChanged();
			}
		}

		/// <summary>
		/// Url
		/// </summary>
		public virtual string BtnURL
		{
			get 
			{
				// BtnURL and OpenParam must both be non-empty before OnBindingField attaches the
				// PopWindow onclick script to the button.
				object obj = this.ViewState["BtnURL"];
				if ((obj != null))
				{
					return ((string)(obj));
				}
				return string.Empty;
			}
			set
			{
				this.ViewState["BtnURL"] = value;
				this.OnFieldChanged();
			}
		}
        /// <summary>
        /// OpenParm
        /// </summary>
		public virtual string OpenParam
		{
			get 
			{
				object obj = this.ViewState["OpenParam"];
				if ((obj != null))
				{
					return ((string)(obj));
				}
				return string.Empty;
			}
			set
			{
				this.ViewState["OpenParam"] = value;
				this.OnFieldChanged();
			}
		}

        /// <summary>
        /// Copied onto each text box's AutoPostBack, so when true a changed value posts the page
        /// back.
        /// </summary>
        public virtual bool AutoPostBack
        {
            get
            {
                object obj = this.ViewState["AutoPostBack"];
                if ((obj != null))
                {
                    return ((bool)(obj));
                }
                return false;
            }
            set
            {
                this.ViewState["AutoPostBack"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// 最大字节数
        /// </summary>
        public virtual int ByteCount
        {
            // ByteCount is the limit passed to the client SetByteMaxLen call on every keyup. When
            // unset it is 2000.
            get
            {
                object obj = this.ViewState["ByteCount"];
                if ((obj != null))
                {
                    return ((int)(obj));
                }
                return 2000;
            }
            set
            {
                this.ViewState["ByteCount"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// 可以输入负数
        /// </summary>
        public virtual bool NegativeNum
        {
            get
            {
                // When true, the onchange script passes 'NegativeNum' as an extra argument to
                // CheckTextEdit.
                object obj = this.ViewState["NegativeNum"];
                if ((obj != null))
                {
                    return ((bool)(obj));
                }
                return false;
            }
            set
            {
                this.ViewState["NegativeNum"] = value;
                this.OnFieldChanged();
            }
        }


        /// <summary>
        /// IsAutoSelect switches the text box width and the button's look according to ColName.
        /// When false, the text box takes full width and the button is hidden.
        /// </summary>
        public virtual bool IsAutoSelect
        {
            get
            {
                object obj = this.ViewState["IsAutoSelect"];
                if ((obj != null))
                {
                    return ((bool)(obj));
                }
                return false;
            }
            set
            {
                this.ViewState["IsAutoSelect"] = value;
                this.OnFieldChanged();
            }
        }


		/// <summary>
		/// Create field
		/// </summary>
		protected override DataControlField CreateField()
		{
			// CloneField calls this to get a blank instance, and CopyProperties then fills it.
			return new EditClickCellField();
		}

        /// <summary>
        /// Extract Values From Cell
        /// </summary>
		public override void ExtractValuesFromCell(IOrderedDictionary dictionary, 
			DataControlFieldCell cell, DataControlRowState rowState,
			bool includeReadOnly)
		{
			// newValue stays null unless the cell holds exactly two controls, as built in
			// InitializeCell. The key is then still written, with a null value.
			object newValue = null;
            if (cell.Controls.Count == 2)
            {
                // Index 0 must be a TextBox; any other control in that position throws
                // InvalidOperationException.
                TextBox txt = (cell.Controls[0] as TextBox);
                if (txt == null)
                {
                    throw new System.InvalidOperationException("本模块必须存在控件对象!");
                }
                newValue = txt.Text;
            }
			// An existing key is overwritten, so if two columns share a DataField the value
			// extracted last is kept.
			if (dictionary.Contains(DataField))
                dictionary[DataField] = newValue;  
            else
                dictionary.Add(DataField, newValue);
		}
		
	    /// <summary>
	    /// Copy Properties
	    /// </summary>		
		protected override void CopyProperties(DataControlField newField)
		{
		    ((EditClickCellField)(newField)).DataField = this.DataField;
			((EditClickCellField)(newField)).DataFormatString = this.DataFormatString;
			((EditClickCellField)(newField)).ReadOnly = this.ReadOnly;
			((EditClickCellField)(newField)).ButtonCSS = this.ButtonCSS;
			((EditClickCellField)(newField)).BtnURL = this.BtnURL;
			((EditClickCellField)(newField)).OpenParam = this.OpenParam;
			((EditClickCellField)(newField)).TextCSS = this.TextCSS;
			((EditClickCellField)(newField)).ButtonCSS = this.ButtonCSS;
            ((EditClickCellField)(newField)).ByteCount = this.ByteCount;
			((EditClickCellField)(newField)).ColName = this.ColName;
			((EditClickCellField)(newField)).GlobalFormat = this.GlobalFormat;
			((EditClickCellField)(newField)).GlobalFormatString = this.GlobalFormatString;
			((EditClickCellField)(newField)).IsSum = this.IsSum;
			((EditClickCellField)(newField)).AutoPostBack = this.AutoPostBack;
			((EditClickCellField)(newField)).NegativeNum = this.NegativeNum;
			((EditClickCellField)(newField)).IsAutoSelect = this.IsAutoSelect;
			// The base copy runs after this class's own properties. The list here covers the
			// ViewState values used when the cell is rendered and validated.
			base.CopyProperties(newField);
		}

		/// <summary>
		/// Initialize Cell
		/// </summary>		
		public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
		{
			// The base implementation supplies the standard content, such as header text. Only
			// data and footer cells get extra work here.
			base.InitializeCell(cell, cellType, rowState, rowIndex);
			if (cellType == DataControlCellType.DataCell)
			{
                // A cell that already holds two controls is reused as is. Any other cell is
                // cleared and rebuilt, which keeps the text box at index 0 and the button at index
                // 1.
                if (cell.Controls.Count != 2)
				{
                    cell.Controls.Clear();
				    TextBox txtBox = new TextBox();
                    // The ID combines DataField and row index: DataField "qty" on row 3 gives
                    // "txtqty3", so IDs stay distinct per row.
                    txtBox.ID = "txt" + DataField + rowIndex;
				    txtBox.AutoPostBack = AutoPostBack;
				    txtBox.Attributes.Add("onkeyup", "SetByteMaxLen(this.id," + ByteCount + ")");
				    // On focus the script selects the existing text. An empty box instead gets a
				    // single space, which is then selected. The box's id is recorded in
				    // document.lastFocusElementId.
				    txtBox.Attributes.Add("onfocus", "if(this.value && this.value != ''){this.select();}else{this.value=' ';this.select();}document.lastFocusElementId = this.id;");
                    if (NegativeNum)
                    {
                        // GlobalFormat's enum name is lowercased for the script, so Money becomes
                        // 'money'. onCellEdit is called only if the page defines it as a function.
                        txtBox.Attributes.Add("onchange", "CheckTextEdit(this.id,'" + GlobalFormat.ToString().ToLower() + "','NegativeNum');if(typeof(onCellEdit)==='function') onCellEdit(this);");
                    }
                    else
                    {
                        txtBox.Attributes.Add("onchange", "CheckTextEdit(this.id,'" + GlobalFormat.ToString().ToLower() + "');if(typeof(onCellEdit)==='function') onCellEdit(this);");
                    }
				    txtBox.ReadOnly = ReadOnly;
				    if (ReadOnly)
				    {
				        txtBox.BackColor = Color.Transparent;
				        if (this.ItemStyle.HorizontalAlign == HorizontalAlign.Right)
				            txtBox.Style.Add("text-align ", "right");
				    }				
				    txtBox.CssClass = TextCSS;

                        // With IsAutoSelect, pay_way, fee_code and charge_no get 90% width and
                        // casher_id gets 79%, leaving room for the visible button. Any other
                        // column name gets no width style at all.
                        if (this.IsAutoSelect)
                        {
                            if (this.ColName.ToLower() == "pay_way")
                            {
                                txtBox.Attributes.Add("style", "width:90%");
                            }
                            else if (this.ColName.ToLower() == "casher_id")
                            {
                                txtBox.Attributes.Add("style", "width:79%");
                            }
                            else if (this.ColName.ToLower() == "fee_code" || this.ColName.ToLower() == "charge_no")
                            {
                                txtBox.Attributes.Add("style", "width:90%");
                            }
                        }
                        else
                        {
                            txtBox.Attributes.Add("style", "width:100%");
                        }                    
				    
				    // These attributes let client script read the column name, format and sum flag
				    // straight from the input element.
				    txtBox.Attributes.Add("colName", this.ColName.ToLower());
				    txtBox.Attributes.Add("globalFormat", this.GlobalFormat.ToString());
                    txtBox.Attributes.Add("isSum", this.IsSum.ToString());
				    cell.Controls.Add(txtBox);

				    // A button is added in every case, so ExtractValuesFromCell sees two controls
				    // and OnBindingField finds the button at Controls[1]. With IsAutoSelect and
				    // any other column name, the button keeps its default size and has no text.
				    Button popButton = new Button();
                    if (this.IsAutoSelect)
                    {
                        if (this.ColName.ToLower() == "casher_id" || this.ColName.ToLower() == "pay_way" || this.ColName.ToLower() == "fee_code" || this.ColName.ToLower() == "charge_no")
                        {
                            popButton.CssClass = ButtonCSS;
                            popButton.Width = 20;
                            popButton.Height = 18;
                            popButton.Text = "...";
                            popButton.Attributes.Add("onkeydown", "if(event.keyCode==13) { this.click();}");
                        }
                    }
                    else
                    {
                        // Without IsAutoSelect the button is zero-sized and not visible, so it is
                        // not rendered, but it still occupies index 1.
                        popButton.Width = 0;
                        popButton.Height = 0;
                        popButton.Text = "...";
                        popButton.Visible = false;
                        popButton.Attributes.Add("onkeydown", "if(event.keyCode==13) { this.click();}");
                    }				    
				    cell.Controls.Add(popButton);
				}
				
				// These attributes are added on every call, for reused cells as well as new ones.
				cell.Attributes.Add("colName", this.ColName.ToLower());
                cell.Attributes.Add("isSum", this.IsSum.ToString());
                ((TextBox)cell.Controls[0]).BorderWidth = 0;				
				// Binding is hooked only when DataField is set and the column is visible. Removing
				// the handler before adding it leaves a single subscription when a reused cell is
				// initialized again.
				if (DataField.Length != 0 && this.Visible)
				{
					TextBox bindField = (cell.Controls[0] as TextBox);
					bindField.DataBinding -= this.OnBindingField;
					bindField.DataBinding +=  this.OnBindingField;
				}
			}
            else if (cellType == DataControlCellType.Footer)
            {
                // The footer cell carries the column name, row index and format name as
                // attributes; no controls are added to it.
                cell.Attributes.Add("footColName", this.ColName.ToLower());
                cell.Attributes.Add("rowIndex", rowIndex.ToString());
                cell.Attributes.Add("globalFormat", this.GlobalFormat.ToString());
            }
		}

		/// <summary>
		/// 绑定字段
		/// </summary>
		protected virtual void OnBindingField(object sender, EventArgs e)
		{
            // The text box wired in InitializeCell takes the TextBox branch. The TableCell branch
            // writes HTML-encoded text directly into the cell.
            Control c = (Control)sender;
            if (c is TableCell)
			{
                TableCell cell = (TableCell)c;
				cell.Text = HttpUtility.HtmlEncode(LookupValueForView(c.NamingContainer));
			}
			else if (c is TextBox)
			{
				TextBox txtBox = (TextBox)c;
				string dataResult = string.Empty;
				// In the designer, the placeholder from GetDesignValue is shown instead of looking
				// up data.
				if (DesignMode)
					dataResult = LookupValueForView(c.NamingContainer);
				else 
					dataResult = LookupValueForEdit(c.NamingContainer);
				
				// With "{0:N2}" at run time, the value is first normalised to two decimals:
				// "1234.5" becomes "1234.50", and an empty value becomes "0.00". Either result
				// then passes the emptiness check below.
				if (DataFormatString.Equals("{0:N2}") && !DesignMode)
				{
                    if (!string.IsNullOrEmpty(dataResult))
					    dataResult = Convert.ToDecimal(dataResult).ToString("0.00");
					else
					    dataResult = "0.00";
				}
				
				if (dataResult == null)
					dataResult = string.Empty;
					
				// Empty text, blank text and the literal "&nbsp;" leave the text box untouched. In
				// that case the box shows no value and has no tooltip.
				if (!string.IsNullOrEmpty(dataResult) && !string.IsNullOrEmpty(dataResult.Trim()) && !dataResult.Trim().Equals("&nbsp;"))
                {
                    switch (this.GlobalFormat)
                    {
                        case GlobalFormatType.Date:
                            // Parsing uses the current culture, and text that is not a valid date
                            // throws FormatException.
                            txtBox.Text = DateTime.Parse(dataResult.Trim()).ToString(this.GlobalFormatString);
                            txtBox.ToolTip = txtBox.Text;
                            break;

                        case GlobalFormatType.Quantity:
                            // With GlobalFormatString "#,##0.00", "1234.5" is shown as "1,234.50",
                            // using the current culture's separators. Non-numeric text throws
                            // FormatException.
                            txtBox.Text = decimal.Parse(dataResult.Trim()).ToString(this.GlobalFormatString);
                            txtBox.ToolTip = txtBox.Text;
                            break;

                        case GlobalFormatType.Price:
                            txtBox.Text = decimal.Parse(dataResult.Trim()).ToString(this.GlobalFormatString);
                            txtBox.ToolTip = txtBox.Text;
                            break;

                        case GlobalFormatType.Money:
                            txtBox.Text = decimal.Parse(dataResult.Trim()).ToString(this.GlobalFormatString);
                            txtBox.ToolTip = txtBox.Text;
                            break;

                        case GlobalFormatType.Text:
                            // Under "{0:N2}", the already normalised value is formatted again with
                            // N2, which adds group separators: "1234.50" becomes "1,234.50" in an
                            // en-US culture.
                            if (DataFormatString.Equals("{0:N2}"))
                            {
                                dataResult = string.Format(DataFormatString, decimal.Parse(dataResult));
                                txtBox.Text = dataResult;
                            }
                            else
                                txtBox.Text = dataResult.Trim();
                            txtBox.ToolTip = txtBox.Text;							
                            break;
                    }
                }
				// The button is found as index 1 of the text box's parent, matching the layout
				// from InitializeCell. The onclick opens PopWindow with the URL, the parameter and
				// the text box's client ID. After 300 ms it refocuses the box through TextFocus
				// and ignores any script error.
				if (!string.IsNullOrEmpty(this.BtnURL) 
					&& !string.IsNullOrEmpty(this.OpenParam))
				{
					Button pop = txtBox.Parent.Controls[1] as Button;
					pop.Attributes.Add("onclick", "PopWindow('" + this.BtnURL + "','"
						+ this.OpenParam + "','" + txtBox.ClientID +"');"
						+ "setTimeout(function(){try{TextFocus('" +  txtBox.ClientID + "')}catch(e){}},300);");					
				}
			}
		}
		
		/// <summary>
        /// 查找编辑值
        /// </summary>        
		protected virtual string LookupValueForEdit(Control container)
		{
			// A null container means the control is not inside a data-bound row, and this is
			// reported as HttpException.
			if (container == null)
				throw new System.Web.HttpException("No data bound container");
			// A null value from GetPropertyValue is returned as an empty string.
			object dataItem = DataBinder.GetDataItem(container);
			return Convert.ToString(DataBinder.GetPropertyValue(dataItem, DataField));
		}        

	    /// <summary>
        /// 查找显示值
        /// </summary>
		protected virtual string LookupValueForView(Control container)
		{
			if (container == null)
				throw new System.Web.HttpException("No data bound container");
			if (DesignMode)
				return GetDesignValue();
			else
			{
				// Outside the designer this reads the same value as LookupValueForEdit.
				object dataItem = DataBinder.GetDataItem(container);
				return Convert.ToString(DataBinder.GetPropertyValue(dataItem, DataField));
			}
		}
		
	    /// <summary>
        /// 在设计窗体模式的输入
        /// </summary>
		protected virtual string GetDesignValue()
		{
			// Fixed placeholder text used in design mode.
			return "文本框输入";
		}
	}
}
