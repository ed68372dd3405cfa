namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;

#pragma warning disable 1591

    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public void GetDriverListAsync(string keyword, string branchNo, string operId, object userState) {
            if ((this.GetDriverListOperationCompleted == null)) {
                this.GetDriverListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDriverListOperationCompleted);
            }
            this.InvokeAsync("GetDriverList", new object[] {
                        keyword,
                        branchNo,
                        operId}, this.GetDriverListOperationCompleted, userState);
        }

        private void OnGetDriverListOperationCompleted(object arg) {
            if ((this.GetDriverListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDriverListCompleted(this, new GetDriverListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetRecordSheetList", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRecordSheetList(string keyword, string branchNo, string operId, string operDate) {
            object[] results = this.Invoke("GetRecordSheetList", new object[] {
                        keyword,
                        branchNo,
                        operId,
                        operDate});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetRecordSheetListAsync(string keyword, string branchNo, string operId, string operDate) {
            this.GetRecordSheetListAsync(keyword, branchNo, operId, operDate, null);
        }

        public void GetRecordSheetListAsync(string keyword, string branchNo, string operId, string operDate, object userState) {
            if ((this.GetRecordSheetListOperationCompleted == null)) {
                this.GetRecordSheetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRecordSheetListOperationCompleted);
            }
            this.InvokeAsync("GetRecordSheetList", new object[] {
                        keyword,
                        branchNo,
                        operId,
                        operDate}, this.GetRecordSheetListOperationCompleted, userState);
        }

        private void OnGetRecordSheetListOperationCompleted(object arg) {
            if ((this.GetRecordSheetListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRecordSheetListCompleted(this, new GetRecordSheetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetRecordGuideByNo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRecordGuideByNo(string record_no) {
            object[] results = this.Invoke("GetRecordGuideByNo", new object[] {
                        record_no});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetRecordGuideByNoAsync(string record_no) {
            this.GetRecordGuideByNoAsync(record_no, null);
        }

        public void GetRecordGuideByNoAsync(string record_no, object userState) {
            if ((this.GetRecordGuideByNoOperationCompleted == null)) {
                this.GetRecordGuideByNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRecordGuideByNoOperationCompleted);
            }
            this.InvokeAsync("GetRecordGuideByNo", new object[] {
                        record_no}, this.GetRecordGuideByNoOperationCompleted, userState);
        }

        private void OnGetRecordGuideByNoOperationCompleted(object arg) {
            if ((this.GetRecordGuideByNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRecordGuideByNoCompleted(this, new GetRecordGuideByNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/InsertGuide", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertGuide(ref string guideNo, string guideName, string guideClsNo, string sex, string branchNo, string phone, string memo, string operId, string bank_name, string bank_address, string bank_cardno, decimal sale_discount, string pay_way) {
            object[] results = this.Invoke("InsertGuide", new object[] {
                        guideNo,
                        guideName,
                        guideClsNo,
                        sex,
                        branchNo,
                        phone,
                        memo,
                        operId,
                        bank_name,
                        bank_address,
                        bank_cardno,
                        sale_discount,
                        pay_way});
            guideNo = ((string)(results[1]));
            return ((bool)(results[0]));
        }

        public void InsertGuideAsync(string guideNo, string guideName, string guideClsNo, string sex, string branchNo, string phone, string memo, string operId, string bank_name, string bank_address, string bank_cardno, decimal sale_discount, string pay_way) {
            this.InsertGuideAsync(guideNo, guideName, guideClsNo, sex, branchNo, phone, memo, operId, bank_name, bank_address, bank_cardno, sale_discount, pay_way, null);
        }

        public void InsertGuideAsync(string guideNo, string guideName, string guideClsNo, string sex, string branchNo, string phone, string memo, string operId, string bank_name, string bank_address, string bank_cardno, decimal sale_discount, string pay_way, object userState) {
            if ((this.InsertGuideOperationCompleted == null)) {
                this.InsertGuideOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertGuideOperationCompleted);
            }
            this.InvokeAsync("InsertGuide", new object[] {
                        guideNo,
                        guideName,
                        guideClsNo,
                        sex,
                        branchNo,
                        phone,
                        memo,
                        operId,
                        bank_name,
                        bank_address,
                        bank_cardno,
                        sale_discount,
                        pay_way}, this.InsertGuideOperationCompleted, userState);
        }

        private void OnInsertGuideOperationCompleted(object arg) {
            if ((this.InsertGuideCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertGuideCompleted(this, new InsertGuideCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/InsertAgency", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertAgency(string agencyNo, string agencyName, string agencyClsNo, string provinceNo, string address, string contactPerson, string phone, string memo, string operId, string bank_name, string bank_address, string bank_cardno, string pay_way, string parent_agency) {
            object[] results = this.Invoke("InsertAgency", new object[] {
                        agencyNo,
                        agencyName,
                        agencyClsNo,
                        provinceNo,
                        address,
                        contactPerson,
                        phone,
                        memo,
                        operId,
                        bank_name,
                        bank_address,
                        bank_cardno,
                        pay_way,
                        parent_agency});
            return ((bool)(results[0]));
        }

        public void InsertAgencyAsync(string agencyNo, string agencyName, string agencyClsNo, string provinceNo, string address, string contactPerson, string phone, string memo, string operId, string bank_name, string bank_address, string bank_cardno, string pay_way, string parent_agency) {
            this.InsertAgencyAsync(agencyNo, agencyName, agencyClsNo, provinceNo, address, contactPerson, phone, memo, operId, bank_name, bank_address, bank_cardno, pay_way, parent_agency, null);
        }

        public void InsertAgencyAsync(string agencyNo, string agencyName, string agencyClsNo, string provinceNo, string address, string contactPerson, string phone, string memo, string operId, string bank_name, string bank_address, string bank_cardno, string pay_way, string parent_agency, object userState) {
            if ((this.InsertAgencyOperationCompleted == null)) {
                this.InsertAgencyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertAgencyOperationCompleted);
            }
            this.InvokeAsync("InsertAgency", new object[] {
                        agencyNo,
                        agencyName,
                        agencyClsNo,
                        provinceNo,
                        address,
                        contactPerson,
                        phone,
                        memo,
                        operId,
                        bank_name,
                        bank_address,
                        bank_cardno,
                        pay_way,
                        parent_agency}, this.InsertAgencyOperationCompleted, userState);
        }

        private void OnInsertAgencyOperationCompleted(object arg) {
            if ((this.InsertAgencyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertAgencyCompleted(this, new InsertAgencyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetVipGiftGoodsInfo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVipGiftGoodsInfo(string cardID, string branchNo) {
            object[] results = this.Invoke("GetVipGiftGoodsInfo", new object[] {
                        cardID,
                        branchNo});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetVipGiftGoodsInfoAsync(string cardID, string branchNo) {
            this.GetVipGiftGoodsInfoAsync(cardID, branchNo, null);
        }

        public void GetVipGiftGoodsInfoAsync(string cardID, string branchNo, object userState) {
            if ((this.GetVipGiftGoodsInfoOperationCompleted == null)) {
                this.GetVipGiftGoodsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipGiftGoodsInfoOperationCompleted);
            }
            this.InvokeAsync("GetVipGiftGoodsInfo", new object[] {
                        cardID,
                        branchNo}, this.GetVipGiftGoodsInfoOperationCompleted, userState);
        }

        private void OnGetVipGiftGoodsInfoOperationCompleted(object arg) {
            if ((this.GetVipGiftGoodsInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipGiftGoodsInfoCompleted(this, new GetVipGiftGoodsInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/UpdateVipGiftGoodsStatus", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateVipGiftGoodsStatus(string strFlowID, string getOperID, string getBranchNo) {
            this.Invoke("UpdateVipGiftGoodsStatus", new object[] {
                        strFlowID,
                        getOperID,
                        getBranchNo});
        }

        public void UpdateVipGiftGoodsStatusAsync(string strFlowID, string getOperID, string getBranchNo) {
            this.UpdateVipGiftGoodsStatusAsync(strFlowID, getOperID, getBranchNo, null);
        }

        public void UpdateVipGiftGoodsStatusAsync(string strFlowID, string getOperID, string getBranchNo, object userState) {
            if ((this.UpdateVipGiftGoodsStatusOperationCompleted == null)) {
                this.UpdateVipGiftGoodsStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateVipGiftGoodsStatusOperationCompleted);
            }
            this.InvokeAsync("UpdateVipGiftGoodsStatus", new object[] {
                        strFlowID,
                        getOperID,
                        getBranchNo}, this.UpdateVipGiftGoodsStatusOperationCompleted, userState);
        }

        private void OnUpdateVipGiftGoodsStatusOperationCompleted(object arg) {
            if ((this.UpdateVipGiftGoodsStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateVipGiftGoodsStatusCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetVipCumalativeFullGiftGoodsDic", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetVipCumalativeFullGiftGoodsDic(string cardID, string cardType, string branchNo) {
            object[] results = this.Invoke("GetVipCumalativeFullGiftGoodsDic", new object[] {
                        cardID,
                        cardType,
                        branchNo});
            return ((string)(results[0]));
        }

        public void GetVipCumalativeFullGiftGoodsDicAsync(string cardID, string cardType, string branchNo) {
            this.GetVipCumalativeFullGiftGoodsDicAsync(cardID, cardType, branchNo, null);
        }

        public void GetVipCumalativeFullGiftGoodsDicAsync(string cardID, string cardType, string branchNo, object userState) {
            if ((this.GetVipCumalativeFullGiftGoodsDicOperationCompleted == null)) {
                this.GetVipCumalativeFullGiftGoodsDicOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipCumalativeFullGiftGoodsDicOperationCompleted);
            }
            this.InvokeAsync("GetVipCumalativeFullGiftGoodsDic", new object[] {
                        cardID,
                        cardType,
                        branchNo}, this.GetVipCumalativeFullGiftGoodsDicOperationCompleted, userState);
        }

        private void OnGetVipCumalativeFullGiftGoodsDicOperationCompleted(object arg) {
            if ((this.GetVipCumalativeFullGiftGoodsDicCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipCumalativeFullGiftGoodsDicCompleted(this, new GetVipCumalativeFullGiftGoodsDicCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetVipCumalativeFullGiftGoodsInfo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVipCumalativeFullGiftGoodsInfo(string strSheets) {
            object[] results = this.Invoke("GetVipCumalativeFullGiftGoodsInfo", new object[] {
                        strSheets});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetVipCumalativeFullGiftGoodsInfoAsync(string strSheets) {
            this.GetVipCumalativeFullGiftGoodsInfoAsync(strSheets, null);
        }

        public void GetVipCumalativeFullGiftGoodsInfoAsync(string strSheets, object userState) {
            if ((this.GetVipCumalativeFullGiftGoodsInfoOperationCompleted == null)) {
                this.GetVipCumalativeFullGiftGoodsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipCumalativeFullGiftGoodsInfoOperationCompleted);
            }
            this.InvokeAsync("GetVipCumalativeFullGiftGoodsInfo", new object[] {
                        strSheets}, this.GetVipCumalativeFullGiftGoodsInfoOperationCompleted, userState);
        }

        private void OnGetVipCumalativeFullGiftGoodsInfoOperationCompleted(object arg) {
            if ((this.GetVipCumalativeFullGiftGoodsInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipCumalativeFullGiftGoodsInfoCompleted(this, new GetVipCumalativeFullGiftGoodsInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/SaveVipCumalativeFullGiftGoods", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveVipCumalativeFullGiftGoods(string strInfo, string operID, string branchNo, string saleMan) {
            this.Invoke("SaveVipCumalativeFullGiftGoods", new object[] {
                        strInfo,
                        operID,
                        branchNo,
                        saleMan});
        }

        public void SaveVipCumalativeFullGiftGoodsAsync(string strInfo, string operID, string branchNo, string saleMan) {
            this.SaveVipCumalativeFullGiftGoodsAsync(strInfo, operID, branchNo, saleMan, null);
        }

        public void SaveVipCumalativeFullGiftGoodsAsync(string strInfo, string operID, string branchNo, string saleMan, object userState) {
            if ((this.SaveVipCumalativeFullGiftGoodsOperationCompleted == null)) {
                this.SaveVipCumalativeFullGiftGoodsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveVipCumalativeFullGiftGoodsOperationCompleted);
            }
            this.InvokeAsync("SaveVipCumalativeFullGiftGoods", new object[] {
                        strInfo,
                        operID,
                        branchNo,
                        saleMan}, this.SaveVipCumalativeFullGiftGoodsOperationCompleted, userState);
        }

        private void OnSaveVipCumalativeFullGiftGoodsOperationCompleted(object arg) {
            if ((this.SaveVipCumalativeFullGiftGoodsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveVipCumalativeFullGiftGoodsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetVipMultiAccAmtInfo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVipMultiAccAmtInfo(string strTypeID, string strAccVal, string strAmtVal) {
            object[] results = this.Invoke("GetVipMultiAccAmtInfo", new object[] {
                        strTypeID,
                        strAccVal,
                        strAmtVal});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetVipMultiAccAmtInfoAsync(string strTypeID, string strAccVal, string strAmtVal) {
            this.GetVipMultiAccAmtInfoAsync(strTypeID, strAccVal, strAmtVal, null);
        }

        public void GetVipMultiAccAmtInfoAsync(string strTypeID, string strAccVal, string strAmtVal, object userState) {
            if ((this.GetVipMultiAccAmtInfoOperationCompleted == null)) {
                this.GetVipMultiAccAmtInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipMultiAccAmtInfoOperationCompleted);
            }
            this.InvokeAsync("GetVipMultiAccAmtInfo", new object[] {
                        strTypeID,
                        strAccVal,
                        strAmtVal}, this.GetVipMultiAccAmtInfoOperationCompleted, userState);
        }

        private void OnGetVipMultiAccAmtInfoOperationCompleted(object arg) {
            if ((this.GetVipMultiAccAmtInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipMultiAccAmtInfoCompleted(this, new GetVipMultiAccAmtInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetVipMultiAcc", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVipMultiAcc(string strTypeID, string strAmtVal) {
            object[] results = this.Invoke("GetVipMultiAcc", new object[] {
                        strTypeID,
                        strAmtVal});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetVipMultiAccAsync(string strTypeID, string strAmtVal) {
            this.GetVipMultiAccAsync(strTypeID, strAmtVal, null);
        }

        public void GetVipMultiAccAsync(string strTypeID, string strAmtVal, object userState) {
            if ((this.GetVipMultiAccOperationCompleted == null)) {
                this.GetVipMultiAccOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipMultiAccOperationCompleted);
            }
            this.InvokeAsync("GetVipMultiAcc", new object[] {
                        strTypeID,
                        strAmtVal}, this.GetVipMultiAccOperationCompleted, userState);
        }

        private void OnGetVipMultiAccOperationCompleted(object arg) {
            if ((this.GetVipMultiAccCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipMultiAccCompleted(this, new GetVipMultiAccCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetVipGiftInfo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetVipGiftInfo(string cardId, string cardType, decimal vipCreditAmt, bool isNoticeGiftInfo, string branchNo) {
            object[] results = this.Invoke("GetVipGiftInfo", new object[] {
                        cardId,
                        cardType,
                        vipCreditAmt,
                        isNoticeGiftInfo,
                        branchNo});
            return ((System.Data.DataSet)(results[0]));
        }

        public void GetVipGiftInfoAsync(string cardId, string cardType, decimal vipCreditAmt, bool isNoticeGiftInfo, string branchNo) {
            this.GetVipGiftInfoAsync(cardId, cardType, vipCreditAmt, isNoticeGiftInfo, branchNo, null);
        }

        public void GetVipGiftInfoAsync(string cardId, string cardType, decimal vipCreditAmt, bool isNoticeGiftInfo, string branchNo, object userState) {
            if ((this.GetVipGiftInfoOperationCompleted == null)) {
                this.GetVipGiftInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipGiftInfoOperationCompleted);
            }
            this.InvokeAsync("GetVipGiftInfo", new object[] {
                        cardId,
                        cardType,
                        vipCreditAmt,
                        isNoticeGiftInfo,
                        branchNo}, this.GetVipGiftInfoOperationCompleted, userState);
        }

        private void OnGetVipGiftInfoOperationCompleted(object arg) {
            if ((this.GetVipGiftInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipGiftInfoCompleted(this, new GetVipGiftInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/ChangeCard", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ChangeCard(string oldCard, string newCard, string operID, string branchNo) {
            object[] results = this.Invoke("ChangeCard", new object[] {
                        oldCard,
                        newCard,
                        operID,
                        branchNo});
            return ((int)(results[0]));
        }

        public void ChangeCardAsync(string oldCard, string newCard, string operID, string branchNo) {
            this.ChangeCardAsync(oldCard, newCard, operID, branchNo, null);
        }

        public void ChangeCardAsync(string oldCard, string newCard, string operID, string branchNo, object userState) {
            if ((this.ChangeCardOperationCompleted == null)) {
                this.ChangeCardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangeCardOperationCompleted);
            }
            this.InvokeAsync("ChangeCard", new object[] {
                        oldCard,
                        newCard,
                        operID,
                        branchNo}, this.ChangeCardOperationCompleted, userState);
        }

        private void OnChangeCardOperationCompleted(object arg) {
            if ((this.ChangeCardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangeCardCompleted(this, new ChangeCardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetCertBaseInfo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCertBaseInfo(string cert_code) {
            object[] results = this.Invoke("GetCertBaseInfo", new object[] {
                        cert_code});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetCertBaseInfoAsync(string cert_code) {
            this.GetCertBaseInfoAsync(cert_code, null);
        }

        public void GetCertBaseInfoAsync(string cert_code, object userState) {
            if ((this.GetCertBaseInfoOperationCompleted == null)) {
                this.GetCertBaseInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCertBaseInfoOperationCompleted);
            }
            this.InvokeAsync("GetCertBaseInfo", new object[] {
                        cert_code}, this.GetCertBaseInfoOperationCompleted, userState);
        }

        private void OnGetCertBaseInfoOperationCompleted(object arg) {
            if ((this.GetCertBaseInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCertBaseInfoCompleted(this, new GetCertBaseInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetCertUseBranch", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCertUseBranch(string cert_code) {
            object[] results = this.Invoke("GetCertUseBranch", new object[] {
                        cert_code});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetCertUseBranchAsync(string cert_code) {
            this.GetCertUseBranchAsync(cert_code, null);
        }

        public void GetCertUseBranchAsync(string cert_code, object userState) {
            if ((this.GetCertUseBranchOperationCompleted == null)) {
                this.GetCertUseBranchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCertUseBranchOperationCompleted);
            }
            this.InvokeAsync("GetCertUseBranch", new object[] {
                        cert_code}, this.GetCertUseBranchOperationCompleted, userState);
        }

        private void OnGetCertUseBranchOperationCompleted(object arg) {
            if ((this.GetCertUseBranchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCertUseBranchCompleted(this, new GetCertUseBranchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetCertLimitGoods", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCertLimitGoods(string cert_code) {
            object[] results = this.Invoke("GetCertLimitGoods", new object[] {
                        cert_code});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetCertLimitGoodsAsync(string cert_code) {
            this.GetCertLimitGoodsAsync(cert_code, null);
        }

        public void GetCertLimitGoodsAsync(string cert_code, object userState) {
            if ((this.GetCertLimitGoodsOperationCompleted == null)) {
                this.GetCertLimitGoodsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCertLimitGoodsOperationCompleted);
            }
            this.InvokeAsync("GetCertLimitGoods", new object[] {
                        cert_code}, this.GetCertLimitGoodsOperationCompleted, userState);
        }

        private void OnGetCertLimitGoodsOperationCompleted(object arg) {
            if ((this.GetCertLimitGoodsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCertLimitGoodsCompleted(this, new GetCertLimitGoodsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetMemberUsedCertNums", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetMemberUsedCertNums(string card_id, string certCode) {
            object[] results = this.Invoke("GetMemberUsedCertNums", new object[] {
                        card_id,
                        certCode});
            return ((int)(results[0]));
        }

        public void GetMemberUsedCertNumsAsync(string card_id, string certCode) {
            this.GetMemberUsedCertNumsAsync(card_id, certCode, null);
        }

        public void GetMemberUsedCertNumsAsync(string card_id, string certCode, object userState) {
            if ((this.GetMemberUsedCertNumsOperationCompleted == null)) {
                this.GetMemberUsedCertNumsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMemberUsedCertNumsOperationCompleted);
            }
            this.InvokeAsync("GetMemberUsedCertNums", new object[] {
                        card_id,
                        certCode}, this.GetMemberUsedCertNumsOperationCompleted, userState);
        }
    }

#pragma warning restore 1591
}
