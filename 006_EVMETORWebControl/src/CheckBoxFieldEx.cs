/*
 * A checkbox grid column that adds an optional select-all checkbox in the header and selection
 * behaviour on each row's checkbox, plus the shared column settings kept in view state. When
 * AllowMultipleSelection is on, InitializeCell replaces the header content with a chkAll checkbox.
 * OnDataBindField then sets each row checkbox from the bound value, applies DefaultCheckedField,
 * attaches click script and writes the raw value onto the input. In single-selection mode the row
 * script clears every other checkbox on the page, so at most one stays checked on the client.
 * Every setter calls OnFieldChanged after writing view state.
 */
using System;
using System.ComponentModel;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace EVMETOR.WebControl
{
    [ToolboxItem(true),
     AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal),
     AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    [DefaultProperty("DataField")]
    public class CheckBoxFieldEx : CheckBoxField, IDataField
    {
        #region IDataField 成员
        /// <summary>
        /// Label for the header select-all checkbox; it is used only when AllowMultipleSelection is
        /// true.
        /// </summary>
        public string HText
        {
            get
            {
                var getResult = ViewState["HText"];

                if (getResult != null)
                    return (string)getResult;

                return string.Empty;
            }

            set
            {
                ViewState["HText"] = value;
                OnFieldChanged();
            }
        }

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

        #endregion

        /// <summary>
        /// 启用／禁用    
        /// true为启用，公共属性
        /// </summary>
        public bool Enabled
        {
            // Applied to both the header checkbox and every row checkbox.
            get
            {
                var getResult = ViewState["Enabled"];

                if (getResult != null)
                    return (bool)getResult;

                return true;
            }

            set
            {
                ViewState["Enabled"] = value;
                OnFieldChanged();
            }
        }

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
        /// False when unset, which means single selection: a row click unchecks all other
        /// checkboxes, and no header checkbox is created.
        /// </summary>
        public bool AllowMultipleSelection
        {
            get
            {
                var getResult = ViewState["AllowMultipleSelection"];
                return (getResult != null && (bool)getResult);
            }

            set
            {
                ViewState["AllowMultipleSelection"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        public string DefaultCheckedField
        {
            // Name of another data field; a row whose value in that field trims to "1" is checked
            // regardless of the bound value.
            get
            {
                var getResult = ViewState["DefaultCheckedField"];

                if (getResult != null)
                    return (string)getResult;

                return string.Empty;
            }

            set
            {
                ViewState["DefaultCheckedField"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// When not empty, this client script replaces the default select-all script entirely.
        /// </summary>
        public string OnClientChkAllClick
        {
            get
            {
                var getResult = ViewState["OnClientChkAllClick"];

                if (getResult != null)
                    return (string)getResult;

                return string.Empty;
            }

            set
            {
                ViewState["OnClientChkAllClick"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// Client script appended to the single-selection clearing script, or used alone in
        /// multiple-selection mode.
        /// </summary>
        public string OnClientClick
        {
            get
            {
                var getResult = ViewState["OnClientClick"];

                if (getResult != null)
                    return (string)getResult;

                return string.Empty;
            }

            set
            {
                ViewState["OnClientClick"] = value;
                OnFieldChanged();
            }
        }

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

        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            base.InitializeCell(cell, cellType, rowState, rowIndex);
            // Only the header cell is changed, and only in multiple-selection mode; otherwise the
            // base output stays as rendered.
            if (cellType == DataControlCellType.Header)
            {
                if (AllowMultipleSelection)
                {
                    // Clearing first removes the header text the base call rendered, so HText
                    // becomes the only header label.
                    cell.Controls.Clear();
                    CheckBox chkAll = new CheckBox();
                    chkAll.Text = HText;
                    chkAll.ID = "chkAll";
                    chkAll.Enabled = Enabled;

                    // The default script sets every checkbox input on the page, not only this
                    // column, to the header's state; it calls jQuery's $, so jQuery must be loaded
                    // on the page.
                    string js = @"var checkAll = function(checked) {
                                                $('input[type=checkbox]').each(function(){ 
                                                    this.checked = checked;
                                                })
                                         };
                                         checkAll(this.checked);
                                         ";

                    if (this.OnClientChkAllClick != string.Empty)
                        js = this.OnClientChkAllClick;

                    chkAll.Attributes.Add("onclick", js);

                    cell.Controls.Add(chkAll);
                }
            }
        }

        protected override void OnDataBindField(object sender, EventArgs e)
        {
            Control ctrField = (Control)sender;

            // GetValue is inherited and reads this field's bound value from the row's data item.
            object value = GetValue(ctrField.NamingContainer);

            string strValue = string.Empty;

            // With no naming container the value is forced to "0", which reads as unchecked below.
            if (ctrField.NamingContainer == null)
                value = "0";

            strValue = value == null ? string.Empty : value.ToString();

            if (ctrField is CheckBox)
            {
                CheckBox chkField = ctrField as CheckBox;
                // A null or DBNull value hides the checkbox and unchecks it, although its script
                // and attributes are still set afterwards.
                if (value == null || value.Equals(DBNull.Value))
                    chkField.Visible = false;
                else
                    chkField.Visible = true;


                if (value == null || value.Equals(DBNull.Value))
                    chkField.Checked = false;
                else
                {
                    // Booleans are used directly; any other type is compared as text, so int 1 or
                    // "1" checks the box while "true", 2 or "0" leave it unchecked. In the
                    // designer, non-bool values leave Checked untouched.
                    if (value.GetType() == typeof(bool))
                        chkField.Checked = (bool)value;
                    else if (!DesignMode)
                    {
                        if (strValue == "1")
                            chkField.Checked = true;
                        else
                            chkField.Checked = false;
                    }
                }

                // This can only turn a box on; any value other than "1" keeps the state set above.
                if (!string.IsNullOrEmpty(this.DefaultCheckedField))
                {
                    value = DataBinder.GetPropertyValue(DataBinder.GetDataItem(ctrField.NamingContainer), this.DefaultCheckedField);
                    if (value != null && value.ToString().Trim() == "1")
                    {
                        chkField.Checked = true;
                    }
                }
                // The selector excludes this box by its ClientID, so clicking it unchecks every
                // other checkbox on the page.
                string js = "$('input[type=checkbox][id!=" + chkField.ClientID + "]').each(function(){ this.checked = false;});";

                // The onclick attribute is added when OnClientClick is set or in single-selection
                // mode, where the clearing script may be attached alone.
                if (this.OnClientClick != string.Empty || !this.AllowMultipleSelection)
                {
                    // Example with OnClientClick "calc();": single selection gives the clearing
                    // script followed by "calc();", and multiple selection gives just "calc();".
                    // With multiple selection and no OnClientClick, no onclick is added.
                    if (!this.AllowMultipleSelection)
                    {
                        js = js + this.OnClientClick;
                    }
                    else
                    {
                        js = this.OnClientClick;
                    }
                    chkField.Attributes.Add("onclick", js);
                }

                // The bound value's text becomes the input's value attribute, so 1 gives value="1"
                // and a null value gives an empty value.
                chkField.InputAttributes.Add("value", strValue);

                chkField.Enabled = Enabled;
                // Text here is the inherited CheckBoxField Text, rendered beside each row's box.
                chkField.Text = Text;
            }
            else
            {
                // Controls other than checkboxes fall back to the inherited binding.
                base.OnDataBindField(sender, e);
            }

        }
    }
}
