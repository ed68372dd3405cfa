using System;
using System.IO;
using System.Text;
using EVMETOR.UpgradeTool;
using PubPromotionFunc.Commen;

namespace Setup
{
    /// <summary>
    /// 安装程序公用函数
    /// </summary>
    public class SIFunc
    {
        public const string DB_COMPATIBLE_SETTING_SQL = StrContants.DB_COMPATIBLE_SETTING_SQL;

        /// <summary>
        /// Web.config中连接字符串的写法（站点按ASCII解Base64）
        /// </summary>
        public static string Base64String(string source)
        {
            return Convert.ToBase64String(Encoding.ASCII.GetBytes(source));
        }

        /// <summary>
        /// 监控中心配置（albeLixConfig.ini）中密码的写法，由 SIString.DESDecrypt 读回
        /// </summary>
        public static string DESEncrypt(string source)
        {
            return SIString.DESEncrypt(source);
        }

        /// <summary>
        /// 以给定8位密钥DES加密（Base64）
        /// </summary>
        public static string DESEncrypt(string source, string key)
        {
            return SIString.DESEncrypt(source, key);
        }

        /// <summary>
        /// PB加密，由数据库服务器上的许可证服务完成
        /// </summary>
        public static string PbEncrypt(string source)
        {
            return new LockHelper((SISqlServer.ServerName ?? "").Split(',', '\\')[0]).PbEncryptString(source);
        }

        public static long SetLocalSysParam(string section, string key, string value, string filePath)
        {
            return SetupConfig.SetLocalSysParam(section, key, value, filePath);
        }

        /// <summary>
        /// 助记码：汉字取拼音首字母（GB2312一级汉字），字母数字转大写保留，其它字符略去
        /// </summary>
        public static string GetZjm(string text)
        {
            StringBuilder sb = new StringBuilder();
            Encoding gb = Encoding.GetEncoding("gb2312");
            foreach (char c in text.Trim())
            {
                if (c < 128)
                {
                    if (char.IsLetterOrDigit(c)) sb.Append(char.ToUpper(c));
                    continue;
                }
                byte[] b = gb.GetBytes(c.ToString());
                if (b.Length == 2)
                {
                    char initial = GetInitial(b[0] << 8 | b[1]);
                    if (initial != '\0') sb.Append(initial);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// GB2312一级汉字按拼音排序，每个首字母从下表的区位码开始
        /// </summary>
        private static readonly int[] InitialStarts = { 0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7, 0xBFA6, 0xC0AC, 0xC2E8, 0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1, 0xD7FA };
        private const string Initials = "ABCDEFGHJKLMNOPQRSTWXYZ";

        private static char GetInitial(int code)
        {
            for (int i = 0; i < Initials.Length; i++)
            {
                if (code >= InitialStarts[i] && code < InitialStarts[i + 1]) return Initials[i];
            }
            return '\0';
        }

        public static void CopyFolder(string source, string target, bool overwrite)
        {
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), overwrite);
            foreach (string dir in Directory.GetDirectories(source))
                CopyFolder(dir, Path.Combine(target, Path.GetFileName(dir)), overwrite);
        }

        /// <summary>
        /// 删除目录下的文件和子目录（deleteSelf 时连同目录本身），返回没能删除的文件，每行一个
        /// </summary>
        public static string DeleteDirectory(string path, bool deleteSelf)
        {
            StringBuilder failed = new StringBuilder();
            if (!Directory.Exists(path)) return "";
            foreach (string file in Directory.GetFiles(path))
            {
                try
                {
                    File.SetAttributes(file, FileAttributes.Normal);
                    File.Delete(file);
                }
                catch (Exception)
                {
                    failed.AppendLine(file);
                }
            }
            foreach (string dir in Directory.GetDirectories(path))
                failed.Append(DeleteDirectory(dir, true));
            if (deleteSelf && failed.Length == 0)
            {
                try
                {
                    Directory.Delete(path);
                }
                catch (Exception)
                {
                    failed.AppendLine(path);
                }
            }
            return failed.ToString();
        }
    }
}
