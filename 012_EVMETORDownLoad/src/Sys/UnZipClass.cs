using Ionic.Zip;

namespace EVMETOR.DownLoad.Sys
{
    /// <summary>
    /// 解压下载的数据包（带密码）
    /// </summary>
    public static class UnZipClass
    {
        public static void UnZip(string zipFile, string targetDir, string password)
        {
            using (ZipFile zip = ZipFile.Read(zipFile))
            {
                zip.Password = password;
                zip.ExtractAll(targetDir, ExtractExistingFileAction.OverwriteSilently);
            }
        }
    }
}
