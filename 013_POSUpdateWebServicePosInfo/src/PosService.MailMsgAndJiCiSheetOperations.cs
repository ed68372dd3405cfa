namespace POSUpdate.WebServicePosInfo {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PosServiceSoap", Namespace="http://pos-service.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntityDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseSheetDetailDTO))]
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void GetListJCSaleFlowNoNLimitBranchNoRdmNoAsync(string flowNo, bool isrdmNo, object userState) {
            if ((this.GetListJCSaleFlowNoNLimitBranchNoRdmNoOperationCompleted == null)) {
                this.GetListJCSaleFlowNoNLimitBranchNoRdmNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListJCSaleFlowNoNLimitBranchNoRdmNoOperationCompleted);
            }
            this.InvokeAsync("GetListJCSaleFlowNoNLimitBranchNoRdmNo", new object[] {
                        flowNo,
                        isrdmNo}, this.GetListJCSaleFlowNoNLimitBranchNoRdmNoOperationCompleted, userState);
        }
        
        private void OnGetListJCSaleFlowNoNLimitBranchNoRdmNoOperationCompleted(object arg) {
            if ((this.GetListJCSaleFlowNoNLimitBranchNoRdmNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListJCSaleFlowNoNLimitBranchNoRdmNoCompleted(this, new GetListJCSaleFlowNoNLimitBranchNoRdmNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetJCData", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJCData(string flowNo) {
            object[] results = this.Invoke("GetJCData", new object[] {
                        flowNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetJCDataAsync(string flowNo) {
            this.GetJCDataAsync(flowNo, null);
        }
        
        /// <remarks/>
        public void GetJCDataAsync(string flowNo, object userState) {
            if ((this.GetJCDataOperationCompleted == null)) {
                this.GetJCDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJCDataOperationCompleted);
            }
            this.InvokeAsync("GetJCData", new object[] {
                        flowNo}, this.GetJCDataOperationCompleted, userState);
        }
        
        private void OnGetJCDataOperationCompleted(object arg) {
            if ((this.GetJCDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetJCDataCompleted(this, new GetJCDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetYJCGoods", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetYJCGoods(string flowNo) {
            object[] results = this.Invoke("GetYJCGoods", new object[] {
                        flowNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetYJCGoodsAsync(string flowNo) {
            this.GetYJCGoodsAsync(flowNo, null);
        }
        
        /// <remarks/>
        public void GetYJCGoodsAsync(string flowNo, object userState) {
            if ((this.GetYJCGoodsOperationCompleted == null)) {
                this.GetYJCGoodsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetYJCGoodsOperationCompleted);
            }
            this.InvokeAsync("GetYJCGoods", new object[] {
                        flowNo}, this.GetYJCGoodsOperationCompleted, userState);
        }
        
        private void OnGetYJCGoodsOperationCompleted(object arg) {
            if ((this.GetYJCGoodsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetYJCGoodsCompleted(this, new GetYJCGoodsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetPrintJC", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPrintJC(string storeNo, string flowNo) {
            object[] results = this.Invoke("GetPrintJC", new object[] {
                        storeNo,
                        flowNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetPrintJCAsync(string storeNo, string flowNo) {
            this.GetPrintJCAsync(storeNo, flowNo, null);
        }
        
        /// <remarks/>
        public void GetPrintJCAsync(string storeNo, string flowNo, object userState) {
            if ((this.GetPrintJCOperationCompleted == null)) {
                this.GetPrintJCOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPrintJCOperationCompleted);
            }
            this.InvokeAsync("GetPrintJC", new object[] {
                        storeNo,
                        flowNo}, this.GetPrintJCOperationCompleted, userState);
        }
        
        private void OnGetPrintJCOperationCompleted(object arg) {
            if ((this.GetPrintJCCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPrintJCCompleted(this, new GetPrintJCCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/CheckNewMailMsg", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckNewMailMsg(string branchNo, string msgOper) {
            object[] results = this.Invoke("CheckNewMailMsg", new object[] {
                        branchNo,
                        msgOper});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CheckNewMailMsgAsync(string branchNo, string msgOper) {
            this.CheckNewMailMsgAsync(branchNo, msgOper, null);
        }
        
        /// <remarks/>
        public void CheckNewMailMsgAsync(string branchNo, string msgOper, object userState) {
            if ((this.CheckNewMailMsgOperationCompleted == null)) {
                this.CheckNewMailMsgOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckNewMailMsgOperationCompleted);
            }
            this.InvokeAsync("CheckNewMailMsg", new object[] {
                        branchNo,
                        msgOper}, this.CheckNewMailMsgOperationCompleted, userState);
        }
        
        private void OnCheckNewMailMsgOperationCompleted(object arg) {
            if ((this.CheckNewMailMsgCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckNewMailMsgCompleted(this, new CheckNewMailMsgCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/NewCheckNewMailMsg", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int NewCheckNewMailMsg(string branchNo, string msgOper) {
            object[] results = this.Invoke("NewCheckNewMailMsg", new object[] {
                        branchNo,
                        msgOper});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void NewCheckNewMailMsgAsync(string branchNo, string msgOper) {
            this.NewCheckNewMailMsgAsync(branchNo, msgOper, null);
        }
        
        /// <remarks/>
        public void NewCheckNewMailMsgAsync(string branchNo, string msgOper, object userState) {
            if ((this.NewCheckNewMailMsgOperationCompleted == null)) {
                this.NewCheckNewMailMsgOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNewCheckNewMailMsgOperationCompleted);
            }
            this.InvokeAsync("NewCheckNewMailMsg", new object[] {
                        branchNo,
                        msgOper}, this.NewCheckNewMailMsgOperationCompleted, userState);
        }
        
        private void OnNewCheckNewMailMsgOperationCompleted(object arg) {
            if ((this.NewCheckNewMailMsgCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NewCheckNewMailMsgCompleted(this, new NewCheckNewMailMsgCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetMailMsgInfo", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetMailMsgInfo(string branchNo, string msgOper) {
            object[] results = this.Invoke("GetMailMsgInfo", new object[] {
                        branchNo,
                        msgOper});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetMailMsgInfoAsync(string branchNo, string msgOper) {
            this.GetMailMsgInfoAsync(branchNo, msgOper, null);
        }
        
        /// <remarks/>
        public void GetMailMsgInfoAsync(string branchNo, string msgOper, object userState) {
            if ((this.GetMailMsgInfoOperationCompleted == null)) {
                this.GetMailMsgInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMailMsgInfoOperationCompleted);
            }
            this.InvokeAsync("GetMailMsgInfo", new object[] {
                        branchNo,
                        msgOper}, this.GetMailMsgInfoOperationCompleted, userState);
        }
        
        private void OnGetMailMsgInfoOperationCompleted(object arg) {
            if ((this.GetMailMsgInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMailMsgInfoCompleted(this, new GetMailMsgInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetServerProjectsList", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetServerProjectsList(string serverId) {
            object[] results = this.Invoke("GetServerProjectsList", new object[] {
                        serverId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetServerProjectsListAsync(string serverId) {
            this.GetServerProjectsListAsync(serverId, null);
        }
        
        /// <remarks/>
        public void GetServerProjectsListAsync(string serverId, object userState) {
            if ((this.GetServerProjectsListOperationCompleted == null)) {
                this.GetServerProjectsListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServerProjectsListOperationCompleted);
            }
            this.InvokeAsync("GetServerProjectsList", new object[] {
                        serverId}, this.GetServerProjectsListOperationCompleted, userState);
        }
        
        private void OnGetServerProjectsListOperationCompleted(object arg) {
            if ((this.GetServerProjectsListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServerProjectsListCompleted(this, new GetServerProjectsListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetJiCiPlanInfo", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public t_rm_vip_storedinfo GetJiCiPlanInfo(string server_no) {
            object[] results = this.Invoke("GetJiCiPlanInfo", new object[] {
                        server_no});
            return ((t_rm_vip_storedinfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetJiCiPlanInfoAsync(string server_no) {
            this.GetJiCiPlanInfoAsync(server_no, null);
        }
        
        /// <remarks/>
        public void GetJiCiPlanInfoAsync(string server_no, object userState) {
            if ((this.GetJiCiPlanInfoOperationCompleted == null)) {
                this.GetJiCiPlanInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiCiPlanInfoOperationCompleted);
            }
            this.InvokeAsync("GetJiCiPlanInfo", new object[] {
                        server_no}, this.GetJiCiPlanInfoOperationCompleted, userState);
        }
        
        private void OnGetJiCiPlanInfoOperationCompleted(object arg) {
            if ((this.GetJiCiPlanInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetJiCiPlanInfoCompleted(this, new GetJiCiPlanInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetJiCiPlanInfoDt", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJiCiPlanInfoDt(string server_no) {
            object[] results = this.Invoke("GetJiCiPlanInfoDt", new object[] {
                        server_no});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetJiCiPlanInfoDtAsync(string server_no) {
            this.GetJiCiPlanInfoDtAsync(server_no, null);
        }
        
        /// <remarks/>
        public void GetJiCiPlanInfoDtAsync(string server_no, object userState) {
            if ((this.GetJiCiPlanInfoDtOperationCompleted == null)) {
                this.GetJiCiPlanInfoDtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiCiPlanInfoDtOperationCompleted);
            }
            this.InvokeAsync("GetJiCiPlanInfoDt", new object[] {
                        server_no}, this.GetJiCiPlanInfoDtOperationCompleted, userState);
        }
        
        private void OnGetJiCiPlanInfoDtOperationCompleted(object arg) {
            if ((this.GetJiCiPlanInfoDtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetJiCiPlanInfoDtCompleted(this, new GetJiCiPlanInfoDtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetJiCiSheetInfo", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public t_rm_vip_stored GetJiCiSheetInfo(string server_no) {
            object[] results = this.Invoke("GetJiCiSheetInfo", new object[] {
                        server_no});
            return ((t_rm_vip_stored)(results[0]));
        }
        
        /// <remarks/>
        public void GetJiCiSheetInfoAsync(string server_no) {
            this.GetJiCiSheetInfoAsync(server_no, null);
        }
        
        /// <remarks/>
        public void GetJiCiSheetInfoAsync(string server_no, object userState) {
            if ((this.GetJiCiSheetInfoOperationCompleted == null)) {
                this.GetJiCiSheetInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiCiSheetInfoOperationCompleted);
            }
            this.InvokeAsync("GetJiCiSheetInfo", new object[] {
                        server_no}, this.GetJiCiSheetInfoOperationCompleted, userState);
        }
        
        private void OnGetJiCiSheetInfoOperationCompleted(object arg) {
            if ((this.GetJiCiSheetInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetJiCiSheetInfoCompleted(this, new GetJiCiSheetInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/IsJiCiSheetFirst", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsJiCiSheetFirst(string sheet_no, bool isfirst) {
            object[] results = this.Invoke("IsJiCiSheetFirst", new object[] {
                        sheet_no,
                        isfirst});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsJiCiSheetFirstAsync(string sheet_no, bool isfirst) {
            this.IsJiCiSheetFirstAsync(sheet_no, isfirst, null);
        }
        
        /// <remarks/>
        public void IsJiCiSheetFirstAsync(string sheet_no, bool isfirst, object userState) {
            if ((this.IsJiCiSheetFirstOperationCompleted == null)) {
                this.IsJiCiSheetFirstOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsJiCiSheetFirstOperationCompleted);
            }
            this.InvokeAsync("IsJiCiSheetFirst", new object[] {
                        sheet_no,
                        isfirst}, this.IsJiCiSheetFirstOperationCompleted, userState);
        }
        
        private void OnIsJiCiSheetFirstOperationCompleted(object arg) {
            if ((this.IsJiCiSheetFirstCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsJiCiSheetFirstCompleted(this, new IsJiCiSheetFirstCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetJiCiSheetList", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJiCiSheetList(string sheetNo, string telNo, string custNo, int approveFlag, System.DateTime startDate, System.DateTime endDate) {
            object[] results = this.Invoke("GetJiCiSheetList", new object[] {
                        sheetNo,
                        telNo,
                        custNo,
                        approveFlag,
                        startDate,
                        endDate});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetJiCiSheetListAsync(string sheetNo, string telNo, string custNo, int approveFlag, System.DateTime startDate, System.DateTime endDate) {
            this.GetJiCiSheetListAsync(sheetNo, telNo, custNo, approveFlag, startDate, endDate, null);
        }
        
        /// <remarks/>
        public void GetJiCiSheetListAsync(string sheetNo, string telNo, string custNo, int approveFlag, System.DateTime startDate, System.DateTime endDate, object userState) {
            if ((this.GetJiCiSheetListOperationCompleted == null)) {
                this.GetJiCiSheetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiCiSheetListOperationCompleted);
            }
            this.InvokeAsync("GetJiCiSheetList", new object[] {
                        sheetNo,
                        telNo,
                        custNo,
                        approveFlag,
                        startDate,
                        endDate}, this.GetJiCiSheetListOperationCompleted, userState);
        }
        
        private void OnGetJiCiSheetListOperationCompleted(object arg) {
            if ((this.GetJiCiSheetListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetJiCiSheetListCompleted(this, new GetJiCiSheetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetJiCiSheetListByBranchNo", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJiCiSheetListByBranchNo(string brankno, string sheetNo, string telNo, string custNo, int approveFlag, System.DateTime startDate, System.DateTime endDate) {
            object[] results = this.Invoke("GetJiCiSheetListByBranchNo", new object[] {
                        brankno,
                        sheetNo,
                        telNo,
                        custNo,
                        approveFlag,
                        startDate,
                        endDate});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetJiCiSheetListByBranchNoAsync(string brankno, string sheetNo, string telNo, string custNo, int approveFlag, System.DateTime startDate, System.DateTime endDate) {
            this.GetJiCiSheetListByBranchNoAsync(brankno, sheetNo, telNo, custNo, approveFlag, startDate, endDate, null);
        }
        
        /// <remarks/>
        public void GetJiCiSheetListByBranchNoAsync(string brankno, string sheetNo, string telNo, string custNo, int approveFlag, System.DateTime startDate, System.DateTime endDate, object userState) {
            if ((this.GetJiCiSheetListByBranchNoOperationCompleted == null)) {
                this.GetJiCiSheetListByBranchNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiCiSheetListByBranchNoOperationCompleted);
            }
            this.InvokeAsync("GetJiCiSheetListByBranchNo", new object[] {
                        brankno,
                        sheetNo,
                        telNo,
                        custNo,
                        approveFlag,
                        startDate,
                        endDate}, this.GetJiCiSheetListByBranchNoOperationCompleted, userState);
        }
        
        private void OnGetJiCiSheetListByBranchNoOperationCompleted(object arg) {
            if ((this.GetJiCiSheetListByBranchNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetJiCiSheetListByBranchNoCompleted(this, new GetJiCiSheetListByBranchNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetJiciSheetList2JiCiConsume", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJiciSheetList2JiCiConsume(string qTxt, bool indludeZeroCount, string branch_no) {
            object[] results = this.Invoke("GetJiciSheetList2JiCiConsume", new object[] {
                        qTxt,
                        indludeZeroCount,
                        branch_no});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetJiciSheetList2JiCiConsumeAsync(string qTxt, bool indludeZeroCount, string branch_no) {
            this.GetJiciSheetList2JiCiConsumeAsync(qTxt, indludeZeroCount, branch_no, null);
        }
        
        /// <remarks/>
        public void GetJiciSheetList2JiCiConsumeAsync(string qTxt, bool indludeZeroCount, string branch_no, object userState) {
            if ((this.GetJiciSheetList2JiCiConsumeOperationCompleted == null)) {
                this.GetJiciSheetList2JiCiConsumeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiciSheetList2JiCiConsumeOperationCompleted);
            }
            this.InvokeAsync("GetJiciSheetList2JiCiConsume", new object[] {
                        qTxt,
                        indludeZeroCount,
                        branch_no}, this.GetJiciSheetList2JiCiConsumeOperationCompleted, userState);
        }
        
        private void OnGetJiciSheetList2JiCiConsumeOperationCompleted(object arg) {
            if ((this.GetJiciSheetList2JiCiConsumeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetJiciSheetList2JiCiConsumeCompleted(this, new GetJiciSheetList2JiCiConsumeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetJiciSheetQuickJiCiConsume", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJiciSheetQuickJiCiConsume(string qTxt, bool indludeZeroCount, string jcNo) {
            object[] results = this.Invoke("GetJiciSheetQuickJiCiConsume", new object[] {
                        qTxt,
                        indludeZeroCount,
                        jcNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetJiciSheetQuickJiCiConsumeAsync(string qTxt, bool indludeZeroCount, string jcNo) {
            this.GetJiciSheetQuickJiCiConsumeAsync(qTxt, indludeZeroCount, jcNo, null);
        }
        
        /// <remarks/>
        public void GetJiciSheetQuickJiCiConsumeAsync(string qTxt, bool indludeZeroCount, string jcNo, object userState) {
            if ((this.GetJiciSheetQuickJiCiConsumeOperationCompleted == null)) {
                this.GetJiciSheetQuickJiCiConsumeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiciSheetQuickJiCiConsumeOperationCompleted);
            }
            this.InvokeAsync("GetJiciSheetQuickJiCiConsume", new object[] {
                        qTxt,
                        indludeZeroCount,
                        jcNo}, this.GetJiciSheetQuickJiCiConsumeOperationCompleted, userState);
        }
        
        private void OnGetJiciSheetQuickJiCiConsumeOperationCompleted(object arg) {
            if ((this.GetJiciSheetQuickJiCiConsumeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetJiciSheetQuickJiCiConsumeCompleted(this, new GetJiciSheetQuickJiCiConsumeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/UpJiCiSheet", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpJiCiSheet(t_rm_vip_stored mod) {
            object[] results = this.Invoke("UpJiCiSheet", new object[] {
                        mod});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpJiCiSheetAsync(t_rm_vip_stored mod) {
            this.UpJiCiSheetAsync(mod, null);
        }
        
        /// <remarks/>
        public void UpJiCiSheetAsync(t_rm_vip_stored mod, object userState) {
            if ((this.UpJiCiSheetOperationCompleted == null)) {
                this.UpJiCiSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpJiCiSheetOperationCompleted);
            }
            this.InvokeAsync("UpJiCiSheet", new object[] {
                        mod}, this.UpJiCiSheetOperationCompleted, userState);
        }
        
        private void OnUpJiCiSheetOperationCompleted(object arg) {
            if ((this.UpJiCiSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpJiCiSheetCompleted(this, new UpJiCiSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
