using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace EVMETOR.UpgradeTool
{
    /// <summary>
    /// 许可证服务报文的签名校验与加解密：RSA 公钥验签（PEM），AES-CBC 加解密（Base64）
    /// </summary>
    public class SignatureTool
    {
        /// <summary>
        /// 用PEM公钥（或公钥文件）校验 content 的签名 sign（Base64）
        /// </summary>
        public static bool RSACheckContent(string content, string sign, string publicKeyPem, string charset, string signType, bool keyFromFile)
        {
            try
            {
                string pem = keyFromFile ? File.ReadAllText(publicKeyPem) : publicKeyPem;
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.ImportParameters(ReadPublicKey(Convert.FromBase64String(StripPem(pem))));
                    return rsa.VerifyData(Encoding.GetEncoding(charset).GetBytes(content), signType, Convert.FromBase64String(sign));
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static string AESEncrypt(string content, string charset, string key, string iv)
        {
            using (ICryptoTransform t = CreateAes(key, iv).CreateEncryptor())
            {
                byte[] data = Encoding.GetEncoding(charset).GetBytes(content);
                return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string AESDecrypt(string content, string charset, string key, string iv)
        {
            using (ICryptoTransform t = CreateAes(key, iv).CreateDecryptor())
            {
                byte[] data = Convert.FromBase64String(content);
                return Encoding.GetEncoding(charset).GetString(t.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static Aes CreateAes(string key, string iv)
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = Encoding.UTF8.GetBytes(key);
            aes.IV = Encoding.UTF8.GetBytes(iv);
            return aes;
        }

        private static string StripPem(string pem)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string line in pem.Split('\n'))
            {
                if (!line.StartsWith("-----"))
                    sb.Append(line.Trim());
            }
            return sb.ToString();
        }

        /// <summary>
        /// SubjectPublicKeyInfo (DER): SEQUENCE { SEQUENCE { OID, NULL }, BIT STRING { SEQUENCE { n, e } } }
        /// </summary>
        private static RSAParameters ReadPublicKey(byte[] der)
        {
            int pos = 0;
            ReadHeader(der, ref pos, 0x30);
            pos += ReadHeader(der, ref pos, 0x30);
            ReadHeader(der, ref pos, 0x03);
            pos++;
            ReadHeader(der, ref pos, 0x30);
            RSAParameters p = new RSAParameters();
            p.Modulus = ReadInteger(der, ref pos);
            p.Exponent = ReadInteger(der, ref pos);
            return p;
        }

        private static int ReadHeader(byte[] der, ref int pos, byte tag)
        {
            if (der[pos++] != tag) throw new CryptographicException("公钥格式错误");
            int len = der[pos++];
            if (len > 0x80)
            {
                int n = len - 0x80;
                len = 0;
                for (int i = 0; i < n; i++) len = (len << 8) | der[pos++];
            }
            return len;
        }

        private static byte[] ReadInteger(byte[] der, ref int pos)
        {
            int len = ReadHeader(der, ref pos, 0x02);
            int skip = der[pos] == 0 ? 1 : 0;
            byte[] value = new byte[len - skip];
            Array.Copy(der, pos + skip, value, 0, value.Length);
            pos += len;
            return value;
        }
    }
}
