/*
 * Checkbox column that adds select-all and single-selection behaviour through client script, with
 * its settings kept in ViewState. In the header, InitializeCell swaps in a "chkAll" checkbox when
 * AllowMultipleSelection is on; clicking it runs OnClientChkAllClick or a default jQuery script.
 * For CheckBox controls, OnDataBindField replaces the base binding: it hides boxes that have no
 * value, sets Checked from a bool or from the text "1", and can force a check from
 * DefaultCheckedField. It also attaches an onclick script that unchecks every other checkbox when
 * single selection is in force. Other controls fall back to CheckBoxField's own binding.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.Security;
using EVMETOR.WebControl;

namespace EVMETOR.WebControlNew
{
    public class CheckBoxFieldEx:CheckBoxField,IDataField
    {
        /// <summary>
        /// Leaves every setting at its getter default.
        /// </summary>
        public CheckBoxFieldEx()
        { 
            
        }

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
        /// Defaults to true; applied to both the header box and each row box.
        /// </summary>
        public bool Enabled
        {
            get
            {
                object enabledObject = this.ViewState["Enabled"];
                if (enabledObject != null)
                    return (bool)enabledObject;

                return true;
            }

            set
            {
                this.ViewState["Enabled"] = value;
                this.OnFieldChanged();
            }
        }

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
        /// The default of false means single selection: each row box clears the others on click,
        /// and no select-all header is added.
        /// </summary>
        public bool AllowMultipleSelection
        {
            get
            {
                object allowMultipleSelectionObject = this.ViewState["AllowMultipleSelection"];
                if (allowMultipleSelectionObject != null)
                    return (bool)allowMultipleSelectionObject;

                return false;
            }

            set
            {
                this.ViewState["AllowMultipleSelection"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// Name of a second data property. When it is set, a value of "1" in that property forces
        /// the box to checked.
        /// </summary>
        public string DefaultCheckedField
        {
            get
            {
                object defaultCheckedFieldObject = this.ViewState["DefaultCheckedField"];
                if (defaultCheckedFieldObject != null)
                    return (string)defaultCheckedFieldObject;

                return string.Empty;
            }

            set
            {
                this.ViewState["DefaultCheckedField"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// When non-empty, this replaces the default select-all script rather than adding to it.
        /// </summary>
        public string OnClientChkAllClick
        {
            get
            {
                object onClientChkAllClickObject = this.ViewState["OnClientChkAllClick"];
                if (onClientChkAllClickObject != null)
                    return (string)onClientChkAllClickObject;

                return string.Empty;
            }

            set
            {
                this.ViewState["OnClientChkAllClick"] = value;
                this.OnFieldChanged();
            }
        }


        /// <summary>
        /// Appended after the clearing script in single selection mode; used on its own in multiple
        /// selection mode.
        /// </summary>
        public string OnClientClick
        {
            get
            {
                object onClientClickObject = this.ViewState["OnClientClick"];
                if (onClientClickObject != null)
                    return (string)onClientClickObject;

                return string.Empty;
            }

            set
            {
                this.ViewState["OnClientClick"] = value;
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

        /// <summary>
        /// The base call runs first, so with AllowMultipleSelection the header content it built is
        /// cleared and replaced by the chkAll box.
        /// </summary>
        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            base.InitializeCell(cell, cellType, rowState, rowIndex);

            if (cellType==DataControlCellType.Header)
            {
                if (AllowMultipleSelection)
                {
                    cell.Controls.Clear();
                    CheckBox chkBox = new CheckBox();
                    chkBox.ID = "chkAll";
                    chkBox.Enabled = Enabled;
                    // The default script uses jQuery's $ to set every checkbox input on the page,
                    // not only those in this grid, to the header box's state.
                    string checkScript = @"var checkAll = function(checked) {
                                                $('input[type=checkbox]').each(function(){ 
                                                    this.checked = checked;
                                                })
                                         };
                                         checkAll(this.checked);
                                         ";

                    // Compared against string.Empty, so any non-empty custom script takes over.
                    if (OnClientChkAllClick!=string.Empty)
                        checkScript = OnClientChkAllClick;
                     
                    chkBox.Attributes.Add("onclick", checkScript);
                    
                    cell.Controls.Add(chkBox);
                }
            }
        }

        protected override void OnDataBindField(object sender, EventArgs e)
        {
            Control boundControl = (Control)sender;

            // GetValue reads the bound field from the naming container's data item.
            object dataValue = this.GetValue(boundControl.NamingContainer);
            string value = string.Empty;
            // With no naming container, the value becomes "0", which shows a visible, unchecked
            // box.
            if (boundControl.NamingContainer == null)
            {
                dataValue = "0"; 
            }
            value = dataValue == null ? string.Empty : dataValue.ToString();

            if (boundControl is CheckBox)
            {
                CheckBox box = boundControl as CheckBox;

                // Null or DBNull hides the box, and the next check leaves it unchecked.
                if (dataValue == null || dataValue.Equals(DBNull.Value))
                {
                    box.Visible = false;
                }
                else
                {
                    box.Visible = true;
                }

                if (dataValue == null || dataValue.Equals(DBNull.Value))
                {
                    box.Checked = false;
                }
                else if (dataValue.GetType() == typeof(bool))
                {
                    box.Checked = (bool)dataValue;
                }
                else
                {
                    if (!DesignMode)
                    {
                        if (value =="1")
                            box.Checked = true;
                        else
                            box.Checked = false;
                    }
                }

                // DefaultCheckedField can only check a box, never uncheck one.
                if (!string.IsNullOrEmpty(this.DefaultCheckedField))
                {
                    dataValue = DataBinder.GetPropertyValue(DataBinder.GetDataItem(boundControl.NamingContainer), this.DefaultCheckedField);
                    // Throws if the named property is missing.
                    if (dataValue != null && dataValue.ToString().Trim() == "1")
                        box.Checked = true;
                }

                //防止复选框选择
                String removeAll = "$('input[type=checkbox][id!=" + box.ClientID + "]').each(function(){ this.checked = false;});";

                // The clearing script is attached when OnClientClick is set or in single
                // selection, where it runs first, then the custom script.
                if (OnClientClick != string.Empty || !this.AllowMultipleSelection)
                {
                    // Single selection runs the clearing script and then the custom one; with
                    // OnClientClick "calc();" the handler ends "...});calc();". In multiple
                    // selection mode the custom script runs alone.
                    if (!this.AllowMultipleSelection)
                        removeAll = removeAll + this.OnClientClick;
                    else
                        removeAll = this.OnClientClick;

                    box.Attributes.Add("onclick", removeAll);
                }

                // Writes the bound value's text as the input's value attribute, e.g. "1", or
                // "True" for a bool.
                box.InputAttributes.Add("value", value);
                box.Enabled = this.Enabled;
                box.Text = this.Text;   
            }
            else
            {
                // Senders other than a CheckBox use the standard CheckBoxField binding.
                base.OnDataBindField(sender, e);
            }
        }
    }
}
