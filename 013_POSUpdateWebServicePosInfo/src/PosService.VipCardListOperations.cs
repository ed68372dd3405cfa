/*
 * Calls SOAP operations on a remote point-of-sale service and returns booleans, strings,
 * DataTables or a DataSet. The operations cover lend/return postings, tender item lookups, VIP
 * card and health-info queries, VIP-type discounts and VIP payment flows. Most operations come as
 * a blocking method plus two async overloads; the blocking method packs its arguments into an
 * object array, passes it to the base Invoke and casts the first element of the result, while the
 * shorter async overload passes a null user state to the longer one. The longer overload creates a
 * per-operation SendOrPostCallback field on first use and hands it to InvokeAsync. When the call
 * finishes, a private handler wraps the InvokeCompletedEventArgs in an operation-specific args
 * object and raises the matching Completed event, so handlers must already be attached or the
 * outcome is discarded.
 */
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Data;

namespace POSUpdate.WebServicePosInfo {
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.example/LendReturn", RequestNamespace="http://ishop4.evmetor.example/", ResponseNamespace="http://ishop4.evmetor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool LendReturn(string branchNo, string cashierNo, string cardId, string flowNo, string payAmt, string saleId, string memo, string payType, string oldFlowNo, string trans_no) {
            // Invoke finds the operation by this name and serializes the array items by position
            // against the attributed method's parameters, whose names become the request element
            // names. The array order must therefore match the signature exactly: swapping flowNo
            // and oldFlowNo here would send each value under the other's element. The call blocks
            // until the response arrives, and a SOAP fault from the server surfaces as an
            // exception, not as a false return.
            object[] results = this.Invoke("LendReturn", new object[] {
                        branchNo,
                        cashierNo,
                        cardId,
                        flowNo,
                        payAmt,
                        saleId,
                        memo,
                        payType,
                        oldFlowNo,
                        trans_no});
            // Element zero of results is the response's return value, and any out or ref values
            // would follow it; this operation has none, so only element zero is unboxed. payAmt
            // travels as a string, so its numeric format is whatever text the caller built.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void LendReturnAsync(string branchNo, string cashierNo, string cardId, string flowNo, string payAmt, string saleId, string memo, string payType, string oldFlowNo, string trans_no) {
            // Passing null as the user state means this call cannot be told apart from another
            // pending call started the same way. The base class rejects a second overlapping call
            // with the same state with an InvalidOperationException, so callers that issue
            // concurrent requests should use the overload that takes a distinct userState.
            this.LendReturnAsync(branchNo, cashierNo, cardId, flowNo, payAmt, saleId, memo, payType, oldFlowNo, trans_no, null);
        }
        
        /// <remarks/>
        public void LendReturnAsync(string branchNo, string cashierNo, string cardId, string flowNo, string payAmt, string saleId, string memo, string payType, string oldFlowNo, string trans_no, object userState) {
            // The delegate is built once per proxy instance and reused on every later call. It
            // points at this class's own completion handler, never at user code; user code hooks
            // in through the Completed event.
            if ((this.LendReturnOperationCompleted == null)) {
                this.LendReturnOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLendReturnOperationCompleted);
            }
            // InvokeAsync returns at once and the request runs in the background. The callback is
            // posted through the synchronization context captured at this point, so in a UI
            // application the completion handler runs on the thread that started the call.
            // userState comes back unchanged in the event args, which lets callers match responses
            // to requests.
            this.InvokeAsync("LendReturn", new object[] {
                        branchNo,
                        cashierNo,
                        cardId,
                        flowNo,
                        payAmt,
                        saleId,
                        memo,
                        payType,
                        oldFlowNo,
                        trans_no}, this.LendReturnOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for each finished LendReturn call, whether it succeeded, failed or was
        /// cancelled.
        /// </summary>
        private void OnLendReturnOperationCompleted(object arg) {
            // When nothing is subscribed, the outcome, including any error, is dropped without
            // notice.
            if ((this.LendReturnCompleted != null)) {
                // The base class hands InvokeCompletedEventArgs to operation callbacks, which is
                // what makes this cast valid.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled, UserState and the raw Results array are forwarded as they are,
                // so subscribers should check Error and Cancelled before reading the result.
                this.LendReturnCompleted(this, new LendReturnCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
		/// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.example/GetAllTendItemInfo", RequestNamespace="http://ishop4.evmetor.example/", ResponseNamespace="http://ishop4.evmetor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetAllTendItemInfo(string flowNo) {
            // Only the flow number is sent. The table's columns and rows are rebuilt from the
            // response, so the columns are whatever the server sends, and reading them by name is
            // less fragile than reading them by position.
            object[] results = this.Invoke("GetAllTendItemInfo", new object[] {
                        flowNo});
            // A return element that is absent or nil gives a null table rather than an empty one.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetAllTendItemInfoAsync(string flowNo) {
            // Forwards with a null state, so the same overlapping-call restriction applies as for
            // LendReturnAsync.
            this.GetAllTendItemInfoAsync(flowNo, null);
        }
        
        /// <remarks/>
        public void GetAllTendItemInfoAsync(string flowNo, object userState) {
            // This callback field is separate from the LendReturn one, so completions of the two
            // operations reach their own handlers and events even when both are pending.
            if ((this.GetAllTendItemInfoOperationCompleted == null)) {
                this.GetAllTendItemInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllTendItemInfoOperationCompleted);
            }
            // flowNo is the only payload element, and the request is named GetAllTendItemInfo
            // under the attribute's request namespace.
            this.InvokeAsync("GetAllTendItemInfo", new object[] {
                        flowNo}, this.GetAllTendItemInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base-class completion into a GetAllTendItemInfoCompleted event carrying this
        /// operation's own args type.
        /// </summary>
        private void OnGetAllTendItemInfoOperationCompleted(object arg) {
            if ((this.GetAllTendItemInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender is this proxy, so a handler shared by several proxy instances can
                // tell them apart through sender.
                this.GetAllTendItemInfoCompleted(this, new GetAllTendItemInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.example/GetListVipHealthInfo", RequestNamespace="http://ishop4.evmetor.example/", ResponseNamespace="http://ishop4.evmetor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListVipHealthInfo(string cardId) {
            // cardId is sent as given, with no trimming or checking on this side; an empty string
            // goes out as an empty element.
            object[] results = this.Invoke("GetListVipHealthInfo", new object[] {
                        cardId});
            // Subscribers to the async variant get the same table shape through
            // GetListVipHealthInfoCompletedEventArgs.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetListVipHealthInfoAsync(string cardId) {
            // The null state ties the restriction on overlapping calls to this operation only;
            // other operations keep their own pending calls.
            this.GetListVipHealthInfoAsync(cardId, null);
        }
        
        /// <remarks/>
        public void GetListVipHealthInfoAsync(string cardId, object userState) {
            // Lazily created like the other callback fields; it is assigned only from this method.
            if ((this.GetListVipHealthInfoOperationCompleted == null)) {
                this.GetListVipHealthInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListVipHealthInfoOperationCompleted);
            }
            // One-element payload, matching the blocking GetListVipHealthInfo.
            this.InvokeAsync("GetListVipHealthInfo", new object[] {
                        cardId}, this.GetListVipHealthInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes health-info completions to GetListVipHealthInfoCompleted and to no other event.
        /// </summary>
        private void OnGetListVipHealthInfoOperationCompleted(object arg) {
            if ((this.GetListVipHealthInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListVipHealthInfoCompleted(this, new GetListVipHealthInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.example/GetListVipCard", RequestNamespace="http://ishop4.evmetor.example/", ResponseNamespace="http://ishop4.evmetor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListVipCard(string cardNo, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, bool isAll) {
            object[] results = this.Invoke("GetListVipCard", new object[] {
                        cardNo,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branchNo,
                        IsLike,
                        likeRange,
                        isAll});
            // The response is read only as a DataTable, so a server reply of any other type fails
            // at this cast.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetListVipCardAsync(string cardNo, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, bool isAll) {
            // Forwards the full argument list unchanged, plus a null state.
            this.GetListVipCardAsync(cardNo, isManageByArea, vipFlag, vipAccDctType, branchNo, IsLike, likeRange, isAll, null);
        }
        
        /// <remarks/>
        public void GetListVipCardAsync(string cardNo, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, bool isAll, object userState) {
            // First use of GetListVipCardAsync on this proxy creates the callback; later calls
            // reuse it.
            if ((this.GetListVipCardOperationCompleted == null)) {
                this.GetListVipCardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListVipCardOperationCompleted);
            }
            // The argument order here has to match the blocking GetListVipCard, because both calls
            // go through the same operation metadata.
            this.InvokeAsync("GetListVipCard", new object[] {
                        cardNo,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branchNo,
                        IsLike,
                        likeRange,
                        isAll}, this.GetListVipCardOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetListVipCardCompleted, and only when a handler is attached at the moment of
        /// completion.
        /// </summary>
        private void OnGetListVipCardOperationCompleted(object arg) {
            if ((this.GetListVipCardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListVipCardCompleted(this, new GetListVipCardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.example/GetListVipCardOnlyMobile", RequestNamespace="http://ishop4.evmetor.example/", ResponseNamespace="http://ishop4.evmetor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListVipCardOnlyMobile(string mobile, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, bool isAll) {
            // Has the same shape as GetListVipCard, with a mobile number in the first position.
            // Position sets the order and the parameter name sets the element name, so renaming
            // 'mobile' would change the element the server receives even though the order stays
            // the same.
            object[] results = this.Invoke("GetListVipCardOnlyMobile", new object[] {
                        mobile,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branchNo,
                        IsLike,
                        likeRange,
                        isAll});
            // The cast works as in the other list queries, and a nil return element yields null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetListVipCardOnlyMobileAsync(string mobile, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, bool isAll) {
            // Null-state forwarding, the same as the other short overloads.
            this.GetListVipCardOnlyMobileAsync(mobile, isManageByArea, vipFlag, vipAccDctType, branchNo, IsLike, likeRange, isAll, null);
        }
        
        /// <remarks/>
        public void GetListVipCardOnlyMobileAsync(string mobile, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, bool isAll, object userState) {
            // This field is kept apart from GetListVipCard's, so card-number and mobile lookups
            // can be pending together and each reports through its own event.
            if ((this.GetListVipCardOnlyMobileOperationCompleted == null)) {
                this.GetListVipCardOnlyMobileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListVipCardOnlyMobileOperationCompleted);
            }
            // The eight-element array must keep mobile first and isAll last, as in the blocking
            // method.
            this.InvokeAsync("GetListVipCardOnlyMobile", new object[] {
                        mobile,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branchNo,
                        IsLike,
                        likeRange,
                        isAll}, this.GetListVipCardOnlyMobileOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion of a mobile lookup reaches GetListVipCardOnlyMobileCompleted only.
        /// </summary>
        private void OnGetListVipCardOnlyMobileOperationCompleted(object arg) {
            if ((this.GetListVipCardOnlyMobileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListVipCardOnlyMobileCompleted(this, new GetListVipCardOnlyMobileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.example/GetListVipCardForBranch", RequestNamespace="http://ishop4.evmetor.example/", ResponseNamespace="http://ishop4.evmetor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetListVipCardForBranch(string cardId) {
            // Returns a plain string rather than a table; an absent return element comes back as
            // null, so callers comparing the result need to allow for null.
            object[] results = this.Invoke("GetListVipCardForBranch", new object[] {
                        cardId});
            // A direct cast to string, with no parsing on this side.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetListVipCardForBranchAsync(string cardId) {
            // Null state; concurrent calls for different cards need distinct state objects.
            this.GetListVipCardForBranchAsync(cardId, null);
        }
        
        /// <remarks/>
        public void GetListVipCardForBranchAsync(string cardId, object userState) {
            // Created once per proxy for this operation.
            if ((this.GetListVipCardForBranchOperationCompleted == null)) {
                this.GetListVipCardForBranchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListVipCardForBranchOperationCompleted);
            }
            // Sends cardId as the single element of the request.
            this.InvokeAsync("GetListVipCardForBranch", new object[] {
                        cardId}, this.GetListVipCardForBranchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the string result through GetListVipCardForBranchCompletedEventArgs.
        /// </summary>
        private void OnGetListVipCardForBranchOperationCompleted(object arg) {
            if ((this.GetListVipCardForBranchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListVipCardForBranchCompleted(this, new GetListVipCardForBranchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.example/GetVipCardForVipName", RequestNamespace="http://ishop4.evmetor.example/", ResponseNamespace="http://ishop4.evmetor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetVipCardForVipName(string cardId) {
            // Has the same one-string-in, one-string-out shape as GetListVipCardForBranch, but
            // goes under its own operation name and SOAP action, so the server treats the two as
            // different calls.
            object[] results = this.Invoke("GetVipCardForVipName", new object[] {
                        cardId});
            // Null when the response carries no return element.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetVipCardForVipNameAsync(string cardId) {
            // Forwards with a null state.
            this.GetVipCardForVipNameAsync(cardId, null);
        }
        
        /// <remarks/>
        public void GetVipCardForVipNameAsync(string cardId, object userState) {
            // Lazily assigned callback, reused across calls.
            if ((this.GetVipCardForVipNameOperationCompleted == null)) {
                this.GetVipCardForVipNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipCardForVipNameOperationCompleted);
            }
            // The payload is just cardId.
            this.InvokeAsync("GetVipCardForVipName", new object[] {
                        cardId}, this.GetVipCardForVipNameOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetVipCardForVipNameCompleted when a subscriber exists.
        /// </summary>
        private void OnGetVipCardForVipNameOperationCompleted(object arg) {
            if ((this.GetVipCardForVipNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipCardForVipNameCompleted(this, new GetVipCardForVipNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.example/GetListVipCardAlone", RequestNamespace="http://ishop4.evmetor.example/", ResponseNamespace="http://ishop4.evmetor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListVipCardAlone(string cardNo, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, bool isAll) {
            // Uses the same eight-argument layout as GetListVipCard and GetListVipCardOnlyMobile;
            // only the operation name and SOAP action differ. Any shared code that builds these
            // arrays must keep this exact order for all three.
            object[] results = this.Invoke("GetListVipCardAlone", new object[] {
                        cardNo,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branchNo,
                        IsLike,
                        likeRange,
                        isAll});
            // A missing return element gives a null table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetListVipCardAloneAsync(string cardNo, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, bool isAll) {
            // Null-state forwarding.
            this.GetListVipCardAloneAsync(cardNo, isManageByArea, vipFlag, vipAccDctType, branchNo, IsLike, likeRange, isAll, null);
        }
        
        /// <remarks/>
        public void GetListVipCardAloneAsync(string cardNo, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, bool isAll, object userState) {
            // A separate callback field from the other list queries.
            if ((this.GetListVipCardAloneOperationCompleted == null)) {
                this.GetListVipCardAloneOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListVipCardAloneOperationCompleted);
            }
            // Must stay in step with the blocking GetListVipCardAlone parameter order.
            this.InvokeAsync("GetListVipCardAlone", new object[] {
                        cardNo,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branchNo,
                        IsLike,
                        likeRange,
                        isAll}, this.GetListVipCardAloneOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes to GetListVipCardAloneCompleted.
        /// </summary>
        private void OnGetListVipCardAloneOperationCompleted(object arg) {
            if ((this.GetListVipCardAloneCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListVipCardAloneCompleted(this, new GetListVipCardAloneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.example/GetSingleVipCard", RequestNamespace="http://ishop4.evmetor.example/", ResponseNamespace="http://ishop4.evmetor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSingleVipCard(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo) {
            // Sends five arguments, leaving out the IsLike, likeRange and isAll flags that the
            // list queries carry.
            object[] results = this.Invoke("GetSingleVipCard", new object[] {
                        cardId,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branchNo});
            // The caller gets the table exactly as deserialized, which may be null or have no
            // rows.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSingleVipCardAsync(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo) {
            // Null state, so only one such call without a state object can be pending at a time.
            this.GetSingleVipCardAsync(cardId, isManageByArea, vipFlag, vipAccDctType, branchNo, null);
        }
        
        /// <remarks/>
        public void GetSingleVipCardAsync(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, object userState) {
            // Created on first async use for this operation.
            if ((this.GetSingleVipCardOperationCompleted == null)) {
                this.GetSingleVipCardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSingleVipCardOperationCompleted);
            }
            // Five-element array in the same order as the blocking method.
            this.InvokeAsync("GetSingleVipCard", new object[] {
                        cardId,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branchNo}, this.GetSingleVipCardOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetSingleVipCardCompleted with the forwarded outcome.
        /// </summary>
        private void OnGetSingleVipCardOperationCompleted(object arg) {
            if ((this.GetSingleVipCardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSingleVipCardCompleted(this, new GetSingleVipCardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.example/GetVipTypeClsDiscount", RequestNamespace="http://ishop4.evmetor.example/", ResponseNamespace="http://ishop4.evmetor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVipTypeClsDiscount(string vipType) {
            // vipType is the only argument.
            object[] results = this.Invoke("GetVipTypeClsDiscount", new object[] {
                        vipType});
            // Returns the table as deserialized.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetVipTypeClsDiscountAsync(string vipType) {
            // Forwards with a null state.
            this.GetVipTypeClsDiscountAsync(vipType, null);
        }
        
        /// <remarks/>
        public void GetVipTypeClsDiscountAsync(string vipType, object userState) {
            // The callback is lazily created and kept for reuse.
            if ((this.GetVipTypeClsDiscountOperationCompleted == null)) {
                this.GetVipTypeClsDiscountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipTypeClsDiscountOperationCompleted);
            }
            // Sends a single element, vipType.
            this.InvokeAsync("GetVipTypeClsDiscount", new object[] {
                        vipType}, this.GetVipTypeClsDiscountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes discount lookups to GetVipTypeClsDiscountCompleted.
        /// </summary>
        private void OnGetVipTypeClsDiscountOperationCompleted(object arg) {
            if ((this.GetVipTypeClsDiscountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipTypeClsDiscountCompleted(this, new GetVipTypeClsDiscountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.example/GetSingleVipAndGiftAndOldSaleFlow", RequestNamespace="http://ishop4.evmetor.example/", ResponseNamespace="http://ishop4.evmetor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSingleVipAndGiftAndOldSaleFlow(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no, bool IsNoticeGiftInfo) {
            // branch_no is spelled with an underscore, and that spelling becomes the request
            // element name, unlike branchNo in the other VIP queries. IsNoticeGiftInfo is the
            // sixth and last argument.
            object[] results = this.Invoke("GetSingleVipAndGiftAndOldSaleFlow", new object[] {
                        cardId,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branch_no,
                        IsNoticeGiftInfo});
            // Returns a DataSet, so one response can carry several tables; callers pick them from
            // its Tables collection.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetSingleVipAndGiftAndOldSaleFlowAsync(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no, bool IsNoticeGiftInfo) {
            // Forwards the six arguments with a null state.
            this.GetSingleVipAndGiftAndOldSaleFlowAsync(cardId, isManageByArea, vipFlag, vipAccDctType, branch_no, IsNoticeGiftInfo, null);
        }
        
        /// <remarks/>
        public void GetSingleVipAndGiftAndOldSaleFlowAsync(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no, bool IsNoticeGiftInfo, object userState) {
            // Separate callback field for this DataSet-returning operation.
            if ((this.GetSingleVipAndGiftAndOldSaleFlowOperationCompleted == null)) {
                this.GetSingleVipAndGiftAndOldSaleFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSingleVipAndGiftAndOldSaleFlowOperationCompleted);
            }
            // The order must match the blocking call, with IsNoticeGiftInfo last.
            this.InvokeAsync("GetSingleVipAndGiftAndOldSaleFlow", new object[] {
                        cardId,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branch_no,
                        IsNoticeGiftInfo}, this.GetSingleVipAndGiftAndOldSaleFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the DataSet outcome through
        /// GetSingleVipAndGiftAndOldSaleFlowCompletedEventArgs.
        /// </summary>
        private void OnGetSingleVipAndGiftAndOldSaleFlowOperationCompleted(object arg) {
            if ((this.GetSingleVipAndGiftAndOldSaleFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSingleVipAndGiftAndOldSaleFlowCompleted(this, new GetSingleVipAndGiftAndOldSaleFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.example/GetSingleAllVipCard", RequestNamespace="http://ishop4.evmetor.example/", ResponseNamespace="http://ishop4.evmetor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSingleAllVipCard(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no) {
            // Has the same five-parameter shape as GetSingleVipCard, but sends the branch under
            // the element name branch_no.
            object[] results = this.Invoke("GetSingleAllVipCard", new object[] {
                        cardId,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branch_no});
            // Casts the return element to a DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSingleAllVipCardAsync(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no) {
            // Null-state forwarding.
            this.GetSingleAllVipCardAsync(cardId, isManageByArea, vipFlag, vipAccDctType, branch_no, null);
        }
        
        /// <remarks/>
        public void GetSingleAllVipCardAsync(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no, object userState) {
            // Created once per proxy instance.
            if ((this.GetSingleAllVipCardOperationCompleted == null)) {
                this.GetSingleAllVipCardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSingleAllVipCardOperationCompleted);
            }
            // The five elements keep the blocking method's order.
            this.InvokeAsync("GetSingleAllVipCard", new object[] {
                        cardId,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branch_no}, this.GetSingleAllVipCardOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetSingleAllVipCardCompleted if subscribed.
        /// </summary>
        private void OnGetSingleAllVipCardOperationCompleted(object arg) {
            if ((this.GetSingleAllVipCardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSingleAllVipCardCompleted(this, new GetSingleAllVipCardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Follows the same pattern as the other handlers: unwrap the completion args and raise
        /// GetRentProjectByFlowNoCompleted when someone is listening.
        /// </summary>
        private void OnGetRentProjectByFlowNoOperationCompleted(object arg) {
            if ((this.GetRentProjectByFlowNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRentProjectByFlowNoCompleted(this, new GetRentProjectByFlowNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.example/SVPPay", RequestNamespace="http://ishop4.evmetor.example/", ResponseNamespace="http://ishop4.evmetor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SVPPay(string branchNo, string flowNo, string cashierNo, string saleMan, string cardId, string cardNo, System.Data.DataTable dtTendVipInfo) {
            // dtTendVipInfo is serialized with its schema as part of the request. A DataTable
            // cannot be serialized without a TableName, so the table must have one set.
            object[] results = this.Invoke("SVPPay", new object[] {
                        branchNo,
                        flowNo,
                        cashierNo,
                        saleMan,
                        cardId,
                        cardNo,
                        dtTendVipInfo});
            // The boolean is the server's reply, and a SOAP fault throws before this line is
            // reached.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SVPPayAsync(string branchNo, string flowNo, string cashierNo, string saleMan, string cardId, string cardNo, System.Data.DataTable dtTendVipInfo) {
            // Forwards the table reference together with a null state.
            this.SVPPayAsync(branchNo, flowNo, cashierNo, saleMan, cardId, cardNo, dtTendVipInfo, null);
        }
        
        /// <remarks/>
        public void SVPPayAsync(string branchNo, string flowNo, string cashierNo, string saleMan, string cardId, string cardNo, System.Data.DataTable dtTendVipInfo, object userState) {
            // Callback field for SVPPay, created on first async use.
            if ((this.SVPPayOperationCompleted == null)) {
                this.SVPPayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSVPPayOperationCompleted);
            }
            // The table is written out while the request is in flight, after this method has
            // returned, so it should be left unchanged until SVPPayCompleted fires.
            this.InvokeAsync("SVPPay", new object[] {
                        branchNo,
                        flowNo,
                        cashierNo,
                        saleMan,
                        cardId,
                        cardNo,
                        dtTendVipInfo}, this.SVPPayOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes the payment outcome to SVPPayCompleted.
        /// </summary>
        private void OnSVPPayOperationCompleted(object arg) {
            if ((this.SVPPayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SVPPayCompleted(this, new SVPPayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.example/InTendVipPayFlow", RequestNamespace="http://ishop4.evmetor.example/", ResponseNamespace="http://ishop4.evmetor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InTendVipPayFlow(string branchNo, string cashierNO, string shiftNumber, string flowNO, string cardId, string cardNo, string payWay, decimal payAmt) {
            // Unlike LendReturn's string amount, payAmt here is a decimal, which XmlSerializer
            // writes with invariant formatting: 12.50m goes out as 12.50 whatever the machine's
            // regional settings. cashierNO and flowNO keep their upper-case endings in the element
            // names.
            object[] results = this.Invoke("InTendVipPayFlow", new object[] {
                        branchNo,
                        cashierNO,
                        shiftNumber,
                        flowNO,
                        cardId,
                        cardNo,
                        payWay,
                        payAmt});
            // The boolean comes from the response's first result element.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void InTendVipPayFlowAsync(string branchNo, string cashierNO, string shiftNumber, string flowNO, string cardId, string cardNo, string payWay, decimal payAmt) {
            // Forwards all eight arguments with a null state.
            this.InTendVipPayFlowAsync(branchNo, cashierNO, shiftNumber, flowNO, cardId, cardNo, payWay, payAmt, null);
        }
        
        /// <remarks/>
        public void InTendVipPayFlowAsync(string branchNo, string cashierNO, string shiftNumber, string flowNO, string cardId, string cardNo, string payWay, decimal payAmt, object userState) {
            // Separate callback for InTendVipPayFlow.
            if ((this.InTendVipPayFlowOperationCompleted == null)) {
                this.InTendVipPayFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInTendVipPayFlowOperationCompleted);
            }
            // The decimal payAmt stays boxed in the array until it is serialized.
            this.InvokeAsync("InTendVipPayFlow", new object[] {
                        branchNo,
                        cashierNO,
                        shiftNumber,
                        flowNO,
                        cardId,
                        cardNo,
                        payWay,
                        payAmt}, this.InTendVipPayFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises InTendVipPayFlowCompleted with the forwarded error, cancellation flag and state.
        /// </summary>
        private void OnInTendVipPayFlowOperationCompleted(object arg) {
            if ((this.InTendVipPayFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InTendVipPayFlowCompleted(this, new InTendVipPayFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
