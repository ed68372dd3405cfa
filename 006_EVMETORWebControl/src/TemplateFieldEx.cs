/*
 * Extends TemplateField with the IDataField column metadata, using the same ViewState keys and
 * defaults as the hyperlink and image variants. Each getter looks its value up under the
 * property's own name and returns a default when it is absent. Each setter stores the value and
 * then calls OnFieldChanged, so the containing control is notified. Template content itself is
 * left entirely to the base TemplateField.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace EVMETOR.WebControl
{
    /// <summary>
    /// Summary description for TemplateFieldEx
    /// </summary>
    public class TemplateFieldEx : TemplateField, IDataField
    {
        /// <summary>
        /// No set-up needed; until assigned, properties report their defaults from the getters.
        /// </summary>
        public TemplateFieldEx()
        {
        }


        #region IDataField成员

        /// <summary>
        /// 列名称
        /// </summary>
        public string ColName
        {
            get
            {
                object value = ViewState["ColName"];
                // ColName reads as an empty string, never null, when no value is stored.
                if (value == null) return string.Empty;
                return (string)value;
            }
            set
            {
                ViewState["ColName"] = value;
                // Raising the change notification after the write lets the owning control pick up
                // the new value.
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 是否合计
        /// </summary>
        public bool IsSum
        {
            get
            {
                object value = ViewState["IsSum"];
                if (value == null) return false;
                // The cast assumes a boxed bool was stored; with no entry the flag reads false, so
                // summing is off by default.
                return (bool)value;
            }
            set
            {
                ViewState["IsSum"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 字段合计值
        /// </summary>
        public decimal? SumDec
        {
            get
            {
                object value = ViewState["SumDec"];
                if (value == null) return null;
                // Nullable result: null signals that no total is stored, which differs from a
                // stored total of 0.
                return (decimal?)value;
            }
            set
            {
                ViewState["SumDec"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 界面显示
        /// </summary>
        public bool ColVisible
        {
            get
            {
                object value = ViewState["ColVisible"];
                if (value == null) return true;
                // Screen and print visibility both default to true, so a column is shown and
                // printed unless turned off.
                return (bool)value;
            }
            set
            {
                ViewState["ColVisible"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 是否打印字段
        /// </summary>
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
        /// <summary>
        /// 字段标识 0：无特殊标识 1：文件 2：照片
        /// </summary>
        public int ColFlag
        {
            get
            {
                object value = ViewState["ColFlag"];
                if (value == null) return 0;
                // An absent entry reads as 0; any stored value must be a boxed int for the cast.
                return (int)value;
            }
            set
            {
                ViewState["ColFlag"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 字段格式 text,data,datetime,int,money,price,percent,rate
        /// </summary>
        public GlobalFormatType GlobalFormat
        {
            get
            {
                object value = ViewState["GlobalFormat"];
                if (value == null) return GlobalFormatType.Text;
                // Without a stored format the column is treated as Text.
                return (GlobalFormatType)value;
            }
            set
            {
                ViewState["GlobalFormat"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// GlobalFormat格式的额外补充
        /// </summary>
        public string GlobalFormatString
        {
            get
            {
                object value = ViewState["GlobalFormatString"];
                if (value == null) return string.Empty;
                // Empty string, not null, when no extra format has been supplied.
                return (string)value;
            }
            set
            {
                ViewState["GlobalFormatString"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 价格权限(此属性被忽略，价格显示与否由GlobalFormat='price'属性)
        /// </summary>
        public PriceGrantType PriceGrant
        {
            get
            {
                object value = ViewState["PriceGrant"];
                // Defaults to None; the value is kept and returned, but this class does not read
                // it anywhere.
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
