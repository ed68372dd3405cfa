namespace POSUpdate.WebServicePosInfo {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PosServiceSoap", Namespace="http://ishop4.evmetor.com.cn/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntityDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseSheetDetailDTO))]
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetTechnicianInfos", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TechnicianInfoDTO[] GetTechnicianInfos(string technicianNo, string technicianName, string branchNo) {
            object[] results = this.Invoke("GetTechnicianInfos", new object[] {
                        technicianNo,
                        technicianName,
                        branchNo});
            return ((TechnicianInfoDTO[])(results[0]));
        }
        
        public void GetTechnicianInfosAsync(string technicianNo, string technicianName, string branchNo) {
            this.GetTechnicianInfosAsync(technicianNo, technicianName, branchNo, null);
        }
        
        public void GetTechnicianInfosAsync(string technicianNo, string technicianName, string branchNo, object userState) {
            if ((this.GetTechnicianInfosOperationCompleted == null)) {
                this.GetTechnicianInfosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTechnicianInfosOperationCompleted);
            }
            this.InvokeAsync("GetTechnicianInfos", new object[] {
                        technicianNo,
                        technicianName,
                        branchNo}, this.GetTechnicianInfosOperationCompleted, userState);
        }
        
        private void OnGetTechnicianInfosOperationCompleted(object arg) {
            if ((this.GetTechnicianInfosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTechnicianInfosCompleted(this, new GetTechnicianInfosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetJcPlanList", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJcPlanList(string serverNo, string serverName, string branchNo) {
            object[] results = this.Invoke("GetJcPlanList", new object[] {
                        serverNo,
                        serverName,
                        branchNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetJcPlanListAsync(string serverNo, string serverName, string branchNo) {
            this.GetJcPlanListAsync(serverNo, serverName, branchNo, null);
        }
        
        public void GetJcPlanListAsync(string serverNo, string serverName, string branchNo, object userState) {
            if ((this.GetJcPlanListOperationCompleted == null)) {
                this.GetJcPlanListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJcPlanListOperationCompleted);
            }
            this.InvokeAsync("GetJcPlanList", new object[] {
                        serverNo,
                        serverName,
                        branchNo}, this.GetJcPlanListOperationCompleted, userState);
        }
        
        private void OnGetJcPlanListOperationCompleted(object arg) {
            if ((this.GetJcPlanListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetJcPlanListCompleted(this, new GetJcPlanListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetSingleVipCardAllStatus", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSingleVipCardAllStatus(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo) {
            object[] results = this.Invoke("GetSingleVipCardAllStatus", new object[] {
                        cardId,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branchNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetSingleVipCardAllStatusAsync(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo) {
            this.GetSingleVipCardAllStatusAsync(cardId, isManageByArea, vipFlag, vipAccDctType, branchNo, null);
        }
        
        public void GetSingleVipCardAllStatusAsync(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, object userState) {
            if ((this.GetSingleVipCardAllStatusOperationCompleted == null)) {
                this.GetSingleVipCardAllStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSingleVipCardAllStatusOperationCompleted);
            }
            this.InvokeAsync("GetSingleVipCardAllStatus", new object[] {
                        cardId,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branchNo}, this.GetSingleVipCardAllStatusOperationCompleted, userState);
        }
        
        private void OnGetSingleVipCardAllStatusOperationCompleted(object arg) {
            if ((this.GetSingleVipCardAllStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSingleVipCardAllStatusCompleted(this, new GetSingleVipCardAllStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetSingleVipCardOtherAllStatus", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSingleVipCardOtherAllStatus(string cardId, bool isManageByArea, string vipAccDctType, string branchNo, bool cardNo) {
            object[] results = this.Invoke("GetSingleVipCardOtherAllStatus", new object[] {
                        cardId,
                        isManageByArea,
                        vipAccDctType,
                        branchNo,
                        cardNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetSingleVipCardOtherAllStatusAsync(string cardId, bool isManageByArea, string vipAccDctType, string branchNo, bool cardNo) {
            this.GetSingleVipCardOtherAllStatusAsync(cardId, isManageByArea, vipAccDctType, branchNo, cardNo, null);
        }
        
        public void GetSingleVipCardOtherAllStatusAsync(string cardId, bool isManageByArea, string vipAccDctType, string branchNo, bool cardNo, object userState) {
            if ((this.GetSingleVipCardOtherAllStatusOperationCompleted == null)) {
                this.GetSingleVipCardOtherAllStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSingleVipCardOtherAllStatusOperationCompleted);
            }
            this.InvokeAsync("GetSingleVipCardOtherAllStatus", new object[] {
                        cardId,
                        isManageByArea,
                        vipAccDctType,
                        branchNo,
                        cardNo}, this.GetSingleVipCardOtherAllStatusOperationCompleted, userState);
        }
        
        private void OnGetSingleVipCardOtherAllStatusOperationCompleted(object arg) {
            if ((this.GetSingleVipCardOtherAllStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSingleVipCardOtherAllStatusCompleted(this, new GetSingleVipCardOtherAllStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/UpdateCardStatus", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateCardStatus(string operStatus, string cardStatus, t_rm_vip_info objVip, out string msg) {
            object[] results = this.Invoke("UpdateCardStatus", new object[] {
                        operStatus,
                        cardStatus,
                        objVip});
            msg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void UpdateCardStatusAsync(string operStatus, string cardStatus, t_rm_vip_info objVip) {
            this.UpdateCardStatusAsync(operStatus, cardStatus, objVip, null);
        }
        
        public void UpdateCardStatusAsync(string operStatus, string cardStatus, t_rm_vip_info objVip, object userState) {
            if ((this.UpdateCardStatusOperationCompleted == null)) {
                this.UpdateCardStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCardStatusOperationCompleted);
            }
            this.InvokeAsync("UpdateCardStatus", new object[] {
                        operStatus,
                        cardStatus,
                        objVip}, this.UpdateCardStatusOperationCompleted, userState);
        }
        
        private void OnUpdateCardStatusOperationCompleted(object arg) {
            if ((this.UpdateCardStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateCardStatusCompleted(this, new UpdateCardStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetSaleFlowByVips", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSaleFlowByVips(string branch_no, string card_id, string startDate, string endDate) {
            object[] results = this.Invoke("GetSaleFlowByVips", new object[] {
                        branch_no,
                        card_id,
                        startDate,
                        endDate});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetSaleFlowByVipsAsync(string branch_no, string card_id, string startDate, string endDate) {
            this.GetSaleFlowByVipsAsync(branch_no, card_id, startDate, endDate, null);
        }
        
        public void GetSaleFlowByVipsAsync(string branch_no, string card_id, string startDate, string endDate, object userState) {
            if ((this.GetSaleFlowByVipsOperationCompleted == null)) {
                this.GetSaleFlowByVipsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSaleFlowByVipsOperationCompleted);
            }
            this.InvokeAsync("GetSaleFlowByVips", new object[] {
                        branch_no,
                        card_id,
                        startDate,
                        endDate}, this.GetSaleFlowByVipsOperationCompleted, userState);
        }
        
        private void OnGetSaleFlowByVipsOperationCompleted(object arg) {
            if ((this.GetSaleFlowByVipsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSaleFlowByVipsCompleted(this, new GetSaleFlowByVipsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetSaleFlowByKZVips", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSaleFlowByKZVips(string branch_no, string mobile, string startDate, string endDate) {
            object[] results = this.Invoke("GetSaleFlowByKZVips", new object[] {
                        branch_no,
                        mobile,
                        startDate,
                        endDate});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetSaleFlowByKZVipsAsync(string branch_no, string mobile, string startDate, string endDate) {
            this.GetSaleFlowByKZVipsAsync(branch_no, mobile, startDate, endDate, null);
        }
        
        public void GetSaleFlowByKZVipsAsync(string branch_no, string mobile, string startDate, string endDate, object userState) {
            if ((this.GetSaleFlowByKZVipsOperationCompleted == null)) {
                this.GetSaleFlowByKZVipsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSaleFlowByKZVipsOperationCompleted);
            }
            this.InvokeAsync("GetSaleFlowByKZVips", new object[] {
                        branch_no,
                        mobile,
                        startDate,
                        endDate}, this.GetSaleFlowByKZVipsOperationCompleted, userState);
        }
        
        private void OnGetSaleFlowByKZVipsOperationCompleted(object arg) {
            if ((this.GetSaleFlowByKZVipsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSaleFlowByKZVipsCompleted(this, new GetSaleFlowByKZVipsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetSaleFlowByFlow", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSaleFlowByFlow(string flow_no) {
            object[] results = this.Invoke("GetSaleFlowByFlow", new object[] {
                        flow_no});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetSaleFlowByFlowAsync(string flow_no) {
            this.GetSaleFlowByFlowAsync(flow_no, null);
        }
        
        public void GetSaleFlowByFlowAsync(string flow_no, object userState) {
            if ((this.GetSaleFlowByFlowOperationCompleted == null)) {
                this.GetSaleFlowByFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSaleFlowByFlowOperationCompleted);
            }
            this.InvokeAsync("GetSaleFlowByFlow", new object[] {
                        flow_no}, this.GetSaleFlowByFlowOperationCompleted, userState);
        }
        
        private void OnGetSaleFlowByFlowOperationCompleted(object arg) {
            if ((this.GetSaleFlowByFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSaleFlowByFlowCompleted(this, new GetSaleFlowByFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetTaxTicketSet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TaxTicketSetDTO GetTaxTicketSet() {
            object[] results = this.Invoke("GetTaxTicketSet", new object[0]);
            return ((TaxTicketSetDTO)(results[0]));
        }
        
        public void GetTaxTicketSetAsync() {
            this.GetTaxTicketSetAsync(null);
        }
        
        public void GetTaxTicketSetAsync(object userState) {
            if ((this.GetTaxTicketSetOperationCompleted == null)) {
                this.GetTaxTicketSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTaxTicketSetOperationCompleted);
            }
            this.InvokeAsync("GetTaxTicketSet", new object[0], this.GetTaxTicketSetOperationCompleted, userState);
        }
        
        private void OnGetTaxTicketSetOperationCompleted(object arg) {
            if ((this.GetTaxTicketSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTaxTicketSetCompleted(this, new GetTaxTicketSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/TaxTicketCreate", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TaxTicketCreate(RptTaxTicketMasterDTO[] entity, ref string err) {
            object[] results = this.Invoke("TaxTicketCreate", new object[] {
                        entity,
                        err});
            err = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void TaxTicketCreateAsync(RptTaxTicketMasterDTO[] entity, string err) {
            this.TaxTicketCreateAsync(entity, err, null);
        }
        
        public void TaxTicketCreateAsync(RptTaxTicketMasterDTO[] entity, string err, object userState) {
            if ((this.TaxTicketCreateOperationCompleted == null)) {
                this.TaxTicketCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaxTicketCreateOperationCompleted);
            }
            this.InvokeAsync("TaxTicketCreate", new object[] {
                        entity,
                        err}, this.TaxTicketCreateOperationCompleted, userState);
        }
        
        private void OnTaxTicketCreateOperationCompleted(object arg) {
            if ((this.TaxTicketCreateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TaxTicketCreateCompleted(this, new TaxTicketCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/TaxTicketDestroy", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TaxTicketDestroy(string flow_no, ref string err) {
            object[] results = this.Invoke("TaxTicketDestroy", new object[] {
                        flow_no,
                        err});
            err = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void TaxTicketDestroyAsync(string flow_no, string err) {
            this.TaxTicketDestroyAsync(flow_no, err, null);
        }
        
        public void TaxTicketDestroyAsync(string flow_no, string err, object userState) {
            if ((this.TaxTicketDestroyOperationCompleted == null)) {
                this.TaxTicketDestroyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaxTicketDestroyOperationCompleted);
            }
            this.InvokeAsync("TaxTicketDestroy", new object[] {
                        flow_no,
                        err}, this.TaxTicketDestroyOperationCompleted, userState);
        }
        
        private void OnTaxTicketDestroyOperationCompleted(object arg) {
            if ((this.TaxTicketDestroyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TaxTicketDestroyCompleted(this, new TaxTicketDestroyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/TaxTicketUpdatePrintTimes", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TaxTicketUpdatePrintTimes(string ticket_code, string ticket_no, ref string err) {
            object[] results = this.Invoke("TaxTicketUpdatePrintTimes", new object[] {
                        ticket_code,
                        ticket_no,
                        err});
            err = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void TaxTicketUpdatePrintTimesAsync(string ticket_code, string ticket_no, string err) {
            this.TaxTicketUpdatePrintTimesAsync(ticket_code, ticket_no, err, null);
        }
        
        public void TaxTicketUpdatePrintTimesAsync(string ticket_code, string ticket_no, string err, object userState) {
            if ((this.TaxTicketUpdatePrintTimesOperationCompleted == null)) {
                this.TaxTicketUpdatePrintTimesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaxTicketUpdatePrintTimesOperationCompleted);
            }
            this.InvokeAsync("TaxTicketUpdatePrintTimes", new object[] {
                        ticket_code,
                        ticket_no,
                        err}, this.TaxTicketUpdatePrintTimesOperationCompleted, userState);
        }
        
        private void OnTaxTicketUpdatePrintTimesOperationCompleted(object arg) {
            if ((this.TaxTicketUpdatePrintTimesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TaxTicketUpdatePrintTimesCompleted(this, new TaxTicketUpdatePrintTimesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/TaxTicketCountByFlowNo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int TaxTicketCountByFlowNo(string flow_no, ref string err) {
            object[] results = this.Invoke("TaxTicketCountByFlowNo", new object[] {
                        flow_no,
                        err});
            err = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        public void TaxTicketCountByFlowNoAsync(string flow_no, string err) {
            this.TaxTicketCountByFlowNoAsync(flow_no, err, null);
        }
        
        public void TaxTicketCountByFlowNoAsync(string flow_no, string err, object userState) {
            if ((this.TaxTicketCountByFlowNoOperationCompleted == null)) {
                this.TaxTicketCountByFlowNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaxTicketCountByFlowNoOperationCompleted);
            }
            this.InvokeAsync("TaxTicketCountByFlowNo", new object[] {
                        flow_no,
                        err}, this.TaxTicketCountByFlowNoOperationCompleted, userState);
        }
        
        private void OnTaxTicketCountByFlowNoOperationCompleted(object arg) {
            if ((this.TaxTicketCountByFlowNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TaxTicketCountByFlowNoCompleted(this, new TaxTicketCountByFlowNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/FindByFlowNo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RptTaxTicketMasterDTO[] FindByFlowNo(string flow_no) {
            object[] results = this.Invoke("FindByFlowNo", new object[] {
                        flow_no});
            return ((RptTaxTicketMasterDTO[])(results[0]));
        }
        
        public void FindByFlowNoAsync(string flow_no) {
            this.FindByFlowNoAsync(flow_no, null);
        }
        
        public void FindByFlowNoAsync(string flow_no, object userState) {
            if ((this.FindByFlowNoOperationCompleted == null)) {
                this.FindByFlowNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindByFlowNoOperationCompleted);
            }
            this.InvokeAsync("FindByFlowNo", new object[] {
                        flow_no}, this.FindByFlowNoOperationCompleted, userState);
        }
        
        private void OnFindByFlowNoOperationCompleted(object arg) {
            if ((this.FindByFlowNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindByFlowNoCompleted(this, new FindByFlowNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/FindUnDestroyByKey", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RptTaxTicketMasterDTO[] FindUnDestroyByKey(string key) {
            object[] results = this.Invoke("FindUnDestroyByKey", new object[] {
                        key});
            return ((RptTaxTicketMasterDTO[])(results[0]));
        }
        
        public void FindUnDestroyByKeyAsync(string key) {
            this.FindUnDestroyByKeyAsync(key, null);
        }
        
        public void FindUnDestroyByKeyAsync(string key, object userState) {
            if ((this.FindUnDestroyByKeyOperationCompleted == null)) {
                this.FindUnDestroyByKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindUnDestroyByKeyOperationCompleted);
            }
            this.InvokeAsync("FindUnDestroyByKey", new object[] {
                        key}, this.FindUnDestroyByKeyOperationCompleted, userState);
        }
        
        private void OnFindUnDestroyByKeyOperationCompleted(object arg) {
            if ((this.FindUnDestroyByKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindUnDestroyByKeyCompleted(this, new FindUnDestroyByKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/FindDestroyByKey", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RptTaxTicketMasterDTO[] FindDestroyByKey(string key) {
            object[] results = this.Invoke("FindDestroyByKey", new object[] {
                        key});
            return ((RptTaxTicketMasterDTO[])(results[0]));
        }
        
        public void FindDestroyByKeyAsync(string key) {
            this.FindDestroyByKeyAsync(key, null);
        }
        
        public void FindDestroyByKeyAsync(string key, object userState) {
            if ((this.FindDestroyByKeyOperationCompleted == null)) {
                this.FindDestroyByKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindDestroyByKeyOperationCompleted);
            }
            this.InvokeAsync("FindDestroyByKey", new object[] {
                        key}, this.FindDestroyByKeyOperationCompleted, userState);
        }
        
        private void OnFindDestroyByKeyOperationCompleted(object arg) {
            if ((this.FindDestroyByKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindDestroyByKeyCompleted(this, new FindDestroyByKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/TaxTicketFirstOrDefault", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RptTaxTicketMasterDTO TaxTicketFirstOrDefault(string flow_no) {
            object[] results = this.Invoke("TaxTicketFirstOrDefault", new object[] {
                        flow_no});
            return ((RptTaxTicketMasterDTO)(results[0]));
        }
        
        public void TaxTicketFirstOrDefaultAsync(string flow_no) {
            this.TaxTicketFirstOrDefaultAsync(flow_no, null);
        }
    }
}
