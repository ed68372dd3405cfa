/*
 * Points a SOAP client at a URL read from application settings and keeps default credentials in
 * step with whether that URL is a local file-system service. A flag records whether callers set
 * UseDefaultCredentials; the constructor and that setter write it, and the Url setter reads it.
 */
namespace EVMETOR.DownLoad.WebServicePosInfo {
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public PosService() {
            this.Url = global::EVMETOR.DownLoad.Properties.Settings.Default.EVMETOR_DownLoad_WebServicePosInfo_PosService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                // Marks the credentials as automatic, so a later non-local Url can turn them off.
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                // Example: a local constructor URL, then a remote URL assigned with no explicit
                // credential choice, sets UseDefaultCredentials to false.
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                // Once set, the Url setter no longer overrides the caller's choice.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
    }
}
