namespace EVMETOR.DownLoad.WebServiceDownload
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(object[]))]
    [System.Web.Services.WebServiceBindingAttribute(Name="DownloadServiceSoap", Namespace="http://download-service.example/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public class DownloadService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetCheckValueOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateItemFlagOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipPosInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipCashierInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipBranchInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipSysParamOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipBaseCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipItemClsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipItemInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOper_Data_GrantOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCM_Data_NewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipVipInfo_NewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVipInfoSpecMombaby_NewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMaxTSOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBreakPointOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipItemInfo_NewOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsCmDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDataTransIniTsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipItemKitchenPrintInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipItemBarCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipItemCombOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipItemCombSupOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipItemMatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipItemElementOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipBranchPriceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipVipBirthdayPlanOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipVipSpecPriceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBarcodeStockOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipPayMentInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipPromotionInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipPromotionInfo_NewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipDMPromotionInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipVipTypeInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipVipInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipMailMsgInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDataPicOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFileListByPicOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipVipPlusInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipVipPlusPriceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAddDownDataNumOperationCompleted;
        
        private System.Threading.SendOrPostCallback AutoDownDataYesOrNoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMonDataZipInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBFNameInfoOtherOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBFFilesInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetComnoInfoOtherOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBFNameInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetComnoInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSysBranchCashierStyleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSysBranchFormatSupportOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetZipBranchPrice_TsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMinTsOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public DownloadService() {
            this.Url = global::EVMETOR.DownLoad.Properties.Settings.Default.EVMETOR_DownLoad_WebServiceDownload_DownloadService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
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
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event GetCheckValueCompletedEventHandler GetCheckValueCompleted;
        
        public event UpdateItemFlagCompletedEventHandler UpdateItemFlagCompleted;
        
        public event GetZipPosInfoCompletedEventHandler GetZipPosInfoCompleted;
        
        public event GetZipCashierInfoCompletedEventHandler GetZipCashierInfoCompleted;
        
        public event GetZipBranchInfoCompletedEventHandler GetZipBranchInfoCompleted;
        
        public event GetZipSysParamCompletedEventHandler GetZipSysParamCompleted;
        
        public event GetZipBaseCodeCompletedEventHandler GetZipBaseCodeCompleted;
        
        public event GetZipItemClsCompletedEventHandler GetZipItemClsCompleted;
        
        public event GetZipItemInfoCompletedEventHandler GetZipItemInfoCompleted;
        
        public event GetOper_Data_GrantCompletedEventHandler GetOper_Data_GrantCompleted;
        
        public event GetCM_Data_NewCompletedEventHandler GetCM_Data_NewCompleted;
        
        public event GetZipVipInfo_NewCompletedEventHandler GetZipVipInfo_NewCompleted;
        
        public event GetVipInfoSpecMombaby_NewCompletedEventHandler GetVipInfoSpecMombaby_NewCompleted;
        
        public event GetMaxTSCompletedEventHandler GetMaxTSCompleted;
        
        public event GetBreakPointCompletedEventHandler GetBreakPointCompleted;
        
        public event GetZipItemInfo_NewCompletedEventHandler GetZipItemInfo_NewCompleted;
        
        public event IsCmDataCompletedEventHandler IsCmDataCompleted;
        
        public event GetDataTransIniTsCompletedEventHandler GetDataTransIniTsCompleted;
        
        public event GetZipItemKitchenPrintInfoCompletedEventHandler GetZipItemKitchenPrintInfoCompleted;
        
        public event GetZipItemBarCodeCompletedEventHandler GetZipItemBarCodeCompleted;
        
        public event GetZipItemCombCompletedEventHandler GetZipItemCombCompleted;
        
        public event GetZipItemCombSupCompletedEventHandler GetZipItemCombSupCompleted;
        
        public event GetZipItemMatchCompletedEventHandler GetZipItemMatchCompleted;
        
        public event GetZipItemElementCompletedEventHandler GetZipItemElementCompleted;
        
        public event GetZipBranchPriceCompletedEventHandler GetZipBranchPriceCompleted;
        
        public event GetZipVipBirthdayPlanCompletedEventHandler GetZipVipBirthdayPlanCompleted;
        
        public event GetZipVipSpecPriceCompletedEventHandler GetZipVipSpecPriceCompleted;
        
        public event GetBarcodeStockCompletedEventHandler GetBarcodeStockCompleted;
        
        public event GetZipPayMentInfoCompletedEventHandler GetZipPayMentInfoCompleted;
        
        public event GetZipPromotionInfoCompletedEventHandler GetZipPromotionInfoCompleted;
        
        public event GetZipPromotionInfo_NewCompletedEventHandler GetZipPromotionInfo_NewCompleted;
        
        public event GetZipDMPromotionInfoCompletedEventHandler GetZipDMPromotionInfoCompleted;
        
        public event GetZipVipTypeInfoCompletedEventHandler GetZipVipTypeInfoCompleted;
        
        public event GetZipVipInfoCompletedEventHandler GetZipVipInfoCompleted;
        
        public event GetZipMailMsgInfoCompletedEventHandler GetZipMailMsgInfoCompleted;
        
        public event GetDataPicCompletedEventHandler GetDataPicCompleted;
        
        public event GetFileListByPicCompletedEventHandler GetFileListByPicCompleted;
        
        public event GetZipVipPlusInfoCompletedEventHandler GetZipVipPlusInfoCompleted;
        
        public event GetZipVipPlusPriceCompletedEventHandler GetZipVipPlusPriceCompleted;
        
        public event GetAddDownDataNumCompletedEventHandler GetAddDownDataNumCompleted;
        
        public event AutoDownDataYesOrNoCompletedEventHandler AutoDownDataYesOrNoCompleted;
        
        public event GetMonDataZipInfoCompletedEventHandler GetMonDataZipInfoCompleted;
        
        public event GetBFNameInfoOtherCompletedEventHandler GetBFNameInfoOtherCompleted;
        
        public event GetBFFilesInfoCompletedEventHandler GetBFFilesInfoCompleted;
        
        public event GetComnoInfoOtherCompletedEventHandler GetComnoInfoOtherCompleted;
        
        public event GetBFNameInfoCompletedEventHandler GetBFNameInfoCompleted;
        
        public event GetComnoInfoCompletedEventHandler GetComnoInfoCompleted;
        
        public event GetSysBranchCashierStyleCompletedEventHandler GetSysBranchCashierStyleCompleted;
        
        public event GetSysBranchFormatSupportCompletedEventHandler GetSysBranchFormatSupportCompleted;
        
        public event GetZipBranchPrice_TsCompletedEventHandler GetZipBranchPrice_TsCompleted;
        
        public event GetMinTsCompletedEventHandler GetMinTsCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetCheckValue", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public t_sys_chk_value GetCheckValue(string branchNo) {
            object[] results = this.Invoke("GetCheckValue", new object[] {
                        branchNo});
            return ((t_sys_chk_value)(results[0]));
        }
        
        public void GetCheckValueAsync(string branchNo) {
            this.GetCheckValueAsync(branchNo, null);
        }
        
        public void GetCheckValueAsync(string branchNo, object userState) {
            if ((this.GetCheckValueOperationCompleted == null)) {
                this.GetCheckValueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCheckValueOperationCompleted);
            }
            this.InvokeAsync("GetCheckValue", new object[] {
                        branchNo}, this.GetCheckValueOperationCompleted, userState);
        }
        
        private void OnGetCheckValueOperationCompleted(object arg) {
            if ((this.GetCheckValueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCheckValueCompleted(this, new GetCheckValueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/UpdateItemFlag", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateItemFlag() {
            object[] results = this.Invoke("UpdateItemFlag", new object[0]);
            return ((bool)(results[0]));
        }
        
        public void UpdateItemFlagAsync() {
            this.UpdateItemFlagAsync(null);
        }
        
        public void UpdateItemFlagAsync(object userState) {
            if ((this.UpdateItemFlagOperationCompleted == null)) {
                this.UpdateItemFlagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateItemFlagOperationCompleted);
            }
            this.InvokeAsync("UpdateItemFlag", new object[0], this.UpdateItemFlagOperationCompleted, userState);
        }
        
        private void OnUpdateItemFlagOperationCompleted(object arg) {
            if ((this.UpdateItemFlagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateItemFlagCompleted(this, new UpdateItemFlagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipPosInfo", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipPosInfo(string branchNo, string posId, bool isGetAll, long minFlowId) {
            object[] results = this.Invoke("GetZipPosInfo", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId});
            return ((string)(results[0]));
        }
        
        public void GetZipPosInfoAsync(string branchNo, string posId, bool isGetAll, long minFlowId) {
            this.GetZipPosInfoAsync(branchNo, posId, isGetAll, minFlowId, null);
        }
        
        public void GetZipPosInfoAsync(string branchNo, string posId, bool isGetAll, long minFlowId, object userState) {
            if ((this.GetZipPosInfoOperationCompleted == null)) {
                this.GetZipPosInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipPosInfoOperationCompleted);
            }
            this.InvokeAsync("GetZipPosInfo", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId}, this.GetZipPosInfoOperationCompleted, userState);
        }
        
        private void OnGetZipPosInfoOperationCompleted(object arg) {
            if ((this.GetZipPosInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipPosInfoCompleted(this, new GetZipPosInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipCashierInfo", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipCashierInfo(string branchNo, string posId, bool isGetAll, long minFlowId) {
            object[] results = this.Invoke("GetZipCashierInfo", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId});
            return ((string)(results[0]));
        }
        
        public void GetZipCashierInfoAsync(string branchNo, string posId, bool isGetAll, long minFlowId) {
            this.GetZipCashierInfoAsync(branchNo, posId, isGetAll, minFlowId, null);
        }
        
        public void GetZipCashierInfoAsync(string branchNo, string posId, bool isGetAll, long minFlowId, object userState) {
            if ((this.GetZipCashierInfoOperationCompleted == null)) {
                this.GetZipCashierInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipCashierInfoOperationCompleted);
            }
            this.InvokeAsync("GetZipCashierInfo", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId}, this.GetZipCashierInfoOperationCompleted, userState);
        }
        
        private void OnGetZipCashierInfoOperationCompleted(object arg) {
            if ((this.GetZipCashierInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipCashierInfoCompleted(this, new GetZipCashierInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipBranchInfo", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipBranchInfo(string branchNo, string posId, bool isGetAll, long minFlowId) {
            object[] results = this.Invoke("GetZipBranchInfo", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId});
            return ((string)(results[0]));
        }
        
        public void GetZipBranchInfoAsync(string branchNo, string posId, bool isGetAll, long minFlowId) {
            this.GetZipBranchInfoAsync(branchNo, posId, isGetAll, minFlowId, null);
        }
        
        public void GetZipBranchInfoAsync(string branchNo, string posId, bool isGetAll, long minFlowId, object userState) {
            if ((this.GetZipBranchInfoOperationCompleted == null)) {
                this.GetZipBranchInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipBranchInfoOperationCompleted);
            }
            this.InvokeAsync("GetZipBranchInfo", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId}, this.GetZipBranchInfoOperationCompleted, userState);
        }
        
        private void OnGetZipBranchInfoOperationCompleted(object arg) {
            if ((this.GetZipBranchInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipBranchInfoCompleted(this, new GetZipBranchInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipSysParam", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipSysParam(string branchNo, string posId, bool isGetAll, long minFlowId) {
            object[] results = this.Invoke("GetZipSysParam", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId});
            return ((string)(results[0]));
        }
        
        public void GetZipSysParamAsync(string branchNo, string posId, bool isGetAll, long minFlowId) {
            this.GetZipSysParamAsync(branchNo, posId, isGetAll, minFlowId, null);
        }
        
        public void GetZipSysParamAsync(string branchNo, string posId, bool isGetAll, long minFlowId, object userState) {
            if ((this.GetZipSysParamOperationCompleted == null)) {
                this.GetZipSysParamOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipSysParamOperationCompleted);
            }
            this.InvokeAsync("GetZipSysParam", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId}, this.GetZipSysParamOperationCompleted, userState);
        }
        
        private void OnGetZipSysParamOperationCompleted(object arg) {
            if ((this.GetZipSysParamCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipSysParamCompleted(this, new GetZipSysParamCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipBaseCode", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipBaseCode(string branchNo, string posId, bool isGetAll, long minFlowId) {
            object[] results = this.Invoke("GetZipBaseCode", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId});
            return ((string)(results[0]));
        }
        
        public void GetZipBaseCodeAsync(string branchNo, string posId, bool isGetAll, long minFlowId) {
            this.GetZipBaseCodeAsync(branchNo, posId, isGetAll, minFlowId, null);
        }
        
        public void GetZipBaseCodeAsync(string branchNo, string posId, bool isGetAll, long minFlowId, object userState) {
            if ((this.GetZipBaseCodeOperationCompleted == null)) {
                this.GetZipBaseCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipBaseCodeOperationCompleted);
            }
            this.InvokeAsync("GetZipBaseCode", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId}, this.GetZipBaseCodeOperationCompleted, userState);
        }
        
        private void OnGetZipBaseCodeOperationCompleted(object arg) {
            if ((this.GetZipBaseCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipBaseCodeCompleted(this, new GetZipBaseCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipItemCls", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipItemCls(string branchNo, string posId, bool isGetAll, long minFlowId) {
            object[] results = this.Invoke("GetZipItemCls", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId});
            return ((string)(results[0]));
        }
        
        public void GetZipItemClsAsync(string branchNo, string posId, bool isGetAll, long minFlowId) {
            this.GetZipItemClsAsync(branchNo, posId, isGetAll, minFlowId, null);
        }
        
        public void GetZipItemClsAsync(string branchNo, string posId, bool isGetAll, long minFlowId, object userState) {
            if ((this.GetZipItemClsOperationCompleted == null)) {
                this.GetZipItemClsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipItemClsOperationCompleted);
            }
            this.InvokeAsync("GetZipItemCls", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId}, this.GetZipItemClsOperationCompleted, userState);
        }
        
        private void OnGetZipItemClsOperationCompleted(object arg) {
            if ((this.GetZipItemClsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipItemClsCompleted(this, new GetZipItemClsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipItemInfo", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipItemInfo(string branchNo, string posId, bool isGetAll, long minFlowId) {
            object[] results = this.Invoke("GetZipItemInfo", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId});
            return ((string)(results[0]));
        }
        
        public void GetZipItemInfoAsync(string branchNo, string posId, bool isGetAll, long minFlowId) {
            this.GetZipItemInfoAsync(branchNo, posId, isGetAll, minFlowId, null);
        }
        
        public void GetZipItemInfoAsync(string branchNo, string posId, bool isGetAll, long minFlowId, object userState) {
            if ((this.GetZipItemInfoOperationCompleted == null)) {
                this.GetZipItemInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipItemInfoOperationCompleted);
            }
            this.InvokeAsync("GetZipItemInfo", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId}, this.GetZipItemInfoOperationCompleted, userState);
        }
        
        private void OnGetZipItemInfoOperationCompleted(object arg) {
            if ((this.GetZipItemInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipItemInfoCompleted(this, new GetZipItemInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetOper_Data_Grant", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetOper_Data_Grant(string branchNo, string posId, string oldTS, string targetTS, string deleteZipFileName) {
            object[] results = this.Invoke("GetOper_Data_Grant", new object[] {
                        branchNo,
                        posId,
                        oldTS,
                        targetTS,
                        deleteZipFileName});
            return ((string)(results[0]));
        }
        
        public void GetOper_Data_GrantAsync(string branchNo, string posId, string oldTS, string targetTS, string deleteZipFileName) {
            this.GetOper_Data_GrantAsync(branchNo, posId, oldTS, targetTS, deleteZipFileName, null);
        }
        
        public void GetOper_Data_GrantAsync(string branchNo, string posId, string oldTS, string targetTS, string deleteZipFileName, object userState) {
            if ((this.GetOper_Data_GrantOperationCompleted == null)) {
                this.GetOper_Data_GrantOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOper_Data_GrantOperationCompleted);
            }
            this.InvokeAsync("GetOper_Data_Grant", new object[] {
                        branchNo,
                        posId,
                        oldTS,
                        targetTS,
                        deleteZipFileName}, this.GetOper_Data_GrantOperationCompleted, userState);
        }
        
        private void OnGetOper_Data_GrantOperationCompleted(object arg) {
            if ((this.GetOper_Data_GrantCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOper_Data_GrantCompleted(this, new GetOper_Data_GrantCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetCM_Data_New", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetCM_Data_New(string branchNo, string posId, string oldTS, string targetTS, string deleteZipFileName) {
            object[] results = this.Invoke("GetCM_Data_New", new object[] {
                        branchNo,
                        posId,
                        oldTS,
                        targetTS,
                        deleteZipFileName});
            return ((string)(results[0]));
        }
        
        public void GetCM_Data_NewAsync(string branchNo, string posId, string oldTS, string targetTS, string deleteZipFileName) {
            this.GetCM_Data_NewAsync(branchNo, posId, oldTS, targetTS, deleteZipFileName, null);
        }
        
        public void GetCM_Data_NewAsync(string branchNo, string posId, string oldTS, string targetTS, string deleteZipFileName, object userState) {
            if ((this.GetCM_Data_NewOperationCompleted == null)) {
                this.GetCM_Data_NewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCM_Data_NewOperationCompleted);
            }
            this.InvokeAsync("GetCM_Data_New", new object[] {
                        branchNo,
                        posId,
                        oldTS,
                        targetTS,
                        deleteZipFileName}, this.GetCM_Data_NewOperationCompleted, userState);
        }
        
        private void OnGetCM_Data_NewOperationCompleted(object arg) {
            if ((this.GetCM_Data_NewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCM_Data_NewCompleted(this, new GetCM_Data_NewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipVipInfo_New", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipVipInfo_New(string branchNo, string posId, string oldTS, string targetTS, string deleteZipFileName) {
            object[] results = this.Invoke("GetZipVipInfo_New", new object[] {
                        branchNo,
                        posId,
                        oldTS,
                        targetTS,
                        deleteZipFileName});
            return ((string)(results[0]));
        }
        
        public void GetZipVipInfo_NewAsync(string branchNo, string posId, string oldTS, string targetTS, string deleteZipFileName) {
            this.GetZipVipInfo_NewAsync(branchNo, posId, oldTS, targetTS, deleteZipFileName, null);
        }
        
        public void GetZipVipInfo_NewAsync(string branchNo, string posId, string oldTS, string targetTS, string deleteZipFileName, object userState) {
            if ((this.GetZipVipInfo_NewOperationCompleted == null)) {
                this.GetZipVipInfo_NewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipVipInfo_NewOperationCompleted);
            }
            this.InvokeAsync("GetZipVipInfo_New", new object[] {
                        branchNo,
                        posId,
                        oldTS,
                        targetTS,
                        deleteZipFileName}, this.GetZipVipInfo_NewOperationCompleted, userState);
        }
        
        private void OnGetZipVipInfo_NewOperationCompleted(object arg) {
            if ((this.GetZipVipInfo_NewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipVipInfo_NewCompleted(this, new GetZipVipInfo_NewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetVipInfoSpecMombaby_New", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetVipInfoSpecMombaby_New(string branchNo, string posId, string oldTS, string targetTS, string deleteZipFileName) {
            object[] results = this.Invoke("GetVipInfoSpecMombaby_New", new object[] {
                        branchNo,
                        posId,
                        oldTS,
                        targetTS,
                        deleteZipFileName});
            return ((string)(results[0]));
        }
        
        public void GetVipInfoSpecMombaby_NewAsync(string branchNo, string posId, string oldTS, string targetTS, string deleteZipFileName) {
            this.GetVipInfoSpecMombaby_NewAsync(branchNo, posId, oldTS, targetTS, deleteZipFileName, null);
        }
        
        public void GetVipInfoSpecMombaby_NewAsync(string branchNo, string posId, string oldTS, string targetTS, string deleteZipFileName, object userState) {
            if ((this.GetVipInfoSpecMombaby_NewOperationCompleted == null)) {
                this.GetVipInfoSpecMombaby_NewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipInfoSpecMombaby_NewOperationCompleted);
            }
            this.InvokeAsync("GetVipInfoSpecMombaby_New", new object[] {
                        branchNo,
                        posId,
                        oldTS,
                        targetTS,
                        deleteZipFileName}, this.GetVipInfoSpecMombaby_NewOperationCompleted, userState);
        }
        
        private void OnGetVipInfoSpecMombaby_NewOperationCompleted(object arg) {
            if ((this.GetVipInfoSpecMombaby_NewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipInfoSpecMombaby_NewCompleted(this, new GetVipInfoSpecMombaby_NewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetMaxTS", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetMaxTS(string tableName) {
            object[] results = this.Invoke("GetMaxTS", new object[] {
                        tableName});
            return ((string)(results[0]));
        }
        
        public void GetMaxTSAsync(string tableName) {
            this.GetMaxTSAsync(tableName, null);
        }
        
        public void GetMaxTSAsync(string tableName, object userState) {
            if ((this.GetMaxTSOperationCompleted == null)) {
                this.GetMaxTSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMaxTSOperationCompleted);
            }
            this.InvokeAsync("GetMaxTS", new object[] {
                        tableName}, this.GetMaxTSOperationCompleted, userState);
        }
        
        private void OnGetMaxTSOperationCompleted(object arg) {
            if ((this.GetMaxTSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMaxTSCompleted(this, new GetMaxTSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetBreakPoint", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetBreakPoint(string tableName) {
            object[] results = this.Invoke("GetBreakPoint", new object[] {
                        tableName});
            return ((string)(results[0]));
        }
        
        public void GetBreakPointAsync(string tableName) {
            this.GetBreakPointAsync(tableName, null);
        }
        
        public void GetBreakPointAsync(string tableName, object userState) {
            if ((this.GetBreakPointOperationCompleted == null)) {
                this.GetBreakPointOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBreakPointOperationCompleted);
            }
            this.InvokeAsync("GetBreakPoint", new object[] {
                        tableName}, this.GetBreakPointOperationCompleted, userState);
        }
        
        private void OnGetBreakPointOperationCompleted(object arg) {
            if ((this.GetBreakPointCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBreakPointCompleted(this, new GetBreakPointCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipItemInfo_New", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipItemInfo_New(string branchNo, string posId, string oldTS, string targetTS, string deleteZipFileName) {
            object[] results = this.Invoke("GetZipItemInfo_New", new object[] {
                        branchNo,
                        posId,
                        oldTS,
                        targetTS,
                        deleteZipFileName});
            return ((string)(results[0]));
        }
        
        public void GetZipItemInfo_NewAsync(string branchNo, string posId, string oldTS, string targetTS, string deleteZipFileName) {
            this.GetZipItemInfo_NewAsync(branchNo, posId, oldTS, targetTS, deleteZipFileName, null);
        }
        
        public void GetZipItemInfo_NewAsync(string branchNo, string posId, string oldTS, string targetTS, string deleteZipFileName, object userState) {
            if ((this.GetZipItemInfo_NewOperationCompleted == null)) {
                this.GetZipItemInfo_NewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipItemInfo_NewOperationCompleted);
            }
            this.InvokeAsync("GetZipItemInfo_New", new object[] {
                        branchNo,
                        posId,
                        oldTS,
                        targetTS,
                        deleteZipFileName}, this.GetZipItemInfo_NewOperationCompleted, userState);
        }
        
        private void OnGetZipItemInfo_NewOperationCompleted(object arg) {
            if ((this.GetZipItemInfo_NewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipItemInfo_NewCompleted(this, new GetZipItemInfo_NewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/IsCmData", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsCmData(string branchNo, string posId, string tableName, long minFlowId) {
            object[] results = this.Invoke("IsCmData", new object[] {
                        branchNo,
                        posId,
                        tableName,
                        minFlowId});
            return ((bool)(results[0]));
        }
        
        public void IsCmDataAsync(string branchNo, string posId, string tableName, long minFlowId) {
            this.IsCmDataAsync(branchNo, posId, tableName, minFlowId, null);
        }
        
        public void IsCmDataAsync(string branchNo, string posId, string tableName, long minFlowId, object userState) {
            if ((this.IsCmDataOperationCompleted == null)) {
                this.IsCmDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsCmDataOperationCompleted);
            }
            this.InvokeAsync("IsCmData", new object[] {
                        branchNo,
                        posId,
                        tableName,
                        minFlowId}, this.IsCmDataOperationCompleted, userState);
        }
        
        private void OnIsCmDataOperationCompleted(object arg) {
            if ((this.IsCmDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsCmDataCompleted(this, new IsCmDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetDataTransIniTs", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDataTransIniTs(string oldTS, string tableName) {
            object[] results = this.Invoke("GetDataTransIniTs", new object[] {
                        oldTS,
                        tableName});
            return ((string)(results[0]));
        }
        
        public void GetDataTransIniTsAsync(string oldTS, string tableName) {
            this.GetDataTransIniTsAsync(oldTS, tableName, null);
        }
        
        public void GetDataTransIniTsAsync(string oldTS, string tableName, object userState) {
            if ((this.GetDataTransIniTsOperationCompleted == null)) {
                this.GetDataTransIniTsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataTransIniTsOperationCompleted);
            }
            this.InvokeAsync("GetDataTransIniTs", new object[] {
                        oldTS,
                        tableName}, this.GetDataTransIniTsOperationCompleted, userState);
        }
        
        private void OnGetDataTransIniTsOperationCompleted(object arg) {
            if ((this.GetDataTransIniTsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDataTransIniTsCompleted(this, new GetDataTransIniTsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipItemKitchenPrintInfo", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipItemKitchenPrintInfo(string branchNo, string posId, bool isGetAll, long minFlowId) {
            object[] results = this.Invoke("GetZipItemKitchenPrintInfo", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId});
            return ((string)(results[0]));
        }
        
        public void GetZipItemKitchenPrintInfoAsync(string branchNo, string posId, bool isGetAll, long minFlowId) {
            this.GetZipItemKitchenPrintInfoAsync(branchNo, posId, isGetAll, minFlowId, null);
        }
        
        public void GetZipItemKitchenPrintInfoAsync(string branchNo, string posId, bool isGetAll, long minFlowId, object userState) {
            if ((this.GetZipItemKitchenPrintInfoOperationCompleted == null)) {
                this.GetZipItemKitchenPrintInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipItemKitchenPrintInfoOperationCompleted);
            }
            this.InvokeAsync("GetZipItemKitchenPrintInfo", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId}, this.GetZipItemKitchenPrintInfoOperationCompleted, userState);
        }
        
        private void OnGetZipItemKitchenPrintInfoOperationCompleted(object arg) {
            if ((this.GetZipItemKitchenPrintInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipItemKitchenPrintInfoCompleted(this, new GetZipItemKitchenPrintInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipItemBarCode", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipItemBarCode(string branchNo, string posId, bool isGetAll, long minFlowId) {
            object[] results = this.Invoke("GetZipItemBarCode", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId});
            return ((string)(results[0]));
        }
        
        public void GetZipItemBarCodeAsync(string branchNo, string posId, bool isGetAll, long minFlowId) {
            this.GetZipItemBarCodeAsync(branchNo, posId, isGetAll, minFlowId, null);
        }
        
        public void GetZipItemBarCodeAsync(string branchNo, string posId, bool isGetAll, long minFlowId, object userState) {
            if ((this.GetZipItemBarCodeOperationCompleted == null)) {
                this.GetZipItemBarCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipItemBarCodeOperationCompleted);
            }
            this.InvokeAsync("GetZipItemBarCode", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId}, this.GetZipItemBarCodeOperationCompleted, userState);
        }
        
        private void OnGetZipItemBarCodeOperationCompleted(object arg) {
            if ((this.GetZipItemBarCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipItemBarCodeCompleted(this, new GetZipItemBarCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipItemComb", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipItemComb(string branchNo, string posId, bool isGetAll, long minFlowId) {
            object[] results = this.Invoke("GetZipItemComb", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId});
            return ((string)(results[0]));
        }
        
        public void GetZipItemCombAsync(string branchNo, string posId, bool isGetAll, long minFlowId) {
            this.GetZipItemCombAsync(branchNo, posId, isGetAll, minFlowId, null);
        }
        
        public void GetZipItemCombAsync(string branchNo, string posId, bool isGetAll, long minFlowId, object userState) {
            if ((this.GetZipItemCombOperationCompleted == null)) {
                this.GetZipItemCombOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipItemCombOperationCompleted);
            }
            this.InvokeAsync("GetZipItemComb", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId}, this.GetZipItemCombOperationCompleted, userState);
        }
        
        private void OnGetZipItemCombOperationCompleted(object arg) {
            if ((this.GetZipItemCombCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipItemCombCompleted(this, new GetZipItemCombCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipItemCombSup", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipItemCombSup(string branchNo, string posId, bool isGetAll, long minFlowId) {
            object[] results = this.Invoke("GetZipItemCombSup", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId});
            return ((string)(results[0]));
        }
        
        public void GetZipItemCombSupAsync(string branchNo, string posId, bool isGetAll, long minFlowId) {
            this.GetZipItemCombSupAsync(branchNo, posId, isGetAll, minFlowId, null);
        }
        
        public void GetZipItemCombSupAsync(string branchNo, string posId, bool isGetAll, long minFlowId, object userState) {
            if ((this.GetZipItemCombSupOperationCompleted == null)) {
                this.GetZipItemCombSupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipItemCombSupOperationCompleted);
            }
            this.InvokeAsync("GetZipItemCombSup", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId}, this.GetZipItemCombSupOperationCompleted, userState);
        }
        
        private void OnGetZipItemCombSupOperationCompleted(object arg) {
            if ((this.GetZipItemCombSupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipItemCombSupCompleted(this, new GetZipItemCombSupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipItemMatch", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipItemMatch(string branchNo, string posId, bool isGetAll, long minFlowId) {
            object[] results = this.Invoke("GetZipItemMatch", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId});
            return ((string)(results[0]));
        }
        
        public void GetZipItemMatchAsync(string branchNo, string posId, bool isGetAll, long minFlowId) {
            this.GetZipItemMatchAsync(branchNo, posId, isGetAll, minFlowId, null);
        }
        
        public void GetZipItemMatchAsync(string branchNo, string posId, bool isGetAll, long minFlowId, object userState) {
            if ((this.GetZipItemMatchOperationCompleted == null)) {
                this.GetZipItemMatchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipItemMatchOperationCompleted);
            }
            this.InvokeAsync("GetZipItemMatch", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId}, this.GetZipItemMatchOperationCompleted, userState);
        }
        
        private void OnGetZipItemMatchOperationCompleted(object arg) {
            if ((this.GetZipItemMatchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipItemMatchCompleted(this, new GetZipItemMatchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipItemElement", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipItemElement(string branchNo, string posId, bool isGetAll, long minFlowId) {
            object[] results = this.Invoke("GetZipItemElement", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId});
            return ((string)(results[0]));
        }
        
        public void GetZipItemElementAsync(string branchNo, string posId, bool isGetAll, long minFlowId) {
            this.GetZipItemElementAsync(branchNo, posId, isGetAll, minFlowId, null);
        }
        
        public void GetZipItemElementAsync(string branchNo, string posId, bool isGetAll, long minFlowId, object userState) {
            if ((this.GetZipItemElementOperationCompleted == null)) {
                this.GetZipItemElementOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipItemElementOperationCompleted);
            }
            this.InvokeAsync("GetZipItemElement", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId}, this.GetZipItemElementOperationCompleted, userState);
        }
        
        private void OnGetZipItemElementOperationCompleted(object arg) {
            if ((this.GetZipItemElementCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipItemElementCompleted(this, new GetZipItemElementCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipBranchPrice", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipBranchPrice(string branchNo, string posId, bool isGetAll, System.DateTime minBkDateTime) {
            object[] results = this.Invoke("GetZipBranchPrice", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minBkDateTime});
            return ((string)(results[0]));
        }
        
        public void GetZipBranchPriceAsync(string branchNo, string posId, bool isGetAll, System.DateTime minBkDateTime) {
            this.GetZipBranchPriceAsync(branchNo, posId, isGetAll, minBkDateTime, null);
        }
        
        public void GetZipBranchPriceAsync(string branchNo, string posId, bool isGetAll, System.DateTime minBkDateTime, object userState) {
            if ((this.GetZipBranchPriceOperationCompleted == null)) {
                this.GetZipBranchPriceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipBranchPriceOperationCompleted);
            }
            this.InvokeAsync("GetZipBranchPrice", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minBkDateTime}, this.GetZipBranchPriceOperationCompleted, userState);
        }
        
        private void OnGetZipBranchPriceOperationCompleted(object arg) {
            if ((this.GetZipBranchPriceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipBranchPriceCompleted(this, new GetZipBranchPriceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipVipBirthdayPlan", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipVipBirthdayPlan(string branchNo, string posId, bool isGetAll, System.DateTime minBkDateTime) {
            object[] results = this.Invoke("GetZipVipBirthdayPlan", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minBkDateTime});
            return ((string)(results[0]));
        }
        
        public void GetZipVipBirthdayPlanAsync(string branchNo, string posId, bool isGetAll, System.DateTime minBkDateTime) {
            this.GetZipVipBirthdayPlanAsync(branchNo, posId, isGetAll, minBkDateTime, null);
        }
        
        public void GetZipVipBirthdayPlanAsync(string branchNo, string posId, bool isGetAll, System.DateTime minBkDateTime, object userState) {
            if ((this.GetZipVipBirthdayPlanOperationCompleted == null)) {
                this.GetZipVipBirthdayPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipVipBirthdayPlanOperationCompleted);
            }
            this.InvokeAsync("GetZipVipBirthdayPlan", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minBkDateTime}, this.GetZipVipBirthdayPlanOperationCompleted, userState);
        }
        
        private void OnGetZipVipBirthdayPlanOperationCompleted(object arg) {
            if ((this.GetZipVipBirthdayPlanCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipVipBirthdayPlanCompleted(this, new GetZipVipBirthdayPlanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipVipSpecPrice", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipVipSpecPrice(string branchNo, string posId, bool isGetAll, System.DateTime minBkDateTime) {
            object[] results = this.Invoke("GetZipVipSpecPrice", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minBkDateTime});
            return ((string)(results[0]));
        }
        
        public void GetZipVipSpecPriceAsync(string branchNo, string posId, bool isGetAll, System.DateTime minBkDateTime) {
            this.GetZipVipSpecPriceAsync(branchNo, posId, isGetAll, minBkDateTime, null);
        }
        
        public void GetZipVipSpecPriceAsync(string branchNo, string posId, bool isGetAll, System.DateTime minBkDateTime, object userState) {
            if ((this.GetZipVipSpecPriceOperationCompleted == null)) {
                this.GetZipVipSpecPriceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipVipSpecPriceOperationCompleted);
            }
            this.InvokeAsync("GetZipVipSpecPrice", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minBkDateTime}, this.GetZipVipSpecPriceOperationCompleted, userState);
        }
        
        private void OnGetZipVipSpecPriceOperationCompleted(object arg) {
            if ((this.GetZipVipSpecPriceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipVipSpecPriceCompleted(this, new GetZipVipSpecPriceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetBarcodeStock", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetBarcodeStock(string branchNo, string posId, bool isGetAll, long minFlowId) {
            object[] results = this.Invoke("GetBarcodeStock", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId});
            return ((string)(results[0]));
        }
        
        public void GetBarcodeStockAsync(string branchNo, string posId, bool isGetAll, long minFlowId) {
            this.GetBarcodeStockAsync(branchNo, posId, isGetAll, minFlowId, null);
        }
        
        public void GetBarcodeStockAsync(string branchNo, string posId, bool isGetAll, long minFlowId, object userState) {
            if ((this.GetBarcodeStockOperationCompleted == null)) {
                this.GetBarcodeStockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBarcodeStockOperationCompleted);
            }
            this.InvokeAsync("GetBarcodeStock", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId}, this.GetBarcodeStockOperationCompleted, userState);
        }
        
        private void OnGetBarcodeStockOperationCompleted(object arg) {
            if ((this.GetBarcodeStockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBarcodeStockCompleted(this, new GetBarcodeStockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipPayMentInfo", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipPayMentInfo(string branchNo, string posId, bool isGetAll, long minFlowId) {
            object[] results = this.Invoke("GetZipPayMentInfo", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId});
            return ((string)(results[0]));
        }
        
        public void GetZipPayMentInfoAsync(string branchNo, string posId, bool isGetAll, long minFlowId) {
            this.GetZipPayMentInfoAsync(branchNo, posId, isGetAll, minFlowId, null);
        }
        
        public void GetZipPayMentInfoAsync(string branchNo, string posId, bool isGetAll, long minFlowId, object userState) {
            if ((this.GetZipPayMentInfoOperationCompleted == null)) {
                this.GetZipPayMentInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipPayMentInfoOperationCompleted);
            }
            this.InvokeAsync("GetZipPayMentInfo", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId}, this.GetZipPayMentInfoOperationCompleted, userState);
        }
        
        private void OnGetZipPayMentInfoOperationCompleted(object arg) {
            if ((this.GetZipPayMentInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipPayMentInfoCompleted(this, new GetZipPayMentInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipPromotionInfo", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipPromotionInfo(string branchNo, string posId, bool isGetAll, long minFlowId) {
            object[] results = this.Invoke("GetZipPromotionInfo", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId});
            return ((string)(results[0]));
        }
        
        public void GetZipPromotionInfoAsync(string branchNo, string posId, bool isGetAll, long minFlowId) {
            this.GetZipPromotionInfoAsync(branchNo, posId, isGetAll, minFlowId, null);
        }
        
        public void GetZipPromotionInfoAsync(string branchNo, string posId, bool isGetAll, long minFlowId, object userState) {
            if ((this.GetZipPromotionInfoOperationCompleted == null)) {
                this.GetZipPromotionInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipPromotionInfoOperationCompleted);
            }
            this.InvokeAsync("GetZipPromotionInfo", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId}, this.GetZipPromotionInfoOperationCompleted, userState);
        }
        
        private void OnGetZipPromotionInfoOperationCompleted(object arg) {
            if ((this.GetZipPromotionInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipPromotionInfoCompleted(this, new GetZipPromotionInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipPromotionInfo_New", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipPromotionInfo_New(string branchNo, string posId, bool isGetAll, string minTS, string maxTS, string deleteZipFileName) {
            object[] results = this.Invoke("GetZipPromotionInfo_New", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minTS,
                        maxTS,
                        deleteZipFileName});
            return ((string)(results[0]));
        }
        
        public void GetZipPromotionInfo_NewAsync(string branchNo, string posId, bool isGetAll, string minTS, string maxTS, string deleteZipFileName) {
            this.GetZipPromotionInfo_NewAsync(branchNo, posId, isGetAll, minTS, maxTS, deleteZipFileName, null);
        }
        
        public void GetZipPromotionInfo_NewAsync(string branchNo, string posId, bool isGetAll, string minTS, string maxTS, string deleteZipFileName, object userState) {
            if ((this.GetZipPromotionInfo_NewOperationCompleted == null)) {
                this.GetZipPromotionInfo_NewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipPromotionInfo_NewOperationCompleted);
            }
            this.InvokeAsync("GetZipPromotionInfo_New", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minTS,
                        maxTS,
                        deleteZipFileName}, this.GetZipPromotionInfo_NewOperationCompleted, userState);
        }
        
        private void OnGetZipPromotionInfo_NewOperationCompleted(object arg) {
            if ((this.GetZipPromotionInfo_NewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipPromotionInfo_NewCompleted(this, new GetZipPromotionInfo_NewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipDMPromotionInfo", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipDMPromotionInfo(string branchNo, string posId, bool isGetAll, string minTS, string maxTS, string deleteZipFileName) {
            object[] results = this.Invoke("GetZipDMPromotionInfo", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minTS,
                        maxTS,
                        deleteZipFileName});
            return ((string)(results[0]));
        }
        
        public void GetZipDMPromotionInfoAsync(string branchNo, string posId, bool isGetAll, string minTS, string maxTS, string deleteZipFileName) {
            this.GetZipDMPromotionInfoAsync(branchNo, posId, isGetAll, minTS, maxTS, deleteZipFileName, null);
        }
        
        public void GetZipDMPromotionInfoAsync(string branchNo, string posId, bool isGetAll, string minTS, string maxTS, string deleteZipFileName, object userState) {
            if ((this.GetZipDMPromotionInfoOperationCompleted == null)) {
                this.GetZipDMPromotionInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipDMPromotionInfoOperationCompleted);
            }
            this.InvokeAsync("GetZipDMPromotionInfo", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minTS,
                        maxTS,
                        deleteZipFileName}, this.GetZipDMPromotionInfoOperationCompleted, userState);
        }
        
        private void OnGetZipDMPromotionInfoOperationCompleted(object arg) {
            if ((this.GetZipDMPromotionInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipDMPromotionInfoCompleted(this, new GetZipDMPromotionInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipVipTypeInfo", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipVipTypeInfo(string branchNo, string posId, bool isGetAll, long minFlowId) {
            object[] results = this.Invoke("GetZipVipTypeInfo", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId});
            return ((string)(results[0]));
        }
        
        public void GetZipVipTypeInfoAsync(string branchNo, string posId, bool isGetAll, long minFlowId) {
            this.GetZipVipTypeInfoAsync(branchNo, posId, isGetAll, minFlowId, null);
        }
        
        public void GetZipVipTypeInfoAsync(string branchNo, string posId, bool isGetAll, long minFlowId, object userState) {
            if ((this.GetZipVipTypeInfoOperationCompleted == null)) {
                this.GetZipVipTypeInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipVipTypeInfoOperationCompleted);
            }
            this.InvokeAsync("GetZipVipTypeInfo", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId}, this.GetZipVipTypeInfoOperationCompleted, userState);
        }
        
        private void OnGetZipVipTypeInfoOperationCompleted(object arg) {
            if ((this.GetZipVipTypeInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipVipTypeInfoCompleted(this, new GetZipVipTypeInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipVipInfo", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipVipInfo(string branchNo, string posId, bool isGetAll, long minFlowId) {
            object[] results = this.Invoke("GetZipVipInfo", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId});
            return ((string)(results[0]));
        }
        
        public void GetZipVipInfoAsync(string branchNo, string posId, bool isGetAll, long minFlowId) {
            this.GetZipVipInfoAsync(branchNo, posId, isGetAll, minFlowId, null);
        }
        
        public void GetZipVipInfoAsync(string branchNo, string posId, bool isGetAll, long minFlowId, object userState) {
            if ((this.GetZipVipInfoOperationCompleted == null)) {
                this.GetZipVipInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipVipInfoOperationCompleted);
            }
            this.InvokeAsync("GetZipVipInfo", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId}, this.GetZipVipInfoOperationCompleted, userState);
        }
        
        private void OnGetZipVipInfoOperationCompleted(object arg) {
            if ((this.GetZipVipInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipVipInfoCompleted(this, new GetZipVipInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipMailMsgInfo", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipMailMsgInfo(string branchNo, string posId, bool isGetAll, long minFlowId) {
            object[] results = this.Invoke("GetZipMailMsgInfo", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId});
            return ((string)(results[0]));
        }
        
        public void GetZipMailMsgInfoAsync(string branchNo, string posId, bool isGetAll, long minFlowId) {
            this.GetZipMailMsgInfoAsync(branchNo, posId, isGetAll, minFlowId, null);
        }
        
        public void GetZipMailMsgInfoAsync(string branchNo, string posId, bool isGetAll, long minFlowId, object userState) {
            if ((this.GetZipMailMsgInfoOperationCompleted == null)) {
                this.GetZipMailMsgInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipMailMsgInfoOperationCompleted);
            }
            this.InvokeAsync("GetZipMailMsgInfo", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minFlowId}, this.GetZipMailMsgInfoOperationCompleted, userState);
        }
        
        private void OnGetZipMailMsgInfoOperationCompleted(object arg) {
            if ((this.GetZipMailMsgInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipMailMsgInfoCompleted(this, new GetZipMailMsgInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetDataPic", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDataPic(string branchNo, string posId, long minFlowId) {
            object[] results = this.Invoke("GetDataPic", new object[] {
                        branchNo,
                        posId,
                        minFlowId});
            return ((string)(results[0]));
        }
        
        public void GetDataPicAsync(string branchNo, string posId, long minFlowId) {
            this.GetDataPicAsync(branchNo, posId, minFlowId, null);
        }
        
        public void GetDataPicAsync(string branchNo, string posId, long minFlowId, object userState) {
            if ((this.GetDataPicOperationCompleted == null)) {
                this.GetDataPicOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataPicOperationCompleted);
            }
            this.InvokeAsync("GetDataPic", new object[] {
                        branchNo,
                        posId,
                        minFlowId}, this.GetDataPicOperationCompleted, userState);
        }
        
        private void OnGetDataPicOperationCompleted(object arg) {
            if ((this.GetDataPicCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDataPicCompleted(this, new GetDataPicCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetFileListByPic", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetFileListByPic() {
            object[] results = this.Invoke("GetFileListByPic", new object[0]);
            return ((string)(results[0]));
        }
        
        public void GetFileListByPicAsync() {
            this.GetFileListByPicAsync(null);
        }
        
        public void GetFileListByPicAsync(object userState) {
            if ((this.GetFileListByPicOperationCompleted == null)) {
                this.GetFileListByPicOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFileListByPicOperationCompleted);
            }
            this.InvokeAsync("GetFileListByPic", new object[0], this.GetFileListByPicOperationCompleted, userState);
        }
        
        private void OnGetFileListByPicOperationCompleted(object arg) {
            if ((this.GetFileListByPicCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFileListByPicCompleted(this, new GetFileListByPicCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipVipPlusInfo", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipVipPlusInfo(string branchNo, string posId, string oldTS, string targetTS, string deleteZipFileName) {
            object[] results = this.Invoke("GetZipVipPlusInfo", new object[] {
                        branchNo,
                        posId,
                        oldTS,
                        targetTS,
                        deleteZipFileName});
            return ((string)(results[0]));
        }
        
        public void GetZipVipPlusInfoAsync(string branchNo, string posId, string oldTS, string targetTS, string deleteZipFileName) {
            this.GetZipVipPlusInfoAsync(branchNo, posId, oldTS, targetTS, deleteZipFileName, null);
        }
        
        public void GetZipVipPlusInfoAsync(string branchNo, string posId, string oldTS, string targetTS, string deleteZipFileName, object userState) {
            if ((this.GetZipVipPlusInfoOperationCompleted == null)) {
                this.GetZipVipPlusInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipVipPlusInfoOperationCompleted);
            }
            this.InvokeAsync("GetZipVipPlusInfo", new object[] {
                        branchNo,
                        posId,
                        oldTS,
                        targetTS,
                        deleteZipFileName}, this.GetZipVipPlusInfoOperationCompleted, userState);
        }
        
        private void OnGetZipVipPlusInfoOperationCompleted(object arg) {
            if ((this.GetZipVipPlusInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipVipPlusInfoCompleted(this, new GetZipVipPlusInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipVipPlusPrice", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipVipPlusPrice(string branchNo, string posId, string oldTS, string targetTS, string deleteZipFileName) {
            object[] results = this.Invoke("GetZipVipPlusPrice", new object[] {
                        branchNo,
                        posId,
                        oldTS,
                        targetTS,
                        deleteZipFileName});
            return ((string)(results[0]));
        }
        
        public void GetZipVipPlusPriceAsync(string branchNo, string posId, string oldTS, string targetTS, string deleteZipFileName) {
            this.GetZipVipPlusPriceAsync(branchNo, posId, oldTS, targetTS, deleteZipFileName, null);
        }
        
        public void GetZipVipPlusPriceAsync(string branchNo, string posId, string oldTS, string targetTS, string deleteZipFileName, object userState) {
            if ((this.GetZipVipPlusPriceOperationCompleted == null)) {
                this.GetZipVipPlusPriceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipVipPlusPriceOperationCompleted);
            }
            this.InvokeAsync("GetZipVipPlusPrice", new object[] {
                        branchNo,
                        posId,
                        oldTS,
                        targetTS,
                        deleteZipFileName}, this.GetZipVipPlusPriceOperationCompleted, userState);
        }
        
        private void OnGetZipVipPlusPriceOperationCompleted(object arg) {
            if ((this.GetZipVipPlusPriceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipVipPlusPriceCompleted(this, new GetZipVipPlusPriceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetAddDownDataNum", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long GetAddDownDataNum(string branchNo, string posId, object[] arrBreakPoint) {
            object[] results = this.Invoke("GetAddDownDataNum", new object[] {
                        branchNo,
                        posId,
                        arrBreakPoint});
            return ((long)(results[0]));
        }
        
        public void GetAddDownDataNumAsync(string branchNo, string posId, object[] arrBreakPoint) {
            this.GetAddDownDataNumAsync(branchNo, posId, arrBreakPoint, null);
        }
        
        public void GetAddDownDataNumAsync(string branchNo, string posId, object[] arrBreakPoint, object userState) {
            if ((this.GetAddDownDataNumOperationCompleted == null)) {
                this.GetAddDownDataNumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAddDownDataNumOperationCompleted);
            }
            this.InvokeAsync("GetAddDownDataNum", new object[] {
                        branchNo,
                        posId,
                        arrBreakPoint}, this.GetAddDownDataNumOperationCompleted, userState);
        }
        
        private void OnGetAddDownDataNumOperationCompleted(object arg) {
            if ((this.GetAddDownDataNumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAddDownDataNumCompleted(this, new GetAddDownDataNumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/AutoDownDataYesOrNo", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AutoDownDataYesOrNo() {
            object[] results = this.Invoke("AutoDownDataYesOrNo", new object[0]);
            return ((bool)(results[0]));
        }
        
        public void AutoDownDataYesOrNoAsync() {
            this.AutoDownDataYesOrNoAsync(null);
        }
        
        public void AutoDownDataYesOrNoAsync(object userState) {
            if ((this.AutoDownDataYesOrNoOperationCompleted == null)) {
                this.AutoDownDataYesOrNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAutoDownDataYesOrNoOperationCompleted);
            }
            this.InvokeAsync("AutoDownDataYesOrNo", new object[0], this.AutoDownDataYesOrNoOperationCompleted, userState);
        }
        
        private void OnAutoDownDataYesOrNoOperationCompleted(object arg) {
            if ((this.AutoDownDataYesOrNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AutoDownDataYesOrNoCompleted(this, new AutoDownDataYesOrNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetMonDataZipInfo", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetMonDataZipInfo(string branchNo) {
            object[] results = this.Invoke("GetMonDataZipInfo", new object[] {
                        branchNo});
            return ((string)(results[0]));
        }
        
        public void GetMonDataZipInfoAsync(string branchNo) {
            this.GetMonDataZipInfoAsync(branchNo, null);
        }
        
        public void GetMonDataZipInfoAsync(string branchNo, object userState) {
            if ((this.GetMonDataZipInfoOperationCompleted == null)) {
                this.GetMonDataZipInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMonDataZipInfoOperationCompleted);
            }
            this.InvokeAsync("GetMonDataZipInfo", new object[] {
                        branchNo}, this.GetMonDataZipInfoOperationCompleted, userState);
        }
        
        private void OnGetMonDataZipInfoOperationCompleted(object arg) {
            if ((this.GetMonDataZipInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMonDataZipInfoCompleted(this, new GetMonDataZipInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetBFNameInfoOther", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetBFNameInfoOther(string adverType, string branchNo) {
            object[] results = this.Invoke("GetBFNameInfoOther", new object[] {
                        adverType,
                        branchNo});
            return ((string)(results[0]));
        }
        
        public void GetBFNameInfoOtherAsync(string adverType, string branchNo) {
            this.GetBFNameInfoOtherAsync(adverType, branchNo, null);
        }
        
        public void GetBFNameInfoOtherAsync(string adverType, string branchNo, object userState) {
            if ((this.GetBFNameInfoOtherOperationCompleted == null)) {
                this.GetBFNameInfoOtherOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBFNameInfoOtherOperationCompleted);
            }
            this.InvokeAsync("GetBFNameInfoOther", new object[] {
                        adverType,
                        branchNo}, this.GetBFNameInfoOtherOperationCompleted, userState);
        }
        
        private void OnGetBFNameInfoOtherOperationCompleted(object arg) {
            if ((this.GetBFNameInfoOtherCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBFNameInfoOtherCompleted(this, new GetBFNameInfoOtherCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetBFFilesInfo", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetBFFilesInfo(string fileName) {
            object[] results = this.Invoke("GetBFFilesInfo", new object[] {
                        fileName});
            return ((string)(results[0]));
        }
        
        public void GetBFFilesInfoAsync(string fileName) {
            this.GetBFFilesInfoAsync(fileName, null);
        }
        
        public void GetBFFilesInfoAsync(string fileName, object userState) {
            if ((this.GetBFFilesInfoOperationCompleted == null)) {
                this.GetBFFilesInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBFFilesInfoOperationCompleted);
            }
            this.InvokeAsync("GetBFFilesInfo", new object[] {
                        fileName}, this.GetBFFilesInfoOperationCompleted, userState);
        }
        
        private void OnGetBFFilesInfoOperationCompleted(object arg) {
            if ((this.GetBFFilesInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBFFilesInfoCompleted(this, new GetBFFilesInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetComnoInfoOther", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetComnoInfoOther(string adverType, string branchNo) {
            object[] results = this.Invoke("GetComnoInfoOther", new object[] {
                        adverType,
                        branchNo});
            return ((string)(results[0]));
        }
        
        public void GetComnoInfoOtherAsync(string adverType, string branchNo) {
            this.GetComnoInfoOtherAsync(adverType, branchNo, null);
        }
        
        public void GetComnoInfoOtherAsync(string adverType, string branchNo, object userState) {
            if ((this.GetComnoInfoOtherOperationCompleted == null)) {
                this.GetComnoInfoOtherOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetComnoInfoOtherOperationCompleted);
            }
            this.InvokeAsync("GetComnoInfoOther", new object[] {
                        adverType,
                        branchNo}, this.GetComnoInfoOtherOperationCompleted, userState);
        }
        
        private void OnGetComnoInfoOtherOperationCompleted(object arg) {
            if ((this.GetComnoInfoOtherCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetComnoInfoOtherCompleted(this, new GetComnoInfoOtherCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetBFNameInfo", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetBFNameInfo(string adverType) {
            object[] results = this.Invoke("GetBFNameInfo", new object[] {
                        adverType});
            return ((string)(results[0]));
        }
        
        public void GetBFNameInfoAsync(string adverType) {
            this.GetBFNameInfoAsync(adverType, null);
        }
        
        public void GetBFNameInfoAsync(string adverType, object userState) {
            if ((this.GetBFNameInfoOperationCompleted == null)) {
                this.GetBFNameInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBFNameInfoOperationCompleted);
            }
            this.InvokeAsync("GetBFNameInfo", new object[] {
                        adverType}, this.GetBFNameInfoOperationCompleted, userState);
        }
        
        private void OnGetBFNameInfoOperationCompleted(object arg) {
            if ((this.GetBFNameInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBFNameInfoCompleted(this, new GetBFNameInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetComnoInfo", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetComnoInfo(string adverType) {
            object[] results = this.Invoke("GetComnoInfo", new object[] {
                        adverType});
            return ((string)(results[0]));
        }
        
        public void GetComnoInfoAsync(string adverType) {
            this.GetComnoInfoAsync(adverType, null);
        }
        
        public void GetComnoInfoAsync(string adverType, object userState) {
            if ((this.GetComnoInfoOperationCompleted == null)) {
                this.GetComnoInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetComnoInfoOperationCompleted);
            }
            this.InvokeAsync("GetComnoInfo", new object[] {
                        adverType}, this.GetComnoInfoOperationCompleted, userState);
        }
        
        private void OnGetComnoInfoOperationCompleted(object arg) {
            if ((this.GetComnoInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetComnoInfoCompleted(this, new GetComnoInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetSysBranchCashierStyle", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSysBranchCashierStyle(string branchNo, string posId, bool isGetAll, System.DateTime minBkDateTime) {
            object[] results = this.Invoke("GetSysBranchCashierStyle", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minBkDateTime});
            return ((string)(results[0]));
        }
        
        public void GetSysBranchCashierStyleAsync(string branchNo, string posId, bool isGetAll, System.DateTime minBkDateTime) {
            this.GetSysBranchCashierStyleAsync(branchNo, posId, isGetAll, minBkDateTime, null);
        }
        
        public void GetSysBranchCashierStyleAsync(string branchNo, string posId, bool isGetAll, System.DateTime minBkDateTime, object userState) {
            if ((this.GetSysBranchCashierStyleOperationCompleted == null)) {
                this.GetSysBranchCashierStyleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSysBranchCashierStyleOperationCompleted);
            }
            this.InvokeAsync("GetSysBranchCashierStyle", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minBkDateTime}, this.GetSysBranchCashierStyleOperationCompleted, userState);
        }
        
        private void OnGetSysBranchCashierStyleOperationCompleted(object arg) {
            if ((this.GetSysBranchCashierStyleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSysBranchCashierStyleCompleted(this, new GetSysBranchCashierStyleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetSysBranchFormatSupport", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSysBranchFormatSupport(string branchNo, string posId, bool isGetAll, System.DateTime minBkDateTime) {
            object[] results = this.Invoke("GetSysBranchFormatSupport", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minBkDateTime});
            return ((string)(results[0]));
        }
        
        public void GetSysBranchFormatSupportAsync(string branchNo, string posId, bool isGetAll, System.DateTime minBkDateTime) {
            this.GetSysBranchFormatSupportAsync(branchNo, posId, isGetAll, minBkDateTime, null);
        }
        
        public void GetSysBranchFormatSupportAsync(string branchNo, string posId, bool isGetAll, System.DateTime minBkDateTime, object userState) {
            if ((this.GetSysBranchFormatSupportOperationCompleted == null)) {
                this.GetSysBranchFormatSupportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSysBranchFormatSupportOperationCompleted);
            }
            this.InvokeAsync("GetSysBranchFormatSupport", new object[] {
                        branchNo,
                        posId,
                        isGetAll,
                        minBkDateTime}, this.GetSysBranchFormatSupportOperationCompleted, userState);
        }
        
        private void OnGetSysBranchFormatSupportOperationCompleted(object arg) {
            if ((this.GetSysBranchFormatSupportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSysBranchFormatSupportCompleted(this, new GetSysBranchFormatSupportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetZipBranchPrice_Ts", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZipBranchPrice_Ts(string branchNo, string posId, string oldTS, string targetTS, System.DateTime modifyBreakPoint, string deleteZipFileName) {
            object[] results = this.Invoke("GetZipBranchPrice_Ts", new object[] {
                        branchNo,
                        posId,
                        oldTS,
                        targetTS,
                        modifyBreakPoint,
                        deleteZipFileName});
            return ((string)(results[0]));
        }
        
        public void GetZipBranchPrice_TsAsync(string branchNo, string posId, string oldTS, string targetTS, System.DateTime modifyBreakPoint, string deleteZipFileName) {
            this.GetZipBranchPrice_TsAsync(branchNo, posId, oldTS, targetTS, modifyBreakPoint, deleteZipFileName, null);
        }
        
        public void GetZipBranchPrice_TsAsync(string branchNo, string posId, string oldTS, string targetTS, System.DateTime modifyBreakPoint, string deleteZipFileName, object userState) {
            if ((this.GetZipBranchPrice_TsOperationCompleted == null)) {
                this.GetZipBranchPrice_TsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetZipBranchPrice_TsOperationCompleted);
            }
            this.InvokeAsync("GetZipBranchPrice_Ts", new object[] {
                        branchNo,
                        posId,
                        oldTS,
                        targetTS,
                        modifyBreakPoint,
                        deleteZipFileName}, this.GetZipBranchPrice_TsOperationCompleted, userState);
        }
        
        private void OnGetZipBranchPrice_TsOperationCompleted(object arg) {
            if ((this.GetZipBranchPrice_TsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetZipBranchPrice_TsCompleted(this, new GetZipBranchPrice_TsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://download-service.example/GetMinTs", RequestNamespace="http://download-service.example/", ResponseNamespace="http://download-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetMinTs(string tableName, System.DateTime bakDate) {
            object[] results = this.Invoke("GetMinTs", new object[] {
                        tableName,
                        bakDate});
            return ((string)(results[0]));
        }
        
        public void GetMinTsAsync(string tableName, System.DateTime bakDate) {
            this.GetMinTsAsync(tableName, bakDate, null);
        }
        
        public void GetMinTsAsync(string tableName, System.DateTime bakDate, object userState) {
            if ((this.GetMinTsOperationCompleted == null)) {
                this.GetMinTsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMinTsOperationCompleted);
            }
            this.InvokeAsync("GetMinTs", new object[] {
                        tableName,
                        bakDate}, this.GetMinTsOperationCompleted, userState);
        }
        
        private void OnGetMinTsOperationCompleted(object arg) {
            if ((this.GetMinTsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMinTsCompleted(this, new GetMinTsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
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
