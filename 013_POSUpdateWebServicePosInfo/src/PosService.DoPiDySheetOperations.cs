#pragma warning disable 1591

namespace POSUpdate.WebServicePosInfo {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetSuppliesByFilter", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSuppliesByFilter(string branchNo, string supNo) {
            // The array order must match the service's wrapped parameter order, because Invoke
            // serializes by position; swapping branchNo and supNo here would send each value under
            // the other's element name.
            object[] results = this.Invoke("GetSuppliesByFilter", new object[] {
                        branchNo,
                        supNo});
            // A DataTable comes back in slot 0. If the response carries no table, the cast yields
            // null rather than throwing, so callers should test for null before reading rows.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSuppliesByFilterAsync(string branchNo, string supNo) {
            // Passing null as userState makes this call indistinguishable from other in-flight
            // calls that also passed null, so callers running overlapping lookups should use the
            // longer overload with their own token.
            this.GetSuppliesByFilterAsync(branchNo, supNo, null);
        }
        
        /// <remarks/>
        public void GetSuppliesByFilterAsync(string branchNo, string supNo, object userState) {
            // The delegate is built only on the first async call and then kept, so later calls
            // reuse the same instance instead of allocating a new one each time.
            if ((this.GetSuppliesByFilterOperationCompleted == null)) {
                this.GetSuppliesByFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSuppliesByFilterOperationCompleted);
            }
            // InvokeAsync returns at once. The completion delegate is later posted through the
            // synchronization context captured at this point, so in a UI app it runs on the thread
            // that started the call.
            this.InvokeAsync("GetSuppliesByFilter", new object[] {
                        branchNo,
                        supNo}, this.GetSuppliesByFilterOperationCompleted, userState);
        }
        
        /// <summary>
        /// InvokeAsync passes the completion as a plain object, and the cast below relies on that
        /// object being an InvokeCompletedEventArgs.
        /// </summary>
        private void OnGetSuppliesByFilterOperationCompleted(object arg) {
            // When gm is null the completion is dropped without any notice, including any error
            // the call raised, so a caller that needs the result or the failure must set gm before
            // starting the call.
            if ((this.gm != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed through unchanged. When Error
                // is set, Results may hold nothing usable, so reading the table should wait until
                // Error has been checked.
                this.gm(this, new GetSuppliesByFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetCustomersByFilter", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCustomersByFilter(string branchNo, string supNo, string operId) {
            // Three values go in the order branchNo, supNo, operId. The second parameter is named
            // supNo here just as in the supplier lookup, and the service receives it under that
            // element name.
            object[] results = this.Invoke("GetCustomersByFilter", new object[] {
                        branchNo,
                        supNo,
                        operId});
            // As with the supplier lookup, only slot 0 is read, and a missing table comes back as
            // null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetCustomersByFilterAsync(string branchNo, string supNo, string operId) {
            // This overload forwards with a null userState and leaves starting the call and the
            // delegate setup to the overload below.
            this.GetCustomersByFilterAsync(branchNo, supNo, operId, null);
        }
        
        /// <remarks/>
        public void GetCustomersByFilterAsync(string branchNo, string supNo, string operId, object userState) {
            // Each operation has its own completion field, so caching this delegate has no effect
            // on the other operations' fields.
            if ((this.GetCustomersByFilterOperationCompleted == null)) {
                this.GetCustomersByFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCustomersByFilterOperationCompleted);
            }
            // The same three values in the same order as the blocking call, so both paths put an
            // identical request body on the wire.
            this.InvokeAsync("GetCustomersByFilter", new object[] {
                        branchNo,
                        supNo,
                        operId}, this.GetCustomersByFilterOperationCompleted, userState);
        }
        
        private void OnGetCustomersByFilterOperationCompleted(object arg) {
            // Completion for this operation is passed to gn, and to no other member; when gn is
            // null the outcome is discarded.
            if ((this.gn != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The args are built from the same four InvokeCompletedEventArgs properties used
                // by every completion callback in this class.
                this.gn(this, new GetCustomersByFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetCertbagsInfoList", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCertbagsInfoList(string certb_id, string branch_no) {
            // The snake_case names certb_id and branch_no are the element names the request is
            // serialized with, so renaming these parameters would change the message sent.
            object[] results = this.Invoke("GetCertbagsInfoList", new object[] {
                        certb_id,
                        branch_no});
            // Slot 0 is cast straight to DataTable with no check.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetCertbagsInfoListAsync(string certb_id, string branch_no) {
            // Forwards with a null userState; overlapping calls made this way cannot be told apart
            // by their state.
            this.GetCertbagsInfoListAsync(certb_id, branch_no, null);
        }
        
        /// <remarks/>
        public void GetCertbagsInfoListAsync(string certb_id, string branch_no, object userState) {
            // The delegate is created on first use and kept for every later async call of this
            // operation.
            if ((this.GetCertbagsInfoListOperationCompleted == null)) {
                this.GetCertbagsInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCertbagsInfoListOperationCompleted);
            }
            // The order certb_id, branch_no must match the blocking call's array.
            this.InvokeAsync("GetCertbagsInfoList", new object[] {
                        certb_id,
                        branch_no}, this.GetCertbagsInfoListOperationCompleted, userState);
        }
        
        private void OnGetCertbagsInfoListOperationCompleted(object arg) {
            // Nothing is called when go is null; otherwise go receives this client and the wrapped
            // outcome.
            if ((this.go != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.go(this, new GetCertbagsInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/InCertbagFlow", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InCertbagFlow(string card_id, string flow_no, string oper_id, string sale_man, string branch_no, decimal amt, string pay_way, string pay_card, System.Data.DataTable certDetail, ref string err) {
            // err is a ref parameter, so its current value goes out as the tenth request value,
            // and the response's second slot overwrites it below.
            object[] results = this.Invoke("InCertbagFlow", new object[] {
                        card_id,
                        flow_no,
                        oper_id,
                        sale_man,
                        branch_no,
                        amt,
                        pay_way,
                        pay_card,
                        certDetail,
                        err});
            // Slot 1 is read before slot 0. Because the parameter is ref, the caller's variable is
            // replaced even when the operation returns true; a response of (false, text) leaves
            // err equal to text and makes the method return false.
            err = ((string)(results[1]));
            // Unboxing slot 0 as bool gives the success flag; this method itself does not inspect
            // err to decide the result.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void InCertbagFlowAsync(string card_id, string flow_no, string oper_id, string sale_man, string branch_no, decimal amt, string pay_way, string pay_card, System.Data.DataTable certDetail, string err) {
            // Here err is taken by value, not by ref. The returned text can only reach the caller
            // through the completion args handed to gp, never through this parameter.
            this.InCertbagFlowAsync(card_id, flow_no, oper_id, sale_man, branch_no, amt, pay_way, pay_card, certDetail, err, null);
        }
        
        /// <remarks/>
        public void InCertbagFlowAsync(string card_id, string flow_no, string oper_id, string sale_man, string branch_no, decimal amt, string pay_way, string pay_card, System.Data.DataTable certDetail, string err, object userState) {
            // The delegate for InCertbagFlow is created on first use only and then reused.
            if ((this.InCertbagFlowOperationCompleted == null)) {
                this.InCertbagFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInCertbagFlowOperationCompleted);
            }
            // Ten values go in the same order as the blocking call. amt is a decimal and
            // certDetail a DataTable, so both rely on the serializer's handling of those types.
            this.InvokeAsync("InCertbagFlow", new object[] {
                        card_id,
                        flow_no,
                        oper_id,
                        sale_man,
                        branch_no,
                        amt,
                        pay_way,
                        pay_card,
                        certDetail,
                        err}, this.InCertbagFlowOperationCompleted, userState);
        }
        
        private void OnInCertbagFlowOperationCompleted(object arg) {
            // The outcome is passed to gp only when gp is non-null.
            if ((this.gp != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array is passed on as-is, so the flag and the err text sit in
                // the same slots 0 and 1 that the blocking method reads.
                this.gp(this, new InCertbagFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/CertbagFlowValidator", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CertbagFlowValidator(string card_id, string[] certbags_ids, System.Data.DataTable certDetail, ref string message) {
            // certbags_ids is sent as a string array and certDetail as a DataTable, together with
            // the current message value, because message is ref.
            object[] results = this.Invoke("CertbagFlowValidator", new object[] {
                        card_id,
                        certbags_ids,
                        certDetail,
                        message});
            // The reply's message overwrites the caller's variable whether validation passes or
            // fails.
            message = ((string)(results[1]));
            // Slot 0 is the validation result; the caller decides from this flag and can show
            // message as the explanation.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CertbagFlowValidatorAsync(string card_id, string[] certbags_ids, System.Data.DataTable certDetail, string message) {
            // message is sent by value in the async form, so any text the service returns is
            // carried only in the completion args.
            this.CertbagFlowValidatorAsync(card_id, certbags_ids, certDetail, message, null);
        }
        
        /// <remarks/>
        public void CertbagFlowValidatorAsync(string card_id, string[] certbags_ids, System.Data.DataTable certDetail, string message, object userState) {
            // The first async validation builds the delegate, and later calls reuse it.
            if ((this.CertbagFlowValidatorOperationCompleted == null)) {
                this.CertbagFlowValidatorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCertbagFlowValidatorOperationCompleted);
            }
            // Four values go in the same order as the blocking form.
            this.InvokeAsync("CertbagFlowValidator", new object[] {
                        card_id,
                        certbags_ids,
                        certDetail,
                        message}, this.CertbagFlowValidatorOperationCompleted, userState);
        }
        
        private void OnCertbagFlowValidatorOperationCompleted(object arg) {
            // When gq is null the validation outcome, errors included, is dropped.
            if ((this.gq != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completed invoke for gq without reading or changing any of its values.
                this.gq(this, new CertbagFlowValidatorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/SaveDoSheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveDoSheet(string receiveBranchNo, string outWareHouse, string consigner, string operId, string branchNo, string memo, System.Data.DataTable details, out string message) {
            // message is an out parameter, so unlike the ref methods it is not part of the
            // request: only the seven inputs go out, and details carries the sheet lines as a
            // DataTable.
            object[] results = this.Invoke("SaveDoSheet", new object[] {
                        receiveBranchNo,
                        outWareHouse,
                        consigner,
                        operId,
                        branchNo,
                        memo,
                        details});
            // The compiler requires every out parameter to be assigned, and this line does that
            // from slot 1 of the response.
            message = ((string)(results[1]));
            // Slot 0 carries the success flag of the save.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SaveDoSheetAsync(string receiveBranchNo, string outWareHouse, string consigner, string operId, string branchNo, string memo, System.Data.DataTable details) {
            // The async overloads of out-based methods drop message entirely, so its text is
            // available only through the completion args.
            this.SaveDoSheetAsync(receiveBranchNo, outWareHouse, consigner, operId, branchNo, memo, details, null);
        }
        
        /// <remarks/>
        public void SaveDoSheetAsync(string receiveBranchNo, string outWareHouse, string consigner, string operId, string branchNo, string memo, System.Data.DataTable details, object userState) {
            // The first async save creates the delegate, and later saves reuse it.
            if ((this.SaveDoSheetOperationCompleted == null)) {
                this.SaveDoSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveDoSheetOperationCompleted);
            }
            // The same seven values in the same order as the blocking SaveDoSheet.
            this.InvokeAsync("SaveDoSheet", new object[] {
                        receiveBranchNo,
                        outWareHouse,
                        consigner,
                        operId,
                        branchNo,
                        memo,
                        details}, this.SaveDoSheetOperationCompleted, userState);
        }
        
        private void OnSaveDoSheetOperationCompleted(object arg) {
            // The save's completion is passed to gr when gr is set.
            if ((this.gr != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gr(this, new SaveDoSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/ApproveDoSheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ApproveDoSheet(string sheetNo, string operId, string branchNo, string memo, out string message) {
            // Approval sends the sheet number, the operator, the branch and a memo; the service
            // returns the flag and the text.
            object[] results = this.Invoke("ApproveDoSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        memo});
            // message is assigned from slot 1 regardless of the flag, as every out parameter must
            // be.
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ApproveDoSheetAsync(string sheetNo, string operId, string branchNo, string memo) {
            // Forwards with a null userState.
            this.ApproveDoSheetAsync(sheetNo, operId, branchNo, memo, null);
        }
        
        /// <remarks/>
        public void ApproveDoSheetAsync(string sheetNo, string operId, string branchNo, string memo, object userState) {
            // The ApproveDoSheet delegate is created lazily and kept for reuse.
            if ((this.ApproveDoSheetOperationCompleted == null)) {
                this.ApproveDoSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApproveDoSheetOperationCompleted);
            }
            // The argument order matches the blocking approve call.
            this.InvokeAsync("ApproveDoSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        memo}, this.ApproveDoSheetOperationCompleted, userState);
        }
        
        private void OnApproveDoSheetOperationCompleted(object arg) {
            // The approval completion is passed to gs only when gs is non-null.
            if ((this.gs != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gs(this, new ApproveDoSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/DeleteDoSheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteDoSheet(string sheetNo, string operId, string branchNo, out string message) {
            // Deletion sends only the sheet number, the operator and the branch, with no memo,
            // unlike approval.
            object[] results = this.Invoke("DeleteDoSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo});
            // The out message is filled from slot 1 of the response.
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteDoSheetAsync(string sheetNo, string operId, string branchNo) {
            // Forwards to the stateful overload with a null userState.
            this.DeleteDoSheetAsync(sheetNo, operId, branchNo, null);
        }
        
        /// <remarks/>
        public void DeleteDoSheetAsync(string sheetNo, string operId, string branchNo, object userState) {
            // DeleteDoSheet keeps its own completion delegate, separate from DeleteCrSheet and
            // DeletePiSheet even though their signatures match.
            if ((this.DeleteDoSheetOperationCompleted == null)) {
                this.DeleteDoSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDoSheetOperationCompleted);
            }
            // The same three values in the same order as the blocking delete.
            this.InvokeAsync("DeleteDoSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo}, this.DeleteDoSheetOperationCompleted, userState);
        }
        
        private void OnDeleteDoSheetOperationCompleted(object arg) {
            // The delete completion goes to gt when it is set.
            if ((this.gt != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gt(this, new DeleteDoSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/DeleteCrSheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteCrSheet(string sheetNo, string operId, string branchNo, out string message) {
            // Same shape as DeleteDoSheet but sent under the DeleteCrSheet action, so it is the
            // SOAP action and method name, not the arguments, that choose which sheet type the
            // service deletes.
            object[] results = this.Invoke("DeleteCrSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo});
            // Slot 1 fills the out message and slot 0 gives the flag.
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteCrSheetAsync(string sheetNo, string operId, string branchNo) {
            // Forwards with a null userState.
            this.DeleteCrSheetAsync(sheetNo, operId, branchNo, null);
        }
        
        /// <remarks/>
        public void DeleteCrSheetAsync(string sheetNo, string operId, string branchNo, object userState) {
            // The delegate is created once, on the first async DeleteCrSheet call.
            if ((this.DeleteCrSheetOperationCompleted == null)) {
                this.DeleteCrSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteCrSheetOperationCompleted);
            }
            // Sends the three values under the DeleteCrSheet action name.
            this.InvokeAsync("DeleteCrSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo}, this.DeleteCrSheetOperationCompleted, userState);
        }
        
        private void OnDeleteCrSheetOperationCompleted(object arg) {
            // The completion goes to gu when gu is not null.
            if ((this.gu != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gu(this, new DeleteCrSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetPackageRatioList", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPackageRatioList(System.Data.DataTable itemList) {
            // A whole DataTable is the single input here and another DataTable comes back; the
            // client does not relate the two tables' rows.
            object[] results = this.Invoke("GetPackageRatioList", new object[] {
                        itemList});
            // A missing result table comes back as null from this cast.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetPackageRatioListAsync(System.Data.DataTable itemList) {
            // Forwards with a null userState.
            this.GetPackageRatioListAsync(itemList, null);
        }
        
        /// <remarks/>
        public void GetPackageRatioListAsync(System.Data.DataTable itemList, object userState) {
            // The first async call builds this operation's completion delegate.
            if ((this.GetPackageRatioListOperationCompleted == null)) {
                this.GetPackageRatioListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPackageRatioListOperationCompleted);
            }
            // The single DataTable is wrapped in a one-element array, which is what Invoke
            // expects.
            this.InvokeAsync("GetPackageRatioList", new object[] {
                        itemList}, this.GetPackageRatioListOperationCompleted, userState);
        }
        
        private void OnGetPackageRatioListOperationCompleted(object arg) {
            // The package ratio completion goes to gv when it is set.
            if ((this.gv != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gv(this, new GetPackageRatioListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/SavePiSheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavePiSheet(string operId, string currentBranchNo, string supplierNo, string supplierSaleWay, string wareHouse, string buyer, string memo, System.DateTime expirationOfPay, System.Data.DataTable details, ref string message) {
            // Ten values go out, including message because it is ref. expirationOfPay is a
            // DateTime value type, so it is always sent and cannot be left empty.
            object[] results = this.Invoke("SavePiSheet", new object[] {
                        operId,
                        currentBranchNo,
                        supplierNo,
                        supplierSaleWay,
                        wareHouse,
                        buyer,
                        memo,
                        expirationOfPay,
                        details,
                        message});
            // The reply text replaces the caller's message, just as with the other ref-based
            // saves.
            message = ((string)(results[1]));
            // The flag in slot 0 tells whether the save succeeded.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SavePiSheetAsync(string operId, string currentBranchNo, string supplierNo, string supplierSaleWay, string wareHouse, string buyer, string memo, System.DateTime expirationOfPay, System.Data.DataTable details, string message) {
            // message goes by value in the async form; the returned text comes only through the
            // completion args passed to gw.
            this.SavePiSheetAsync(operId, currentBranchNo, supplierNo, supplierSaleWay, wareHouse, buyer, memo, expirationOfPay, details, message, null);
        }
        
        /// <remarks/>
        public void SavePiSheetAsync(string operId, string currentBranchNo, string supplierNo, string supplierSaleWay, string wareHouse, string buyer, string memo, System.DateTime expirationOfPay, System.Data.DataTable details, string message, object userState) {
            // The SavePiSheet delegate is created on first use and then reused.
            if ((this.SavePiSheetOperationCompleted == null)) {
                this.SavePiSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavePiSheetOperationCompleted);
            }
            // The same ten values in the same order as the blocking SavePiSheet.
            this.InvokeAsync("SavePiSheet", new object[] {
                        operId,
                        currentBranchNo,
                        supplierNo,
                        supplierSaleWay,
                        wareHouse,
                        buyer,
                        memo,
                        expirationOfPay,
                        details,
                        message}, this.SavePiSheetOperationCompleted, userState);
        }
        
        private void OnSavePiSheetOperationCompleted(object arg) {
            // The completion goes to gw when gw is not null.
            if ((this.gw != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gw(this, new SavePiSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/ApprovePiSheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ApprovePiSheet(string sheetNo, string operId, string branchNo, string memo, out string message) {
            // Approving a Pi sheet uses the same four inputs as approving a Do or Dy sheet; only
            // the action name differs.
            object[] results = this.Invoke("ApprovePiSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        memo});
            // The out message is taken from slot 1.
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ApprovePiSheetAsync(string sheetNo, string operId, string branchNo, string memo) {
            // Forwards with a null userState.
            this.ApprovePiSheetAsync(sheetNo, operId, branchNo, memo, null);
        }
        
        /// <remarks/>
        public void ApprovePiSheetAsync(string sheetNo, string operId, string branchNo, string memo, object userState) {
            // The delegate is created lazily and kept in its own field.
            if ((this.ApprovePiSheetOperationCompleted == null)) {
                this.ApprovePiSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApprovePiSheetOperationCompleted);
            }
            // Argument order matches ApprovePiSheet.
            this.InvokeAsync("ApprovePiSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        memo}, this.ApprovePiSheetOperationCompleted, userState);
        }
        
        private void OnApprovePiSheetOperationCompleted(object arg) {
            // The approval outcome goes to gx when it is set.
            if ((this.gx != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gx(this, new ApprovePiSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/DeletePiSheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeletePiSheet(string sheetNo, string operId, string branchNo, out string message) {
            // Three inputs go out, and message is out, so it is not sent.
            object[] results = this.Invoke("DeletePiSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo});
            // Slot 1 fills message and slot 0 gives the result.
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeletePiSheetAsync(string sheetNo, string operId, string branchNo) {
            // Forwards with a null userState.
            this.DeletePiSheetAsync(sheetNo, operId, branchNo, null);
        }
        
        /// <remarks/>
        public void DeletePiSheetAsync(string sheetNo, string operId, string branchNo, object userState) {
            // The first async DeletePiSheet call builds the delegate.
            if ((this.DeletePiSheetOperationCompleted == null)) {
                this.DeletePiSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePiSheetOperationCompleted);
            }
            // Sent under the DeletePiSheet action with the same three values as the blocking call.
            this.InvokeAsync("DeletePiSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo}, this.DeletePiSheetOperationCompleted, userState);
        }
        
        private void OnDeletePiSheetOperationCompleted(object arg) {
            // The completion goes to gy when it is non-null.
            if ((this.gy != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gy(this, new DeletePiSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/SaveDySheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveDySheet(string operId, string branch_no, string d_branch_no, string buyer, string memo, System.DateTime valid_date, System.Data.DataTable details, ref string message) {
            // message is ref, so it is the eighth value sent; valid_date is a DateTime and is
            // always serialized.
            object[] results = this.Invoke("SaveDySheet", new object[] {
                        operId,
                        branch_no,
                        d_branch_no,
                        buyer,
                        memo,
                        valid_date,
                        details,
                        message});
            // The caller's message is overwritten with the text in slot 1.
            message = ((string)(results[1]));
            // Slot 0 carries the save result.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SaveDySheetAsync(string operId, string branch_no, string d_branch_no, string buyer, string memo, System.DateTime valid_date, System.Data.DataTable details, string message) {
            // Forwards with a null userState; message is taken by value here.
            this.SaveDySheetAsync(operId, branch_no, d_branch_no, buyer, memo, valid_date, details, message, null);
        }
        
        /// <remarks/>
        public void SaveDySheetAsync(string operId, string branch_no, string d_branch_no, string buyer, string memo, System.DateTime valid_date, System.Data.DataTable details, string message, object userState) {
            // The SaveDySheet delegate is created on first use and then reused.
            if ((this.SaveDySheetOperationCompleted == null)) {
                this.SaveDySheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveDySheetOperationCompleted);
            }
            // Eight values in the same order as the blocking SaveDySheet.
            this.InvokeAsync("SaveDySheet", new object[] {
                        operId,
                        branch_no,
                        d_branch_no,
                        buyer,
                        memo,
                        valid_date,
                        details,
                        message}, this.SaveDySheetOperationCompleted, userState);
        }
        
        private void OnSaveDySheetOperationCompleted(object arg) {
            // The completion goes to gz when gz is set.
            if ((this.gz != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gz(this, new SaveDySheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/ApproveDySheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ApproveDySheet(string sheetNo, string operId, string branchNo, string memo, out string message) {
            // Approval sends four inputs; message is out and is not sent.
            object[] results = this.Invoke("ApproveDySheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        memo});
            // Slot 1 is assigned to the out message whatever the flag is.
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ApproveDySheetAsync(string sheetNo, string operId, string branchNo, string memo) {
            // Forwards with a null userState.
            this.ApproveDySheetAsync(sheetNo, operId, branchNo, memo, null);
        }
        
        /// <remarks/>
        public void ApproveDySheetAsync(string sheetNo, string operId, string branchNo, string memo, object userState) {
            // The ApproveDySheet delegate is created lazily and kept.
            if ((this.ApproveDySheetOperationCompleted == null)) {
                this.ApproveDySheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApproveDySheetOperationCompleted);
            }
            // The same four values in the same order as the blocking approve.
            this.InvokeAsync("ApproveDySheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        memo}, this.ApproveDySheetOperationCompleted, userState);
        }
        
        private void OnApproveDySheetOperationCompleted(object arg) {
            // The approval completion is passed to ha only when ha is not null; otherwise the
            // outcome and any error are discarded.
            if ((this.ha != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ha(this, new ApproveDySheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
