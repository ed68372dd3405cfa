namespace POSUpdate.WebServicePosInfo {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void TaxTicketFirstOrDefaultAsync(string flow_no, object userState) {
            // The callback delegate is built only on the first async call and then kept in a
            // field, so every later call reuses the same instance. InvokeAsync posts it through
            // the synchronization context captured when the call starts, so handlers run on the
            // starting thread when that thread has a UI context.
            if ((this.TaxTicketFirstOrDefaultOperationCompleted == null)) {
                this.TaxTicketFirstOrDefaultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaxTicketFirstOrDefaultOperationCompleted);
            }
            // The single flow_no argument is sent under the element name taken from the attributed
            // TaxTicketFirstOrDefault method. userState is not sent; it comes back unchanged in
            // the completed event args so overlapping calls can be told apart.
            this.InvokeAsync("TaxTicketFirstOrDefault", new object[] {
                        flow_no}, this.TaxTicketFirstOrDefaultOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the asynchronous exchange finishes, whether it succeeded, failed or was
        /// cancelled. If nobody has subscribed to the Completed event, nothing is raised, and the
        /// results and any Error are not surfaced anywhere.
        /// </summary>
        private void OnTaxTicketFirstOrDefaultOperationCompleted(object arg) {
            if ((this.TaxTicketFirstOrDefaultCompleted != null)) {
                // The cast holds because InvokeAsync always hands its callback an
                // InvokeCompletedEventArgs carrying the raw result array.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive the untouched Results array together with Error,
                // Cancelled and UserState, so handlers must check Error and Cancelled before using
                // the result.
                this.TaxTicketFirstOrDefaultCompleted(this, new TaxTicketFirstOrDefaultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/FindSaleFlow", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable FindSaleFlow(string flow_no) {
            // Invoke blocks the calling thread until the response arrives, and a SOAP fault from
            // the server is raised as an exception rather than returned. With the Wrapped
            // parameter style each argument becomes a child element named after the C# parameter,
            // so renaming flow_no changes the request on the wire. For example, FindSaleFlow("F1")
            // sends one flow_no element holding F1.
            object[] results = this.Invoke("FindSaleFlow", new object[] {
                        flow_no});
            // results[0] holds the deserialized return value. For a DataTable, a nil response
            // comes back as null rather than as an empty table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void FindSaleFlowAsync(string flow_no) {
            // Passing null as userState gives the call no identity of its own, so its completion
            // can only be told apart from other pending calls by order.
            this.FindSaleFlowAsync(flow_no, null);
        }
        
        /// <remarks/>
        public void FindSaleFlowAsync(string flow_no, object userState) {
            // Same lazy setup as the other operations: the field stays null until the first
            // FindSaleFlowAsync call, then holds the one delegate used for every later call.
            if ((this.FindSaleFlowOperationCompleted == null)) {
                this.FindSaleFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindSaleFlowOperationCompleted);
            }
            // The name must stay "FindSaleFlow", matching the attributed blocking method. The base
            // class looks up that method to get the SOAP action and the parameter layout for the
            // async request too.
            this.InvokeAsync("FindSaleFlow", new object[] {
                        flow_no}, this.FindSaleFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called on the captured context once the FindSaleFlow exchange ends. The table itself is
        /// not unpacked here; it stays inside Results for the typed args to expose.
        /// </summary>
        private void OnFindSaleFlowOperationCompleted(object arg) {
            if ((this.FindSaleFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState are passed through unchanged from the base-class
                // args.
                this.FindSaleFlowCompleted(this, new FindSaleFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/FindTicketDetail", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable FindTicketDetail(string ticket_no) {
            // The ticket_no argument is wrapped as a single element named ticket_no. Invoke
            // returns only after the response is read, or throws on a transport error or SOAP
            // fault.
            object[] results = this.Invoke("FindTicketDetail", new object[] {
                        ticket_no});
            // The cast to DataTable succeeds only because the attributed method's return type
            // tells the serializer to build a DataTable from the response.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void FindTicketDetailAsync(string ticket_no) {
            // Delegates with a null userState; use the longer overload to tag the call and
            // recognise it in the completed handler.
            this.FindTicketDetailAsync(ticket_no, null);
        }
        
        /// <remarks/>
        public void FindTicketDetailAsync(string ticket_no, object userState) {
            // The callback is cached so repeated FindTicketDetailAsync calls reuse one delegate
            // rather than allocating one each time.
            if ((this.FindTicketDetailOperationCompleted == null)) {
                this.FindTicketDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindTicketDetailOperationCompleted);
            }
            // The argument array must match the attributed method's parameter list in count and
            // order: here one string.
            this.InvokeAsync("FindTicketDetail", new object[] {
                        ticket_no}, this.FindTicketDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises FindTicketDetailCompleted only when a handler is attached; otherwise the finished
        /// call is dropped silently.
        /// </summary>
        private void OnFindTicketDetailOperationCompleted(object arg) {
            if ((this.FindTicketDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw results so subscribers get a typed event-args object rather than
                // the base-class InvokeCompletedEventArgs.
                this.FindTicketDetailCompleted(this, new FindTicketDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/FaceCardId_ex", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string FaceCardId_ex(string faceId, string cardId) {
            // Both arguments are sent in declared order, faceId then cardId. Swapping them in the
            // array would put each value under the other element name, because positions map to
            // the attributed method's parameters. For example, FaceCardId_ex("A", "B") sends
            // faceId=A and cardId=B.
            object[] results = this.Invoke("FaceCardId_ex", new object[] {
                        faceId,
                        cardId});
            // The reply is a plain string, and a nil or absent return element comes back as null.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void FaceCardId_exAsync(string faceId, string cardId) {
            // Shorthand overload that forwards both identifiers unchanged with a null userState.
            this.FaceCardId_exAsync(faceId, cardId, null);
        }
        
        /// <remarks/>
        public void FaceCardId_exAsync(string faceId, string cardId, object userState) {
            // Lazily creates and caches the completion delegate for FaceCardId_ex, as the other
            // operations do.
            if ((this.FaceCardId_exOperationCompleted == null)) {
                this.FaceCardId_exOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFaceCardId_exOperationCompleted);
            }
            // The argument order here must match the blocking call's order; InvokeAsync maps
            // positions the same way Invoke does.
            this.InvokeAsync("FaceCardId_ex", new object[] {
                        faceId,
                        cardId}, this.FaceCardId_exOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the FaceCardId_ex outcome to FaceCardId_exCompleted subscribers, if any exist.
        /// </summary>
        private void OnFaceCardId_exOperationCompleted(object arg) {
            if ((this.FaceCardId_exCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FaceCardId_exCompleted(this, new FaceCardId_exCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/FaceCardId", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string FaceCardId(string faceId) {
            // Single-argument counterpart of FaceCardId_ex; only faceId is sent, and the service's
            // string answer is returned.
            object[] results = this.Invoke("FaceCardId", new object[] {
                        faceId});
            // A null string is possible here and is passed straight to the caller without checks.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void FaceCardIdAsync(string faceId) {
            // Forwards with a null userState to the full async overload.
            this.FaceCardIdAsync(faceId, null);
        }
        
        /// <remarks/>
        public void FaceCardIdAsync(string faceId, object userState) {
            // The delegate field is filled on the first call and reused afterwards.
            if ((this.FaceCardIdOperationCompleted == null)) {
                this.FaceCardIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFaceCardIdOperationCompleted);
            }
            // Starts the FaceCardId request without blocking; the result arrives later through
            // FaceCardIdCompleted.
            this.InvokeAsync("FaceCardId", new object[] {
                        faceId}, this.FaceCardIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised on the synchronization context captured at the start of the call, which matters
        /// for handlers that touch UI controls.
        /// </summary>
        private void OnFaceCardIdOperationCompleted(object arg) {
            if ((this.FaceCardIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FaceCardIdCompleted(this, new FaceCardIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetPromotionPlanQuery", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPromotionPlanQuery(System.DateTime beginDate, System.DateTime endDate, string plan_no, string item_no, string branch_no) {
            // The five arguments must stay in this order: dates first, then plan_no, item_no,
            // branch_no. AverageSales takes the same kinds of values in a different order (branch
            // and item first), so arrays copied between the two would misplace values. DateTime
            // values are serialized by the XML serializer as xs:dateTime text.
            object[] results = this.Invoke("GetPromotionPlanQuery", new object[] {
                        beginDate,
                        endDate,
                        plan_no,
                        item_no,
                        branch_no});
            // The promotion plans come back as a DataTable built from the schema and rows carried
            // in the response.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetPromotionPlanQueryAsync(System.DateTime beginDate, System.DateTime endDate, string plan_no, string item_no, string branch_no) {
            // Forwards all five query arguments unchanged, adding a null userState.
            this.GetPromotionPlanQueryAsync(beginDate, endDate, plan_no, item_no, branch_no, null);
        }
        
        /// <remarks/>
        public void GetPromotionPlanQueryAsync(System.DateTime beginDate, System.DateTime endDate, string plan_no, string item_no, string branch_no, object userState) {
            // Reuses one cached callback for every GetPromotionPlanQueryAsync call after the
            // first.
            if ((this.GetPromotionPlanQueryOperationCompleted == null)) {
                this.GetPromotionPlanQueryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPromotionPlanQueryOperationCompleted);
            }
            // Same five-element array as the blocking call; changing its order here alone would
            // make async queries differ from sync ones.
            this.InvokeAsync("GetPromotionPlanQuery", new object[] {
                        beginDate,
                        endDate,
                        plan_no,
                        item_no,
                        branch_no}, this.GetPromotionPlanQueryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the query outcome, including any Error, to GetPromotionPlanQueryCompleted
        /// handlers.
        /// </summary>
        private void OnGetPromotionPlanQueryOperationCompleted(object arg) {
            if ((this.GetPromotionPlanQueryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPromotionPlanQueryCompleted(this, new GetPromotionPlanQueryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/AverageSales", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal AverageSales(string branch_no, string item_no, System.DateTime beginDate, System.DateTime endDate) {
            // Order is branch_no, item_no, beginDate, endDate, unlike GetPromotionPlanQuery. For
            // example, AverageSales("B1", "I1", d1, d2) sends those four values in that element
            // order.
            object[] results = this.Invoke("AverageSales", new object[] {
                        branch_no,
                        item_no,
                        beginDate,
                        endDate});
            // The cast to decimal is an unbox, so it succeeds only when results[0] is a boxed
            // decimal. A null there would throw instead of yielding zero.
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void AverageSalesAsync(string branch_no, string item_no, System.DateTime beginDate, System.DateTime endDate) {
            // Forwards the four arguments with a null userState.
            this.AverageSalesAsync(branch_no, item_no, beginDate, endDate, null);
        }
        
        /// <remarks/>
        public void AverageSalesAsync(string branch_no, string item_no, System.DateTime beginDate, System.DateTime endDate, object userState) {
            // Creates the AverageSales completion delegate once and keeps it for later calls.
            if ((this.AverageSalesOperationCompleted == null)) {
                this.AverageSalesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAverageSalesOperationCompleted);
            }
            // The argument order matches the blocking AverageSales call exactly.
            this.InvokeAsync("AverageSales", new object[] {
                        branch_no,
                        item_no,
                        beginDate,
                        endDate}, this.AverageSalesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the boxed decimal, still inside Results, to AverageSalesCompleted subscribers.
        /// </summary>
        private void OnAverageSalesOperationCompleted(object arg) {
            if ((this.AverageSalesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AverageSalesCompleted(this, new AverageSalesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetPayMethodValidity", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPayMethodValidity() {
            // No arguments, so an empty array is passed; the request still carries the wrapper
            // element named for the method.
            object[] results = this.Invoke("GetPayMethodValidity", new object[0]);
            // The service answer is returned as a string, exactly as received.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetPayMethodValidityAsync() {
            // Parameterless shorthand that passes a null userState.
            this.GetPayMethodValidityAsync(null);
        }
        
        /// <remarks/>
        public void GetPayMethodValidityAsync(object userState) {
            // The callback is cached across calls, as for the other operations.
            if ((this.GetPayMethodValidityOperationCompleted == null)) {
                this.GetPayMethodValidityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPayMethodValidityOperationCompleted);
            }
            // An empty argument array again, mirroring the blocking call.
            this.InvokeAsync("GetPayMethodValidity", new object[0], this.GetPayMethodValidityOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetPayMethodValidityCompleted with the string result still inside Results.
        /// </summary>
        private void OnGetPayMethodValidityOperationCompleted(object arg) {
            if ((this.GetPayMethodValidityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPayMethodValidityCompleted(this, new GetPayMethodValidityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/BranchPriceValidate_Verify", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable BranchPriceValidate_Verify(string branchNo, string posId, System.Data.DataTable dtItems) {
            // dtItems is serialized whole into the request, schema and rows included. The XML
            // serializer needs the table to have a TableName, so an unnamed table fails before
            // anything is sent. The reply is a separate DataTable, not the one passed in.
            object[] results = this.Invoke("BranchPriceValidate_Verify", new object[] {
                        branchNo,
                        posId,
                        dtItems});
            // The returned table is a fresh object built from the response; changes to it do not
            // affect dtItems.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void BranchPriceValidate_VerifyAsync(string branchNo, string posId, System.Data.DataTable dtItems) {
            // Forwards branchNo, posId and dtItems with a null userState.
            this.BranchPriceValidate_VerifyAsync(branchNo, posId, dtItems, null);
        }
        
        /// <remarks/>
        public void BranchPriceValidate_VerifyAsync(string branchNo, string posId, System.Data.DataTable dtItems, object userState) {
            // Lazily builds the BranchPriceValidate_Verify callback once.
            if ((this.BranchPriceValidate_VerifyOperationCompleted == null)) {
                this.BranchPriceValidate_VerifyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBranchPriceValidate_VerifyOperationCompleted);
            }
            // The table is serialized when the request is written, so it should not be changed
            // while this async call is running.
            this.InvokeAsync("BranchPriceValidate_Verify", new object[] {
                        branchNo,
                        posId,
                        dtItems}, this.BranchPriceValidate_VerifyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the verification result table, inside Results, to
        /// BranchPriceValidate_VerifyCompleted handlers.
        /// </summary>
        private void OnBranchPriceValidate_VerifyOperationCompleted(object arg) {
            if ((this.BranchPriceValidate_VerifyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BranchPriceValidate_VerifyCompleted(this, new BranchPriceValidate_VerifyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetIntFlow", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetIntFlow(string flowNo) {
            // Sends flowNo and expects an int back.
            object[] results = this.Invoke("GetIntFlow", new object[] {
                        flowNo});
            // Unboxing to int throws if results[0] is not a boxed int; there is no fallback value.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetIntFlowAsync(string flowNo) {
            // Forwards flowNo with a null userState.
            this.GetIntFlowAsync(flowNo, null);
        }
        
        /// <remarks/>
        public void GetIntFlowAsync(string flowNo, object userState) {
            // Caches the GetIntFlow completion delegate on first use.
            if ((this.GetIntFlowOperationCompleted == null)) {
                this.GetIntFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIntFlowOperationCompleted);
            }
            // Starts the request asynchronously; the int arrives later inside the event args'
            // Results.
            this.InvokeAsync("GetIntFlow", new object[] {
                        flowNo}, this.GetIntFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetIntFlowCompleted only when subscribed; with no subscriber, a failure goes
        /// unnoticed.
        /// </summary>
        private void OnGetIntFlowOperationCompleted(object arg) {
            if ((this.GetIntFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIntFlowCompleted(this, new GetIntFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/IsLimit", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string IsLimit(string cardNo, string branchNo, decimal payAmt) {
            // Sends the card number, branch and payment amount in that order. The decimal is
            // written as xs:decimal text, so 12.50m goes out as 12.50. The service's answer is
            // returned as a string, without interpretation here.
            object[] results = this.Invoke("IsLimit", new object[] {
                        cardNo,
                        branchNo,
                        payAmt});
            // The string is returned as received; callers decide what its content means.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void IsLimitAsync(string cardNo, string branchNo, decimal payAmt) {
            // Forwards the three arguments with a null userState.
            this.IsLimitAsync(cardNo, branchNo, payAmt, null);
        }
        
        /// <remarks/>
        public void IsLimitAsync(string cardNo, string branchNo, decimal payAmt, object userState) {
            // One cached callback per proxy instance, created on the first IsLimitAsync call.
            if ((this.IsLimitOperationCompleted == null)) {
                this.IsLimitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsLimitOperationCompleted);
            }
            // Array order matches the blocking IsLimit call: cardNo, branchNo, payAmt.
            this.InvokeAsync("IsLimit", new object[] {
                        cardNo,
                        branchNo,
                        payAmt}, this.IsLimitOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the IsLimit outcome to IsLimitCompleted subscribers.
        /// </summary>
        private void OnIsLimitOperationCompleted(object arg) {
            if ((this.IsLimitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsLimitCompleted(this, new IsLimitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetVipPayPlan", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVipPayPlan(string cardNo, string branchNo, decimal payAmt) {
            // Takes the same three arguments as IsLimit, in the same order, but returns a
            // DataTable instead of a string.
            object[] results = this.Invoke("GetVipPayPlan", new object[] {
                        cardNo,
                        branchNo,
                        payAmt});
            // A nil response yields null rather than an empty table, so callers reading rows must
            // check for null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetVipPayPlanAsync(string cardNo, string branchNo, decimal payAmt) {
            // Forwards with a null userState.
            this.GetVipPayPlanAsync(cardNo, branchNo, payAmt, null);
        }
        
        /// <remarks/>
        public void GetVipPayPlanAsync(string cardNo, string branchNo, decimal payAmt, object userState) {
            // Lazily creates the GetVipPayPlan callback once.
            if ((this.GetVipPayPlanOperationCompleted == null)) {
                this.GetVipPayPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipPayPlanOperationCompleted);
            }
            // Same argument layout as the blocking GetVipPayPlan.
            this.InvokeAsync("GetVipPayPlan", new object[] {
                        cardNo,
                        branchNo,
                        payAmt}, this.GetVipPayPlanOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the pay plan table, inside Results, to GetVipPayPlanCompleted handlers.
        /// </summary>
        private void OnGetVipPayPlanOperationCompleted(object arg) {
            if ((this.GetVipPayPlanCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipPayPlanCompleted(this, new GetVipPayPlanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/SetIntegral", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetIntegral(string flowNo, string cardNo, string oper, decimal integral, string branchNo) {
            // Five values are sent in order: flowNo, cardNo, oper, integral, branchNo. integral is
            // a decimal and keeps its fractional digits on the wire, for example 10.5m as 10.5.
            // The int reply is returned after unboxing.
            object[] results = this.Invoke("SetIntegral", new object[] {
                        flowNo,
                        cardNo,
                        oper,
                        integral,
                        branchNo});
            // Unboxes the reply; a non-int or missing value throws rather than returning zero.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SetIntegralAsync(string flowNo, string cardNo, string oper, decimal integral, string branchNo) {
            // Forwards all five arguments with a null userState.
            this.SetIntegralAsync(flowNo, cardNo, oper, integral, branchNo, null);
        }
        
        /// <remarks/>
        public void SetIntegralAsync(string flowNo, string cardNo, string oper, decimal integral, string branchNo, object userState) {
            // Caches the SetIntegral callback after its first creation.
            if ((this.SetIntegralOperationCompleted == null)) {
                this.SetIntegralOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetIntegralOperationCompleted);
            }
            // The argument order must match the blocking call, or the values land in the wrong
            // elements.
            this.InvokeAsync("SetIntegral", new object[] {
                        flowNo,
                        cardNo,
                        oper,
                        integral,
                        branchNo}, this.SetIntegralOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SetIntegralCompleted with the int reply still inside Results.
        /// </summary>
        private void OnSetIntegralOperationCompleted(object arg) {
            if ((this.SetIntegralCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetIntegralCompleted(this, new SetIntegralCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/PageRequest", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PageRequest(string url, string postParam, bool isPost) {
            // url and postParam are sent to the service as ordinary string data together with the
            // isPost flag; this proxy opens no connection to url itself. The service's string
            // reply is returned.
            object[] results = this.Invoke("PageRequest", new object[] {
                        url,
                        postParam,
                        isPost});
            // Returns the reply string unchanged, which may be null.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void PageRequestAsync(string url, string postParam, bool isPost) {
            // Forwards with a null userState.
            this.PageRequestAsync(url, postParam, isPost, null);
        }
        
        /// <remarks/>
        public void PageRequestAsync(string url, string postParam, bool isPost, object userState) {
            // Lazily creates the PageRequest callback once.
            if ((this.PageRequestOperationCompleted == null)) {
                this.PageRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPageRequestOperationCompleted);
            }
            // Same three-element array as the blocking PageRequest call.
            this.InvokeAsync("PageRequest", new object[] {
                        url,
                        postParam,
                        isPost}, this.PageRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the reply, inside Results, to PageRequestCompleted handlers.
        /// </summary>
        private void OnPageRequestOperationCompleted(object arg) {
            if ((this.PageRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PageRequestCompleted(this, new PageRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetDrawInfo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDrawInfo() {
            // No arguments; the reply is deserialized as a whole DataSet, so it can hold several
            // tables.
            object[] results = this.Invoke("GetDrawInfo", new object[0]);
            // The cast relies on the attributed return type; a nil response gives null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetDrawInfoAsync() {
            // Forwards with a null userState.
            this.GetDrawInfoAsync(null);
        }
        
        /// <remarks/>
        public void GetDrawInfoAsync(object userState) {
            // Caches the GetDrawInfo callback on first use.
            if ((this.GetDrawInfoOperationCompleted == null)) {
                this.GetDrawInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDrawInfoOperationCompleted);
            }
            // Starts the parameterless request asynchronously with an empty argument array.
            this.InvokeAsync("GetDrawInfo", new object[0], this.GetDrawInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetDrawInfoCompleted with the DataSet still inside Results.
        /// </summary>
        private void OnGetDrawInfoOperationCompleted(object arg) {
            if ((this.GetDrawInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDrawInfoCompleted(this, new GetDrawInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/ReqScaleTransferData", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReqScaleTransferData(string branch_no, string top, string isAll) {
            // The operation returns nothing, so the result array from Invoke is discarded. The
            // call still blocks until the response arrives, and a fault still throws. top and
            // isAll are sent as strings, exactly as given.
            this.Invoke("ReqScaleTransferData", new object[] {
                        branch_no,
                        top,
                        isAll});
        }
        
        /// <remarks/>
        public void ReqScaleTransferDataAsync(string branch_no, string top, string isAll) {
            // Forwards the three strings with a null userState.
            this.ReqScaleTransferDataAsync(branch_no, top, isAll, null);
        }
        
        /// <remarks/>
        public void ReqScaleTransferDataAsync(string branch_no, string top, string isAll, object userState) {
            // Lazily creates the ReqScaleTransferData callback once.
            if ((this.ReqScaleTransferDataOperationCompleted == null)) {
                this.ReqScaleTransferDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReqScaleTransferDataOperationCompleted);
            }
            // Starts the request asynchronously; completion only reports success, failure or
            // cancellation.
            this.InvokeAsync("ReqScaleTransferData", new object[] {
                        branch_no,
                        top,
                        isAll}, this.ReqScaleTransferDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// With no return value there are no Results to wrap, so handlers receive plain
        /// AsyncCompletedEventArgs.
        /// </summary>
        private void OnReqScaleTransferDataOperationCompleted(object arg) {
            if ((this.ReqScaleTransferDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only Error, Cancelled and UserState are passed on; callers learn of success
                // solely through Error being null.
                this.ReqScaleTransferDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/PostBackDataStatus", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PostBackDataStatus(string pkValues) {
            // pkValues is sent as one string; how it is split, if at all, is up to the service.
            object[] results = this.Invoke("PostBackDataStatus", new object[] {
                        pkValues});
            // Unboxes the bool reply; a missing value throws rather than reading as false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void PostBackDataStatusAsync(string pkValues) {
            // Forwards with a null userState.
            this.PostBackDataStatusAsync(pkValues, null);
        }
        
        /// <remarks/>
        public void PostBackDataStatusAsync(string pkValues, object userState) {
            // Caches the PostBackDataStatus callback on first use.
            if ((this.PostBackDataStatusOperationCompleted == null)) {
                this.PostBackDataStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPostBackDataStatusOperationCompleted);
            }
            // Starts the status post asynchronously with the same single-string argument.
            this.InvokeAsync("PostBackDataStatus", new object[] {
                        pkValues}, this.PostBackDataStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises PostBackDataStatusCompleted with the bool still inside Results.
        /// </summary>
        private void OnPostBackDataStatusOperationCompleted(object arg) {
            if ((this.PostBackDataStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PostBackDataStatusCompleted(this, new PostBackDataStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/OLScoreUpdateStock", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool OLScoreUpdateStock(System.Data.DataTable olScoreItem, bool isSend, string branchNo, string card_id, string operId, decimal adAcc) {
            // Six arguments go out in this order: table, isSend, branchNo, card_id, operId, adAcc.
            // olScoreItem needs a TableName to be serialized. adAcc is a decimal and keeps its
            // fractional digits, for example 3.25m as 3.25. Reordering the array would shift
            // values into other element names.
            object[] results = this.Invoke("OLScoreUpdateStock", new object[] {
                        olScoreItem,
                        isSend,
                        branchNo,
                        card_id,
                        operId,
                        adAcc});
            // Unboxes the bool reply; anything else in results[0] throws.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void OLScoreUpdateStockAsync(System.Data.DataTable olScoreItem, bool isSend, string branchNo, string card_id, string operId, decimal adAcc) {
            // Forwards all six arguments with a null userState.
            this.OLScoreUpdateStockAsync(olScoreItem, isSend, branchNo, card_id, operId, adAcc, null);
        }
        
        /// <remarks/>
        public void OLScoreUpdateStockAsync(System.Data.DataTable olScoreItem, bool isSend, string branchNo, string card_id, string operId, decimal adAcc, object userState) {
            // Lazily creates the OLScoreUpdateStock callback once per proxy instance.
            if ((this.OLScoreUpdateStockOperationCompleted == null)) {
                this.OLScoreUpdateStockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOLScoreUpdateStockOperationCompleted);
            }
            // The olScoreItem table is written out when the request is sent, so it should not be
            // changed while this call is running.
            this.InvokeAsync("OLScoreUpdateStock", new object[] {
                        olScoreItem,
                        isSend,
                        branchNo,
                        card_id,
                        operId,
                        adAcc}, this.OLScoreUpdateStockOperationCompleted, userState);
        }
        
        /// <summary>
        /// Last completion handler; like the others, it wraps the raw Results for
        /// OLScoreUpdateStockCompleted and does nothing when no handler is attached.
        /// </summary>
        private void OnOLScoreUpdateStockOperationCompleted(object arg) {
            if ((this.OLScoreUpdateStockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OLScoreUpdateStockCompleted(this, new OLScoreUpdateStockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
