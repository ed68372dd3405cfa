/*
 * Exposes remote SOAP operations for gift certificates, member cards and item barcodes as proxy
 * methods, each with a blocking and an event-based asynchronous form. A blocking call packs its
 * arguments into an object array in parameter order, passes it with the operation name to the
 * inherited Invoke, and casts element 0 of the reply to the result type. An async call creates its
 * SendOrPostCallback on first use, caches it in a field and hands it to InvokeAsync; the callback
 * later wraps the outcome in event args and raises the matching Completed event. These cached
 * delegates and events are shared by all calls on one instance.
 */
namespace POSUpdate.WebServicePosInfo {
    using System.Data;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The first argument is the SOAPAction header sent with the request. Literal use with the
        /// Wrapped style puts all arguments inside one element named after the operation in the
        /// request namespace, and each parameter name becomes a child element name, so renaming
        /// strGiftCertNo changes what the server receives. Every operation below carries the same
        /// attribute pattern.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetGiftCertInfo", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetGiftCertInfo(string strGiftCertNo) {
            // Invoke looks up the operation by this name string, which must match the C# method
            // name, serializes the array items in parameter order, and blocks until the reply
            // arrives. A SOAP fault or transport failure comes out of this call as an exception,
            // not as a return value.
            object[] results = this.Invoke("GetGiftCertInfo", new object[] {
                        strGiftCertNo});
            // Element 0 of the reply array is the return value; casting a null reference to
            // DataTable yields null, so an empty reply reaches the caller as null rather than
            // throwing.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so the completed event carries no state object to tell this
        /// call apart from others.
        /// </summary>
        public void GetGiftCertInfoAsync(string strGiftCertNo) {
            this.GetGiftCertInfoAsync(strGiftCertNo, null);
        }
        
