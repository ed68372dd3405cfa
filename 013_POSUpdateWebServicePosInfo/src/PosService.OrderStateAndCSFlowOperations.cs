namespace POSUpdate.WebServicePosInfo {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PosServiceSoap", Namespace="http://posservice.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntityDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseSheetDetailDTO))]
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/QueryOrderState", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool QueryOrderState(string funcName, string online_billno, string businessType, string reason, string offline_branchNo, ref string errMsg, ref string errStatus, ref string Status, ref string refundStatus, bool isDemo) {
            object[] results = this.Invoke("QueryOrderState", new object[] {
                        funcName,
                        online_billno,
                        businessType,
                        reason,
                        offline_branchNo,
                        errMsg,
                        errStatus,
                        Status,
                        refundStatus,
                        isDemo});
            errMsg = ((string)(results[1]));
            errStatus = ((string)(results[2]));
            Status = ((string)(results[3]));
            refundStatus = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        public void QueryOrderStateAsync(string funcName, string online_billno, string businessType, string reason, string offline_branchNo, string errMsg, string errStatus, string Status, string refundStatus, bool isDemo) {
            this.QueryOrderStateAsync(funcName, online_billno, businessType, reason, offline_branchNo, errMsg, errStatus, Status, refundStatus, isDemo, null);
        }
        
        public void QueryOrderStateAsync(string funcName, string online_billno, string businessType, string reason, string offline_branchNo, string errMsg, string errStatus, string Status, string refundStatus, bool isDemo, object userState) {
            if ((this.QueryOrderStateOperationCompleted == null)) {
                this.QueryOrderStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryOrderStateOperationCompleted);
            }
            this.InvokeAsync("QueryOrderState", new object[] {
                        funcName,
                        online_billno,
                        businessType,
                        reason,
                        offline_branchNo,
                        errMsg,
                        errStatus,
                        Status,
                        refundStatus,
                        isDemo}, this.QueryOrderStateOperationCompleted, userState);
        }
        
        private void OnQueryOrderStateOperationCompleted(object arg) {
            if ((this.QueryOrderStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryOrderStateCompleted(this, new QueryOrderStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/UpdateRetApplyState", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateRetApplyState(string orderno, string branchNo, string businessType, string orderState) {
            object[] results = this.Invoke("UpdateRetApplyState", new object[] {
                        orderno,
                        branchNo,
                        businessType,
                        orderState});
            return ((bool)(results[0]));
        }
        
        public void UpdateRetApplyStateAsync(string orderno, string branchNo, string businessType, string orderState) {
            this.UpdateRetApplyStateAsync(orderno, branchNo, businessType, orderState, null);
        }
        
        public void UpdateRetApplyStateAsync(string orderno, string branchNo, string businessType, string orderState, object userState) {
            if ((this.UpdateRetApplyStateOperationCompleted == null)) {
                this.UpdateRetApplyStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateRetApplyStateOperationCompleted);
            }
            this.InvokeAsync("UpdateRetApplyState", new object[] {
                        orderno,
                        branchNo,
                        businessType,
                        orderState}, this.UpdateRetApplyStateOperationCompleted, userState);
        }
        
        private void OnUpdateRetApplyStateOperationCompleted(object arg) {
            if ((this.UpdateRetApplyStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateRetApplyStateCompleted(this, new UpdateRetApplyStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetItemInfoByBas", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetItemInfoByBas(string where, bool IsSelectSingle, string branch_no, string itemNo) {
            object[] results = this.Invoke("GetItemInfoByBas", new object[] {
                        where,
                        IsSelectSingle,
                        branch_no,
                        itemNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetItemInfoByBasAsync(string where, bool IsSelectSingle, string branch_no, string itemNo) {
            this.GetItemInfoByBasAsync(where, IsSelectSingle, branch_no, itemNo, null);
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetPSPrice", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetPSPrice(string branchNo, string itemNo) {
            object[] results = this.Invoke("GetPSPrice", new object[] {
                        branchNo,
                        itemNo});
            return ((decimal)(results[0]));
        }
        
        public void GetPSPriceAsync(string branchNo, string itemNo) {
            this.GetPSPriceAsync(branchNo, itemNo, null);
        }
        
        public void GetPSPriceAsync(string branchNo, string itemNo, object userState) {
            if ((this.GetPSPriceOperationCompleted == null)) {
                this.GetPSPriceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPSPriceOperationCompleted);
            }
            this.InvokeAsync("GetPSPrice", new object[] {
                        branchNo,
                        itemNo}, this.GetPSPriceOperationCompleted, userState);
        }
        
        private void OnGetPSPriceOperationCompleted(object arg) {
            if ((this.GetPSPriceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPSPriceCompleted(this, new GetPSPriceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetItemInfoByAllWeight", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetItemInfoByAllWeight(string branchNo) {
            object[] results = this.Invoke("GetItemInfoByAllWeight", new object[] {
                        branchNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetItemInfoByAllWeightAsync(string branchNo) {
            this.GetItemInfoByAllWeightAsync(branchNo, null);
        }
        
        public void GetItemInfoByAllWeightAsync(string branchNo, object userState) {
            if ((this.GetItemInfoByAllWeightOperationCompleted == null)) {
                this.GetItemInfoByAllWeightOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetItemInfoByAllWeightOperationCompleted);
            }
            this.InvokeAsync("GetItemInfoByAllWeight", new object[] {
                        branchNo}, this.GetItemInfoByAllWeightOperationCompleted, userState);
        }
        
        private void OnGetItemInfoByAllWeightOperationCompleted(object arg) {
            if ((this.GetItemInfoByAllWeightCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetItemInfoByAllWeightCompleted(this, new GetItemInfoByAllWeightCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetPXItemInfo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPXItemInfo(System.DateTime t1, System.DateTime t2, string branchNo) {
            object[] results = this.Invoke("GetPXItemInfo", new object[] {
                        t1,
                        t2,
                        branchNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetPXItemInfoAsync(System.DateTime t1, System.DateTime t2, string branchNo) {
            this.GetPXItemInfoAsync(t1, t2, branchNo, null);
        }
        
        public void GetPXItemInfoAsync(System.DateTime t1, System.DateTime t2, string branchNo, object userState) {
            if ((this.GetPXItemInfoOperationCompleted == null)) {
                this.GetPXItemInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPXItemInfoOperationCompleted);
            }
            this.InvokeAsync("GetPXItemInfo", new object[] {
                        t1,
                        t2,
                        branchNo}, this.GetPXItemInfoOperationCompleted, userState);
        }
        
        private void OnGetPXItemInfoOperationCompleted(object arg) {
            if ((this.GetPXItemInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPXItemInfoCompleted(this, new GetPXItemInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/InsertCSFlow", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertCSFlow(t_rm_salecust_send send) {
            object[] results = this.Invoke("InsertCSFlow", new object[] {
                        send});
            return ((bool)(results[0]));
        }
        
        public void InsertCSFlowAsync(t_rm_salecust_send send) {
            this.InsertCSFlowAsync(send, null);
        }
        
        public void InsertCSFlowAsync(t_rm_salecust_send send, object userState) {
            if ((this.InsertCSFlowOperationCompleted == null)) {
                this.InsertCSFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertCSFlowOperationCompleted);
            }
            this.InvokeAsync("InsertCSFlow", new object[] {
                        send}, this.InsertCSFlowOperationCompleted, userState);
        }
        
        private void OnInsertCSFlowOperationCompleted(object arg) {
            if ((this.InsertCSFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertCSFlowCompleted(this, new InsertCSFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/UpdateCSFlow", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateCSFlow(string sheet_no) {
            object[] results = this.Invoke("UpdateCSFlow", new object[] {
                        sheet_no});
            return ((bool)(results[0]));
        }
        
        public void UpdateCSFlowAsync(string sheet_no) {
            this.UpdateCSFlowAsync(sheet_no, null);
        }
        
        public void UpdateCSFlowAsync(string sheet_no, object userState) {
            if ((this.UpdateCSFlowOperationCompleted == null)) {
                this.UpdateCSFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCSFlowOperationCompleted);
            }
            this.InvokeAsync("UpdateCSFlow", new object[] {
                        sheet_no}, this.UpdateCSFlowOperationCompleted, userState);
        }
        
        private void OnUpdateCSFlowOperationCompleted(object arg) {
            if ((this.UpdateCSFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateCSFlowCompleted(this, new UpdateCSFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetCSOrderNewDetail", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCSOrderNewDetail(string branch_no, string pay_flag, string flow_no) {
            object[] results = this.Invoke("GetCSOrderNewDetail", new object[] {
                        branch_no,
                        pay_flag,
                        flow_no});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetCSOrderNewDetailAsync(string branch_no, string pay_flag, string flow_no) {
            this.GetCSOrderNewDetailAsync(branch_no, pay_flag, flow_no, null);
        }
        
        public void GetCSOrderNewDetailAsync(string branch_no, string pay_flag, string flow_no, object userState) {
            if ((this.GetCSOrderNewDetailOperationCompleted == null)) {
                this.GetCSOrderNewDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCSOrderNewDetailOperationCompleted);
            }
            this.InvokeAsync("GetCSOrderNewDetail", new object[] {
                        branch_no,
                        pay_flag,
                        flow_no}, this.GetCSOrderNewDetailOperationCompleted, userState);
        }
        
        private void OnGetCSOrderNewDetailOperationCompleted(object arg) {
            if ((this.GetCSOrderNewDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCSOrderNewDetailCompleted(this, new GetCSOrderNewDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetSaleFlowInfo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSaleFlowInfo(string branchNo, string flowNo) {
            object[] results = this.Invoke("GetSaleFlowInfo", new object[] {
                        branchNo,
                        flowNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetSaleFlowInfoAsync(string branchNo, string flowNo) {
            this.GetSaleFlowInfoAsync(branchNo, flowNo, null);
        }
        
        public void GetSaleFlowInfoAsync(string branchNo, string flowNo, object userState) {
            if ((this.GetSaleFlowInfoOperationCompleted == null)) {
                this.GetSaleFlowInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSaleFlowInfoOperationCompleted);
            }
            this.InvokeAsync("GetSaleFlowInfo", new object[] {
                        branchNo,
                        flowNo}, this.GetSaleFlowInfoOperationCompleted, userState);
        }
        
        private void OnGetSaleFlowInfoOperationCompleted(object arg) {
            if ((this.GetSaleFlowInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSaleFlowInfoCompleted(this, new GetSaleFlowInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetSaleFlowNum", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetSaleFlowNum(string card_id) {
            object[] results = this.Invoke("GetSaleFlowNum", new object[] {
                        card_id});
            return ((int)(results[0]));
        }
        
        public void GetSaleFlowNumAsync(string card_id) {
            this.GetSaleFlowNumAsync(card_id, null);
        }
        
        public void GetSaleFlowNumAsync(string card_id, object userState) {
            if ((this.GetSaleFlowNumOperationCompleted == null)) {
                this.GetSaleFlowNumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSaleFlowNumOperationCompleted);
            }
            this.InvokeAsync("GetSaleFlowNum", new object[] {
                        card_id}, this.GetSaleFlowNumOperationCompleted, userState);
        }
        
        private void OnGetSaleFlowNumOperationCompleted(object arg) {
            if ((this.GetSaleFlowNumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSaleFlowNumCompleted(this, new GetSaleFlowNumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetPayFlowDetails", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPayFlowDetails(string branchNo, string flowNo) {
            object[] results = this.Invoke("GetPayFlowDetails", new object[] {
                        branchNo,
                        flowNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetPayFlowDetailsAsync(string branchNo, string flowNo) {
            this.GetPayFlowDetailsAsync(branchNo, flowNo, null);
        }
        
        public void GetPayFlowDetailsAsync(string branchNo, string flowNo, object userState) {
            if ((this.GetPayFlowDetailsOperationCompleted == null)) {
                this.GetPayFlowDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPayFlowDetailsOperationCompleted);
            }
            this.InvokeAsync("GetPayFlowDetails", new object[] {
                        branchNo,
                        flowNo}, this.GetPayFlowDetailsOperationCompleted, userState);
        }
        
        private void OnGetPayFlowDetailsOperationCompleted(object arg) {
            if ((this.GetPayFlowDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPayFlowDetailsCompleted(this, new GetPayFlowDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/WsGetSelect", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WsGetSelect(string branchNo, string flowNo) {
            object[] results = this.Invoke("WsGetSelect", new object[] {
                        branchNo,
                        flowNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void WsGetSelectAsync(string branchNo, string flowNo) {
            this.WsGetSelectAsync(branchNo, flowNo, null);
        }
        
        public void WsGetSelectAsync(string branchNo, string flowNo, object userState) {
            if ((this.WsGetSelectOperationCompleted == null)) {
                this.WsGetSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWsGetSelectOperationCompleted);
            }
            this.InvokeAsync("WsGetSelect", new object[] {
                        branchNo,
                        flowNo}, this.WsGetSelectOperationCompleted, userState);
        }
        
        private void OnWsGetSelectOperationCompleted(object arg) {
            if ((this.WsGetSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WsGetSelectCompleted(this, new WsGetSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/CusSend_Update", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CusSend_Update(t_rm_salecust_send send) {
            object[] results = this.Invoke("CusSend_Update", new object[] {
                        send});
            return ((bool)(results[0]));
        }
        
        public void CusSend_UpdateAsync(t_rm_salecust_send send) {
            this.CusSend_UpdateAsync(send, null);
        }
        
        public void CusSend_UpdateAsync(t_rm_salecust_send send, object userState) {
            if ((this.CusSend_UpdateOperationCompleted == null)) {
                this.CusSend_UpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCusSend_UpdateOperationCompleted);
            }
            this.InvokeAsync("CusSend_Update", new object[] {
                        send}, this.CusSend_UpdateOperationCompleted, userState);
        }
        
        private void OnCusSend_UpdateOperationCompleted(object arg) {
            if ((this.CusSend_UpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CusSend_UpdateCompleted(this, new CusSend_UpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/IsExistEvmetorPayFlowNo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsExistEvmetorPayFlowNo(string value) {
            object[] results = this.Invoke("IsExistEvmetorPayFlowNo", new object[] {
                        value});
            return ((bool)(results[0]));
        }
        
        public void IsExistEvmetorPayFlowNoAsync(string value) {
            this.IsExistEvmetorPayFlowNoAsync(value, null);
        }
        
        public void IsExistEvmetorPayFlowNoAsync(string value, object userState) {
            if ((this.IsExistEvmetorPayFlowNoOperationCompleted == null)) {
                this.IsExistEvmetorPayFlowNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsExistEvmetorPayFlowNoOperationCompleted);
            }
            this.InvokeAsync("IsExistEvmetorPayFlowNo", new object[] {
                        value}, this.IsExistEvmetorPayFlowNoOperationCompleted, userState);
        }
        
        private void OnIsExistEvmetorPayFlowNoOperationCompleted(object arg) {
            if ((this.IsExistEvmetorPayFlowNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsExistEvmetorPayFlowNoCompleted(this, new IsExistEvmetorPayFlowNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/SavePosJcItemStock", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavePosJcItemStock(System.Data.DataTable dtSale, bool isJC) {
            object[] results = this.Invoke("SavePosJcItemStock", new object[] {
                        dtSale,
                        isJC});
            return ((bool)(results[0]));
        }
        
        public void SavePosJcItemStockAsync(System.Data.DataTable dtSale, bool isJC) {
            this.SavePosJcItemStockAsync(dtSale, isJC, null);
        }
        
        public void SavePosJcItemStockAsync(System.Data.DataTable dtSale, bool isJC, object userState) {
            if ((this.SavePosJcItemStockOperationCompleted == null)) {
                this.SavePosJcItemStockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavePosJcItemStockOperationCompleted);
            }
            this.InvokeAsync("SavePosJcItemStock", new object[] {
                        dtSale,
                        isJC}, this.SavePosJcItemStockOperationCompleted, userState);
        }
        
        private void OnSavePosJcItemStockOperationCompleted(object arg) {
            if ((this.SavePosJcItemStockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavePosJcItemStockCompleted(this, new SavePosJcItemStockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetSupplies", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSupplies(string branchNo) {
            object[] results = this.Invoke("GetSupplies", new object[] {
                        branchNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetSuppliesAsync(string branchNo) {
            this.GetSuppliesAsync(branchNo, null);
        }
        
        public void GetSuppliesAsync(string branchNo, object userState) {
            if ((this.GetSuppliesOperationCompleted == null)) {
                this.GetSuppliesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSuppliesOperationCompleted);
            }
            this.InvokeAsync("GetSupplies", new object[] {
                        branchNo}, this.GetSuppliesOperationCompleted, userState);
        }
        
        private void OnGetSuppliesOperationCompleted(object arg) {
            if ((this.GetSuppliesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSuppliesCompleted(this, new GetSuppliesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
