/*
 * Static helpers for two jobs: appending error messages to a daily log file in a log folder under
 * the program directory, and reading values from an INI file through the Windows
 * GetPrivateProfileString call.
 */
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

namespace PubPromotionFunc.Commen
{
    /// <summary>
    /// 定义通用函数的存放逻辑
    /// </summary>
    public static class Gfunc
    {
        #region 系统操作

        #region API函数声明
        /// <summary>
        /// Win32 INI reader. It copies the value of the key in the section into retVal, or strDef
        /// when the key is missing, up to intSize characters.
        /// </summary>
        [DllImport("kernel32")]//取得某段标题内某个它的资料　
        private static extern int GetPrivateProfileString(string strSection, string strKey,
            string strDef, StringBuilder retVal, int intSize, string strfilePath);

        #endregion


        /// <summary>
        /// 写入出错日志
        /// </summary>
        /// <param name="mess"></param>
        public static void WriteErrorLog(string mess)
        {
            // Any failure, such as a locked file or a missing write permission, is swallowed, so
            // logging never throws to the caller.
            try
            {
                string logPath = System.Windows.Forms.Application.StartupPath + "\\log";
                // The date in the file name comes from RetailGlobal.DefDateTime, not the live
                // clock. All entries therefore go to the file for that stored value until it is
                // reassigned.
                string logFile = string.Format("Error{0}.txt", RetailGlobal.DefDateTime.ToString("yyyyMMdd"));
                //如果LOG文件夹不存在，则创建该文件夹
                if (!Directory.Exists(logPath))
                    Directory.CreateDirectory(logPath);
                string pathFile = logPath + "\\" + logFile;

                FileStream F = new FileStream(pathFile, FileMode.Append, FileAccess.Write);
                StreamWriter S = new StreamWriter(F);

                S.WriteLine("时间：{0}", RetailGlobal.DefDateTime);
                S.WriteLine(mess);
                S.Close();
                F.Close();
            }
            catch
            {

            }

        }


        public static string GetLocalSysParam(string section, string key, string def, string filePath)
        {
            // Values longer than the 2550-character buffer are cut to fit. The result is def when
            // the key or the file is absent.
            StringBuilder retVal = new StringBuilder(2550);
            GetPrivateProfileString(section, key, def, retVal, 2550, filePath);
            return retVal.ToString();
        }

        #endregion
    }
}
