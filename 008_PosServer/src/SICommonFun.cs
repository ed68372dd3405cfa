/*
 * Static helpers for form input: byte-length limit checks that produce a user-facing message, a
 * date validity test, and byte-based truncation of a string. Lengths are measured in bytes of the
 * system default encoding rather than in characters.
 */
using System;
using System.Text;

namespace PosServer
{
    /// <summary>
    ///公共函数库
    /// </summary>
    public class SICommonFun
    {
        /// <summary>
        /// 该字符串是否超出指定字符长度
        /// 注：中文占两个字符
        /// </summary>
        /// <param name="charMess">字符串</param>
        /// <param name="charName">字符串名称</param>
        /// <param name="maxLength">最大字符长度</param>
        /// <param name="refMessage">返回提示</param>
        public static bool IsOverChar(string charMess, string charName, int maxLength, ref string refMessage)
		{
            // charMess must not be null, since Trim is called on it; blank or whitespace-only
            // input counts as within the limit and clears refMessage.
            if (string.IsNullOrEmpty(charMess.Trim()))
            {
                refMessage = string.Empty;
                return false;
            }
			// Length is counted in bytes of Encoding.Default, reached through ASCIIEncoding, so on
			// a double-byte code page each Chinese character adds two: with maxLength 4, "ab" plus
			// two Chinese characters gives 6 and returns true.
			byte[] bt= System.Text.ASCIIEncoding.Default.GetBytes(charMess);
            int valBit = bt.Length;
			
			// A length equal to maxLength passes; only strictly more bytes than maxLength fails.
			if(valBit>maxLength)
			{
				refMessage=string.Format("{0}的最大字符数为{1}\r\n当前字符数为{2}(一个汉字充当两个字符)",charName,maxLength,valBit);
				return true;
			}
            refMessage = string.Empty;
			return false;
		}

        /// <summary>
        /// 该字符串是否超出指定字符长度
        /// 注：中文占两个字符
        /// </summary>
        /// <param name="charMess">字符串</param>
        /// <param name="charName">字符名称</param>
        /// <param name="maxLength">字符长度</param>
        /// <param name="refMessage">返回提示</param>
        /// <param name="rowIndex">行索引</param>
        public static bool IsOverChar(string charMess, string charName, int maxLength, ref string refMessage, int rowIndex)
        {
            // Same check as the overload above; rowIndex is used only in the message text.
            if (string.IsNullOrEmpty(charMess.Trim()))
            {
                refMessage = string.Empty;
                return false;
            }
            byte[] bt = System.Text.ASCIIEncoding.Default.GetBytes(charMess);
            int valBit = bt.Length;

            if (valBit > maxLength)
            {
                refMessage = string.Format("{0}的最大字符数为{1}\r\n当前第{2}行字符数为{3}(一个汉字充当两个字符)", charName, maxLength,rowIndex, valBit);
                return true;
            }
            refMessage = string.Empty;
            return false;
        }

        /// <summary>
        /// 检测是不是正确的Date类型数据
        /// </summary>
        public static bool IsDateTime(string timeValue)
        {
            try
            {
                // Parsing follows the current culture; any exception it throws turns into false.
                DateTime time = Convert.ToDateTime(timeValue);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 获取编码字符串
        /// </summary>
        /// <param name="byteInt">字节数</param>
        /// <param name="strChar">字符</param>
        /// <returns></returns>
        public static string GetDecoderStr(int byteInt, string strChar)
        {
            string strLRCFeed = strChar;
            // Uses the same default-encoding bytes; when they exceed byteInt, only the first
            // byteInt bytes are decoded back, so byteInt 4 with "abcdef" gives "abcd", while
            // shorter input is returned unchanged.
            byte[] tempBytes = System.Text.ASCIIEncoding.Default.GetBytes(strChar);
            int valBit = tempBytes.Length;

            if (valBit > byteInt)
                strLRCFeed = System.Text.ASCIIEncoding.Default.GetString(tempBytes, 0, byteInt);
            return strLRCFeed;
        }
    }
}