        /// <summary>
        /// userState travels unchanged to the event args so a handler can match a reply to its
        /// request; the base class expects a distinct userState for each call still outstanding on
        /// this proxy.
        /// </summary>
        public void GetGiftCertInfoAsync(string strGiftCertNo, object userState) {
            // The delegate is built only on the first async call and then reused by every later
            // call of this operation on the same instance.
            if ((this.GetGiftCertInfoOperationCompleted == null)) {
                this.GetGiftCertInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGiftCertInfoOperationCompleted);
            }
            // InvokeAsync returns at once; the reply is later handed to the cached callback
            // through the synchronization context captured when the call started.
            this.InvokeAsync("GetGiftCertInfo", new object[] {
                        strGiftCertNo}, this.GetGiftCertInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// arg is the InvokeCompletedEventArgs that the base class builds when the call finishes,
        /// whether it succeeded, failed or was cancelled.
        /// </summary>
        private void OnGetGiftCertInfoOperationCompleted(object arg) {
            // With no subscriber the outcome, including any error, is dropped without notice, so
            // handlers must be attached before the call starts.
            if ((this.GetGiftCertInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is the same array a blocking Invoke would return; it is passed on
                // together with Error and Cancelled, so a handler should check those two before
                // reading the table.
                this.GetGiftCertInfoCompleted(this, new GetGiftCertInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two parameters travel as the elements flowNo and cardId inside the wrapper element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetGiftCertInfoList", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetGiftCertInfoList(string flowNo, string cardId) {
            // The array order must match the parameter order: GetGiftCertInfoList("F1", "C9")
            // builds { "F1", "C9" }. Null strings are not checked here and go into the array as
            // they are.
            object[] results = this.Invoke("GetGiftCertInfoList", new object[] {
                        flowNo,
                        cardId});
            // Same cast rule as the single-certificate lookup: a null element becomes a null
            // table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Delegates to the overload below with no state object.
        /// </summary>
        public void GetGiftCertInfoListAsync(string flowNo, string cardId) {
            this.GetGiftCertInfoListAsync(flowNo, cardId, null);
        }
        
        public void GetGiftCertInfoListAsync(string flowNo, string cardId, object userState) {
            // This field is separate from the one used by GetGiftCertInfo, so each operation has
            // its own callback.
            if ((this.GetGiftCertInfoListOperationCompleted == null)) {
                this.GetGiftCertInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGiftCertInfoListOperationCompleted);
            }
            // The same two values, in the same order, as the blocking call above.
            this.InvokeAsync("GetGiftCertInfoList", new object[] {
                        flowNo,
                        cardId}, this.GetGiftCertInfoListOperationCompleted, userState);
        }
        
        private void OnGetGiftCertInfoListOperationCompleted(object arg) {
            // No subscriber means the reply is discarded.
            if ((this.GetGiftCertInfoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args wrap the raw Results array; element 0 holds the table when no
                // error occurred.
                this.GetGiftCertInfoListCompleted(this, new GetGiftCertInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A separate remote operation from GetVipGiftCertInfo below even though both take only
        /// cardId; the server tells them apart by this SOAPAction and the operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetVipGiftCertInfoNew", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVipGiftCertInfoNew(string cardId) {
            // The string "GetVipGiftCertInfoNew" selects the operation; passing the other name
            // here would silently call the other operation with the same argument.
            object[] results = this.Invoke("GetVipGiftCertInfoNew", new object[] {
                        cardId});
            // A null reply element gives a null table to the caller.
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetVipGiftCertInfoNewAsync(string cardId) {
            this.GetVipGiftCertInfoNewAsync(cardId, null);
        }
        
        /// <summary>
        /// Starts the call and returns; the table arrives later through
        /// GetVipGiftCertInfoNewCompleted.
        /// </summary>
        public void GetVipGiftCertInfoNewAsync(string cardId, object userState) {
            // Lazily created once per instance and then reused.
            if ((this.GetVipGiftCertInfoNewOperationCompleted == null)) {
                this.GetVipGiftCertInfoNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipGiftCertInfoNewOperationCompleted);
            }
            this.InvokeAsync("GetVipGiftCertInfoNew", new object[] {
                        cardId}, this.GetVipGiftCertInfoNewOperationCompleted, userState);
        }
        
        private void OnGetVipGiftCertInfoNewOperationCompleted(object arg) {
            // The event is checked for null because raising an event with no subscribers would
            // throw.
            if ((this.GetVipGiftCertInfoNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipGiftCertInfoNewCompleted(this, new GetVipGiftCertInfoNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same single-argument shape as GetVipGiftCertInfoNew but a distinct SOAPAction and
        /// operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetVipGiftCertInfo", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVipGiftCertInfo(string cardId) {
            // Sends cardId as the only child element of the wrapper.
            object[] results = this.Invoke("GetVipGiftCertInfo", new object[] {
                        cardId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetVipGiftCertInfoAsync(string cardId) {
            this.GetVipGiftCertInfoAsync(cardId, null);
        }
        
        /// <summary>
        /// The state object is returned unchanged in the event args.
        /// </summary>
        public void GetVipGiftCertInfoAsync(string cardId, object userState) {
            if ((this.GetVipGiftCertInfoOperationCompleted == null)) {
                this.GetVipGiftCertInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipGiftCertInfoOperationCompleted);
            }
            this.InvokeAsync("GetVipGiftCertInfo", new object[] {
                        cardId}, this.GetVipGiftCertInfoOperationCompleted, userState);
        }
        
        private void OnGetVipGiftCertInfoOperationCompleted(object arg) {
            // No subscriber means the outcome is dropped.
            if ((this.GetVipGiftCertInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipGiftCertInfoCompleted(this, new GetVipGiftCertInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The operation declares no return value, so only success or failure can come back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/UpdateGiftCertSendFlow", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateGiftCertSendFlow(string strGiftCertNo, string sendFlowNo) {
            // The reply array from Invoke is ignored because there is no return value to read;
            // success is shown only by this call returning without an exception.
            this.Invoke("UpdateGiftCertSendFlow", new object[] {
                        strGiftCertNo,
                        sendFlowNo});
        }
        
        public void UpdateGiftCertSendFlowAsync(string strGiftCertNo, string sendFlowNo) {
            this.UpdateGiftCertSendFlowAsync(strGiftCertNo, sendFlowNo, null);
        }
        
        /// <summary>
        /// Fire-and-notify form of the update; the handler learns only whether it failed or was
        /// cancelled.
        /// </summary>
        public void UpdateGiftCertSendFlowAsync(string strGiftCertNo, string sendFlowNo, object userState) {
            // Built once, then reused for every later update on this instance.
            if ((this.UpdateGiftCertSendFlowOperationCompleted == null)) {
                this.UpdateGiftCertSendFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateGiftCertSendFlowOperationCompleted);
            }
            this.InvokeAsync("UpdateGiftCertSendFlow", new object[] {
                        strGiftCertNo,
                        sendFlowNo}, this.UpdateGiftCertSendFlowOperationCompleted, userState);
        }
        
        private void OnUpdateGiftCertSendFlowOperationCompleted(object arg) {
            if ((this.UpdateGiftCertSendFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs is used because there is no result to carry, so
                // only Error, Cancelled and UserState reach the handler and invokeArgs.Results is
                // not passed on.
                this.UpdateGiftCertSendFlowCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Looks up by a single sale flow number, sent as the saleFlowNo element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetGiftCertInfoBySaleFlowNo", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetGiftCertInfoBySaleFlowNo(string saleFlowNo) {
            // One-element array holding saleFlowNo.
            object[] results = this.Invoke("GetGiftCertInfoBySaleFlowNo", new object[] {
                        saleFlowNo});
            // A null element becomes a null table, not an exception.
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetGiftCertInfoBySaleFlowNoAsync(string saleFlowNo) {
            this.GetGiftCertInfoBySaleFlowNoAsync(saleFlowNo, null);
        }
        
        /// <summary>
        /// The reply arrives through GetGiftCertInfoBySaleFlowNoCompleted.
        /// </summary>
        public void GetGiftCertInfoBySaleFlowNoAsync(string saleFlowNo, object userState) {
            if ((this.GetGiftCertInfoBySaleFlowNoOperationCompleted == null)) {
                this.GetGiftCertInfoBySaleFlowNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGiftCertInfoBySaleFlowNoOperationCompleted);
            }
            this.InvokeAsync("GetGiftCertInfoBySaleFlowNo", new object[] {
                        saleFlowNo}, this.GetGiftCertInfoBySaleFlowNoOperationCompleted, userState);
        }
        
        private void OnGetGiftCertInfoBySaleFlowNoOperationCompleted(object arg) {
            // Without a subscriber the reply is lost.
            if ((this.GetGiftCertInfoBySaleFlowNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGiftCertInfoBySaleFlowNoCompleted(this, new GetGiftCertInfoBySaleFlowNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns an int where the other lookups return tables; strGiftCerts is sent as one string
        /// element, whatever it holds.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/UpdateGiftCertStatus", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateGiftCertStatus(string strGiftCerts, string status) {
            // strGiftCerts first, then status, matching the parameter order.
            object[] results = this.Invoke("UpdateGiftCertStatus", new object[] {
                        strGiftCerts,
                        status});
            // Unboxing to int: a null element throws NullReferenceException and a boxed value of
            // any other type throws InvalidCastException, so the reply must carry an int.
            return ((int)(results[0]));
        }
        
        public void UpdateGiftCertStatusAsync(string strGiftCerts, string status) {
            this.UpdateGiftCertStatusAsync(strGiftCerts, status, null);
        }
        
        /// <summary>
        /// Async form of the status update; the int result reaches the handler inside the Results
        /// array.
        /// </summary>
        public void UpdateGiftCertStatusAsync(string strGiftCerts, string status, object userState) {
            // The callback is cached per instance after the first async update.
            if ((this.UpdateGiftCertStatusOperationCompleted == null)) {
                this.UpdateGiftCertStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateGiftCertStatusOperationCompleted);
            }
            this.InvokeAsync("UpdateGiftCertStatus", new object[] {
                        strGiftCerts,
                        status}, this.UpdateGiftCertStatusOperationCompleted, userState);
        }
        
        private void OnUpdateGiftCertStatusOperationCompleted(object arg) {
            if ((this.UpdateGiftCertStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UpdateGiftCertStatusCompletedEventArgs receives the raw Results array, whose
                // element 0 is the int on success.
                this.UpdateGiftCertStatusCompleted(this, new UpdateGiftCertStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a bool computed by the server from certCode and branchNo.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/IsLimitSendBranch", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsLimitSendBranch(string certCode, string branchNo) {
            // certCode, then branchNo.
            object[] results = this.Invoke("IsLimitSendBranch", new object[] {
                        certCode,
                        branchNo});
            // Unboxing to bool has the same rule as the int results: a null element throws instead
            // of reading as false.
            return ((bool)(results[0]));
        }
        
        public void IsLimitSendBranchAsync(string certCode, string branchNo) {
            this.IsLimitSendBranchAsync(certCode, branchNo, null);
        }
        
        /// <summary>
        /// The bool answer comes back later through IsLimitSendBranchCompleted.
        /// </summary>
        public void IsLimitSendBranchAsync(string certCode, string branchNo, object userState) {
            // One cached delegate per operation per instance.
            if ((this.IsLimitSendBranchOperationCompleted == null)) {
                this.IsLimitSendBranchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsLimitSendBranchOperationCompleted);
            }
            this.InvokeAsync("IsLimitSendBranch", new object[] {
                        certCode,
                        branchNo}, this.IsLimitSendBranchOperationCompleted, userState);
        }
        
        private void OnIsLimitSendBranchOperationCompleted(object arg) {
            // No subscriber means the answer is discarded.
            if ((this.IsLimitSendBranchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsLimitSendBranchCompleted(this, new IsLimitSendBranchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Single-argument count query returning an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetSendedGiftNum", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetSendedGiftNum(string certCode) {
            // certCode is the only element sent.
            object[] results = this.Invoke("GetSendedGiftNum", new object[] {
                        certCode});
            // Needs a boxed int in element 0; null or another type throws during the unboxing
            // cast.
            return ((int)(results[0]));
        }
        
        public void GetSendedGiftNumAsync(string certCode) {
            this.GetSendedGiftNumAsync(certCode, null);
        }
        
        /// <summary>
        /// The count arrives later in the completed event args.
        /// </summary>
        public void GetSendedGiftNumAsync(string certCode, object userState) {
            if ((this.GetSendedGiftNumOperationCompleted == null)) {
                this.GetSendedGiftNumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSendedGiftNumOperationCompleted);
            }
            this.InvokeAsync("GetSendedGiftNum", new object[] {
                        certCode}, this.GetSendedGiftNumOperationCompleted, userState);
        }
        
        private void OnGetSendedGiftNumOperationCompleted(object arg) {
            // The event fires only if a handler was attached.
            if ((this.GetSendedGiftNumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSendedGiftNumCompleted(this, new GetSendedGiftNumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The element names card_id and cert_code differ in style from certCode used by the next
        /// operation; each is the name the server reads, so neither can be renamed on this side
        /// alone.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetMemberUsedCertNumsOther", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetMemberUsedCertNumsOther(string card_id, string cert_code) {
            // card_id first, then cert_code.
            object[] results = this.Invoke("GetMemberUsedCertNumsOther", new object[] {
                        card_id,
                        cert_code});
            // Same int unboxing rule: null or a non-int element throws.
            return ((int)(results[0]));
        }
        
        public void GetMemberUsedCertNumsOtherAsync(string card_id, string cert_code) {
            this.GetMemberUsedCertNumsOtherAsync(card_id, cert_code, null);
        }
        
        /// <summary>
        /// The int result arrives later through GetMemberUsedCertNumsOtherCompleted.
        /// </summary>
        public void GetMemberUsedCertNumsOtherAsync(string card_id, string cert_code, object userState) {
            // Cached once per instance.
            if ((this.GetMemberUsedCertNumsOtherOperationCompleted == null)) {
                this.GetMemberUsedCertNumsOtherOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMemberUsedCertNumsOtherOperationCompleted);
            }
            this.InvokeAsync("GetMemberUsedCertNumsOther", new object[] {
                        card_id,
                        cert_code}, this.GetMemberUsedCertNumsOtherOperationCompleted, userState);
        }
        
        private void OnGetMemberUsedCertNumsOtherOperationCompleted(object arg) {
            // No handler means the result is dropped.
            if ((this.GetMemberUsedCertNumsOtherCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMemberUsedCertNumsOtherCompleted(this, new GetMemberUsedCertNumsOtherCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same shape as the previous operation but with the second element named certCode.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetMemberGotCertNums", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetMemberGotCertNums(string card_id, string certCode) {
            // card_id, then certCode.
            object[] results = this.Invoke("GetMemberGotCertNums", new object[] {
                        card_id,
                        certCode});
            // Needs a boxed int in element 0.
            return ((int)(results[0]));
        }
        
        public void GetMemberGotCertNumsAsync(string card_id, string certCode) {
            this.GetMemberGotCertNumsAsync(card_id, certCode, null);
        }
        
        /// <summary>
        /// The result reaches the handler inside the Results array.
        /// </summary>
        public void GetMemberGotCertNumsAsync(string card_id, string certCode, object userState) {
            if ((this.GetMemberGotCertNumsOperationCompleted == null)) {
                this.GetMemberGotCertNumsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMemberGotCertNumsOperationCompleted);
            }
            this.InvokeAsync("GetMemberGotCertNums", new object[] {
                        card_id,
                        certCode}, this.GetMemberGotCertNumsOperationCompleted, userState);
        }
        
        private void OnGetMemberGotCertNumsOperationCompleted(object arg) {
            // Raised only when a handler is attached.
            if ((this.GetMemberGotCertNumsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMemberGotCertNumsCompleted(this, new GetMemberGotCertNumsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Msg is a ref parameter, so it is both sent as a request element and read back from the
        /// reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GiftCertL", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GiftCertL(string gift_no, string branch_no, string card_id, string gift_type, ref string Msg) {
            // The caller's current Msg value goes out as the fifth element.
            object[] results = this.Invoke("GiftCertL", new object[] {
                        gift_no,
                        branch_no,
                        card_id,
                        gift_type,
                        Msg});
            // The return value takes element 0 and ref or out values follow in parameter order, so
            // element 1 is Msg: a reply of { table, "ok" } sets Msg to "ok" and returns table. Msg
            // is written before the table is returned, so the caller sees the new text even when
            // the table is null.
            Msg = ((string)(results[1]));
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// This form takes Msg by value, so the caller's variable is never updated; the server's
        /// Msg comes back only inside the Results array handed to the completed event args.
        /// </summary>
        public void GiftCertLAsync(string gift_no, string branch_no, string card_id, string gift_type, string Msg) {
            this.GiftCertLAsync(gift_no, branch_no, card_id, gift_type, Msg, null);
        }
        
        /// <summary>
        /// Same five values as the blocking form, Msg included as input.
        /// </summary>
        public void GiftCertLAsync(string gift_no, string branch_no, string card_id, string gift_type, string Msg, object userState) {
            // Cached once per instance.
            if ((this.GiftCertLOperationCompleted == null)) {
                this.GiftCertLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGiftCertLOperationCompleted);
            }
            this.InvokeAsync("GiftCertL", new object[] {
                        gift_no,
                        branch_no,
                        card_id,
                        gift_type,
                        Msg}, this.GiftCertLOperationCompleted, userState);
        }
        
        private void OnGiftCertLOperationCompleted(object arg) {
            if ((this.GiftCertLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // invokeArgs.Results holds both the table and the returned Msg, in that order.
                this.GiftCertLCompleted(this, new GiftCertLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes six values in a fixed order, one of them a decimal amount, and returns a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/LGQPay", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool LGQPay(string card_id, string card_no, decimal GWQAmt, string BranchNo, string flowNo, string cashierNO) {
            // GWQAmt is boxed as a decimal and serialized as a numeric element; the five strings
            // around it keep their declared positions, so reordering parameters changes which
            // element each value lands in.
            object[] results = this.Invoke("LGQPay", new object[] {
                        card_id,
                        card_no,
                        GWQAmt,
                        BranchNo,
                        flowNo,
                        cashierNO});
            // Unboxing to bool: a null or non-bool element throws rather than reading as false.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Delegates with no state object.
        /// </summary>
        public void LGQPayAsync(string card_id, string card_no, decimal GWQAmt, string BranchNo, string flowNo, string cashierNO) {
            this.LGQPayAsync(card_id, card_no, GWQAmt, BranchNo, flowNo, cashierNO, null);
        }
        
        /// <summary>
        /// Async form of the same six-value call; the bool result arrives in the completed event
        /// args.
        /// </summary>
        public void LGQPayAsync(string card_id, string card_no, decimal GWQAmt, string BranchNo, string flowNo, string cashierNO, object userState) {
            // Built once, then reused.
            if ((this.LGQPayOperationCompleted == null)) {
                this.LGQPayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLGQPayOperationCompleted);
            }
            this.InvokeAsync("LGQPay", new object[] {
                        card_id,
                        card_no,
                        GWQAmt,
                        BranchNo,
                        flowNo,
                        cashierNO}, this.LGQPayOperationCompleted, userState);
        }
        
        private void OnLGQPayOperationCompleted(object arg) {
            // No handler means the result, including any fault, is dropped.
            if ((this.LGQPayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LGQPayCompleted(this, new LGQPayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Single-argument lookup returning a table.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetGiftNewOther", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetGiftNewOther(string card_id) {
            // card_id is the only element sent.
            object[] results = this.Invoke("GetGiftNewOther", new object[] {
                        card_id});
            // A null reply element becomes a null table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetGiftNewOtherAsync(string card_id) {
            this.GetGiftNewOtherAsync(card_id, null);
        }
        
        /// <summary>
        /// The table arrives through GetGiftNewOtherCompleted.
        /// </summary>
        public void GetGiftNewOtherAsync(string card_id, object userState) {
            if ((this.GetGiftNewOtherOperationCompleted == null)) {
                this.GetGiftNewOtherOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGiftNewOtherOperationCompleted);
            }
            this.InvokeAsync("GetGiftNewOther", new object[] {
                        card_id}, this.GetGiftNewOtherOperationCompleted, userState);
        }
        
        private void OnGetGiftNewOtherOperationCompleted(object arg) {
            // Raised only with a subscriber attached.
            if ((this.GetGiftNewOtherCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGiftNewOtherCompleted(this, new GetGiftNewOtherCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns t_rm_gift_certificate instead of a DataTable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetGiftInfoOther", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public t_rm_gift_certificate GetGiftInfoOther(string giftNo, string giftType) {
            // giftNo, then giftType.
            object[] results = this.Invoke("GetGiftInfoOther", new object[] {
                        giftNo,
                        giftType});
            // The reply element is deserialized by XML serialization into t_rm_gift_certificate; a
            // null element casts to null.
            return ((t_rm_gift_certificate)(results[0]));
        }
        
        public void GetGiftInfoOtherAsync(string giftNo, string giftType) {
            this.GetGiftInfoOtherAsync(giftNo, giftType, null);
        }
        
        /// <summary>
        /// The object reaches the handler as element 0 of the Results array.
        /// </summary>
        public void GetGiftInfoOtherAsync(string giftNo, string giftType, object userState) {
            // Cached once per instance.
            if ((this.GetGiftInfoOtherOperationCompleted == null)) {
                this.GetGiftInfoOtherOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGiftInfoOtherOperationCompleted);
            }
            this.InvokeAsync("GetGiftInfoOther", new object[] {
                        giftNo,
                        giftType}, this.GetGiftInfoOtherOperationCompleted, userState);
        }
        
        private void OnGetGiftInfoOtherOperationCompleted(object arg) {
            // No handler means the reply is lost.
            if ((this.GetGiftInfoOtherCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGiftInfoOtherCompleted(this, new GetGiftInfoOtherCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// certs is a whole array that fills a single slot of the argument array, so it is sent as
        /// one parameter holding repeated elements, not as one parameter per entry.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetCertBaseInfoLst", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCertBaseInfoLst(string[] certs, string branchNo) {
            // Two slots: the string array and branchNo.
            object[] results = this.Invoke("GetCertBaseInfoLst", new object[] {
                        certs,
                        branchNo});
            // A null element becomes a null table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetCertBaseInfoLstAsync(string[] certs, string branchNo) {
            this.GetCertBaseInfoLstAsync(certs, branchNo, null);
        }
        
        /// <summary>
        /// The same array reference is handed to InvokeAsync, so it should not be changed before
        /// the request is sent.
        /// </summary>
        public void GetCertBaseInfoLstAsync(string[] certs, string branchNo, object userState) {
            // Built once per instance.
            if ((this.GetCertBaseInfoLstOperationCompleted == null)) {
                this.GetCertBaseInfoLstOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCertBaseInfoLstOperationCompleted);
            }
            this.InvokeAsync("GetCertBaseInfoLst", new object[] {
                        certs,
                        branchNo}, this.GetCertBaseInfoLstOperationCompleted, userState);
        }
        
        private void OnGetCertBaseInfoLstOperationCompleted(object arg) {
            // Raised only with a subscriber attached.
            if ((this.GetCertBaseInfoLstCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCertBaseInfoLstCompleted(this, new GetCertBaseInfoLstCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Three strings and a bool, in that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetItemBarCodeInfo", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetItemBarCodeInfo(string itemNo, string itemBarCode, string branchNo, bool blEmpty) {
            // blEmpty is boxed as a bool and serialized as a boolean element after the three
            // strings.
            object[] results = this.Invoke("GetItemBarCodeInfo", new object[] {
                        itemNo,
                        itemBarCode,
                        branchNo,
                        blEmpty});
            // A null element becomes a null table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Delegates with no state object.
        /// </summary>
        public void GetItemBarCodeInfoAsync(string itemNo, string itemBarCode, string branchNo, bool blEmpty) {
            this.GetItemBarCodeInfoAsync(itemNo, itemBarCode, branchNo, blEmpty, null);
        }
        
        /// <summary>
        /// Async form of the barcode lookup; userState is returned unchanged in the completion
        /// args.
        /// </summary>
        public void GetItemBarCodeInfoAsync(string itemNo, string itemBarCode, string branchNo, bool blEmpty, object userState) {
            // As with every operation here, the callback is built once and reused.
            if ((this.GetItemBarCodeInfoOperationCompleted == null)) {
                this.GetItemBarCodeInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetItemBarCodeInfoOperationCompleted);
            }
            // Same four values in the same order as the blocking call.
            this.InvokeAsync("GetItemBarCodeInfo", new object[] {
                        itemNo,
                        itemBarCode,
                        branchNo,
                        blEmpty}, this.GetItemBarCodeInfoOperationCompleted, userState);
        }
    }
}
