using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace PubPromotionFunc.Commen
{
    /// <summary>
    /// SIString members that the albeLix parts (002, 003, 009, 016, 018) call through EVMETOR.Common:
    /// input checks, byte-length cut, the DES form of the database password in albeLixConfig.ini and the
    /// stored form of a member's balance.
    /// </summary>
    public static partial class SIString
    {
        /// <summary>
        /// Key of the password form in albeLixConfig.ini (DbPass): written by DESEncrypt, read back by DESDecrypt.
        /// </summary>
        private const string DesKey = "albeLixK";

        /// <summary>
        /// DES加密(Base64)
        /// </summary>
        public static string DESEncrypt(string text)
        {
            if (string.IsNullOrEmpty(text)) return string.Empty;
            return DESEncrypt(text, DesKey);
        }

        /// <summary>
        /// 以给定8位密钥DES加密（Base64），密钥同时作向量
        /// </summary>
        public static string DESEncrypt(string text, string key)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                des.Key = des.IV = Encoding.ASCII.GetBytes(key);
                byte[] input = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(input, 0, input.Length));
            }
        }

        /// <summary>
        /// DES解密；空串或不是DESEncrypt的结果返回空串
        /// </summary>
        public static string DESDecrypt(string text)
        {
            if (string.IsNullOrEmpty(text)) return string.Empty;
            try
            {
                using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
                {
                    des.Key = des.IV = Encoding.ASCII.GetBytes(DesKey);
                    byte[] input = Convert.FromBase64String(text);
                    using (MemoryStream ms = new MemoryStream())
                    using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(input, 0, input.Length);
                        cs.FlushFinalBlock();
                        return Encoding.UTF8.GetString(ms.ToArray());
                    }
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 储值加密（t_rm_vip_info.residual_amt 中保存的形式）：金额×10000 的文本倒序，每个字符再按其
        /// 离末尾的距离移位；不是数字时为空串
        /// </summary>
        public static string SaveEncrypt(string amount)
        {
            decimal num;
            if (!decimal.TryParse((amount ?? "").Trim(), out num)) return "";
            char[] c = (num * 10000).ToString().ToCharArray();
            Array.Reverse(c);
            for (int i = 0; i < c.Length; i++) c[i] = Convert.ToChar(Convert.ToInt16(c[i]) + (c.Length - (i + 1) - 2) * 2);
            return new string(c);
        }

        /// <summary>
        /// decimal转int（舍去小数，超出范围时为0），如监控服务把小时数换算成分钟：0.1*60 得 6
        /// </summary>
        public static int TryInt(decimal value)
        {
            return value < int.MinValue || value > int.MaxValue ? 0 : decimal.ToInt32(value);
        }

        /// <summary>
        /// 是否全为数字
        /// </summary>
        public static bool IsNum(string str)
        {
            return !string.IsNullOrEmpty(str) && Regex.IsMatch(str, "^[0-9]+$");
        }

        /// <summary>
        /// 是否全为字母或数字
        /// </summary>
        public static bool IsNumAbc(string str)
        {
            return !string.IsNullOrEmpty(str) && Regex.IsMatch(str, "^[A-Za-z0-9]+$");
        }

        /// <summary>
        /// 是否全为字母、数字及-.
        /// </summary>
        public static bool IsNumAbcExe(string str)
        {
            return !string.IsNullOrEmpty(str) && Regex.IsMatch(str, @"^[A-Za-z0-9\-\.]+$");
        }

        /// <summary>
        /// 是否为HH:mm格式的时间
        /// </summary>
        public static bool IsHHMMFormat(string str)
        {
            return !string.IsNullOrEmpty(str) && Regex.IsMatch(str, "^([01][0-9]|2[0-3]):[0-5][0-9]$");
        }

        /// <summary>
        /// 是否包含 ' @ % $ 特殊字符
        /// </summary>
        public static bool IsExpString(string str)
        {
            return !string.IsNullOrEmpty(str) && str.IndexOfAny(new char[] { '\'', '@', '%', '$' }) >= 0;
        }

        /// <summary>
        /// 按字节长度截取（汉字等非ASCII字符占两个字节）
        /// </summary>
        public static string GetString(string str, int maxLength)
        {
            if (str == null) return null;
            int len = 0;
            for (int i = 0; i < str.Length; i++)
            {
                len += str[i] > 255 ? 2 : 1;
                if (len > maxLength) return str.Substring(0, i);
            }
            return str;
        }
    }
}
