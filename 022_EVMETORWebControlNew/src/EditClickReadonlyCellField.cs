/*
 * Defines a grid column for values that are picked rather than typed. Each data cell shows the
 * display text in a label, keeps the underlying value in a hidden text box, and has a "..." button
 * beside them. Settings are kept in ViewState, and each setter calls OnFieldChanged.
 * InitializeCell lays out a one-row, two-cell table holding these controls and hooks both the text
 * box and the label to OnBindingField. That handler reads DataTextField for the label and
 * DataValueField for the text box from the row's data item, through LookupValueForEdit or
 * LookupValueForView, and formats each value by GlobalFormat.
 */
using System;
using System.Drawing;
using System.Web.UI;
using System.Web;
using System.Web.UI.WebControls;
using EVMETOR.WebControl;

namespace EVMETOR.WebControlNew
{
	/// <summary>
	/// EditClickReadonlyCellField 只读不编辑，编辑内容，重置模板
	/// </summary>
	public class EditClickReadonlyCellField : DataControlField, IDataField
	{
		/// <summary>
		/// DataValueField names the data item property stored in the hidden text box, and it is
		/// part of the IDs of both the text box and the label. Binding is hooked only when it is
		/// non-empty.
		/// </summary>
		public virtual string DataValueField
		{
			get {
				object obj = this.ViewState["DataValueField"];
				if ((obj != null))
				{
					return ((string)(obj));
				}
				return string.Empty; }
			set {
				this.ViewState["DataValueField"] = value;
				this.OnFieldChanged();
			}
		}
		
		/// <summary>
		/// DataTextField names the data item property whose value is shown in the label.
		/// </summary>
		public virtual string DataTextField
		{
			get {
				object obj = this.ViewState["DataTextField"];
				if ((obj != null))
				{
					return ((string)(obj));
				}
				return string.Empty; }
			set {
				this.ViewState["DataTextField"] = value;
				this.OnFieldChanged();
			}
		}

