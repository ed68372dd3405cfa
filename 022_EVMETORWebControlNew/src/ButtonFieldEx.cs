/*
 * Gives a button column the same set of ViewState-backed settings as the other field classes, and
 * leaves rendering to ButtonField. Each getter returns the stored value or a default: empty
 * string, false, null, true, 0, Text or None. Each setter stores the new value and calls
 * OnFieldChanged, so the owning grid is told the column changed. Because the values live in
 * ViewState, they persist across postbacks along with the column.
 */
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using EVMETOR.WebControl;

namespace EVMETOR.WebControlNew
{
    public class ButtonFieldEx : ButtonField,IDataField
    {
        /// <summary>
        /// Leaves every setting at its getter default.
        /// </summary>
        public ButtonFieldEx()
        { 
        }

        /// <summary>
        /// Returns an empty string when unset.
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
                // Calling OnFieldChanged after storing the value raises the field's FieldChanged
                // event, which is how a DataControlField tells its owner to rebuild.
                this.ViewState["ColName"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// Returns false when unset.
        /// </summary>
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
        /// Nullable decimal; returns null when never set.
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

        /// <summary>
        /// Returns true when unset.
        /// </summary>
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

        /// <summary>
        /// Returns true when unset, as ColVisible does.
        /// </summary>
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

        /// <summary>
        /// Returns 0 when unset.
        /// </summary>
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
        /// Returns GlobalFormatType.Text when unset.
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

        /// <summary>
        /// Returns an empty string when unset.
        /// </summary>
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
        /// Returns PriceGrantType.None when unset; the ViewState key is "PriceGrant" even though
        /// the local variable is named colFlagObject.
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
