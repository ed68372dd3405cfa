#pragma warning disable 1591

namespace POSUpdate.WebServicePosInfo {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PosServiceSoap", Namespace="http://ishop4.evmetor.com.cn/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntityDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseSheetDetailDTO))]
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void UpdateGiftAsync(string branchNo, string cashierNo, string giftcertNo, string flowNo, bool isCertUse, bool IsUse, object userState) {
            if ((this.UpdateGiftOperationCompleted == null)) {
                this.UpdateGiftOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateGiftOperationCompleted);
            }
            this.InvokeAsync("UpdateGift", new object[] {
                        branchNo,
                        cashierNo,
                        giftcertNo,
                        flowNo,
                        isCertUse,
                        IsUse}, this.UpdateGiftOperationCompleted, userState);
        }
        
        private void OnUpdateGiftOperationCompleted(object arg) {
            if ((this.UpdateGiftCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateGiftCompleted(this, new UpdateGiftCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/UpdateSoldqty", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateSoldqty(decimal newsale, decimal flowno) {
            object[] results = this.Invoke("UpdateSoldqty", new object[] {
                        newsale,
                        flowno});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateSoldqtyAsync(decimal newsale, decimal flowno) {
            this.UpdateSoldqtyAsync(newsale, flowno, null);
        }
        
        /// <remarks/>
        public void UpdateSoldqtyAsync(decimal newsale, decimal flowno, object userState) {
            if ((this.UpdateSoldqtyOperationCompleted == null)) {
                this.UpdateSoldqtyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateSoldqtyOperationCompleted);
            }
            this.InvokeAsync("UpdateSoldqty", new object[] {
                        newsale,
                        flowno}, this.UpdateSoldqtyOperationCompleted, userState);
        }
        
        private void OnUpdateSoldqtyOperationCompleted(object arg) {
            if ((this.UpdateSoldqtyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateSoldqtyCompleted(this, new UpdateSoldqtyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetResidualAmtByVip", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetResidualAmtByVip(string cardid) {
            object[] results = this.Invoke("GetResidualAmtByVip", new object[] {
                        cardid});
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GetResidualAmtByVipAsync(string cardid) {
            this.GetResidualAmtByVipAsync(cardid, null);
        }
        
        /// <remarks/>
        public void GetResidualAmtByVipAsync(string cardid, object userState) {
            if ((this.GetResidualAmtByVipOperationCompleted == null)) {
                this.GetResidualAmtByVipOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResidualAmtByVipOperationCompleted);
            }
            this.InvokeAsync("GetResidualAmtByVip", new object[] {
                        cardid}, this.GetResidualAmtByVipOperationCompleted, userState);
        }
        
        private void OnGetResidualAmtByVipOperationCompleted(object arg) {
            if ((this.GetResidualAmtByVipCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResidualAmtByVipCompleted(this, new GetResidualAmtByVipCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetItemStockQty", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetItemStockQty(string branchNo, string itemNo) {
            object[] results = this.Invoke("GetItemStockQty", new object[] {
                        branchNo,
                        itemNo});
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GetItemStockQtyAsync(string branchNo, string itemNo) {
            this.GetItemStockQtyAsync(branchNo, itemNo, null);
        }
        
        /// <remarks/>
        public void GetItemStockQtyAsync(string branchNo, string itemNo, object userState) {
            if ((this.GetItemStockQtyOperationCompleted == null)) {
                this.GetItemStockQtyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetItemStockQtyOperationCompleted);
            }
            this.InvokeAsync("GetItemStockQty", new object[] {
                        branchNo,
                        itemNo}, this.GetItemStockQtyOperationCompleted, userState);
        }
        
        private void OnGetItemStockQtyOperationCompleted(object arg) {
            if ((this.GetItemStockQtyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetItemStockQtyCompleted(this, new GetItemStockQtyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetStoreStockQty", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetStoreStockQty(string storeNo, string cashierNo) {
            object[] results = this.Invoke("GetStoreStockQty", new object[] {
                        storeNo,
                        cashierNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetStoreStockQtyAsync(string storeNo, string cashierNo) {
            this.GetStoreStockQtyAsync(storeNo, cashierNo, null);
        }
        
        /// <remarks/>
        public void GetStoreStockQtyAsync(string storeNo, string cashierNo, object userState) {
            if ((this.GetStoreStockQtyOperationCompleted == null)) {
                this.GetStoreStockQtyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStoreStockQtyOperationCompleted);
            }
            this.InvokeAsync("GetStoreStockQty", new object[] {
                        storeNo,
                        cashierNo}, this.GetStoreStockQtyOperationCompleted, userState);
        }
        
        private void OnGetStoreStockQtyOperationCompleted(object arg) {
            if ((this.GetStoreStockQtyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStoreStockQtyCompleted(this, new GetStoreStockQtyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetItemBarcodeStockQty", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetItemBarcodeStockQty(string branchNo, string itemNo, string barcode) {
            object[] results = this.Invoke("GetItemBarcodeStockQty", new object[] {
                        branchNo,
                        itemNo,
                        barcode});
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GetItemBarcodeStockQtyAsync(string branchNo, string itemNo, string barcode) {
            this.GetItemBarcodeStockQtyAsync(branchNo, itemNo, barcode, null);
        }
        
        /// <remarks/>
        public void GetItemBarcodeStockQtyAsync(string branchNo, string itemNo, string barcode, object userState) {
            if ((this.GetItemBarcodeStockQtyOperationCompleted == null)) {
                this.GetItemBarcodeStockQtyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetItemBarcodeStockQtyOperationCompleted);
            }
            this.InvokeAsync("GetItemBarcodeStockQty", new object[] {
                        branchNo,
                        itemNo,
                        barcode}, this.GetItemBarcodeStockQtyOperationCompleted, userState);
        }
        
        private void OnGetItemBarcodeStockQtyOperationCompleted(object arg) {
            if ((this.GetItemBarcodeStockQtyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetItemBarcodeStockQtyCompleted(this, new GetItemBarcodeStockQtyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetItemDaysum", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetItemDaysum(string branchNo, string itemNo) {
            object[] results = this.Invoke("GetItemDaysum", new object[] {
                        branchNo,
                        itemNo});
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GetItemDaysumAsync(string branchNo, string itemNo) {
            this.GetItemDaysumAsync(branchNo, itemNo, null);
        }
        
        /// <remarks/>
        public void GetItemDaysumAsync(string branchNo, string itemNo, object userState) {
            if ((this.GetItemDaysumOperationCompleted == null)) {
                this.GetItemDaysumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetItemDaysumOperationCompleted);
            }
            this.InvokeAsync("GetItemDaysum", new object[] {
                        branchNo,
                        itemNo}, this.GetItemDaysumOperationCompleted, userState);
        }
        
        private void OnGetItemDaysumOperationCompleted(object arg) {
            if ((this.GetItemDaysumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetItemDaysumCompleted(this, new GetItemDaysumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/CheckVipExistByCardNo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CheckVipExistByCardNo(string cardNo, bool isSav) {
            object[] results = this.Invoke("CheckVipExistByCardNo", new object[] {
                        cardNo,
                        isSav});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void CheckVipExistByCardNoAsync(string cardNo, bool isSav) {
            this.CheckVipExistByCardNoAsync(cardNo, isSav, null);
        }
        
        /// <remarks/>
        public void CheckVipExistByCardNoAsync(string cardNo, bool isSav, object userState) {
            if ((this.CheckVipExistByCardNoOperationCompleted == null)) {
                this.CheckVipExistByCardNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckVipExistByCardNoOperationCompleted);
            }
            this.InvokeAsync("CheckVipExistByCardNo", new object[] {
                        cardNo,
                        isSav}, this.CheckVipExistByCardNoOperationCompleted, userState);
        }
        
        private void OnCheckVipExistByCardNoOperationCompleted(object arg) {
            if ((this.CheckVipExistByCardNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckVipExistByCardNoCompleted(this, new CheckVipExistByCardNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/CheckVipExistByOther", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CheckVipExistByOther(string strInput, bool isSav) {
            object[] results = this.Invoke("CheckVipExistByOther", new object[] {
                        strInput,
                        isSav});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void CheckVipExistByOtherAsync(string strInput, bool isSav) {
            this.CheckVipExistByOtherAsync(strInput, isSav, null);
        }
        
        /// <remarks/>
        public void CheckVipExistByOtherAsync(string strInput, bool isSav, object userState) {
            if ((this.CheckVipExistByOtherOperationCompleted == null)) {
                this.CheckVipExistByOtherOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckVipExistByOtherOperationCompleted);
            }
            this.InvokeAsync("CheckVipExistByOther", new object[] {
                        strInput,
                        isSav}, this.CheckVipExistByOtherOperationCompleted, userState);
        }
        
        private void OnCheckVipExistByOtherOperationCompleted(object arg) {
            if ((this.CheckVipExistByOtherCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckVipExistByOtherCompleted(this, new CheckVipExistByOtherCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetVipIDByOther", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetVipIDByOther(string strInput, bool isSav) {
            object[] results = this.Invoke("GetVipIDByOther", new object[] {
                        strInput,
                        isSav});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetVipIDByOtherAsync(string strInput, bool isSav) {
            this.GetVipIDByOtherAsync(strInput, isSav, null);
        }
        
        /// <remarks/>
        public void GetVipIDByOtherAsync(string strInput, bool isSav, object userState) {
            if ((this.GetVipIDByOtherOperationCompleted == null)) {
                this.GetVipIDByOtherOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipIDByOtherOperationCompleted);
            }
            this.InvokeAsync("GetVipIDByOther", new object[] {
                        strInput,
                        isSav}, this.GetVipIDByOtherOperationCompleted, userState);
        }
        
        private void OnGetVipIDByOtherOperationCompleted(object arg) {
            if ((this.GetVipIDByOtherCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipIDByOtherCompleted(this, new GetVipIDByOtherCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetVipListByCardNo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVipListByCardNo(string cardNo) {
            object[] results = this.Invoke("GetVipListByCardNo", new object[] {
                        cardNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetVipListByCardNoAsync(string cardNo) {
            this.GetVipListByCardNoAsync(cardNo, null);
        }
        
        /// <remarks/>
        public void GetVipListByCardNoAsync(string cardNo, object userState) {
            if ((this.GetVipListByCardNoOperationCompleted == null)) {
                this.GetVipListByCardNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipListByCardNoOperationCompleted);
            }
            this.InvokeAsync("GetVipListByCardNo", new object[] {
                        cardNo}, this.GetVipListByCardNoOperationCompleted, userState);
        }
        
        private void OnGetVipListByCardNoOperationCompleted(object arg) {
            if ((this.GetVipListByCardNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipListByCardNoCompleted(this, new GetVipListByCardNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetVipListByOther", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVipListByOther(string strInput, bool isSav) {
            object[] results = this.Invoke("GetVipListByOther", new object[] {
                        strInput,
                        isSav});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetVipListByOtherAsync(string strInput, bool isSav) {
            this.GetVipListByOtherAsync(strInput, isSav, null);
        }
        
        /// <remarks/>
        public void GetVipListByOtherAsync(string strInput, bool isSav, object userState) {
            if ((this.GetVipListByOtherOperationCompleted == null)) {
                this.GetVipListByOtherOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipListByOtherOperationCompleted);
            }
            this.InvokeAsync("GetVipListByOther", new object[] {
                        strInput,
                        isSav}, this.GetVipListByOtherOperationCompleted, userState);
        }
        
        private void OnGetVipListByOtherOperationCompleted(object arg) {
            if ((this.GetVipListByOtherCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipListByOtherCompleted(this, new GetVipListByOtherCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetVipTypeInfo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVipTypeInfo(string strNo) {
            object[] results = this.Invoke("GetVipTypeInfo", new object[] {
                        strNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetVipTypeInfoAsync(string strNo) {
            this.GetVipTypeInfoAsync(strNo, null);
        }
        
        /// <remarks/>
        public void GetVipTypeInfoAsync(string strNo, object userState) {
            if ((this.GetVipTypeInfoOperationCompleted == null)) {
                this.GetVipTypeInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipTypeInfoOperationCompleted);
            }
            this.InvokeAsync("GetVipTypeInfo", new object[] {
                        strNo}, this.GetVipTypeInfoOperationCompleted, userState);
        }
        
        private void OnGetVipTypeInfoOperationCompleted(object arg) {
            if ((this.GetVipTypeInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipTypeInfoCompleted(this, new GetVipTypeInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/UpdateVipInfo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateVipInfo(string cardId, string cardNo, string cardType, decimal remainAcc, decimal decNum, string branchNo, string operId, string memo, string flowNo) {
            object[] results = this.Invoke("UpdateVipInfo", new object[] {
                        cardId,
                        cardNo,
                        cardType,
                        remainAcc,
                        decNum,
                        branchNo,
                        operId,
                        memo,
                        flowNo});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateVipInfoAsync(string cardId, string cardNo, string cardType, decimal remainAcc, decimal decNum, string branchNo, string operId, string memo, string flowNo) {
            this.UpdateVipInfoAsync(cardId, cardNo, cardType, remainAcc, decNum, branchNo, operId, memo, flowNo, null);
        }
        
        /// <remarks/>
        public void UpdateVipInfoAsync(string cardId, string cardNo, string cardType, decimal remainAcc, decimal decNum, string branchNo, string operId, string memo, string flowNo, object userState) {
            if ((this.UpdateVipInfoOperationCompleted == null)) {
                this.UpdateVipInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateVipInfoOperationCompleted);
            }
            this.InvokeAsync("UpdateVipInfo", new object[] {
                        cardId,
                        cardNo,
                        cardType,
                        remainAcc,
                        decNum,
                        branchNo,
                        operId,
                        memo,
                        flowNo}, this.UpdateVipInfoOperationCompleted, userState);
        }
        
        private void OnUpdateVipInfoOperationCompleted(object arg) {
            if ((this.UpdateVipInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateVipInfoCompleted(this, new UpdateVipInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetBillSaleAmt", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetBillSaleAmt(string branchNo, string flowNo) {
            object[] results = this.Invoke("GetBillSaleAmt", new object[] {
                        branchNo,
                        flowNo});
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GetBillSaleAmtAsync(string branchNo, string flowNo) {
            this.GetBillSaleAmtAsync(branchNo, flowNo, null);
        }
        
        /// <remarks/>
        public void GetBillSaleAmtAsync(string branchNo, string flowNo, object userState) {
            if ((this.GetBillSaleAmtOperationCompleted == null)) {
                this.GetBillSaleAmtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBillSaleAmtOperationCompleted);
            }
            this.InvokeAsync("GetBillSaleAmt", new object[] {
                        branchNo,
                        flowNo}, this.GetBillSaleAmtOperationCompleted, userState);
        }
        
        private void OnGetBillSaleAmtOperationCompleted(object arg) {
            if ((this.GetBillSaleAmtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBillSaleAmtCompleted(this, new GetBillSaleAmtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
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
    }
}

#pragma warning restore 1591
