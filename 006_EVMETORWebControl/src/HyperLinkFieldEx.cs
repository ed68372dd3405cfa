/*
 * Declares two enums for column settings and a hyperlink grid column that carries the IDataField
 * metadata on top of HyperLinkField. Every property keeps its value in the field's ViewState under
 * a key equal to the property name, so a value set on the field is persisted with the rest of the
 * field's view state across postbacks. Getters fall back to a fixed default when the key is
 * absent. Every setter stores the value first and then calls OnFieldChanged, so the owning control
 * is told the field changed.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace EVMETOR.WebControl
{
    /// <summary>
    /// Format categories a column can declare. The GlobalFormat getters return Text when nothing is
    /// stored, and the client script's CheckTextEdit compares its typeId against the lowercase
    /// names date, quantity, money, price and rate.
    /// </summary>
    public enum GlobalFormatType
    {
        Text,
        Date,
        DateTime,
        Quantity,
        Money,
        Price,
        Percent,
        Rate,
        None,
    }

    /// <summary>
    /// Price setting a column can carry; None is the getter default when no value has been stored.
    /// </summary>
    public enum PriceGrantType
    {
        None,
        InPrice,
        CostPrice,
        SalePrice,
        WsPrice,
        VipPrice,
        DcPrice
    }
    /// <summary>
    /// Summary description for HyperLinkFieldEx
    /// </summary>
    public class HyperLinkFieldEx : HyperLinkField, IDataField
    {
        /// <summary>
        /// Nothing to initialise: all state lives in ViewState, so a fresh instance reports the
        /// getter defaults.
        /// </summary>
        public HyperLinkFieldEx()
        {
        }

        #region IDataField成员

        public string ColName
        {
            get
            {
                // The indexer yields null for a missing key, which is how an unset property is
                // told apart from a stored value.
                object value = ViewState["ColName"];
                if (value == null) return string.Empty;
                return (string)value;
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
                object value = ViewState["IsSum"];
                if (value == null) return false;
                return (bool)value;
            }
            set
            {
                ViewState["IsSum"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// Nullable, so the getter returns null both before any value is set and after null is
        /// assigned.
        /// </summary>
        public decimal? SumDec
        {
            get
            {
                object value = ViewState["SumDec"];
                if (value == null) return null;
                return (decimal?)value;
            }
            set
            {
                ViewState["SumDec"] = value;
                OnFieldChanged();
            }
        }

        public bool ColVisible
        {
            get
            {
                object value = ViewState["ColVisible"];
                // Unlike the other flags, visibility defaults to true, so a column shows unless
                // ColVisible is set to false.
                if (value == null) return true;
                return (bool)value;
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
                object value = ViewState["PrtVisible"];
                if (value == null) return true;
                return (bool)value;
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
                object value = ViewState["ColFlag"];
                if (value == null) return 0;
                // The unboxing cast needs a boxed int in ViewState; any other stored type would
                // throw InvalidCastException.
                return (int)value;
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
                object value = ViewState["GlobalFormat"];
                if (value == null) return GlobalFormatType.Text;
                return (GlobalFormatType)value;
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
                object value = ViewState["GlobalFormatString"];
                if (value == null) return string.Empty;
                return (string)value;
            }
            set
            {
                ViewState["GlobalFormatString"] = value;
                OnFieldChanged();
            }
        }

        public PriceGrantType PriceGrant
        {
            get
            {
                object value = ViewState["PriceGrant"];
                if (value == null) return PriceGrantType.None;
                return (PriceGrantType)value;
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
