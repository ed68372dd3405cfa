namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Data;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public void GetWXShopIdAsync(string sheet_no, object userState) {
            if ((this.GetWXShopIdOperationCompleted == null)) {
                this.GetWXShopIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWXShopIdOperationCompleted);
            }
            this.InvokeAsync("GetWXShopId", new object[] {
                        sheet_no}, this.GetWXShopIdOperationCompleted, userState);
        }
        
        private void OnGetWXShopIdOperationCompleted(object arg) {
            if ((this.GetWXShopIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWXShopIdCompleted(this, new GetWXShopIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/DelJiCiPackageSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DelJiCiPackageSheet(string sheetNo) {
            object[] results = this.Invoke("DelJiCiPackageSheet", new object[] {
                        sheetNo});
            return ((int)(results[0]));
        }
        
        public void DelJiCiPackageSheetAsync(string sheetNo) {
            this.DelJiCiPackageSheetAsync(sheetNo, null);
        }
        
        public void DelJiCiPackageSheetAsync(string sheetNo, object userState) {
            if ((this.DelJiCiPackageSheetOperationCompleted == null)) {
                this.DelJiCiPackageSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDelJiCiPackageSheetOperationCompleted);
            }
            this.InvokeAsync("DelJiCiPackageSheet", new object[] {
                        sheetNo}, this.DelJiCiPackageSheetOperationCompleted, userState);
        }
        
        private void OnDelJiCiPackageSheetOperationCompleted(object arg) {
            if ((this.DelJiCiPackageSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DelJiCiPackageSheetCompleted(this, new DelJiCiPackageSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/ApproveJiCiPackageSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ApproveJiCiPackageSheet(string stockNo, string sheetNo, string operId, string flow_no, bool isJC, string pay_card, string pay_way, string other1) {
            object[] results = this.Invoke("ApproveJiCiPackageSheet", new object[] {
                        stockNo,
                        sheetNo,
                        operId,
                        flow_no,
                        isJC,
                        pay_card,
                        pay_way,
                        other1});
            return ((int)(results[0]));
        }
        
        public void ApproveJiCiPackageSheetAsync(string stockNo, string sheetNo, string operId, string flow_no, bool isJC, string pay_card, string pay_way, string other1) {
            this.ApproveJiCiPackageSheetAsync(stockNo, sheetNo, operId, flow_no, isJC, pay_card, pay_way, other1, null);
        }
        
        public void ApproveJiCiPackageSheetAsync(string stockNo, string sheetNo, string operId, string flow_no, bool isJC, string pay_card, string pay_way, string other1, object userState) {
            if ((this.ApproveJiCiPackageSheetOperationCompleted == null)) {
                this.ApproveJiCiPackageSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApproveJiCiPackageSheetOperationCompleted);
            }
            this.InvokeAsync("ApproveJiCiPackageSheet", new object[] {
                        stockNo,
                        sheetNo,
                        operId,
                        flow_no,
                        isJC,
                        pay_card,
                        pay_way,
                        other1}, this.ApproveJiCiPackageSheetOperationCompleted, userState);
        }
        
        private void OnApproveJiCiPackageSheetOperationCompleted(object arg) {
            if ((this.ApproveJiCiPackageSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApproveJiCiPackageSheetCompleted(this, new ApproveJiCiPackageSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/UpdateJiCiPackageSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateJiCiPackageSheet(t_rm_vip_stored_package mod) {
            object[] results = this.Invoke("UpdateJiCiPackageSheet", new object[] {
                        mod});
            return ((int)(results[0]));
        }
        
        public void UpdateJiCiPackageSheetAsync(t_rm_vip_stored_package mod) {
            this.UpdateJiCiPackageSheetAsync(mod, null);
        }
        
        public void UpdateJiCiPackageSheetAsync(t_rm_vip_stored_package mod, object userState) {
            if ((this.UpdateJiCiPackageSheetOperationCompleted == null)) {
                this.UpdateJiCiPackageSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateJiCiPackageSheetOperationCompleted);
            }
            this.InvokeAsync("UpdateJiCiPackageSheet", new object[] {
                        mod}, this.UpdateJiCiPackageSheetOperationCompleted, userState);
        }
        
        private void OnUpdateJiCiPackageSheetOperationCompleted(object arg) {
            if ((this.UpdateJiCiPackageSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateJiCiPackageSheetCompleted(this, new UpdateJiCiPackageSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/AddJiCiPackageSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddJiCiPackageSheet(t_rm_vip_stored_package sheetModel) {
            object[] results = this.Invoke("AddJiCiPackageSheet", new object[] {
                        sheetModel});
            return ((string)(results[0]));
        }
        
        public void AddJiCiPackageSheetAsync(t_rm_vip_stored_package sheetModel) {
            this.AddJiCiPackageSheetAsync(sheetModel, null);
        }
        
        public void AddJiCiPackageSheetAsync(t_rm_vip_stored_package sheetModel, object userState) {
            if ((this.AddJiCiPackageSheetOperationCompleted == null)) {
                this.AddJiCiPackageSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddJiCiPackageSheetOperationCompleted);
            }
            this.InvokeAsync("AddJiCiPackageSheet", new object[] {
                        sheetModel}, this.AddJiCiPackageSheetOperationCompleted, userState);
        }
        
        private void OnAddJiCiPackageSheetOperationCompleted(object arg) {
            if ((this.AddJiCiPackageSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddJiCiPackageSheetCompleted(this, new AddJiCiPackageSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetJiCiPackageSheetList", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJiCiPackageSheetList(string sheetNo, string telNo, string custNo, int approveFlag, string branchNo) {
            object[] results = this.Invoke("GetJiCiPackageSheetList", new object[] {
                        sheetNo,
                        telNo,
                        custNo,
                        approveFlag,
                        branchNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetJiCiPackageSheetListAsync(string sheetNo, string telNo, string custNo, int approveFlag, string branchNo) {
            this.GetJiCiPackageSheetListAsync(sheetNo, telNo, custNo, approveFlag, branchNo, null);
        }
        
        public void GetJiCiPackageSheetListAsync(string sheetNo, string telNo, string custNo, int approveFlag, string branchNo, object userState) {
            if ((this.GetJiCiPackageSheetListOperationCompleted == null)) {
                this.GetJiCiPackageSheetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiCiPackageSheetListOperationCompleted);
            }
            this.InvokeAsync("GetJiCiPackageSheetList", new object[] {
                        sheetNo,
                        telNo,
                        custNo,
                        approveFlag,
                        branchNo}, this.GetJiCiPackageSheetListOperationCompleted, userState);
        }
        
        private void OnGetJiCiPackageSheetListOperationCompleted(object arg) {
            if ((this.GetJiCiPackageSheetListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetJiCiPackageSheetListCompleted(this, new GetJiCiPackageSheetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetJiCiPackageType", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJiCiPackageType() {
            object[] results = this.Invoke("GetJiCiPackageType", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetJiCiPackageTypeAsync() {
            this.GetJiCiPackageTypeAsync(null);
        }
        
        public void GetJiCiPackageTypeAsync(object userState) {
            if ((this.GetJiCiPackageTypeOperationCompleted == null)) {
                this.GetJiCiPackageTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiCiPackageTypeOperationCompleted);
            }
            this.InvokeAsync("GetJiCiPackageType", new object[0], this.GetJiCiPackageTypeOperationCompleted, userState);
        }
        
        private void OnGetJiCiPackageTypeOperationCompleted(object arg) {
            if ((this.GetJiCiPackageTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetJiCiPackageTypeCompleted(this, new GetJiCiPackageTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetJiCiPackageList", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJiCiPackageList(string package_id, string branchNo) {
            object[] results = this.Invoke("GetJiCiPackageList", new object[] {
                        package_id,
                        branchNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetJiCiPackageListAsync(string package_id, string branchNo) {
            this.GetJiCiPackageListAsync(package_id, branchNo, null);
        }
        
        public void GetJiCiPackageListAsync(string package_id, string branchNo, object userState) {
            if ((this.GetJiCiPackageListOperationCompleted == null)) {
                this.GetJiCiPackageListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiCiPackageListOperationCompleted);
            }
            this.InvokeAsync("GetJiCiPackageList", new object[] {
                        package_id,
                        branchNo}, this.GetJiCiPackageListOperationCompleted, userState);
        }
        
        private void OnGetJiCiPackageListOperationCompleted(object arg) {
            if ((this.GetJiCiPackageListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetJiCiPackageListCompleted(this, new GetJiCiPackageListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetJiCiPackageDetailByPackageNo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetJiCiPackageDetailByPackageNo(string package_no, string stockNo) {
            object[] results = this.Invoke("GetJiCiPackageDetailByPackageNo", new object[] {
                        package_no,
                        stockNo});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetJiCiPackageDetailByPackageNoAsync(string package_no, string stockNo) {
            this.GetJiCiPackageDetailByPackageNoAsync(package_no, stockNo, null);
        }
        
        public void GetJiCiPackageDetailByPackageNoAsync(string package_no, string stockNo, object userState) {
            if ((this.GetJiCiPackageDetailByPackageNoOperationCompleted == null)) {
                this.GetJiCiPackageDetailByPackageNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiCiPackageDetailByPackageNoOperationCompleted);
            }
            this.InvokeAsync("GetJiCiPackageDetailByPackageNo", new object[] {
                        package_no,
                        stockNo}, this.GetJiCiPackageDetailByPackageNoOperationCompleted, userState);
        }
        
        private void OnGetJiCiPackageDetailByPackageNoOperationCompleted(object arg) {
            if ((this.GetJiCiPackageDetailByPackageNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetJiCiPackageDetailByPackageNoCompleted(this, new GetJiCiPackageDetailByPackageNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetJiCiPackageRetOrderDetailBySheetNo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetJiCiPackageRetOrderDetailBySheetNo(string sheet_no) {
            object[] results = this.Invoke("GetJiCiPackageRetOrderDetailBySheetNo", new object[] {
                        sheet_no});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetJiCiPackageRetOrderDetailBySheetNoAsync(string sheet_no) {
            this.GetJiCiPackageRetOrderDetailBySheetNoAsync(sheet_no, null);
        }
        
        public void GetJiCiPackageRetOrderDetailBySheetNoAsync(string sheet_no, object userState) {
            if ((this.GetJiCiPackageRetOrderDetailBySheetNoOperationCompleted == null)) {
                this.GetJiCiPackageRetOrderDetailBySheetNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiCiPackageRetOrderDetailBySheetNoOperationCompleted);
            }
            this.InvokeAsync("GetJiCiPackageRetOrderDetailBySheetNo", new object[] {
                        sheet_no}, this.GetJiCiPackageRetOrderDetailBySheetNoOperationCompleted, userState);
        }
        
        private void OnGetJiCiPackageRetOrderDetailBySheetNoOperationCompleted(object arg) {
            if ((this.GetJiCiPackageRetOrderDetailBySheetNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetJiCiPackageRetOrderDetailBySheetNoCompleted(this, new GetJiCiPackageRetOrderDetailBySheetNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/JiCiPackageRetOrder", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool JiCiPackageRetOrder(JiCiPackageRetOrderDTO retDTO, string flow_no) {
            object[] results = this.Invoke("JiCiPackageRetOrder", new object[] {
                        retDTO,
                        flow_no});
            return ((bool)(results[0]));
        }
        
        public void JiCiPackageRetOrderAsync(JiCiPackageRetOrderDTO retDTO, string flow_no) {
            this.JiCiPackageRetOrderAsync(retDTO, flow_no, null);
        }
        
        public void JiCiPackageRetOrderAsync(JiCiPackageRetOrderDTO retDTO, string flow_no, object userState) {
            if ((this.JiCiPackageRetOrderOperationCompleted == null)) {
                this.JiCiPackageRetOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnJiCiPackageRetOrderOperationCompleted);
            }
            this.InvokeAsync("JiCiPackageRetOrder", new object[] {
                        retDTO,
                        flow_no}, this.JiCiPackageRetOrderOperationCompleted, userState);
        }
        
        private void OnJiCiPackageRetOrderOperationCompleted(object arg) {
            if ((this.JiCiPackageRetOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.JiCiPackageRetOrderCompleted(this, new JiCiPackageRetOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetJiciPackagePlanList", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJiciPackagePlanList(string sheetNo, bool includeZeroCount, string branchNo) {
            object[] results = this.Invoke("GetJiciPackagePlanList", new object[] {
                        sheetNo,
                        includeZeroCount,
                        branchNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetJiciPackagePlanListAsync(string sheetNo, bool includeZeroCount, string branchNo) {
            this.GetJiciPackagePlanListAsync(sheetNo, includeZeroCount, branchNo, null);
        }
        
        public void GetJiciPackagePlanListAsync(string sheetNo, bool includeZeroCount, string branchNo, object userState) {
            if ((this.GetJiciPackagePlanListOperationCompleted == null)) {
                this.GetJiciPackagePlanListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiciPackagePlanListOperationCompleted);
            }
            this.InvokeAsync("GetJiciPackagePlanList", new object[] {
                        sheetNo,
                        includeZeroCount,
                        branchNo}, this.GetJiciPackagePlanListOperationCompleted, userState);
        }
        
        private void OnGetJiciPackagePlanListOperationCompleted(object arg) {
            if ((this.GetJiciPackagePlanListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetJiciPackagePlanListCompleted(this, new GetJiciPackagePlanListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/IsExistJsfID", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsExistJsfID(string wx_id, string ali_id, string card_id) {
            object[] results = this.Invoke("IsExistJsfID", new object[] {
                        wx_id,
                        ali_id,
                        card_id});
            return ((bool)(results[0]));
        }
        
        public void IsExistJsfIDAsync(string wx_id, string ali_id, string card_id) {
            this.IsExistJsfIDAsync(wx_id, ali_id, card_id, null);
        }
        
        public void IsExistJsfIDAsync(string wx_id, string ali_id, string card_id, object userState) {
            if ((this.IsExistJsfIDOperationCompleted == null)) {
                this.IsExistJsfIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsExistJsfIDOperationCompleted);
            }
            this.InvokeAsync("IsExistJsfID", new object[] {
                        wx_id,
                        ali_id,
                        card_id}, this.IsExistJsfIDOperationCompleted, userState);
        }
        
        private void OnIsExistJsfIDOperationCompleted(object arg) {
            if ((this.IsExistJsfIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsExistJsfIDCompleted(this, new IsExistJsfIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetCertbagsInfoList", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCertbagsInfoList(string certb_id, string branch_no) {
            object[] results = this.Invoke("GetCertbagsInfoList", new object[] {
                        certb_id,
                        branch_no});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetCertbagsInfoListAsync(string certb_id, string branch_no) {
            this.GetCertbagsInfoListAsync(certb_id, branch_no, null);
        }
        
        public void GetCertbagsInfoListAsync(string certb_id, string branch_no, object userState) {
            if ((this.GetCertbagsInfoListOperationCompleted == null)) {
                this.GetCertbagsInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCertbagsInfoListOperationCompleted);
            }
            this.InvokeAsync("GetCertbagsInfoList", new object[] {
                        certb_id,
                        branch_no}, this.GetCertbagsInfoListOperationCompleted, userState);
        }
        
        private void OnGetCertbagsInfoListOperationCompleted(object arg) {
            if ((this.GetCertbagsInfoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCertbagsInfoListCompleted(this, new GetCertbagsInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/InCertbagFlow", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InCertbagFlow(string card_id, string flow_no, string oper_id, string sale_man, string branch_no, decimal amt, string pay_way, string pay_card, System.Data.DataTable certDetail, ref string err) {
            object[] results = this.Invoke("InCertbagFlow", new object[] {
                        card_id,
                        flow_no,
                        oper_id,
                        sale_man,
                        branch_no,
                        amt,
                        pay_way,
                        pay_card,
                        certDetail,
                        err});
            err = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void InCertbagFlowAsync(string card_id, string flow_no, string oper_id, string sale_man, string branch_no, decimal amt, string pay_way, string pay_card, System.Data.DataTable certDetail, string err) {
            this.InCertbagFlowAsync(card_id, flow_no, oper_id, sale_man, branch_no, amt, pay_way, pay_card, certDetail, err, null);
        }
        
        public void InCertbagFlowAsync(string card_id, string flow_no, string oper_id, string sale_man, string branch_no, decimal amt, string pay_way, string pay_card, System.Data.DataTable certDetail, string err, object userState) {
            if ((this.InCertbagFlowOperationCompleted == null)) {
                this.InCertbagFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInCertbagFlowOperationCompleted);
            }
            this.InvokeAsync("InCertbagFlow", new object[] {
                        card_id,
                        flow_no,
                        oper_id,
                        sale_man,
                        branch_no,
                        amt,
                        pay_way,
                        pay_card,
                        certDetail,
                        err}, this.InCertbagFlowOperationCompleted, userState);
        }
        
        private void OnInCertbagFlowOperationCompleted(object arg) {
            if ((this.InCertbagFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InCertbagFlowCompleted(this, new InCertbagFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/CertbagFlowValidator", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CertbagFlowValidator(string card_id, string[] certbags_ids, System.Data.DataTable certDetail, ref string message) {
            object[] results = this.Invoke("CertbagFlowValidator", new object[] {
                        card_id,
                        certbags_ids,
                        certDetail,
                        message});
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void CertbagFlowValidatorAsync(string card_id, string[] certbags_ids, System.Data.DataTable certDetail, string message) {
            this.CertbagFlowValidatorAsync(card_id, certbags_ids, certDetail, message, null);
        }
        
        public void CertbagFlowValidatorAsync(string card_id, string[] certbags_ids, System.Data.DataTable certDetail, string message, object userState) {
            if ((this.CertbagFlowValidatorOperationCompleted == null)) {
                this.CertbagFlowValidatorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCertbagFlowValidatorOperationCompleted);
            }
            this.InvokeAsync("CertbagFlowValidator", new object[] {
                        card_id,
                        certbags_ids,
                        certDetail,
                        message}, this.CertbagFlowValidatorOperationCompleted, userState);
        }
        
        private void OnCertbagFlowValidatorOperationCompleted(object arg) {
            if ((this.CertbagFlowValidatorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CertbagFlowValidatorCompleted(this, new CertbagFlowValidatorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/SaveDoSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveDoSheet(string receiveBranchNo, string outWareHouse, string consigner, string operId, string branchNo, string memo, System.Data.DataTable details, out string message) {
            object[] results = this.Invoke("SaveDoSheet", new object[] {
                        receiveBranchNo,
                        outWareHouse,
                        consigner,
                        operId,
                        branchNo,
                        memo,
                        details});
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void SaveDoSheetAsync(string receiveBranchNo, string outWareHouse, string consigner, string operId, string branchNo, string memo, System.Data.DataTable details) {
            this.SaveDoSheetAsync(receiveBranchNo, outWareHouse, consigner, operId, branchNo, memo, details, null);
        }
        
        public void SaveDoSheetAsync(string receiveBranchNo, string outWareHouse, string consigner, string operId, string branchNo, string memo, System.Data.DataTable details, object userState) {
            if ((this.SaveDoSheetOperationCompleted == null)) {
                this.SaveDoSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveDoSheetOperationCompleted);
            }
            this.InvokeAsync("SaveDoSheet", new object[] {
                        receiveBranchNo,
                        outWareHouse,
                        consigner,
                        operId,
                        branchNo,
                        memo,
                        details}, this.SaveDoSheetOperationCompleted, userState);
        }
        
        private void OnSaveDoSheetOperationCompleted(object arg) {
            if ((this.SaveDoSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveDoSheetCompleted(this, new SaveDoSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/ApproveDoSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ApproveDoSheet(string sheetNo, string operId, string branchNo, string memo, out string message) {
            object[] results = this.Invoke("ApproveDoSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        memo});
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void ApproveDoSheetAsync(string sheetNo, string operId, string branchNo, string memo) {
            this.ApproveDoSheetAsync(sheetNo, operId, branchNo, memo, null);
        }
        
        public void ApproveDoSheetAsync(string sheetNo, string operId, string branchNo, string memo, object userState) {
            if ((this.ApproveDoSheetOperationCompleted == null)) {
                this.ApproveDoSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApproveDoSheetOperationCompleted);
            }
            this.InvokeAsync("ApproveDoSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        memo}, this.ApproveDoSheetOperationCompleted, userState);
        }
        
        private void OnApproveDoSheetOperationCompleted(object arg) {
            if ((this.ApproveDoSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApproveDoSheetCompleted(this, new ApproveDoSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
