/*
 * Client-side SOAP operations for a point-of-sale web service: querying member bill flows and
 * payment or sale flows by flow number, reading gift certificate records, and updating a member's
 * balance and gift certificate usage. Each operation has a blocking form and a non-blocking form.
 * The blocking form calls Invoke with the operation name and an argument array, then casts the
 * first element of the returned array to the declared return type. The non-blocking form lazily
 * creates a SendOrPostCallback in a per-operation field, calls InvokeAsync with it, and the
 * matching On...OperationCompleted method wraps the base-class result in an operation-specific
 * event args object and raises the Completed event if a handler is attached. The name string and
 * the order of the argument array must match the method's own name and parameter list, because the
 * base class serializes the array positionally against that method's metadata.
 */
namespace POSUpdate.WebServicePosInfo {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Data;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Runs as the callback handed to InvokeAsync. The base class posts it through the
        /// AsyncOperation created for that call, so a client built on a UI thread sees the event on
        /// that thread. With no handler attached, the outcome, including any Error, is dropped
        /// without notice.
        /// </summary>
        private void OnCardSmallAmtByRMBOperationCompleted(object arg) {
            if ((this.CardSmallAmtByRMBCompleted != null)) {
                // The base class passes an InvokeCompletedEventArgs here, so this cast matches
                // what InvokeAsync delivers.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded unchanged. A failed call
                // therefore reaches subscribers as a non-null Error instead of as an exception
                // thrown on this path.
                this.CardSmallAmtByRMBCompleted(this, new CardSmallAmtByRMBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Literal use with Wrapped style means the seven arguments become child elements of one
        /// request element named after the operation, in the namespace given here. The first string
        /// is sent as the SOAPAction header, so it must match what the server expects for this
        /// operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetVipBillFlows", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVipBillFlows(string cardID, string likeRange, bool isManageByArea, string branchNo, string startDate, string endDate, string itemNo) {
            // Invoke blocks the calling thread until the response arrives. A server-side fault is
            // thrown here as a SoapException and a transport failure as a WebException, so callers
            // on a UI thread will freeze for the length of the request.
            object[] results = this.Invoke("GetVipBillFlows", new object[] {
                        cardID,
                        likeRange,
                        isManageByArea,
                        branchNo,
                        startDate,
                        endDate,
                        itemNo});
            // Index 0 of the results array holds the operation's return value. A null table in the
            // response comes back as null, and any other type would throw InvalidCastException at
            // this cast.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState. The Completed handler then cannot tell this call apart
        /// from other GetVipBillFlows calls in flight on the same client.
        /// </summary>
        public void GetVipBillFlowsAsync(string cardID, string likeRange, bool isManageByArea, string branchNo, string startDate, string endDate, string itemNo) {
            this.GetVipBillFlowsAsync(cardID, likeRange, isManageByArea, branchNo, startDate, endDate, itemNo, null);
        }
        
        public void GetVipBillFlowsAsync(string cardID, string likeRange, bool isManageByArea, string branchNo, string startDate, string endDate, string itemNo, object userState) {
            // The callback delegate is built on first use and cached in the field, so later async
            // calls reuse one instance instead of allocating a delegate each time.
            if ((this.GetVipBillFlowsOperationCompleted == null)) {
                this.GetVipBillFlowsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipBillFlowsOperationCompleted);
            }
            // Returns immediately, and the result arrives later through GetVipBillFlowsCompleted.
            // The arguments are listed in the same order as in the blocking form because both
            // target the same server operation.
            this.InvokeAsync("GetVipBillFlows", new object[] {
                        cardID,
                        likeRange,
                        isManageByArea,
                        branchNo,
                        startDate,
                        endDate,
                        itemNo}, this.GetVipBillFlowsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reached only through the callback cached by GetVipBillFlowsAsync; the blocking
        /// GetVipBillFlows never raises this event.
        /// </summary>
        private void OnGetVipBillFlowsOperationCompleted(object arg) {
            if ((this.GetVipBillFlowsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The table in Results is not read here. GetVipBillFlowsCompletedEventArgs
                // receives the whole array, and a subscriber reads it from there after checking
                // Error and Cancelled.
                this.GetVipBillFlowsCompleted(this, new GetVipBillFlowsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request as GetVipBillFlows without likeRange, so only six elements are serialized.
        /// Each overload carries its own SOAPAction, and the two operations are distinct on the
        /// server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetVipBillFlow", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVipBillFlow(string cardID, bool isManageByArea, string branchNo, string startDate, string endDate, string itemNo) {
            // The argument order here (cardID, isManageByArea, branchNo, startDate, endDate,
            // itemNo) must track the parameter list. Dates travel as plain strings, so their
            // format is whatever the server parses; the proxy does no conversion.
            object[] results = this.Invoke("GetVipBillFlow", new object[] {
                        cardID,
                        isManageByArea,
                        branchNo,
                        startDate,
                        endDate,
                        itemNo});
            // As with the other table queries, a response without a table yields null rather than
            // an empty DataTable, so callers should check for null before reading Rows.
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetVipBillFlowAsync(string cardID, bool isManageByArea, string branchNo, string startDate, string endDate, string itemNo) {
            // Passes null as userState, leaving no way to correlate the completion with this
            // particular request.
            this.GetVipBillFlowAsync(cardID, isManageByArea, branchNo, startDate, endDate, itemNo, null);
        }
        
        public void GetVipBillFlowAsync(string cardID, bool isManageByArea, string branchNo, string startDate, string endDate, string itemNo, object userState) {
            // Lazily creates the delegate that InvokeAsync will call back on completion, the same
            // caching used by every async form in this class.
            if ((this.GetVipBillFlowOperationCompleted == null)) {
                this.GetVipBillFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipBillFlowOperationCompleted);
            }
            // Six arguments are sent, one fewer than GetVipBillFlowsAsync. Reusing that method's
            // array here would send an extra element that this operation's signature does not
            // declare.
            this.InvokeAsync("GetVipBillFlow", new object[] {
                        cardID,
                        isManageByArea,
                        branchNo,
                        startDate,
                        endDate,
                        itemNo}, this.GetVipBillFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetVipBillFlowCompleted only if a handler is attached at the moment the callback
        /// runs. Handlers added after the call completes never see this result.
        /// </summary>
        private void OnGetVipBillFlowOperationCompleted(object arg) {
            if ((this.GetVipBillFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipBillFlowCompleted(this, new GetVipBillFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Extends GetVipBillFlows with consumeType as the eighth request element. Every other
        /// parameter keeps the same position, so the two calls differ only by the operation name
        /// and that trailing value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetEshop5VipBillFlows", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEshop5VipBillFlows(string cardID, string likeRange, bool isManageByArea, string branchNo, string startDate, string endDate, string itemNo, string consumeType) {
            // consumeType is appended last, matching its position in the parameter list. Inserting
            // it elsewhere would shift every later element against the server's expectation.
            object[] results = this.Invoke("GetEshop5VipBillFlows", new object[] {
                        cardID,
                        likeRange,
                        isManageByArea,
                        branchNo,
                        startDate,
                        endDate,
                        itemNo,
                        consumeType});
            // Returns the first result element cast to DataTable; a null element yields null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetEshop5VipBillFlowsAsync(string cardID, string likeRange, bool isManageByArea, string branchNo, string startDate, string endDate, string itemNo, string consumeType) {
            // Convenience overload that supplies a null userState.
            this.GetEshop5VipBillFlowsAsync(cardID, likeRange, isManageByArea, branchNo, startDate, endDate, itemNo, consumeType, null);
        }
        
        public void GetEshop5VipBillFlowsAsync(string cardID, string likeRange, bool isManageByArea, string branchNo, string startDate, string endDate, string itemNo, string consumeType, object userState) {
            // First async call on this client creates and stores the callback; subsequent calls
            // reuse it.
            if ((this.GetEshop5VipBillFlowsOperationCompleted == null)) {
                this.GetEshop5VipBillFlowsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEshop5VipBillFlowsOperationCompleted);
            }
            // Eight arguments in the order of the blocking form; completion is reported through
            // GetEshop5VipBillFlowsCompleted.
            this.InvokeAsync("GetEshop5VipBillFlows", new object[] {
                        cardID,
                        likeRange,
                        isManageByArea,
                        branchNo,
                        startDate,
                        endDate,
                        itemNo,
                        consumeType}, this.GetEshop5VipBillFlowsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base-class completion object into GetEshop5VipBillFlowsCompletedEventArgs
        /// so subscribers get a type specific to this operation.
        /// </summary>
        private void OnGetEshop5VipBillFlowsOperationCompleted(object arg) {
            if ((this.GetEshop5VipBillFlowsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEshop5VipBillFlowsCompleted(this, new GetEshop5VipBillFlowsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Single-card variant of GetEshop5VipBillFlows: no likeRange, with consumeType kept as the
        /// last of seven elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetEshop5VipBillFlow", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEshop5VipBillFlow(string cardID, bool isManageByArea, string branchNo, string startDate, string endDate, string itemNo, string consumeType) {
            // Seven arguments; compared with GetVipBillFlow, consumeType is the only addition and
            // sits at the end.
            object[] results = this.Invoke("GetEshop5VipBillFlow", new object[] {
                        cardID,
                        isManageByArea,
                        branchNo,
                        startDate,
                        endDate,
                        itemNo,
                        consumeType});
            // Cast of index 0, as in the other table queries; null passes through.
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetEshop5VipBillFlowAsync(string cardID, bool isManageByArea, string branchNo, string startDate, string endDate, string itemNo, string consumeType) {
            // Supplies null for userState and delegates to the full overload.
            this.GetEshop5VipBillFlowAsync(cardID, isManageByArea, branchNo, startDate, endDate, itemNo, consumeType, null);
        }
        
        public void GetEshop5VipBillFlowAsync(string cardID, bool isManageByArea, string branchNo, string startDate, string endDate, string itemNo, string consumeType, object userState) {
            // Creates the completion delegate once per client instance.
            if ((this.GetEshop5VipBillFlowOperationCompleted == null)) {
                this.GetEshop5VipBillFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEshop5VipBillFlowOperationCompleted);
            }
            // Sends the same seven values as the blocking form, without waiting for the reply.
            this.InvokeAsync("GetEshop5VipBillFlow", new object[] {
                        cardID,
                        isManageByArea,
                        branchNo,
                        startDate,
                        endDate,
                        itemNo,
                        consumeType}, this.GetEshop5VipBillFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetEshop5VipBillFlowCompleted with the results array, error and cancellation flag
        /// from the base class.
        /// </summary>
        private void OnGetEshop5VipBillFlowOperationCompleted(object arg) {
            if ((this.GetEshop5VipBillFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEshop5VipBillFlowCompleted(this, new GetEshop5VipBillFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Looks up payment flow rows by a single flow number, the only request element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetPayFlow", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPayFlow(string flowNO) {
            // A one-element argument array. Even with a single parameter the wrapped style still
            // encloses it in a GetPayFlow request element.
            object[] results = this.Invoke("GetPayFlow", new object[] {
                        flowNO});
            // Returns the first result element as a DataTable, or null if the response carried
            // none.
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetPayFlowAsync(string flowNO) {
            // Forwards with a null userState.
            this.GetPayFlowAsync(flowNO, null);
        }
        
        public void GetPayFlowAsync(string flowNO, object userState) {
            // Lazily creates the shared callback for GetPayFlow async calls.
            if ((this.GetPayFlowOperationCompleted == null)) {
                this.GetPayFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPayFlowOperationCompleted);
            }
            // Returns at once, and the outcome is delivered through GetPayFlowCompleted.
            this.InvokeAsync("GetPayFlow", new object[] {
                        flowNO}, this.GetPayFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Fires GetPayFlowCompleted only when a handler is attached.
        /// </summary>
        private void OnGetPayFlowOperationCompleted(object arg) {
            if ((this.GetPayFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPayFlowCompleted(this, new GetPayFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request shape as GetPayFlow, a single flowNO, but it names a different server
        /// operation and SOAPAction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetSealFlow", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSealFlow(string flowNO) {
            // One argument, flowNO, wrapped in a GetSealFlow request element.
            object[] results = this.Invoke("GetSealFlow", new object[] {
                        flowNO});
            // Cast of the first result to DataTable; null passes through unchanged.
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetSealFlowAsync(string flowNO) {
            // Delegates with a null userState.
            this.GetSealFlowAsync(flowNO, null);
        }
        
        public void GetSealFlowAsync(string flowNO, object userState) {
            // Builds the GetSealFlow completion delegate on first use.
            if ((this.GetSealFlowOperationCompleted == null)) {
                this.GetSealFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSealFlowOperationCompleted);
            }
            // Non-blocking send; the result arrives in GetSealFlowCompleted.
            this.InvokeAsync("GetSealFlow", new object[] {
                        flowNO}, this.GetSealFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion data in GetSealFlowCompletedEventArgs before raising the event.
        /// </summary>
        private void OnGetSealFlowOperationCompleted(object arg) {
            if ((this.GetSealFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSealFlowCompleted(this, new GetSealFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two-key lookup: storeNo and flowNo are sent as two elements, in that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetListSaleFlow", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListSaleFlow(string storeNo, string flowNo) {
            // Swapping storeNo and flowNo here would still compile, since both are strings, but
            // the server would receive each value under the other's element name.
            object[] results = this.Invoke("GetListSaleFlow", new object[] {
                        storeNo,
                        flowNo});
            // First result cast to DataTable, or null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetListSaleFlowAsync(string storeNo, string flowNo) {
            // Supplies null userState to the full overload.
            this.GetListSaleFlowAsync(storeNo, flowNo, null);
        }
        
        public void GetListSaleFlowAsync(string storeNo, string flowNo, object userState) {
            // Creates the GetListSaleFlow callback once and caches it.
            if ((this.GetListSaleFlowOperationCompleted == null)) {
                this.GetListSaleFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListSaleFlowOperationCompleted);
            }
            // Same two arguments in the same order as the blocking form.
            this.InvokeAsync("GetListSaleFlow", new object[] {
                        storeNo,
                        flowNo}, this.GetListSaleFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetListSaleFlowCompleted when subscribed.
        /// </summary>
        private void OnGetListSaleFlowOperationCompleted(object arg) {
            if ((this.GetListSaleFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListSaleFlowCompleted(this, new GetListSaleFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same storeNo/flowNo request shape as GetListSaleFlow, aimed at the GetListPayFlow
        /// operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetListPayFlow", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListPayFlow(string storeNo, string flowNo) {
            // Both arguments are strings, so only their position tells the server which is the
            // store and which is the flow number.
            object[] results = this.Invoke("GetListPayFlow", new object[] {
                        storeNo,
                        flowNo});
            // Returns the first result element as a DataTable, or null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetListPayFlowAsync(string storeNo, string flowNo) {
            // Forwards with a null userState.
            this.GetListPayFlowAsync(storeNo, flowNo, null);
        }
        
        public void GetListPayFlowAsync(string storeNo, string flowNo, object userState) {
            // Lazily creates the delegate for GetListPayFlow completions.
            if ((this.GetListPayFlowOperationCompleted == null)) {
                this.GetListPayFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListPayFlowOperationCompleted);
            }
            // Sends storeNo then flowNo without blocking.
            this.InvokeAsync("GetListPayFlow", new object[] {
                        storeNo,
                        flowNo}, this.GetListPayFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the outcome through GetListPayFlowCompleted.
        /// </summary>
        private void OnGetListPayFlowOperationCompleted(object arg) {
            if ((this.GetListPayFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListPayFlowCompleted(this, new GetListPayFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the table queries, the response element is deserialized by XmlSerializer into a
        /// t_rm_gift_certificate object. Elements the server sends that this class does not declare
        /// are skipped rather than causing an error.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetGiftInfo", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public t_rm_gift_certificate GetGiftInfo(string giftNo) {
            // A single giftNo element is sent.
            object[] results = this.Invoke("GetGiftInfo", new object[] {
                        giftNo});
            // A response with no certificate element yields null, so callers must check for null
            // before reading fields.
            return ((t_rm_gift_certificate)(results[0]));
        }
        
        public void GetGiftInfoAsync(string giftNo) {
            // Forwards with a null userState.
            this.GetGiftInfoAsync(giftNo, null);
        }
        
        public void GetGiftInfoAsync(string giftNo, object userState) {
            // Creates the GetGiftInfo callback on first async use.
            if ((this.GetGiftInfoOperationCompleted == null)) {
                this.GetGiftInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGiftInfoOperationCompleted);
            }
            // Non-blocking form of GetGiftInfo; the certificate object arrives in the Completed
            // event's Results.
            this.InvokeAsync("GetGiftInfo", new object[] {
                        giftNo}, this.GetGiftInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetGiftInfoCompleted when a handler is attached.
        /// </summary>
        private void OnGetGiftInfoOperationCompleted(object arg) {
            if ((this.GetGiftInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGiftInfoCompleted(this, new GetGiftInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same single giftNo input as GetGiftInfo but returns a DataSet. The response
        /// carries its own schema, so the tables and columns are built at run time rather than
        /// being fixed by a class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetGiftInfoDataSet", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGiftInfoDataSet(string giftNo) {
            // One-element argument array carrying giftNo.
            object[] results = this.Invoke("GetGiftInfoDataSet", new object[] {
                        giftNo});
            // Cast of index 0 to DataSet; a null element returns null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetGiftInfoDataSetAsync(string giftNo) {
            // Delegates with a null userState.
            this.GetGiftInfoDataSetAsync(giftNo, null);
        }
        
        public void GetGiftInfoDataSetAsync(string giftNo, object userState) {
            // Builds and caches the GetGiftInfoDataSet completion delegate.
            if ((this.GetGiftInfoDataSetOperationCompleted == null)) {
                this.GetGiftInfoDataSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGiftInfoDataSetOperationCompleted);
            }
            // Sends giftNo without waiting for the reply.
            this.InvokeAsync("GetGiftInfoDataSet", new object[] {
                        giftNo}, this.GetGiftInfoDataSetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the base-class results in GetGiftInfoDataSetCompletedEventArgs.
        /// </summary>
        private void OnGetGiftInfoDataSetOperationCompleted(object arg) {
            if ((this.GetGiftInfoDataSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGiftInfoDataSetCompleted(this, new GetGiftInfoDataSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same input and return type as GetGiftInfo, but it invokes the separate GetAllGiftInfo
        /// operation, so which rows the server consults is decided server-side, not by this proxy.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetAllGiftInfo", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public t_rm_gift_certificate GetAllGiftInfo(string giftNo) {
            // A single giftNo element, as in GetGiftInfo.
            object[] results = this.Invoke("GetAllGiftInfo", new object[] {
                        giftNo});
            // Returns the deserialized certificate, or null if the response held none.
            return ((t_rm_gift_certificate)(results[0]));
        }
        
        public void GetAllGiftInfoAsync(string giftNo) {
            // Forwards with a null userState.
            this.GetAllGiftInfoAsync(giftNo, null);
        }
        
        public void GetAllGiftInfoAsync(string giftNo, object userState) {
            // Creates the GetAllGiftInfo callback once per client.
            if ((this.GetAllGiftInfoOperationCompleted == null)) {
                this.GetAllGiftInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllGiftInfoOperationCompleted);
            }
            // Non-blocking send of giftNo.
            this.InvokeAsync("GetAllGiftInfo", new object[] {
                        giftNo}, this.GetAllGiftInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetAllGiftInfoCompleted only if subscribed.
        /// </summary>
        private void OnGetAllGiftInfoOperationCompleted(object arg) {
            if ((this.GetAllGiftInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllGiftInfoCompleted(this, new GetAllGiftInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// before_amt is a ref parameter. Its current value is sent as the fourth request element,
        /// and the server's value for it is read back from the response, so the response array
        /// holds two items.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/UpdateVipChangeAmt", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateVipChangeAmt(string payWay, string cardId, decimal payAmt, ref double before_amt) {
            // payAmt is a decimal while before_amt is a double, and each is serialized according
            // to its own type.
            object[] results = this.Invoke("UpdateVipChangeAmt", new object[] {
                        payWay,
                        cardId,
                        payAmt,
                        before_amt});
            // For a ref or out parameter, the base class places the value after the return value,
            // so index 1 holds before_amt. For example, if the response carries true and 120.5,
            // before_amt becomes 120.5 here. The assignment must come before the return, or the
            // caller would keep the value it sent.
            before_amt = ((double)(results[1]));
            // Index 0 is the bool result of the update.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The async form takes before_amt by value, because nothing can be written back to the
        /// caller once the method has returned. The server's updated amount is available only in
        /// the Results array passed to the Completed event.
        /// </summary>
        public void UpdateVipChangeAmtAsync(string payWay, string cardId, decimal payAmt, double before_amt) {
            this.UpdateVipChangeAmtAsync(payWay, cardId, payAmt, before_amt, null);
        }
        
        public void UpdateVipChangeAmtAsync(string payWay, string cardId, decimal payAmt, double before_amt, object userState) {
            // Lazily creates the UpdateVipChangeAmt callback.
            if ((this.UpdateVipChangeAmtOperationCompleted == null)) {
                this.UpdateVipChangeAmtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateVipChangeAmtOperationCompleted);
            }
            // The four values are sent in the same order as the blocking form, including the
            // caller's before_amt.
            this.InvokeAsync("UpdateVipChangeAmt", new object[] {
                        payWay,
                        cardId,
                        payAmt,
                        before_amt}, this.UpdateVipChangeAmtOperationCompleted, userState);
        }
        
        /// <summary>
        /// Results here holds both the bool and the returned before_amt, and the whole array is
        /// handed to UpdateVipChangeAmtCompletedEventArgs.
        /// </summary>
        private void OnUpdateVipChangeAmtOperationCompleted(object arg) {
            if ((this.UpdateVipChangeAmtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateVipChangeAmtCompleted(this, new UpdateVipChangeAmtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Reports a gift certificate as used for a given branch, flow and operator, with isCertUse
        /// and useCardID sent alongside. The server's answer comes back as a single bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/UpdateGiftInfo", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateGiftInfo(string branchNo, string flowNo, string payOper, string giftcertNo, bool isCertUse, string useCardID) {
            // Six elements are sent in the order of the parameter list; isCertUse is the only
            // non-string among them.
            object[] results = this.Invoke("UpdateGiftInfo", new object[] {
                        branchNo,
                        flowNo,
                        payOper,
                        giftcertNo,
                        isCertUse,
                        useCardID});
            // Returns the server's bool from index 0.
            return ((bool)(results[0]));
        }
        
        public void UpdateGiftInfoAsync(string branchNo, string flowNo, string payOper, string giftcertNo, bool isCertUse, string useCardID) {
            // Forwards with a null userState.
            this.UpdateGiftInfoAsync(branchNo, flowNo, payOper, giftcertNo, isCertUse, useCardID, null);
        }
        
        public void UpdateGiftInfoAsync(string branchNo, string flowNo, string payOper, string giftcertNo, bool isCertUse, string useCardID, object userState) {
            // Creates the UpdateGiftInfo completion delegate on first use.
            if ((this.UpdateGiftInfoOperationCompleted == null)) {
                this.UpdateGiftInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateGiftInfoOperationCompleted);
            }
            // Non-blocking form; the bool arrives through UpdateGiftInfoCompleted.
            this.InvokeAsync("UpdateGiftInfo", new object[] {
                        branchNo,
                        flowNo,
                        payOper,
                        giftcertNo,
                        isCertUse,
                        useCardID}, this.UpdateGiftInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateGiftInfoCompleted when a handler is attached.
        /// </summary>
        private void OnUpdateGiftInfoOperationCompleted(object arg) {
            if ((this.UpdateGiftInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateGiftInfoCompleted(this, new UpdateGiftInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Similar to UpdateGiftInfo, but it takes giftcertNos with no isCertUse flag. The proxy
        /// sends giftcertNos as one string element and does not split it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/UpdateGiftCert", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateGiftCert(string branchNo, string flowNo, string payOper, string giftcertNos, string useCardID) {
            // Five arguments; giftcertNos sits between payOper and useCardID.
            object[] results = this.Invoke("UpdateGiftCert", new object[] {
                        branchNo,
                        flowNo,
                        payOper,
                        giftcertNos,
                        useCardID});
            // Bool result from index 0.
            return ((bool)(results[0]));
        }
        
        public void UpdateGiftCertAsync(string branchNo, string flowNo, string payOper, string giftcertNos, string useCardID) {
            // Delegates with a null userState.
            this.UpdateGiftCertAsync(branchNo, flowNo, payOper, giftcertNos, useCardID, null);
        }
        
        public void UpdateGiftCertAsync(string branchNo, string flowNo, string payOper, string giftcertNos, string useCardID, object userState) {
            // Builds the UpdateGiftCert callback once.
            if ((this.UpdateGiftCertOperationCompleted == null)) {
                this.UpdateGiftCertOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateGiftCertOperationCompleted);
            }
            // Sends the five values without blocking.
            this.InvokeAsync("UpdateGiftCert", new object[] {
                        branchNo,
                        flowNo,
                        payOper,
                        giftcertNos,
                        useCardID}, this.UpdateGiftCertOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the result in UpdateGiftCertCompletedEventArgs for subscribers.
        /// </summary>
        private void OnUpdateGiftCertOperationCompleted(object arg) {
            if ((this.UpdateGiftCertCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateGiftCertCompleted(this, new UpdateGiftCertCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only a flow number and a certificate number and returns a bool. The name is used
        /// exactly as the server declares it, since it is also the operation name sent on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/UpdateGiftInfoRoball", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateGiftInfoRoball(string flowNo, string giftcertNo) {
            // Two string elements, flowNo then giftcertNo.
            object[] results = this.Invoke("UpdateGiftInfoRoball", new object[] {
                        flowNo,
                        giftcertNo});
            // Bool result from index 0.
            return ((bool)(results[0]));
        }
        
        public void UpdateGiftInfoRoballAsync(string flowNo, string giftcertNo) {
            // Forwards with a null userState.
            this.UpdateGiftInfoRoballAsync(flowNo, giftcertNo, null);
        }
        
        public void UpdateGiftInfoRoballAsync(string flowNo, string giftcertNo, object userState) {
            // Creates the UpdateGiftInfoRoball callback on first use.
            if ((this.UpdateGiftInfoRoballOperationCompleted == null)) {
                this.UpdateGiftInfoRoballOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateGiftInfoRoballOperationCompleted);
            }
            // Non-blocking send of the two numbers.
            this.InvokeAsync("UpdateGiftInfoRoball", new object[] {
                        flowNo,
                        giftcertNo}, this.UpdateGiftInfoRoballOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateGiftInfoRoballCompleted when subscribed.
        /// </summary>
        private void OnUpdateGiftInfoRoballOperationCompleted(object arg) {
            if ((this.UpdateGiftInfoRoballCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateGiftInfoRoballCompleted(this, new UpdateGiftInfoRoballCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes two adjacent bools, isCertUse then IsUse. Passing them in the wrong order still
        /// compiles and is sent without complaint, so call sites must keep this order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/UpdateGift", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateGift(string branchNo, string cashierNo, string giftcertNo, string flowNo, bool isCertUse, bool IsUse) {
            // Six elements; cashierNo sits second here, whereas UpdateGiftInfo places flowNo
            // second.
            object[] results = this.Invoke("UpdateGift", new object[] {
                        branchNo,
                        cashierNo,
                        giftcertNo,
                        flowNo,
                        isCertUse,
                        IsUse});
            // Returns the server's bool from index 0.
            return ((bool)(results[0]));
        }
        
        public void UpdateGiftAsync(string branchNo, string cashierNo, string giftcertNo, string flowNo, bool isCertUse, bool IsUse) {
            // Forwards to the overload that takes a userState, passing null.
            this.UpdateGiftAsync(branchNo, cashierNo, giftcertNo, flowNo, isCertUse, IsUse, null);
        }
    }
}
