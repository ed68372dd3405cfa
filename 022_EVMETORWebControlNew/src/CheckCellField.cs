/*
 * Grid column that renders each data cell as a CheckBox whose checked state maps to two
 * configurable strings, TrueString and FalseString, which default to "1" and "0". InitializeCell
 * builds an auto-posting CheckBox, disabled when ReadOnly, and hooks OnBindingField.
 * OnBindingField checks the box only when the bound value equals TrueString exactly.
 * ExtractValuesFromCell turns the box back into TrueString or FalseString under the DataField key.
 * CreateField and CopyProperties clone the column for the framework, and the IDataField settings
 * sit in ViewState alongside the others.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVMETOR.WebControl;

namespace EVMETOR.WebControlNew
{
    public class CheckCellField : DataControlField,IDataField
    {
        /// <summary>
        /// Property name used for binding, in the checkbox ID, and as the key of the extracted
        /// value.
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
        /// ReadOnly disables the checkbox, so it can be neither clicked nor posted.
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
        /// CSS class put on each checkbox.
        /// </summary>
        public virtual string CheckBoxCSS
        {
            get
            {
                object cssObject = ViewState["CheckBoxCSS"];
                if (cssObject != null)
                    return (string)cssObject;

                return String.Empty;
            }

            set
            {
                ViewState["CheckBoxCSS"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// The match is exact and case-sensitive, so the text "True" from a bool column does not
        /// check the box under the default "1".
        /// </summary>
        public virtual string TrueString
        {
            get
            {
                object checkObject = ViewState["TrueString"];
                if (checkObject != null)
                    return (string)checkObject;

                return "1";
            }
            set
            {
                ViewState["TrueString"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// Written back for unchecked boxes; it is never compared during binding.
        /// </summary>
        public virtual string FalseString
        {
            get
            {
                object checkObject = ViewState["FalseString"];
                if (checkObject != null)
                    return (string)checkObject;

                return "0";
            }
            set
            {
                ViewState["FalseString"] = value;
                OnFieldChanged();
            }
        }

        protected override DataControlField CreateField()
        {
            return new CheckCellField();
        }

        /// <summary>
        /// Same shape as in CalculateFiled: a single control must be a CheckBox, or
        /// InvalidOperationException is thrown. With any other control count, null is stored under
        /// DataField.
        /// </summary>
        public override void ExtractValuesFromCell(System.Collections.Specialized.IOrderedDictionary dictionary, DataControlFieldCell cell, DataControlRowState rowState, bool includeReadOnly)
        {
            object value = null;
            if (cell.Controls.Count == 1)
            {
                CheckBox boundControl = cell.Controls[0] as CheckBox;
                if (boundControl == null)
                {
                    throw new InvalidOperationException("本模块必须存在控件对象!");
                }
                // With the defaults, a checked box stores "1" and an unchecked box stores "0".
                value = boundControl.Checked ? TrueString : FalseString;
            }
            if (dictionary.Contains(DataField))
                dictionary[DataField] = value;
            else
                dictionary.Add(DataField, value);
        }

        /// <summary>
        /// Copies the listed settings onto the clone before the base class copies the ones it owns.
        /// </summary>
        protected override void CopyProperties(DataControlField newField)
        {
            ((CheckCellField)newField).DataField = this.DataField;
            ((CheckCellField)newField).ReadOnly = ReadOnly; 
            ((CheckCellField)newField).CheckBoxCSS = this.CheckBoxCSS;
            ((CheckCellField)newField).TrueString = this.TrueString;

            base.CopyProperties(newField);
        }
        /// <summary>
        /// Header and footer cells get only the base content; data cells get the checkbox.
        /// </summary>
        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            base.InitializeCell(cell, cellType, rowState, rowIndex);

            if (cellType == DataControlCellType.DataCell)
            {
                DataControlRowState isEditing = rowState & DataControlRowState.Edit;
                 
                // The checkbox is created once per cell; later calls reuse it.
                if (cell.Controls.Count != 1)
                {
                    cell.Controls.Clear();

                    CheckBox boundControl = new CheckBox();
                    // e.g. DataField "Flag" on row 0 gives "chkFlag0".
                    boundControl.ID = "chk" + this.DataField + rowIndex;
                    // Every click posts back; no setting turns this off.
                    boundControl.AutoPostBack = true;
                    boundControl.Enabled = !ReadOnly;
                    boundControl.CssClass = CheckBoxCSS; 

                    cell.Controls.Add(boundControl); 
                }
                // Removing the handler before adding it keeps a single handler when InitializeCell
                // runs again on the same checkbox.
                if (DataField.Length > 0 && Visible)
                {
                    CheckBox boundControl = cell.Controls[0] as CheckBox;
                    boundControl.DataBinding -= new EventHandler(OnBindingField);
                    boundControl.DataBinding += new EventHandler(OnBindingField);
                }
            }
        }
        /// <summary>
        /// Any sender other than a CheckBox is ignored.
        /// </summary>
        protected virtual void OnBindingField(object sender, EventArgs e)
        {
            Control boundControl = (Control)sender;
             
            if (boundControl is CheckBox)
            {
                CheckBox checkBox = boundControl as CheckBox;
                string value = string.Empty;
                // In design mode the view lookup returns GetDesignValue's empty string, which does
                // not equal the default TrueString, so the box shows unchecked.
                if (DesignMode)
                    value = LookupValueForView(boundControl.NamingContainer);
                else
                    value = LookupValueForEdit(boundControl.NamingContainer);

                if (value==TrueString)
                    checkBox.Checked = true;
                else
                    checkBox.Checked = false;  
            } 
        }
        /// <summary>
        /// Throws HttpException without a container. A null or DBNull value becomes an empty
        /// string, which leaves the box unchecked.
        /// </summary>
        protected virtual string LookupValueForEdit(Control container)
        {
            if (container == null)
                throw new HttpException("No data bound container");

            object value = DataBinder.GetDataItem(container);
            return Convert.ToString(DataBinder.GetPropertyValue(value, this.DataField));
        }

        /// <summary>
        /// In design mode this returns GetDesignValue without reading data; otherwise it calls
        /// ToString on the property value.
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
        /// Empty design-time value.
        /// </summary>
        protected virtual string GetDesignValue()
        {
            return string.Empty;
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
        /// Defaults to GlobalFormatType.Text; the binding in this class does not read it.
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
