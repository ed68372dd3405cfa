/*
 * Provides a grid column that renders each data cell as a text box for in-grid editing, formats
 * the bound value by GlobalFormat and reads the typed text back on update. InitializeCell builds
 * the TextBox with client-side focus, key-up and change handlers, and attaches OnBindingField to
 * its DataBinding event. OnBindingField fetches the row value through LookupValueForEdit, or
 * LookupValueForView in the designer, and writes the formatted text and tooltip.
 * ExtractValuesFromCell returns the box's Text under DataField. Every setting, including the
 * IDataField ones, is kept in ViewState and copied when the column is cloned.
 */
using System;
using System.Drawing;
namespace EVMETOR.WebControl
{
  using System.Collections.Specialized;
  using System.ComponentModel;
  using System.Security.Permissions;
  using System.Web;
  using System.Web.UI;
  using System.Web.UI.WebControls;

  /// <summary>
  /// 可编辑单元格
  /// </summary>
  public class EditCellField : DataControlField,IDataField
  {
    #region 接口实现

    /// <summary>
    /// 获取或设置数据列名
    /// </summary>
    public virtual string DataField
    {
        // DataField names the row property that is read for display. It is also the key used on
        // extraction and part of each text box ID.
        get
        {
            object obj1 = ViewState["DataField"];
            if (obj1 != null)
            {
                return (string)obj1;
            }
            return string.Empty;
        }
        set
        {
            ViewState["DataField"] = value;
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
            return ((obj1 != null) && (bool)obj1);
        }
        set
        {
            ViewState["ReadOnly"] = value;
            OnFieldChanged();
        }
    }

    /// <summary>
    /// 获取或设置自动回发状态
    /// </summary>
    public virtual bool AutoPostBack
    {
        get
        {
            object obj1 = ViewState["AutoPostBack"];
            // Unlike ReadOnly, an unset AutoPostBack reads as true, so each text change posts the
            // page back unless this is set to false.
            return ((obj1 == null) || (bool)obj1);
        }
        set
        {
            ViewState["AutoPostBack"] = value;
            OnFieldChanged();
        }
    }

