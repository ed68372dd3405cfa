namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    /// <remarks/>
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
    public void SaveDiSheetAsync(string branchNo, string wareHouse, string orderMan, string operId, string loginBranchNo, string memo, System.Data.DataTable details) {
            this.SaveDiSheetAsync(branchNo, wareHouse, orderMan, operId, loginBranchNo, memo, details, null);
        }

        /// <remarks/>
        public void SaveDiSheetAsync(string branchNo, string wareHouse, string orderMan, string operId, string loginBranchNo, string memo, System.Data.DataTable details, object userState) {
            if ((this.SaveDiSheetOperationCompleted == null)) {
                this.SaveDiSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveDiSheetOperationCompleted);
            }
            this.InvokeAsync("SaveDiSheet", new object[] {
                        branchNo,
                        wareHouse,
                        orderMan,
                        operId,
                        loginBranchNo,
                        memo,
                        details}, this.SaveDiSheetOperationCompleted, userState);
        }
        
        private void OnSaveDiSheetOperationCompleted(object arg) {
            if ((this.SaveDiSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveDiSheetCompleted(this, new SaveDiSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.pos.example/ApproveDiSheet", RequestNamespace="http://ishop4.pos.example/", ResponseNamespace="http://ishop4.pos.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ApproveDiSheet(string sheetNo, string operId, string branchNo, string memo, out string message) {
            object[] results = this.Invoke("ApproveDiSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        memo});
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
    public void ApproveDiSheetAsync(string sheetNo, string operId, string branchNo, string memo) {
            this.ApproveDiSheetAsync(sheetNo, operId, branchNo, memo, null);
        }

        /// <remarks/>
        public void ApproveDiSheetAsync(string sheetNo, string operId, string branchNo, string memo, object userState) {
            if ((this.ApproveDiSheetOperationCompleted == null)) {
                this.ApproveDiSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApproveDiSheetOperationCompleted);
            }
            this.InvokeAsync("ApproveDiSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        memo}, this.ApproveDiSheetOperationCompleted, userState);
        }
        
        private void OnApproveDiSheetOperationCompleted(object arg) {
            if ((this.ApproveDiSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApproveDiSheetCompleted(this, new ApproveDiSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.pos.example/DeleteDiSheet", RequestNamespace="http://ishop4.pos.example/", ResponseNamespace="http://ishop4.pos.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteDiSheet(string sheetNo, string operId, string branchNo, out string message) {
            object[] results = this.Invoke("DeleteDiSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo});
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteDiSheetAsync(string sheetNo, string operId, string branchNo) {
            this.DeleteDiSheetAsync(sheetNo, operId, branchNo, null);
        }

        /// <remarks/>
        public void DeleteDiSheetAsync(string sheetNo, string operId, string branchNo, object userState) {
            if ((this.DeleteDiSheetOperationCompleted == null)) {
                this.DeleteDiSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDiSheetOperationCompleted);
            }
            this.InvokeAsync("DeleteDiSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo}, this.DeleteDiSheetOperationCompleted, userState);
        }
        
        private void OnDeleteDiSheetOperationCompleted(object arg) {
            if ((this.DeleteDiSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteDiSheetCompleted(this, new DeleteDiSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.pos.example/SaveCRSheet", RequestNamespace="http://ishop4.pos.example/", ResponseNamespace="http://ishop4.pos.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveCRSheet(string checkNo, string branchNo, string operRange, string checkCls, string operId, string loginBranchNo, string memo, System.Data.DataTable details, out string message) {
            object[] results = this.Invoke("SaveCRSheet", new object[] {
                        checkNo,
                        branchNo,
                        operRange,
                        checkCls,
                        operId,
                        loginBranchNo,
                        memo,
                        details});
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
    public void SaveCRSheetAsync(string checkNo, string branchNo, string operRange, string checkCls, string operId, string loginBranchNo, string memo, System.Data.DataTable details) {
            this.SaveCRSheetAsync(checkNo, branchNo, operRange, checkCls, operId, loginBranchNo, memo, details, null);
        }

        /// <remarks/>
        public void SaveCRSheetAsync(string checkNo, string branchNo, string operRange, string checkCls, string operId, string loginBranchNo, string memo, System.Data.DataTable details, object userState) {
            if ((this.SaveCRSheetOperationCompleted == null)) {
                this.SaveCRSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveCRSheetOperationCompleted);
            }
            this.InvokeAsync("SaveCRSheet", new object[] {
                        checkNo,
                        branchNo,
                        operRange,
                        checkCls,
                        operId,
                        loginBranchNo,
                        memo,
                        details}, this.SaveCRSheetOperationCompleted, userState);
        }
        
        private void OnSaveCRSheetOperationCompleted(object arg) {
            if ((this.SaveCRSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveCRSheetCompleted(this, new SaveCRSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.pos.example/GetPrice", RequestNamespace="http://ishop4.pos.example/", ResponseNamespace="http://ishop4.pos.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPrice(System.Data.DataTable condition, System.Data.DataTable items) {
            object[] results = this.Invoke("GetPrice", new object[] {
                        condition,
                        items});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
    public void GetPriceAsync(System.Data.DataTable condition, System.Data.DataTable items) {
            this.GetPriceAsync(condition, items, null);
        }

        /// <remarks/>
        public void GetPriceAsync(System.Data.DataTable condition, System.Data.DataTable items, object userState) {
            if ((this.GetPriceOperationCompleted == null)) {
                this.GetPriceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPriceOperationCompleted);
            }
            this.InvokeAsync("GetPrice", new object[] {
                        condition,
                        items}, this.GetPriceOperationCompleted, userState);
        }
        
        private void OnGetPriceOperationCompleted(object arg) {
            if ((this.GetPriceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPriceCompleted(this, new GetPriceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.pos.example/SaveJOSheet", RequestNamespace="http://ishop4.pos.example/", ResponseNamespace="http://ishop4.pos.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveJOSheet(string branchNo, string dbNo, string orderMan, string operId, string reasonNo, string loginBranchNo, string memo, System.Data.DataTable details, out string message) {
            object[] results = this.Invoke("SaveJOSheet", new object[] {
                        branchNo,
                        dbNo,
                        orderMan,
                        operId,
                        reasonNo,
                        loginBranchNo,
                        memo,
                        details});
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
    public void SaveJOSheetAsync(string branchNo, string dbNo, string orderMan, string operId, string reasonNo, string loginBranchNo, string memo, System.Data.DataTable details) {
            this.SaveJOSheetAsync(branchNo, dbNo, orderMan, operId, reasonNo, loginBranchNo, memo, details, null);
        }

        /// <remarks/>
        public void SaveJOSheetAsync(string branchNo, string dbNo, string orderMan, string operId, string reasonNo, string loginBranchNo, string memo, System.Data.DataTable details, object userState) {
            if ((this.SaveJOSheetOperationCompleted == null)) {
                this.SaveJOSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveJOSheetOperationCompleted);
            }
            this.InvokeAsync("SaveJOSheet", new object[] {
                        branchNo,
                        dbNo,
                        orderMan,
                        operId,
                        reasonNo,
                        loginBranchNo,
                        memo,
                        details}, this.SaveJOSheetOperationCompleted, userState);
        }
        
        private void OnSaveJOSheetOperationCompleted(object arg) {
            if ((this.SaveJOSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveJOSheetCompleted(this, new SaveJOSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.pos.example/IsExistsJOSheet", RequestNamespace="http://ishop4.pos.example/", ResponseNamespace="http://ishop4.pos.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsExistsJOSheet(string sheetNo) {
            object[] results = this.Invoke("IsExistsJOSheet", new object[] {
                        sheetNo});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsExistsJOSheetAsync(string sheetNo) {
            this.IsExistsJOSheetAsync(sheetNo, null);
        }

        /// <remarks/>
        public void IsExistsJOSheetAsync(string sheetNo, object userState) {
            if ((this.IsExistsJOSheetOperationCompleted == null)) {
                this.IsExistsJOSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsExistsJOSheetOperationCompleted);
            }
            this.InvokeAsync("IsExistsJOSheet", new object[] {
                        sheetNo}, this.IsExistsJOSheetOperationCompleted, userState);
        }
        
        private void OnIsExistsJOSheetOperationCompleted(object arg) {
            if ((this.IsExistsJOSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsExistsJOSheetCompleted(this, new IsExistsJOSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.pos.example/IsExistsPISheet", RequestNamespace="http://ishop4.pos.example/", ResponseNamespace="http://ishop4.pos.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsExistsPISheet(string sheetNo) {
            object[] results = this.Invoke("IsExistsPISheet", new object[] {
                        sheetNo});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsExistsPISheetAsync(string sheetNo) {
            this.IsExistsPISheetAsync(sheetNo, null);
        }

        /// <remarks/>
        public void IsExistsPISheetAsync(string sheetNo, object userState) {
            if ((this.IsExistsPISheetOperationCompleted == null)) {
                this.IsExistsPISheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsExistsPISheetOperationCompleted);
            }
            this.InvokeAsync("IsExistsPISheet", new object[] {
                        sheetNo}, this.IsExistsPISheetOperationCompleted, userState);
        }
        
        private void OnIsExistsPISheetOperationCompleted(object arg) {
            if ((this.IsExistsPISheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsExistsPISheetCompleted(this, new IsExistsPISheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.pos.example/IsExistsSOSheet", RequestNamespace="http://ishop4.pos.example/", ResponseNamespace="http://ishop4.pos.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsExistsSOSheet(string sheetNo) {
            object[] results = this.Invoke("IsExistsSOSheet", new object[] {
                        sheetNo});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsExistsSOSheetAsync(string sheetNo) {
            this.IsExistsSOSheetAsync(sheetNo, null);
        }

        /// <remarks/>
        public void IsExistsSOSheetAsync(string sheetNo, object userState) {
            if ((this.IsExistsSOSheetOperationCompleted == null)) {
                this.IsExistsSOSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsExistsSOSheetOperationCompleted);
            }
            this.InvokeAsync("IsExistsSOSheet", new object[] {
                        sheetNo}, this.IsExistsSOSheetOperationCompleted, userState);
        }
        
        private void OnIsExistsSOSheetOperationCompleted(object arg) {
            if ((this.IsExistsSOSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsExistsSOSheetCompleted(this, new IsExistsSOSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.pos.example/IsExistsDOSheet", RequestNamespace="http://ishop4.pos.example/", ResponseNamespace="http://ishop4.pos.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsExistsDOSheet(string sheetNo) {
            object[] results = this.Invoke("IsExistsDOSheet", new object[] {
                        sheetNo});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsExistsDOSheetAsync(string sheetNo) {
            this.IsExistsDOSheetAsync(sheetNo, null);
        }

        /// <remarks/>
        public void IsExistsDOSheetAsync(string sheetNo, object userState) {
            if ((this.IsExistsDOSheetOperationCompleted == null)) {
                this.IsExistsDOSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsExistsDOSheetOperationCompleted);
            }
            this.InvokeAsync("IsExistsDOSheet", new object[] {
                        sheetNo}, this.IsExistsDOSheetOperationCompleted, userState);
        }
        
        private void OnIsExistsDOSheetOperationCompleted(object arg) {
            if ((this.IsExistsDOSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsExistsDOSheetCompleted(this, new IsExistsDOSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.pos.example/IsExistsDiSheet", RequestNamespace="http://ishop4.pos.example/", ResponseNamespace="http://ishop4.pos.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsExistsDiSheet(string sheetNo) {
            object[] results = this.Invoke("IsExistsDiSheet", new object[] {
                        sheetNo});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsExistsDiSheetAsync(string sheetNo) {
            this.IsExistsDiSheetAsync(sheetNo, null);
        }

        /// <remarks/>
        public void IsExistsDiSheetAsync(string sheetNo, object userState) {
            if ((this.IsExistsDiSheetOperationCompleted == null)) {
                this.IsExistsDiSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsExistsDiSheetOperationCompleted);
            }
            this.InvokeAsync("IsExistsDiSheet", new object[] {
                        sheetNo}, this.IsExistsDiSheetOperationCompleted, userState);
        }
        
        private void OnIsExistsDiSheetOperationCompleted(object arg) {
            if ((this.IsExistsDiSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsExistsDiSheetCompleted(this, new IsExistsDiSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.pos.example/ApproveJoSheet", RequestNamespace="http://ishop4.pos.example/", ResponseNamespace="http://ishop4.pos.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ApproveJoSheet(string sheetNo, string operId, string branchNo, string memo, out string message) {
            object[] results = this.Invoke("ApproveJoSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        memo});
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
    public void ApproveJoSheetAsync(string sheetNo, string operId, string branchNo, string memo) {
            this.ApproveJoSheetAsync(sheetNo, operId, branchNo, memo, null);
        }

        /// <remarks/>
        public void ApproveJoSheetAsync(string sheetNo, string operId, string branchNo, string memo, object userState) {
            if ((this.ApproveJoSheetOperationCompleted == null)) {
                this.ApproveJoSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApproveJoSheetOperationCompleted);
            }
            this.InvokeAsync("ApproveJoSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        memo}, this.ApproveJoSheetOperationCompleted, userState);
        }
        
        private void OnApproveJoSheetOperationCompleted(object arg) {
            if ((this.ApproveJoSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApproveJoSheetCompleted(this, new ApproveJoSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.pos.example/DeleteJoSheet", RequestNamespace="http://ishop4.pos.example/", ResponseNamespace="http://ishop4.pos.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteJoSheet(string sheetNo, string operId, string branchNo, out string message) {
            object[] results = this.Invoke("DeleteJoSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo});
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteJoSheetAsync(string sheetNo, string operId, string branchNo) {
            this.DeleteJoSheetAsync(sheetNo, operId, branchNo, null);
        }

        /// <remarks/>
        public void DeleteJoSheetAsync(string sheetNo, string operId, string branchNo, object userState) {
            if ((this.DeleteJoSheetOperationCompleted == null)) {
                this.DeleteJoSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteJoSheetOperationCompleted);
            }
            this.InvokeAsync("DeleteJoSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo}, this.DeleteJoSheetOperationCompleted, userState);
        }
        
        private void OnDeleteJoSheetOperationCompleted(object arg) {
            if ((this.DeleteJoSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteJoSheetCompleted(this, new DeleteJoSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.pos.example/GetCostPrice", RequestNamespace="http://ishop4.pos.example/", ResponseNamespace="http://ishop4.pos.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCostPrice(System.Data.DataTable condition, System.Data.DataTable items) {
            object[] results = this.Invoke("GetCostPrice", new object[] {
                        condition,
                        items});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
    public void GetCostPriceAsync(System.Data.DataTable condition, System.Data.DataTable items) {
            this.GetCostPriceAsync(condition, items, null);
        }

        /// <remarks/>
        public void GetCostPriceAsync(System.Data.DataTable condition, System.Data.DataTable items, object userState) {
            if ((this.GetCostPriceOperationCompleted == null)) {
                this.GetCostPriceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCostPriceOperationCompleted);
            }
            this.InvokeAsync("GetCostPrice", new object[] {
                        condition,
                        items}, this.GetCostPriceOperationCompleted, userState);
        }
        
        private void OnGetCostPriceOperationCompleted(object arg) {
            if ((this.GetCostPriceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCostPriceCompleted(this, new GetCostPriceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.pos.example/SaveSOSheet", RequestNamespace="http://ishop4.pos.example/", ResponseNamespace="http://ishop4.pos.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveSOSheet(string operId, string currentBranchNo, string supplierNo, string supplierSaleWay, string wareHouse, string buyer, string memo, System.DateTime expirationOfPay, System.Data.DataTable details, ref string message) {
            object[] results = this.Invoke("SaveSOSheet", new object[] {
                        operId,
                        currentBranchNo,
                        supplierNo,
                        supplierSaleWay,
                        wareHouse,
                        buyer,
                        memo,
                        expirationOfPay,
                        details,
                        message});
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
    public void SaveSOSheetAsync(string operId, string currentBranchNo, string supplierNo, string supplierSaleWay, string wareHouse, string buyer, string memo, System.DateTime expirationOfPay, System.Data.DataTable details, string message) {
            this.SaveSOSheetAsync(operId, currentBranchNo, supplierNo, supplierSaleWay, wareHouse, buyer, memo, expirationOfPay, details, message, null);
        }

        /// <remarks/>
        public void SaveSOSheetAsync(string operId, string currentBranchNo, string supplierNo, string supplierSaleWay, string wareHouse, string buyer, string memo, System.DateTime expirationOfPay, System.Data.DataTable details, string message, object userState) {
            if ((this.SaveSOSheetOperationCompleted == null)) {
                this.SaveSOSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveSOSheetOperationCompleted);
            }
            this.InvokeAsync("SaveSOSheet", new object[] {
                        operId,
                        currentBranchNo,
                        supplierNo,
                        supplierSaleWay,
                        wareHouse,
                        buyer,
                        memo,
                        expirationOfPay,
                        details,
                        message}, this.SaveSOSheetOperationCompleted, userState);
        }
        
        private void OnSaveSOSheetOperationCompleted(object arg) {
            if ((this.SaveSOSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveSOSheetCompleted(this, new SaveSOSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.pos.example/ApproveSOSheet", RequestNamespace="http://ishop4.pos.example/", ResponseNamespace="http://ishop4.pos.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ApproveSOSheet(string sheetNo, string operId, string branchNo, string memo, out string message) {
            object[] results = this.Invoke("ApproveSOSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        memo});
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
    public void ApproveSOSheetAsync(string sheetNo, string operId, string branchNo, string memo) {
            this.ApproveSOSheetAsync(sheetNo, operId, branchNo, memo, null);
        }

        /// <remarks/>
        public void ApproveSOSheetAsync(string sheetNo, string operId, string branchNo, string memo, object userState) {
            if ((this.ApproveSOSheetOperationCompleted == null)) {
                this.ApproveSOSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApproveSOSheetOperationCompleted);
            }
            this.InvokeAsync("ApproveSOSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        memo}, this.ApproveSOSheetOperationCompleted, userState);
        }
        
        private void OnApproveSOSheetOperationCompleted(object arg) {
            if ((this.ApproveSOSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApproveSOSheetCompleted(this, new ApproveSOSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.pos.example/DeleteSoSheet", RequestNamespace="http://ishop4.pos.example/", ResponseNamespace="http://ishop4.pos.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteSoSheet(string sheetNo, string operId, string branchNo, out string message) {
            object[] results = this.Invoke("DeleteSoSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo});
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteSoSheetAsync(string sheetNo, string operId, string branchNo) {
            this.DeleteSoSheetAsync(sheetNo, operId, branchNo, null);
        }

        /// <remarks/>
        public void DeleteSoSheetAsync(string sheetNo, string operId, string branchNo, object userState) {
            if ((this.DeleteSoSheetOperationCompleted == null)) {
                this.DeleteSoSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteSoSheetOperationCompleted);
            }
            this.InvokeAsync("DeleteSoSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo}, this.DeleteSoSheetOperationCompleted, userState);
        }
        
        private void OnDeleteSoSheetOperationCompleted(object arg) {
            if ((this.DeleteSoSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteSoSheetCompleted(this, new DeleteSoSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.pos.example/GetWsPrice", RequestNamespace="http://ishop4.pos.example/", ResponseNamespace="http://ishop4.pos.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetWsPrice(System.Data.DataTable condition, System.Data.DataTable items) {
            object[] results = this.Invoke("GetWsPrice", new object[] {
                        condition,
                        items});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
    public void GetWsPriceAsync(System.Data.DataTable condition, System.Data.DataTable items) {
            this.GetWsPriceAsync(condition, items, null);
        }

        /// <remarks/>
        public void GetWsPriceAsync(System.Data.DataTable condition, System.Data.DataTable items, object userState) {
            if ((this.GetWsPriceOperationCompleted == null)) {
                this.GetWsPriceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWsPriceOperationCompleted);
            }
            this.InvokeAsync("GetWsPrice", new object[] {
                        condition,
                        items}, this.GetWsPriceOperationCompleted, userState);
        }
        
        private void OnGetWsPriceOperationCompleted(object arg) {
            if ((this.GetWsPriceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWsPriceCompleted(this, new GetWsPriceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.pos.example/GetListAllStatusVipCard", RequestNamespace="http://ishop4.pos.example/", ResponseNamespace="http://ishop4.pos.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListAllStatusVipCard(string cardNo, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, bool isAll) {
            object[] results = this.Invoke("GetListAllStatusVipCard", new object[] {
                        cardNo,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branchNo,
                        IsLike,
                        likeRange,
                        isAll});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
    public void GetListAllStatusVipCardAsync(string cardNo, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, bool isAll) {
            this.GetListAllStatusVipCardAsync(cardNo, isManageByArea, vipFlag, vipAccDctType, branchNo, IsLike, likeRange, isAll, null);
        }
    }
}
