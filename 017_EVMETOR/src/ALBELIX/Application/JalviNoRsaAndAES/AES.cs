/*
 * Encrypts and decrypts text with AES in CBC mode with PKCS7 padding. Both methods take a key from
 * the caller and an IV from a shared static field, so Decrypt reverses Encrypt only when given the
 * same key. Text is UTF-8 encoded on both sides, and the ciphertext travels as a Base64 string.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace EVMETOR.ALBELIX.Application.JalviNoRsaAndAES
{
     public class AES
    {
        #region AES256加密解密 

         public static string Encrypt(string encryptStr, string key)
        {
            byte[] iv = Encoding.UTF8.GetBytes(_iv);
            // The UTF-8 bytes of key must number 16, 24 or 32, which selects AES-128, -192 or
            // -256. Any other length makes the Key setter throw.
            byte[] encryptKey = Encoding.UTF8.GetBytes(key);
            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            rijndaelCipher.Key = encryptKey;
            rijndaelCipher.IV = iv;
            rijndaelCipher.Padding = PaddingMode.PKCS7;
            rijndaelCipher.Mode = CipherMode.CBC;
            ICryptoTransform transform = rijndaelCipher.CreateEncryptor(rijndaelCipher.Key, rijndaelCipher.IV);
            byte[] plainText = Encoding.UTF8.GetBytes(encryptStr);
            // TransformFinalBlock processes the whole input in one call and adds PKCS7 padding, so
            // even an empty string yields one full 16-byte block.
            byte[] cipherBytes = transform.TransformFinalBlock(plainText, 0, plainText.Length);
            transform.Dispose();
            return Convert.ToBase64String(cipherBytes);
        }

        public static string Decrypt(string decryptStr,string key)
        {
            byte[] iv = Encoding.UTF8.GetBytes(_iv);
            RijndaelManaged rDel = new RijndaelManaged();
            rDel.Key = Encoding.UTF8.GetBytes(key);
            rDel.IV = iv;
            rDel.Padding = PaddingMode.PKCS7;
            rDel.Mode = CipherMode.CBC;
            // Input that is not valid Base64 throws FormatException here, before any decryption is
            // attempted.
            byte[] cipherText = Convert.FromBase64String(decryptStr);
            ICryptoTransform transform = rDel.CreateDecryptor(rDel.Key, rDel.IV);
            byte[] plainText = transform.TransformFinalBlock(cipherText, 0, cipherText.Length);
            transform.Dispose();
            return Encoding.UTF8.GetString(plainText);
        }

        private static string _iv = "abcdefghABCDEFGH";
        #endregion
    }
}
