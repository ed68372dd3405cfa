#pragma warning disable 1591

namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    
    /// <remarks/>
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void GetVipGiftCertInfoForWeightAsync(string cardId) {
            this.GetVipGiftCertInfoForWeightAsync(cardId, null);
        }

        /// <remarks/>
        public void GetVipGiftCertInfoForWeightAsync(string cardId, object userState) {
            if ((this.GetVipGiftCertInfoForWeightOperationCompleted == null)) {
                this.GetVipGiftCertInfoForWeightOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipGiftCertInfoForWeightOperationCompleted);
            }
            this.InvokeAsync("GetVipGiftCertInfoForWeight", new object[] {
                        cardId}, this.GetVipGiftCertInfoForWeightOperationCompleted, userState);
        }
        
        private void OnGetVipGiftCertInfoForWeightOperationCompleted(object arg) {
            if ((this.GetVipGiftCertInfoForWeightCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipGiftCertInfoForWeightCompleted(this, new GetVipGiftCertInfoForWeightCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/SavePosLuggageForWeight", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SavePosLuggageForWeight(System.Data.DataSet ds, bool isJC, string returnflow) {
            object[] results = this.Invoke("SavePosLuggageForWeight", new object[] {
                        ds,
                        isJC,
                        returnflow});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void SavePosLuggageForWeightAsync(System.Data.DataSet ds, bool isJC, string returnflow) {
            this.SavePosLuggageForWeightAsync(ds, isJC, returnflow, null);
        }

        /// <remarks/>
        public void SavePosLuggageForWeightAsync(System.Data.DataSet ds, bool isJC, string returnflow, object userState) {
            if ((this.SavePosLuggageForWeightOperationCompleted == null)) {
                this.SavePosLuggageForWeightOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavePosLuggageForWeightOperationCompleted);
            }
            this.InvokeAsync("SavePosLuggageForWeight", new object[] {
                        ds,
                        isJC,
                        returnflow}, this.SavePosLuggageForWeightOperationCompleted, userState);
        }
        
        private void OnSavePosLuggageForWeightOperationCompleted(object arg) {
            if ((this.SavePosLuggageForWeightCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavePosLuggageForWeightCompleted(this, new SavePosLuggageForWeightCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetPosLuggageJTHByFlowNo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPosLuggageJTHByFlowNo(string flow_no) {
            object[] results = this.Invoke("GetPosLuggageJTHByFlowNo", new object[] {
                        flow_no});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetPosLuggageJTHByFlowNoAsync(string flow_no) {
            this.GetPosLuggageJTHByFlowNoAsync(flow_no, null);
        }

        /// <remarks/>
        public void GetPosLuggageJTHByFlowNoAsync(string flow_no, object userState) {
            if ((this.GetPosLuggageJTHByFlowNoOperationCompleted == null)) {
                this.GetPosLuggageJTHByFlowNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPosLuggageJTHByFlowNoOperationCompleted);
            }
            this.InvokeAsync("GetPosLuggageJTHByFlowNo", new object[] {
                        flow_no}, this.GetPosLuggageJTHByFlowNoOperationCompleted, userState);
        }
        
        private void OnGetPosLuggageJTHByFlowNoOperationCompleted(object arg) {
            if ((this.GetPosLuggageJTHByFlowNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPosLuggageJTHByFlowNoCompleted(this, new GetPosLuggageJTHByFlowNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/ChangeSalePrice", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ChangeSalePrice(string itemNo, string branchNo, string operID, decimal oldSalePrice, decimal newSalePrice, string computerName, string vipType, decimal oldVipPrice, decimal newVipPrice, ref string errorMsg) {
            object[] results = this.Invoke("ChangeSalePrice", new object[] {
                        itemNo,
                        branchNo,
                        operID,
                        oldSalePrice,
                        newSalePrice,
                        computerName,
                        vipType,
                        oldVipPrice,
                        newVipPrice,
                        errorMsg});
            errorMsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ChangeSalePriceAsync(string itemNo, string branchNo, string operID, decimal oldSalePrice, decimal newSalePrice, string computerName, string vipType, decimal oldVipPrice, decimal newVipPrice, string errorMsg) {
            this.ChangeSalePriceAsync(itemNo, branchNo, operID, oldSalePrice, newSalePrice, computerName, vipType, oldVipPrice, newVipPrice, errorMsg, null);
        }

        /// <remarks/>
        public void ChangeSalePriceAsync(string itemNo, string branchNo, string operID, decimal oldSalePrice, decimal newSalePrice, string computerName, string vipType, decimal oldVipPrice, decimal newVipPrice, string errorMsg, object userState) {
            if ((this.ChangeSalePriceOperationCompleted == null)) {
                this.ChangeSalePriceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangeSalePriceOperationCompleted);
            }
            this.InvokeAsync("ChangeSalePrice", new object[] {
                        itemNo,
                        branchNo,
                        operID,
                        oldSalePrice,
                        newSalePrice,
                        computerName,
                        vipType,
                        oldVipPrice,
                        newVipPrice,
                        errorMsg}, this.ChangeSalePriceOperationCompleted, userState);
        }
        
        private void OnChangeSalePriceOperationCompleted(object arg) {
            if ((this.ChangeSalePriceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangeSalePriceCompleted(this, new ChangeSalePriceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetVipSaleOfThree", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVipSaleOfThree(string card_id) {
            object[] results = this.Invoke("GetVipSaleOfThree", new object[] {
                        card_id});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetVipSaleOfThreeAsync(string card_id) {
            this.GetVipSaleOfThreeAsync(card_id, null);
        }

        /// <remarks/>
        public void GetVipSaleOfThreeAsync(string card_id, object userState) {
            if ((this.GetVipSaleOfThreeOperationCompleted == null)) {
                this.GetVipSaleOfThreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipSaleOfThreeOperationCompleted);
            }
            this.InvokeAsync("GetVipSaleOfThree", new object[] {
                        card_id}, this.GetVipSaleOfThreeOperationCompleted, userState);
        }
        
        private void OnGetVipSaleOfThreeOperationCompleted(object arg) {
            if ((this.GetVipSaleOfThreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipSaleOfThreeCompleted(this, new GetVipSaleOfThreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetCHOrderNewByWhere", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCHOrderNewByWhere(string currentBranchNo, string branchNo, string strwhere) {
            object[] results = this.Invoke("GetCHOrderNewByWhere", new object[] {
                        currentBranchNo,
                        branchNo,
                        strwhere});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetCHOrderNewByWhereAsync(string currentBranchNo, string branchNo, string strwhere) {
            this.GetCHOrderNewByWhereAsync(currentBranchNo, branchNo, strwhere, null);
        }

        /// <remarks/>
        public void GetCHOrderNewByWhereAsync(string currentBranchNo, string branchNo, string strwhere, object userState) {
            if ((this.GetCHOrderNewByWhereOperationCompleted == null)) {
                this.GetCHOrderNewByWhereOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCHOrderNewByWhereOperationCompleted);
            }
            this.InvokeAsync("GetCHOrderNewByWhere", new object[] {
                        currentBranchNo,
                        branchNo,
                        strwhere}, this.GetCHOrderNewByWhereOperationCompleted, userState);
        }
        
        private void OnGetCHOrderNewByWhereOperationCompleted(object arg) {
            if ((this.GetCHOrderNewByWhereCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCHOrderNewByWhereCompleted(this, new GetCHOrderNewByWhereCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/UploadVipBirthdayPlanFlow", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadVipBirthdayPlanFlow(System.Data.DataTable dtFlow) {
            object[] results = this.Invoke("UploadVipBirthdayPlanFlow", new object[] {
                        dtFlow});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UploadVipBirthdayPlanFlowAsync(System.Data.DataTable dtFlow) {
            this.UploadVipBirthdayPlanFlowAsync(dtFlow, null);
        }

        /// <remarks/>
        public void UploadVipBirthdayPlanFlowAsync(System.Data.DataTable dtFlow, object userState) {
            if ((this.UploadVipBirthdayPlanFlowOperationCompleted == null)) {
                this.UploadVipBirthdayPlanFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadVipBirthdayPlanFlowOperationCompleted);
            }
            this.InvokeAsync("UploadVipBirthdayPlanFlow", new object[] {
                        dtFlow}, this.UploadVipBirthdayPlanFlowOperationCompleted, userState);
        }
        
        private void OnUploadVipBirthdayPlanFlowOperationCompleted(object arg) {
            if ((this.UploadVipBirthdayPlanFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadVipBirthdayPlanFlowCompleted(this, new UploadVipBirthdayPlanFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/IsTheMembersEnjoyedABirthdayDiscount", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsTheMembersEnjoyedABirthdayDiscount(string vipCardId) {
            object[] results = this.Invoke("IsTheMembersEnjoyedABirthdayDiscount", new object[] {
                        vipCardId});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsTheMembersEnjoyedABirthdayDiscountAsync(string vipCardId) {
            this.IsTheMembersEnjoyedABirthdayDiscountAsync(vipCardId, null);
        }

        /// <remarks/>
        public void IsTheMembersEnjoyedABirthdayDiscountAsync(string vipCardId, object userState) {
            if ((this.IsTheMembersEnjoyedABirthdayDiscountOperationCompleted == null)) {
                this.IsTheMembersEnjoyedABirthdayDiscountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsTheMembersEnjoyedABirthdayDiscountOperationCompleted);
            }
            this.InvokeAsync("IsTheMembersEnjoyedABirthdayDiscount", new object[] {
                        vipCardId}, this.IsTheMembersEnjoyedABirthdayDiscountOperationCompleted, userState);
        }
        
        private void OnIsTheMembersEnjoyedABirthdayDiscountOperationCompleted(object arg) {
            if ((this.IsTheMembersEnjoyedABirthdayDiscountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsTheMembersEnjoyedABirthdayDiscountCompleted(this, new IsTheMembersEnjoyedABirthdayDiscountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetToRetCHOrderByWhere", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetToRetCHOrderByWhere(string currentBranchNo, string branchNo, string strwhere) {
            object[] results = this.Invoke("GetToRetCHOrderByWhere", new object[] {
                        currentBranchNo,
                        branchNo,
                        strwhere});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetToRetCHOrderByWhereAsync(string currentBranchNo, string branchNo, string strwhere) {
            this.GetToRetCHOrderByWhereAsync(currentBranchNo, branchNo, strwhere, null);
        }

        /// <remarks/>
        public void GetToRetCHOrderByWhereAsync(string currentBranchNo, string branchNo, string strwhere, object userState) {
            if ((this.GetToRetCHOrderByWhereOperationCompleted == null)) {
                this.GetToRetCHOrderByWhereOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetToRetCHOrderByWhereOperationCompleted);
            }
            this.InvokeAsync("GetToRetCHOrderByWhere", new object[] {
                        currentBranchNo,
                        branchNo,
                        strwhere}, this.GetToRetCHOrderByWhereOperationCompleted, userState);
        }
        
        private void OnGetToRetCHOrderByWhereOperationCompleted(object arg) {
            if ((this.GetToRetCHOrderByWhereCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetToRetCHOrderByWhereCompleted(this, new GetToRetCHOrderByWhereCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/DealCHOrder", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DealCHOrder(string sheet_no, string orderState, string backReason) {
            object[] results = this.Invoke("DealCHOrder", new object[] {
                        sheet_no,
                        orderState,
                        backReason});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DealCHOrderAsync(string sheet_no, string orderState, string backReason) {
            this.DealCHOrderAsync(sheet_no, orderState, backReason, null);
        }

        /// <remarks/>
        public void DealCHOrderAsync(string sheet_no, string orderState, string backReason, object userState) {
            if ((this.DealCHOrderOperationCompleted == null)) {
                this.DealCHOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDealCHOrderOperationCompleted);
            }
            this.InvokeAsync("DealCHOrder", new object[] {
                        sheet_no,
                        orderState,
                        backReason}, this.DealCHOrderOperationCompleted, userState);
        }
        
        private void OnDealCHOrderOperationCompleted(object arg) {
            if ((this.DealCHOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DealCHOrderCompleted(this, new DealCHOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/DealCHOrderDeatil", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DealCHOrderDeatil(string sheet_no, string item_no, decimal num_price, decimal num_num) {
            object[] results = this.Invoke("DealCHOrderDeatil", new object[] {
                        sheet_no,
                        item_no,
                        num_price,
                        num_num});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DealCHOrderDeatilAsync(string sheet_no, string item_no, decimal num_price, decimal num_num) {
            this.DealCHOrderDeatilAsync(sheet_no, item_no, num_price, num_num, null);
        }

        /// <remarks/>
        public void DealCHOrderDeatilAsync(string sheet_no, string item_no, decimal num_price, decimal num_num, object userState) {
            if ((this.DealCHOrderDeatilOperationCompleted == null)) {
                this.DealCHOrderDeatilOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDealCHOrderDeatilOperationCompleted);
            }
            this.InvokeAsync("DealCHOrderDeatil", new object[] {
                        sheet_no,
                        item_no,
                        num_price,
                        num_num}, this.DealCHOrderDeatilOperationCompleted, userState);
        }
        
        private void OnDealCHOrderDeatilOperationCompleted(object arg) {
            if ((this.DealCHOrderDeatilCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DealCHOrderDeatilCompleted(this, new DealCHOrderDeatilCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/UpdateCHOrderNewState", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateCHOrderNewState(string strType, string sheet_no, string curFlowID, string modify_oper) {
            object[] results = this.Invoke("UpdateCHOrderNewState", new object[] {
                        strType,
                        sheet_no,
                        curFlowID,
                        modify_oper});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateCHOrderNewStateAsync(string strType, string sheet_no, string curFlowID, string modify_oper) {
            this.UpdateCHOrderNewStateAsync(strType, sheet_no, curFlowID, modify_oper, null);
        }

        /// <remarks/>
        public void UpdateCHOrderNewStateAsync(string strType, string sheet_no, string curFlowID, string modify_oper, object userState) {
            if ((this.UpdateCHOrderNewStateOperationCompleted == null)) {
                this.UpdateCHOrderNewStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCHOrderNewStateOperationCompleted);
            }
            this.InvokeAsync("UpdateCHOrderNewState", new object[] {
                        strType,
                        sheet_no,
                        curFlowID,
                        modify_oper}, this.UpdateCHOrderNewStateOperationCompleted, userState);
        }
        
        private void OnUpdateCHOrderNewStateOperationCompleted(object arg) {
            if ((this.UpdateCHOrderNewStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateCHOrderNewStateCompleted(this, new UpdateCHOrderNewStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetCHOrderNewDetail", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCHOrderNewDetail(string sheet_no) {
            object[] results = this.Invoke("GetCHOrderNewDetail", new object[] {
                        sheet_no});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetCHOrderNewDetailAsync(string sheet_no) {
            this.GetCHOrderNewDetailAsync(sheet_no, null);
        }

        /// <remarks/>
        public void GetCHOrderNewDetailAsync(string sheet_no, object userState) {
            if ((this.GetCHOrderNewDetailOperationCompleted == null)) {
                this.GetCHOrderNewDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCHOrderNewDetailOperationCompleted);
            }
            this.InvokeAsync("GetCHOrderNewDetail", new object[] {
                        sheet_no}, this.GetCHOrderNewDetailOperationCompleted, userState);
        }
        
        private void OnGetCHOrderNewDetailOperationCompleted(object arg) {
            if ((this.GetCHOrderNewDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCHOrderNewDetailCompleted(this, new GetCHOrderNewDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/CheckNewChOrderNew", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CheckNewChOrderNew(string branchNo) {
            object[] results = this.Invoke("CheckNewChOrderNew", new object[] {
                        branchNo});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void CheckNewChOrderNewAsync(string branchNo) {
            this.CheckNewChOrderNewAsync(branchNo, null);
        }

        /// <remarks/>
        public void CheckNewChOrderNewAsync(string branchNo, object userState) {
            if ((this.CheckNewChOrderNewOperationCompleted == null)) {
                this.CheckNewChOrderNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckNewChOrderNewOperationCompleted);
            }
            this.InvokeAsync("CheckNewChOrderNew", new object[] {
                        branchNo}, this.CheckNewChOrderNewOperationCompleted, userState);
        }
        
        private void OnCheckNewChOrderNewOperationCompleted(object arg) {
            if ((this.CheckNewChOrderNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckNewChOrderNewCompleted(this, new CheckNewChOrderNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/UpdateOrderState", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateOrderState(string funcName, string online_billno, string businessType, string reason, string offline_branchNo, ref string errMsg, ref string errStatus, bool isDemo) {
            object[] results = this.Invoke("UpdateOrderState", new object[] {
                        funcName,
                        online_billno,
                        businessType,
                        reason,
                        offline_branchNo,
                        errMsg,
                        errStatus,
                        isDemo});
            errMsg = ((string)(results[1]));
            errStatus = ((string)(results[2]));
            return ((bool)(results[0]));
		}

        /// <remarks/>
        public void UpdateOrderStateAsync(string funcName, string online_billno, string businessType, string reason, string offline_branchNo, string errMsg, string errStatus, bool isDemo) {
            this.UpdateOrderStateAsync(funcName, online_billno, businessType, reason, offline_branchNo, errMsg, errStatus, isDemo, null);
		}

		/// <remarks/>
		public void UpdateOrderStateAsync(string funcName, string online_billno, string businessType, string reason, string offline_branchNo, string errMsg, string errStatus, bool isDemo, object userState) {
			if ((this.UpdateOrderStateOperationCompleted == null)) {
				this.UpdateOrderStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateOrderStateOperationCompleted);
			}
			this.InvokeAsync("UpdateOrderState", new object[] {
						funcName,
						online_billno,
						businessType,
						reason,
						offline_branchNo,
						errMsg,
						errStatus,
						isDemo}, this.UpdateOrderStateOperationCompleted, userState);
		}
		
		private void OnUpdateOrderStateOperationCompleted(object arg) {
			if ((this.UpdateOrderStateCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.UpdateOrderStateCompleted(this, new UpdateOrderStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/QueryOrderState", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
		
		/// <remarks/>
		public void QueryOrderStateAsync(string funcName, string online_billno, string businessType, string reason, string offline_branchNo, string errMsg, string errStatus, string Status, string refundStatus, bool isDemo) {
			this.QueryOrderStateAsync(funcName, online_billno, businessType, reason, offline_branchNo, errMsg, errStatus, Status, refundStatus, isDemo, null);
		}
		
		/// <remarks/>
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
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/UpdateRetApplyState", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public bool UpdateRetApplyState(string orderno, string branchNo, string businessType, string orderState) {
			object[] results = this.Invoke("UpdateRetApplyState", new object[] {
						orderno,
						branchNo,
						businessType,
						orderState});
			return ((bool)(results[0]));
		}
		
		/// <remarks/>
		public void UpdateRetApplyStateAsync(string orderno, string branchNo, string businessType, string orderState) {
			this.UpdateRetApplyStateAsync(orderno, branchNo, businessType, orderState, null);
		}
		
		/// <remarks/>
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
		
		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetItemInfoByBas", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public System.Data.DataTable GetItemInfoByBas(string where, bool IsSelectSingle, string branch_no, string itemNo) {
			object[] results = this.Invoke("GetItemInfoByBas", new object[] {
						where,
						IsSelectSingle,
						branch_no,
						itemNo});
			return ((System.Data.DataTable)(results[0]));
		}

		/// <remarks/>
		public void GetItemInfoByBasAsync(string where, bool IsSelectSingle, string branch_no, string itemNo) {
			this.GetItemInfoByBasAsync(where, IsSelectSingle, branch_no, itemNo, null);
		}
    }
}

#pragma warning restore 1591
