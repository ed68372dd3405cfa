/*
 * Extends ImageField, the grid column that renders an image, with the same IDataField metadata as
 * the other extended fields. Each property reads and writes ViewState under its own name and
 * returns a fixed default when nothing has been stored. Every write is followed by OnFieldChanged,
 * so the owning control sees the change. Because the keys and defaults match those of
 * HyperLinkFieldEx and TemplateFieldEx, code working through IDataField gets the same behaviour
 * from any of them.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace EVMETOR.WebControl
{
    /// <summary>
    /// Summary description for ImageFieldEx
    /// </summary>
    public class ImageFieldEx : ImageField, IDataField
    {
        /// <summary>
        /// Empty constructor; a new column starts with every getter default until properties are
        /// assigned.
        /// </summary>
        public ImageFieldEx()
        {
        }

        #region IDataField成员

        public string ColName
        {
            get
            {
                // A null lookup means the key was never stored, so the empty string is returned
                // rather than null.
                object value = ViewState["ColName"];
                if (value == null) return string.Empty;
                return (string)value;
            }
            set
            {
                ViewState["ColName"] = value;
                // Called after the write, so listeners see the new value when the field-changed
                // notification is raised.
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
                return (bool)value;
            }
            set
            {
                ViewState["IsSum"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 合计值
        /// </summary>
        public decimal? SumDec
        {
            get
            {
                object value = ViewState["SumDec"];
                // No stored value yields null, not zero, so a missing total stays distinguishable
                // from a total of 0.
                if (value == null) return null;
                return (decimal?)value;
            }
            set
            {
                ViewState["SumDec"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 界面是否可见
        /// </summary>
        public bool ColVisible
        {
            get
            {
                object value = ViewState["ColVisible"];
                // Defaults to true, so a column is shown on screen until it is explicitly hidden.
                if (value == null) return true;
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
                // With nothing stored the flag reads 0, so columns start with no special marking.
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
                // Falls back to Text, the first enum member, when no format was assigned.
                if (value == null) return GlobalFormatType.Text;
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
                return (string)value;
            }
            set
            {
                ViewState["GlobalFormatString"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 价格权限(此属性被忽略，价格是否显示由GlobalFormat='price'决定)
        /// </summary>
        public PriceGrantType PriceGrant
        {
            get
            {
                // The getter still returns what was stored, defaulting to None; nothing in this
                // class reads it.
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
