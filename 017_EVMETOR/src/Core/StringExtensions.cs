namespace EVMETOR.Core
{
    public static class StringExtensions
    {
        /// <summary>
        /// 标志为真："Y"、"1" 或 "true"（不分大小写，忽略空格）
        /// </summary>
        public static bool IsTrue(this string flag)
        {
            if (flag == null)
                return false;
            string f = flag.Trim().ToUpperInvariant();
            return f == "Y" || f == "1" || f == "TRUE";
        }
    }
}
