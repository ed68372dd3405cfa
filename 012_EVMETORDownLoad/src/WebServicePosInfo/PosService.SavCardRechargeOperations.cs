namespace EVMETOR.DownLoad.WebServicePosInfo
{
    using System;
    using System.Data;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/SavCardAddAmtSPay", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavCardAddAmtSPay(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string sendCnt, string sendAmt, string memoType, string snedCode, int sendGiftQty, int sendGiftCnt, string saleId) {
            object[] results = this.Invoke("SavCardAddAmtSPay", new object[] {
                        storeNo,
                        cashierNO,
                        shiftNumber,
                        sheetNo,
                        cardId,
                        cardNo,
                        addAmt,
                        addAcc,
                        strRemainAmt,
                        payAmt,
                        payType,
                        payCardNum,
                        sendCnt,
                        sendAmt,
                        memoType,
                        snedCode,
                        sendGiftQty,
                        sendGiftCnt,
                        saleId});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SavCardAddAmtSPayAsync(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string sendCnt, string sendAmt, string memoType, string snedCode, int sendGiftQty, int sendGiftCnt, string saleId) {
            this.SavCardAddAmtSPayAsync(storeNo, cashierNO, shiftNumber, sheetNo, cardId, cardNo, addAmt, addAcc, strRemainAmt, payAmt, payType, payCardNum, sendCnt, sendAmt, memoType, snedCode, sendGiftQty, sendGiftCnt, saleId, null);
        }
        
        /// <remarks/>
        public void SavCardAddAmtSPayAsync(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string sendCnt, string sendAmt, string memoType, string snedCode, int sendGiftQty, int sendGiftCnt, string saleId, object userState) {
            if ((this.SavCardAddAmtSPayOperationCompleted == null)) {
                this.SavCardAddAmtSPayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardAddAmtSPayOperationCompleted);
            }
            this.InvokeAsync("SavCardAddAmtSPay", new object[] {
                        storeNo,
                        cashierNO,
                        shiftNumber,
                        sheetNo,
                        cardId,
                        cardNo,
                        addAmt,
                        addAcc,
                        strRemainAmt,
                        payAmt,
                        payType,
                        payCardNum,
                        sendCnt,
                        sendAmt,
                        memoType,
                        snedCode,
                        sendGiftQty,
                        sendGiftCnt,
                        saleId}, this.SavCardAddAmtSPayOperationCompleted, userState);
        }
        
        private void OnSavCardAddAmtSPayOperationCompleted(object arg) {
            if ((this.SavCardAddAmtSPayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavCardAddAmtSPayCompleted(this, new SavCardAddAmtSPayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/SavCardAddAmtByParam", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavCardAddAmtByParam(SavCardAddAmtDTO saveDto) {
            object[] results = this.Invoke("SavCardAddAmtByParam", new object[] {
                        saveDto});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SavCardAddAmtByParamAsync(SavCardAddAmtDTO saveDto) {
            this.SavCardAddAmtByParamAsync(saveDto, null);
        }
        
        /// <remarks/>
        public void SavCardAddAmtByParamAsync(SavCardAddAmtDTO saveDto, object userState) {
            if ((this.SavCardAddAmtByParamOperationCompleted == null)) {
                this.SavCardAddAmtByParamOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardAddAmtByParamOperationCompleted);
            }
            this.InvokeAsync("SavCardAddAmtByParam", new object[] {
                        saveDto}, this.SavCardAddAmtByParamOperationCompleted, userState);
        }
        
        private void OnSavCardAddAmtByParamOperationCompleted(object arg) {
            if ((this.SavCardAddAmtByParamCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavCardAddAmtByParamCompleted(this, new SavCardAddAmtByParamCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetSavFlowQuery", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSavFlowQuery(System.DateTime beginDate, System.DateTime endDate, string card_id, string flow_no, string branch_no) {
            object[] results = this.Invoke("GetSavFlowQuery", new object[] {
                        beginDate,
                        endDate,
                        card_id,
                        flow_no,
                        branch_no});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSavFlowQueryAsync(System.DateTime beginDate, System.DateTime endDate, string card_id, string flow_no, string branch_no) {
            this.GetSavFlowQueryAsync(beginDate, endDate, card_id, flow_no, branch_no, null);
        }
        
        /// <remarks/>
        public void GetSavFlowQueryAsync(System.DateTime beginDate, System.DateTime endDate, string card_id, string flow_no, string branch_no, object userState) {
            if ((this.GetSavFlowQueryOperationCompleted == null)) {
                this.GetSavFlowQueryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSavFlowQueryOperationCompleted);
            }
            this.InvokeAsync("GetSavFlowQuery", new object[] {
                        beginDate,
                        endDate,
                        card_id,
                        flow_no,
                        branch_no}, this.GetSavFlowQueryOperationCompleted, userState);
        }
        
        private void OnGetSavFlowQueryOperationCompleted(object arg) {
            if ((this.GetSavFlowQueryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSavFlowQueryCompleted(this, new GetSavFlowQueryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/SaveVASProjectFlow", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveVASProjectFlow(string branchNo, string cashierNo, string cardId, string flowNo, string payAmt, string saleId, string memo, string payType, t_rm_payflow_is[] list) {
            object[] results = this.Invoke("SaveVASProjectFlow", new object[] {
                        branchNo,
                        cashierNo,
                        cardId,
                        flowNo,
                        payAmt,
                        saleId,
                        memo,
                        payType,
                        list});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SaveVASProjectFlowAsync(string branchNo, string cashierNo, string cardId, string flowNo, string payAmt, string saleId, string memo, string payType, t_rm_payflow_is[] list) {
            this.SaveVASProjectFlowAsync(branchNo, cashierNo, cardId, flowNo, payAmt, saleId, memo, payType, list, null);
        }
        
        /// <remarks/>
        public void SaveVASProjectFlowAsync(string branchNo, string cashierNo, string cardId, string flowNo, string payAmt, string saleId, string memo, string payType, t_rm_payflow_is[] list, object userState) {
            if ((this.SaveVASProjectFlowOperationCompleted == null)) {
                this.SaveVASProjectFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveVASProjectFlowOperationCompleted);
            }
            this.InvokeAsync("SaveVASProjectFlow", new object[] {
                        branchNo,
                        cashierNo,
                        cardId,
                        flowNo,
                        payAmt,
                        saleId,
                        memo,
                        payType,
                        list}, this.SaveVASProjectFlowOperationCompleted, userState);
        }
        
        private void OnSaveVASProjectFlowOperationCompleted(object arg) {
            if ((this.SaveVASProjectFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveVASProjectFlowCompleted(this, new SaveVASProjectFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/SaveRentProjectFlow", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveRentProjectFlow(string branchNo, string cashierNo, string cardId, string flowNo, string payAmt, string saleId, string memo, string payType, t_is_lend_flow[] list) {
            object[] results = this.Invoke("SaveRentProjectFlow", new object[] {
                        branchNo,
                        cashierNo,
                        cardId,
                        flowNo,
                        payAmt,
                        saleId,
                        memo,
                        payType,
                        list});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SaveRentProjectFlowAsync(string branchNo, string cashierNo, string cardId, string flowNo, string payAmt, string saleId, string memo, string payType, t_is_lend_flow[] list) {
            this.SaveRentProjectFlowAsync(branchNo, cashierNo, cardId, flowNo, payAmt, saleId, memo, payType, list, null);
        }
        
        /// <remarks/>
        public void SaveRentProjectFlowAsync(string branchNo, string cashierNo, string cardId, string flowNo, string payAmt, string saleId, string memo, string payType, t_is_lend_flow[] list, object userState) {
            if ((this.SaveRentProjectFlowOperationCompleted == null)) {
                this.SaveRentProjectFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveRentProjectFlowOperationCompleted);
            }
            this.InvokeAsync("SaveRentProjectFlow", new object[] {
                        branchNo,
                        cashierNo,
                        cardId,
                        flowNo,
                        payAmt,
                        saleId,
                        memo,
                        payType,
                        list}, this.SaveRentProjectFlowOperationCompleted, userState);
        }
        
        private void OnSaveRentProjectFlowOperationCompleted(object arg) {
            if ((this.SaveRentProjectFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveRentProjectFlowCompleted(this, new SaveRentProjectFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/SavCardAddAmtSPayNew", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavCardAddAmtSPayNew(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string sendCnt, string sendAmt, string memoType, string snedCode, int sendGiftQty, int sendGiftCnt, string saleId, string txtGiftAmt, string tbxSavAmt, string card_type, string strMemoNew) {
            object[] results = this.Invoke("SavCardAddAmtSPayNew", new object[] {
                        storeNo,
                        cashierNO,
                        shiftNumber,
                        sheetNo,
                        cardId,
                        cardNo,
                        addAmt,
                        addAcc,
                        strRemainAmt,
                        payAmt,
                        payType,
                        payCardNum,
                        sendCnt,
                        sendAmt,
                        memoType,
                        snedCode,
                        sendGiftQty,
                        sendGiftCnt,
                        saleId,
                        txtGiftAmt,
                        tbxSavAmt,
                        card_type,
                        strMemoNew});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SavCardAddAmtSPayNewAsync(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string sendCnt, string sendAmt, string memoType, string snedCode, int sendGiftQty, int sendGiftCnt, string saleId, string txtGiftAmt, string tbxSavAmt, string card_type, string strMemoNew) {
            this.SavCardAddAmtSPayNewAsync(storeNo, cashierNO, shiftNumber, sheetNo, cardId, cardNo, addAmt, addAcc, strRemainAmt, payAmt, payType, payCardNum, sendCnt, sendAmt, memoType, snedCode, sendGiftQty, sendGiftCnt, saleId, txtGiftAmt, tbxSavAmt, card_type, strMemoNew, null);
        }
        
        /// <remarks/>
        public void SavCardAddAmtSPayNewAsync(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string sendCnt, string sendAmt, string memoType, string snedCode, int sendGiftQty, int sendGiftCnt, string saleId, string txtGiftAmt, string tbxSavAmt, string card_type, string strMemoNew, object userState) {
            if ((this.SavCardAddAmtSPayNewOperationCompleted == null)) {
                this.SavCardAddAmtSPayNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardAddAmtSPayNewOperationCompleted);
            }
            this.InvokeAsync("SavCardAddAmtSPayNew", new object[] {
                        storeNo,
                        cashierNO,
                        shiftNumber,
                        sheetNo,
                        cardId,
                        cardNo,
                        addAmt,
                        addAcc,
                        strRemainAmt,
                        payAmt,
                        payType,
                        payCardNum,
                        sendCnt,
                        sendAmt,
                        memoType,
                        snedCode,
                        sendGiftQty,
                        sendGiftCnt,
                        saleId,
                        txtGiftAmt,
                        tbxSavAmt,
                        card_type,
                        strMemoNew}, this.SavCardAddAmtSPayNewOperationCompleted, userState);
        }
        
        private void OnSavCardAddAmtSPayNewOperationCompleted(object arg) {
            if ((this.SavCardAddAmtSPayNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavCardAddAmtSPayNewCompleted(this, new SavCardAddAmtSPayNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/PaySendGWQAmt", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PaySendGWQAmt(string cardId, string cardNo, string branchNo, string flowNO, string cashierNO, decimal sendGWQAmt) {
            object[] results = this.Invoke("PaySendGWQAmt", new object[] {
                        cardId,
                        cardNo,
                        branchNo,
                        flowNO,
                        cashierNO,
                        sendGWQAmt});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void PaySendGWQAmtAsync(string cardId, string cardNo, string branchNo, string flowNO, string cashierNO, decimal sendGWQAmt) {
            this.PaySendGWQAmtAsync(cardId, cardNo, branchNo, flowNO, cashierNO, sendGWQAmt, null);
        }
        
        /// <remarks/>
        public void PaySendGWQAmtAsync(string cardId, string cardNo, string branchNo, string flowNO, string cashierNO, decimal sendGWQAmt, object userState) {
            if ((this.PaySendGWQAmtOperationCompleted == null)) {
                this.PaySendGWQAmtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPaySendGWQAmtOperationCompleted);
            }
            this.InvokeAsync("PaySendGWQAmt", new object[] {
                        cardId,
                        cardNo,
                        branchNo,
                        flowNO,
                        cashierNO,
                        sendGWQAmt}, this.PaySendGWQAmtOperationCompleted, userState);
        }
        
        private void OnPaySendGWQAmtOperationCompleted(object arg) {
            if ((this.PaySendGWQAmtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PaySendGWQAmtCompleted(this, new PaySendGWQAmtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/SavCardAddAmtByRMB2", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavCardAddAmtByRMB2(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string sendCnt, string sendAmt, int memoType, string snedCode, int sendGiftQty, int sendGiftCnt, string saleId) {
            object[] results = this.Invoke("SavCardAddAmtByRMB2", new object[] {
                        storeNo,
                        cashierNO,
                        shiftNumber,
                        sheetNo,
                        cardId,
                        cardNo,
                        addAmt,
                        addAcc,
                        strRemainAmt,
                        payAmt,
                        payType,
                        payCardNum,
                        sendCnt,
                        sendAmt,
                        memoType,
                        snedCode,
                        sendGiftQty,
                        sendGiftCnt,
                        saleId});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SavCardAddAmtByRMB2Async(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string sendCnt, string sendAmt, int memoType, string snedCode, int sendGiftQty, int sendGiftCnt, string saleId) {
            this.SavCardAddAmtByRMB2Async(storeNo, cashierNO, shiftNumber, sheetNo, cardId, cardNo, addAmt, addAcc, strRemainAmt, payAmt, payType, payCardNum, sendCnt, sendAmt, memoType, snedCode, sendGiftQty, sendGiftCnt, saleId, null);
        }
        
        /// <remarks/>
        public void SavCardAddAmtByRMB2Async(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string sendCnt, string sendAmt, int memoType, string snedCode, int sendGiftQty, int sendGiftCnt, string saleId, object userState) {
            if ((this.SavCardAddAmtByRMB2OperationCompleted == null)) {
                this.SavCardAddAmtByRMB2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardAddAmtByRMB2OperationCompleted);
            }
            this.InvokeAsync("SavCardAddAmtByRMB2", new object[] {
                        storeNo,
                        cashierNO,
                        shiftNumber,
                        sheetNo,
                        cardId,
                        cardNo,
                        addAmt,
                        addAcc,
                        strRemainAmt,
                        payAmt,
                        payType,
                        payCardNum,
                        sendCnt,
                        sendAmt,
                        memoType,
                        snedCode,
                        sendGiftQty,
                        sendGiftCnt,
                        saleId}, this.SavCardAddAmtByRMB2OperationCompleted, userState);
        }
        
        private void OnSavCardAddAmtByRMB2OperationCompleted(object arg) {
            if ((this.SavCardAddAmtByRMB2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavCardAddAmtByRMB2Completed(this, new SavCardAddAmtByRMB2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetUsedRechargeType", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetUsedRechargeType(decimal RechareAmt, string BranchNo, string vip_type) {
            object[] results = this.Invoke("GetUsedRechargeType", new object[] {
                        RechareAmt,
                        BranchNo,
                        vip_type});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetUsedRechargeTypeAsync(decimal RechareAmt, string BranchNo, string vip_type) {
            this.GetUsedRechargeTypeAsync(RechareAmt, BranchNo, vip_type, null);
        }
        
        /// <remarks/>
        public void GetUsedRechargeTypeAsync(decimal RechareAmt, string BranchNo, string vip_type, object userState) {
            if ((this.GetUsedRechargeTypeOperationCompleted == null)) {
                this.GetUsedRechargeTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUsedRechargeTypeOperationCompleted);
            }
            this.InvokeAsync("GetUsedRechargeType", new object[] {
                        RechareAmt,
                        BranchNo,
                        vip_type}, this.GetUsedRechargeTypeOperationCompleted, userState);
        }
        
        private void OnGetUsedRechargeTypeOperationCompleted(object arg) {
            if ((this.GetUsedRechargeTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUsedRechargeTypeCompleted(this, new GetUsedRechargeTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetRechargeSentAmt", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetRechargeSentAmt(decimal RechareAmt, string BranchNo, string vip_type) {
            object[] results = this.Invoke("GetRechargeSentAmt", new object[] {
                        RechareAmt,
                        BranchNo,
                        vip_type});
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GetRechargeSentAmtAsync(decimal RechareAmt, string BranchNo, string vip_type) {
            this.GetRechargeSentAmtAsync(RechareAmt, BranchNo, vip_type, null);
        }
        
        /// <remarks/>
        public void GetRechargeSentAmtAsync(decimal RechareAmt, string BranchNo, string vip_type, object userState) {
            if ((this.GetRechargeSentAmtOperationCompleted == null)) {
                this.GetRechargeSentAmtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRechargeSentAmtOperationCompleted);
            }
            this.InvokeAsync("GetRechargeSentAmt", new object[] {
                        RechareAmt,
                        BranchNo,
                        vip_type}, this.GetRechargeSentAmtOperationCompleted, userState);
        }
        
        private void OnGetRechargeSentAmtOperationCompleted(object arg) {
            if ((this.GetRechargeSentAmtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRechargeSentAmtCompleted(this, new GetRechargeSentAmtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetRechargeSentAcc", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetRechargeSentAcc(decimal RechareAmt, decimal SendAcc, string branchNo, string vip_type, decimal realAmt) {
            object[] results = this.Invoke("GetRechargeSentAcc", new object[] {
                        RechareAmt,
                        SendAcc,
                        branchNo,
                        vip_type,
                        realAmt});
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GetRechargeSentAccAsync(decimal RechareAmt, decimal SendAcc, string branchNo, string vip_type, decimal realAmt) {
            this.GetRechargeSentAccAsync(RechareAmt, SendAcc, branchNo, vip_type, realAmt, null);
        }
        
        /// <remarks/>
        public void GetRechargeSentAccAsync(decimal RechareAmt, decimal SendAcc, string branchNo, string vip_type, decimal realAmt, object userState) {
            if ((this.GetRechargeSentAccOperationCompleted == null)) {
                this.GetRechargeSentAccOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRechargeSentAccOperationCompleted);
            }
            this.InvokeAsync("GetRechargeSentAcc", new object[] {
                        RechareAmt,
                        SendAcc,
                        branchNo,
                        vip_type,
                        realAmt}, this.GetRechargeSentAccOperationCompleted, userState);
        }
        
        private void OnGetRechargeSentAccOperationCompleted(object arg) {
            if ((this.GetRechargeSentAccCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRechargeSentAccCompleted(this, new GetRechargeSentAccCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetRechargeSentCnt", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetRechargeSentCnt(decimal RechareAmt, decimal SendAcc, string branchNo, string vip_type, decimal realAmt) {
            object[] results = this.Invoke("GetRechargeSentCnt", new object[] {
                        RechareAmt,
                        SendAcc,
                        branchNo,
                        vip_type,
                        realAmt});
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GetRechargeSentCntAsync(decimal RechareAmt, decimal SendAcc, string branchNo, string vip_type, decimal realAmt) {
            this.GetRechargeSentCntAsync(RechareAmt, SendAcc, branchNo, vip_type, realAmt, null);
        }
        
        /// <remarks/>
        public void GetRechargeSentCntAsync(decimal RechareAmt, decimal SendAcc, string branchNo, string vip_type, decimal realAmt, object userState) {
            if ((this.GetRechargeSentCntOperationCompleted == null)) {
                this.GetRechargeSentCntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRechargeSentCntOperationCompleted);
            }
            this.InvokeAsync("GetRechargeSentCnt", new object[] {
                        RechareAmt,
                        SendAcc,
                        branchNo,
                        vip_type,
                        realAmt}, this.GetRechargeSentCntOperationCompleted, userState);
        }
        
        private void OnGetRechargeSentCntOperationCompleted(object arg) {
            if ((this.GetRechargeSentCntCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRechargeSentCntCompleted(this, new GetRechargeSentCntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetRechargeSent", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetRechargeSent(decimal rechareAmt, decimal sendmoney, string cardType, string branchNo, decimal realAmt) {
            object[] results = this.Invoke("GetRechargeSent", new object[] {
                        rechareAmt,
                        sendmoney,
                        cardType,
                        branchNo,
                        realAmt});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetRechargeSentAsync(decimal rechareAmt, decimal sendmoney, string cardType, string branchNo, decimal realAmt) {
            this.GetRechargeSentAsync(rechareAmt, sendmoney, cardType, branchNo, realAmt, null);
        }
        
        /// <remarks/>
        public void GetRechargeSentAsync(decimal rechareAmt, decimal sendmoney, string cardType, string branchNo, decimal realAmt, object userState) {
            if ((this.GetRechargeSentOperationCompleted == null)) {
                this.GetRechargeSentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRechargeSentOperationCompleted);
            }
            this.InvokeAsync("GetRechargeSent", new object[] {
                        rechareAmt,
                        sendmoney,
                        cardType,
                        branchNo,
                        realAmt}, this.GetRechargeSentOperationCompleted, userState);
        }
        
        private void OnGetRechargeSentOperationCompleted(object arg) {
            if ((this.GetRechargeSentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRechargeSentCompleted(this, new GetRechargeSentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetRechargeSentOld", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetRechargeSentOld(decimal rechareAmt, string cardType, string branchNo) {
            object[] results = this.Invoke("GetRechargeSentOld", new object[] {
                        rechareAmt,
                        cardType,
                        branchNo});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetRechargeSentOldAsync(decimal rechareAmt, string cardType, string branchNo) {
            this.GetRechargeSentOldAsync(rechareAmt, cardType, branchNo, null);
        }
        
        /// <remarks/>
        public void GetRechargeSentOldAsync(decimal rechareAmt, string cardType, string branchNo, object userState) {
            if ((this.GetRechargeSentOldOperationCompleted == null)) {
                this.GetRechargeSentOldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRechargeSentOldOperationCompleted);
            }
            this.InvokeAsync("GetRechargeSentOld", new object[] {
                        rechareAmt,
                        cardType,
                        branchNo}, this.GetRechargeSentOldOperationCompleted, userState);
        }
        
        private void OnGetRechargeSentOldOperationCompleted(object arg) {
            if ((this.GetRechargeSentOldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRechargeSentOldCompleted(this, new GetRechargeSentOldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