        /// <summary>
        /// 是否只读
        /// </summary>
		public virtual bool ReadOnly
		{
			get {
				// When true, the hidden text box gets a transparent background and, for
				// right-aligned columns, right-aligned text.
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
		/// In OnBindingField only the exact value "{0:N2}" has an effect, for both the label and
		/// the text box.
		/// </summary>
		public virtual string DataFormatString
		{
			get {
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
		/// 透明CSS样式
		/// </summary>
		public virtual string TextCSS
		{
			get 
			{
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
				// Applied to the "..." button in every rebuilt cell.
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
				// Kept in ViewState and carried over to clones by CopyProperties.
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
        /// 最大字符数
        /// </summary>
        public virtual int ByteCount
        {
            get
            {
                // Passed to SetByteMaxLen on every keyup of the hidden text box; defaults to 2000.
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
		/// Create field
		/// </summary>
		protected override DataControlField CreateField()
		{
			// Paired with CopyProperties when the field is cloned.
			return new EditClickReadonlyCellField();
		}
		
	    /// <summary>
	    /// Copy Properties
	    /// </summary>		
		protected override void CopyProperties(DataControlField newField)
		{
		    ((EditClickReadonlyCellField)(newField)).DataValueField = this.DataValueField;
		    ((EditClickReadonlyCellField)(newField)).DataTextField = this.DataTextField;
			((EditClickReadonlyCellField)(newField)).DataFormatString = this.DataFormatString;
			((EditClickReadonlyCellField)(newField)).ReadOnly = this.ReadOnly;
			((EditClickReadonlyCellField)(newField)).ButtonCSS = this.ButtonCSS;
			((EditClickReadonlyCellField)(newField)).BtnURL = this.BtnURL;
			((EditClickReadonlyCellField)(newField)).OpenParam = this.OpenParam;
			((EditClickReadonlyCellField)(newField)).TextCSS = this.TextCSS;
			((EditClickReadonlyCellField)(newField)).ButtonCSS = this.ButtonCSS;
            ((EditClickReadonlyCellField)(newField)).ByteCount = this.ByteCount;
            ((EditClickReadonlyCellField)(newField)).ColName = this.ColName;
            ((EditClickReadonlyCellField)(newField)).IsSum = this.IsSum;
            ((EditClickReadonlyCellField)(newField)).SumDec = this.SumDec;
            ((EditClickReadonlyCellField)(newField)).ColVisible = this.ColVisible;
            ((EditClickReadonlyCellField)(newField)).PrtVisible = this.PrtVisible;
            ((EditClickReadonlyCellField)(newField)).ColFlag = this.ColFlag;
            ((EditClickReadonlyCellField)(newField)).GlobalFormat = this.GlobalFormat;
            ((EditClickReadonlyCellField)(newField)).GlobalFormatString = this.GlobalFormatString;
            ((EditClickReadonlyCellField)(newField)).PriceGrant = this.PriceGrant;
			// The list includes the column properties declared at the end of the class, so a clone
			// keeps its ColName, sum, visibility, flag, format and grant settings.
			base.CopyProperties(newField);
		}

		/// <summary>
		/// Initialize Cell
		/// </summary>		
		public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
		{
			// Only data cells get the custom layout; other cell types keep the base content.
			base.InitializeCell(cell, cellType, rowState, rowIndex);
			if (cellType == DataControlCellType.DataCell)
			{
                if (cell.Controls.Count != 2)
				{
					// Anything already in the cell is dropped before the table is added, so the
					// lookups below find the table at index 0.
					cell.Controls.Clear();
					Table tab = new Table();
					
					TableRow tr = new TableRow();
					TableCell tc = new TableCell();
					TextBox txtBox = new TextBox();
					// IDs are "txt" or "label" plus DataValueField and the row index, giving
					// "txtcode2" and "labelcode2" for field code on row 2.
					txtBox.ID = "txt" + DataValueField + rowIndex;
					// AutoPostBack is always on here, whatever the other settings, so a change to
					// the box's value posts the page back.
					txtBox.AutoPostBack = true;
                    txtBox.Attributes.Add("onkeyup", "SetByteMaxLen(this.id," + ByteCount + ")");
					// The __readonlyfield attribute marks this input for client script. The
					// display:none style below hides it, so only the label is seen.
					txtBox.Attributes.Add("__readonlyfield", "true");
					if (ReadOnly)
					{
						txtBox.BackColor = Color.Transparent;
						if (this.ItemStyle.HorizontalAlign == HorizontalAlign.Right)
							txtBox.Style.Add("text-align ", "right");
					}
					txtBox.Style.Add("display", "none");
					tc.BorderWidth = Unit.Pixel(0);
					tc.Controls.Add(txtBox);
					
					Label lblText = new Label();
					lblText.ID = "label" + DataValueField + rowIndex;	
					if (this.ItemStyle.HorizontalAlign == HorizontalAlign.Right)
						lblText.Style.Add("text-align ", "right");
					else
						lblText.Style.Add("text-align ", "left");
					// The label fills the first table cell, and its alignment follows the column's
					// ItemStyle.
					lblText.Width = Unit.Percentage(100);
					tc.Controls.Add(lblText);
					
					tr.Cells.Add(tc);
					
					tc = new TableCell();
					// The second table cell is fixed at 20 pixels to hold the 20×18 button.
					// Pressing Enter on the button triggers its click.
					tc.Width = Unit.Pixel(20);
					Button popButton = new Button();
					popButton.CssClass = ButtonCSS;
					popButton.Width = 20;
					popButton.Height = 18;
					popButton.Text = "...";
					popButton.Attributes.Add("onkeydown", "if(event.keyCode==13) { this.click();}");
					tc.BorderWidth = Unit.Pixel(0);
					tc.Controls.Add(popButton);
					
					tr.HorizontalAlign = HorizontalAlign.Right;
					
					tr.Cells.Add(tc);
					
					tab.Rows.Add(tr);
					tab.BorderWidth = Unit.Pixel(0);
					// The table spans 99% of the cell's width and height and has no border.
					tab.Width = Unit.Percentage(99);
					tab.Height = Unit.Percentage(99);
					
					cell.Controls.Add(tab);
				}
				
				((TextBox)((Table)cell.Controls[0]).Rows[0].Cells[0].Controls[0]).BorderWidth = 0;
				// Both controls are reached by position: the table at cell index 0, then its first
				// row and first cell, with the text box at 0 and the label at 1. Removing each
				// handler before adding it keeps a single subscription if the cell is initialized
				// again.
				if (DataValueField.Length != 0 && this.Visible)
				{
					TextBox bindField = ((Table)cell.Controls[0]).Rows[0].Cells[0].Controls[0] as TextBox;
					bindField.DataBinding -= this.OnBindingField;
					bindField.DataBinding +=  this.OnBindingField;
					
					Label lblBindField = ((Table)cell.Controls[0]).Rows[0].Cells[0].Controls[1] as Label;
					lblBindField.DataBinding -= this.OnBindingField;
					lblBindField.DataBinding +=  this.OnBindingField;
				}
			}
		}

		/// <summary>
		/// 绑定字段：标签显示文本值，隐藏文本框保存值
		/// </summary>
		protected virtual void OnBindingField(object sender, EventArgs e)
		{
            // Three kinds of sender are handled. A TableCell gets encoded DataTextField text, the
            // label gets formatted display text, and the hidden text box gets the formatted value.
            Control c = (Control)sender;
            if (c is TableCell)
			{
                TableCell cell = (TableCell)c;
				cell.Text = HttpUtility.HtmlEncode(LookupValueForView(c.NamingContainer, DataTextField));
			}
			else if (c is Label)
			{
				Label lblText = (Label)c;
				string dataResult = string.Empty;
				if (DesignMode)
					dataResult = LookupValueForView(c.NamingContainer, DataTextField);
				else 
					dataResult = LookupValueForEdit(c.NamingContainer, DataTextField);
				
				// Text, blank and "&nbsp;" values skip formatting. An empty value is then replaced
				// by "&nbsp;" below, so the label keeps its height.
				if (!string.IsNullOrEmpty(dataResult) 
					&& !string.IsNullOrEmpty(dataResult.Trim()) 
					&& !dataResult.Trim().Equals("&nbsp;"))
				{
					// GlobalFormat and GlobalFormatString are read from ViewState here.
					switch (this.GlobalFormat)
	                    {
	                        case GlobalFormatType.Text:
	                            // With "{0:N2}" at run time the text is shown with exactly two
	                            // decimals, so "7.5" becomes "7.50". Otherwise the text is
	                            // HTML-encoded and gets no tooltip.
	                            if (DataFormatString.Equals("{0:N2}") && !DesignMode)
							  {
								    lblText.Text = Convert.ToDecimal(dataResult).ToString("0.00");
								    lblText.ToolTip = lblText.Text;
							  }
							  else
	                                lblText.Text = HttpUtility.HtmlEncode(dataResult);
	                            break;
	
	                        case GlobalFormatType.Date:
	                            // Date, Quantity, Price and Money parse the trimmed text and apply
	                            // GlobalFormatString. An unparsable value throws FormatException.
	                            lblText.Text = DateTime.Parse(dataResult.Trim()).ToString(this.GlobalFormatString);
	                            lblText.ToolTip = lblText.Text;
	                            break;
	
	                        case GlobalFormatType.Quantity:
	                            lblText.Text = decimal.Parse(dataResult.Trim()).ToString(this.GlobalFormatString);
	                            lblText.ToolTip = lblText.Text;
	                            break;
	
	                        case GlobalFormatType.Price:
	                            lblText.Text = decimal.Parse(dataResult.Trim()).ToString(this.GlobalFormatString);
	                            lblText.ToolTip = lblText.Text;
	                            break;
	
	                        case GlobalFormatType.Money:
	                            lblText.Text = decimal.Parse(dataResult.Trim()).ToString(this.GlobalFormatString);
	                            lblText.ToolTip = lblText.Text;
	                            break;
	                    }
					}
				if (string.IsNullOrEmpty(dataResult))
					lblText.Text = "&nbsp;";
			}
			else if (c is TextBox)
			{
				TextBox txtBox = (TextBox)c;
				string dataResult = string.Empty;
				if (DesignMode)
					dataResult = LookupValueForView(c.NamingContainer, DataValueField);
				else 
					dataResult = LookupValueForEdit(c.NamingContainer, DataValueField);
				
				// Unlike the label, the hidden box gets "0.00" for an empty value under "{0:N2}",
				// so it receives a value instead of staying blank.
				if (DataFormatString.Equals("{0:N2}") && !DesignMode)
				{
                    if (!string.IsNullOrEmpty(dataResult))
					    dataResult = Convert.ToDecimal(dataResult).ToString("0.00");
					else
					    dataResult = "0.00";
				}
				
				if (!string.IsNullOrEmpty(dataResult) 
					&& !string.IsNullOrEmpty(dataResult.Trim()) 
					&& !dataResult.Trim().Equals("&nbsp;"))
				{						
                    switch (this.GlobalFormat)
                    {
                        case GlobalFormatType.Text:
                            // The normalised value is formatted again with N2, which adds group
                            // separators: "1234.50" becomes "1,234.50" in an en-US culture.
                            if (DataFormatString.Equals("{0:N2}"))
                            {
                                dataResult = string.Format(DataFormatString, decimal.Parse(dataResult));
                                txtBox.Text = dataResult;
                            }
                            else
                                txtBox.Text = dataResult.Trim();
                            txtBox.ToolTip = txtBox.Text;
                            break;

                        case GlobalFormatType.Date:
                            txtBox.Text = DateTime.Parse(dataResult.Trim()).ToString(this.GlobalFormatString);
                            txtBox.ToolTip = txtBox.Text;
                            break;

                        case GlobalFormatType.Quantity:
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
                    }
				}
			}
		}
		
		/// <summary>
        /// 自定义查找方法
        /// </summary>        
		protected virtual string LookupValueForEdit(Control container, string fieldName)
		{
			// A null container means there is no data-bound row and raises HttpException. The
			// fieldName parameter lets one method serve both DataTextField and DataValueField.
			if (container == null)
				throw new System.Web.HttpException("No data bound container");
			object dataItem = DataBinder.GetDataItem(container);
			// A null looked-up value gives an empty string.
			return Convert.ToString(DataBinder.GetPropertyValue(dataItem, fieldName));
		}		

		/// <summary>
        /// 自定义查找方法
        /// </summary>
		protected virtual string LookupValueForView(Control container, string fieldName)
		{
			if (container == null)
				throw new System.Web.HttpException("No data bound container");
			// In the designer, GetDesignValue's placeholder replaces the lookup.
			if (DesignMode)
				return GetDesignValue();
			else
			{
				object dataItem = DataBinder.GetDataItem(container);
				return DataBinder.GetPropertyValue(dataItem, fieldName).ToString();
			}
		}
		
		/// <summary>
		/// Placeholder text returned for every lookup in design mode.
		/// </summary>
		protected virtual string GetDesignValue()
		{
			return "文本框输入";
		}

        /// <summary>
        /// 列名
        /// </summary>
        public string ColName
        {
            get
            {
                // The remaining properties follow the same ViewState pattern and are carried to
                // clones by CopyProperties. Of these, the rendering code of this class reads only
                // GlobalFormat and GlobalFormatString.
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
                object obj = this.ViewState["SumDec"];
                // Null rather than zero means no sum value is stored.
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
                // Defaults to 0, which matches none of the listed flag values.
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
                // Defaults to Text, which shows the value as is unless DataFormatString is
                // "{0:N2}".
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
                // Defaults to PriceGrantType.None when unset.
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
	}
}
