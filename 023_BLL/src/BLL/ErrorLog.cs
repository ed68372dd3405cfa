/*
 * Appends log text to a per-day file under the installation folder's Log subfolder for the current
 * database, and creates the folder when it is missing. Both public writers build the path and pass
 * it to the shared private writer.
 */
using System;
using System.IO;
using System.Text;

namespace EVMETOR.AutoMess_SOLDABEX.Comm
{
    /// <summary>
    /// 错误日志接口
    /// </summary>
    public class ErrorLog
    {
        /// <summary>
        /// 写数据库错误日志
        /// </summary>
        /// <param name="exError">错误信息</param>
        public static void WriteErrorLog(string exError)
        {
            // The verbatim format keeps both backslashes. So database Main gives InstallationUrl +
            // \\Log\\Main\\Error, then the eight-digit yyyyMMdd date and .txt, which means one
            // file per day per database.
            string fullPath = Model.GlobalVar.InstallationUrl + string.Format(@"\\Log\\{0}\\Error{1}.txt", Model.GlobalVar.DataBase, DateTime.Now.ToString("yyyyMMdd"));
            StringBuilder sb = new StringBuilder();
            sb.AppendLine();
            sb.AppendFormat("{0} 错误信息：{1}{2}", DateTime.Now, Environment.NewLine, exError);
            sb.AppendLine();
            sb.Append("===================================================================");

            WriteLog(fullPath, sb.ToString());
        }

        /// <summary>
        /// 写其他日志
        /// </summary>
        /// <param name="fileName">日志文件名前缀</param>
        /// <param name="message">日志内容</param>
        public static void WriteOtherLog(string fileName,string message)
        {
            string fullPath = Model.GlobalVar.InstallationUrl + string.Format(@"\\Log\\{0}\\"+fileName+ "{1}.txt", Model.GlobalVar.DataBase,DateTime.Now.ToString("yyyyMMdd"));
            WriteLog(fullPath, message);

        }

        /// <summary>
        /// 写错误日志的具体实现
        /// </summary>
        /// <param name="fullPath">保存的目标路径</param>
        /// <param name="strBody">错误信息</param>
        private static void WriteLog(string fullPath, string strBody)
        {
            // The folder is everything before the last backslash. A path with no backslash makes
            // LastIndexOf return -1, and Substring then throws.
            string fullDir = fullPath.Substring(0, fullPath.LastIndexOf(@"\"));

            if (!Directory.Exists(fullDir))
            {
                Directory.CreateDirectory(fullDir);
            }
            File.AppendAllText(fullPath, strBody);
        }
    }
}
