namespace POSUpdate.WebServicePosInfo {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntityDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseSheetDetailDTO))]
    [System.Web.Services.WebServiceBindingAttribute(Name="PosServiceSoap", Namespace="http://pos.vendor.example/")]
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/PaySendGWQAmt", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        public void PaySendGWQAmtAsync(string cardId, string cardNo, string branchNo, string flowNO, string cashierNO, decimal sendGWQAmt) {
            this.PaySendGWQAmtAsync(cardId, cardNo, branchNo, flowNO, cashierNO, sendGWQAmt, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/SavCardAddAmtByRMB2", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        public void SavCardAddAmtByRMB2Async(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string sendCnt, string sendAmt, int memoType, string snedCode, int sendGiftQty, int sendGiftCnt, string saleId) {
            this.SavCardAddAmtByRMB2Async(storeNo, cashierNO, shiftNumber, sheetNo, cardId, cardNo, addAmt, addAcc, strRemainAmt, payAmt, payType, payCardNum, sendCnt, sendAmt, memoType, snedCode, sendGiftQty, sendGiftCnt, saleId, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetUsedRechargeType", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetUsedRechargeType(decimal RechareAmt, string BranchNo, string vip_type) {
            object[] results = this.Invoke("GetUsedRechargeType", new object[] {
                        RechareAmt,
                        BranchNo,
                        vip_type});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetUsedRechargeTypeAsync(decimal RechareAmt, string BranchNo, string vip_type) {
            this.GetUsedRechargeTypeAsync(RechareAmt, BranchNo, vip_type, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetRechargeSentAmt", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetRechargeSentAmt(decimal RechareAmt, string BranchNo, string vip_type) {
            object[] results = this.Invoke("GetRechargeSentAmt", new object[] {
                        RechareAmt,
                        BranchNo,
                        vip_type});
            return ((decimal)(results[0]));
        }
        
        public void GetRechargeSentAmtAsync(decimal RechareAmt, string BranchNo, string vip_type) {
            this.GetRechargeSentAmtAsync(RechareAmt, BranchNo, vip_type, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetRechargeSentAcc", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetRechargeSentAcc(decimal RechareAmt, decimal SendAcc, string branchNo, string vip_type, decimal realAmt) {
            object[] results = this.Invoke("GetRechargeSentAcc", new object[] {
                        RechareAmt,
                        SendAcc,
                        branchNo,
                        vip_type,
                        realAmt});
            return ((decimal)(results[0]));
        }
        
        public void GetRechargeSentAccAsync(decimal RechareAmt, decimal SendAcc, string branchNo, string vip_type, decimal realAmt) {
            this.GetRechargeSentAccAsync(RechareAmt, SendAcc, branchNo, vip_type, realAmt, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetRechargeSentCnt", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetRechargeSentCnt(decimal RechareAmt, decimal SendAcc, string branchNo, string vip_type, decimal realAmt) {
            object[] results = this.Invoke("GetRechargeSentCnt", new object[] {
                        RechareAmt,
                        SendAcc,
                        branchNo,
                        vip_type,
                        realAmt});
            return ((decimal)(results[0]));
        }
        
        public void GetRechargeSentCntAsync(decimal RechareAmt, decimal SendAcc, string branchNo, string vip_type, decimal realAmt) {
            this.GetRechargeSentCntAsync(RechareAmt, SendAcc, branchNo, vip_type, realAmt, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetRechargeSent", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetRechargeSent(decimal rechareAmt, decimal sendmoney, string cardType, string branchNo, decimal realAmt) {
            object[] results = this.Invoke("GetRechargeSent", new object[] {
                        rechareAmt,
                        sendmoney,
                        cardType,
                        branchNo,
                        realAmt});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetRechargeSentAsync(decimal rechareAmt, decimal sendmoney, string cardType, string branchNo, decimal realAmt) {
            this.GetRechargeSentAsync(rechareAmt, sendmoney, cardType, branchNo, realAmt, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetRechargeSentOld", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetRechargeSentOld(decimal rechareAmt, string cardType, string branchNo) {
            object[] results = this.Invoke("GetRechargeSentOld", new object[] {
                        rechareAmt,
                        cardType,
                        branchNo});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetRechargeSentOldAsync(decimal rechareAmt, string cardType, string branchNo) {
            this.GetRechargeSentOldAsync(rechareAmt, cardType, branchNo, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetSavingGrant", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSavingGrant(string BranchNo) {
            object[] results = this.Invoke("GetSavingGrant", new object[] {
                        BranchNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetSavingGrantAsync(string BranchNo) {
            this.GetSavingGrantAsync(BranchNo, null);
        }
        
        public void GetSavingGrantAsync(string BranchNo, object userState) {
            if ((this.GetSavingGrantOperationCompleted == null)) {
                this.GetSavingGrantOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSavingGrantOperationCompleted);
            }
            this.InvokeAsync("GetSavingGrant", new object[] {
                        BranchNo}, this.GetSavingGrantOperationCompleted, userState);
        }
        
        private void OnGetSavingGrantOperationCompleted(object arg) {
            if ((this.GetSavingGrantCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSavingGrantCompleted(this, new GetSavingGrantCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetSavAmt", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSavAmt(string BranchNo, System.DateTime BeginDate, System.DateTime EndDate) {
            object[] results = this.Invoke("GetSavAmt", new object[] {
                        BranchNo,
                        BeginDate,
                        EndDate});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetSavAmtAsync(string BranchNo, System.DateTime BeginDate, System.DateTime EndDate) {
            this.GetSavAmtAsync(BranchNo, BeginDate, EndDate, null);
        }
        
        public void GetSavAmtAsync(string BranchNo, System.DateTime BeginDate, System.DateTime EndDate, object userState) {
            if ((this.GetSavAmtOperationCompleted == null)) {
                this.GetSavAmtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSavAmtOperationCompleted);
            }
            this.InvokeAsync("GetSavAmt", new object[] {
                        BranchNo,
                        BeginDate,
                        EndDate}, this.GetSavAmtOperationCompleted, userState);
        }
        
        private void OnGetSavAmtOperationCompleted(object arg) {
            if ((this.GetSavAmtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSavAmtCompleted(this, new GetSavAmtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetRechargeSet", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public t_rm_vip_saveset GetRechargeSet(decimal RechareAmt, decimal SendAmt, string BranchNo, string vip_type, decimal realAmt) {
            object[] results = this.Invoke("GetRechargeSet", new object[] {
                        RechareAmt,
                        SendAmt,
                        BranchNo,
                        vip_type,
                        realAmt});
            return ((t_rm_vip_saveset)(results[0]));
        }
        
        public void GetRechargeSetAsync(decimal RechareAmt, decimal SendAmt, string BranchNo, string vip_type, decimal realAmt) {
            this.GetRechargeSetAsync(RechareAmt, SendAmt, BranchNo, vip_type, realAmt, null);
        }
        
        public void GetRechargeSetAsync(decimal RechareAmt, decimal SendAmt, string BranchNo, string vip_type, decimal realAmt, object userState) {
            if ((this.GetRechargeSetOperationCompleted == null)) {
                this.GetRechargeSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRechargeSetOperationCompleted);
            }
            this.InvokeAsync("GetRechargeSet", new object[] {
                        RechareAmt,
                        SendAmt,
                        BranchNo,
                        vip_type,
                        realAmt}, this.GetRechargeSetOperationCompleted, userState);
        }
        
        private void OnGetRechargeSetOperationCompleted(object arg) {
            if ((this.GetRechargeSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRechargeSetCompleted(this, new GetRechargeSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetSaveSet", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public t_rm_vip_saveset GetSaveSet(decimal RechareAmt, decimal SendAmt, string BranchNo, string vip_type, decimal realAmt) {
            object[] results = this.Invoke("GetSaveSet", new object[] {
                        RechareAmt,
                        SendAmt,
                        BranchNo,
                        vip_type,
                        realAmt});
            return ((t_rm_vip_saveset)(results[0]));
        }
        
        public void GetSaveSetAsync(decimal RechareAmt, decimal SendAmt, string BranchNo, string vip_type, decimal realAmt) {
            this.GetSaveSetAsync(RechareAmt, SendAmt, BranchNo, vip_type, realAmt, null);
        }
        
        public void GetSaveSetAsync(decimal RechareAmt, decimal SendAmt, string BranchNo, string vip_type, decimal realAmt, object userState) {
            if ((this.GetSaveSetOperationCompleted == null)) {
                this.GetSaveSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSaveSetOperationCompleted);
            }
            this.InvokeAsync("GetSaveSet", new object[] {
                        RechareAmt,
                        SendAmt,
                        BranchNo,
                        vip_type,
                        realAmt}, this.GetSaveSetOperationCompleted, userState);
        }
        
        private void OnGetSaveSetOperationCompleted(object arg) {
            if ((this.GetSaveSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSaveSetCompleted(this, new GetSaveSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetRechargeCertBag", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public t_rm_vip_saveset GetRechargeCertBag(decimal RechareAmt, decimal SendAmt, string BranchNo, string vip_type, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<decimal> flowId) {
            object[] results = this.Invoke("GetRechargeCertBag", new object[] {
                        RechareAmt,
                        SendAmt,
                        BranchNo,
                        vip_type,
                        flowId});
            return ((t_rm_vip_saveset)(results[0]));
        }
        
        public void GetRechargeCertBagAsync(decimal RechareAmt, decimal SendAmt, string BranchNo, string vip_type, System.Nullable<decimal> flowId) {
            this.GetRechargeCertBagAsync(RechareAmt, SendAmt, BranchNo, vip_type, flowId, null);
        }
        
        public void GetRechargeCertBagAsync(decimal RechareAmt, decimal SendAmt, string BranchNo, string vip_type, System.Nullable<decimal> flowId, object userState) {
            if ((this.GetRechargeCertBagOperationCompleted == null)) {
                this.GetRechargeCertBagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRechargeCertBagOperationCompleted);
            }
            this.InvokeAsync("GetRechargeCertBag", new object[] {
                        RechareAmt,
                        SendAmt,
                        BranchNo,
                        vip_type,
                        flowId}, this.GetRechargeCertBagOperationCompleted, userState);
        }
        
        private void OnGetRechargeCertBagOperationCompleted(object arg) {
            if ((this.GetRechargeCertBagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRechargeCertBagCompleted(this, new GetRechargeCertBagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/CardSmallAmtByRMB", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CardSmallAmtByRMB(string branchNo, string cashierNo, string cardNo, decimal decOldAmt, decimal decRemainAmt, string memo) {
            object[] results = this.Invoke("CardSmallAmtByRMB", new object[] {
                        branchNo,
                        cashierNo,
                        cardNo,
                        decOldAmt,
                        decRemainAmt,
                        memo});
            return ((bool)(results[0]));
        }
        
        public void CardSmallAmtByRMBAsync(string branchNo, string cashierNo, string cardNo, decimal decOldAmt, decimal decRemainAmt, string memo) {
            this.CardSmallAmtByRMBAsync(branchNo, cashierNo, cardNo, decOldAmt, decRemainAmt, memo, null);
        }
        
        public void CardSmallAmtByRMBAsync(string branchNo, string cashierNo, string cardNo, decimal decOldAmt, decimal decRemainAmt, string memo, object userState) {
            if ((this.CardSmallAmtByRMBOperationCompleted == null)) {
                this.CardSmallAmtByRMBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCardSmallAmtByRMBOperationCompleted);
            }
            this.InvokeAsync("CardSmallAmtByRMB", new object[] {
                        branchNo,
                        cashierNo,
                        cardNo,
                        decOldAmt,
                        decRemainAmt,
                        memo}, this.CardSmallAmtByRMBOperationCompleted, userState);
        }
    }
}
