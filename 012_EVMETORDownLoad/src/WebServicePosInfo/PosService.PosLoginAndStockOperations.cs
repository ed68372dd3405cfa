namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Data;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/UpdatePosMac", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdatePosMac(string branchNo, string posId, string posMac) {
            object[] results = this.Invoke("UpdatePosMac", new object[] {
                        branchNo,
                        posId,
                        posMac});
            return ((bool)(results[0]));
        }

        public void UpdatePosMacAsync(string branchNo, string posId, string posMac) {
            this.UpdatePosMacAsync(branchNo, posId, posMac, null);
        }

        public void UpdatePosMacAsync(string branchNo, string posId, string posMac, object userState) {
            if ((this.UpdatePosMacOperationCompleted == null)) {
                this.UpdatePosMacOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePosMacOperationCompleted);
            }
            this.InvokeAsync("UpdatePosMac", new object[] {
                        branchNo,
                        posId,
                        posMac}, this.UpdatePosMacOperationCompleted, userState);
        }
        
        private void OnUpdatePosMacOperationCompleted(object arg) {
            if ((this.UpdatePosMacCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatePosMacCompleted(this, new UpdatePosMacCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/CheckPosInfo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long CheckPosInfo(string branchNo, string posId, string posMac, ref string retMsg) {
            object[] results = this.Invoke("CheckPosInfo", new object[] {
                        branchNo,
                        posId,
                        posMac,
                        retMsg});
            retMsg = ((string)(results[1]));
            return ((long)(results[0]));
        }

        public void CheckPosInfoAsync(string branchNo, string posId, string posMac, string retMsg) {
            this.CheckPosInfoAsync(branchNo, posId, posMac, retMsg, null);
        }

        public void CheckPosInfoAsync(string branchNo, string posId, string posMac, string retMsg, object userState) {
            if ((this.CheckPosInfoOperationCompleted == null)) {
                this.CheckPosInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckPosInfoOperationCompleted);
            }
            this.InvokeAsync("CheckPosInfo", new object[] {
                        branchNo,
                        posId,
                        posMac,
                        retMsg}, this.CheckPosInfoOperationCompleted, userState);
        }
        
        private void OnCheckPosInfoOperationCompleted(object arg) {
            if ((this.CheckPosInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckPosInfoCompleted(this, new CheckPosInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetPosVersion", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPosVersion(string fileName) {
            object[] results = this.Invoke("GetPosVersion", new object[] {
                        fileName});
            return ((string)(results[0]));
        }

        public void GetPosVersionAsync(string fileName) {
            this.GetPosVersionAsync(fileName, null);
        }

        public void GetPosVersionAsync(string fileName, object userState) {
            if ((this.GetPosVersionOperationCompleted == null)) {
                this.GetPosVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPosVersionOperationCompleted);
            }
            this.InvokeAsync("GetPosVersion", new object[] {
                        fileName}, this.GetPosVersionOperationCompleted, userState);
        }
        
        private void OnGetPosVersionOperationCompleted(object arg) {
            if ((this.GetPosVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPosVersionCompleted(this, new GetPosVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetPosVersionByFramework", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPosVersionByFramework(string fileName, bool isFramework4) {
            object[] results = this.Invoke("GetPosVersionByFramework", new object[] {
                        fileName,
                        isFramework4});
            return ((string)(results[0]));
        }

        public void GetPosVersionByFrameworkAsync(string fileName, bool isFramework4) {
            this.GetPosVersionByFrameworkAsync(fileName, isFramework4, null);
        }

        public void GetPosVersionByFrameworkAsync(string fileName, bool isFramework4, object userState) {
            if ((this.GetPosVersionByFrameworkOperationCompleted == null)) {
                this.GetPosVersionByFrameworkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPosVersionByFrameworkOperationCompleted);
            }
            this.InvokeAsync("GetPosVersionByFramework", new object[] {
                        fileName,
                        isFramework4}, this.GetPosVersionByFrameworkOperationCompleted, userState);
        }
        
        private void OnGetPosVersionByFrameworkOperationCompleted(object arg) {
            if ((this.GetPosVersionByFrameworkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPosVersionByFrameworkCompleted(this, new GetPosVersionByFrameworkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/CheckPosInfoByEvmetorWeb", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long CheckPosInfoByEvmetorWeb(string branchNo, string posId, string posMac, ref string retMsg) {
            object[] results = this.Invoke("CheckPosInfoByEvmetorWeb", new object[] {
                        branchNo,
                        posId,
                        posMac,
                        retMsg});
            retMsg = ((string)(results[1]));
            return ((long)(results[0]));
        }

        public void CheckPosInfoByEvmetorWebAsync(string branchNo, string posId, string posMac, string retMsg) {
            this.CheckPosInfoByEvmetorWebAsync(branchNo, posId, posMac, retMsg, null);
        }

        public void CheckPosInfoByEvmetorWebAsync(string branchNo, string posId, string posMac, string retMsg, object userState) {
            if ((this.CheckPosInfoByEvmetorWebOperationCompleted == null)) {
                this.CheckPosInfoByEvmetorWebOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckPosInfoByEvmetorWebOperationCompleted);
            }
            this.InvokeAsync("CheckPosInfoByEvmetorWeb", new object[] {
                        branchNo,
                        posId,
                        posMac,
                        retMsg}, this.CheckPosInfoByEvmetorWebOperationCompleted, userState);
        }
        
        private void OnCheckPosInfoByEvmetorWebOperationCompleted(object arg) {
            if ((this.CheckPosInfoByEvmetorWebCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckPosInfoByEvmetorWebCompleted(this, new CheckPosInfoByEvmetorWebCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/UpdatePosMacByEvmetorWeb", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdatePosMacByEvmetorWeb(string branchNo, string posId, string posMac) {
            object[] results = this.Invoke("UpdatePosMacByEvmetorWeb", new object[] {
                        branchNo,
                        posId,
                        posMac});
            return ((bool)(results[0]));
        }

        public void UpdatePosMacByEvmetorWebAsync(string branchNo, string posId, string posMac) {
            this.UpdatePosMacByEvmetorWebAsync(branchNo, posId, posMac, null);
        }

        public void UpdatePosMacByEvmetorWebAsync(string branchNo, string posId, string posMac, object userState) {
            if ((this.UpdatePosMacByEvmetorWebOperationCompleted == null)) {
                this.UpdatePosMacByEvmetorWebOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePosMacByEvmetorWebOperationCompleted);
            }
            this.InvokeAsync("UpdatePosMacByEvmetorWeb", new object[] {
                        branchNo,
                        posId,
                        posMac}, this.UpdatePosMacByEvmetorWebOperationCompleted, userState);
        }
        
        private void OnUpdatePosMacByEvmetorWebOperationCompleted(object arg) {
            if ((this.UpdatePosMacByEvmetorWebCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatePosMacByEvmetorWebCompleted(this, new UpdatePosMacByEvmetorWebCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetPosFileLists", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetPosFileLists(bool isFramework4, int currentVersion, string fileName, UpdateFile[] clientFiles) {
            object[] results = this.Invoke("GetPosFileLists", new object[] {
                        isFramework4,
                        currentVersion,
                        fileName,
                        clientFiles});
            return ((byte[])(results[0]));
        }

        public void GetPosFileListsAsync(bool isFramework4, int currentVersion, string fileName, UpdateFile[] clientFiles) {
            this.GetPosFileListsAsync(isFramework4, currentVersion, fileName, clientFiles, null);
        }

        public void GetPosFileListsAsync(bool isFramework4, int currentVersion, string fileName, UpdateFile[] clientFiles, object userState) {
            if ((this.GetPosFileListsOperationCompleted == null)) {
                this.GetPosFileListsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPosFileListsOperationCompleted);
            }
            this.InvokeAsync("GetPosFileLists", new object[] {
                        isFramework4,
                        currentVersion,
                        fileName,
                        clientFiles}, this.GetPosFileListsOperationCompleted, userState);
        }
        
        private void OnGetPosFileListsOperationCompleted(object arg) {
            if ((this.GetPosFileListsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPosFileListsCompleted(this, new GetPosFileListsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/PosLogin", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PosLogin(string branchNo, string posId, string operId, string client_version) {
            object[] results = this.Invoke("PosLogin", new object[] {
                        branchNo,
                        posId,
                        operId,
                        client_version});
            return ((bool)(results[0]));
        }

        public void PosLoginAsync(string branchNo, string posId, string operId, string client_version) {
            this.PosLoginAsync(branchNo, posId, operId, client_version, null);
        }

        public void PosLoginAsync(string branchNo, string posId, string operId, string client_version, object userState) {
            if ((this.PosLoginOperationCompleted == null)) {
                this.PosLoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPosLoginOperationCompleted);
            }
            this.InvokeAsync("PosLogin", new object[] {
                        branchNo,
                        posId,
                        operId,
                        client_version}, this.PosLoginOperationCompleted, userState);
        }
        
        private void OnPosLoginOperationCompleted(object arg) {
            if ((this.PosLoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PosLoginCompleted(this, new PosLoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetIshopVersion", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetIshopVersion() {
            object[] results = this.Invoke("GetIshopVersion", new object[0]);
            return ((string)(results[0]));
        }

        public void GetIshopVersionAsync() {
            this.GetIshopVersionAsync(null);
        }

        public void GetIshopVersionAsync(object userState) {
            if ((this.GetIshopVersionOperationCompleted == null)) {
                this.GetIshopVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIshopVersionOperationCompleted);
            }
            this.InvokeAsync("GetIshopVersion", new object[0], this.GetIshopVersionOperationCompleted, userState);
        }
        
        private void OnGetIshopVersionOperationCompleted(object arg) {
            if ((this.GetIshopVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIshopVersionCompleted(this, new GetIshopVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/CheckBranch", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckBranch(string branchNo) {
            object[] results = this.Invoke("CheckBranch", new object[] {
                        branchNo});
            return ((bool)(results[0]));
        }

        public void CheckBranchAsync(string branchNo) {
            this.CheckBranchAsync(branchNo, null);
        }

        public void CheckBranchAsync(string branchNo, object userState) {
            if ((this.CheckBranchOperationCompleted == null)) {
                this.CheckBranchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckBranchOperationCompleted);
            }
            this.InvokeAsync("CheckBranch", new object[] {
                        branchNo}, this.CheckBranchOperationCompleted, userState);
        }
        
        private void OnCheckBranchOperationCompleted(object arg) {
            if ((this.CheckBranchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckBranchCompleted(this, new CheckBranchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/SetCashierPwd", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetCashierPwd(string cashierId, string nPwd) {
            object[] results = this.Invoke("SetCashierPwd", new object[] {
                        cashierId,
                        nPwd});
            return ((int)(results[0]));
        }

        public void SetCashierPwdAsync(string cashierId, string nPwd) {
            this.SetCashierPwdAsync(cashierId, nPwd, null);
        }

        public void SetCashierPwdAsync(string cashierId, string nPwd, object userState) {
            if ((this.SetCashierPwdOperationCompleted == null)) {
                this.SetCashierPwdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetCashierPwdOperationCompleted);
            }
            this.InvokeAsync("SetCashierPwd", new object[] {
                        cashierId,
                        nPwd}, this.SetCashierPwdOperationCompleted, userState);
        }
        
        private void OnSetCashierPwdOperationCompleted(object arg) {
            if ((this.SetCashierPwdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetCashierPwdCompleted(this, new SetCashierPwdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetItemSupSaleWay", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetItemSupSaleWay(string branchNo, string itemNo) {
            object[] results = this.Invoke("GetItemSupSaleWay", new object[] {
                        branchNo,
                        itemNo});
            return ((string)(results[0]));
        }

        public void GetItemSupSaleWayAsync(string branchNo, string itemNo) {
            this.GetItemSupSaleWayAsync(branchNo, itemNo, null);
        }

        public void GetItemSupSaleWayAsync(string branchNo, string itemNo, object userState) {
            if ((this.GetItemSupSaleWayOperationCompleted == null)) {
                this.GetItemSupSaleWayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetItemSupSaleWayOperationCompleted);
            }
            this.InvokeAsync("GetItemSupSaleWay", new object[] {
                        branchNo,
                        itemNo}, this.GetItemSupSaleWayOperationCompleted, userState);
        }
        
        private void OnGetItemSupSaleWayOperationCompleted(object arg) {
            if ((this.GetItemSupSaleWayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetItemSupSaleWayCompleted(this, new GetItemSupSaleWayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetStockQuery", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetStockQuery(string itemNo, string subNo, string branchNO, string clsNo, string ppNo) {
            object[] results = this.Invoke("GetStockQuery", new object[] {
                        itemNo,
                        subNo,
                        branchNO,
                        clsNo,
                        ppNo});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetStockQueryAsync(string itemNo, string subNo, string branchNO, string clsNo, string ppNo) {
            this.GetStockQueryAsync(itemNo, subNo, branchNO, clsNo, ppNo, null);
        }

        public void GetStockQueryAsync(string itemNo, string subNo, string branchNO, string clsNo, string ppNo, object userState) {
            if ((this.GetStockQueryOperationCompleted == null)) {
                this.GetStockQueryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStockQueryOperationCompleted);
            }
            this.InvokeAsync("GetStockQuery", new object[] {
                        itemNo,
                        subNo,
                        branchNO,
                        clsNo,
                        ppNo}, this.GetStockQueryOperationCompleted, userState);
        }
        
        private void OnGetStockQueryOperationCompleted(object arg) {
            if ((this.GetStockQueryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStockQueryCompleted(this, new GetStockQueryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetItemStockQueryByKey", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetItemStockQueryByKey(string stockNo, string keyQuery, string cashierNo) {
            object[] results = this.Invoke("GetItemStockQueryByKey", new object[] {
                        stockNo,
                        keyQuery,
                        cashierNo});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetItemStockQueryByKeyAsync(string stockNo, string keyQuery, string cashierNo) {
            this.GetItemStockQueryByKeyAsync(stockNo, keyQuery, cashierNo, null);
        }

        public void GetItemStockQueryByKeyAsync(string stockNo, string keyQuery, string cashierNo, object userState) {
            if ((this.GetItemStockQueryByKeyOperationCompleted == null)) {
                this.GetItemStockQueryByKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetItemStockQueryByKeyOperationCompleted);
            }
            this.InvokeAsync("GetItemStockQueryByKey", new object[] {
                        stockNo,
                        keyQuery,
                        cashierNo}, this.GetItemStockQueryByKeyOperationCompleted, userState);
        }
        
        private void OnGetItemStockQueryByKeyOperationCompleted(object arg) {
            if ((this.GetItemStockQueryByKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetItemStockQueryByKeyCompleted(this, new GetItemStockQueryByKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetStockQueryByKey", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetStockQueryByKey(string branchNO, string keyQuery, string cashierNo, string loginBranchNo, string loginTradeType) {
            object[] results = this.Invoke("GetStockQueryByKey", new object[] {
                        branchNO,
                        keyQuery,
                        cashierNo,
                        loginBranchNo,
                        loginTradeType});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetStockQueryByKeyAsync(string branchNO, string keyQuery, string cashierNo, string loginBranchNo, string loginTradeType) {
            this.GetStockQueryByKeyAsync(branchNO, keyQuery, cashierNo, loginBranchNo, loginTradeType, null);
        }
        
        public void GetStockQueryByKeyAsync(string branchNO, string keyQuery, string cashierNo, string loginBranchNo, string loginTradeType, object userState) {
            if ((this.GetStockQueryByKeyOperationCompleted == null)) {
                this.GetStockQueryByKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStockQueryByKeyOperationCompleted);
            }
            this.InvokeAsync("GetStockQueryByKey", new object[] {
                        branchNO,
                        keyQuery,
                        cashierNo,
                        loginBranchNo,
                        loginTradeType}, this.GetStockQueryByKeyOperationCompleted, userState);
        }
        
        private void OnGetStockQueryByKeyOperationCompleted(object arg) {
            if ((this.GetStockQueryByKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStockQueryByKeyCompleted(this, new GetStockQueryByKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetStockQueryByKeyEBeauty", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetStockQueryByKeyEBeauty(string branchNO, string keyQuery, string cashierNo, string loginBranchNo, string loginTradeType, bool isQueryLimit) {
            object[] results = this.Invoke("GetStockQueryByKeyEBeauty", new object[] {
                        branchNO,
                        keyQuery,
                        cashierNo,
                        loginBranchNo,
                        loginTradeType,
                        isQueryLimit});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetStockQueryByKeyEBeautyAsync(string branchNO, string keyQuery, string cashierNo, string loginBranchNo, string loginTradeType, bool isQueryLimit) {
            this.GetStockQueryByKeyEBeautyAsync(branchNO, keyQuery, cashierNo, loginBranchNo, loginTradeType, isQueryLimit, null);
        }

        public void GetStockQueryByKeyEBeautyAsync(string branchNO, string keyQuery, string cashierNo, string loginBranchNo, string loginTradeType, bool isQueryLimit, object userState) {
            if ((this.GetStockQueryByKeyEBeautyOperationCompleted == null)) {
                this.GetStockQueryByKeyEBeautyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStockQueryByKeyEBeautyOperationCompleted);
            }
            this.InvokeAsync("GetStockQueryByKeyEBeauty", new object[] {
                        branchNO,
                        keyQuery,
                        cashierNo,
                        loginBranchNo,
                        loginTradeType,
                        isQueryLimit}, this.GetStockQueryByKeyEBeautyOperationCompleted, userState);
        }
        
        private void OnGetStockQueryByKeyEBeautyOperationCompleted(object arg) {
            if ((this.GetStockQueryByKeyEBeautyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStockQueryByKeyEBeautyCompleted(this, new GetStockQueryByKeyEBeautyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetVipCardInfo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVipCardInfo(string cardNo) {
            object[] results = this.Invoke("GetVipCardInfo", new object[] {
                        cardNo});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetVipCardInfoAsync(string cardNo) {
            this.GetVipCardInfoAsync(cardNo, null);
        }

        public void GetVipCardInfoAsync(string cardNo, object userState) {
            if ((this.GetVipCardInfoOperationCompleted == null)) {
                this.GetVipCardInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipCardInfoOperationCompleted);
            }
            this.InvokeAsync("GetVipCardInfo", new object[] {
                        cardNo}, this.GetVipCardInfoOperationCompleted, userState);
        }
        
        private void OnGetVipCardInfoOperationCompleted(object arg) {
            if ((this.GetVipCardInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipCardInfoCompleted(this, new GetVipCardInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetVipCardData", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public t_rm_vip_info GetVipCardData(string cardNo, string vipAccDctType) {
            object[] results = this.Invoke("GetVipCardData", new object[] {
                        cardNo,
                        vipAccDctType});
            return ((t_rm_vip_info)(results[0]));
        }

        public void GetVipCardDataAsync(string cardNo, string vipAccDctType) {
            this.GetVipCardDataAsync(cardNo, vipAccDctType, null);
        }

        public void GetVipCardDataAsync(string cardNo, string vipAccDctType, object userState) {
            if ((this.GetVipCardDataOperationCompleted == null)) {
                this.GetVipCardDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipCardDataOperationCompleted);
            }
            this.InvokeAsync("GetVipCardData", new object[] {
                        cardNo,
                        vipAccDctType}, this.GetVipCardDataOperationCompleted, userState);
        }
        
        private void OnGetVipCardDataOperationCompleted(object arg) {
            if ((this.GetVipCardDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipCardDataCompleted(this, new GetVipCardDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetVipInfo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public t_rm_vip_info GetVipInfo(string cardNo) {
            object[] results = this.Invoke("GetVipInfo", new object[] {
                        cardNo});
            return ((t_rm_vip_info)(results[0]));
        }

        public void GetVipInfoAsync(string cardNo) {
            this.GetVipInfoAsync(cardNo, null);
        }

        public void GetVipInfoAsync(string cardNo, object userState) {
            if ((this.GetVipInfoOperationCompleted == null)) {
                this.GetVipInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipInfoOperationCompleted);
            }
            this.InvokeAsync("GetVipInfo", new object[] {
                        cardNo}, this.GetVipInfoOperationCompleted, userState);
        }
    }
}
