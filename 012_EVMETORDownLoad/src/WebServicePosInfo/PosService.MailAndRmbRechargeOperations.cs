/*
 * A SOAP client proxy for a point-of-sale web service, covering operations whose names point to
 * records, goods, printing, mail messages, plans, goods flows and card top-ups. Every operation
 * comes in up to three forms. The blocking form packs its arguments into an object array in
 * parameter order, sends them through Invoke, and casts element zero of the reply. The async pair
 * funnels into InvokeAsync with a lazily built SendOrPostCallback. That callback unpacks
 * InvokeCompletedEventArgs and raises the matching Completed event. The callback fields and events
 * are per-instance state shared by every call to the same operation on this proxy.
 */
namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Convenience overload that passes a null userState. CancelAsync cannot single out a call
        /// started this way by a state object of its own.
        /// </summary>
        public void GetListJCSaleFlowNoNLimitBranchNoRdmNoAsync(string flowNo, bool isrdmNo) {
            this.GetListJCSaleFlowNoNLimitBranchNoRdmNoAsync(flowNo, isrdmNo, null);
        }
        
        /// <remarks/>
        public void GetListJCSaleFlowNoNLimitBranchNoRdmNoAsync(string flowNo, bool isrdmNo, object userState) {
            // The callback delegate is built on the first async call and kept in the field. Later
            // calls reuse that one instance instead of allocating a new delegate per request.
            if ((this.GetListJCSaleFlowNoNLimitBranchNoRdmNoOperationCompleted == null)) {
                this.GetListJCSaleFlowNoNLimitBranchNoRdmNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListJCSaleFlowNoNLimitBranchNoRdmNoOperationCompleted);
            }
            // InvokeAsync returns at once. The reply is handled on a worker, and the callback is
            // posted back through the synchronization context captured at this point, such as a UI
            // thread. The operation name string must match a method of this class carrying the
            // SOAP attribute, because the framework reads the message layout from that method.
            this.InvokeAsync("GetListJCSaleFlowNoNLimitBranchNoRdmNo", new object[] {
                        flowNo,
                        isrdmNo}, this.GetListJCSaleFlowNoNLimitBranchNoRdmNoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context when the async call ends. It only adapts the generic
        /// completion data into the operation-specific event arguments. When no handler is
        /// attached, the reply, including any error, is dropped without notice.
        /// </summary>
        private void OnGetListJCSaleFlowNoNLimitBranchNoRdmNoOperationCompleted(object arg) {
            if ((this.GetListJCSaleFlowNoNLimitBranchNoRdmNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Errors and cancellation are not thrown here. They travel in the event arguments,
                // so subscribers must check Error and Cancelled before reading the result.
                this.GetListJCSaleFlowNoNLimitBranchNoRdmNoCompleted(this, new GetListJCSaleFlowNoNLimitBranchNoRdmNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://possvc.example/GetJCData", RequestNamespace="http://possvc.example/", ResponseNamespace="http://possvc.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJCData(string flowNo) {
            // Invoke blocks the calling thread until the reply arrives or the request times out.
            // Transport failures and server faults surface as exceptions from this line rather
            // than as a return value.
            object[] results = this.Invoke("GetJCData", new object[] {
                        flowNo});
            // Element zero of the reply array holds the operation's return value. A cast to a
            // reference type such as DataTable lets a null reply pass through as null, so callers
            // must handle a missing table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetJCDataAsync(string flowNo) {
            // Shorthand for the overload below with no state object.
            this.GetJCDataAsync(flowNo, null);
        }
        
        /// <remarks/>
        public void GetJCDataAsync(string flowNo, object userState) {
            // Same lazy one-time creation as in the other async methods, kept in a field dedicated
            // to this operation so completions are not routed to another operation's event.
            if ((this.GetJCDataOperationCompleted == null)) {
                this.GetJCDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJCDataOperationCompleted);
            }
            // The single flowNo argument is sent under the wrapped, literal binding named in the
            // attribute above. The C# parameter name becomes the XML element name on the wire, so
            // renaming the parameter changes the request the server sees.
            this.InvokeAsync("GetJCData", new object[] {
                        flowNo}, this.GetJCDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the record fetch. It is reached only through the callback field
        /// set up in the async method above.
        /// </summary>
        private void OnGetJCDataOperationCompleted(object arg) {
            if ((this.GetJCDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with this proxy as sender. A handler serving several proxies
                // can therefore tell which instance finished.
                this.GetJCDataCompleted(this, new GetJCDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://possvc.example/GetYJCGoods", RequestNamespace="http://possvc.example/", ResponseNamespace="http://possvc.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetYJCGoods(string flowNo) {
            // Blocking request carrying one flow number. The order of the array must follow the
            // method's parameter order, because values are mapped to parameters by position.
            object[] results = this.Invoke("GetYJCGoods", new object[] {
                        flowNo});
            // Same cast of the first reply element to a table as the other table-returning calls.
            // A null reply gives null here, not an exception.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetYJCGoodsAsync(string flowNo) {
            // Delegates to the state-taking overload with null. Two overlapping calls started this
            // way cannot be told apart in the completion event by UserState.
            this.GetYJCGoodsAsync(flowNo, null);
        }
        
        /// <remarks/>
        public void GetYJCGoodsAsync(string flowNo, object userState) {
            // Creates the goods callback once per proxy instance. Because the field is only
            // checked and set without locking, this path is meant to be started from one thread.
            if ((this.GetYJCGoodsOperationCompleted == null)) {
                this.GetYJCGoodsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetYJCGoodsOperationCompleted);
            }
            this.InvokeAsync("GetYJCGoods", new object[] {
                        flowNo}, this.GetYJCGoodsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the raw completion object into the goods-specific event arguments, forwarding
        /// results, error, cancel flag and user state unchanged.
        /// </summary>
        private void OnGetYJCGoodsOperationCompleted(object arg) {
            if ((this.GetYJCGoodsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetYJCGoodsCompleted(this, new GetYJCGoodsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://possvc.example/GetPrintJC", RequestNamespace="http://possvc.example/", ResponseNamespace="http://possvc.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPrintJC(string storeNo, string flowNo) {
            // The store number goes first and the flow number second. Swapping the two strings
            // would still compile, since both are strings, but would send each value under the
            // other's element name.
            object[] results = this.Invoke("GetPrintJC", new object[] {
                        storeNo,
                        flowNo});
            // The printing data comes back as a table cast from the first reply element.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetPrintJCAsync(string storeNo, string flowNo) {
            // Passes both identifiers through in the same order plus a null state object.
            this.GetPrintJCAsync(storeNo, flowNo, null);
        }
        
        /// <remarks/>
        public void GetPrintJCAsync(string storeNo, string flowNo, object userState) {
            // Lazily wires the print completion callback. The field stays set for the proxy's
            // lifetime, so later print calls skip this step.
            if ((this.GetPrintJCOperationCompleted == null)) {
                this.GetPrintJCOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPrintJCOperationCompleted);
            }
            // Queues the print request. Control returns before the table exists, and the table is
            // delivered later only through the print completion event.
            this.InvokeAsync("GetPrintJC", new object[] {
                        storeNo,
                        flowNo}, this.GetPrintJCOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the print reply to subscribers. If no one subscribes, the asynchronous print
        /// request still runs on the server but its table is never read.
        /// </summary>
        private void OnGetPrintJCOperationCompleted(object arg) {
            if ((this.GetPrintJCCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPrintJCCompleted(this, new GetPrintJCCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://possvc.example/CheckNewMailMsg", RequestNamespace="http://possvc.example/", ResponseNamespace="http://possvc.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckNewMailMsg(string branchNo, string msgOper) {
            // Asks with a branch number and an operator string. Both are sent as plain strings
            // under their parameter names.
            object[] results = this.Invoke("CheckNewMailMsg", new object[] {
                        branchNo,
                        msgOper});
            // Unboxing the first reply element as bool throws if that element is null or not a
            // boxed bool. Unlike the table calls, an empty reply is therefore an exception, not a
            // default value.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CheckNewMailMsgAsync(string branchNo, string msgOper) {
            // Null-state shorthand for the asynchronous mail check.
            this.CheckNewMailMsgAsync(branchNo, msgOper, null);
        }
        
        /// <remarks/>
        public void CheckNewMailMsgAsync(string branchNo, string msgOper, object userState) {
            if ((this.CheckNewMailMsgOperationCompleted == null)) {
                this.CheckNewMailMsgOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckNewMailMsgOperationCompleted);
            }
            // Starts the non-blocking mail check. It suits polling from a UI, since the thread is
            // not held while the server answers.
            this.InvokeAsync("CheckNewMailMsg", new object[] {
                        branchNo,
                        msgOper}, this.CheckNewMailMsgOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the mail-check outcome. Subscribers read the flag from the specific event
        /// arguments after checking Error.
        /// </summary>
        private void OnCheckNewMailMsgOperationCompleted(object arg) {
            if ((this.CheckNewMailMsgCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckNewMailMsgCompleted(this, new CheckNewMailMsgCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://possvc.example/NewCheckNewMailMsg", RequestNamespace="http://possvc.example/", ResponseNamespace="http://possvc.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int NewCheckNewMailMsg(string branchNo, string msgOper) {
            // Takes the same two arguments as the mail check above, but under a different
            // operation name, and returns a number instead of a flag.
            object[] results = this.Invoke("NewCheckNewMailMsg", new object[] {
                        branchNo,
                        msgOper});
            // Unboxes an int from the first reply element. As with the bool case, a null element
            // throws instead of yielding zero.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void NewCheckNewMailMsgAsync(string branchNo, string msgOper) {
            // Forwards to the state-taking overload with a null state.
            this.NewCheckNewMailMsgAsync(branchNo, msgOper, null);
        }
        
        /// <remarks/>
        public void NewCheckNewMailMsgAsync(string branchNo, string msgOper, object userState) {
            if ((this.NewCheckNewMailMsgOperationCompleted == null)) {
                this.NewCheckNewMailMsgOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNewCheckNewMailMsgOperationCompleted);
            }
            // Sends branch and operator in parameter order, paired with this operation's own
            // completion callback.
            this.InvokeAsync("NewCheckNewMailMsg", new object[] {
                        branchNo,
                        msgOper}, this.NewCheckNewMailMsgOperationCompleted, userState);
        }
        
        /// <summary>
        /// Adapts the completion data for the integer mail result and raises its event only when a
        /// handler is attached.
        /// </summary>
        private void OnNewCheckNewMailMsgOperationCompleted(object arg) {
            if ((this.NewCheckNewMailMsgCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NewCheckNewMailMsgCompleted(this, new NewCheckNewMailMsgCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://possvc.example/GetMailMsgInfo", RequestNamespace="http://possvc.example/", ResponseNamespace="http://possvc.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetMailMsgInfo(string branchNo, string msgOper) {
            // Fetches the mail details as a table, using the same branch and operator pair as the
            // two mail checks.
            object[] results = this.Invoke("GetMailMsgInfo", new object[] {
                        branchNo,
                        msgOper});
            // A null table from the server passes through this cast unchanged.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetMailMsgInfoAsync(string branchNo, string msgOper) {
            // Null-state shorthand for fetching mail details asynchronously.
            this.GetMailMsgInfoAsync(branchNo, msgOper, null);
        }
        
        /// <remarks/>
        public void GetMailMsgInfoAsync(string branchNo, string msgOper, object userState) {
            // One-time creation of the mail-detail callback, stored separately from the two
            // mail-check callbacks.
            if ((this.GetMailMsgInfoOperationCompleted == null)) {
                this.GetMailMsgInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMailMsgInfoOperationCompleted);
            }
            this.InvokeAsync("GetMailMsgInfo", new object[] {
                        branchNo,
                        msgOper}, this.GetMailMsgInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the mail-detail event with the results array, error, cancel flag and the state
        /// object given when the call started.
        /// </summary>
        private void OnGetMailMsgInfoOperationCompleted(object arg) {
            if ((this.GetMailMsgInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMailMsgInfoCompleted(this, new GetMailMsgInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://possvc.example/GetServerProjectsList", RequestNamespace="http://possvc.example/", ResponseNamespace="http://possvc.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetServerProjectsList(string serverId) {
            // Single-argument request keyed by a server identifier string. The wire element is
            // named serverId after the parameter.
            object[] results = this.Invoke("GetServerProjectsList", new object[] {
                        serverId});
            // Returns the first reply element cast to a table. Callers should expect null when the
            // server sends none.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetServerProjectsListAsync(string serverId) {
            // Calls the overload below with no state object.
            this.GetServerProjectsListAsync(serverId, null);
        }
        
        /// <remarks/>
        public void GetServerProjectsListAsync(string serverId, object userState) {
            // Lazily stores this operation's callback so repeated async calls share one delegate.
            if ((this.GetServerProjectsListOperationCompleted == null)) {
                this.GetServerProjectsListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServerProjectsListOperationCompleted);
            }
            this.InvokeAsync("GetServerProjectsList", new object[] {
                        serverId}, this.GetServerProjectsListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion bridge for the project list. It runs on the captured synchronization context,
        /// so handlers may touch UI state when the call began on a UI thread.
        /// </summary>
        private void OnGetServerProjectsListOperationCompleted(object arg) {
            if ((this.GetServerProjectsListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServerProjectsListCompleted(this, new GetServerProjectsListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://possvc.example/GetJiCiPlanInfo", RequestNamespace="http://possvc.example/", ResponseNamespace="http://possvc.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public t_rm_vip_storedinfo GetJiCiPlanInfo(string server_no) {
            // Blocking call with one argument named server_no. The underscore name is what appears
            // as the XML element.
            object[] results = this.Invoke("GetJiCiPlanInfo", new object[] {
                        server_no});
            // The reply is cast to t_rm_vip_storedinfo. That type must be serializable in the form
            // the service returns, or deserialization fails before this cast runs.
            return ((t_rm_vip_storedinfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetJiCiPlanInfoAsync(string server_no) {
            // Shorthand that supplies a null state object.
            this.GetJiCiPlanInfoAsync(server_no, null);
        }
        
        /// <remarks/>
        public void GetJiCiPlanInfoAsync(string server_no, object userState) {
            if ((this.GetJiCiPlanInfoOperationCompleted == null)) {
                this.GetJiCiPlanInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiCiPlanInfoOperationCompleted);
            }
            // Queues the plan lookup. The deserialized object arrives later through the completion
            // event, not as a return value.
            this.InvokeAsync("GetJiCiPlanInfo", new object[] {
                        server_no}, this.GetJiCiPlanInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the plan completion event, wrapping the result array so subscribers get the typed
        /// value from the specific event arguments.
        /// </summary>
        private void OnGetJiCiPlanInfoOperationCompleted(object arg) {
            if ((this.GetJiCiPlanInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetJiCiPlanInfoCompleted(this, new GetJiCiPlanInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://possvc.example/InserGoodsFlow", RequestNamespace="http://possvc.example/", ResponseNamespace="http://possvc.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InserGoodsFlow(System.Data.DataTable dtVipGood, string branchNo, string card_id, string operId, decimal adAcc) {
            // Sends a whole DataTable plus four strings and a decimal. The table is serialized
            // into the request body, so its size directly drives the size of the message.
            object[] results = this.Invoke("InserGoodsFlow", new object[] {
                        dtVipGood,
                        branchNo,
                        card_id,
                        operId,
                        adAcc});
            // The first reply element is unboxed as int. A null element throws here.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InserGoodsFlowAsync(System.Data.DataTable dtVipGood, string branchNo, string card_id, string operId, decimal adAcc) {
            // Forwards all five arguments in the same order with a null state.
            this.InserGoodsFlowAsync(dtVipGood, branchNo, card_id, operId, adAcc, null);
        }
        
        /// <remarks/>
        public void InserGoodsFlowAsync(System.Data.DataTable dtVipGood, string branchNo, string card_id, string operId, decimal adAcc, object userState) {
            if ((this.InserGoodsFlowOperationCompleted == null)) {
                this.InserGoodsFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInserGoodsFlowOperationCompleted);
            }
            // Async form of the goods-flow post. The table passed in is serialized when the
            // request is built, so changing it after this call is not guaranteed to be reflected
            // in what is sent.
            this.InvokeAsync("InserGoodsFlow", new object[] {
                        dtVipGood,
                        branchNo,
                        card_id,
                        operId,
                        adAcc}, this.InserGoodsFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the integer reply of the goods-flow post to subscribers. A failed post shows up as
        /// Error in the event arguments, not as an exception here.
        /// </summary>
        private void OnInserGoodsFlowOperationCompleted(object arg) {
            if ((this.InserGoodsFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InserGoodsFlowCompleted(this, new InserGoodsFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://possvc.example/InserGoodsFlowWithMoney", RequestNamespace="http://possvc.example/", ResponseNamespace="http://possvc.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InserGoodsFlowWithMoney(System.Data.DataTable dtVipGood, System.Data.DataTable dtMainItems, string branchNo, string card_id, string operId, decimal adAcc, string payType, string payFlowno, decimal cashAmt, string saleId, string memo) {
            // Eleven arguments whose array order must match the signature exactly. The decimals
            // adAcc and cashAmt sit among strings, and mixing up two string positions would still
            // compile.
            object[] results = this.Invoke("InserGoodsFlowWithMoney", new object[] {
                        dtVipGood,
                        dtMainItems,
                        branchNo,
                        card_id,
                        operId,
                        adAcc,
                        payType,
                        payFlowno,
                        cashAmt,
                        saleId,
                        memo});
            // Unboxes the integer result of the goods-flow post with payment details. A null reply
            // element throws.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InserGoodsFlowWithMoneyAsync(System.Data.DataTable dtVipGood, System.Data.DataTable dtMainItems, string branchNo, string card_id, string operId, decimal adAcc, string payType, string payFlowno, decimal cashAmt, string saleId, string memo) {
            // Passes all eleven arguments through unchanged with a trailing null state.
            this.InserGoodsFlowWithMoneyAsync(dtVipGood, dtMainItems, branchNo, card_id, operId, adAcc, payType, payFlowno, cashAmt, saleId, memo, null);
        }
        
        /// <remarks/>
        public void InserGoodsFlowWithMoneyAsync(System.Data.DataTable dtVipGood, System.Data.DataTable dtMainItems, string branchNo, string card_id, string operId, decimal adAcc, string payType, string payFlowno, decimal cashAmt, string saleId, string memo, object userState) {
            // Creates this operation's callback once and keeps it for later calls on the same
            // proxy.
            if ((this.InserGoodsFlowWithMoneyOperationCompleted == null)) {
                this.InserGoodsFlowWithMoneyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInserGoodsFlowWithMoneyOperationCompleted);
            }
            // Queues the same eleven-value payload as the blocking form, in the same order, paired
            // with the callback created above.
            this.InvokeAsync("InserGoodsFlowWithMoney", new object[] {
                        dtVipGood,
                        dtMainItems,
                        branchNo,
                        card_id,
                        operId,
                        adAcc,
                        payType,
                        payFlowno,
                        cashAmt,
                        saleId,
                        memo}, this.InserGoodsFlowWithMoneyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion bridge for the post with payment details. It forwards the reply data without
        /// inspecting it.
        /// </summary>
        private void OnInserGoodsFlowWithMoneyOperationCompleted(object arg) {
            if ((this.InserGoodsFlowWithMoneyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InserGoodsFlowWithMoneyCompleted(this, new InserGoodsFlowWithMoneyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://possvc.example/SavCardAddAmtByRMB", RequestNamespace="http://possvc.example/", ResponseNamespace="http://possvc.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavCardAddAmtByRMB(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum) {
            // Twelve-argument top-up request. strRemainAmt is sent as text while the other amounts
            // go as decimals, so whatever format the caller builds in that string is transmitted
            // as-is.
            object[] results = this.Invoke("SavCardAddAmtByRMB", new object[] {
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
                        payCardNum});
            // The first reply element is unboxed as bool. A missing or non-bool element raises an
            // exception rather than reporting false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SavCardAddAmtByRMBAsync(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum) {
            // Null-state shorthand. With no state object, overlapping top-ups cannot be matched to
            // their completions by UserState.
            this.SavCardAddAmtByRMBAsync(storeNo, cashierNO, shiftNumber, sheetNo, cardId, cardNo, addAmt, addAcc, strRemainAmt, payAmt, payType, payCardNum, null);
        }
        
        /// <remarks/>
        public void SavCardAddAmtByRMBAsync(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, object userState) {
            if ((this.SavCardAddAmtByRMBOperationCompleted == null)) {
                this.SavCardAddAmtByRMBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardAddAmtByRMBOperationCompleted);
            }
            // Queues the top-up with the same argument order as the blocking call. The completion
            // callback fires once for this request, whether it succeeds, fails or is cancelled.
            this.InvokeAsync("SavCardAddAmtByRMB", new object[] {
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
                        payCardNum}, this.SavCardAddAmtByRMBOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the top-up event. Subscribers must check Error first, because a transport failure
        /// would otherwise look like a missing result.
        /// </summary>
        private void OnSavCardAddAmtByRMBOperationCompleted(object arg) {
            if ((this.SavCardAddAmtByRMBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavCardAddAmtByRMBCompleted(this, new SavCardAddAmtByRMBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://possvc.example/SavCardAddAmtByRMBForWeight", RequestNamespace="http://possvc.example/", ResponseNamespace="http://possvc.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavCardAddAmtByRMBForWeight(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string snedCode, int sendGiftQty, int sendGiftCnt) {
            // Extends the plain top-up with three trailing values: a code string kept under the
            // name snedCode as spelled, and two integer gift figures. Those three follow the
            // twelve shared arguments in that exact order.
            object[] results = this.Invoke("SavCardAddAmtByRMBForWeight", new object[] {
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
                        snedCode,
                        sendGiftQty,
                        sendGiftCnt});
            // Unboxes the boolean outcome of this top-up form from the first reply element.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SavCardAddAmtByRMBForWeightAsync(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string snedCode, int sendGiftQty, int sendGiftCnt) {
            // Forwards the fifteen arguments and a null state.
            this.SavCardAddAmtByRMBForWeightAsync(storeNo, cashierNO, shiftNumber, sheetNo, cardId, cardNo, addAmt, addAcc, strRemainAmt, payAmt, payType, payCardNum, snedCode, sendGiftQty, sendGiftCnt, null);
        }
        
        /// <remarks/>
        public void SavCardAddAmtByRMBForWeightAsync(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string snedCode, int sendGiftQty, int sendGiftCnt, object userState) {
            // Builds this operation's callback once. Later calls skip the allocation because the
            // field is already set.
            if ((this.SavCardAddAmtByRMBForWeightOperationCompleted == null)) {
                this.SavCardAddAmtByRMBForWeightOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardAddAmtByRMBForWeightOperationCompleted);
            }
            // Queues the top-up request with its extra gift values. The payload matches the
            // blocking form element for element.
            this.InvokeAsync("SavCardAddAmtByRMBForWeight", new object[] {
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
                        snedCode,
                        sendGiftQty,
                        sendGiftCnt}, this.SavCardAddAmtByRMBForWeightOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion bridge for this top-up form, passing results, error, cancel flag and state
        /// through unchanged.
        /// </summary>
        private void OnSavCardAddAmtByRMBForWeightOperationCompleted(object arg) {
            if ((this.SavCardAddAmtByRMBForWeightCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavCardAddAmtByRMBForWeightCompleted(this, new SavCardAddAmtByRMBForWeightCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://possvc.example/SavCardAddAmtByRMBForWeightBySendCnt", RequestNamespace="http://possvc.example/", ResponseNamespace="http://possvc.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavCardAddAmtByRMBForWeightBySendCnt(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string snedCode, int sendGiftQty, int sendGiftCnt, string sendCnt, string sendAmt, string saleId, bool isSavePlan, string send_certbag_id, int send_certbag_perqty, int send_certbag_cnt) {
            // Twenty-two arguments in one array. sendCnt and sendAmt are strings, while the
            // bundle-related fields mix a string identifier with two integers. Each position must
            // match the signature, because the wrapped binding names elements after these
            // parameters.
            object[] results = this.Invoke("SavCardAddAmtByRMBForWeightBySendCnt", new object[] {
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
                        snedCode,
                        sendGiftQty,
                        sendGiftCnt,
                        sendCnt,
                        sendAmt,
                        saleId,
                        isSavePlan,
                        send_certbag_id,
                        send_certbag_perqty,
                        send_certbag_cnt});
            // Unboxes the boolean outcome. A null first element throws instead of reading as
            // false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SavCardAddAmtByRMBForWeightBySendCntAsync(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string snedCode, int sendGiftQty, int sendGiftCnt, string sendCnt, string sendAmt, string saleId, bool isSavePlan, string send_certbag_id, int send_certbag_perqty, int send_certbag_cnt) {
            // Null-state forwarder for the twenty-two argument top-up.
            this.SavCardAddAmtByRMBForWeightBySendCntAsync(storeNo, cashierNO, shiftNumber, sheetNo, cardId, cardNo, addAmt, addAcc, strRemainAmt, payAmt, payType, payCardNum, snedCode, sendGiftQty, sendGiftCnt, sendCnt, sendAmt, saleId, isSavePlan, send_certbag_id, send_certbag_perqty, send_certbag_cnt, null);
        }
        
        /// <remarks/>
        public void SavCardAddAmtByRMBForWeightBySendCntAsync(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string snedCode, int sendGiftQty, int sendGiftCnt, string sendCnt, string sendAmt, string saleId, bool isSavePlan, string send_certbag_id, int send_certbag_perqty, int send_certbag_cnt, object userState) {
            // Lazy one-time wiring of this operation's completion callback.
            if ((this.SavCardAddAmtByRMBForWeightBySendCntOperationCompleted == null)) {
                this.SavCardAddAmtByRMBForWeightBySendCntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardAddAmtByRMBForWeightBySendCntOperationCompleted);
            }
            // Queues the full top-up payload, including the isSavePlan flag and the bundle counts.
            // Nothing is sent synchronously, and the outcome reaches callers only through the
            // completion event.
            this.InvokeAsync("SavCardAddAmtByRMBForWeightBySendCnt", new object[] {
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
                        snedCode,
                        sendGiftQty,
                        sendGiftCnt,
                        sendCnt,
                        sendAmt,
                        saleId,
                        isSavePlan,
                        send_certbag_id,
                        send_certbag_perqty,
                        send_certbag_cnt}, this.SavCardAddAmtByRMBForWeightBySendCntOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the completion event for the longest top-up form, wrapping the raw result so
        /// subscribers read it from the typed event arguments.
        /// </summary>
        private void OnSavCardAddAmtByRMBForWeightBySendCntOperationCompleted(object arg) {
            if ((this.SavCardAddAmtByRMBForWeightBySendCntCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavCardAddAmtByRMBForWeightBySendCntCompleted(this, new SavCardAddAmtByRMBForWeightBySendCntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://possvc.example/SavCardAddAmtByRMB1", RequestNamespace="http://possvc.example/", ResponseNamespace="http://possvc.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavCardAddAmtByRMB1(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string sendCnt, string sendAmt) {
            // Fourteen-argument top-up that carries sendCnt and sendAmt as strings but none of the
            // gift or bundle values of the longer forms.
            object[] results = this.Invoke("SavCardAddAmtByRMB1", new object[] {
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
                        sendCnt,
                        sendAmt});
            // Unboxes the boolean result of this top-up form. As elsewhere, a null reply element
            // throws.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SavCardAddAmtByRMB1Async(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string sendCnt, string sendAmt) {
            // Supplies a null state and otherwise forwards every argument in order.
            this.SavCardAddAmtByRMB1Async(storeNo, cashierNO, shiftNumber, sheetNo, cardId, cardNo, addAmt, addAcc, strRemainAmt, payAmt, payType, payCardNum, sendCnt, sendAmt, null);
        }
        
        /// <remarks/>
        public void SavCardAddAmtByRMB1Async(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string sendCnt, string sendAmt, object userState) {
            // Creates and caches this operation's callback on first use.
            if ((this.SavCardAddAmtByRMB1OperationCompleted == null)) {
                this.SavCardAddAmtByRMB1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardAddAmtByRMB1OperationCompleted);
            }
            // Queues the fourteen-value request. Its completion runs through the callback cached
            // above.
            this.InvokeAsync("SavCardAddAmtByRMB1", new object[] {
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
                        sendCnt,
                        sendAmt}, this.SavCardAddAmtByRMB1OperationCompleted, userState);
        }
        
        /// <summary>
        /// Last completion bridge. It raises the event only when a handler is attached, so without
        /// one the top-up's result and any error are discarded.
        /// </summary>
        private void OnSavCardAddAmtByRMB1OperationCompleted(object arg) {
            if ((this.SavCardAddAmtByRMB1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavCardAddAmtByRMB1Completed(this, new SavCardAddAmtByRMB1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
