/*
 * A button grid column that carries the same extra column settings as the other field classes
 * here, without changing how the button renders. Each property stores its value in the field's
 * view state under its own name, so values persist across postbacks, and each setter calls
 * OnFieldChanged so the owning data control is told the definition changed. Getters fall back to
 * fixed defaults while a key is absent: empty strings, false for IsSum, null for SumDec, true for
 * both visibility flags, 0 for ColFlag, Text for GlobalFormat and None for PriceGrant.
 */
using System.ComponentModel;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace EVMETOR.WebControl
{
    /// <summary>
    /// Toolbox visibility, the Minimal hosting-permission demands on callers and subclasses, and
    /// DataField as the designer's default property match the other field classes.
    /// </summary>
    [ToolboxItem(true),
     AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal),
     AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    [DefaultProperty("DataField")]
    public class ButtonFieldEx : ButtonField, IDataField
    {
        #region IDataField 成员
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
                // Reads as false until set; the cast relies on only a bool ever being stored under
                // this key.
                return (getResult != null && (bool)getResult);
            }

            set
            {
                ViewState["IsSum"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// Nullable so that never set (null) stays distinct from a stored zero.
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
        /// Defaults to true, so the column counts as visible unless it is set to false.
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
        /// Unset reads as PriceGrantType.None; the cast expects the enum type the setter stores.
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
