namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    /// <remarks/>
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetHistoryFlowNo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetHistoryFlowNo(bool bMaxOrMin, string branchNo, string posId, string flowNo) {
            object[] results = this.Invoke("GetHistoryFlowNo", new object[] {
                        bMaxOrMin,
                        branchNo,
                        posId,
                        flowNo});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetHistoryFlowNoAsync(bool bMaxOrMin, string branchNo, string posId, string flowNo) {
            this.GetHistoryFlowNoAsync(bMaxOrMin, branchNo, posId, flowNo, null);
        }
        
        /// <remarks/>
        public void GetHistoryFlowNoAsync(bool bMaxOrMin, string branchNo, string posId, string flowNo, object userState) {
            if ((this.GetHistoryFlowNoOperationCompleted == null)) {
                this.GetHistoryFlowNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHistoryFlowNoOperationCompleted);
            }
            this.InvokeAsync("GetHistoryFlowNo", new object[] {
                        bMaxOrMin,
                        branchNo,
                        posId,
                        flowNo}, this.GetHistoryFlowNoOperationCompleted, userState);
        }
        
        private void OnGetHistoryFlowNoOperationCompleted(object arg) {
            if ((this.GetHistoryFlowNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHistoryFlowNoCompleted(this, new GetHistoryFlowNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/SavCardPlusAmt", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal SavCardPlusAmt(string branchNo, bool isManageByArea, string cardId, string cardNo, string password, decimal payAmt, bool bPayNeedPass, string flowNO, string cashierNo, bool bIsStudy, string PayCardNum, System.Data.DataTable dtTendVipInfo, ref string mess) {
            object[] results = this.Invoke("SavCardPlusAmt", new object[] {
                        branchNo,
                        isManageByArea,
                        cardId,
                        cardNo,
                        password,
                        payAmt,
                        bPayNeedPass,
                        flowNO,
                        cashierNo,
                        bIsStudy,
                        PayCardNum,
                        dtTendVipInfo,
                        mess});
            mess = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void SavCardPlusAmtAsync(string branchNo, bool isManageByArea, string cardId, string cardNo, string password, decimal payAmt, bool bPayNeedPass, string flowNO, string cashierNo, bool bIsStudy, string PayCardNum, System.Data.DataTable dtTendVipInfo, string mess) {
            this.SavCardPlusAmtAsync(branchNo, isManageByArea, cardId, cardNo, password, payAmt, bPayNeedPass, flowNO, cashierNo, bIsStudy, PayCardNum, dtTendVipInfo, mess, null);
        }
        
        /// <remarks/>
        public void SavCardPlusAmtAsync(string branchNo, bool isManageByArea, string cardId, string cardNo, string password, decimal payAmt, bool bPayNeedPass, string flowNO, string cashierNo, bool bIsStudy, string PayCardNum, System.Data.DataTable dtTendVipInfo, string mess, object userState) {
            if ((this.SavCardPlusAmtOperationCompleted == null)) {
                this.SavCardPlusAmtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardPlusAmtOperationCompleted);
            }
            this.InvokeAsync("SavCardPlusAmt", new object[] {
                        branchNo,
                        isManageByArea,
                        cardId,
                        cardNo,
                        password,
                        payAmt,
                        bPayNeedPass,
                        flowNO,
                        cashierNo,
                        bIsStudy,
                        PayCardNum,
                        dtTendVipInfo,
                        mess}, this.SavCardPlusAmtOperationCompleted, userState);
        }
        
        private void OnSavCardPlusAmtOperationCompleted(object arg) {
            if ((this.SavCardPlusAmtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavCardPlusAmtCompleted(this, new SavCardPlusAmtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/SavCardPlusAmtNew", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal SavCardPlusAmtNew(string branchNo, bool isManageByArea, string cardId, string cardNo, string password, decimal payAmt, bool bPayNeedPass, string flowNO, string cashierNo, bool bIsStudy, string PayCardNum, string memo, System.Data.DataTable dtTendVipInfo, ref string mess) {
            object[] results = this.Invoke("SavCardPlusAmtNew", new object[] {
                        branchNo,
                        isManageByArea,
                        cardId,
                        cardNo,
                        password,
                        payAmt,
                        bPayNeedPass,
                        flowNO,
                        cashierNo,
                        bIsStudy,
                        PayCardNum,
                        memo,
                        dtTendVipInfo,
                        mess});
            mess = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void SavCardPlusAmtNewAsync(string branchNo, bool isManageByArea, string cardId, string cardNo, string password, decimal payAmt, bool bPayNeedPass, string flowNO, string cashierNo, bool bIsStudy, string PayCardNum, string memo, System.Data.DataTable dtTendVipInfo, string mess) {
            this.SavCardPlusAmtNewAsync(branchNo, isManageByArea, cardId, cardNo, password, payAmt, bPayNeedPass, flowNO, cashierNo, bIsStudy, PayCardNum, memo, dtTendVipInfo, mess, null);
        }
        
        /// <remarks/>
        public void SavCardPlusAmtNewAsync(string branchNo, bool isManageByArea, string cardId, string cardNo, string password, decimal payAmt, bool bPayNeedPass, string flowNO, string cashierNo, bool bIsStudy, string PayCardNum, string memo, System.Data.DataTable dtTendVipInfo, string mess, object userState) {
            if ((this.SavCardPlusAmtNewOperationCompleted == null)) {
                this.SavCardPlusAmtNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardPlusAmtNewOperationCompleted);
            }
            this.InvokeAsync("SavCardPlusAmtNew", new object[] {
                        branchNo,
                        isManageByArea,
                        cardId,
                        cardNo,
                        password,
                        payAmt,
                        bPayNeedPass,
                        flowNO,
                        cashierNo,
                        bIsStudy,
                        PayCardNum,
                        memo,
                        dtTendVipInfo,
                        mess}, this.SavCardPlusAmtNewOperationCompleted, userState);
        }
        
        private void OnSavCardPlusAmtNewOperationCompleted(object arg) {
            if ((this.SavCardPlusAmtNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavCardPlusAmtNewCompleted(this, new SavCardPlusAmtNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/SavCardPlusAmtBySpecial", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal SavCardPlusAmtBySpecial(SavCardPlusAmtBySpecialDTO savDTO, ref string mess) {
            object[] results = this.Invoke("SavCardPlusAmtBySpecial", new object[] {
                        savDTO,
                        mess});
            mess = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void SavCardPlusAmtBySpecialAsync(SavCardPlusAmtBySpecialDTO savDTO, string mess) {
            this.SavCardPlusAmtBySpecialAsync(savDTO, mess, null);
        }
        
        /// <remarks/>
        public void SavCardPlusAmtBySpecialAsync(SavCardPlusAmtBySpecialDTO savDTO, string mess, object userState) {
            if ((this.SavCardPlusAmtBySpecialOperationCompleted == null)) {
                this.SavCardPlusAmtBySpecialOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardPlusAmtBySpecialOperationCompleted);
            }
            this.InvokeAsync("SavCardPlusAmtBySpecial", new object[] {
                        savDTO,
                        mess}, this.SavCardPlusAmtBySpecialOperationCompleted, userState);
        }
        
        private void OnSavCardPlusAmtBySpecialOperationCompleted(object arg) {
            if ((this.SavCardPlusAmtBySpecialCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavCardPlusAmtBySpecialCompleted(this, new SavCardPlusAmtBySpecialCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/SavCardAddAmt", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal SavCardAddAmt(string branchNo, bool isManageByArea, string cardId, string cardNo, decimal addAmt, string flowNO, string cashierN0, int oriPayNum, bool bIsStudy, string payCardNum, System.Data.DataTable dtTendVipInfo, ref string mess) {
            object[] results = this.Invoke("SavCardAddAmt", new object[] {
                        branchNo,
                        isManageByArea,
                        cardId,
                        cardNo,
                        addAmt,
                        flowNO,
                        cashierN0,
                        oriPayNum,
                        bIsStudy,
                        payCardNum,
                        dtTendVipInfo,
                        mess});
            mess = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void SavCardAddAmtAsync(string branchNo, bool isManageByArea, string cardId, string cardNo, decimal addAmt, string flowNO, string cashierN0, int oriPayNum, bool bIsStudy, string payCardNum, System.Data.DataTable dtTendVipInfo, string mess) {
            this.SavCardAddAmtAsync(branchNo, isManageByArea, cardId, cardNo, addAmt, flowNO, cashierN0, oriPayNum, bIsStudy, payCardNum, dtTendVipInfo, mess, null);
        }
        
        /// <remarks/>
        public void SavCardAddAmtAsync(string branchNo, bool isManageByArea, string cardId, string cardNo, decimal addAmt, string flowNO, string cashierN0, int oriPayNum, bool bIsStudy, string payCardNum, System.Data.DataTable dtTendVipInfo, string mess, object userState) {
            if ((this.SavCardAddAmtOperationCompleted == null)) {
                this.SavCardAddAmtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardAddAmtOperationCompleted);
            }
            this.InvokeAsync("SavCardAddAmt", new object[] {
                        branchNo,
                        isManageByArea,
                        cardId,
                        cardNo,
                        addAmt,
                        flowNO,
                        cashierN0,
                        oriPayNum,
                        bIsStudy,
                        payCardNum,
                        dtTendVipInfo,
                        mess}, this.SavCardAddAmtOperationCompleted, userState);
        }
        
        private void OnSavCardAddAmtOperationCompleted(object arg) {
            if ((this.SavCardAddAmtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavCardAddAmtCompleted(this, new SavCardAddAmtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/SavCardPlusAmt2", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal SavCardPlusAmt2(string branchNo, bool isManageByArea, string cardId, string cardNo, string password, decimal payAmt, bool bPayNeedPass, string flowNO, string cashierNo, bool bIsStudy, string PayCardNum, System.Data.DataSet ds, ref string mess) {
            object[] results = this.Invoke("SavCardPlusAmt2", new object[] {
                        branchNo,
                        isManageByArea,
                        cardId,
                        cardNo,
                        password,
                        payAmt,
                        bPayNeedPass,
                        flowNO,
                        cashierNo,
                        bIsStudy,
                        PayCardNum,
                        ds,
                        mess});
            mess = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void SavCardPlusAmt2Async(string branchNo, bool isManageByArea, string cardId, string cardNo, string password, decimal payAmt, bool bPayNeedPass, string flowNO, string cashierNo, bool bIsStudy, string PayCardNum, System.Data.DataSet ds, string mess) {
            this.SavCardPlusAmt2Async(branchNo, isManageByArea, cardId, cardNo, password, payAmt, bPayNeedPass, flowNO, cashierNo, bIsStudy, PayCardNum, ds, mess, null);
        }
        
        /// <remarks/>
        public void SavCardPlusAmt2Async(string branchNo, bool isManageByArea, string cardId, string cardNo, string password, decimal payAmt, bool bPayNeedPass, string flowNO, string cashierNo, bool bIsStudy, string PayCardNum, System.Data.DataSet ds, string mess, object userState) {
            if ((this.SavCardPlusAmt2OperationCompleted == null)) {
                this.SavCardPlusAmt2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardPlusAmt2OperationCompleted);
            }
            this.InvokeAsync("SavCardPlusAmt2", new object[] {
                        branchNo,
                        isManageByArea,
                        cardId,
                        cardNo,
                        password,
                        payAmt,
                        bPayNeedPass,
                        flowNO,
                        cashierNo,
                        bIsStudy,
                        PayCardNum,
                        ds,
                        mess}, this.SavCardPlusAmt2OperationCompleted, userState);
        }
        
        private void OnSavCardPlusAmt2OperationCompleted(object arg) {
            if ((this.SavCardPlusAmt2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavCardPlusAmt2Completed(this, new SavCardPlusAmt2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/SavCardAddAmtBySpecial", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal SavCardAddAmtBySpecial(SavCardAddAmtBySpecialDTO savDTO, ref string mess) {
            object[] results = this.Invoke("SavCardAddAmtBySpecial", new object[] {
                        savDTO,
                        mess});
            mess = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void SavCardAddAmtBySpecialAsync(SavCardAddAmtBySpecialDTO savDTO, string mess) {
            this.SavCardAddAmtBySpecialAsync(savDTO, mess, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/SavCardRerutnAddAmtBySpecial", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal SavCardRerutnAddAmtBySpecial(SavCardRerutnAddAmtBySpecialDTO dto, ref string mess) {
            object[] results = this.Invoke("SavCardRerutnAddAmtBySpecial", new object[] {
                        dto,
                        mess});
            mess = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void SavCardRerutnAddAmtBySpecialAsync(SavCardRerutnAddAmtBySpecialDTO dto, string mess) {
            this.SavCardRerutnAddAmtBySpecialAsync(dto, mess, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/CheckSavPay", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckSavPay(string flowNO, string payList, decimal payAmt) {
            object[] results = this.Invoke("CheckSavPay", new object[] {
                        flowNO,
                        payList,
                        payAmt});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CheckSavPayAsync(string flowNO, string payList, decimal payAmt) {
            this.CheckSavPayAsync(flowNO, payList, payAmt, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/SavCardRerutnAddAmt", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        /// <remarks/>
        public void SavCardRerutnAddAmtAsync(string branchNo, bool isManageByArea, string cardId, string cardNo, decimal addAmt, string flowNO, string cashierN0, bool bIsStudy, string payCardNum, System.Data.DataTable dtTendVipInfo, string mess) {
            this.SavCardRerutnAddAmtAsync(branchNo, isManageByArea, cardId, cardNo, addAmt, flowNO, cashierN0, bIsStudy, payCardNum, dtTendVipInfo, mess, null);
        }
        
        /// <remarks/>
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

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetVipCurConsumeAcc", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetVipCurConsumeAcc(System.Data.DataSet dataset, bool isStore) {
            object[] results = this.Invoke("GetVipCurConsumeAcc", new object[] {
                        dataset,
                        isStore});
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GetVipCurConsumeAccAsync(System.Data.DataSet dataset, bool isStore) {
            this.GetVipCurConsumeAccAsync(dataset, isStore, null);
        }
        
        /// <remarks/>
        public void GetVipCurConsumeAccAsync(System.Data.DataSet dataset, bool isStore, object userState) {
            if ((this.GetVipCurConsumeAccOperationCompleted == null)) {
                this.GetVipCurConsumeAccOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipCurConsumeAccOperationCompleted);
            }
            this.InvokeAsync("GetVipCurConsumeAcc", new object[] {
                        dataset,
                        isStore}, this.GetVipCurConsumeAccOperationCompleted, userState);
        }
        
        private void OnGetVipCurConsumeAccOperationCompleted(object arg) {
            if ((this.GetVipCurConsumeAccCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipCurConsumeAccCompleted(this, new GetVipCurConsumeAccCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/VipaccRebyOrder", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal VipaccRebyOrder(string voucher_no, string card_id, System.Data.DataTable dtSaleFlow, ref bool retAll) {
            object[] results = this.Invoke("VipaccRebyOrder", new object[] {
                        voucher_no,
                        card_id,
                        dtSaleFlow,
                        retAll});
            retAll = ((bool)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void VipaccRebyOrderAsync(string voucher_no, string card_id, System.Data.DataTable dtSaleFlow, bool retAll) {
            this.VipaccRebyOrderAsync(voucher_no, card_id, dtSaleFlow, retAll, null);
        }
        
        /// <remarks/>
        public void VipaccRebyOrderAsync(string voucher_no, string card_id, System.Data.DataTable dtSaleFlow, bool retAll, object userState) {
            if ((this.VipaccRebyOrderOperationCompleted == null)) {
                this.VipaccRebyOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVipaccRebyOrderOperationCompleted);
            }
            this.InvokeAsync("VipaccRebyOrder", new object[] {
                        voucher_no,
                        card_id,
                        dtSaleFlow,
                        retAll}, this.VipaccRebyOrderOperationCompleted, userState);
        }
        
        private void OnVipaccRebyOrderOperationCompleted(object arg) {
            if ((this.VipaccRebyOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VipaccRebyOrderCompleted(this, new VipaccRebyOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/VipaccRebyRate", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal VipaccRebyRate(string voucher_no, string card_id, System.Data.DataTable dtPayFlow) {
            object[] results = this.Invoke("VipaccRebyRate", new object[] {
                        voucher_no,
                        card_id,
                        dtPayFlow});
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void VipaccRebyRateAsync(string voucher_no, string card_id, System.Data.DataTable dtPayFlow) {
            this.VipaccRebyRateAsync(voucher_no, card_id, dtPayFlow, null);
        }
        
        /// <remarks/>
        public void VipaccRebyRateAsync(string voucher_no, string card_id, System.Data.DataTable dtPayFlow, object userState) {
            if ((this.VipaccRebyRateOperationCompleted == null)) {
                this.VipaccRebyRateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVipaccRebyRateOperationCompleted);
            }
            this.InvokeAsync("VipaccRebyRate", new object[] {
                        voucher_no,
                        card_id,
                        dtPayFlow}, this.VipaccRebyRateOperationCompleted, userState);
        }
        
        private void OnVipaccRebyRateOperationCompleted(object arg) {
            if ((this.VipaccRebyRateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VipaccRebyRateCompleted(this, new VipaccRebyRateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/InsertVipAccList", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertVipAccList(string card_id, string card_no, string vip_type, string branch_no, string flow_no, decimal acc_num, string oper_id, string oper_date, decimal amount_amt) {
            object[] results = this.Invoke("InsertVipAccList", new object[] {
                        card_id,
                        card_no,
                        vip_type,
                        branch_no,
                        flow_no,
                        acc_num,
                        oper_id,
                        oper_date,
                        amount_amt});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void InsertVipAccListAsync(string card_id, string card_no, string vip_type, string branch_no, string flow_no, decimal acc_num, string oper_id, string oper_date, decimal amount_amt) {
            this.InsertVipAccListAsync(card_id, card_no, vip_type, branch_no, flow_no, acc_num, oper_id, oper_date, amount_amt, null);
        }
        
        /// <remarks/>
        public void InsertVipAccListAsync(string card_id, string card_no, string vip_type, string branch_no, string flow_no, decimal acc_num, string oper_id, string oper_date, decimal amount_amt, object userState) {
            if ((this.InsertVipAccListOperationCompleted == null)) {
                this.InsertVipAccListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertVipAccListOperationCompleted);
            }
            this.InvokeAsync("InsertVipAccList", new object[] {
                        card_id,
                        card_no,
                        vip_type,
                        branch_no,
                        flow_no,
                        acc_num,
                        oper_id,
                        oper_date,
                        amount_amt}, this.InsertVipAccListOperationCompleted, userState);
        }
        
        private void OnInsertVipAccListOperationCompleted(object arg) {
            if ((this.InsertVipAccListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertVipAccListCompleted(this, new InsertVipAccListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetLastVipPrice", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetLastVipPrice(string item_no, string vip_no) {
            object[] results = this.Invoke("GetLastVipPrice", new object[] {
                        item_no,
                        vip_no});
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GetLastVipPriceAsync(string item_no, string vip_no) {
            this.GetLastVipPriceAsync(item_no, vip_no, null);
        }
        
        /// <remarks/>
        public void GetLastVipPriceAsync(string item_no, string vip_no, object userState) {
            if ((this.GetLastVipPriceOperationCompleted == null)) {
                this.GetLastVipPriceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLastVipPriceOperationCompleted);
            }
            this.InvokeAsync("GetLastVipPrice", new object[] {
                        item_no,
                        vip_no}, this.GetLastVipPriceOperationCompleted, userState);
        }
    }
}
