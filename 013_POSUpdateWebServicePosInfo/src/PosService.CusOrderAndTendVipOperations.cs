/*
 * Sends point-of-sale requests to a SOAP web service: saving luggage and customer-order data sets,
 * returning and updating orders, checking item serial numbers, and fetching tables by card id,
 * branch or flow number. Each remote operation has a blocking method that calls Invoke and unboxes
 * the first element of the result array. It also has a pair of Async methods, where the shorter
 * overload passes a null user state to the longer one. The longer overload creates a completion
 * delegate once, caches it in a field and hands it to InvokeAsync. When the call ends, the
 * matching On...Completed handler wraps the raw results in typed event arguments and raises that
 * operation's Completed event.
 */
namespace POSUpdate.WebServicePosInfo {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        public void SavePosLuggageAsync(System.Data.DataSet ds, bool isJC, string returnflow) {
            // A null user state gives the completion handler nothing to tell this call apart from
            // other pending SavePosLuggage calls, so callers that start several at once should use
            // the four-argument overload with a distinct state object.
            this.SavePosLuggageAsync(ds, isJC, returnflow, null);
        }
        
        /// <remarks/>
        public void SavePosLuggageAsync(System.Data.DataSet ds, bool isJC, string returnflow, object userState) {
            // The delegate is built on first use and kept in the field, so every later
            // SavePosLuggageAsync call reuses the same SendOrPostCallback instead of allocating a
            // new one.
            if ((this.SavePosLuggageOperationCompleted == null)) {
                this.SavePosLuggageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavePosLuggageOperationCompleted);
            }
            // The base class looks up serialization metadata through the method name string, so
            // the string must match the name of a SOAP-attributed method on this client. The array
            // order ds, isJC, returnflow must follow that method's parameter order. userState
            // comes back unchanged in the completion arguments.
            this.InvokeAsync("SavePosLuggage", new object[] {
                        ds,
                        isJC,
                        returnflow}, this.SavePosLuggageOperationCompleted, userState);
        }
        
        /// <summary>
        /// InvokeAsync posts this handler through the synchronization context captured when the
        /// call started, so in a Windows Forms or WPF client subscribers run on the thread that
        /// began the call and can touch controls directly.
        /// </summary>
        private void OnSavePosLuggageOperationCompleted(object arg) {
            // With no subscriber attached, the outcome is discarded, including any Error from a
            // failed call; nothing is rethrown to the code that started the request.
            if ((this.SavePosLuggageCompleted != null)) {
                // InvokeAsync passes InvokeCompletedEventArgs as the callback argument, so this
                // cast matches what the base class delivers for callbacks registered there.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results holds the deserialized response values with the return value at index 0.
                // Error carries the exception raised by the call, for example a SoapException for
                // a server fault. Cancelled is true when CancelAsync was called with the same user
                // state.
                this.SavePosLuggageCompleted(this, new SavePosLuggageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/SavePosCusOrder", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavePosCusOrder(System.Data.DataSet ds) {
            // Invoke blocks the calling thread until the reply arrives or the request times out.
            // In wrapped literal style, the data set is written under an element named after the
            // parameter, so renaming ds changes what the server receives. A server fault surfaces
            // as a thrown SoapException, not as a false result.
            object[] results = this.Invoke("SavePosCusOrder", new object[] {
                        ds});
            // The return value always sits first in the wrapped response; the cast unboxes it, and
            // a null in that slot would throw NullReferenceException rather than yield false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SavePosCusOrderAsync(System.Data.DataSet ds) {
            // Same null user state convention as the other short Async overloads; completion
            // handlers then see null in UserState.
            this.SavePosCusOrderAsync(ds, null);
        }
        
        /// <remarks/>
        public void SavePosCusOrderAsync(System.Data.DataSet ds, object userState) {
            // One cached callback serves every SavePosCusOrderAsync call on this instance;
            // per-call identity comes only from userState, not from the delegate.
            if ((this.SavePosCusOrderOperationCompleted == null)) {
                this.SavePosCusOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavePosCusOrderOperationCompleted);
            }
            // Only the data set is sent; the boolean reply reaches subscribers through the
            // completion arguments, not through a return value here.
            this.InvokeAsync("SavePosCusOrder", new object[] {
                        ds}, this.SavePosCusOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished SavePosCusOrder request, whether it succeeded, failed or was
        /// cancelled; subscribers must check Error and Cancelled before using the result.
        /// </summary>
        private void OnSavePosCusOrderOperationCompleted(object arg) {
            if ((this.SavePosCusOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw invokeArgs values are copied into typed arguments so subscribers get the
                // boolean reply without indexing an object array themselves.
                this.SavePosCusOrderCompleted(this, new SavePosCusOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/SavePosCusAmt", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavePosCusAmt(System.Data.DataSet ds) {
            // The whole data set, schema and rows, is serialized into the request body, so request
            // size grows with the number of rows in ds.
            object[] results = this.Invoke("SavePosCusAmt", new object[] {
                        ds});
            // A false here is the server's own answer; transport or SOAP failures throw from
            // Invoke before this line runs.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SavePosCusAmtAsync(System.Data.DataSet ds) {
            // Forwards with a null user state, so the completion event cannot be matched back to a
            // particular call when several run together.
            this.SavePosCusAmtAsync(ds, null);
        }
        
        /// <remarks/>
        public void SavePosCusAmtAsync(System.Data.DataSet ds, object userState) {
            // Lazy creation keeps the callback field null until the first asynchronous
            // SavePosCusAmt call.
            if ((this.SavePosCusAmtOperationCompleted == null)) {
                this.SavePosCusAmtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavePosCusAmtOperationCompleted);
            }
            // The operation name and the single-element argument array must stay in step with the
            // blocking SavePosCusAmt signature above.
            this.InvokeAsync("SavePosCusAmt", new object[] {
                        ds}, this.SavePosCusAmtOperationCompleted, userState);
        }
        
        private void OnSavePosCusAmtOperationCompleted(object arg) {
            if ((this.SavePosCusAmtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers receive this client as sender, so one handler can serve several
                // PosService instances and still tell them apart.
                this.SavePosCusAmtCompleted(this, new SavePosCusAmtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetPosCusOrder", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPosCusOrder(string flow_no, string branchNo) {
            // Arguments go by position: the first value is sent under flow_no and the second under
            // branchNo. Because both are strings, swapping them at a call site still compiles but
            // queries the wrong order.
            object[] results = this.Invoke("GetPosCusOrder", new object[] {
                        flow_no,
                        branchNo});
            // Casting to a reference type passes null through, so if the server sends no table
            // this method returns null instead of throwing; check before reading Rows.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetPosCusOrderAsync(string flow_no, string branchNo) {
            // Short overload; the three-argument form is what actually starts the request.
            this.GetPosCusOrderAsync(flow_no, branchNo, null);
        }
        
        /// <remarks/>
        public void GetPosCusOrderAsync(string flow_no, string branchNo, object userState) {
            // The cached callback is shared by every GetPosCusOrderAsync call on this instance;
            // only userState separates one pending lookup from another.
            if ((this.GetPosCusOrderOperationCompleted == null)) {
                this.GetPosCusOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPosCusOrderOperationCompleted);
            }
            // The two strings travel in the same order as in the blocking GetPosCusOrder call, so
            // both entry points send identical requests.
            this.InvokeAsync("GetPosCusOrder", new object[] {
                        flow_no,
                        branchNo}, this.GetPosCusOrderOperationCompleted, userState);
        }
        
        private void OnGetPosCusOrderOperationCompleted(object arg) {
            if ((this.GetPosCusOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The returned table sits at Results[0], wrapped into typed event arguments for
                // subscribers.
                this.GetPosCusOrderCompleted(this, new GetPosCusOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/ReturnPosCusOrder", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ReturnPosCusOrder(string newFlowNo, string oldFlowNo, string branchNo, string operId, string counterNo, string saleMan, decimal orderAmt) {
            // Six of the seven values are strings, so exchanging newFlowNo and oldFlowNo compiles
            // silently and the server receives each under the other's element name. orderAmt is
            // written as xs:decimal, so a value such as 12.50 keeps its exact digits instead of
            // going through binary floating point.
            object[] results = this.Invoke("ReturnPosCusOrder", new object[] {
                        newFlowNo,
                        oldFlowNo,
                        branchNo,
                        operId,
                        counterNo,
                        saleMan,
                        orderAmt});
            // Unboxes the server's boolean; any fault has already thrown from Invoke, so reaching
            // this line means the server answered.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ReturnPosCusOrderAsync(string newFlowNo, string oldFlowNo, string branchNo, string operId, string counterNo, string saleMan, decimal orderAmt) {
            // Passes all seven values unchanged plus a null user state to the full overload.
            this.ReturnPosCusOrderAsync(newFlowNo, oldFlowNo, branchNo, operId, counterNo, saleMan, orderAmt, null);
        }
        
        /// <remarks/>
        public void ReturnPosCusOrderAsync(string newFlowNo, string oldFlowNo, string branchNo, string operId, string counterNo, string saleMan, decimal orderAmt, object userState) {
            // The delegate is created once and reused by every later ReturnPosCusOrderAsync call
            // on this client.
            if ((this.ReturnPosCusOrderOperationCompleted == null)) {
                this.ReturnPosCusOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReturnPosCusOrderOperationCompleted);
            }
            // The argument array must list the seven values in the same order as the blocking
            // ReturnPosCusOrder, because the base class pairs them with that method's parameters
            // by position.
            this.InvokeAsync("ReturnPosCusOrder", new object[] {
                        newFlowNo,
                        oldFlowNo,
                        branchNo,
                        operId,
                        counterNo,
                        saleMan,
                        orderAmt}, this.ReturnPosCusOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised once per finished ReturnPosCusOrder request; a cancelled or failed call still
        /// arrives here, flagged through Cancelled or Error.
        /// </summary>
        private void OnReturnPosCusOrderOperationCompleted(object arg) {
            if ((this.ReturnPosCusOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReturnPosCusOrderCompleted(this, new ReturnPosCusOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/ReturnPosCusOrderWithPayWay", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ReturnPosCusOrderWithPayWay(string newFlowNo, string oldFlowNo, string branchNo, string operId, string counterNo, string saleMan, decimal orderAmt, ref string payWay, string payCard) {
            // payWay is a ref parameter, so it is sent with the request like any input and also
            // comes back as a separate part of the response.
            object[] results = this.Invoke("ReturnPosCusOrderWithPayWay", new object[] {
                        newFlowNo,
                        oldFlowNo,
                        branchNo,
                        operId,
                        counterNo,
                        saleMan,
                        orderAmt,
                        payWay,
                        payCard});
            // Index 1 holds the payWay value returned by the server, while index 0 keeps the
            // return value. For a reply of true with payWay "X", the caller's variable becomes "X"
            // and the method returns true. If Invoke throws, this line never runs and payWay keeps
            // its old value.
            payWay = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ReturnPosCusOrderWithPayWayAsync(string newFlowNo, string oldFlowNo, string branchNo, string operId, string counterNo, string saleMan, decimal orderAmt, string payWay, string payCard) {
            // The asynchronous form takes payWay by value, because a ref argument cannot outlive
            // the call; the updated value arrives later in the completion results.
            this.ReturnPosCusOrderWithPayWayAsync(newFlowNo, oldFlowNo, branchNo, operId, counterNo, saleMan, orderAmt, payWay, payCard, null);
        }
        
        /// <remarks/>
        public void ReturnPosCusOrderWithPayWayAsync(string newFlowNo, string oldFlowNo, string branchNo, string operId, string counterNo, string saleMan, decimal orderAmt, string payWay, string payCard, object userState) {
            // Cached callback for all ReturnPosCusOrderWithPayWayAsync calls; it is built only
            // when the field is still null.
            if ((this.ReturnPosCusOrderWithPayWayOperationCompleted == null)) {
                this.ReturnPosCusOrderWithPayWayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReturnPosCusOrderWithPayWayOperationCompleted);
            }
            // payWay is sent as input here. The value the server sends back is found at index 1 of
            // Results in the completion arguments, after the boolean at index 0.
            this.InvokeAsync("ReturnPosCusOrderWithPayWay", new object[] {
                        newFlowNo,
                        oldFlowNo,
                        branchNo,
                        operId,
                        counterNo,
                        saleMan,
                        orderAmt,
                        payWay,
                        payCard}, this.ReturnPosCusOrderWithPayWayOperationCompleted, userState);
        }
        
        private void OnReturnPosCusOrderWithPayWayOperationCompleted(object arg) {
            if ((this.ReturnPosCusOrderWithPayWayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers that need the returned payWay must read it from these arguments,
                // because the Async method has no ref parameter to update.
                this.ReturnPosCusOrderWithPayWayCompleted(this, new ReturnPosCusOrderWithPayWayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/UpdateCusOrder", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateCusOrder(string newFlowNo, string oldFlowNo, System.DateTime outDate) {
            // outDate is serialized as xs:dateTime, and its DateTimeKind decides how time-zone
            // information is written, so mixing local and UTC values can change the instant the
            // server reads.
            object[] results = this.Invoke("UpdateCusOrder", new object[] {
                        newFlowNo,
                        oldFlowNo,
                        outDate});
            // The boolean reply is unboxed directly; failures surface as exceptions from Invoke,
            // not as false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateCusOrderAsync(string newFlowNo, string oldFlowNo, System.DateTime outDate) {
            // Forwards the three values with a null user state.
            this.UpdateCusOrderAsync(newFlowNo, oldFlowNo, outDate, null);
        }
        
        /// <remarks/>
        public void UpdateCusOrderAsync(string newFlowNo, string oldFlowNo, System.DateTime outDate, object userState) {
            if ((this.UpdateCusOrderOperationCompleted == null)) {
                this.UpdateCusOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCusOrderOperationCompleted);
            }
            // newFlowNo, oldFlowNo and outDate keep the same order as the blocking UpdateCusOrder,
            // which the base class relies on to match parameter names.
            this.InvokeAsync("UpdateCusOrder", new object[] {
                        newFlowNo,
                        oldFlowNo,
                        outDate}, this.UpdateCusOrderOperationCompleted, userState);
        }
        
        private void OnUpdateCusOrderOperationCompleted(object arg) {
            if ((this.UpdateCusOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed arguments expose the boolean reply, or the Error when the update request
                // failed.
                this.UpdateCusOrderCompleted(this, new UpdateCusOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/IsExistItemSn", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsExistItemSn(string itemNo, string itemSn) {
            // Sends the two strings positionally as itemNo and itemSn. Because transport and SOAP
            // failures throw instead of returning false, a false result can be read as the
            // server's actual answer.
            object[] results = this.Invoke("IsExistItemSn", new object[] {
                        itemNo,
                        itemSn});
            // Unboxes the server's answer from the first slot of the wrapped response.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsExistItemSnAsync(string itemNo, string itemSn) {
            this.IsExistItemSnAsync(itemNo, itemSn, null);
        }
        
        /// <remarks/>
        public void IsExistItemSnAsync(string itemNo, string itemSn, object userState) {
            // Lazily creates the shared completion callback for IsExistItemSnAsync.
            if ((this.IsExistItemSnOperationCompleted == null)) {
                this.IsExistItemSnOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsExistItemSnOperationCompleted);
            }
            // Pending checks started with a null user state cannot be told apart when they
            // complete, so callers that run several checks at once should pass distinct userState
            // objects.
            this.InvokeAsync("IsExistItemSn", new object[] {
                        itemNo,
                        itemSn}, this.IsExistItemSnOperationCompleted, userState);
        }
        
        private void OnIsExistItemSnOperationCompleted(object arg) {
            if ((this.IsExistItemSnCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsExistItemSnCompleted(this, new IsExistItemSnCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/IsExistItemSnForReturn", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsExistItemSnForReturn(string itemNo, string itemSn, string returnSrcFlowNo) {
            // Differs from IsExistItemSn only by the added returnSrcFlowNo value, sent third, so
            // the server receives three elements instead of two.
            object[] results = this.Invoke("IsExistItemSnForReturn", new object[] {
                        itemNo,
                        itemSn,
                        returnSrcFlowNo});
            // Returns the server's boolean unchanged.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsExistItemSnForReturnAsync(string itemNo, string itemSn, string returnSrcFlowNo) {
            this.IsExistItemSnForReturnAsync(itemNo, itemSn, returnSrcFlowNo, null);
        }
        
        /// <remarks/>
        public void IsExistItemSnForReturnAsync(string itemNo, string itemSn, string returnSrcFlowNo, object userState) {
            if ((this.IsExistItemSnForReturnOperationCompleted == null)) {
                this.IsExistItemSnForReturnOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsExistItemSnForReturnOperationCompleted);
            }
            // Argument order itemNo, itemSn, returnSrcFlowNo must match the blocking method's
            // parameters.
            this.InvokeAsync("IsExistItemSnForReturn", new object[] {
                        itemNo,
                        itemSn,
                        returnSrcFlowNo}, this.IsExistItemSnForReturnOperationCompleted, userState);
        }
        
        private void OnIsExistItemSnForReturnOperationCompleted(object arg) {
            if ((this.IsExistItemSnForReturnCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsExistItemSnForReturnCompleted(this, new IsExistItemSnForReturnCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetTendVipInfo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetTendVipInfo(string cardId) {
            // The response table is rebuilt on the client from the schema and rows in the reply,
            // so changes made to it stay local unless sent back through another call.
            object[] results = this.Invoke("GetTendVipInfo", new object[] {
                        cardId});
            // A null table passes through this cast untouched when the server returns none;
            // callers should test for null before reading Rows.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetTendVipInfoAsync(string cardId) {
            this.GetTendVipInfoAsync(cardId, null);
        }
        
        /// <remarks/>
        public void GetTendVipInfoAsync(string cardId, object userState) {
            // The callback field is filled once and shared by every GetTendVipInfoAsync call on
            // this instance.
            if ((this.GetTendVipInfoOperationCompleted == null)) {
                this.GetTendVipInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTendVipInfoOperationCompleted);
            }
            this.InvokeAsync("GetTendVipInfo", new object[] {
                        cardId}, this.GetTendVipInfoOperationCompleted, userState);
        }
        
        private void OnGetTendVipInfoOperationCompleted(object arg) {
            if ((this.GetTendVipInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTendVipInfoCompleted(this, new GetTendVipInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetTendVipInfoOfSearch", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetTendVipInfoOfSearch(string cardId, string condition) {
            // condition is sent as a plain string next to cardId; nothing on the client shapes or
            // checks it before sending.
            object[] results = this.Invoke("GetTendVipInfoOfSearch", new object[] {
                        cardId,
                        condition});
            // Like the other table lookups, this returns null rather than throwing when the
            // response holds no table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetTendVipInfoOfSearchAsync(string cardId, string condition) {
            this.GetTendVipInfoOfSearchAsync(cardId, condition, null);
        }
        
        /// <remarks/>
        public void GetTendVipInfoOfSearchAsync(string cardId, string condition, object userState) {
            if ((this.GetTendVipInfoOfSearchOperationCompleted == null)) {
                this.GetTendVipInfoOfSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTendVipInfoOfSearchOperationCompleted);
            }
            // cardId goes first and condition second, in the same order as the blocking
            // GetTendVipInfoOfSearch.
            this.InvokeAsync("GetTendVipInfoOfSearch", new object[] {
                        cardId,
                        condition}, this.GetTendVipInfoOfSearchOperationCompleted, userState);
        }
        
        private void OnGetTendVipInfoOfSearchOperationCompleted(object arg) {
            if ((this.GetTendVipInfoOfSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTendVipInfoOfSearchCompleted(this, new GetTendVipInfoOfSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GeteShop5TendVipInfo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GeteShop5TendVipInfo(string cardId, bool isContainOverdue) {
            // isContainOverdue is written as xs:boolean, so the server receives the literal true
            // or false next to the card id.
            object[] results = this.Invoke("GeteShop5TendVipInfo", new object[] {
                        cardId,
                        isContainOverdue});
            // The deserialized table comes from the first slot of the response array.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GeteShop5TendVipInfoAsync(string cardId, bool isContainOverdue) {
            this.GeteShop5TendVipInfoAsync(cardId, isContainOverdue, null);
        }
        
        /// <remarks/>
        public void GeteShop5TendVipInfoAsync(string cardId, bool isContainOverdue, object userState) {
            if ((this.GeteShop5TendVipInfoOperationCompleted == null)) {
                this.GeteShop5TendVipInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGeteShop5TendVipInfoOperationCompleted);
            }
            // Both values are sent in the blocking method's parameter order, so the flag still
            // reaches the server as the second element.
            this.InvokeAsync("GeteShop5TendVipInfo", new object[] {
                        cardId,
                        isContainOverdue}, this.GeteShop5TendVipInfoOperationCompleted, userState);
        }
        
        private void OnGeteShop5TendVipInfoOperationCompleted(object arg) {
            if ((this.GeteShop5TendVipInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GeteShop5TendVipInfoCompleted(this, new GeteShop5TendVipInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GeteShop5TendVipInfoOfSearch", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GeteShop5TendVipInfoOfSearch(string cardId, string condition, bool isContainOverdue) {
            // Combines the search condition with the overdue flag; the three values go in the
            // order cardId, condition, isContainOverdue.
            object[] results = this.Invoke("GeteShop5TendVipInfoOfSearch", new object[] {
                        cardId,
                        condition,
                        isContainOverdue});
            // Returns the response table, or null when the server supplies none.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GeteShop5TendVipInfoOfSearchAsync(string cardId, string condition, bool isContainOverdue) {
            this.GeteShop5TendVipInfoOfSearchAsync(cardId, condition, isContainOverdue, null);
        }
        
        /// <remarks/>
        public void GeteShop5TendVipInfoOfSearchAsync(string cardId, string condition, bool isContainOverdue, object userState) {
            if ((this.GeteShop5TendVipInfoOfSearchOperationCompleted == null)) {
                this.GeteShop5TendVipInfoOfSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGeteShop5TendVipInfoOfSearchOperationCompleted);
            }
            // The argument order must stay identical to the blocking GeteShop5TendVipInfoOfSearch,
            // because the base class pairs values with that method's parameter names by position.
            this.InvokeAsync("GeteShop5TendVipInfoOfSearch", new object[] {
                        cardId,
                        condition,
                        isContainOverdue}, this.GeteShop5TendVipInfoOfSearchOperationCompleted, userState);
        }
        
        private void OnGeteShop5TendVipInfoOfSearchOperationCompleted(object arg) {
            if ((this.GeteShop5TendVipInfoOfSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GeteShop5TendVipInfoOfSearchCompleted(this, new GeteShop5TendVipInfoOfSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetAllTendVipInfo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetAllTendVipInfo(string cardId) {
            // Sends only the card id and returns the table from the response.
            object[] results = this.Invoke("GetAllTendVipInfo", new object[] {
                        cardId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetAllTendVipInfoAsync(string cardId) {
            this.GetAllTendVipInfoAsync(cardId, null);
        }
        
        /// <remarks/>
        public void GetAllTendVipInfoAsync(string cardId, object userState) {
            // Lazily creates the callback shared by all GetAllTendVipInfoAsync calls.
            if ((this.GetAllTendVipInfoOperationCompleted == null)) {
                this.GetAllTendVipInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllTendVipInfoOperationCompleted);
            }
            this.InvokeAsync("GetAllTendVipInfo", new object[] {
                        cardId}, this.GetAllTendVipInfoOperationCompleted, userState);
        }
        
        private void OnGetAllTendVipInfoOperationCompleted(object arg) {
            if ((this.GetAllTendVipInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllTendVipInfoCompleted(this, new GetAllTendVipInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetVASProject", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVASProject(string payWay, string branchNo, string operId) {
            // payWay, branchNo and operId are all strings sent by position, so their order at the
            // call site decides which element each value is sent as.
            object[] results = this.Invoke("GetVASProject", new object[] {
                        payWay,
                        branchNo,
                        operId});
            // Returns the server's table, or null when none is sent back.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetVASProjectAsync(string payWay, string branchNo, string operId) {
            this.GetVASProjectAsync(payWay, branchNo, operId, null);
        }
        
        /// <remarks/>
        public void GetVASProjectAsync(string payWay, string branchNo, string operId, object userState) {
            if ((this.GetVASProjectOperationCompleted == null)) {
                this.GetVASProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVASProjectOperationCompleted);
            }
            // Keeps the same three-value order as the blocking GetVASProject.
            this.InvokeAsync("GetVASProject", new object[] {
                        payWay,
                        branchNo,
                        operId}, this.GetVASProjectOperationCompleted, userState);
        }
        
        private void OnGetVASProjectOperationCompleted(object arg) {
            if ((this.GetVASProjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVASProjectCompleted(this, new GetVASProjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetRentProject", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRentProject(string branchNo) {
            // A single branchNo value selects the rows the server returns.
            object[] results = this.Invoke("GetRentProject", new object[] {
                        branchNo});
            // Null passes through the cast when the reply has no table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetRentProjectAsync(string branchNo) {
            this.GetRentProjectAsync(branchNo, null);
        }
        
        /// <remarks/>
        public void GetRentProjectAsync(string branchNo, object userState) {
            // The callback is built once and reused for every GetRentProjectAsync call.
            if ((this.GetRentProjectOperationCompleted == null)) {
                this.GetRentProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRentProjectOperationCompleted);
            }
            this.InvokeAsync("GetRentProject", new object[] {
                        branchNo}, this.GetRentProjectOperationCompleted, userState);
        }
        
        private void OnGetRentProjectOperationCompleted(object arg) {
            if ((this.GetRentProjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRentProjectCompleted(this, new GetRentProjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetRentProjectByFlowNo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRentProjectByFlowNo(string flowNo, string card_no) {
            // flowNo and card_no are sent in that order under their parameter names; renaming
            // either parameter changes the element name the server receives.
            object[] results = this.Invoke("GetRentProjectByFlowNo", new object[] {
                        flowNo,
                        card_no});
            // Returns the table from the first response slot, or null when the server sends none.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetRentProjectByFlowNoAsync(string flowNo, string card_no) {
            // Forwards with a null user state, so completions of overlapping calls cannot be told
            // apart.
            this.GetRentProjectByFlowNoAsync(flowNo, card_no, null);
        }
        
        /// <remarks/>
        public void GetRentProjectByFlowNoAsync(string flowNo, string card_no, object userState) {
            // As with every other operation, the delegate is cached after first creation so
            // repeated calls share one callback.
            if ((this.GetRentProjectByFlowNoOperationCompleted == null)) {
                this.GetRentProjectByFlowNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRentProjectByFlowNoOperationCompleted);
            }
            // The two strings must stay in the blocking GetRentProjectByFlowNo's parameter order,
            // and userState returns unchanged in the completion arguments.
            this.InvokeAsync("GetRentProjectByFlowNo", new object[] {
                        flowNo,
                        card_no}, this.GetRentProjectByFlowNoOperationCompleted, userState);
        }
    }
}
