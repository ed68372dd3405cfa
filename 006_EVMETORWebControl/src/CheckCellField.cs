/*
 * A grid column whose data cells hold an auto-posting checkbox mapped to a text field. The bound
 * value checks the box only when it equals TrueString, and extraction writes TrueString or
 * FalseString back under DataField. InitializeCell creates the checkbox once per data cell and
 * hooks its DataBinding event to OnBindingField, so the handler must be attached before the row is
 * bound. Settings live in view state, each setter calling OnFieldChanged, and CreateField with
 * CopyProperties lets the framework clone the field.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Security.Permissions;
using System.ComponentModel;

namespace EVMETOR.WebControl
{
    [ToolboxItem(true), 
        AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal), 
        AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal), 
        DefaultProperty("DataField")]
    public class CheckCellField : DataControlField, IDataField
    {
        /// <summary>
        /// Name of the data item property read when binding and used as the dictionary key on
        /// extraction; it is also part of each checkbox ID.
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
        /// Unset reads as false, which leaves created checkboxes enabled.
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
        /// CSS class given to each created checkbox.
        /// </summary>
        public virtual string CheckBoxCSS
        {
            get
            {
                object objCheckBoxCSS = base.ViewState["CheckBoxCSS"];
                if (objCheckBoxCSS != null)
                    return (string)objCheckBoxCSS;
                return string.Empty;
            }
            set
            {
                base.ViewState["CheckBoxCSS"] = value;
                base.OnFieldChanged();
            }
        }

        /// <summary>
        /// TrueString defaults to "1" and FalseString to "0", matching fields stored as 1/0 flags;
        /// the binding comparison against TrueString is exact and case-sensitive.
        /// </summary>
        public virtual string TrueString
        {
            get
            {
                object objTrueString = base.ViewState["TrueString"];

                if (objTrueString != null)
                    return (string)objTrueString;

                return "1";
            }
            set
            {
                base.ViewState["TrueString"] = value;
                base.OnFieldChanged();
            }
        }

        /// <summary>
        /// Written on extraction for an unchecked box; unset reads as "0".
        /// </summary>
        public virtual string FalseString
        {
            get
            {
                object objFalseString = base.ViewState["FalseString"];

                if (objFalseString != null)
                    return (string)objFalseString;

                return "0";
            }
            set
            {
                base.ViewState["FalseString"] = value;
                base.OnFieldChanged();
            }
        }

        protected override DataControlField CreateField()
        {
            return new CheckCellField();
        }

        /// <summary>
        /// Only a cell with exactly one control is read, and that control must be a CheckBox or
        /// InvalidOperationException is thrown; otherwise the entry is null.
        /// </summary>
        public override void ExtractValuesFromCell(IOrderedDictionary dictionary, DataControlFieldCell cell, DataControlRowState rowState, bool includeReadOnly)
        {
            object fieldValue = null;
            //针对单独文本域         
            if (cell.Controls.Count == 1)
            {
                CheckBox txtValue = cell.Controls[0] as CheckBox;

                if (txtValue == null)
                    throw new InvalidOperationException("本模块必须存在控件对象!");

                // The checked state goes into the dictionary as TrueString or FalseString.
                fieldValue = txtValue.Checked ? this.TrueString : this.FalseString;
            }

            // Example: with DataField "Active" and the default strings, a checked box sets
            // dictionary["Active"] = "1" and an unchecked one sets "0"; an existing key is
            // overwritten instead of added.
            if (dictionary.Contains(this.DataField))
                dictionary[this.DataField] = fieldValue;
            else
                dictionary.Add(this.DataField, fieldValue);
        }

        /// <summary>
        /// Setters on the clone store each value in its view state, and the base call then copies
        /// the inherited DataControlField settings.
        /// </summary>
        protected override void CopyProperties(DataControlField newField)
        {
            ((CheckCellField)newField).DataField = this.DataField;
            ((CheckCellField)newField).ReadOnly = this.ReadOnly;
            ((CheckCellField)newField).CheckBoxCSS = this.CheckBoxCSS;
            ((CheckCellField)newField).TrueString = this.TrueString;
            base.CopyProperties(newField);
        }   

        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            base.InitializeCell(cell, cellType, rowState, rowIndex);

            if (cellType == DataControlCellType.DataCell)
            {
                // An existing single control is reused, so later calls only re-hook the handler.
                if (cell.Controls.Count != 1)
                {
                    //创建文本域
                    cell.Controls.Clear();
                    CheckBox txtValue = new CheckBox();
                    // ID example: DataField "Active" on row 2 gives "chkActive2".
                    txtValue.ID = "chk" + this.DataField + rowIndex;
                    // AutoPostBack is fixed on, so each click posts the page back; no property
                    // here turns it off.
                    txtValue.AutoPostBack = true;  
                    // Enabled is the inverse of ReadOnly, so ReadOnly true disables the box
                    // and false leaves it clickable.
                    txtValue.Enabled = !ReadOnly;
					txtValue.CssClass = this.CheckBoxCSS;
                    cell.Controls.Add(txtValue);
                }
                //绑定文本域
                if ((this.DataField.Length != 0) && (this.Visible == true))
                {
                    CheckBox txtValue = cell.Controls[0] as CheckBox;
                    // Unhooking first keeps a reused checkbox from binding twice.
                    txtValue.DataBinding -= new System.EventHandler(OnBindingField);
                    txtValue.DataBinding += new System.EventHandler(OnBindingField);
                }
            }
        }

        protected virtual void OnBindingField(object sender, EventArgs e)
        {
            Control ctrField = (Control)sender;
            if (ctrField is CheckBox)
            {
                CheckBox chkField = ctrField as CheckBox;

                string value = string.Empty;
                // In the designer the view lookup returns GetDesignValue's empty string, so the
                // box shows as checked only if TrueString is also empty.
                if (DesignMode)
                    value = this.LookupValueForView(ctrField.NamingContainer);
                else
                    value = this.LookupValueForEdit(ctrField.NamingContainer);

                // This is an exact ordinal match: with TrueString "1", int 1 converts to "1" and
                // checks the box, while "Y", " 1" or an empty value leave it unchecked.
                // FalseString is not consulted when binding.
                if (value == TrueString)
                    chkField.Checked = true;
                else
                    chkField.Checked = false;

            }
        }

        protected virtual string LookupValueForEdit(Control container)
        {
            if (container == null)
                throw new HttpException("No data bound container");

            // GetDataItem gives the row's data item, and the DataField property is then read from
            // it by name; DBNull also converts to an empty string.
            object objDataItem = DataBinder.GetDataItem(container);

            // A null field value reads as an empty string.
            return Convert.ToString(DataBinder.GetPropertyValue(objDataItem, this.DataField));
        }

        /// <summary>
        /// Outside design mode the value's own ToString supplies the text.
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
        /// Empty design value, returned by the view lookup in the designer.
        /// </summary>
        protected virtual string GetDesignValue()
        {
            return string.Empty;
        }

        #region IDataField 成员
        /// <summary>
        /// Shared column settings, stored in view state like the field's own properties.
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
        /// False until set.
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

        /// <summary>
        /// Unset reads as 0.
        /// </summary>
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
        /// Defaults to Text; OnBindingField in this class does not read it.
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
