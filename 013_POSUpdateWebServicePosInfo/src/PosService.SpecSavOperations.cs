/*
 * Proxy methods that send SOAP document/literal requests to a POS web service and hand back its
 * answers: card stored-value and special-saving records, gift sending, item, class, brand and
 * stored names, sale flows, system values and VIP plus plans. Each operation has a blocking method
 * that passes its arguments to Invoke in a positional array and casts the first result. Where an
 * Async pair exists, the short overload forwards a null user state to the full one. The full one
 * creates the operation's SendOrPostCallback field once, caches it, and calls InvokeAsync. When
 * the request ends, the base class calls that callback, and the private On...Completed handler
 * raises the operation's Completed event with typed arguments, or drops the result when nobody
 * subscribed.
 */
namespace POSUpdate.WebServicePosInfo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        public void GetVipJiciAsync(string cardID, object userState) {
            // The callback delegate is built only on the first async call of this operation and
            // then kept in the field, so later calls on the same proxy reuse one delegate instead
            // of allocating a new one each time.
            if ((this.GetVipJiciOperationCompleted == null)) {
                this.GetVipJiciOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipJiciOperationCompleted);
            }
            // The string must match the name of a SOAP-attributed method on this class, because
            // the base class reads the request layout from that method's metadata. userState is
            // handed back unchanged in the completion arguments, which lets one handler tell
            // overlapping calls apart.
            this.InvokeAsync("GetVipJici", new object[] {
                        cardID}, this.GetVipJiciOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the request started by GetVipJiciAsync ends, whether it succeeded, failed or
        /// was cancelled. The base class posts it through the SynchronizationContext that was
        /// current when InvokeAsync was called, so a handler started from a UI thread runs back on
        /// that thread.
        /// </summary>
        private void OnGetVipJiciOperationCompleted(object arg) {
            // With no subscriber the result, and any error it carries, is discarded without
            // notice. Subscribe before calling the Async method, or a fast reply can arrive with
            // no handler attached.
            if ((this.GetVipJiciCompleted != null)) {
                // The cast holds because InvokeAsync always hands its completion callback an
                // InvokeCompletedEventArgs, even when the call failed.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is the deserialized response array. Error holds the exception of a
                // failed call, because the async path reports faults through Error rather than
                // throwing them. Cancelled is true for a call stopped through the base class's
                // CancelAsync.
                this.GetVipJiciCompleted(this, new GetVipJiciCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Literal use with the Wrapped style makes the request body one element named after the
        /// operation, in the given namespace, with one child per parameter. The children are named
        /// after the C# parameters, so renaming systemId or strSystemValue changes the XML the
        /// server receives. The first string is sent as the SOAPAction header.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetDBSystemValue", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDBSystemValue(string systemId, string strSystemValue) {
            // Invoke blocks the calling thread until the response arrives or the proxy's Timeout
            // elapses, and a SOAP fault from the server surfaces here as a SoapException. The
            // array must follow the method's parameter order, because values are paired with
            // parameters by position.
            object[] results = this.Invoke("GetDBSystemValue", new object[] {
                        systemId,
                        strSystemValue});
            // results[0] is the deserialized return element. The cast only changes its static
            // type, so a null string from the service stays null for the caller.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetDBSystemValueAsync(string systemId, string strSystemValue) {
            // Passes a null user state, so completion arguments for calls made through this
            // overload carry no caller token.
            this.GetDBSystemValueAsync(systemId, strSystemValue, null);
        }
        
        /// <remarks/>
        public void GetDBSystemValueAsync(string systemId, string strSystemValue, object userState) {
            // Same lazy, one-time creation of the completion delegate as the other operations,
            // kept per proxy instance.
            if ((this.GetDBSystemValueOperationCompleted == null)) {
                this.GetDBSystemValueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDBSystemValueOperationCompleted);
            }
            // The two values travel in the same positional order as in the blocking
            // GetDBSystemValue, so both paths produce the same request body.
            this.InvokeAsync("GetDBSystemValue", new object[] {
                        systemId,
                        strSystemValue}, this.GetDBSystemValueOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome of GetDBSystemValueAsync to subscribers. The string result is not
        /// read here, only passed along inside the typed event arguments.
        /// </summary>
        private void OnGetDBSystemValueOperationCompleted(object arg) {
            if ((this.GetDBSystemValueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDBSystemValueCompleted(this, new GetDBSystemValueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The model object is serialized with XmlSerializer as one nested element named model.
        /// Only its public readable and writable fields and properties reach the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/AddSendJiCiSheet", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddSendJiCiSheet(t_rm_vip_stored model) {
            // The whole model goes as a single array element. A null model is still sent as one
            // entry in the array.
            object[] results = this.Invoke("AddSendJiCiSheet", new object[] {
                        model});
            // The string reply is returned as is. This code gives no fixed meaning to its content,
            // so callers interpret it.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void AddSendJiCiSheetAsync(t_rm_vip_stored model) {
            this.AddSendJiCiSheetAsync(model, null);
        }
        
        /// <remarks/>
        public void AddSendJiCiSheetAsync(t_rm_vip_stored model, object userState) {
            // The cached delegate serves every AddSendJiCiSheetAsync call on this proxy instance.
            if ((this.AddSendJiCiSheetOperationCompleted == null)) {
                this.AddSendJiCiSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddSendJiCiSheetOperationCompleted);
            }
            this.InvokeAsync("AddSendJiCiSheet", new object[] {
                        model}, this.AddSendJiCiSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Only the event arguments object is created here. The model's outcome is whatever string
        /// the server returned, placed in Results.
        /// </summary>
        private void OnAddSendJiCiSheetOperationCompleted(object arg) {
            if ((this.AddSendJiCiSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddSendJiCiSheetCompleted(this, new AddSendJiCiSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The operation has no return element, which is why the blocking method below is void and
        /// its completion uses plain AsyncCompletedEventArgs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/SendGiftGoodsVip", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendGiftGoodsVip(string selCardID, string selItemNo, string startDate, string endDate, string num, string giftOperID, string giftBranchNo, string sendFlowNo) {
            // Invoke's result array is ignored because the response has no return value. Success
            // is shown only by the call not throwing. All eight values, including the dates and
            // num, are sent as text exactly as given, so their format has to match what the
            // service parses.
            this.Invoke("SendGiftGoodsVip", new object[] {
                        selCardID,
                        selItemNo,
                        startDate,
                        endDate,
                        num,
                        giftOperID,
                        giftBranchNo,
                        sendFlowNo});
        }
        
        /// <remarks/>
        public void SendGiftGoodsVipAsync(string selCardID, string selItemNo, string startDate, string endDate, string num, string giftOperID, string giftBranchNo, string sendFlowNo) {
            // Forwards all eight strings plus a null user state. Argument order here must stay the
            // same as in the full overload.
            this.SendGiftGoodsVipAsync(selCardID, selItemNo, startDate, endDate, num, giftOperID, giftBranchNo, sendFlowNo, null);
        }
        
        /// <remarks/>
        public void SendGiftGoodsVipAsync(string selCardID, string selItemNo, string startDate, string endDate, string num, string giftOperID, string giftBranchNo, string sendFlowNo, object userState) {
            // The delegate is created on first use and reused for every later gift-sending call on
            // this proxy.
            if ((this.SendGiftGoodsVipOperationCompleted == null)) {
                this.SendGiftGoodsVipOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendGiftGoodsVipOperationCompleted);
            }
            // Positions 0 to 7 match the blocking call: selCardID first and sendFlowNo last.
            this.InvokeAsync("SendGiftGoodsVip", new object[] {
                        selCardID,
                        selItemNo,
                        startDate,
                        endDate,
                        num,
                        giftOperID,
                        giftBranchNo,
                        sendFlowNo}, this.SendGiftGoodsVipOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for a void operation, so it has no result to extract.
        /// </summary>
        private void OnSendGiftGoodsVipOperationCompleted(object arg) {
            if ((this.SendGiftGoodsVipCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // AsyncCompletedEventArgs is used instead of a typed class because
                // invokeArgs.Results holds no return value here. Only Error, Cancelled and
                // UserState are passed on.
                this.SendGiftGoodsVipCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// isPay is boxed into the array and sent as an xsd:boolean, so the server receives true or
        /// false, not a string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetSpecSavList", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSpecSavList(string cardId, bool isPay, string server_no) {
            // Order is cardId, isPay, server_no. Swapping the two strings would still compile but
            // send wrong values.
            object[] results = this.Invoke("GetSpecSavList", new object[] {
                        cardId,
                        isPay,
                        server_no});
            // The DataTable is rebuilt on the client from the schema and data carried in the
            // response. Its columns are whatever the service returns, so callers should check
            // column names before reading.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSpecSavListAsync(string cardId, bool isPay, string server_no) {
            this.GetSpecSavListAsync(cardId, isPay, server_no, null);
        }
        
        /// <remarks/>
        public void GetSpecSavListAsync(string cardId, bool isPay, string server_no, object userState) {
            // The cached delegate is shared by all GetSpecSavListAsync calls of this proxy.
            if ((this.GetSpecSavListOperationCompleted == null)) {
                this.GetSpecSavListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSpecSavListOperationCompleted);
            }
            this.InvokeAsync("GetSpecSavList", new object[] {
                        cardId,
                        isPay,
                        server_no}, this.GetSpecSavListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the deserialized DataTable to subscribers inside GetSpecSavListCompletedEventArgs,
        /// still boxed in the Results array.
        /// </summary>
        private void OnGetSpecSavListOperationCompleted(object arg) {
            if ((this.GetSpecSavListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSpecSavListCompleted(this, new GetSpecSavListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only a card id. Unlike GetSpecSavList, no pay flag or server number is sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetReversibleSavList", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetReversibleSavList(string cardId) {
            object[] results = this.Invoke("GetReversibleSavList", new object[] {
                        cardId});
            // Cast of the sole return value. A null table from the service comes back as null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetReversibleSavListAsync(string cardId) {
            this.GetReversibleSavListAsync(cardId, null);
        }
        
        /// <remarks/>
        public void GetReversibleSavListAsync(string cardId, object userState) {
            if ((this.GetReversibleSavListOperationCompleted == null)) {
                this.GetReversibleSavListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReversibleSavListOperationCompleted);
            }
            // Only cardId is sent, so the request body has a single child element.
            this.InvokeAsync("GetReversibleSavList", new object[] {
                        cardId}, this.GetReversibleSavListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Same completion pattern: the handler raises the event only when at least one handler is
        /// attached.
        /// </summary>
        private void OnGetReversibleSavListOperationCompleted(object arg) {
            if ((this.GetReversibleSavListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReversibleSavListCompleted(this, new GetReversibleSavListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// flowId is a decimal and is sent as an xsd:decimal in invariant text form, so a value of
        /// 1024 is written as 1024 whatever the client's culture.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetSpecSav", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSpecSav(decimal flowId) {
            object[] results = this.Invoke("GetSpecSav", new object[] {
                        flowId});
            // The reply is a table even for a single id. An empty table and a null reply are
            // different outcomes for callers.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSpecSavAsync(decimal flowId) {
            this.GetSpecSavAsync(flowId, null);
        }
        
        /// <remarks/>
        public void GetSpecSavAsync(decimal flowId, object userState) {
            if ((this.GetSpecSavOperationCompleted == null)) {
                this.GetSpecSavOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSpecSavOperationCompleted);
            }
            // The decimal is boxed into the argument array, in the same position as in the
            // blocking call.
            this.InvokeAsync("GetSpecSav", new object[] {
                        flowId}, this.GetSpecSavOperationCompleted, userState);
        }
        
        private void OnGetSpecSavOperationCompleted(object arg) {
            if ((this.GetSpecSavCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSpecSavCompleted(this, new GetSpecSavCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// specSavFlowIds is one string. Any list inside it is passed through untouched, and the
        /// proxy neither splits nor validates it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetSpecSavByFlowNo", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSpecSavByFlowNo(string specSavFlowIds) {
            // The string goes as the only parameter, with no trimming or encoding beyond normal
            // XML escaping.
            object[] results = this.Invoke("GetSpecSavByFlowNo", new object[] {
                        specSavFlowIds});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSpecSavByFlowNoAsync(string specSavFlowIds) {
            this.GetSpecSavByFlowNoAsync(specSavFlowIds, null);
        }
        
        /// <remarks/>
        public void GetSpecSavByFlowNoAsync(string specSavFlowIds, object userState) {
            if ((this.GetSpecSavByFlowNoOperationCompleted == null)) {
                this.GetSpecSavByFlowNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSpecSavByFlowNoOperationCompleted);
            }
            // Passes the same single string as the blocking call, together with the shared
            // callback and the caller's token.
            this.InvokeAsync("GetSpecSavByFlowNo", new object[] {
                        specSavFlowIds}, this.GetSpecSavByFlowNoOperationCompleted, userState);
        }
        
        private void OnGetSpecSavByFlowNoOperationCompleted(object arg) {
            if ((this.GetSpecSavByFlowNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSpecSavByFlowNoCompleted(this, new GetSpecSavByFlowNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Looks up by one flowNo string and returns a DataTable built from the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetSpecSavPayFlow", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSpecSavPayFlow(string flowNo) {
            object[] results = this.Invoke("GetSpecSavPayFlow", new object[] {
                        flowNo});
            // The cast is unchecked at compile time. A response that deserialized to some other
            // type would throw InvalidCastException here.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSpecSavPayFlowAsync(string flowNo) {
            this.GetSpecSavPayFlowAsync(flowNo, null);
        }
        
        /// <remarks/>
        public void GetSpecSavPayFlowAsync(string flowNo, object userState) {
            if ((this.GetSpecSavPayFlowOperationCompleted == null)) {
                this.GetSpecSavPayFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSpecSavPayFlowOperationCompleted);
            }
            this.InvokeAsync("GetSpecSavPayFlow", new object[] {
                        flowNo}, this.GetSpecSavPayFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetSpecSavPayFlowCompleted with the typed arguments, carrying any error instead
        /// of throwing it on the callback thread.
        /// </summary>
        private void OnGetSpecSavPayFlowOperationCompleted(object arg) {
            if ((this.GetSpecSavPayFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSpecSavPayFlowCompleted(this, new GetSpecSavPayFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The three name lookups that follow share one shape: a single items string in and a
        /// single string out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetItemClassNames", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetItemClassNames(string items) {
            object[] results = this.Invoke("GetItemClassNames", new object[] {
                        items});
            // The server's string is returned unchanged, and any separator or format inside it is
            // defined by the service.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetItemClassNamesAsync(string items) {
            this.GetItemClassNamesAsync(items, null);
        }
        
        /// <remarks/>
        public void GetItemClassNamesAsync(string items, object userState) {
            // Lazily created delegate, reused by later GetItemClassNamesAsync calls.
            if ((this.GetItemClassNamesOperationCompleted == null)) {
                this.GetItemClassNamesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetItemClassNamesOperationCompleted);
            }
            this.InvokeAsync("GetItemClassNames", new object[] {
                        items}, this.GetItemClassNamesOperationCompleted, userState);
        }
        
        private void OnGetItemClassNamesOperationCompleted(object arg) {
            if ((this.GetItemClassNamesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetItemClassNamesCompleted(this, new GetItemClassNamesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request shape as GetItemClassNames, but with its own SOAPAction and element name,
        /// so the server tells them apart by name alone.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetItemBrandNames", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetItemBrandNames(string items) {
            object[] results = this.Invoke("GetItemBrandNames", new object[] {
                        items});
            // The returned brand-name string is passed back as received.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetItemBrandNamesAsync(string items) {
            this.GetItemBrandNamesAsync(items, null);
        }
        
        /// <remarks/>
        public void GetItemBrandNamesAsync(string items, object userState) {
            if ((this.GetItemBrandNamesOperationCompleted == null)) {
                this.GetItemBrandNamesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetItemBrandNamesOperationCompleted);
            }
            this.InvokeAsync("GetItemBrandNames", new object[] {
                        items}, this.GetItemBrandNamesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards brand-name results to GetItemBrandNamesCompleted subscribers, or does nothing
        /// when there are none.
        /// </summary>
        private void OnGetItemBrandNamesOperationCompleted(object arg) {
            if ((this.GetItemBrandNamesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetItemBrandNamesCompleted(this, new GetItemBrandNamesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Third single-string lookup. The items text is sent unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetItemNames", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetItemNames(string items) {
            object[] results = this.Invoke("GetItemNames", new object[] {
                        items});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetItemNamesAsync(string items) {
            this.GetItemNamesAsync(items, null);
        }
        
        /// <remarks/>
        public void GetItemNamesAsync(string items, object userState) {
            // The cached delegate keeps the completion path of item-name lookups to one allocation
            // per proxy.
            if ((this.GetItemNamesOperationCompleted == null)) {
                this.GetItemNamesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetItemNamesOperationCompleted);
            }
            this.InvokeAsync("GetItemNames", new object[] {
                        items}, this.GetItemNamesOperationCompleted, userState);
        }
        
        private void OnGetItemNamesOperationCompleted(object arg) {
            if ((this.GetItemNamesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetItemNamesCompleted(this, new GetItemNamesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the three lookups above, this one also sends branchNo, so the same items can give
        /// different results per branch.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetStoredNames", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetStoredNames(string items, string branchNo) {
            object[] results = this.Invoke("GetStoredNames", new object[] {
                        items,
                        branchNo});
            // The first result element is the name string. Further elements, if any, are ignored.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetStoredNamesAsync(string items, string branchNo) {
            // Null user state: handlers for calls made this way cannot tell them apart by
            // UserState.
            this.GetStoredNamesAsync(items, branchNo, null);
        }
        
        /// <remarks/>
        public void GetStoredNamesAsync(string items, string branchNo, object userState) {
            if ((this.GetStoredNamesOperationCompleted == null)) {
                this.GetStoredNamesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStoredNamesOperationCompleted);
            }
            // Order is items then branchNo, matching the blocking call and the request element
            // order.
            this.InvokeAsync("GetStoredNames", new object[] {
                        items,
                        branchNo}, this.GetStoredNamesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Carries the branch-specific names to GetStoredNamesCompleted through typed arguments.
        /// </summary>
        private void OnGetStoredNamesOperationCompleted(object arg) {
            if ((this.GetStoredNamesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStoredNamesCompleted(this, new GetStoredNamesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// flowNos is one string, and any grouping of several flow numbers inside it is left to the
        /// service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetGZSaleFlow", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetGZSaleFlow(string flowNos) {
            object[] results = this.Invoke("GetGZSaleFlow", new object[] {
                        flowNos});
            // Returns the deserialized table, whose columns come from the server's schema in the
            // response.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetGZSaleFlowAsync(string flowNos) {
            this.GetGZSaleFlowAsync(flowNos, null);
        }
        
        /// <remarks/>
        public void GetGZSaleFlowAsync(string flowNos, object userState) {
            if ((this.GetGZSaleFlowOperationCompleted == null)) {
                this.GetGZSaleFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGZSaleFlowOperationCompleted);
            }
            this.InvokeAsync("GetGZSaleFlow", new object[] {
                        flowNos}, this.GetGZSaleFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Same completion handling as the other table-returning operations.
        /// </summary>
        private void OnGetGZSaleFlowOperationCompleted(object arg) {
            if ((this.GetGZSaleFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGZSaleFlowCompleted(this, new GetGZSaleFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Seventeen parameters in a fixed order. For example, addAmt is element 6, strRemainAmt
        /// element 8, isSpecSav element 14 and specAccNum element 15. strRemainAmt is a string
        /// while the other amounts are decimals, so the remaining amount travels as text in
        /// whatever format the caller built.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/SavCardInverseAmt", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavCardInverseAmt(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string memoType, string saleId, bool isSpecSav, decimal specAccNum, string voucherNo) {
            // Every value, including the boxed decimals and the bool, is placed by position.
            // Inserting or reordering a parameter shifts all later values and changes what the
            // server reads.
            object[] results = this.Invoke("SavCardInverseAmt", new object[] {
                        storeNo,
                        cashierNO,
                        shiftNumber,
                        sheetNo,
                        cardId,
                        cardNo,
                        addAmt,
                        addAcc,
                        strRemainAmt,
                        payAmt,
                        payType,
                        payCardNum,
                        memoType,
                        saleId,
                        isSpecSav,
                        specAccNum,
                        voucherNo});
            // Unboxes the bool reply. The proxy attaches no further meaning to true or false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SavCardInverseAmtAsync(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string memoType, string saleId, bool isSpecSav, decimal specAccNum, string voucherNo) {
            // Repeats all seventeen arguments in order and appends a null user state.
            this.SavCardInverseAmtAsync(storeNo, cashierNO, shiftNumber, sheetNo, cardId, cardNo, addAmt, addAcc, strRemainAmt, payAmt, payType, payCardNum, memoType, saleId, isSpecSav, specAccNum, voucherNo, null);
        }
        
        /// <remarks/>
        public void SavCardInverseAmtAsync(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string memoType, string saleId, bool isSpecSav, decimal specAccNum, string voucherNo, object userState) {
            // The cached delegate for this operation is created on the first async call and reused
            // afterwards.
            if ((this.SavCardInverseAmtOperationCompleted == null)) {
                this.SavCardInverseAmtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardInverseAmtOperationCompleted);
            }
            // The array layout is identical to the blocking call, element for element, so both
            // paths send the same body.
            this.InvokeAsync("SavCardInverseAmt", new object[] {
                        storeNo,
                        cashierNO,
                        shiftNumber,
                        sheetNo,
                        cardId,
                        cardNo,
                        addAmt,
                        addAcc,
                        strRemainAmt,
                        payAmt,
                        payType,
                        payCardNum,
                        memoType,
                        saleId,
                        isSpecSav,
                        specAccNum,
                        voucherNo}, this.SavCardInverseAmtOperationCompleted, userState);
        }
        
        /// <summary>
        /// When the bool reply arrives, the handler passes it in
        /// SavCardInverseAmtCompletedEventArgs.
        /// </summary>
        private void OnSavCardInverseAmtOperationCompleted(object arg) {
            if ((this.SavCardInverseAmtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavCardInverseAmtCompleted(this, new SavCardInverseAmtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a vip type and a card id in that order and returns a DataTable of matching flows.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetOldSaleFlowNew", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetOldSaleFlowNew(string vipType, string card_id) {
            object[] results = this.Invoke("GetOldSaleFlowNew", new object[] {
                        vipType,
                        card_id});
            // The single table reply is cast from the result array.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetOldSaleFlowNewAsync(string vipType, string card_id) {
            this.GetOldSaleFlowNewAsync(vipType, card_id, null);
        }
        
        /// <remarks/>
        public void GetOldSaleFlowNewAsync(string vipType, string card_id, object userState) {
            // The delegate is created once and reused for this operation's async calls.
            if ((this.GetOldSaleFlowNewOperationCompleted == null)) {
                this.GetOldSaleFlowNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOldSaleFlowNewOperationCompleted);
            }
            this.InvokeAsync("GetOldSaleFlowNew", new object[] {
                        vipType,
                        card_id}, this.GetOldSaleFlowNewOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetOldSaleFlowNewCompleted only when a handler is attached, and the result is
        /// lost otherwise.
        /// </summary>
        private void OnGetOldSaleFlowNewOperationCompleted(object arg) {
            if ((this.GetOldSaleFlowNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOldSaleFlowNewCompleted(this, new GetOldSaleFlowNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a DataSet rather than a DataTable, so one reply can hold several tables.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetVipPlusPlanAndInfo", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetVipPlusPlanAndInfo(string cardId, string cardType) {
            object[] results = this.Invoke("GetVipPlusPlanAndInfo", new object[] {
                        cardId,
                        cardType});
            // The DataSet is rebuilt from the response's schema and data, and its table names come
            // from the server.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetVipPlusPlanAndInfoAsync(string cardId, string cardType) {
            this.GetVipPlusPlanAndInfoAsync(cardId, cardType, null);
        }
        
        /// <remarks/>
        public void GetVipPlusPlanAndInfoAsync(string cardId, string cardType, object userState) {
            // Same lazy delegate caching as the other operations on this proxy.
            if ((this.GetVipPlusPlanAndInfoOperationCompleted == null)) {
                this.GetVipPlusPlanAndInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipPlusPlanAndInfoOperationCompleted);
            }
            this.InvokeAsync("GetVipPlusPlanAndInfo", new object[] {
                        cardId,
                        cardType}, this.GetVipPlusPlanAndInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the deserialized DataSet to subscribers through typed event arguments.
        /// </summary>
        private void OnGetVipPlusPlanAndInfoOperationCompleted(object arg) {
            if ((this.GetVipPlusPlanAndInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipPlusPlanAndInfoCompleted(this, new GetVipPlusPlanAndInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends plusNo then cardId and returns the server's string reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/PlusCertValidate", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PlusCertValidate(string plusNo, string cardId) {
            // This blocks like the other synchronous calls, and a SOAP fault is thrown as
            // SoapException.
            object[] results = this.Invoke("PlusCertValidate", new object[] {
                        plusNo,
                        cardId});
            // The reply string is returned unchanged. Its content is defined by the service, not
            // by this proxy.
            return ((string)(results[0]));
        }
    }
}
