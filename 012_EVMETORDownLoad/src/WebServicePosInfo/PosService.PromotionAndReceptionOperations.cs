namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Data;
    /// <remarks/>

    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/FaceCardId", RequestNamespace = "http://pos-service.example/", ResponseNamespace = "http://pos-service.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string FaceCardId(string faceId) {
            object[] results = this.Invoke("FaceCardId", new object[] {
                        faceId});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void FaceCardIdAsync(string faceId) {
            this.FaceCardIdAsync(faceId, null);
        }

        /// <remarks/>
        public void FaceCardIdAsync(string faceId, object userState) {
            if ((this.FaceCardIdOperationCompleted == null)) {
                this.FaceCardIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFaceCardIdOperationCompleted);
            }
            this.InvokeAsync("FaceCardId", new object[] {
                        faceId}, this.FaceCardIdOperationCompleted, userState);
        }

        private void OnFaceCardIdOperationCompleted(object arg) {
            if ((this.FaceCardIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FaceCardIdCompleted(this, new FaceCardIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetPromotionPlanQuery", RequestNamespace = "http://pos-service.example/", ResponseNamespace = "http://pos-service.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPromotionPlanQuery(System.DateTime beginDate, System.DateTime endDate, string plan_no, string item_no, string branch_no) {
            object[] results = this.Invoke("GetPromotionPlanQuery", new object[] {
                        beginDate,
                        endDate,
                        plan_no,
                        item_no,
                        branch_no});
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        public void GetPromotionPlanQueryAsync(System.DateTime beginDate, System.DateTime endDate, string plan_no, string item_no, string branch_no) {
            this.GetPromotionPlanQueryAsync(beginDate, endDate, plan_no, item_no, branch_no, null);
        }

        /// <remarks/>
        public void GetPromotionPlanQueryAsync(System.DateTime beginDate, System.DateTime endDate, string plan_no, string item_no, string branch_no, object userState) {
            if ((this.GetPromotionPlanQueryOperationCompleted == null)) {
                this.GetPromotionPlanQueryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPromotionPlanQueryOperationCompleted);
            }
            this.InvokeAsync("GetPromotionPlanQuery", new object[] {
                        beginDate,
                        endDate,
                        plan_no,
                        item_no,
                        branch_no}, this.GetPromotionPlanQueryOperationCompleted, userState);
        }

        private void OnGetPromotionPlanQueryOperationCompleted(object arg) {
            if ((this.GetPromotionPlanQueryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPromotionPlanQueryCompleted(this, new GetPromotionPlanQueryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/AverageSales", RequestNamespace = "http://pos-service.example/", ResponseNamespace = "http://pos-service.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal AverageSales(string branch_no, string item_no, System.DateTime beginDate, System.DateTime endDate) {
            object[] results = this.Invoke("AverageSales", new object[] {
                        branch_no,
                        item_no,
                        beginDate,
                        endDate});
            return ((decimal)(results[0]));
        }

        /// <remarks/>
        public void AverageSalesAsync(string branch_no, string item_no, System.DateTime beginDate, System.DateTime endDate) {
            this.AverageSalesAsync(branch_no, item_no, beginDate, endDate, null);
        }

        /// <remarks/>
        public void AverageSalesAsync(string branch_no, string item_no, System.DateTime beginDate, System.DateTime endDate, object userState) {
            if ((this.AverageSalesOperationCompleted == null)) {
                this.AverageSalesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAverageSalesOperationCompleted);
            }
            this.InvokeAsync("AverageSales", new object[] {
                        branch_no,
                        item_no,
                        beginDate,
                        endDate}, this.AverageSalesOperationCompleted, userState);
        }

        private void OnAverageSalesOperationCompleted(object arg) {
            if ((this.AverageSalesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AverageSalesCompleted(this, new AverageSalesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetPayMethodValidity", RequestNamespace = "http://pos-service.example/", ResponseNamespace = "http://pos-service.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPayMethodValidity() {
            object[] results = this.Invoke("GetPayMethodValidity", new object[0]);
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void GetPayMethodValidityAsync() {
            this.GetPayMethodValidityAsync(null);
        }

        /// <remarks/>
        public void GetPayMethodValidityAsync(object userState) {
            if ((this.GetPayMethodValidityOperationCompleted == null)) {
                this.GetPayMethodValidityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPayMethodValidityOperationCompleted);
            }
            this.InvokeAsync("GetPayMethodValidity", new object[0], this.GetPayMethodValidityOperationCompleted, userState);
        }

        private void OnGetPayMethodValidityOperationCompleted(object arg) {
            if ((this.GetPayMethodValidityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPayMethodValidityCompleted(this, new GetPayMethodValidityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/BranchPriceValidate_Verify", RequestNamespace = "http://pos-service.example/", ResponseNamespace = "http://pos-service.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable BranchPriceValidate_Verify(string branchNo, string posId, System.Data.DataTable dtItems) {
            object[] results = this.Invoke("BranchPriceValidate_Verify", new object[] {
                        branchNo,
                        posId,
                        dtItems});
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        public void BranchPriceValidate_VerifyAsync(string branchNo, string posId, System.Data.DataTable dtItems) {
            this.BranchPriceValidate_VerifyAsync(branchNo, posId, dtItems, null);
        }

        /// <remarks/>
        public void BranchPriceValidate_VerifyAsync(string branchNo, string posId, System.Data.DataTable dtItems, object userState) {
            if ((this.BranchPriceValidate_VerifyOperationCompleted == null)) {
                this.BranchPriceValidate_VerifyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBranchPriceValidate_VerifyOperationCompleted);
            }
            this.InvokeAsync("BranchPriceValidate_Verify", new object[] {
                        branchNo,
                        posId,
                        dtItems}, this.BranchPriceValidate_VerifyOperationCompleted, userState);
        }

        private void OnBranchPriceValidate_VerifyOperationCompleted(object arg) {
            if ((this.BranchPriceValidate_VerifyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BranchPriceValidate_VerifyCompleted(this, new BranchPriceValidate_VerifyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetIntFlow", RequestNamespace = "http://pos-service.example/", ResponseNamespace = "http://pos-service.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetIntFlow(string flowNo) {
            object[] results = this.Invoke("GetIntFlow", new object[] {
                        flowNo});
            return ((int)(results[0]));
        }

        /// <remarks/>
        public void GetIntFlowAsync(string flowNo) {
            this.GetIntFlowAsync(flowNo, null);
        }

        /// <remarks/>
        public void GetIntFlowAsync(string flowNo, object userState) {
            if ((this.GetIntFlowOperationCompleted == null)) {
                this.GetIntFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIntFlowOperationCompleted);
            }
            this.InvokeAsync("GetIntFlow", new object[] {
                        flowNo}, this.GetIntFlowOperationCompleted, userState);
        }

        private void OnGetIntFlowOperationCompleted(object arg) {
            if ((this.GetIntFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIntFlowCompleted(this, new GetIntFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/IsLimit", RequestNamespace = "http://pos-service.example/", ResponseNamespace = "http://pos-service.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string IsLimit(string cardNo, string branchNo, decimal payAmt) {
            object[] results = this.Invoke("IsLimit", new object[] {
                        cardNo,
                        branchNo,
                        payAmt});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void IsLimitAsync(string cardNo, string branchNo, decimal payAmt) {
            this.IsLimitAsync(cardNo, branchNo, payAmt, null);
        }

        /// <remarks/>
        public void IsLimitAsync(string cardNo, string branchNo, decimal payAmt, object userState) {
            if ((this.IsLimitOperationCompleted == null)) {
                this.IsLimitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsLimitOperationCompleted);
            }
            this.InvokeAsync("IsLimit", new object[] {
                        cardNo,
                        branchNo,
                        payAmt}, this.IsLimitOperationCompleted, userState);
        }

        private void OnIsLimitOperationCompleted(object arg) {
            if ((this.IsLimitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsLimitCompleted(this, new IsLimitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetVipPayPlan", RequestNamespace = "http://pos-service.example/", ResponseNamespace = "http://pos-service.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVipPayPlan(string cardNo, string branchNo, decimal payAmt) {
            object[] results = this.Invoke("GetVipPayPlan", new object[] {
                        cardNo,
                        branchNo,
                        payAmt});
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        public void GetVipPayPlanAsync(string cardNo, string branchNo, decimal payAmt) {
            this.GetVipPayPlanAsync(cardNo, branchNo, payAmt, null);
        }

        /// <remarks/>
        public void GetVipPayPlanAsync(string cardNo, string branchNo, decimal payAmt, object userState) {
            if ((this.GetVipPayPlanOperationCompleted == null)) {
                this.GetVipPayPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipPayPlanOperationCompleted);
            }
            this.InvokeAsync("GetVipPayPlan", new object[] {
                        cardNo,
                        branchNo,
                        payAmt}, this.GetVipPayPlanOperationCompleted, userState);
        }

        private void OnGetVipPayPlanOperationCompleted(object arg) {
            if ((this.GetVipPayPlanCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipPayPlanCompleted(this, new GetVipPayPlanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/SetIntegral", RequestNamespace = "http://pos-service.example/", ResponseNamespace = "http://pos-service.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetIntegral(string flowNo, string cardNo, string oper, decimal integral, string branchNo) {
            object[] results = this.Invoke("SetIntegral", new object[] {
                        flowNo,
                        cardNo,
                        oper,
                        integral,
                        branchNo});
            return ((int)(results[0]));
        }

        /// <remarks/>
        public void SetIntegralAsync(string flowNo, string cardNo, string oper, decimal integral, string branchNo) {
            this.SetIntegralAsync(flowNo, cardNo, oper, integral, branchNo, null);
        }

        /// <remarks/>
        public void SetIntegralAsync(string flowNo, string cardNo, string oper, decimal integral, string branchNo, object userState) {
            if ((this.SetIntegralOperationCompleted == null)) {
                this.SetIntegralOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetIntegralOperationCompleted);
            }
            this.InvokeAsync("SetIntegral", new object[] {
                        flowNo,
                        cardNo,
                        oper,
                        integral,
                        branchNo}, this.SetIntegralOperationCompleted, userState);
        }

        private void OnSetIntegralOperationCompleted(object arg) {
            if ((this.SetIntegralCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetIntegralCompleted(this, new SetIntegralCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/PageRequest", RequestNamespace = "http://pos-service.example/", ResponseNamespace = "http://pos-service.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PageRequest(string url, string postParam, bool isPost) {
            object[] results = this.Invoke("PageRequest", new object[] {
                        url,
                        postParam,
                        isPost});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void PageRequestAsync(string url, string postParam, bool isPost) {
            this.PageRequestAsync(url, postParam, isPost, null);
        }

        /// <remarks/>
        public void PageRequestAsync(string url, string postParam, bool isPost, object userState) {
            if ((this.PageRequestOperationCompleted == null)) {
                this.PageRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPageRequestOperationCompleted);
            }
            this.InvokeAsync("PageRequest", new object[] {
                        url,
                        postParam,
                        isPost}, this.PageRequestOperationCompleted, userState);
        }

        private void OnPageRequestOperationCompleted(object arg) {
            if ((this.PageRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PageRequestCompleted(this, new PageRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetDrawInfo", RequestNamespace = "http://pos-service.example/", ResponseNamespace = "http://pos-service.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDrawInfo() {
            object[] results = this.Invoke("GetDrawInfo", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public void GetDrawInfoAsync() {
            this.GetDrawInfoAsync(null);
        }

        /// <remarks/>
        public void GetDrawInfoAsync(object userState) {
            if ((this.GetDrawInfoOperationCompleted == null)) {
                this.GetDrawInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDrawInfoOperationCompleted);
            }
            this.InvokeAsync("GetDrawInfo", new object[0], this.GetDrawInfoOperationCompleted, userState);
        }

        private void OnGetDrawInfoOperationCompleted(object arg) {
            if ((this.GetDrawInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDrawInfoCompleted(this, new GetDrawInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/ReqScaleTransferData", RequestNamespace = "http://pos-service.example/", ResponseNamespace = "http://pos-service.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReqScaleTransferData(string branch_no, string top, string isAll) {
            this.Invoke("ReqScaleTransferData", new object[] {
                        branch_no,
                        top,
                        isAll});
        }

        /// <remarks/>
        public void ReqScaleTransferDataAsync(string branch_no, string top, string isAll) {
            this.ReqScaleTransferDataAsync(branch_no, top, isAll, null);
        }

        /// <remarks/>
        public void ReqScaleTransferDataAsync(string branch_no, string top, string isAll, object userState) {
            if ((this.ReqScaleTransferDataOperationCompleted == null)) {
                this.ReqScaleTransferDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReqScaleTransferDataOperationCompleted);
            }
            this.InvokeAsync("ReqScaleTransferData", new object[] {
                        branch_no,
                        top,
                        isAll}, this.ReqScaleTransferDataOperationCompleted, userState);
        }

        private void OnReqScaleTransferDataOperationCompleted(object arg) {
            if ((this.ReqScaleTransferDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReqScaleTransferDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/PostBackDataStatus", RequestNamespace = "http://pos-service.example/", ResponseNamespace = "http://pos-service.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PostBackDataStatus(string pkValues) {
            object[] results = this.Invoke("PostBackDataStatus", new object[] {
                        pkValues});
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void PostBackDataStatusAsync(string pkValues) {
            this.PostBackDataStatusAsync(pkValues, null);
        }

        /// <remarks/>
        public void PostBackDataStatusAsync(string pkValues, object userState) {
            if ((this.PostBackDataStatusOperationCompleted == null)) {
                this.PostBackDataStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPostBackDataStatusOperationCompleted);
            }
            this.InvokeAsync("PostBackDataStatus", new object[] {
                        pkValues}, this.PostBackDataStatusOperationCompleted, userState);
        }

        private void OnPostBackDataStatusOperationCompleted(object arg) {
            if ((this.PostBackDataStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PostBackDataStatusCompleted(this, new PostBackDataStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/OLScoreUpdateStock", RequestNamespace = "http://pos-service.example/", ResponseNamespace = "http://pos-service.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool OLScoreUpdateStock(System.Data.DataTable olScoreItem, bool isSend, string branchNo, string card_id, string operId, decimal adAcc) {
            object[] results = this.Invoke("OLScoreUpdateStock", new object[] {
                        olScoreItem,
                        isSend,
                        branchNo,
                        card_id,
                        operId,
                        adAcc});
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void OLScoreUpdateStockAsync(System.Data.DataTable olScoreItem, bool isSend, string branchNo, string card_id, string operId, decimal adAcc) {
            this.OLScoreUpdateStockAsync(olScoreItem, isSend, branchNo, card_id, operId, adAcc, null);
        }

        /// <remarks/>
        public void OLScoreUpdateStockAsync(System.Data.DataTable olScoreItem, bool isSend, string branchNo, string card_id, string operId, decimal adAcc, object userState) {
            if ((this.OLScoreUpdateStockOperationCompleted == null)) {
                this.OLScoreUpdateStockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOLScoreUpdateStockOperationCompleted);
            }
            this.InvokeAsync("OLScoreUpdateStock", new object[] {
                        olScoreItem,
                        isSend,
                        branchNo,
                        card_id,
                        operId,
                        adAcc}, this.OLScoreUpdateStockOperationCompleted, userState);
        }

        private void OnOLScoreUpdateStockOperationCompleted(object arg) {
            if ((this.OLScoreUpdateStockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OLScoreUpdateStockCompleted(this, new OLScoreUpdateStockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/OLScoreItembarcode", RequestNamespace = "http://pos-service.example/", ResponseNamespace = "http://pos-service.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable OLScoreItembarcode(string oLScoreFlowNo, string item_no) {
            object[] results = this.Invoke("OLScoreItembarcode", new object[] {
                        oLScoreFlowNo,
                        item_no});
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        public void OLScoreItembarcodeAsync(string oLScoreFlowNo, string item_no) {
            this.OLScoreItembarcodeAsync(oLScoreFlowNo, item_no, null);
        }

        /// <remarks/>
        public void OLScoreItembarcodeAsync(string oLScoreFlowNo, string item_no, object userState) {
            if ((this.OLScoreItembarcodeOperationCompleted == null)) {
                this.OLScoreItembarcodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOLScoreItembarcodeOperationCompleted);
            }
            this.InvokeAsync("OLScoreItembarcode", new object[] {
                        oLScoreFlowNo,
                        item_no}, this.OLScoreItembarcodeOperationCompleted, userState);
        }

        private void OnOLScoreItembarcodeOperationCompleted(object arg) {
            if ((this.OLScoreItembarcodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OLScoreItembarcodeCompleted(this, new OLScoreItembarcodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetReceptionList", RequestNamespace = "http://pos-service.example/", ResponseNamespace = "http://pos-service.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetReceptionList(string recepNo, string branchNo, string operId) {
            object[] results = this.Invoke("GetReceptionList", new object[] {
                        recepNo,
                        branchNo,
                        operId});
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        public void GetReceptionListAsync(string recepNo, string branchNo, string operId) {
            this.GetReceptionListAsync(recepNo, branchNo, operId, null);
        }

        /// <remarks/>
        public void GetReceptionListAsync(string recepNo, string branchNo, string operId, object userState) {
            if ((this.GetReceptionListOperationCompleted == null)) {
                this.GetReceptionListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReceptionListOperationCompleted);
            }
            this.InvokeAsync("GetReceptionList", new object[] {
                        recepNo,
                        branchNo,
                        operId}, this.GetReceptionListOperationCompleted, userState);
        }

        private void OnGetReceptionListOperationCompleted(object arg) {
            if ((this.GetReceptionListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReceptionListCompleted(this, new GetReceptionListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetReceptionListByNo", RequestNamespace = "http://pos-service.example/", ResponseNamespace = "http://pos-service.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetReceptionListByNo(string recepNo, string branchNo, string operId) {
            object[] results = this.Invoke("GetReceptionListByNo", new object[] {
                        recepNo,
                        branchNo,
                        operId});
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        public void GetReceptionListByNoAsync(string recepNo, string branchNo, string operId) {
            this.GetReceptionListByNoAsync(recepNo, branchNo, operId, null);
        }

        /// <remarks/>
        public void GetReceptionListByNoAsync(string recepNo, string branchNo, string operId, object userState) {
            if ((this.GetReceptionListByNoOperationCompleted == null)) {
                this.GetReceptionListByNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReceptionListByNoOperationCompleted);
            }
            this.InvokeAsync("GetReceptionListByNo", new object[] {
                        recepNo,
                        branchNo,
                        operId}, this.GetReceptionListByNoOperationCompleted, userState);
        }

        private void OnGetReceptionListByNoOperationCompleted(object arg) {
            if ((this.GetReceptionListByNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReceptionListByNoCompleted(this, new GetReceptionListByNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetAgencyList", RequestNamespace = "http://pos-service.example/", ResponseNamespace = "http://pos-service.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetAgencyList(string keyword, string operId, bool oneLevel) {
            object[] results = this.Invoke("GetAgencyList", new object[] {
                        keyword,
                        operId,
                        oneLevel});
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        public void GetAgencyListAsync(string keyword, string operId, bool oneLevel) {
            this.GetAgencyListAsync(keyword, operId, oneLevel, null);
        }

        /// <remarks/>
        public void GetAgencyListAsync(string keyword, string operId, bool oneLevel, object userState) {
            if ((this.GetAgencyListOperationCompleted == null)) {
                this.GetAgencyListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAgencyListOperationCompleted);
            }
            this.InvokeAsync("GetAgencyList", new object[] {
                        keyword,
                        operId,
                        oneLevel}, this.GetAgencyListOperationCompleted, userState);
        }

        private void OnGetAgencyListOperationCompleted(object arg) {
            if ((this.GetAgencyListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAgencyListCompleted(this, new GetAgencyListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetNarratorList", RequestNamespace = "http://pos-service.example/", ResponseNamespace = "http://pos-service.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetNarratorList(string keyword, string branchNo, string operId) {
            object[] results = this.Invoke("GetNarratorList", new object[] {
                        keyword,
                        branchNo,
                        operId});
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        public void GetNarratorListAsync(string keyword, string branchNo, string operId) {
            this.GetNarratorListAsync(keyword, branchNo, operId, null);
        }

        /// <remarks/>
        public void GetNarratorListAsync(string keyword, string branchNo, string operId, object userState) {
            if ((this.GetNarratorListOperationCompleted == null)) {
                this.GetNarratorListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNarratorListOperationCompleted);
            }
            this.InvokeAsync("GetNarratorList", new object[] {
                        keyword,
                        branchNo,
                        operId}, this.GetNarratorListOperationCompleted, userState);
        }

        private void OnGetNarratorListOperationCompleted(object arg) {
            if ((this.GetNarratorListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNarratorListCompleted(this, new GetNarratorListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetDriverList", RequestNamespace = "http://pos-service.example/", ResponseNamespace = "http://pos-service.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDriverList(string keyword, string branchNo, string operId) {
            object[] results = this.Invoke("GetDriverList", new object[] {
                        keyword,
                        branchNo,
                        operId});
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        public void GetDriverListAsync(string keyword, string branchNo, string operId) {
            this.GetDriverListAsync(keyword, branchNo, operId, null);
        }
    }
}
#pragma warning restore 1591
