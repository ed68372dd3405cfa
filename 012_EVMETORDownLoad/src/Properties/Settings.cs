namespace EVMETOR.DownLoad.Properties
{
    using System.Configuration;

    /// <summary>
    /// 服务地址的缺省值（运行时由 Application.xml 的 ServerUrl 覆盖）
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://127.0.0.1:8712/ProCode/Rtm/PosService.asmx")]
        public string EVMETOR_DownLoad_WebServicePosInfo_PosService
        {
            get { return (string)this["EVMETOR_DownLoad_WebServicePosInfo_PosService"]; }
        }

        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://127.0.0.1:8712/ProCode/Rtm/DownloadService.asmx")]
        public string EVMETOR_DownLoad_WebServiceDownload_DownloadService
        {
            get { return (string)this["EVMETOR_DownLoad_WebServiceDownload_DownloadService"]; }
        }
    }
}
