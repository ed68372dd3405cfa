/*
 * Extends the grid's command column with the IDataField settings that the other column types
 * share: column name, sum flag and decimals, screen and print visibility, a style flag, a format
 * kind and format string, and a price permission. Each value lives in the field's ViewState under
 * its own property name, so it survives postbacks with the rest of the field state. Each setter
 * calls OnFieldChanged so the owning grid learns that the column changed. Getters fall back to
 * fixed defaults when nothing was stored.
 */
using System.Web.UI.WebControls;
using EVMETOR.WebControl;

namespace EVMETOR.WebControlNew
{
    /// <summary>
    /// Adds no behavior of its own to CommandField; the buttons, events and rendering all come from
    /// the base class.
    /// </summary>
    public class CommandFieldEx : CommandField, IDataField
    {
        #region IDataField 成员
        /// <summary>
        /// 表格列绑定对应列名
        /// </summary>
        public string ColName
        {
            get
            {
                // ViewState returns null for a key that was never set, and that is the signal to
                // fall back to the empty string rather than return null.
                object objValue = ViewState["ColName"] == null ? null : ViewState["ColName"];
                if (objValue != null)
                    return (string)objValue;
                else
                    return string.Empty;
            }
            set
            {
                // Storing in ViewState keeps the value across postbacks; OnFieldChanged then
                // raises the field's change notification to the grid.
                ViewState["ColName"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 定义该列参与求和统计
        /// </summary>
        public bool IsSum
        {
            get
            {
                // The unboxing cast expects a stored bool. An unset key reads as false, so a
                // column takes part in sums only when IsSum is set explicitly.
                object objValue = ViewState["IsSum"] == null ? null : ViewState["IsSum"];
                if (objValue != null)
                    return (bool)objValue;
                else
                    return false;
            }
            set
            {
                ViewState["IsSum"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 定义该列参与求和统计的小数位数(默认小数点保留两位)
        /// </summary>
        public decimal? SumDec
        {
            get
            {
                // An unset key gives null, not a digit count; no default precision is applied
                // here.
                object objValue = ViewState["SumDec"] == null ? null : ViewState["SumDec"];
                if (objValue != null)
                    return (decimal?)objValue;
                else
                    return null;
            }
            set
            {
                ViewState["SumDec"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 是否平铺界面显示列属性
        /// </summary>
        public bool ColVisible
        {
            get
            {
                // Defaults to true, so the column shows unless ColVisible is explicitly set to
                // false; PrtVisible below follows the same rule for printing.
                object objValue = ViewState["ColVisible"] == null ? null : ViewState["ColVisible"];
                if (objValue != null)
                    return (bool)objValue;
                else
                    return true;
            }
            set
            {
                ViewState["ColVisible"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 是否平铺打印显示列属性
        /// </summary>
        public bool PrtVisible
        {
            get
            {
                object objValue = ViewState["PrtVisible"] == null ? null : ViewState["PrtVisible"];
                if (objValue != null)
                    return (bool)objValue;
                else
                    return true;
            }
            set
            {
                ViewState["PrtVisible"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 表格列数据类型相关联的样式标记 0没有（默认值） 1 Costprice成本价相关 2 Price价钱相关 3 Unit单位 4 Tax税相关 5 Weight重量相关 6 Txttaxcode税代码
        /// </summary>
        public int ColFlag
        {
            get
            {
                // Unset reads as 0, the no-special-style value listed in the summary.
                object objValue = ViewState["ColFlag"] == null ? null : ViewState["ColFlag"];
                if (objValue != null)
                    return (int)objValue;
                else
                    return 0;
            }
            set
            {
                ViewState["ColFlag"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// 字段数据格式转换标志 
        /// </summary>
        public GlobalFormatType GlobalFormat
        {
            get
            {
                // With no stored format the column is treated as plain text.
                object objValue = ViewState["GlobalFormat"] == null ? null : ViewState["GlobalFormat"];
                if (objValue != null)
                    return (GlobalFormatType)objValue;
                else
                    return GlobalFormatType.Text;
            }
            set
            {
                ViewState["GlobalFormat"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// 字段数据格式转换字符格式串 
        /// </summary>
        public string GlobalFormatString
        {
            get
            {
                object objValue = ViewState["GlobalFormatString"] == null ? null : ViewState["GlobalFormatString"];
                if (objValue != null)
                    return (string)objValue;
                else
                    return string.Empty;
            }
            set
            {
                ViewState["GlobalFormatString"] = value;
                OnFieldChanged();
            }
        }
        /// <summary>
        /// Permission level for price data, stored like the other settings; it reads as
        /// PriceGrantType.None when never set.
        /// </summary>
        public PriceGrantType PriceGrant
        {
            get
            {
                object objValue = ViewState["PriceGrant"] == null ? null : ViewState["PriceGrant"];
                if (objValue != null)
                    return (PriceGrantType)objValue;
                else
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
