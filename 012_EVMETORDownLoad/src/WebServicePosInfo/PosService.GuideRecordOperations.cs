/*
 * Exposes one SOAP web service to callers as blocking calls and as event-based asynchronous calls
 * covering operator approval, grants, sales history, settings, customers, guides, agencies, record
 * sheets and provinces. Each blocking method passes its arguments, in signature order, to the base
 * Invoke under its own method name, then casts element 0 of the returned array to its declared
 * type. Each async method with a userState lazily creates and caches a SendOrPostCallback field,
 * then passes the same arguments to InvokeAsync. On completion the base class posts that callback,
 * which repacks the InvokeCompletedEventArgs into an operation-specific args object and raises the
 * matching Completed event when it has subscribers. The callback fields and events are shared by
 * every call of an operation, so overlapping calls are told apart only by the userState they
 * carry.
 */
namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Data;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the approval operation without blocking the caller. The three strings go to the
        /// service in this order. userState comes back unchanged in the completion args, so a
        /// caller with several calls in flight can tell which one finished, or pass it to the base
        /// class's CancelAsync to cancel that call.
        /// </summary>
        public void GetOperatorApproveAsync(string trancNo, string operId, string tradeType, object userState) {
            // The delegate is built only on the first async call of this operation and then kept
            // in the field, so later calls reuse one callback object instead of allocating a new
            // one each time.
            if ((this.GetOperatorApproveOperationCompleted == null)) {
                this.GetOperatorApproveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOperatorApproveOperationCompleted);
            }
            // InvokeAsync looks up this operation's SOAP settings by the name string, so the
            // string must match the name of the proxy method that carries the SoapDocumentMethod
            // attribute. The array is serialized by position against that method's parameters, so
            // reordering it silently swaps values on the wire.
            this.InvokeAsync("GetOperatorApprove", new object[] {
                        trancNo,
                        operId,
                        tradeType}, this.GetOperatorApproveOperationCompleted, userState);
        }
        
        /// <summary>
        /// The base class posts this through the synchronization context captured when InvokeAsync
        /// was called, so in a UI application subscribers run on that thread. arg is the
        /// InvokeCompletedEventArgs built by the base class and holds the result array, any
        /// exception, the cancel flag and the caller's userState.
        /// </summary>
        private void OnGetOperatorApproveOperationCompleted(object arg) {
            // With no subscriber the outcome, including any error, is dropped without notice, so
            // handlers must be attached before the call is started.
            if ((this.GetOperatorApproveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded untouched; turning the
                // result array into a typed value is left to the event args class.
                this.GetOperatorApproveCompleted(this, new GetOperatorApproveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The first attribute argument is sent as the SOAPAction header. Literal with Wrapped
        /// means the parameters travel as child elements of one element named after the operation
        /// in the given namespace, so renaming a C# parameter also renames the XML element the
        /// server matches on.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetGrantInfoSoftV2", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetGrantInfoSoftV2(string operId, string branchNo, string tradeV) {
            // Blocks the calling thread until the response arrives or the request fails. A SOAP
            // fault or transport failure surfaces as an exception thrown from Invoke, not as a
            // return value.
            object[] results = this.Invoke("GetGrantInfoSoftV2", new object[] {
                        operId,
                        branchNo,
                        tradeV});
            // The response has a single return value at index 0. A string cast accepts null, so an
            // absent or nil result reaches the caller as null rather than throwing.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, so completion events from several
        /// calls started this way carry nothing to tell them apart.
        /// </summary>
        public void GetGrantInfoSoftV2Async(string operId, string branchNo, string tradeV) {
            this.GetGrantInfoSoftV2Async(operId, branchNo, tradeV, null);
        }
        
        /// <summary>
        /// Same flow as the blocking version, but it returns at once; the string result later
        /// arrives through the GetGrantInfoSoftV2Completed event.
        /// </summary>
        public void GetGrantInfoSoftV2Async(string operId, string branchNo, string tradeV, object userState) {
            if ((this.GetGrantInfoSoftV2OperationCompleted == null)) {
                this.GetGrantInfoSoftV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGrantInfoSoftV2OperationCompleted);
            }
            // The argument order here must stay identical to the blocking method's signature,
            // because both paths serialize against that one parameter list.
            this.InvokeAsync("GetGrantInfoSoftV2", new object[] {
                        operId,
                        branchNo,
                        tradeV}, this.GetGrantInfoSoftV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Fires only for this operation; each operation has its own callback field and event, so
        /// handlers attached to other operations never see this result.
        /// </summary>
        private void OnGetGrantInfoSoftV2OperationCompleted(object arg) {
            if ((this.GetGrantInfoSoftV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGrantInfoSoftV2Completed(this, new GetGrantInfoSoftV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The same namespace, Literal and Wrapped settings as the other operations; only the
        /// SOAPAction and the operation name differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetHistorySaleAmtAndSaleCount", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetHistorySaleAmtAndSaleCount(string startDate, string endDate) {
            // A start date later than the end date is sent as is; any checking of the range
            // happens on the server.
            object[] results = this.Invoke("GetHistorySaleAmtAndSaleCount", new object[] {
                        startDate,
                        endDate});
            // Element 0 is cast to DataTable. A null result passes through as null, while any
            // other type at that position throws InvalidCastException in the caller's thread.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Delegates to the full overload with a null userState.
        /// </summary>
        public void GetHistorySaleAmtAndSaleCountAsync(string startDate, string endDate) {
            this.GetHistorySaleAmtAndSaleCountAsync(startDate, endDate, null);
        }
        
        /// <summary>
        /// The table arrives later through GetHistorySaleAmtAndSaleCountCompleted, and the caller's
        /// thread is free while the request runs.
        /// </summary>
        public void GetHistorySaleAmtAndSaleCountAsync(string startDate, string endDate, object userState) {
            // Lazy creation means the field stays null until the first async call, and the
            // callback method is never reached from the blocking path.
            if ((this.GetHistorySaleAmtAndSaleCountOperationCompleted == null)) {
                this.GetHistorySaleAmtAndSaleCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHistorySaleAmtAndSaleCountOperationCompleted);
            }
            this.InvokeAsync("GetHistorySaleAmtAndSaleCount", new object[] {
                        startDate,
                        endDate}, this.GetHistorySaleAmtAndSaleCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reached only after InvokeAsync completes, whether it succeeded, failed or was cancelled;
        /// subscribers must check Error and Cancelled before using the result.
        /// </summary>
        private void OnGetHistorySaleAmtAndSaleCountOperationCompleted(object arg) {
            if ((this.GetHistorySaleAmtAndSaleCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHistorySaleAmtAndSaleCountCompleted(this, new GetHistorySaleAmtAndSaleCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a single string key and expects a single string back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetSystemValue", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSystemValue(string systemId) {
            // A one-element array still has to be built, because Invoke always takes the
            // parameters as an object array matching the method signature.
            object[] results = this.Invoke("GetSystemValue", new object[] {
                        systemId});
            // A string cast accepts null, so a missing setting comes back as null and callers must
            // handle that themselves.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, which is sufficient when only one lookup is outstanding at a
        /// time.
        /// </summary>
        public void GetSystemValueAsync(string systemId) {
            this.GetSystemValueAsync(systemId, null);
        }
        
        /// <summary>
        /// Callers that start lookups for several keys at once can pass the key itself as userState
        /// to match each completion to its request.
        /// </summary>
        public void GetSystemValueAsync(string systemId, object userState) {
            if ((this.GetSystemValueOperationCompleted == null)) {
                this.GetSystemValueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSystemValueOperationCompleted);
            }
            this.InvokeAsync("GetSystemValue", new object[] {
                        systemId}, this.GetSystemValueOperationCompleted, userState);
        }
        
        /// <summary>
        /// The event args receive the raw result array, so the string is read from it inside the
        /// args class rather than here.
        /// </summary>
        private void OnGetSystemValueOperationCompleted(object arg) {
            if ((this.GetSystemValueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSystemValueCompleted(this, new GetSystemValueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Four parameters are wrapped into one request element, including a boolean that is sent
        /// as an xsd:boolean value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetOrderCust", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetOrderCust(string filter, string branchno, string custtype, bool isMult) {
            // isMult is boxed into the object array; the serializer writes it as true or false
            // according to the method's bool parameter.
            object[] results = this.Invoke("GetOrderCust", new object[] {
                        filter,
                        branchno,
                        custtype,
                        isMult});
            // A null table passes through; callers that bind the result directly should be ready
            // for a null as well as for an empty table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetOrderCustAsync(string filter, string branchno, string custtype, bool isMult) {
            this.GetOrderCustAsync(filter, branchno, custtype, isMult, null);
        }
        
        /// <summary>
        /// The bool and the strings are passed to InvokeAsync in the signature's order, the same as
        /// in the blocking call.
        /// </summary>
        public void GetOrderCustAsync(string filter, string branchno, string custtype, bool isMult, object userState) {
            if ((this.GetOrderCustOperationCompleted == null)) {
                this.GetOrderCustOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOrderCustOperationCompleted);
            }
            this.InvokeAsync("GetOrderCust", new object[] {
                        filter,
                        branchno,
                        custtype,
                        isMult}, this.GetOrderCustOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes the finished lookup to GetOrderCustCompleted, if any handler is attached.
        /// </summary>
        private void OnGetOrderCustOperationCompleted(object arg) {
            if ((this.GetOrderCustCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrderCustCompleted(this, new GetOrderCustCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a yes or no answer about whether a customer number exists for the given type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/CheckOrderCustExistByNo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckOrderCustExistByNo(string custno, string custtype) {
            // Two strings are sent in signature order: the number first, then the type.
            object[] results = this.Invoke("CheckOrderCustExistByNo", new object[] {
                        custno,
                        custtype});
            // Unboxing element 0 to bool requires a boxed bool there; a null in that slot throws
            // NullReferenceException instead of yielding false.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void CheckOrderCustExistByNoAsync(string custno, string custtype) {
            this.CheckOrderCustExistByNoAsync(custno, custtype, null);
        }
        
        /// <summary>
        /// The boolean answer arrives through CheckOrderCustExistByNoCompleted once the request
        /// finishes.
        /// </summary>
        public void CheckOrderCustExistByNoAsync(string custno, string custtype, object userState) {
            if ((this.CheckOrderCustExistByNoOperationCompleted == null)) {
                this.CheckOrderCustExistByNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckOrderCustExistByNoOperationCompleted);
            }
            this.InvokeAsync("CheckOrderCustExistByNo", new object[] {
                        custno,
                        custtype}, this.CheckOrderCustExistByNoOperationCompleted, userState);
        }
        
        /// <summary>
        /// If the request failed, Error is set and the result array is not a usable answer, so
        /// handlers must test Error before reading the result.
        /// </summary>
        private void OnCheckOrderCustExistByNoOperationCompleted(object arg) {
            if ((this.CheckOrderCustExistByNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckOrderCustExistByNoCompleted(this, new CheckOrderCustExistByNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Three string parameters: a search keyword, a branch and an operator, sent in that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetGuideList", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetGuideList(string keyword, string branchNo, string operId) {
            // The keyword is sent untouched; an empty or null keyword goes to the server as is,
            // and what that matches is decided there.
            object[] results = this.Invoke("GetGuideList", new object[] {
                        keyword,
                        branchNo,
                        operId});
            // The guide list comes back as a DataTable cast from element 0.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetGuideListAsync(string keyword, string branchNo, string operId) {
            this.GetGuideListAsync(keyword, branchNo, operId, null);
        }
        
        /// <summary>
        /// Guide searches started one after another, for example while typing, can overlap;
        /// distinct userState values let the handler ignore stale results.
        /// </summary>
        public void GetGuideListAsync(string keyword, string branchNo, string operId, object userState) {
            if ((this.GetGuideListOperationCompleted == null)) {
                this.GetGuideListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGuideListOperationCompleted);
            }
            this.InvokeAsync("GetGuideList", new object[] {
                        keyword,
                        branchNo,
                        operId}, this.GetGuideListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the raw results to GetGuideListCompletedEventArgs for typed access.
        /// </summary>
        private void OnGetGuideListOperationCompleted(object arg) {
            if ((this.GetGuideListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGuideListCompleted(this, new GetGuideListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches one guide's row or rows by number as a table.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetGuideInfoByNo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetGuideInfoByNo(string guide_no) {
            // Sent with the C# parameter name guide_no as its XML element name, so that spelling
            // is part of the wire contract.
            object[] results = this.Invoke("GetGuideInfoByNo", new object[] {
                        guide_no});
            // An unknown number may come back as an empty table or as null depending on the
            // server, so callers should handle both.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void GetGuideInfoByNoAsync(string guide_no) {
            this.GetGuideInfoByNoAsync(guide_no, null);
        }
        
        /// <summary>
        /// Same lazy callback setup as every other operation in this class.
        /// </summary>
        public void GetGuideInfoByNoAsync(string guide_no, object userState) {
            if ((this.GetGuideInfoByNoOperationCompleted == null)) {
                this.GetGuideInfoByNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGuideInfoByNoOperationCompleted);
            }
            this.InvokeAsync("GetGuideInfoByNo", new object[] {
                        guide_no}, this.GetGuideInfoByNoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised once per completed call, carrying that call's userState.
        /// </summary>
        private void OnGetGuideInfoByNoOperationCompleted(object arg) {
            if ((this.GetGuideInfoByNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGuideInfoByNoCompleted(this, new GetGuideInfoByNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Existence check that returns a bool; the operation name string must be kept exactly as
        /// the service spells it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/ExsitGuide", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ExsitGuide(string guideNo) {
            // Sends just the guide number.
            object[] results = this.Invoke("ExsitGuide", new object[] {
                        guideNo});
            // The bool cast unboxes element 0, so only a boxed bool is accepted there.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void ExsitGuideAsync(string guideNo) {
            this.ExsitGuideAsync(guideNo, null);
        }
        
        /// <summary>
        /// The answer arrives later through ExsitGuideCompleted.
        /// </summary>
        public void ExsitGuideAsync(string guideNo, object userState) {
            if ((this.ExsitGuideOperationCompleted == null)) {
                this.ExsitGuideOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExsitGuideOperationCompleted);
            }
            this.InvokeAsync("ExsitGuide", new object[] {
                        guideNo}, this.ExsitGuideOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a subscriber the answer is lost, because this method is the only route from the
        /// base class back to callers.
        /// </summary>
        private void OnExsitGuideOperationCompleted(object arg) {
            if ((this.ExsitGuideCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExsitGuideCompleted(this, new ExsitGuideCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as the guide check, but it asks about an agency number.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/ExsitAgency", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ExsitAgency(string agencyNo) {
            // A single-element array, built in the same positional form as every other call.
            object[] results = this.Invoke("ExsitAgency", new object[] {
                        agencyNo});
            // Returns the server's bool unchanged; nothing here caches it, so every call makes a
            // round trip.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void ExsitAgencyAsync(string agencyNo) {
            this.ExsitAgencyAsync(agencyNo, null);
        }
        
        /// <summary>
        /// Callback field set on first use, then reused by later calls.
        /// </summary>
        public void ExsitAgencyAsync(string agencyNo, object userState) {
            if ((this.ExsitAgencyOperationCompleted == null)) {
                this.ExsitAgencyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExsitAgencyOperationCompleted);
            }
            this.InvokeAsync("ExsitAgency", new object[] {
                        agencyNo}, this.ExsitAgencyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to ExsitAgencyCompleted.
        /// </summary>
        private void OnExsitAgencyOperationCompleted(object arg) {
            if ((this.ExsitAgencyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExsitAgencyCompleted(this, new ExsitAgencyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a class list for guides filtered by keyword and operator.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetGuideClsList", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetGuideClsList(string keyword, string operId) {
            // keyword first, then operId, in the signature's order.
            object[] results = this.Invoke("GetGuideClsList", new object[] {
                        keyword,
                        operId});
            // Cast of element 0 to DataTable; a null passes through.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetGuideClsListAsync(string keyword, string operId) {
            this.GetGuideClsListAsync(keyword, operId, null);
        }
        
        /// <summary>
        /// Async form; the table arrives in GetGuideClsListCompletedEventArgs.
        /// </summary>
        public void GetGuideClsListAsync(string keyword, string operId, object userState) {
            if ((this.GetGuideClsListOperationCompleted == null)) {
                this.GetGuideClsListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGuideClsListOperationCompleted);
            }
            this.InvokeAsync("GetGuideClsList", new object[] {
                        keyword,
                        operId}, this.GetGuideClsListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes completion to GetGuideClsListCompleted.
        /// </summary>
        private void OnGetGuideClsListOperationCompleted(object arg) {
            if ((this.GetGuideClsListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGuideClsListCompleted(this, new GetGuideClsListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Agency counterpart of the guide class list, with the same two parameters in the same
        /// order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetAgencyClsList", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetAgencyClsList(string keyword, string operId) {
            // The two strings go under this operation's own name, which the base class uses to
            // find its SOAP settings.
            object[] results = this.Invoke("GetAgencyClsList", new object[] {
                        keyword,
                        operId});
            // Returns whatever table the server sent, or null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void GetAgencyClsListAsync(string keyword, string operId) {
            this.GetAgencyClsListAsync(keyword, operId, null);
        }
        
        /// <summary>
        /// Shares no state with the guide class list call; each operation keeps its own callback
        /// field.
        /// </summary>
        public void GetAgencyClsListAsync(string keyword, string operId, object userState) {
            if ((this.GetAgencyClsListOperationCompleted == null)) {
                this.GetAgencyClsListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAgencyClsListOperationCompleted);
            }
            this.InvokeAsync("GetAgencyClsList", new object[] {
                        keyword,
                        operId}, this.GetAgencyClsListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to GetAgencyClsListCompleted.
        /// </summary>
        private void OnGetAgencyClsListOperationCompleted(object arg) {
            if ((this.GetAgencyClsListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAgencyClsListCompleted(this, new GetAgencyClsListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes sixteen parameters: eleven strings, two ints and four decimals. Decimal values are
        /// written as xsd:decimal, so prices and rates keep exact digits. is_extract is an int
        /// rather than a bool, so any int value reaches the server without being checked.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/SaveRecordSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveRecordSheet(string record_no, string reception_no, string agency_no, int person_num, string narrator_no, string driver_no, string car_number, string car_type, string branch_no, string memo, string oper_id, decimal person_price, decimal extract_rate, int is_extract, decimal lostcard_price, decimal sale_discount) {
            // The array must follow the sixteen-parameter signature exactly. With many adjacent
            // strings, swapping two still compiles and serializes, but each value then goes out
            // under the wrong element name.
            object[] results = this.Invoke("SaveRecordSheet", new object[] {
                        record_no,
                        reception_no,
                        agency_no,
                        person_num,
                        narrator_no,
                        driver_no,
                        car_number,
                        car_type,
                        branch_no,
                        memo,
                        oper_id,
                        person_price,
                        extract_rate,
                        is_extract,
                        lostcard_price,
                        sale_discount});
            // A bool at element 0 is returned; false comes from the server and is not an
            // exception, so callers must check it to learn whether the save succeeded.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Repeats all sixteen arguments and adds a null userState; any change to the parameter
        /// list has to be made in the blocking method and in both async overloads.
        /// </summary>
        public void SaveRecordSheetAsync(string record_no, string reception_no, string agency_no, int person_num, string narrator_no, string driver_no, string car_number, string car_type, string branch_no, string memo, string oper_id, decimal person_price, decimal extract_rate, int is_extract, decimal lostcard_price, decimal sale_discount) {
            this.SaveRecordSheetAsync(record_no, reception_no, agency_no, person_num, narrator_no, driver_no, car_number, car_type, branch_no, memo, oper_id, person_price, extract_rate, is_extract, lostcard_price, sale_discount, null);
        }
        
        /// <summary>
        /// The same sixteen values as the blocking call, in the same order, followed by userState,
        /// which is not sent to the server.
        /// </summary>
        public void SaveRecordSheetAsync(string record_no, string reception_no, string agency_no, int person_num, string narrator_no, string driver_no, string car_number, string car_type, string branch_no, string memo, string oper_id, decimal person_price, decimal extract_rate, int is_extract, decimal lostcard_price, decimal sale_discount, object userState) {
            if ((this.SaveRecordSheetOperationCompleted == null)) {
                this.SaveRecordSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveRecordSheetOperationCompleted);
            }
            // userState is passed as a separate argument and is not part of the serialized array.
            this.InvokeAsync("SaveRecordSheet", new object[] {
                        record_no,
                        reception_no,
                        agency_no,
                        person_num,
                        narrator_no,
                        driver_no,
                        car_number,
                        car_type,
                        branch_no,
                        memo,
                        oper_id,
                        person_price,
                        extract_rate,
                        is_extract,
                        lostcard_price,
                        sale_discount}, this.SaveRecordSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SaveRecordSheetCompleted with the boolean outcome inside the args object.
        /// </summary>
        private void OnSaveRecordSheetOperationCompleted(object arg) {
            if ((this.SaveRecordSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveRecordSheetCompleted(this, new SaveRecordSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes fifteen parameters, the save list without branch_no, so memo sits directly after
        /// car_type. Code copied from a save call must drop that argument, or later values shift by
        /// one position.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/UpdateRecordSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateRecordSheet(string record_no, string reception_no, string agency_no, int person_num, string narrator_no, string driver_no, string car_number, string car_type, string memo, string oper_id, decimal person_price, decimal extract_rate, int is_extract, decimal lostcard_price, decimal sale_discount) {
            // The fifteen values are serialized by position against this method's own signature,
            // not against the save operation's.
            object[] results = this.Invoke("UpdateRecordSheet", new object[] {
                        record_no,
                        reception_no,
                        agency_no,
                        person_num,
                        narrator_no,
                        driver_no,
                        car_number,
                        car_type,
                        memo,
                        oper_id,
                        person_price,
                        extract_rate,
                        is_extract,
                        lostcard_price,
                        sale_discount});
            // A false result reports that the update failed on the server; no exception is thrown
            // in that case.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload with all fifteen arguments repeated.
        /// </summary>
        public void UpdateRecordSheetAsync(string record_no, string reception_no, string agency_no, int person_num, string narrator_no, string driver_no, string car_number, string car_type, string memo, string oper_id, decimal person_price, decimal extract_rate, int is_extract, decimal lostcard_price, decimal sale_discount) {
            this.UpdateRecordSheetAsync(record_no, reception_no, agency_no, person_num, narrator_no, driver_no, car_number, car_type, memo, oper_id, person_price, extract_rate, is_extract, lostcard_price, sale_discount, null);
        }
        
        /// <summary>
        /// Keeps the same fifteen-value order as the blocking update.
        /// </summary>
        public void UpdateRecordSheetAsync(string record_no, string reception_no, string agency_no, int person_num, string narrator_no, string driver_no, string car_number, string car_type, string memo, string oper_id, decimal person_price, decimal extract_rate, int is_extract, decimal lostcard_price, decimal sale_discount, object userState) {
            if ((this.UpdateRecordSheetOperationCompleted == null)) {
                this.UpdateRecordSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateRecordSheetOperationCompleted);
            }
            // Uses the name "UpdateRecordSheet", so results and errors come back to this
            // operation's callback and not to the save operation's.
            this.InvokeAsync("UpdateRecordSheet", new object[] {
                        record_no,
                        reception_no,
                        agency_no,
                        person_num,
                        narrator_no,
                        driver_no,
                        car_number,
                        car_type,
                        memo,
                        oper_id,
                        person_price,
                        extract_rate,
                        is_extract,
                        lostcard_price,
                        sale_discount}, this.UpdateRecordSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to UpdateRecordSheetCompleted.
        /// </summary>
        private void OnUpdateRecordSheetOperationCompleted(object arg) {
            if ((this.UpdateRecordSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateRecordSheetCompleted(this, new UpdateRecordSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends only the record number, branch and operator; the other record fields are not part
        /// of this request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/StopRecordSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool StopRecordSheet(string record_no, string branch_no, string oper_id) {
            // Three strings in signature order.
            object[] results = this.Invoke("StopRecordSheet", new object[] {
                        record_no,
                        branch_no,
                        oper_id});
            // Returns the server's bool; false is an ordinary failure result, not an error.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void StopRecordSheetAsync(string record_no, string branch_no, string oper_id) {
            this.StopRecordSheetAsync(record_no, branch_no, oper_id, null);
        }
        
        /// <summary>
        /// Async stop; the outcome arrives through StopRecordSheetCompleted.
        /// </summary>
        public void StopRecordSheetAsync(string record_no, string branch_no, string oper_id, object userState) {
            if ((this.StopRecordSheetOperationCompleted == null)) {
                this.StopRecordSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStopRecordSheetOperationCompleted);
            }
            this.InvokeAsync("StopRecordSheet", new object[] {
                        record_no,
                        branch_no,
                        oper_id}, this.StopRecordSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes the finished stop call to its own event.
        /// </summary>
        private void OnStopRecordSheetOperationCompleted(object arg) {
            if ((this.StopRecordSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StopRecordSheetCompleted(this, new StopRecordSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Links a guide to a record and sends an extra fee as a decimal.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/InsertRecordGuide", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertRecordGuide(string record_no, string guide_no, decimal other_fee) {
            // other_fee is boxed as a decimal and written with its exact value.
            object[] results = this.Invoke("InsertRecordGuide", new object[] {
                        record_no,
                        guide_no,
                        other_fee});
            // The bool result tells whether the server accepted the insert.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void InsertRecordGuideAsync(string record_no, string guide_no, decimal other_fee) {
            this.InsertRecordGuideAsync(record_no, guide_no, other_fee, null);
        }
        
        /// <summary>
        /// Lazy callback setup and then InvokeAsync, the same as in the other operations.
        /// </summary>
        public void InsertRecordGuideAsync(string record_no, string guide_no, decimal other_fee, object userState) {
            if ((this.InsertRecordGuideOperationCompleted == null)) {
                this.InsertRecordGuideOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertRecordGuideOperationCompleted);
            }
            this.InvokeAsync("InsertRecordGuide", new object[] {
                        record_no,
                        guide_no,
                        other_fee}, this.InsertRecordGuideOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to InsertRecordGuideCompleted.
        /// </summary>
        private void OnInsertRecordGuideOperationCompleted(object arg) {
            if ((this.InsertRecordGuideCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertRecordGuideCompleted(this, new InsertRecordGuideCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// is_locate is a string rather than a bool, so the values it accepts are decided by the
        /// server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/InsertGuideAgency", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertGuideAgency(string guide_no, string agency_no, string is_locate) {
            // guide_no, agency_no and is_locate, in that order.
            object[] results = this.Invoke("InsertGuideAgency", new object[] {
                        guide_no,
                        agency_no,
                        is_locate});
            // Unboxes the bool at element 0.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void InsertGuideAgencyAsync(string guide_no, string agency_no, string is_locate) {
            this.InsertGuideAgencyAsync(guide_no, agency_no, is_locate, null);
        }
        
        /// <summary>
        /// Async insert; the boolean outcome arrives through InsertGuideAgencyCompleted.
        /// </summary>
        public void InsertGuideAgencyAsync(string guide_no, string agency_no, string is_locate, object userState) {
            if ((this.InsertGuideAgencyOperationCompleted == null)) {
                this.InsertGuideAgencyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertGuideAgencyOperationCompleted);
            }
            this.InvokeAsync("InsertGuideAgency", new object[] {
                        guide_no,
                        agency_no,
                        is_locate}, this.InsertGuideAgencyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to its matching event.
        /// </summary>
        private void OnInsertGuideAgencyOperationCompleted(object arg) {
            if ((this.InsertGuideAgencyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertGuideAgencyCompleted(this, new InsertGuideAgencyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Removes the link between a guide and a record, identified by both numbers together.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/DeleteRecordGuide", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteRecordGuide(string record_no, string guide_no) {
            // record_no comes first, then guide_no, the reverse of the order used by the
            // guide-agency insert, so arguments are easy to swap when calling.
            object[] results = this.Invoke("DeleteRecordGuide", new object[] {
                        record_no,
                        guide_no});
            // false means the server did not delete anything or reported a failure; both show up
            // only as this value.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void DeleteRecordGuideAsync(string record_no, string guide_no) {
            this.DeleteRecordGuideAsync(record_no, guide_no, null);
        }
        
        /// <summary>
        /// Async delete; the result arrives through DeleteRecordGuideCompleted.
        /// </summary>
        public void DeleteRecordGuideAsync(string record_no, string guide_no, object userState) {
            if ((this.DeleteRecordGuideOperationCompleted == null)) {
                this.DeleteRecordGuideOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteRecordGuideOperationCompleted);
            }
            this.InvokeAsync("DeleteRecordGuide", new object[] {
                        record_no,
                        guide_no}, this.DeleteRecordGuideOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to DeleteRecordGuideCompleted.
        /// </summary>
        private void OnDeleteRecordGuideOperationCompleted(object arg) {
            if ((this.DeleteRecordGuideCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteRecordGuideCompleted(this, new DeleteRecordGuideCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Keyword lookup that returns a province table.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetProvinceList", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetProvinceList(string keyword) {
            // The keyword is sent unchanged; filtering is done by the server.
            object[] results = this.Invoke("GetProvinceList", new object[] {
                        keyword});
            // Returns the DataTable from element 0, or null if the server sent none.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void GetProvinceListAsync(string keyword) {
            this.GetProvinceListAsync(keyword, null);
        }
        
        /// <summary>
        /// Async lookup; the table arrives in GetProvinceListCompletedEventArgs.
        /// </summary>
        public void GetProvinceListAsync(string keyword, object userState) {
            if ((this.GetProvinceListOperationCompleted == null)) {
                this.GetProvinceListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProvinceListOperationCompleted);
            }
            this.InvokeAsync("GetProvinceList", new object[] {
                        keyword}, this.GetProvinceListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to GetProvinceListCompleted when a handler is attached.
        /// </summary>
        private void OnGetProvinceListOperationCompleted(object arg) {
            if ((this.GetProvinceListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProvinceListCompleted(this, new GetProvinceListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
