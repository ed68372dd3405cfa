namespace EVMETOR.DownLoad.WebServicePosInfo {
    // Proxy members that the program calls and none of the PosService files holds: the
    // connection test (its field and event stand in PosService.cs) and the local-address check
    // that the constructor and Url setter use.
    public partial class PosService {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/TestConnection", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TestConnection() {
            object[] results = this.Invoke("TestConnection", new object[0]);
            return ((bool)(results[0]));
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
