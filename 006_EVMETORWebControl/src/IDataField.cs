/*
 * Declares the column metadata that the extended grid fields share: a column name, a sum flag and
 * its nullable total, screen and print visibility, an integer flag, a GlobalFormatType with an
 * extra format string, and a PriceGrantType. Defaults are left to each implementer.
 */
using System.Web;


namespace EVMETOR.WebControl
{
    public interface IDataField
    {
        string ColName
        {
            get;
            set;
        }
        bool IsSum
        {
            get;
            set;
        }
        decimal? SumDec
        {
            get;
            set;
        }
        bool ColVisible
        {
            get;
            set;
        }
        bool PrtVisible
        {
            get;
            set;
        }
        int ColFlag
        {
            get;
            set;
        }
        GlobalFormatType GlobalFormat
        {
            get;
            set;
        }
        string GlobalFormatString
        {
            get;
            set;
        }
        PriceGrantType PriceGrant
        {
            get;
            set;
        }

    }
}
