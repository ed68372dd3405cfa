namespace EVMETOR.DownLoad.WebServiceDownload {
    // Return type of DownloadService.GetCheckValue, which no file declares; the download
    // program reads none of its members.
    public class t_sys_chk_value {
    }
}
