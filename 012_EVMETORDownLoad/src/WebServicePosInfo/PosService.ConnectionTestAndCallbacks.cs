namespace EVMETOR.DownLoad.WebServicePosInfo {
    // Proxy members that the program and the other PosService files call and none of them holds:
    // the connection test (its field and event stand in PosService.cs), the local-address check
    // that the constructor and Url setter use, the userState overloads that the short Async
    // overloads forward to, and the completion callbacks that the Async methods name.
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
        
        public void GetItemInfoByBasAsync(string where, bool IsSelectSingle, string branch_no, string itemNo, object userState) {
            if ((this.GetItemInfoByBasOperationCompleted == null)) {
                this.GetItemInfoByBasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetItemInfoByBasOperationCompleted);
            }
            this.InvokeAsync("GetItemInfoByBas", new object[] {
                        where,
                        IsSelectSingle,
                        branch_no,
                        itemNo}, this.GetItemInfoByBasOperationCompleted, userState);
        }
        
        private void OnGetItemInfoByBasOperationCompleted(object arg) {
            if ((this.GetItemInfoByBasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetItemInfoByBasCompleted(this, new GetItemInfoByBasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public void GeteShop5TendVipInfoListOfSearchAsync(string card_id, string condition, bool isContainOverdue, object userState) {
            if ((this.GeteShop5TendVipInfoListOfSearchOperationCompleted == null)) {
                this.GeteShop5TendVipInfoListOfSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGeteShop5TendVipInfoListOfSearchOperationCompleted);
            }
            this.InvokeAsync("GeteShop5TendVipInfoListOfSearch", new object[] {
                        card_id,
                        condition,
                        isContainOverdue}, this.GeteShop5TendVipInfoListOfSearchOperationCompleted, userState);
        }
        
        private void OnGeteShop5TendVipInfoListOfSearchOperationCompleted(object arg) {
            if ((this.GeteShop5TendVipInfoListOfSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GeteShop5TendVipInfoListOfSearchCompleted(this, new GeteShop5TendVipInfoListOfSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public void UpdateVipChangeAmtAsync(string payWay, string cardId, decimal payAmt, double before_amt, object userState) {
            if ((this.UpdateVipChangeAmtOperationCompleted == null)) {
                this.UpdateVipChangeAmtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateVipChangeAmtOperationCompleted);
            }
            this.InvokeAsync("UpdateVipChangeAmt", new object[] {
                        payWay,
                        cardId,
                        payAmt,
                        before_amt}, this.UpdateVipChangeAmtOperationCompleted, userState);
        }
        
        private void OnUpdateVipChangeAmtOperationCompleted(object arg) {
            if ((this.UpdateVipChangeAmtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateVipChangeAmtCompleted(this, new UpdateVipChangeAmtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        private void OnGetMemberUsedCertNumsOperationCompleted(object arg) {
            if ((this.GetMemberUsedCertNumsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMemberUsedCertNumsCompleted(this, new GetMemberUsedCertNumsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        private void OnGetLastVipPriceOperationCompleted(object arg) {
            if ((this.GetLastVipPriceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLastVipPriceCompleted(this, new GetLastVipPriceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        private void OnGetVipInfoOperationCompleted(object arg) {
            if ((this.GetVipInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipInfoCompleted(this, new GetVipInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
