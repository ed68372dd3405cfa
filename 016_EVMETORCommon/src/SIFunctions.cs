/*
 * Turns raw strings into display text using four instance-level format strings, which default to
 * N2 or yyyy-MM-dd and fall back to a fixed value when set to blank. FormatNum and FormatAmount
 * parse with decimal.TryParse and render with their own format string. FormatDate parses with
 * DateTime.Parse. The static FormatSheetNo inserts dashes into document numbers at fixed
 * positions. Parsing and output both follow the current culture.
 */
using System;

namespace EVMETOR.Common
{
    public class SIFunctions
    {
        private string _dateFormat = "yyyy-MM-dd";
        private string _numberFormat = "N2";
        private string _priceFormat = "N2";
        private string _amountFormat = "N2";
        public string DateFormat
        {
            get { return _dateFormat; }
            set
            {
                _dateFormat = value;
                // Setting null throws on Trim. Blank text falls back to {0:d}, not to the initial
                // yyyy-MM-dd.
                if (_dateFormat.Trim().Length == 0)
                {
                    _dateFormat = "{0:d}";
                }
            }
        }

        public string NumberFormat
        {
            get { return _numberFormat; }
            set
            {
                _numberFormat = value;
                // Blank text restores N2, and null throws as it does for DateFormat.
                if (_numberFormat.Trim().Length == 0)
                {
                    _numberFormat = "N2";
                }
            }
        }

        public string PriceFormat
        {
            get { return _priceFormat; }
            set
            {
                _priceFormat = value;
                if (_priceFormat.Trim().Length == 0)
                {
                    _priceFormat = "N2";
                }
            }
        }

        public string AmountFormat
        {
            get { return _amountFormat; }
            set
            {
                _amountFormat = value;
                if (_amountFormat.Trim().Length == 0)
                {
                    _amountFormat = "N2";
                }
            }
        }

        public string FormatNum(string unFormatObj)
        {
            decimal dd = 0.00M;
            string rst = "0.00";
            if (!string.IsNullOrEmpty(unFormatObj))
            {
                // A failed parse leaves dd at 0, so "abc" formats as zero, while null or empty
                // input skips formatting and returns the literal 0.00. With N2 under an en-US
                // culture, 1234.5 gives 1,234.50.
                decimal.TryParse(unFormatObj, out dd);
                rst = dd.ToString(this.NumberFormat);
            }
            return rst;
        }

        public string FormatAmount(string unFormatObj)
        {
            decimal dd = 0.00M;
            string rst = "0.00";
            if (!string.IsNullOrEmpty(unFormatObj))
            {
                decimal.TryParse(unFormatObj, out dd);
                // Same rule as FormatNum, but renders with AmountFormat.
                rst = dd.ToString(this.AmountFormat);
            }
            return rst;
        }

        public string FormatDate(string unFormatObj)
        {
            string dd = "";
            if (!string.IsNullOrEmpty(unFormatObj))
            {
                // Unlike the number formatters, this throws FormatException on text it cannot
                // parse; empty input returns an empty string.
                dd = DateTime.Parse(unFormatObj).ToString(this.DateFormat);
            }
            return dd;
        }


        /// <summary>
        /// 显示单号
        /// </summary>
        /// <param name="sheetNo">单号</param>
        /// <returns>单号的显示格式</returns>
        public static string FormatSheetNo(string sheetNo)
        {
            if (string.IsNullOrEmpty(sheetNo))
                return string.Empty;

            string rst = "";
            sheetNo = sheetNo.Trim();
            // At 16 or more characters, dashes go after positions 2, 6 and 12, and anything past
            // 16 is dropped: AB12345678901234 gives AB-1234-567890-1234.
            if (sheetNo.Length >= 16)
            {
                rst = sheetNo.Substring(0, 2) + "-" + sheetNo.Substring(2, 4) + "-"
                    + sheetNo.Substring(6, 6) + "-" + sheetNo.Substring(12, 4);
            }
            else if (sheetNo.Length == 14)
            {
                // Exactly 14 characters split 2-2-6-4, so AB123456789012 gives AB-12-345678-9012.
                // Any other length, such as 15, returns an empty string.
                rst = sheetNo.Substring(0, 2) + "-" + sheetNo.Substring(2, 2) + "-"
                    + sheetNo.Substring(4, 6) + "-" + sheetNo.Substring(10, 4);
            }

            return rst;
        }
    }
}
