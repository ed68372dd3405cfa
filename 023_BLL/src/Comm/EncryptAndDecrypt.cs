using System;
using System.Security.Cryptography;
using System.Text;

namespace EVMETOR.AutoMess_SOLDABEX.Comm
{
    /// <summary>
    /// Digests and encodings the messaging code uses: the MD5 a gateway takes as its password,
    /// the stored-value encoding of t_rm_vip_info.residual_amt (the same one the shop's member
    /// code decodes as 储值解密) and the Base64 form of a saved password.
    /// </summary>
    public static class EncryptAndDecrypt
    {
        /// <summary>
        /// MD5 of the UTF-8 text as 32 lower-case hex digits.
        /// </summary>
        public static string GetMd5(string source)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(source ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Decodes a stored amount: each character is shifted back by its distance from the end,
        /// then the text is reversed. The result is the amount times 10000, as the callers expect;
        /// an empty source or "0" gives "0".
        /// </summary>
        public static string Decrypt(string source)
        {
            source = (source ?? "").Trim();
            if (source.Length == 0 || source == "0")
                return "0";
            char[] c = source.ToCharArray();
            int len = c.Length;
            for (int i = 0; i < len; i++)
            {
                c[i] = Convert.ToChar(Convert.ToInt16(c[i]) - (len - (i + 1) - 2) * 2);
            }
            Array.Reverse(c);
            return new string(c);
        }

        public static string EncodeBase64(string source)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(source ?? ""));
        }
    }
}
