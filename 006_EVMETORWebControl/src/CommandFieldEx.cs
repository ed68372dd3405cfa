/*
 * Adds the IDataField column settings to the standard button column, so a command column carries
 * the same name, sum, visibility, format and price settings as the other columns here. Each
 * setting is kept in the field's ViewState under a key equal to the property name, so it survives
 * postbacks with the rest of the column. Each setter calls OnFieldChanged, which raises the
 * field-changed notification. Getters return a default when the key was never stored. The button
 * behaviour itself comes entirely from CommandField.
 */
namespace EVMETOR.WebControl
{
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// 修改按钮列扩展模块
    /// </summary>
    public class CommandFieldEx : CommandField, IDataField
    {
        #region 接口实现

        /// <summary>
        /// 获取或设置数据列名
        /// </summary>
        public string ColName
        {
            get
            {
                // A missing key means the property was never set, and the getter then returns an
                // empty string rather than null.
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
                // Defaults to false: only an explicitly stored true turns the sum flag on.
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
                // Null means no total has been stored; a stored value is unboxed back to the
                // nullable decimal.
                object obj2 = ViewState["SumDec"];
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
                // This default is the opposite of IsSum's: an unset key reads as true, so the
                // column counts as shown unless false was explicitly stored.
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
                // Printing likewise defaults to visible until false is stored.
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
                // An unset flag reads as 0.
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
                // An unset format falls back to GlobalFormatType.Text.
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
                // An unset price setting falls back to PriceGrantType.None.
                return PriceGrantType.None;
            }
            set
            {
                ViewState["PriceGrant"] = value;
                OnFieldChanged();
            }
        }
        #endregion


        /// <summary>
        /// 构造函数
        /// </summary>
        public CommandFieldEx()
            : base()
        {
        }
    }
}
