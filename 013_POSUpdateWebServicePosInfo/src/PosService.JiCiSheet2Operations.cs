/*
 * Forwards calls from this client to operations on a remote SOAP service and hands back the typed
 * results. Each operation comes in three forms. The blocking method passes its arguments to Invoke
 * and casts the first element of the returned array. The short async overload forwards a null
 * userState to the long one. The long overload caches a SendOrPostCallback in a per-operation
 * field on first use and starts the call with InvokeAsync. When the call finishes, the matching
 * private On...Completed handler rewraps the framework's InvokeCompletedEventArgs in a typed args
 * object and raises that operation's Completed event if anything is subscribed.
 */
namespace POSUpdate.WebServicePosInfo {
    using System.Web.Services;
    using System.Xml.Serialization;
    using System.Data;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetJiciSheetQuickJiCiConsumeNew", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJiciSheetQuickJiCiConsumeNew(string qTxt, bool indludeZeroCount, string jcNo, string branchNo) {
            // Invoke looks up this method's SOAP metadata by the name passed here and serializes
            // the array against the parameters in order. Both the name and the element order must
            // match the signature exactly, or Invoke will not find the method or will send values
            // under the wrong element names.
            object[] results = this.Invoke("GetJiciSheetQuickJiCiConsumeNew", new object[] {
                        qTxt,
                        indludeZeroCount,
                        jcNo,
                        branchNo});
            // results[0] holds the deserialized return element. A SOAP fault from the server makes
            // Invoke throw a SoapException before this line, so the cast only runs on a normal
            // response. It throws InvalidCastException if that element is not a DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetJiciSheetQuickJiCiConsumeNewAsync(string qTxt, bool indludeZeroCount, string jcNo, string branchNo) {
            // The completed event will report a null UserState, so handlers cannot tell
            // overlapping calls of this operation apart by their state.
            this.GetJiciSheetQuickJiCiConsumeNewAsync(qTxt, indludeZeroCount, jcNo, branchNo, null);
        }
        
        /// <remarks/>
        public void GetJiciSheetQuickJiCiConsumeNewAsync(string qTxt, bool indludeZeroCount, string jcNo, string branchNo, object userState) {
            // The delegate is built once per proxy instance and reused by every later call of this
            // operation. It targets the private handler below rather than the subscribers, so
            // handlers attached to the Completed event after this line are still reached.
            if ((this.GetJiciSheetQuickJiCiConsumeNewOperationCompleted == null)) {
                this.GetJiciSheetQuickJiCiConsumeNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiciSheetQuickJiCiConsumeNewOperationCompleted);
            }
            // InvokeAsync returns at once. When the exchange ends, the callback is posted through
            // the synchronization context captured for this call, so in a UI application the
            // handler runs on the thread that started it. userState travels with the call and is
            // the value CancelAsync matches to cancel it.
            this.InvokeAsync("GetJiciSheetQuickJiCiConsumeNew", new object[] {
                        qTxt,
                        indludeZeroCount,
                        jcNo,
                        branchNo}, this.GetJiciSheetQuickJiCiConsumeNewOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the framework's completion args boxed as object, already on the context
        /// captured when the call started.
        /// </summary>
        private void OnGetJiciSheetQuickJiCiConsumeNewOperationCompleted(object arg) {
            // With no subscriber, the result, any error and the cancelled flag are dropped without
            // notice.
            if ((this.GetJiciSheetQuickJiCiConsumeNewCompleted != null)) {
                // The cast holds because InvokeAsync passes InvokeCompletedEventArgs to the
                // callback registered in the async starter.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on unchanged. A failed or
                // cancelled call still raises the event, with Error or Cancelled set in place of a
                // usable result.
                this.GetJiciSheetQuickJiCiConsumeNewCompleted(this, new GetJiciSheetQuickJiCiConsumeNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/IsVipStoredExists", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsVipStoredExists(string card_no, string server_no, string service_id, string branchNo) {
            // Four strings go out in this order: card_no, server_no, service_id, branchNo.
            // Swapping two of them at a call site still compiles but sends each value under the
            // wrong element name, so the order here must stay in step with the signature.
            object[] results = this.Invoke("IsVipStoredExists", new object[] {
                        card_no,
                        server_no,
                        service_id,
                        branchNo});
            // Unboxing to bool requires results[0] to be a boxed Boolean. A null there would throw
            // NullReferenceException rather than read as false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsVipStoredExistsAsync(string card_no, string server_no, string service_id, string branchNo) {
            // Delegates to the five-argument overload with a null userState. Any caller that needs
            // to cancel or correlate this call should use that overload instead.
            this.IsVipStoredExistsAsync(card_no, server_no, service_id, branchNo, null);
        }
        
        /// <remarks/>
        public void IsVipStoredExistsAsync(string card_no, string server_no, string service_id, string branchNo, object userState) {
            // This operation keeps its own callback field, so its completions never reach another
            // operation's event even when several kinds of call are in flight on the same proxy.
            if ((this.IsVipStoredExistsOperationCompleted == null)) {
                this.IsVipStoredExistsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsVipStoredExistsOperationCompleted);
            }
            // The arguments are captured in the array at this moment. Changing the caller's
            // variables afterwards does not change what is sent.
            this.InvokeAsync("IsVipStoredExists", new object[] {
                        card_no,
                        server_no,
                        service_id,
                        branchNo}, this.IsVipStoredExistsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles completion of the async existence check started in the overload above.
        /// </summary>
        private void OnIsVipStoredExistsOperationCompleted(object arg) {
            if ((this.IsVipStoredExistsCompleted != null)) {
                // Uses the same cast as every other handler in this class, relying on the args
                // type that InvokeAsync supplies.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A caller reading the boolean outcome should check Error and Cancelled on the
                // event args first, since both arrive through this same event.
                this.IsVipStoredExistsCompleted(this, new IsVipStoredExistsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetJiCiConsumeList", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJiCiConsumeList(string card_id, string server_no, string branchNo) {
            // Three strings go out in this order: card_id, server_no, branchNo. The service binds
            // them by element name, which comes from the parameter position in this method.
            object[] results = this.Invoke("GetJiCiConsumeList", new object[] {
                        card_id,
                        server_no,
                        branchNo});
            // The returned table arrives with the schema and rows carried in the response. An
            // empty result set still deserializes as a table as long as the server sends one.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetJiCiConsumeListAsync(string card_id, string server_no, string branchNo) {
            // Forwards with a null userState, leaving no state to tell this call apart from other
            // calls of the same operation.
            this.GetJiCiConsumeListAsync(card_id, server_no, branchNo, null);
        }
        
        /// <remarks/>
        public void GetJiCiConsumeListAsync(string card_id, string server_no, string branchNo, object userState) {
            // The null check means only the first async call of this operation allocates the
            // delegate. Every later call reuses it.
            if ((this.GetJiCiConsumeListOperationCompleted == null)) {
                this.GetJiCiConsumeListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiCiConsumeListOperationCompleted);
            }
            // The completed handler is invoked whether the exchange succeeds, fails or is
            // cancelled.
            this.InvokeAsync("GetJiCiConsumeList", new object[] {
                        card_id,
                        server_no,
                        branchNo}, this.GetJiCiConsumeListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetJiCiConsumeListCompleted, so the list only reaches code subscribed to that
        /// event.
        /// </summary>
        private void OnGetJiCiConsumeListOperationCompleted(object arg) {
            if ((this.GetJiCiConsumeListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args object wraps the same Results array that the synchronous method
                // reads from, so its result corresponds to results[0].
                this.GetJiCiConsumeListCompleted(this, new GetJiCiConsumeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetJiCiPlanItems", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJiCiPlanItems(string serverNo, string stockNo) {
            // serverNo and stockNo are sent as given. The client neither trims nor validates them.
            object[] results = this.Invoke("GetJiCiPlanItems", new object[] {
                        serverNo,
                        stockNo});
            // Same reference cast as the other table-returning calls. A null element passes
            // through as null, and callers must handle that case.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetJiCiPlanItemsAsync(string serverNo, string stockNo) {
            // Null userState: the completion event will carry no correlation value.
            this.GetJiCiPlanItemsAsync(serverNo, stockNo, null);
        }
        
        /// <remarks/>
        public void GetJiCiPlanItemsAsync(string serverNo, string stockNo, object userState) {
            // Once set, the cached callback is reused for every later call of this operation on
            // this proxy instance.
            if ((this.GetJiCiPlanItemsOperationCompleted == null)) {
                this.GetJiCiPlanItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiCiPlanItemsOperationCompleted);
            }
            // Two arguments go into the array in signature order, matching the metadata Invoke
            // resolves by the operation name.
            this.InvokeAsync("GetJiCiPlanItems", new object[] {
                        serverNo,
                        stockNo}, this.GetJiCiPlanItemsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Marshals the completion of the plan item query back to this proxy's event.
        /// </summary>
        private void OnGetJiCiPlanItemsOperationCompleted(object arg) {
            if ((this.GetJiCiPlanItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args keep the raw Results array, so the returned table is read from
                // index 0 just as in the blocking call.
                this.GetJiCiPlanItemsCompleted(this, new GetJiCiPlanItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetJiCiPlanVipItems", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJiCiPlanVipItems(string serverNo, string branchNo) {
            // Sends serverNo and branchNo. These two strings are positional, so their order in
            // this array must match the parameter order.
            object[] results = this.Invoke("GetJiCiPlanVipItems", new object[] {
                        serverNo,
                        branchNo});
            // A result of the wrong type causes an InvalidCastException here. A SOAP fault has
            // already been thrown as an exception by Invoke.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetJiCiPlanVipItemsAsync(string serverNo, string branchNo) {
            // Convenience overload that forwards a null userState.
            this.GetJiCiPlanVipItemsAsync(serverNo, branchNo, null);
        }
        
        /// <remarks/>
        public void GetJiCiPlanVipItemsAsync(string serverNo, string branchNo, object userState) {
            // The callback field is shared by all calls of this operation on this proxy instance.
            if ((this.GetJiCiPlanVipItemsOperationCompleted == null)) {
                this.GetJiCiPlanVipItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiCiPlanVipItemsOperationCompleted);
            }
            // Starts the request without blocking. The result is delivered only through
            // GetJiCiPlanVipItemsCompleted.
            this.InvokeAsync("GetJiCiPlanVipItems", new object[] {
                        serverNo,
                        branchNo}, this.GetJiCiPlanVipItemsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the boxed completion args for the VIP plan item query.
        /// </summary>
        private void OnGetJiCiPlanVipItemsOperationCompleted(object arg) {
            if ((this.GetJiCiPlanVipItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState are copied across unchanged.
                this.GetJiCiPlanVipItemsCompleted(this, new GetJiCiPlanVipItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/AddJiCiSheet2", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddJiCiSheet2(t_rm_vip_stored sheetModel, System.Data.DataTable dtItems) {
            // sheetModel is serialized by XmlSerializer from its public fields and properties, and
            // dtItems is written with its schema. A DataTable with an empty TableName cannot be
            // serialized, so the call throws before any request is sent.
            object[] results = this.Invoke("AddJiCiSheet2", new object[] {
                        sheetModel,
                        dtItems});
            // A reference cast to string, so a null reply comes back as null rather than an empty
            // string.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void AddJiCiSheet2Async(t_rm_vip_stored sheetModel, System.Data.DataTable dtItems) {
            // Forwards with a null userState.
            this.AddJiCiSheet2Async(sheetModel, dtItems, null);
        }
        
        /// <remarks/>
        public void AddJiCiSheet2Async(t_rm_vip_stored sheetModel, System.Data.DataTable dtItems, object userState) {
            // The delegate is allocated on the first async add and reused for every later one.
            if ((this.AddJiCiSheet2OperationCompleted == null)) {
                this.AddJiCiSheet2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddJiCiSheet2OperationCompleted);
            }
            // Both the model object and the item table are serialized when the request is written,
            // not when this line runs.
            this.InvokeAsync("AddJiCiSheet2", new object[] {
                        sheetModel,
                        dtItems}, this.AddJiCiSheet2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes the outcome of the async sheet add to AddJiCiSheet2Completed.
        /// </summary>
        private void OnAddJiCiSheet2OperationCompleted(object arg) {
            if ((this.AddJiCiSheet2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args expose the string result from the same Results array the blocking
                // method reads.
                this.AddJiCiSheet2Completed(this, new AddJiCiSheet2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/UpJiCiSheet2", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpJiCiSheet2(t_rm_vip_stored mod, System.Data.DataTable dtItems) {
            // mod and dtItems are serialized the same way as in the add operation, so the
            // TableName rule applies here too.
            object[] results = this.Invoke("UpJiCiSheet2", new object[] {
                        mod,
                        dtItems});
            // Unboxes an int. A missing or null return element would throw here instead of
            // yielding zero.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpJiCiSheet2Async(t_rm_vip_stored mod, System.Data.DataTable dtItems) {
            // Forwards with a null userState.
            this.UpJiCiSheet2Async(mod, dtItems, null);
        }
        
        /// <remarks/>
        public void UpJiCiSheet2Async(t_rm_vip_stored mod, System.Data.DataTable dtItems, object userState) {
            // Caches the callback for the sheet update so repeated async updates reuse it.
            if ((this.UpJiCiSheet2OperationCompleted == null)) {
                this.UpJiCiSheet2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpJiCiSheet2OperationCompleted);
            }
            // Completion is reported through UpJiCiSheet2Completed, never through a return value.
            this.InvokeAsync("UpJiCiSheet2", new object[] {
                        mod,
                        dtItems}, this.UpJiCiSheet2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles completion of the async update.
        /// </summary>
        private void OnUpJiCiSheet2OperationCompleted(object arg) {
            if ((this.UpJiCiSheet2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A caller that reads the integer result must first confirm that Error is null and
                // Cancelled is false.
                this.UpJiCiSheet2Completed(this, new UpJiCiSheet2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetJiCiPlanInfoByServerNo", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public t_rm_vip_storedinfo GetJiCiPlanInfoByServerNo(string serverNo) {
            // The only argument is serverNo, sent as the single wrapped element of the request.
            object[] results = this.Invoke("GetJiCiPlanInfoByServerNo", new object[] {
                        serverNo});
            // Deserializes into a t_rm_vip_storedinfo instance. Because this is a reference cast,
            // a null reply yields null rather than an exception, so callers must check for it.
            return ((t_rm_vip_storedinfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetJiCiPlanInfoByServerNoAsync(string serverNo) {
            // Forwards with a null userState.
            this.GetJiCiPlanInfoByServerNoAsync(serverNo, null);
        }
        
        /// <remarks/>
        public void GetJiCiPlanInfoByServerNoAsync(string serverNo, object userState) {
            // Same lazy, once-per-instance callback setup as the other operations.
            if ((this.GetJiCiPlanInfoByServerNoOperationCompleted == null)) {
                this.GetJiCiPlanInfoByServerNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiCiPlanInfoByServerNoOperationCompleted);
            }
            // A one-element argument array. Its position still has to match the parameter in the
            // signature.
            this.InvokeAsync("GetJiCiPlanInfoByServerNo", new object[] {
                        serverNo}, this.GetJiCiPlanInfoByServerNoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes the completed lookup to GetJiCiPlanInfoByServerNoCompleted.
        /// </summary>
        private void OnGetJiCiPlanInfoByServerNoOperationCompleted(object arg) {
            if ((this.GetJiCiPlanInfoByServerNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array goes into the typed args, whose result corresponds to
                // results[0].
                this.GetJiCiPlanInfoByServerNoCompleted(this, new GetJiCiPlanInfoByServerNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetJiciStoreItemFromSheet", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJiciStoreItemFromSheet(string sheetNo, string stockNo) {
            // sheetNo then stockNo. Both are strings, so reversing them at a call site goes
            // undetected on the client.
            object[] results = this.Invoke("GetJiciStoreItemFromSheet", new object[] {
                        sheetNo,
                        stockNo});
            // Returns the deserialized table, or throws InvalidCastException if the element has
            // another type.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetJiciStoreItemFromSheetAsync(string sheetNo, string stockNo) {
            // Forwards with a null userState.
            this.GetJiciStoreItemFromSheetAsync(sheetNo, stockNo, null);
        }
        
        /// <remarks/>
        public void GetJiciStoreItemFromSheetAsync(string sheetNo, string stockNo, object userState) {
            // First async call for this operation creates the callback. Later calls reuse it.
            if ((this.GetJiciStoreItemFromSheetOperationCompleted == null)) {
                this.GetJiciStoreItemFromSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiciStoreItemFromSheetOperationCompleted);
            }
            // Non-blocking. The table arrives only through GetJiciStoreItemFromSheetCompleted.
            this.InvokeAsync("GetJiciStoreItemFromSheet", new object[] {
                        sheetNo,
                        stockNo}, this.GetJiciStoreItemFromSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles completion of the async sheet item query.
        /// </summary>
        private void OnGetJiciStoreItemFromSheetOperationCompleted(object arg) {
            if ((this.GetJiciStoreItemFromSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the framework's completion data on unchanged inside the typed args.
                this.GetJiciStoreItemFromSheetCompleted(this, new GetJiciStoreItemFromSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/JiCiConsume2", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool JiCiConsume2(t_rm_vip_stored_saleflow sflow, string stockNo, t_rm_vip_stored stored) {
            // Mixes two complex objects with a string in between: sflow, stockNo, stored. The
            // complex types are serialized from their public members, and the order must match the
            // signature.
            object[] results = this.Invoke("JiCiConsume2", new object[] {
                        sflow,
                        stockNo,
                        stored});
            // Unboxing requires a boxed Boolean in results[0]. A null would throw
            // NullReferenceException.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void JiCiConsume2Async(t_rm_vip_stored_saleflow sflow, string stockNo, t_rm_vip_stored stored) {
            // Forwards with a null userState.
            this.JiCiConsume2Async(sflow, stockNo, stored, null);
        }
        
        /// <remarks/>
        public void JiCiConsume2Async(t_rm_vip_stored_saleflow sflow, string stockNo, t_rm_vip_stored stored, object userState) {
            // Caches the callback for this operation on first use.
            if ((this.JiCiConsume2OperationCompleted == null)) {
                this.JiCiConsume2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnJiCiConsume2OperationCompleted);
            }
            // The three arguments are sent in one request. The outcome arrives only through
            // JiCiConsume2Completed.
            this.InvokeAsync("JiCiConsume2", new object[] {
                        sflow,
                        stockNo,
                        stored}, this.JiCiConsume2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles completion of the async consume call.
        /// </summary>
        private void OnJiCiConsume2OperationCompleted(object arg) {
            if ((this.JiCiConsume2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // When Error is set, the event still fires, and the boolean result in the typed
                // args should not be read.
                this.JiCiConsume2Completed(this, new JiCiConsume2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/WriteTechInfoFlow", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int WriteTechInfoFlow(System.Data.DataTable dt) {
            // The whole table, schema included, is the only argument, so a table without a
            // TableName fails serialization here.
            object[] results = this.Invoke("WriteTechInfoFlow", new object[] {
                        dt});
            // Unboxes an int from the reply. A null reply element throws rather than reading as
            // zero.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void WriteTechInfoFlowAsync(System.Data.DataTable dt) {
            // Forwards with a null userState.
            this.WriteTechInfoFlowAsync(dt, null);
        }
        
        /// <remarks/>
        public void WriteTechInfoFlowAsync(System.Data.DataTable dt, object userState) {
            // Lazily creates and caches the completion callback for this operation.
            if ((this.WriteTechInfoFlowOperationCompleted == null)) {
                this.WriteTechInfoFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWriteTechInfoFlowOperationCompleted);
            }
            // The table is serialized when the request is written, so changing it before the call
            // finishes can affect what is sent.
            this.InvokeAsync("WriteTechInfoFlow", new object[] {
                        dt}, this.WriteTechInfoFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles completion of the async table write.
        /// </summary>
        private void OnWriteTechInfoFlowOperationCompleted(object arg) {
            if ((this.WriteTechInfoFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the integer result, error and cancelled flag to WriteTechInfoFlowCompleted
                // subscribers unchanged.
                this.WriteTechInfoFlowCompleted(this, new WriteTechInfoFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/JiCiRetOrder2", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool JiCiRetOrder2(t_rm_vip_stored_saleflow sflow, string flow_no, string pay_way, System.Data.DataTable dtPayFlow) {
            // Sends sflow, flow_no, pay_way and dtPayFlow in this order. The two strings share a
            // type, so their positions must not be swapped.
            object[] results = this.Invoke("JiCiRetOrder2", new object[] {
                        sflow,
                        flow_no,
                        pay_way,
                        dtPayFlow});
            // Requires a boxed Boolean in results[0]. A fault reply never reaches this line
            // because Invoke throws first.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void JiCiRetOrder2Async(t_rm_vip_stored_saleflow sflow, string flow_no, string pay_way, System.Data.DataTable dtPayFlow) {
            // Forwards with a null userState.
            this.JiCiRetOrder2Async(sflow, flow_no, pay_way, dtPayFlow, null);
        }
        
        /// <remarks/>
        public void JiCiRetOrder2Async(t_rm_vip_stored_saleflow sflow, string flow_no, string pay_way, System.Data.DataTable dtPayFlow, object userState) {
            // Caches the callback for this operation on first use.
            if ((this.JiCiRetOrder2OperationCompleted == null)) {
                this.JiCiRetOrder2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnJiCiRetOrder2OperationCompleted);
            }
            // Non-blocking. The result reaches callers only through JiCiRetOrder2Completed.
            this.InvokeAsync("JiCiRetOrder2", new object[] {
                        sflow,
                        flow_no,
                        pay_way,
                        dtPayFlow}, this.JiCiRetOrder2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles completion of the async return call.
        /// </summary>
        private void OnJiCiRetOrder2OperationCompleted(object arg) {
            if ((this.JiCiRetOrder2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the framework args without changing any of their values.
                this.JiCiRetOrder2Completed(this, new JiCiRetOrder2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/ApproveJiCiSheet2", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ApproveJiCiSheet2(string sheetNo, string operId, string flow_no, string pay_card, string other1, string other, System.Data.DataTable dtPayFlow) {
            // Seven arguments: six strings followed by a table. other1 comes before other here,
            // and the array must keep that exact order, since every string is interchangeable at
            // compile time.
            object[] results = this.Invoke("ApproveJiCiSheet2", new object[] {
                        sheetNo,
                        operId,
                        flow_no,
                        pay_card,
                        other1,
                        other,
                        dtPayFlow});
            // Unboxes the integer reply. A null element throws NullReferenceException.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ApproveJiCiSheet2Async(string sheetNo, string operId, string flow_no, string pay_card, string other1, string other, System.Data.DataTable dtPayFlow) {
            // Forwards all seven arguments and a null userState.
            this.ApproveJiCiSheet2Async(sheetNo, operId, flow_no, pay_card, other1, other, dtPayFlow, null);
        }
        
        /// <remarks/>
        public void ApproveJiCiSheet2Async(string sheetNo, string operId, string flow_no, string pay_card, string other1, string other, System.Data.DataTable dtPayFlow, object userState) {
            // Caches the callback for this operation on first use.
            if ((this.ApproveJiCiSheet2OperationCompleted == null)) {
                this.ApproveJiCiSheet2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnApproveJiCiSheet2OperationCompleted);
            }
            // The argument order in this array repeats the blocking method's order exactly.
            this.InvokeAsync("ApproveJiCiSheet2", new object[] {
                        sheetNo,
                        operId,
                        flow_no,
                        pay_card,
                        other1,
                        other,
                        dtPayFlow}, this.ApproveJiCiSheet2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles completion of the async approval call.
        /// </summary>
        private void OnApproveJiCiSheet2OperationCompleted(object arg) {
            if ((this.ApproveJiCiSheet2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results, Error, Cancelled and UserState on unchanged to
                // ApproveJiCiSheet2Completed.
                this.ApproveJiCiSheet2Completed(this, new ApproveJiCiSheet2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/SaveJiCiSheetItems", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SaveJiCiSheetItems(System.Data.DataTable items) {
            // A single DataTable argument. It needs a TableName to be serialized.
            object[] results = this.Invoke("SaveJiCiSheetItems", new object[] {
                        items});
            // Unboxes the integer reply from results[0].
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SaveJiCiSheetItemsAsync(System.Data.DataTable items) {
            // Forwards with a null userState.
            this.SaveJiCiSheetItemsAsync(items, null);
        }
        
        /// <remarks/>
        public void SaveJiCiSheetItemsAsync(System.Data.DataTable items, object userState) {
            // Caches the callback for this operation on first use.
            if ((this.SaveJiCiSheetItemsOperationCompleted == null)) {
                this.SaveJiCiSheetItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveJiCiSheetItemsOperationCompleted);
            }
            // The outcome is reported only through SaveJiCiSheetItemsCompleted.
            this.InvokeAsync("SaveJiCiSheetItems", new object[] {
                        items}, this.SaveJiCiSheetItemsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles completion of the async item save.
        /// </summary>
        private void OnSaveJiCiSheetItemsOperationCompleted(object arg) {
            if ((this.SaveJiCiSheetItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The integer result travels inside the typed args, read from the same Results
                // array.
                this.SaveJiCiSheetItemsCompleted(this, new SaveJiCiSheetItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/SavePosLuggage2", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SavePosLuggage2(System.Data.DataSet ds, bool isJC, string returnflow, string reasonNo) {
            // A whole DataSet is sent, with all its tables and their schema, followed by a bool
            // and two strings. The values are bound by position in this array.
            object[] results = this.Invoke("SavePosLuggage2", new object[] {
                        ds,
                        isJC,
                        returnflow,
                        reasonNo});
            // A DataSet goes in but a DataTable comes back. The cast throws InvalidCastException
            // if any other type is returned.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void SavePosLuggage2Async(System.Data.DataSet ds, bool isJC, string returnflow, string reasonNo) {
            // Forwards with a null userState.
            this.SavePosLuggage2Async(ds, isJC, returnflow, reasonNo, null);
        }
        
        /// <remarks/>
        public void SavePosLuggage2Async(System.Data.DataSet ds, bool isJC, string returnflow, string reasonNo, object userState) {
            // Caches the callback for this operation on first use.
            if ((this.SavePosLuggage2OperationCompleted == null)) {
                this.SavePosLuggage2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavePosLuggage2OperationCompleted);
            }
            // Serializes the full DataSet when the request is written, so large sets make the
            // request correspondingly large.
            this.InvokeAsync("SavePosLuggage2", new object[] {
                        ds,
                        isJC,
                        returnflow,
                        reasonNo}, this.SavePosLuggage2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles completion of the async save.
        /// </summary>
        private void OnSavePosLuggage2OperationCompleted(object arg) {
            if ((this.SavePosLuggage2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the returned table, error and cancelled flag to SavePosLuggage2Completed
                // subscribers.
                this.SavePosLuggage2Completed(this, new SavePosLuggage2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/UpdateSaveListFlowNo", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateSaveListFlowNo(string newFlowNo, string oldFlowNo, string operType) {
            // newFlowNo comes first and oldFlowNo second. Both are strings, so swapping them
            // compiles and sends the values under each other's names.
            object[] results = this.Invoke("UpdateSaveListFlowNo", new object[] {
                        newFlowNo,
                        oldFlowNo,
                        operType});
            // Unboxes a Boolean. A null return element throws rather than reading as false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateSaveListFlowNoAsync(string newFlowNo, string oldFlowNo, string operType) {
            // Forwards with a null userState.
            this.UpdateSaveListFlowNoAsync(newFlowNo, oldFlowNo, operType, null);
        }
        
        /// <remarks/>
        public void UpdateSaveListFlowNoAsync(string newFlowNo, string oldFlowNo, string operType, object userState) {
            // Creates the callback on the first async call of this operation. It is bound to
            // OnUpdateSaveListFlowNoOperationCompleted.
            if ((this.UpdateSaveListFlowNoOperationCompleted == null)) {
                this.UpdateSaveListFlowNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateSaveListFlowNoOperationCompleted);
            }
            // Starts the request without blocking. Completion is posted to the callback cached
            // above, together with this userState.
            this.InvokeAsync("UpdateSaveListFlowNo", new object[] {
                        newFlowNo,
                        oldFlowNo,
                        operType}, this.UpdateSaveListFlowNoOperationCompleted, userState);
        }
    }
}
