/*
 * Static conversion and string helpers, several of them extension methods on object or string. The
 * Try* methods turn database values into typed values and return a caller-given default for
 * DBNull, null, empty text or text that does not parse; PosBll reads its DataRows this way. The
 * string helpers measure width either in Encoding.Default bytes or as one or two units per
 * character, and cut or split text to fit a width. They build on toStringArray and the array form
 * of SubChar. The remaining methods turn a day of week, full-width characters and money amounts
 * into other text forms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace PubPromotionFunc.Commen
{
    public static partial class SIString
    {
        #region 数据类型转换

        /// <summary>
        /// int转换
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static int TryInt(this object obj)
        {
            // The default is 0, so a missing value and a real 0 look the same. PosBll passes -1
            // instead where the two must be told apart.
            return TryInt(obj, 0);
        }

        /// <summary>
        /// int转换
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static int TryInt(this object obj, int decInt)
        {
            int intT = 0;

            // DBNull, null and the empty string give the default. Any other object is parsed from
            // its ToString text, so " 12 " gives 12, while "12.0" or "abc" give the default.
            if (object.Equals(obj, DBNull.Value) || obj == null || object.Equals(obj, string.Empty))
            {
                return decInt;
            }
            else if (int.TryParse(obj.ToString(), out intT))
            {
                return intT;
            }
            else
            {
                return decInt;
            }
        }

        /// <summary>
        /// 转Decimal
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static decimal TryDec(this object obj)
        {
            // Delegates with a default of 0.
            return TryDec(obj, Convert.ToDecimal(0));
        }

        /// <summary>
        /// 转Decimal
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="decDef">缺省值</param>
        /// <returns></returns>
        public static decimal TryDec(this object obj, decimal decDef)
        {
            decimal decT = 0;

            // Parsing follows the current culture, so which decimal separator the text must use
            // depends on the machine settings.
            if (object.Equals(obj, DBNull.Value) || obj == null || object.Equals(obj, string.Empty))
            {
                return decDef;
            }
            else if (decimal.TryParse(obj.ToString(), out decT))
            {
                return decT;
            }
            else
            {
                return decDef;
            }
        }

        /// <summary>
        /// 转String
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string TryStr(this object obj)
        {
            // Delegates with the empty string as the default.
            return TryStr(obj, string.Empty);
        }

        /// <summary>
        /// 转String
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="strDef">缺省值</param>
        /// <returns></returns>
        public static string TryStr(this object obj, string strDef)
        {
            // Only DBNull and null take the default. An empty string stays empty, and nothing is
            // trimmed.
            return object.Equals(obj, DBNull.Value) || obj == null ? strDef : obj.ToString();
        }

        /// <summary>
        /// short转换
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static short TryShort(object obj)
        {
            return TryShort(obj, Convert.ToInt16(0));
        }

        /// <summary>
        /// short转换
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static short TryShort(object obj, Int16 defInt)
        {
            Int16 intT = 0;
            if (obj == null || obj == DBNull.Value || obj.Equals(string.Empty))
            {
                return defInt;
            }
            // Currency signs are stripped before parsing, so "￥12" gives 12 and "$7" gives 7.
            obj = obj.ToString().Replace("￥", "").Replace("$", "");
            // Text containing a dot, such as "1.5", is not a whole number and returns defInt.
            if (obj.ToString().Contains("."))
            {
                return defInt;
            }
            if (Int16.TryParse(obj.ToString(), out intT))
            {
                return intT;
            }
            else
            {
                return defInt;
            }
        }

        /// <summary>
        /// bool转换
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool TryBool(object obj)
        {
            // Delegates with false as the default.
            return TryBool(obj, false);
        }

        /// <summary>
        /// bool转换
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool TryBool(object obj, bool decDef)
        {
            bool boolT = false;
            // bool.TryParse accepts only "True" or "False", in any letter case and with
            // surrounding spaces. "1" or "Y" give the default.
            if (object.Equals(obj, DBNull.Value) || obj == null || object.Equals(obj, string.Empty))
            {
                return decDef;
            }
            else if (bool.TryParse(obj.ToString(), out boolT))
            {
                return boolT;
            }
            else
            {
                return decDef;
            }
        }

        /// <summary>
        /// 转换为DateTime
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static DateTime? TryDateTime(object obj)
        {
            if (object.Equals(obj, DBNull.Value) || obj == null)
            {
                return null;
            }
            else
            {
                // Unlike the two-argument form, unparsable text here makes DateTime.Parse throw
                // instead of returning null.
                return DateTime.Parse(obj.ToString());
            }
        }

        /// <summary>
        /// 转换为DateTime,若转换则使用缺省值
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="dtDef">缺省值</param>
        /// <returns></returns>
        public static DateTime TryDateTime(object obj, DateTime dtDef)
        {
            if (object.Equals(obj, DBNull.Value) || obj == null)
            {
                return dtDef;
            }
            else
            {
                DateTime dtT;
                // Bad text gives dtDef instead of throwing.
                return DateTime.TryParse(obj.ToString(), out dtT) ? dtT : dtDef;
            }
        }

        /// <summary>
        /// 转char
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static char TryChar(object obj)
        {
            // A one-character string gives that character. Longer text makes Convert.ToChar throw
            // FormatException.
            return Convert.ToChar(obj);
        }

        #endregion

        #region 数据转换

        /// <summary>
        /// 截取两位小数
        /// </summary>
        /// <param name="decValue"></param>
        /// <returns></returns>
        public static decimal Round(decimal decValue)
        {
            // Math.Round on a decimal rounds a midpoint to the even neighbour, so 2.345 gives 2.34
            // and 2.355 gives 2.36. Digits are rounded, not cut off.
            return Math.Round(decValue, 2);
        }

        /// <summary>
        /// 手机号脱敏
        /// </summary>
        /// <param name="mobileNum"></param>
        /// <returns></returns>
        public static string HideMobileNum(string mobileNum)
        {
            // The pattern is one or more leading 1s followed by ten digits. It is anchored only at
            // the start, so any text that begins with at least eleven such characters matches.
            string pattern = @"^1+\d{10}";
            string strRes = mobileNum;

            if (Regex.IsMatch(mobileNum, pattern))
            {
                // Keeps the first three characters and everything from the eighth on, so
                // "13812345678" becomes "138****5678".
                strRes = mobileNum.Substring(0, 3) + "****" + mobileNum.Substring(7);
            }

            return strRes;
        }

        /// <summary>
        /// 转成为数组
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string[] toStringArray(string str)
        {
            // One string per UTF-16 char, so a character outside the basic plane becomes two
            // entries. An empty input gives an empty array.
            string[] strArray = new string[str.Length];
            for (int i = 0; i < str.Length; i++)
            {
                strArray[i] = str.Substring(i, 1);
            }

            return strArray;
        }

        /// <summary>
        ///  根据给定字节数依次提取字节
        /// </summary>
        /// <param name="strArray"></param>
        /// <param name="interceptCount"></param>
        /// <returns></returns>
        public static string SubChar(string[] strArray, int interceptCount)
        {
            int tempLength = 0;
            StringBuilder strBuilder = new StringBuilder();
            int charSize = 1;
            for (int i = 0; i < strArray.Length; i++)
            {
                // Width is the Encoding.Default byte count of each piece. The loop stops at the
                // first piece that would push the total past interceptCount, and nothing after it
                // is added even if it would fit. Where the default encoding gives 中 two bytes, a,
                // b, 中, c with a limit of 3 give "ab".
                charSize = Encoding.Default.GetByteCount(strArray[i].ToString());
                tempLength = tempLength + charSize;
                if (tempLength > interceptCount)
                {
                    break;
                }
                strBuilder.Append(strArray[i]);
            }
            if (strBuilder.Length > 0)
            {
                return strBuilder.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 去掉字符串前后空格判断相等
        /// </summary>
        /// <param name="strFirst"></param>
        /// <param name="strSend"></param>
        /// <returns></returns>
        public static bool CheckString(this object strFirst, object strSend)
        {
            // Null, DBNull and blank text all compare equal to "". " abc" and "ABC " match.
            if (TryStr(strFirst).Trim().ToUpper() == TryStr(strSend).Trim().ToUpper())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 限制长度
        /// </summary>
        /// <param name="str"></param>
        /// <param name="interceptCount"></param>
        /// <returns></returns>
        public static string SubChar(this string str, int interceptCount)
        {
            // Trims both ends before measuring.
            return SubChar(str, interceptCount, true);
        }

        /// <summary>
        /// 限制长度
        /// </summary>
        /// <param name="str"></param>
        /// <param name="interceptCount"></param>
        /// <returns></returns>
        public static string SubChar(this string str, int interceptCount, bool beginTrim)
        {
            // The order of the checks matters. Null returns null, and whitespace-only text is
            // returned untouched even when interceptCount is 0. Only after that does a
            // non-positive count give an empty string.
            if (str == null)
                return null;

            if (str.Trim() == string.Empty)
                return str;

            if (interceptCount <= 0)
                return string.Empty;

            // With beginTrim false, leading spaces are kept and count toward the byte limit.
            if (beginTrim)
                str = str.Trim();
            else
                str = str.TrimEnd();

            string[] strArray = toStringArray(str);
            if (strArray.Length == 0)
            {
                return string.Empty;
            }
            return SubChar(strArray, interceptCount);
        }

        /// <summary>
        /// 将字符串后面的n位替换为strReplace
        /// </summary>
        /// <param name="str"></param>
        /// <param name="strReplace"></param>
        /// <returns></returns>
        public static string ReplaceEndChar(string str, string strReplace)
        {
            try
            {
                // Null input gives an empty string. An empty or null replacement returns str
                // unchanged.
                if (str == null)
                {
                    return string.Empty;
                }

                if (string.IsNullOrEmpty(strReplace))
                {
                    return str;
                }

                // The total byte length is kept: the head is cut to the original byte count minus
                // the replacement's, then the replacement is appended. "ABCDEF" with "**" keeps 6
                // - 2 = 4 bytes and gives "ABCD**".
                int strReplaceCount = System.Text.Encoding.Default.GetByteCount(strReplace);
                if (strReplaceCount <= 0)
                    return str;
                string[] strArray = toStringArray(str);
                if (strArray.Length == 0)
                {
                    return string.Empty;
                }
                // When the replacement is as wide as the text or wider, the text is returned
                // unchanged. Any exception also falls through to returning str.
                if (Encoding.Default.GetByteCount(str) > strReplaceCount)
                {
                    return SubChar(strArray, Encoding.Default.GetByteCount(str) - strReplaceCount) + strReplace;
                }
            }
            catch
            {

            }
            return str;
        }

        /// <summary>
        /// 补全空格
        /// </summary>
        /// <param name="emptyLen">补全长度</param>
        /// <returns></returns>
        public static string GetEmptyStr(int emptyLen)
        {
            // Builds emptyLen spaces one at a time. Zero or a negative length gives an empty
            // string.
            string retStr = string.Empty;
            try
            {
                if (emptyLen <= 0)
                    return retStr;
                for (int i = 0; i < emptyLen; i++)
                {
                    retStr = retStr + " ";
                }
            }
            catch
            {

            }
            return retStr;
        }

        /// <summary>
        /// Splits text into chunks of at most len units, where a character above code 255 counts 2
        /// and any other counts 1. Whether to split at all is decided by the Encoding.Default byte
        /// count of what is left, so the two measures can differ. Empty input returns null, not an
        /// empty list.
        /// </summary>
        public static List<string> GetCEStringList(string str, int len)
        {
            List<string> list = new List<string>();
            string splitstr = string.Empty;
            int strlen = System.Text.Encoding.Default.GetByteCount(str);

            int unitlen = str.Length;
            if (unitlen == 0)
            {
                return null;
            }

            int prelen = 0;
            int itemNamel = 0;

            while (str.Length > 0)
            {
                if (strlen > len)
                {
                    // Starts at the whole remainder. If the loop ends without reaching the limit,
                    // the rest is taken as one chunk and the while loop finishes.
                    itemNamel = unitlen;
                    for (int i = 0; i < unitlen; i++)
                    {
                        if (Convert.ToInt32(str.ToCharArray()[i]) > 255)
                        {
                            prelen = prelen + 2;
                        }
                        else
                        {
                            prelen = prelen + 1;
                        }
                        if (prelen > len)
                        {
                            // When the next character would overflow, the chunk ends before it,
                            // unless it is the first. An
                            // exact fit includes it. For example "AB中文" with len 3 splits into
                            // "AB", "中", "文".
                            itemNamel = Math.Max(i, 1);
                            break;
                        }
                        else if (prelen == len)
                        {
                            itemNamel = i + 1;
                            break;
                        }
                    }

                    // Math.Max above guarantees at least one character per chunk. A character
                    // wider than len, such as 中 with len 1, becomes a chunk of its own instead of
                    // an empty chunk that would never shorten the string.
                    if (itemNamel >= 0)
                    {
                        splitstr = str.Substring(0, itemNamel);
                        str = str.Substring(itemNamel);
                        // The counters restart for the remainder. The while loop goes on until the
                        // byte count of what is left fits in len, and that rest is then added
                        // whole.
                        strlen = System.Text.Encoding.Default.GetByteCount(str);
                        unitlen = str.Length;
                        itemNamel = 0;
                        prelen = 0;
                        list.Add(splitstr);
                    }
                }
                else
                {
                    list.Add(str);
                    str = "";
                }
            }

            return list;
        }

        /// <summary>
        /// 获取指定字符串长度的字符
        /// </summary>
        /// <param name="str"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static string GetCEString(string str, int len)
        {
            string splitstr = string.Empty;
            int strlen = System.Text.Encoding.Default.GetByteCount(str);
            int unitlen = str.Length;
            int prelen = 0;
            int itemNamel = 0;
            // Returns the leading characters that fit in len units, counting 2 for a character
            // above code 255 and 1 otherwise, so "AB中文" with len 3 gives "AB". Text whose
            // Encoding.Default byte count is within len is returned whole.
            if (strlen > len)
            {
                for (int i = 0; i < unitlen; i++)
                {
                    if (Convert.ToInt32(str.ToCharArray()[i]) > 255)
                    {
                        prelen = prelen + 2;
                    }
                    else
                    {
                        prelen = prelen + 1;
                    }
                    // Here a first character already wider than len gives itemNamel 0 and an empty
                    // result, unlike in GetCEStringList.
                    if (prelen > len)
                    {
                        itemNamel = i;
                        break;
                    }
                    else if (prelen == len)
                    {
                        itemNamel = i + 1;
                        break;
                    }
                }

                if (itemNamel >= 0)
                {
                    splitstr = str.Substring(0, itemNamel);
                }
            }
            else
            {
                splitstr = str;
            }

            return splitstr;
        }

        /// <summary>
        /// 过滤非字母数字字符串
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static string ReplaceSpecialStr(string param)
        {
            // Keeps only ASCII letters and digits, testing one character at a time, so "A-1 b"
            // gives "A1b". A null param throws inside the try and is returned as null.
            try
            {
                //指定正则表达式的模式
                string pattern = "^[a-zA-Z0-9]+$";
                string resultStr = string.Empty;
                string strForm = param;
                for (int i = 0; i < strForm.Length; i++)
                {
                    //创建指定正则表达式的Regex对象
                    Match m = Regex.Match(strForm.Substring(i, 1), pattern);
                    if (m.Success)
                    {
                        resultStr += strForm.Substring(i, 1);
                    }
                }
                return resultStr;
            }
            catch (Exception)
            {

            }

            return param;
        }

        /// <summary>
        /// DayOfWeek转为int
        /// </summary>
        /// <param name="dayOfWeek"></param>
        /// <returns></returns>
        public static string ConvertDayOfWeek(DayOfWeek dayOfWeek)
        {
            // Sunday counts as "1" through Saturday as "7", whereas DayOfWeek has Sunday as 0. A
            // value outside the enum gives "0".
            switch (dayOfWeek)
            {
                case DayOfWeek.Sunday:
                    return "1";
                case DayOfWeek.Monday:
                    return "2";
                case DayOfWeek.Tuesday:
                    return "3";
                case DayOfWeek.Wednesday:
                    return "4";
                case DayOfWeek.Thursday:
                    return "5";
                case DayOfWeek.Friday:
                    return "6";
                case DayOfWeek.Saturday:
                    return "7";
                default:
                    return "0";
            }
        }

        /// <summary>
        ///   字符串全角转为半角
        /// </summary>
        /// <param   name="input"> 全角格式的字符串 </param>
        /// <returns>半角格式的字符串 </returns>
        public static string ToDBC(string input)
        {
            // Works on a copy of the characters, and anything not covered by the two rules is
            // kept. Full-width letters, digits and symbols move down by 65248, so 'Ａ' (65313)
            // becomes 'A' (65).
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == 12288)
                {// 处理字符组中的“空格”
                    c[i] = (char)32;
                    continue;
                }
                if (c[i] > 65280 && c[i] < 65375)
                { // 处理字符组中的“字母、数字、符号”
                    c[i] = (char)(c[i] - 65248);
                }
            }
            return new string(c);
        }

        /// <summary>
        /// 数值金额转为数值大写带符号
        /// </summary>
        /// <param name="LowerMoney"></param>
        /// <returns></returns>
        public static string MoneyToChinese(string LowerMoney)
        {
            string functionReturnValue = null;
            bool IsNegative = false; // 是否是负数
            // Only a leading minus is handled. It is removed here, and "负" is put in front of the
            // final result.
            if (LowerMoney.Trim().Substring(0, 1) == "-")
            {
                // 是负数则先转为正数
                LowerMoney = LowerMoney.Trim().Remove(0, 1);
                IsNegative = true;
            }
            string DecimalPart = null;
            string IntegerPart = null;
            string BigLetter = null;
            int Index = 0;

            // The amount is rounded through double to two places and padded to exactly two
            // decimals: "12" becomes "12.00" and "1005.2" becomes "1005.20". The point is
            // therefore always the third character from the right.
            LowerMoney = Convert.ToString(Math.Round(double.Parse(LowerMoney), 2));
            if (LowerMoney.IndexOf(".") > 0)
            {
                if (LowerMoney.IndexOf(".") == LowerMoney.Length - 2)
                {
                    LowerMoney = LowerMoney + "0";
                }
            }
            else
            {
                LowerMoney = LowerMoney + ".00";
            }
            DecimalPart = LowerMoney;
            // Walks the text from the right. Position 1 is the 分 digit, 2 the 角 digit, 3 the point
            // (圆), 4 the units digit with no unit, then 拾, 佰, 仟, 万 and so on up to position 16.
            // Each numeral with its unit is prepended, so "1005.20" first gives 壹仟零佰零拾伍圆贰角零分.
            for (Index = 1; Index <= DecimalPart.Length; Index++)
            {
                switch (DecimalPart.Substring(DecimalPart.Length - Index, 1))
                {
                    case ".":
                        IntegerPart = "圆";
                        break;
                    case "0":
                        IntegerPart = "零";
                        break;
                    case "1":
                        IntegerPart = "壹";
                        break;
                    case "2":
                        IntegerPart = "贰";
                        break;
                    case "3":
                        IntegerPart = "叁";
                        break;
                    case "4":
                        IntegerPart = "肆";
                        break;
                    case "5":
                        IntegerPart = "伍";
                        break;
                    case "6":
                        IntegerPart = "陆";
                        break;
                    case "7":
                        IntegerPart = "柒";
                        break;
                    case "8":
                        IntegerPart = "捌";
                        break;
                    case "9":
                        IntegerPart = "玖";
                        break;
                }
                switch (Index)
                {
                    case 1:
                        IntegerPart = IntegerPart + "分";
                        break;
                    case 2:
                        IntegerPart = IntegerPart + "角";
                        break;
                    case 3:
                        IntegerPart = IntegerPart + "";
                        break;
                    case 4:
                        IntegerPart = IntegerPart + "";
                        break;
                    case 5:
                        IntegerPart = IntegerPart + "拾";
                        break;
                    case 6:
                        IntegerPart = IntegerPart + "佰";
                        break;
                    case 7:
                        IntegerPart = IntegerPart + "仟";
                        break;
                    case 8:
                        IntegerPart = IntegerPart + "万";
                        break;
                    case 9:
                        IntegerPart = IntegerPart + "拾";
                        break;
                    case 10:
                        IntegerPart = IntegerPart + "佰";
                        break;
                    case 11:
                        IntegerPart = IntegerPart + "仟";
                        break;
                    case 12:
                        IntegerPart = IntegerPart + "亿";
                        break;
                    case 13:
                        IntegerPart = IntegerPart + "拾";
                        break;
                    case 14:
                        IntegerPart = IntegerPart + "佰";
                        break;
                    case 15:
                        IntegerPart = IntegerPart + "仟";
                        break;
                    case 16:
                        IntegerPart = IntegerPart + "万";
                        break;
                    default:
                        IntegerPart = IntegerPart + "";
                        break;
                }
                BigLetter = IntegerPart + BigLetter;
            }

            // Collapses runs of zeros and drops the units that follow a zero, in this order. In
            // the example, 零拾 and 零佰 become 零, 零零 becomes 零 and 零分 becomes 整, giving 壹仟零伍圆贰角整.
            BigLetter = BigLetter.Replace("零拾", "零");
            BigLetter = BigLetter.Replace("零佰", "零");
            BigLetter = BigLetter.Replace("零仟", "零");
            BigLetter = BigLetter.Replace("零零零", "零");
            BigLetter = BigLetter.Replace("零零", "零");

            BigLetter = BigLetter.Replace("零角零分", "整");
            BigLetter = BigLetter.Replace("零分", "整");
            BigLetter = BigLetter.Replace("零角", "零");
            BigLetter = BigLetter.Replace("零亿零万零圆", "亿圆");
            BigLetter = BigLetter.Replace("亿零万零圆", "亿圆");
            BigLetter = BigLetter.Replace("零亿零万", "亿");
            BigLetter = BigLetter.Replace("零万零圆", "万圆");
            BigLetter = BigLetter.Replace("零亿", "亿");
            BigLetter = BigLetter.Replace("零万", "万");
            BigLetter = BigLetter.Replace("零圆", "圆");
            BigLetter = BigLetter.Replace("零零", "零");
            // 对壹圆以下的金额的处理
            if (BigLetter.Substring(0, 1) == "圆")
            {
                // Amounts under one yuan lose their leading 圆 and then their leading 零, so "0.05"
                // reaches 圆零伍分 and ends as 伍分.
                BigLetter = BigLetter.Substring(1, BigLetter.Length - 1);
            }
            if (BigLetter.Substring(0, 1) == "零")
            {
                BigLetter = BigLetter.Substring(1, BigLetter.Length - 1);
            }
            if (BigLetter.Substring(0, 1) == "角")
            {
                BigLetter = BigLetter.Substring(1, BigLetter.Length - 1);
            }
            if (BigLetter.Substring(0, 1) == "分")
            {
                BigLetter = BigLetter.Substring(1, BigLetter.Length - 1);
            }
            if (BigLetter.Substring(0, 1) == "整")
            {
                // A zero amount: "0" reduces to 整 by this point and is replaced by 零圆整.
                BigLetter = "零圆整";
            }
            functionReturnValue = BigLetter;

            if (IsNegative)
            {
                return "负" + functionReturnValue;
            }
            return functionReturnValue;
        }

        #endregion
    }
}
