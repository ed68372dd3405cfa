using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace EVMETOR.AutoMess_SOLDABEX.Comm
{
    public static class DES
    {
        /// <summary>
        /// DES-CBC decryption of Base64 text; the first 8 bytes of the key serve as key and IV.
        /// </summary>
        public static string DESDecrypt(string source, string key)
        {
            byte[] keyBytes = new byte[8];
            Array.Copy(Encoding.UTF8.GetBytes(key), keyBytes, Math.Min(8, Encoding.UTF8.GetByteCount(key)));
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(keyBytes, keyBytes), CryptoStreamMode.Write))
                {
                    byte[] data = Convert.FromBase64String(source);
                    cs.Write(data, 0, data.Length);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
    }
}
