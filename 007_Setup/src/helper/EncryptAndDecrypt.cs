using System;
using System.Text;

namespace Setup.helper
{
    /// <summary>
    /// 配置文件中密码的编码
    /// </summary>
    public class EncryptAndDecrypt
    {
        public static string EncodeBase64(string source)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(source));
        }
    }
}
