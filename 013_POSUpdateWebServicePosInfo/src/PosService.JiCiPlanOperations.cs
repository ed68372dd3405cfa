#pragma warning disable 1591

namespace POSUpdate.WebServicePosInfo {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PosServiceSoap", Namespace="http://posservice.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntityDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseSheetDetailDTO))]
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/ApproveJiCiSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ApproveJiCiSheet(string sheetNo, string operId, string flow_no, string pay_card, string other1, string other) {
            object[] results = this.Invoke("ApproveJiCiSheet", new object[] {
                        sheetNo,
                        operId,
                        flow_no,
                        pay_card,
                        other1,
                        other});
            return ((int)(results[0]));
        }
        
        public void ApproveJiCiSheetAsync(string sheetNo, string operId, string flow_no, string pay_card, string other1, string other) {
            this.ApproveJiCiSheetAsync(sheetNo, operId, flow_no, pay_card, other1, other, null);
        }
        
        public void ApproveJiCiSheetAsync(string sheetNo, string operId, string flow_no, string pay_card, string other1, string other, object userState) {
            if ((this.ApproveJiCiSheetOperationCompleted == null)) {
                this.ApproveJiCiSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApproveJiCiSheetOperationCompleted);
            }
            this.InvokeAsync("ApproveJiCiSheet", new object[] {
                        sheetNo,
                        operId,
                        flow_no,
                        pay_card,
                        other1,
                        other}, this.ApproveJiCiSheetOperationCompleted, userState);
        }
        
        private void OnApproveJiCiSheetOperationCompleted(object arg) {
            if ((this.ApproveJiCiSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApproveJiCiSheetCompleted(this, new ApproveJiCiSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/ApproveJiCiSheetWithPay", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ApproveJiCiSheetWithPay(string sheetNo, string operId, string flow_no, string pay_card, string other1, string other, string payway) {
            object[] results = this.Invoke("ApproveJiCiSheetWithPay", new object[] {
                        sheetNo,
                        operId,
                        flow_no,
                        pay_card,
                        other1,
                        other,
                        payway});
            return ((int)(results[0]));
        }
        
        public void ApproveJiCiSheetWithPayAsync(string sheetNo, string operId, string flow_no, string pay_card, string other1, string other, string payway) {
            this.ApproveJiCiSheetWithPayAsync(sheetNo, operId, flow_no, pay_card, other1, other, payway, null);
        }
        
        public void ApproveJiCiSheetWithPayAsync(string sheetNo, string operId, string flow_no, string pay_card, string other1, string other, string payway, object userState) {
            if ((this.ApproveJiCiSheetWithPayOperationCompleted == null)) {
                this.ApproveJiCiSheetWithPayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApproveJiCiSheetWithPayOperationCompleted);
            }
            this.InvokeAsync("ApproveJiCiSheetWithPay", new object[] {
                        sheetNo,
                        operId,
                        flow_no,
                        pay_card,
                        other1,
                        other,
                        payway}, this.ApproveJiCiSheetWithPayOperationCompleted, userState);
        }
        
        private void OnApproveJiCiSheetWithPayOperationCompleted(object arg) {
            if ((this.ApproveJiCiSheetWithPayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApproveJiCiSheetWithPayCompleted(this, new ApproveJiCiSheetWithPayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/DelJiCiSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DelJiCiSheet(string sheetNo) {
            object[] results = this.Invoke("DelJiCiSheet", new object[] {
                        sheetNo});
            return ((int)(results[0]));
        }
        
        public void DelJiCiSheetAsync(string sheetNo) {
            this.DelJiCiSheetAsync(sheetNo, null);
        }
        
        public void DelJiCiSheetAsync(string sheetNo, object userState) {
            if ((this.DelJiCiSheetOperationCompleted == null)) {
                this.DelJiCiSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDelJiCiSheetOperationCompleted);
            }
            this.InvokeAsync("DelJiCiSheet", new object[] {
                        sheetNo}, this.DelJiCiSheetOperationCompleted, userState);
        }
        
        private void OnDelJiCiSheetOperationCompleted(object arg) {
            if ((this.DelJiCiSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DelJiCiSheetCompleted(this, new DelJiCiSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/AddJiCiSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddJiCiSheet(t_rm_vip_stored sheetModel) {
            object[] results = this.Invoke("AddJiCiSheet", new object[] {
                        sheetModel});
            return ((string)(results[0]));
        }
        
        public void AddJiCiSheetAsync(t_rm_vip_stored sheetModel) {
            this.AddJiCiSheetAsync(sheetModel, null);
        }
        
        public void AddJiCiSheetAsync(t_rm_vip_stored sheetModel, object userState) {
            if ((this.AddJiCiSheetOperationCompleted == null)) {
                this.AddJiCiSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddJiCiSheetOperationCompleted);
            }
            this.InvokeAsync("AddJiCiSheet", new object[] {
                        sheetModel}, this.AddJiCiSheetOperationCompleted, userState);
        }
        
        private void OnAddJiCiSheetOperationCompleted(object arg) {
            if ((this.AddJiCiSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddJiCiSheetCompleted(this, new AddJiCiSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/AddJiCiPlan", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddJiCiPlan(t_rm_vip_storedinfo storedinfo) {
            object[] results = this.Invoke("AddJiCiPlan", new object[] {
                        storedinfo});
            return ((int)(results[0]));
        }
        
        public void AddJiCiPlanAsync(t_rm_vip_storedinfo storedinfo) {
            this.AddJiCiPlanAsync(storedinfo, null);
        }
        
        public void AddJiCiPlanAsync(t_rm_vip_storedinfo storedinfo, object userState) {
            if ((this.AddJiCiPlanOperationCompleted == null)) {
                this.AddJiCiPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddJiCiPlanOperationCompleted);
            }
            this.InvokeAsync("AddJiCiPlan", new object[] {
                        storedinfo}, this.AddJiCiPlanOperationCompleted, userState);
        }
        
        private void OnAddJiCiPlanOperationCompleted(object arg) {
            if ((this.AddJiCiPlanCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddJiCiPlanCompleted(this, new AddJiCiPlanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/isJiCiPlanExist", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool isJiCiPlanExist(string serverNo, string branchNo) {
            object[] results = this.Invoke("isJiCiPlanExist", new object[] {
                        serverNo,
                        branchNo});
            return ((bool)(results[0]));
        }
        
        public void isJiCiPlanExistAsync(string serverNo, string branchNo) {
            this.isJiCiPlanExistAsync(serverNo, branchNo, null);
        }
        
        public void isJiCiPlanExistAsync(string serverNo, string branchNo, object userState) {
            if ((this.isJiCiPlanExistOperationCompleted == null)) {
                this.isJiCiPlanExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnisJiCiPlanExistOperationCompleted);
            }
            this.InvokeAsync("isJiCiPlanExist", new object[] {
                        serverNo,
                        branchNo}, this.isJiCiPlanExistOperationCompleted, userState);
        }
        
        private void OnisJiCiPlanExistOperationCompleted(object arg) {
            if ((this.isJiCiPlanExistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.isJiCiPlanExistCompleted(this, new isJiCiPlanExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetJiCiPlanList", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJiCiPlanList(string serverNo, string branchNo) {
            object[] results = this.Invoke("GetJiCiPlanList", new object[] {
                        serverNo,
                        branchNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetJiCiPlanListAsync(string serverNo, string branchNo) {
            this.GetJiCiPlanListAsync(serverNo, branchNo, null);
        }
        
        public void GetJiCiPlanListAsync(string serverNo, string branchNo, object userState) {
            if ((this.GetJiCiPlanListOperationCompleted == null)) {
                this.GetJiCiPlanListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiCiPlanListOperationCompleted);
            }
            this.InvokeAsync("GetJiCiPlanList", new object[] {
                        serverNo,
                        branchNo}, this.GetJiCiPlanListOperationCompleted, userState);
        }
        
        private void OnGetJiCiPlanListOperationCompleted(object arg) {
            if ((this.GetJiCiPlanListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetJiCiPlanListCompleted(this, new GetJiCiPlanListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetJiCiType", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJiCiType() {
            object[] results = this.Invoke("GetJiCiType", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetJiCiTypeAsync() {
            this.GetJiCiTypeAsync(null);
        }
        
        public void GetJiCiTypeAsync(object userState) {
            if ((this.GetJiCiTypeOperationCompleted == null)) {
                this.GetJiCiTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiCiTypeOperationCompleted);
            }
            this.InvokeAsync("GetJiCiType", new object[0], this.GetJiCiTypeOperationCompleted, userState);
        }
        
        private void OnGetJiCiTypeOperationCompleted(object arg) {
            if ((this.GetJiCiTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetJiCiTypeCompleted(this, new GetJiCiTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetJiCiYearDaySum", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJiCiYearDaySum(string custno) {
            object[] results = this.Invoke("GetJiCiYearDaySum", new object[] {
                        custno});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetJiCiYearDaySumAsync(string custno) {
            this.GetJiCiYearDaySumAsync(custno, null);
        }
        
        public void GetJiCiYearDaySumAsync(string custno, object userState) {
            if ((this.GetJiCiYearDaySumOperationCompleted == null)) {
                this.GetJiCiYearDaySumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiCiYearDaySumOperationCompleted);
            }
            this.InvokeAsync("GetJiCiYearDaySum", new object[] {
                        custno}, this.GetJiCiYearDaySumOperationCompleted, userState);
        }
        
        private void OnGetJiCiYearDaySumOperationCompleted(object arg) {
            if ((this.GetJiCiYearDaySumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetJiCiYearDaySumCompleted(this, new GetJiCiYearDaySumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/ValidateJiCiConsumeLimitUseTimes", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ValidateJiCiConsumeLimitUseTimes(string sheetNo, string serverNo, int consumetimes) {
            object[] results = this.Invoke("ValidateJiCiConsumeLimitUseTimes", new object[] {
                        sheetNo,
                        serverNo,
                        consumetimes});
            return ((string)(results[0]));
        }
        
        public void ValidateJiCiConsumeLimitUseTimesAsync(string sheetNo, string serverNo, int consumetimes) {
            this.ValidateJiCiConsumeLimitUseTimesAsync(sheetNo, serverNo, consumetimes, null);
        }
        
        public void ValidateJiCiConsumeLimitUseTimesAsync(string sheetNo, string serverNo, int consumetimes, object userState) {
            if ((this.ValidateJiCiConsumeLimitUseTimesOperationCompleted == null)) {
                this.ValidateJiCiConsumeLimitUseTimesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateJiCiConsumeLimitUseTimesOperationCompleted);
            }
            this.InvokeAsync("ValidateJiCiConsumeLimitUseTimes", new object[] {
                        sheetNo,
                        serverNo,
                        consumetimes}, this.ValidateJiCiConsumeLimitUseTimesOperationCompleted, userState);
        }
        
        private void OnValidateJiCiConsumeLimitUseTimesOperationCompleted(object arg) {
            if ((this.ValidateJiCiConsumeLimitUseTimesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidateJiCiConsumeLimitUseTimesCompleted(this, new ValidateJiCiConsumeLimitUseTimesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/CheckJiciPlan", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CheckJiciPlan(string cardId, string serverNo, string branchNo, int curCount, int spFlag, string sheetNo) {
            object[] results = this.Invoke("CheckJiciPlan", new object[] {
                        cardId,
                        serverNo,
                        branchNo,
                        curCount,
                        spFlag,
                        sheetNo});
            return ((string)(results[0]));
        }
        
        public void CheckJiciPlanAsync(string cardId, string serverNo, string branchNo, int curCount, int spFlag, string sheetNo) {
            this.CheckJiciPlanAsync(cardId, serverNo, branchNo, curCount, spFlag, sheetNo, null);
        }
        
        public void CheckJiciPlanAsync(string cardId, string serverNo, string branchNo, int curCount, int spFlag, string sheetNo, object userState) {
            if ((this.CheckJiciPlanOperationCompleted == null)) {
                this.CheckJiciPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckJiciPlanOperationCompleted);
            }
            this.InvokeAsync("CheckJiciPlan", new object[] {
                        cardId,
                        serverNo,
                        branchNo,
                        curCount,
                        spFlag,
                        sheetNo}, this.CheckJiciPlanOperationCompleted, userState);
        }
        
        private void OnCheckJiciPlanOperationCompleted(object arg) {
            if ((this.CheckJiciPlanCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckJiciPlanCompleted(this, new CheckJiciPlanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/SavCardAddAmtBySpecial", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal SavCardAddAmtBySpecial(SavCardAddAmtBySpecialDTO savDTO, ref string mess) {
            object[] results = this.Invoke("SavCardAddAmtBySpecial", new object[] {
                        savDTO,
                        mess});
            mess = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        public void SavCardAddAmtBySpecialAsync(SavCardAddAmtBySpecialDTO savDTO, string mess) {
            this.SavCardAddAmtBySpecialAsync(savDTO, mess, null);
        }
        
        public void SavCardAddAmtBySpecialAsync(SavCardAddAmtBySpecialDTO savDTO, string mess, object userState) {
            if ((this.SavCardAddAmtBySpecialOperationCompleted == null)) {
                this.SavCardAddAmtBySpecialOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardAddAmtBySpecialOperationCompleted);
            }
            this.InvokeAsync("SavCardAddAmtBySpecial", new object[] {
                        savDTO,
                        mess}, this.SavCardAddAmtBySpecialOperationCompleted, userState);
        }
        
        private void OnSavCardAddAmtBySpecialOperationCompleted(object arg) {
            if ((this.SavCardAddAmtBySpecialCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavCardAddAmtBySpecialCompleted(this, new SavCardAddAmtBySpecialCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/SavCardRerutnAddAmtBySpecial", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal SavCardRerutnAddAmtBySpecial(SavCardRerutnAddAmtBySpecialDTO dto, ref string mess) {
            object[] results = this.Invoke("SavCardRerutnAddAmtBySpecial", new object[] {
                        dto,
                        mess});
            mess = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        public void SavCardRerutnAddAmtBySpecialAsync(SavCardRerutnAddAmtBySpecialDTO dto, string mess) {
            this.SavCardRerutnAddAmtBySpecialAsync(dto, mess, null);
        }
        
        public void SavCardRerutnAddAmtBySpecialAsync(SavCardRerutnAddAmtBySpecialDTO dto, string mess, object userState) {
            if ((this.SavCardRerutnAddAmtBySpecialOperationCompleted == null)) {
                this.SavCardRerutnAddAmtBySpecialOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardRerutnAddAmtBySpecialOperationCompleted);
            }
            this.InvokeAsync("SavCardRerutnAddAmtBySpecial", new object[] {
                        dto,
                        mess}, this.SavCardRerutnAddAmtBySpecialOperationCompleted, userState);
        }
        
        private void OnSavCardRerutnAddAmtBySpecialOperationCompleted(object arg) {
            if ((this.SavCardRerutnAddAmtBySpecialCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavCardRerutnAddAmtBySpecialCompleted(this, new SavCardRerutnAddAmtBySpecialCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/CheckSavPay", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckSavPay(string flowNO, string payList, decimal payAmt) {
            object[] results = this.Invoke("CheckSavPay", new object[] {
                        flowNO,
                        payList,
                        payAmt});
            return ((bool)(results[0]));
        }
        
        public void CheckSavPayAsync(string flowNO, string payList, decimal payAmt) {
            this.CheckSavPayAsync(flowNO, payList, payAmt, null);
        }
        
        public void CheckSavPayAsync(string flowNO, string payList, decimal payAmt, object userState) {
            if ((this.CheckSavPayOperationCompleted == null)) {
                this.CheckSavPayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckSavPayOperationCompleted);
            }
            this.InvokeAsync("CheckSavPay", new object[] {
                        flowNO,
                        payList,
                        payAmt}, this.CheckSavPayOperationCompleted, userState);
        }
        
        private void OnCheckSavPayOperationCompleted(object arg) {
            if ((this.CheckSavPayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckSavPayCompleted(this, new CheckSavPayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/SavCardRerutnAddAmt", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal SavCardRerutnAddAmt(string branchNo, bool isManageByArea, string cardId, string cardNo, decimal addAmt, string flowNO, string cashierN0, bool bIsStudy, string payCardNum, System.Data.DataTable dtTendVipInfo, ref string mess) {
            object[] results = this.Invoke("SavCardRerutnAddAmt", new object[] {
                        branchNo,
                        isManageByArea,
                        cardId,
                        cardNo,
                        addAmt,
                        flowNO,
                        cashierN0,
                        bIsStudy,
                        payCardNum,
                        dtTendVipInfo,
                        mess});
            mess = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        public void SavCardRerutnAddAmtAsync(string branchNo, bool isManageByArea, string cardId, string cardNo, decimal addAmt, string flowNO, string cashierN0, bool bIsStudy, string payCardNum, System.Data.DataTable dtTendVipInfo, string mess) {
            this.SavCardRerutnAddAmtAsync(branchNo, isManageByArea, cardId, cardNo, addAmt, flowNO, cashierN0, bIsStudy, payCardNum, dtTendVipInfo, mess, null);
        }
        
        public void SavCardRerutnAddAmtAsync(string branchNo, bool isManageByArea, string cardId, string cardNo, decimal addAmt, string flowNO, string cashierN0, bool bIsStudy, string payCardNum, System.Data.DataTable dtTendVipInfo, string mess, object userState) {
            if ((this.SavCardRerutnAddAmtOperationCompleted == null)) {
                this.SavCardRerutnAddAmtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardRerutnAddAmtOperationCompleted);
            }
            this.InvokeAsync("SavCardRerutnAddAmt", new object[] {
                        branchNo,
                        isManageByArea,
                        cardId,
                        cardNo,
                        addAmt,
                        flowNO,
                        cashierN0,
                        bIsStudy,
                        payCardNum,
                        dtTendVipInfo,
                        mess}, this.SavCardRerutnAddAmtOperationCompleted, userState);
        }
        
        private void OnSavCardRerutnAddAmtOperationCompleted(object arg) {
            if ((this.SavCardRerutnAddAmtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavCardRerutnAddAmtCompleted(this, new SavCardRerutnAddAmtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetVipCurConsumeAcc", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetVipCurConsumeAcc(System.Data.DataSet dataset, bool isStore) {
            object[] results = this.Invoke("GetVipCurConsumeAcc", new object[] {
                        dataset,
                        isStore});
            return ((decimal)(results[0]));
        }
        
        public void GetVipCurConsumeAccAsync(System.Data.DataSet dataset, bool isStore) {
            this.GetVipCurConsumeAccAsync(dataset, isStore, null);
        }
        
        public void GetVipCurConsumeAccAsync(System.Data.DataSet dataset, bool isStore, object userState) {
            if ((this.GetVipCurConsumeAccOperationCompleted == null)) {
                this.GetVipCurConsumeAccOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipCurConsumeAccOperationCompleted);
            }
            this.InvokeAsync("GetVipCurConsumeAcc", new object[] {
                        dataset,
                        isStore}, this.GetVipCurConsumeAccOperationCompleted, userState);
        }
    }
}

#pragma warning restore 1591