    /// <summary>
    /// 获取或设置格式化字符串
    /// </summary>
    public virtual string DataFormatString
    {
        get
        {
            // Only the exact string "{0:N2}" affects OnBindingField; any other value is stored and
            // copied but does not alter the text.
            object obj1 = ViewState["DataFormatString"];
            if (obj1 != null)
            {
                return (string)obj1;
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
    /// 获取或设置列CSS样式
    /// </summary>
    public virtual string TextCSS
    {
        get
        {
            object obj1 = ViewState["TextCSS"];
            if (obj1 != null)
            {
                return (string)obj1;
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
    /// 获取或设置文本框长度
    /// </summary>
    public virtual int ByteCount
    {
        // Unset reads as 2000; this value is passed to the client SetByteMaxLen call on every
        // key-up.
        get
        {
            object obj1 = ViewState["ByteCount"];
            if (obj1 != null)
            {
                return (int)obj1;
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
    /// 获取或设置负数标记
    /// </summary>
    public virtual bool NegativeNum
    {
        get
        {
            object obj1 = ViewState["NegativeNum"];
            // When true, the change handler passes an extra 'NegativeNum' argument to
            // CheckTextEdit.
            return ((obj1 != null) && (bool)obj1);
        }
        set
        {
            ViewState["NegativeNum"] = value;
            OnFieldChanged();
        }
    }

    #endregion


    /// <summary>
    /// A clone starts as a fresh EditCellField, and CopyProperties then fills in the settings.
    /// </summary>
    protected override DataControlField CreateField()
    {
        return new EditCellField();
    }

    /// <summary>
    /// 抽取单元格
    /// </summary>
    /// <param name="dictionary">单元格</param>
    /// <param name="cell">单元格</param>
    /// <param name="rowState">行状态</param>
    /// <param name="includeReadOnly">包括只读</param>
    public override void ExtractValuesFromCell(IOrderedDictionary dictionary, DataControlFieldCell cell, DataControlRowState rowState, bool includeReadOnly)
    {
        object result = null;

        // Only a cell with exactly one control is read; any other count stores null for DataField.
        if (cell.Controls.Count == 1)
        {
            TextBox txtEdit = cell.Controls[0] as TextBox;
            if (txtEdit == null)
            {
                throw new System.InvalidOperationException("本模块必须存在控件对象!");
            }
            // Text is taken as it stands, including bind-time formatting and any single space put
            // in by the focus script.
            result = txtEdit.Text;
        }
        // Replaces an existing key, because Add would throw on a duplicate.
        if (dictionary.Contains(DataField))
        {
            dictionary[DataField] = result;
        }
        else
        {
            dictionary.Add(DataField, result);
        }
    }

    /// <summary>
    /// Copies every own setting and every IDataField setting, so a cloned column renders and
    /// extracts the same way.
    /// </summary>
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

        base.CopyProperties(newField);
    }

    public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
    {
      base.InitializeCell(cell, cellType, rowState, rowIndex);

      // Only data cells get a text box; header and footer cells keep what the base call produced.
      if (cellType == DataControlCellType.DataCell)
      {
        // A cell with one control keeps it. Otherwise the cell is cleared, so that the new box
        // ends up as control 0, which the later cast and ExtractValuesFromCell rely on.
        if (cell.Controls.Count != 1)
        {
          cell.Controls.Clear();

          TextBox txtEdit = new TextBox();
          // For example, DataField "Qty" in row 3 gives the ID "txtQty3".
          txtEdit.ID = "txt" + DataField + rowIndex;
          txtEdit.AutoPostBack = AutoPostBack;
          // On focus the text is selected. An empty box first gets a single space so there is
          // something to select, and the box ID is saved in document.lastFocusElementId.
          txtEdit.Attributes.Add("onfocus", "if(this.value && this.value != ''){this.select();}else{this.value=' ';this.select();}document.lastFocusElementId = this.id;");
          // These handlers call client functions by name, so a page using this column needs script
          // that defines SetByteMaxLen and CheckTextEdit.
          txtEdit.Attributes.Add("onkeyup", "SetByteMaxLen(this.id," + ByteCount + ")");
          if (NegativeNum)
          {
            // The format name is lower-cased, so GlobalFormat Money with NegativeNum gives
            // CheckTextEdit(this.id,'money','NegativeNum');.
            txtEdit.Attributes.Add("onchange", "CheckTextEdit(this.id,'" + GlobalFormat.ToString().ToLower() + "','NegativeNum');");
          }
          else
          {
            txtEdit.Attributes.Add("onchange", "CheckTextEdit(this.id,'" + GlobalFormat.ToString().ToLower() + "');");
          }
          // A read-only box stays in the cell but cannot be edited, and it is given a transparent
          // background.
          txtEdit.ReadOnly = ReadOnly;
          if (ReadOnly)
          {
            txtEdit.BackColor = Color.Transparent;
          }
          // Of the item style's alignments, only right alignment is copied into the box's own text
          // style.
          if (ItemStyle.HorizontalAlign == HorizontalAlign.Right)
          {
            txtEdit.Style.Add("text-align", "right");
          }
          txtEdit.Width = Unit.Percentage(98);
          txtEdit.CssClass = TextCSS;

          cell.Controls.Add(txtEdit);
        }
        ((TextBox)cell.Controls[0]).BorderWidth = 0;

        // Binding is wired only when there is a data field and the column is visible. Removing the
        // handler first keeps exactly one subscription when InitializeCell runs again on a reused
        // box.
        if ((DataField.Length != 0) && Visible)
        {
          TextBox txtEdit = cell.Controls[0] as TextBox;
          txtEdit.DataBinding -= new EventHandler(OnBindingField);
          txtEdit.DataBinding += new EventHandler(OnBindingField);
        }
      }
    }

/// <summary>
    /// 绑定操作
    /// </summary>
    /// <param name="sender">源对象</param>
    /// <param name="e">参数</param>
    protected virtual void OnBindingField(object sender, EventArgs e)
    {
      Control control = (Control)sender;

      // A TableCell gets the view value straight into its Text; text boxes go through the
      // formatting below.
      if (control is TableCell)
      {
          ((TableCell)control).Text = LookupValueForView(control.NamingContainer);
      }
      else if (control is TextBox)
      {
          TextBox txtEdit = (TextBox)control;

          //设置格式
          string textValue = string.Empty;
          // In the designer, the placeholder from LookupValueForView is used instead of row data.
          if (DesignMode)
          {
              textValue = LookupValueForView(control.NamingContainer);
          }
          else
          {
              textValue = LookupValueForEdit(control.NamingContainer);
          }

          // With "{0:N2}", the value is first normalised to two decimals, so "1234.5" becomes
          // "1234.50". Convert.ToDecimal throws on non-numeric text.
          if (this.DataFormatString.Equals("{0:N2}"))
          {
              if (!DesignMode && !string.IsNullOrEmpty(textValue.Trim()))
              {
                  decimal result = Convert.ToDecimal(textValue);
                  textValue = result.ToString("0.00");
              }
          }
 
          if (textValue == null)
              textValue = string.Empty;

          // Empty, whitespace-only and "&nbsp;" values leave the box text untouched.
          if (!string.IsNullOrEmpty(textValue) && !string.IsNullOrEmpty(textValue.Trim()) && !textValue.Trim().Equals("&nbsp;"))
          {
              // Each numeric format parses the trimmed text as a decimal and re-renders it with
              // GlobalFormatString, so "12.5" with "0.000" gives "12.500". An empty format string
              // gives the general format, and non-numeric text throws FormatException. The tooltip
              // repeats the shown text.
              switch (this.GlobalFormat)
              {
                  case GlobalFormatType.Date:
                      // DateTime.Parse reads the text with the current culture before it is
                      // re-rendered with GlobalFormatString.
                      txtEdit.Text = DateTime.Parse(textValue.Trim()).ToString(this.GlobalFormatString);
                      txtEdit.ToolTip = txtEdit.Text;
                      break;
                  case GlobalFormatType.Quantity:
                      txtEdit.Text = decimal.Parse(textValue.Trim()).ToString(this.GlobalFormatString);
                      txtEdit.ToolTip = txtEdit.Text;
                      break;
                  case GlobalFormatType.Price:
                      txtEdit.Text = decimal.Parse(textValue.Trim()).ToString(this.GlobalFormatString);
                      txtEdit.ToolTip = txtEdit.Text;
                      break;
                  case GlobalFormatType.Money:
                      txtEdit.Text = decimal.Parse(textValue.Trim()).ToString(this.GlobalFormatString);
                      txtEdit.ToolTip = txtEdit.Text;
                      break;
                  case GlobalFormatType.Rate:
                      txtEdit.Text = decimal.Parse(textValue.Trim()).ToString(this.GlobalFormatString);
                      txtEdit.ToolTip = txtEdit.Text;
                      break;
                  case GlobalFormatType.Text:
                      // For plain text, "{0:N2}" adds group separators to the already normalised
                      // value, so "1234.50" shows as "1,234.50" under a culture that groups with
                      // commas. Other text is shown trimmed.
                      if (this.DataFormatString.Equals("{0:N2}"))
                      {
                          textValue = string.Format(this.DataFormatString, decimal.Parse(textValue));
                          txtEdit.Text = textValue;
                      }
                      else
                      {
                          txtEdit.Text = textValue.Trim();
                      }
                      txtEdit.ToolTip = txtEdit.Text;
                      break;
              }
          }
      }
    }

    /// <summary>
    /// 提取编辑对象
    /// </summary>
    /// <param name="container">目标容器</param>
    /// <returns></returns>
    protected virtual string LookupValueForEdit(Control container)
    {
        // Throws HttpException when there is no naming container to take the data item from.
        if (container == null)
        {
            throw new HttpException("No data bound container");
        }
        object dataItem = DataBinder.GetDataItem(container);
        // Convert.ToString turns null or DBNull into an empty string.
        return Convert.ToString(DataBinder.GetPropertyValue(dataItem, DataField));
    }

    /// <summary>
    /// 提取查看对象
    /// </summary>
    /// <param name="container">目标容器</param>
    /// <returns></returns>
    protected virtual string LookupValueForView(Control container)
    {
        if (container == null)
        {
            throw new HttpException("No data bound container");
        }
        // In design mode the fixed placeholder is returned without reading any data.
        if (DesignMode)
        {
            return GetDesignValue();
        }
        object dataItem = DataBinder.GetDataItem(container);
        // Calls ToString on the property value directly, whereas LookupValueForEdit goes through
        // Convert.ToString.
        return DataBinder.GetPropertyValue(dataItem, DataField).ToString();
    }

    /// <summary>
    /// 获取设计器列
    /// </summary>
    /// <returns></returns>
    protected virtual string GetDesignValue()
    {
        // Placeholder text shown in the designer; override this method to change it.
        return "文本框输入";
    }


    #region 接口实现

    /// <summary>
    /// 获取或设置数据列名
    /// </summary>
    public string ColName
    {
        get
        {
            // Unset reads as an empty string.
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
            // Unset reads as null, meaning no total has been stored.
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
            // Unset reads as true.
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
            // Unset reads as true.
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
            // Unset reads as 0.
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
            if (obj2 != null)
                return (GlobalFormatType)obj2;
            // Falls back to Text, which OnBindingField treats as plain text with only the "{0:N2}"
            // special case.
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
            // An empty format string makes the numeric and date cases in OnBindingField render in
            // the general format.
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
            if (obj2 != null)
                return (PriceGrantType)obj2;
            // Unset reads as PriceGrantType.None.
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
