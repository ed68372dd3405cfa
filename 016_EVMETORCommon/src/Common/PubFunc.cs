/*
 * Offers two standalone helpers. One uses kernel32 to check whether a file can be opened for
 * shared read/write. The other reads a key from the DBSet section of albeLixConfig.ini in a folder
 * the caller gives, delegates the read to FileOper.GetLocalSysParam and logs failures through
 * FileOper.WriteLog.
 */
using System;
using System.Runtime.InteropServices;

namespace EVMETOR.Common.Common
{
    public class PubFunc
    {
        #region WIN 32 API
        /// <summary>
        /// Combined in FileIsUsed to request read/write access while denying no sharing to other
        /// openers.
        /// </summary>
        public const int OF_READWRITE = 2;
        public const int OF_SHARE_DENY_NONE = 0x40;
        public static readonly IntPtr HFILE_ERROR = new IntPtr(-1); //文件错误


        [DllImport("kernel32.dll")]
        public static extern IntPtr _lopen(string lpPathName, int iReadWrite);

        [DllImport("kernel32.dll")]
        public static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// 判断文件是否被打开
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <returns></returns>
        public static bool FileIsUsed(string filePath)
        {

            bool result = false;
            // Any open failure counts as in use, so a missing file or a bad path also returns
            // true.
            IntPtr vHandle = _lopen(filePath, OF_READWRITE | OF_SHARE_DENY_NONE);

            if (vHandle == HFILE_ERROR)
            {
                result = true;
            }
            CloseHandle(vHandle);
            return result;
        }


        #endregion

        public static string InitFile = "\\albeLixConfig.ini";
        /// <summary>
        /// 读取值
        /// </summary>
        /// <param name="keyName">关键字名称</param>
        /// <param name="defaultValue">默认值</param>
        public static string GetConfigValue(string keyName, string defaultValue, string path)
        {
            string keyValue = defaultValue;
            // Each call overwrites the shared static InitFile, so its value afterwards reflects
            // the last path passed in.
            InitFile = path + "\\albeLixConfig.ini";
            try
            {
                keyValue = FileOper.GetLocalSysParam("DBSet", keyName, defaultValue, InitFile);
            }
            catch (Exception ex)
            {
                FileOper.WriteLog(ex.Message);
            }
            return keyValue;
        }
    }
}
