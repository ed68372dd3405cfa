/*
 * Client-side wrappers for remote SOAP operations: VIP card status queries, VIP sale-flow lookups,
 * tax ticket settings, tax ticket creation, cancellation, print counting and lookup, and a
 * face/card id call. Each synchronous method blocks in Invoke, which serializes its argument array
 * in order, and casts element 0 of the reply; element 1 carries any out or ref string. Each Async
 * overload passes the same arguments to InvokeAsync along with a SendOrPostCallback field that is
 * built on first use. The matching private handler wraps the InvokeCompletedEventArgs in an
 * operation-specific event args type and raises the Completed event. Attach handlers before
 * starting an async call, or its result is lost.
 */
namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public void GetListAllStatusVipCardAsync(string cardNo, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, bool isAll, object userState) {
            // The callback is created once and stored in this field, so every later async call for
            // this operation on the same proxy instance reuses one delegate instead of allocating
            // a new one.
            if ((this.GetListAllStatusVipCardOperationCompleted == null)) {
                // Bound to the private handler below. InvokeAsync posts it through the
                // synchronization context that was current when the call started, so in a UI
                // application the handler runs back on the UI thread.
                this.GetListAllStatusVipCardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListAllStatusVipCardOperationCompleted);
            }
            // The operation name must equal the name of a proxy method that carries a
            // SoapDocumentMethod attribute, because the base class looks up the SOAP action and
            // message layout by that string. The eight values are serialized by position, so their
            // order has to match that method's parameters. userState comes back unchanged in the
            // event args.
            this.InvokeAsync("GetListAllStatusVipCard", new object[] {
                        cardNo,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branchNo,
                        IsLike,
                        likeRange,
                        isAll}, this.GetListAllStatusVipCardOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the request ends, whether with a reply, an exception or a cancellation. All
        /// three outcomes arrive inside the event args and are not thrown here.
        /// </summary>
        private void OnGetListAllStatusVipCardOperationCompleted(object arg) {
            // With no subscriber, the finished call is dropped silently, including any error it
            // carries.
            if ((this.GetListAllStatusVipCardCompleted != null)) {
                // InvokeAsync hands its callback an InvokeCompletedEventArgs, so this cast matches
                // what the base class posts.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is the raw object array from the reply. Error, Cancelled and UserState
                // are copied across so the handler sees the outcome of this particular call.
                this.GetListAllStatusVipCardCompleted(this, new GetListAllStatusVipCardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.example/GetSingleVipCardAllStatus", RequestNamespace="http://shop.example/", ResponseNamespace="http://shop.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSingleVipCardAllStatus(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo) {
            // Invoke blocks the calling thread until the reply has been parsed. A SOAP fault from
            // the server surfaces here as a SoapException and a transport failure as a
            // WebException, so no table is returned in those cases.
            object[] results = this.Invoke("GetSingleVipCardAllStatus", new object[] {
                        cardId,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branchNo});
            // Element 0 holds the wrapped return value. If that element is null, the reference
            // cast gives a null table rather than throwing, so callers should check before reading
            // rows.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSingleVipCardAllStatusAsync(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo) {
            // Shorthand that passes a null userState, so a completed handler cannot tell two
            // overlapping calls made this way apart by their state.
            this.GetSingleVipCardAllStatusAsync(cardId, isManageByArea, vipFlag, vipAccDctType, branchNo, null);
        }
        
        /// <remarks/>
        public void GetSingleVipCardAllStatusAsync(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, object userState) {
            // The first async call for this operation creates the delegate; after that, the field
            // is shared by every async call on this proxy instance.
            if ((this.GetSingleVipCardAllStatusOperationCompleted == null)) {
                this.GetSingleVipCardAllStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSingleVipCardAllStatusOperationCompleted);
            }
            // The five arguments mirror the synchronous overload above in the same order, so both
            // paths send the same request body.
            this.InvokeAsync("GetSingleVipCardAllStatus", new object[] {
                        cardId,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branchNo}, this.GetSingleVipCardAllStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Translates the generic completion data into GetSingleVipCardAllStatusCompletedEventArgs
        /// for subscribers of GetSingleVipCardAllStatusCompleted.
        /// </summary>
        private void OnGetSingleVipCardAllStatusOperationCompleted(object arg) {
            if ((this.GetSingleVipCardAllStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender passed to the handler is this proxy, so one handler can serve several
                // proxy instances and tell them apart.
                this.GetSingleVipCardAllStatusCompleted(this, new GetSingleVipCardAllStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.example/GetSingleVipCardOtherAllStatus", RequestNamespace="http://shop.example/", ResponseNamespace="http://shop.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSingleVipCardOtherAllStatus(string cardId, bool isManageByArea, string vipAccDctType, string branchNo, bool cardNo) {
            // Unlike GetSingleVipCardAllStatus, this request has no vipFlag and ends with a bool
            // named cardNo. With the Wrapped parameter style, element names come from this
            // method's parameter names, so renaming or reordering them changes the message the
            // server receives.
            object[] results = this.Invoke("GetSingleVipCardOtherAllStatus", new object[] {
                        cardId,
                        isManageByArea,
                        vipAccDctType,
                        branchNo,
                        cardNo});
            // The table is taken from element 0 just as in the sibling query; a null element
            // yields a null table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSingleVipCardOtherAllStatusAsync(string cardId, bool isManageByArea, string vipAccDctType, string branchNo, bool cardNo) {
            // Delegates to the full overload with a null userState, so no call-specific state
            // reaches the completed event.
            this.GetSingleVipCardOtherAllStatusAsync(cardId, isManageByArea, vipAccDctType, branchNo, cardNo, null);
        }
        
        /// <remarks/>
        public void GetSingleVipCardOtherAllStatusAsync(string cardId, bool isManageByArea, string vipAccDctType, string branchNo, bool cardNo, object userState) {
            // The null check keeps one delegate per proxy, so repeated calls do not build fresh
            // callbacks.
            if ((this.GetSingleVipCardOtherAllStatusOperationCompleted == null)) {
                this.GetSingleVipCardOtherAllStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSingleVipCardOtherAllStatusOperationCompleted);
            }
            // The value order here must stay identical to the synchronous call, because cardNo is
            // the fifth element in both.
            this.InvokeAsync("GetSingleVipCardOtherAllStatus", new object[] {
                        cardId,
                        isManageByArea,
                        vipAccDctType,
                        branchNo,
                        cardNo}, this.GetSingleVipCardOtherAllStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised after the request finishes. Any exception from the call is delivered through the
        /// event args and not thrown on this thread.
        /// </summary>
        private void OnGetSingleVipCardOtherAllStatusOperationCompleted(object arg) {
            if ((this.GetSingleVipCardOtherAllStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the operation-specific args from the reply array and the completion
                // flags, then invokes the subscribers.
                this.GetSingleVipCardOtherAllStatusCompleted(this, new GetSingleVipCardOtherAllStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.example/UpdateCardStatus", RequestNamespace="http://shop.example/", ResponseNamespace="http://shop.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateCardStatus(string operStatus, string cardStatus, t_rm_vip_info objVip, out string msg) {
            // Only three values go out. msg is an out parameter, so nothing for it is sent; it is
            // filled from the reply instead.
            object[] results = this.Invoke("UpdateCardStatus", new object[] {
                        operStatus,
                        cardStatus,
                        objVip});
            // Element 1 is the out value. If Invoke throws, this assignment never runs and the
            // exception propagates to the caller without a message.
            msg = ((string)(results[1]));
            // Unboxing element 0 to bool throws if the element is null, unlike the DataTable casts
            // in this class, which simply give null.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateCardStatusAsync(string operStatus, string cardStatus, t_rm_vip_info objVip) {
            // The async path has no out parameter. The message returned by the server stays in the
            // Results array handed to the completed event.
            this.UpdateCardStatusAsync(operStatus, cardStatus, objVip, null);
        }
        
        /// <remarks/>
        public void UpdateCardStatusAsync(string operStatus, string cardStatus, t_rm_vip_info objVip, object userState) {
            // Lazy creation of the callback follows the same rule as every other operation: it is
            // created once per proxy and reused afterwards.
            if ((this.UpdateCardStatusOperationCompleted == null)) {
                this.UpdateCardStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCardStatusOperationCompleted);
            }
            // objVip is serialized as a whole object in the third position; its public fields and
            // properties form the nested XML the server reads.
            this.InvokeAsync("UpdateCardStatus", new object[] {
                        operStatus,
                        cardStatus,
                        objVip}, this.UpdateCardStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to UpdateCardStatusCompleted. Both the bool result and the
        /// message are inside invokeArgs.Results, at positions 0 and 1.
        /// </summary>
        private void OnUpdateCardStatusOperationCompleted(object arg) {
            if ((this.UpdateCardStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args get the full Results array, so both reply values remain available
                // to the handler.
                this.UpdateCardStatusCompleted(this, new UpdateCardStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.example/GetSaleFlowByVips", RequestNamespace="http://shop.example/", ResponseNamespace="http://shop.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSaleFlowByVips(string branch_no, string card_id, string startDate, string endDate) {
            // startDate and endDate are sent as strings exactly as given, with no parsing or
            // format check on this side. The caller must supply whatever format the server
            // accepts.
            object[] results = this.Invoke("GetSaleFlowByVips", new object[] {
                        branch_no,
                        card_id,
                        startDate,
                        endDate});
            // A null element becomes a null table, so an empty answer can look different from an
            // empty table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSaleFlowByVipsAsync(string branch_no, string card_id, string startDate, string endDate) {
            // Passes null as userState; use the longer overload when several sale-flow queries can
            // be in flight at once.
            this.GetSaleFlowByVipsAsync(branch_no, card_id, startDate, endDate, null);
        }
        
        /// <remarks/>
        public void GetSaleFlowByVipsAsync(string branch_no, string card_id, string startDate, string endDate, object userState) {
            // Shares nothing with the other operations' callbacks; each operation keeps its own
            // delegate field.
            if ((this.GetSaleFlowByVipsOperationCompleted == null)) {
                this.GetSaleFlowByVipsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSaleFlowByVipsOperationCompleted);
            }
            // Same four values in the same order as the blocking call, so the server sees one
            // request shape for both paths.
            this.InvokeAsync("GetSaleFlowByVips", new object[] {
                        branch_no,
                        card_id,
                        startDate,
                        endDate}, this.GetSaleFlowByVipsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked by the base class once the sale-flow request ends. It does nothing unless
        /// GetSaleFlowByVipsCompleted has subscribers.
        /// </summary>
        private void OnGetSaleFlowByVipsOperationCompleted(object arg) {
            if ((this.GetSaleFlowByVipsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSaleFlowByVipsCompleted(this, new GetSaleFlowByVipsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.example/GetSaleFlowByKZVips", RequestNamespace="http://shop.example/", ResponseNamespace="http://shop.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSaleFlowByKZVips(string branch_no, string mobile, string startDate, string endDate) {
            // Same shape as GetSaleFlowByVips except the second value is a mobile string instead
            // of a card id. Swapping the operation name string would send the mobile value to the
            // card-id query.
            object[] results = this.Invoke("GetSaleFlowByKZVips", new object[] {
                        branch_no,
                        mobile,
                        startDate,
                        endDate});
            // The table is returned unchanged from element 0; no column checks are made here.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSaleFlowByKZVipsAsync(string branch_no, string mobile, string startDate, string endDate) {
            this.GetSaleFlowByKZVipsAsync(branch_no, mobile, startDate, endDate, null);
        }
        
        /// <remarks/>
        public void GetSaleFlowByKZVipsAsync(string branch_no, string mobile, string startDate, string endDate, object userState) {
            // Created on the first async request for this operation and reused for all later ones.
            if ((this.GetSaleFlowByKZVipsOperationCompleted == null)) {
                this.GetSaleFlowByKZVipsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSaleFlowByKZVipsOperationCompleted);
            }
            // The arguments keep their positions from the synchronous call: branch, mobile, start,
            // end.
            this.InvokeAsync("GetSaleFlowByKZVips", new object[] {
                        branch_no,
                        mobile,
                        startDate,
                        endDate}, this.GetSaleFlowByKZVipsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Errors and cancellation are not raised as exceptions here; they travel to the handler in
        /// the args.
        /// </summary>
        private void OnGetSaleFlowByKZVipsOperationCompleted(object arg) {
            if ((this.GetSaleFlowByKZVipsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSaleFlowByKZVipsCompleted(this, new GetSaleFlowByKZVipsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.example/GetSaleFlowByFlow", RequestNamespace="http://shop.example/", ResponseNamespace="http://shop.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSaleFlowByFlow(string flow_no) {
            // A single-element array: flow_no is the only request value for this lookup.
            object[] results = this.Invoke("GetSaleFlowByFlow", new object[] {
                        flow_no});
            // Element 0 cast to DataTable; null passes through unchanged.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSaleFlowByFlowAsync(string flow_no) {
            // Forwards with a null userState.
            this.GetSaleFlowByFlowAsync(flow_no, null);
        }
        
        /// <remarks/>
        public void GetSaleFlowByFlowAsync(string flow_no, object userState) {
            if ((this.GetSaleFlowByFlowOperationCompleted == null)) {
                this.GetSaleFlowByFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSaleFlowByFlowOperationCompleted);
            }
            // One value is sent, matching the synchronous overload.
            this.InvokeAsync("GetSaleFlowByFlow", new object[] {
                        flow_no}, this.GetSaleFlowByFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetSaleFlowByFlow; a missing subscriber means the table is
        /// discarded.
        /// </summary>
        private void OnGetSaleFlowByFlowOperationCompleted(object arg) {
            if ((this.GetSaleFlowByFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSaleFlowByFlowCompleted(this, new GetSaleFlowByFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.example/GetTaxTicketSet", RequestNamespace="http://shop.example/", ResponseNamespace="http://shop.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TaxTicketSetDTO GetTaxTicketSet() {
            // The empty argument array produces a request element with no children; the reply is
            // deserialized into a TaxTicketSetDTO.
            object[] results = this.Invoke("GetTaxTicketSet", new object[0]);
            // The cast gives null if the reply carries no settings object, so callers should check
            // before reading its members.
            return ((TaxTicketSetDTO)(results[0]));
        }
        
        /// <remarks/>
        public void GetTaxTicketSetAsync() {
            // Starts the parameterless query with no user state.
            this.GetTaxTicketSetAsync(null);
        }
        
        /// <remarks/>
        public void GetTaxTicketSetAsync(object userState) {
            if ((this.GetTaxTicketSetOperationCompleted == null)) {
                this.GetTaxTicketSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTaxTicketSetOperationCompleted);
            }
            // new object[0] keeps the async request identical to the synchronous one; there are no
            // inputs to order.
            this.InvokeAsync("GetTaxTicketSet", new object[0], this.GetTaxTicketSetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the settings reply in GetTaxTicketSetCompletedEventArgs for subscribers.
        /// </summary>
        private void OnGetTaxTicketSetOperationCompleted(object arg) {
            if ((this.GetTaxTicketSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTaxTicketSetCompleted(this, new GetTaxTicketSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.example/TaxTicketCreate", RequestNamespace="http://shop.example/", ResponseNamespace="http://shop.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TaxTicketCreate(RptTaxTicketMasterDTO[] entity, ref string err) {
            // err is passed by ref, so its current value is sent to the server along with the
            // ticket array, and the server's value comes back as element 1. A null entity array is
            // serialized as given and not checked here.
            object[] results = this.Invoke("TaxTicketCreate", new object[] {
                        entity,
                        err});
            // The caller's err is overwritten with the server's value even when the call reports
            // success, so any text it held before the call is lost.
            err = ((string)(results[1]));
            // The bool is unboxed from element 0; a null there would throw instead of reading as
            // false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void TaxTicketCreateAsync(RptTaxTicketMasterDTO[] entity, string err) {
            // The async overloads take err by value. The server's updated error text reaches the
            // code only through the completed event's Results, never through the caller's
            // variable.
            this.TaxTicketCreateAsync(entity, err, null);
        }
        
        /// <remarks/>
        public void TaxTicketCreateAsync(RptTaxTicketMasterDTO[] entity, string err, object userState) {
            // Same lazy delegate setup as elsewhere; it is created once per proxy instance.
            if ((this.TaxTicketCreateOperationCompleted == null)) {
                this.TaxTicketCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaxTicketCreateOperationCompleted);
            }
            // entity and err go out in the same positions as in the blocking call, so the server
            // sees one layout for both.
            this.InvokeAsync("TaxTicketCreate", new object[] {
                        entity,
                        err}, this.TaxTicketCreateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises TaxTicketCreateCompleted. The success flag and the returned error text are
        /// elements 0 and 1 of invokeArgs.Results.
        /// </summary>
        private void OnTaxTicketCreateOperationCompleted(object arg) {
            if ((this.TaxTicketCreateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TaxTicketCreateCompleted(this, new TaxTicketCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.example/TaxTicketDestroy", RequestNamespace="http://shop.example/", ResponseNamespace="http://shop.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TaxTicketDestroy(string flow_no, ref string err) {
            // flow_no identifies what to cancel, and err goes out as the second element because it
            // is a ref parameter.
            object[] results = this.Invoke("TaxTicketDestroy", new object[] {
                        flow_no,
                        err});
            // err is replaced by the server's text; read it after the call whether the result is
            // true or false.
            err = ((string)(results[1]));
            // The success flag comes from element 0 of the same reply.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void TaxTicketDestroyAsync(string flow_no, string err) {
            // err is copied into the request, but the reply's error text arrives only in the
            // completed event.
            this.TaxTicketDestroyAsync(flow_no, err, null);
        }
        
        /// <remarks/>
        public void TaxTicketDestroyAsync(string flow_no, string err, object userState) {
            // Reused callback; only the first async cancel on this proxy creates it.
            if ((this.TaxTicketDestroyOperationCompleted == null)) {
                this.TaxTicketDestroyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaxTicketDestroyOperationCompleted);
            }
            // Two elements, flow_no then err, matching the synchronous signature.
            this.InvokeAsync("TaxTicketDestroy", new object[] {
                        flow_no,
                        err}, this.TaxTicketDestroyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the cancel result to TaxTicketDestroyCompleted subscribers, if any.
        /// </summary>
        private void OnTaxTicketDestroyOperationCompleted(object arg) {
            if ((this.TaxTicketDestroyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TaxTicketDestroyCompleted(this, new TaxTicketDestroyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.example/TaxTicketUpdatePrintTimes", RequestNamespace="http://shop.example/", ResponseNamespace="http://shop.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TaxTicketUpdatePrintTimes(string ticket_code, string ticket_no, ref string err) {
            // The two identifying strings go first, then err, matching the ref parameter's place
            // as the last element.
            object[] results = this.Invoke("TaxTicketUpdatePrintTimes", new object[] {
                        ticket_code,
                        ticket_no,
                        err});
            // The server's error text replaces the caller's err after a completed call.
            err = ((string)(results[1]));
            // Element 0 is unboxed to bool; it reports whether the server accepted the print-count
            // update.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void TaxTicketUpdatePrintTimesAsync(string ticket_code, string ticket_no, string err) {
            // Forwards all three values with a null userState.
            this.TaxTicketUpdatePrintTimesAsync(ticket_code, ticket_no, err, null);
        }
        
        /// <remarks/>
        public void TaxTicketUpdatePrintTimesAsync(string ticket_code, string ticket_no, string err, object userState) {
            // The callback field is populated on first use and reused afterwards.
            if ((this.TaxTicketUpdatePrintTimesOperationCompleted == null)) {
                this.TaxTicketUpdatePrintTimesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaxTicketUpdatePrintTimesOperationCompleted);
            }
            // ticket_code, ticket_no and err are sent in that order, identical to the blocking
            // overload.
            this.InvokeAsync("TaxTicketUpdatePrintTimes", new object[] {
                        ticket_code,
                        ticket_no,
                        err}, this.TaxTicketUpdatePrintTimesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes the update result to TaxTicketUpdatePrintTimesCompleted; Error is set instead of
        /// a result when the call failed.
        /// </summary>
        private void OnTaxTicketUpdatePrintTimesOperationCompleted(object arg) {
            if ((this.TaxTicketUpdatePrintTimesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TaxTicketUpdatePrintTimesCompleted(this, new TaxTicketUpdatePrintTimesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.example/TaxTicketCountByFlowNo", RequestNamespace="http://shop.example/", ResponseNamespace="http://shop.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int TaxTicketCountByFlowNo(string flow_no, ref string err) {
            // flow_no is first and err second, so the ref value travels with the query.
            object[] results = this.Invoke("TaxTicketCountByFlowNo", new object[] {
                        flow_no,
                        err});
            // err is taken from element 1 after the reply is parsed.
            err = ((string)(results[1]));
            // Element 0 is unboxed to int. A null there would throw rather than read as zero.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void TaxTicketCountByFlowNoAsync(string flow_no, string err) {
            // err goes out by value; the returned text is only visible in the completed event.
            this.TaxTicketCountByFlowNoAsync(flow_no, err, null);
        }
        
        /// <remarks/>
        public void TaxTicketCountByFlowNoAsync(string flow_no, string err, object userState) {
            // One delegate per proxy, created on the first async count request.
            if ((this.TaxTicketCountByFlowNoOperationCompleted == null)) {
                this.TaxTicketCountByFlowNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaxTicketCountByFlowNoOperationCompleted);
            }
            // The argument order matches the synchronous call.
            this.InvokeAsync("TaxTicketCountByFlowNo", new object[] {
                        flow_no,
                        err}, this.TaxTicketCountByFlowNoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Publishes the count result and err text through
        /// TaxTicketCountByFlowNoCompletedEventArgs.
        /// </summary>
        private void OnTaxTicketCountByFlowNoOperationCompleted(object arg) {
            if ((this.TaxTicketCountByFlowNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TaxTicketCountByFlowNoCompleted(this, new TaxTicketCountByFlowNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.example/FindByFlowNo", RequestNamespace="http://shop.example/", ResponseNamespace="http://shop.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RptTaxTicketMasterDTO[] FindByFlowNo(string flow_no) {
            // The reply is an array of ticket masters. The cast passes null through unchanged, so
            // callers should handle null as well as an empty array.
            object[] results = this.Invoke("FindByFlowNo", new object[] {
                        flow_no});
            // No copy or filtering is done on this side; the array is returned as deserialized.
            return ((RptTaxTicketMasterDTO[])(results[0]));
        }
        
        /// <remarks/>
        public void FindByFlowNoAsync(string flow_no) {
            // Forwards with a null userState.
            this.FindByFlowNoAsync(flow_no, null);
        }
        
        /// <remarks/>
        public void FindByFlowNoAsync(string flow_no, object userState) {
            if ((this.FindByFlowNoOperationCompleted == null)) {
                this.FindByFlowNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindByFlowNoOperationCompleted);
            }
            // flow_no is sent alone, as in the blocking call.
            this.InvokeAsync("FindByFlowNo", new object[] {
                        flow_no}, this.FindByFlowNoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for FindByFlowNo. It does nothing without subscribers.
        /// </summary>
        private void OnFindByFlowNoOperationCompleted(object arg) {
            if ((this.FindByFlowNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindByFlowNoCompleted(this, new FindByFlowNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.example/FindUnDestroyByKey", RequestNamespace="http://shop.example/", ResponseNamespace="http://shop.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RptTaxTicketMasterDTO[] FindUnDestroyByKey(string key) {
            // key is sent as is; which records it matches is decided by the server operation named
            // here.
            object[] results = this.Invoke("FindUnDestroyByKey", new object[] {
                        key});
            // The deserialized array is returned directly; it may be null.
            return ((RptTaxTicketMasterDTO[])(results[0]));
        }
        
        /// <remarks/>
        public void FindUnDestroyByKeyAsync(string key) {
            // Starts the async lookup without user state.
            this.FindUnDestroyByKeyAsync(key, null);
        }
        
        /// <remarks/>
        public void FindUnDestroyByKeyAsync(string key, object userState) {
            if ((this.FindUnDestroyByKeyOperationCompleted == null)) {
                this.FindUnDestroyByKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindUnDestroyByKeyOperationCompleted);
            }
            // Same single-value request as the synchronous overload.
            this.InvokeAsync("FindUnDestroyByKey", new object[] {
                        key}, this.FindUnDestroyByKeyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the array result to FindUnDestroyByKeyCompleted subscribers.
        /// </summary>
        private void OnFindUnDestroyByKeyOperationCompleted(object arg) {
            if ((this.FindUnDestroyByKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindUnDestroyByKeyCompleted(this, new FindUnDestroyByKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.example/FindDestroyByKey", RequestNamespace="http://shop.example/", ResponseNamespace="http://shop.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RptTaxTicketMasterDTO[] FindDestroyByKey(string key) {
            // The request has the same shape as FindUnDestroyByKey; only the operation name
            // differs. Swapping the string would silently query the other set.
            object[] results = this.Invoke("FindDestroyByKey", new object[] {
                        key});
            // The cast mirrors the sibling lookup: the array or null.
            return ((RptTaxTicketMasterDTO[])(results[0]));
        }
        
        /// <remarks/>
        public void FindDestroyByKeyAsync(string key) {
            // Null userState shorthand.
            this.FindDestroyByKeyAsync(key, null);
        }
        
        /// <remarks/>
        public void FindDestroyByKeyAsync(string key, object userState) {
            if ((this.FindDestroyByKeyOperationCompleted == null)) {
                this.FindDestroyByKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindDestroyByKeyOperationCompleted);
            }
            // One value, key, in the same position as the blocking call.
            this.InvokeAsync("FindDestroyByKey", new object[] {
                        key}, this.FindDestroyByKeyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises FindDestroyByKeyCompleted with the reply array and completion flags.
        /// </summary>
        private void OnFindDestroyByKeyOperationCompleted(object arg) {
            if ((this.FindDestroyByKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindDestroyByKeyCompleted(this, new FindDestroyByKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.example/TaxTicketFirstOrDefault", RequestNamespace="http://shop.example/", ResponseNamespace="http://shop.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RptTaxTicketMasterDTO TaxTicketFirstOrDefault(string flow_no) {
            // Returns a single DTO rather than an array, and gives null when the reply element is
            // null.
            object[] results = this.Invoke("TaxTicketFirstOrDefault", new object[] {
                        flow_no});
            // Callers must check for null before reading fields, since no default object is built
            // here.
            return ((RptTaxTicketMasterDTO)(results[0]));
        }
        
        /// <remarks/>
        public void TaxTicketFirstOrDefaultAsync(string flow_no) {
            // Forwards with no user state.
            this.TaxTicketFirstOrDefaultAsync(flow_no, null);
        }
        
        /// <remarks/>
        public void TaxTicketFirstOrDefaultAsync(string flow_no, object userState) {
            if ((this.TaxTicketFirstOrDefaultOperationCompleted == null)) {
                this.TaxTicketFirstOrDefaultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaxTicketFirstOrDefaultOperationCompleted);
            }
            // Single flow_no argument, as in the blocking overload.
            this.InvokeAsync("TaxTicketFirstOrDefault", new object[] {
                        flow_no}, this.TaxTicketFirstOrDefaultOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the single-ticket result to TaxTicketFirstOrDefaultCompleted subscribers.
        /// </summary>
        private void OnTaxTicketFirstOrDefaultOperationCompleted(object arg) {
            if ((this.TaxTicketFirstOrDefaultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TaxTicketFirstOrDefaultCompleted(this, new TaxTicketFirstOrDefaultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.example/FindSaleFlow", RequestNamespace="http://shop.example/", ResponseNamespace="http://shop.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable FindSaleFlow(string flow_no) {
            // Shares its argument, flow_no, with the ticket lookups but returns a DataTable
            // instead of DTOs.
            object[] results = this.Invoke("FindSaleFlow", new object[] {
                        flow_no});
            // A null element gives a null table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void FindSaleFlowAsync(string flow_no) {
            // Shorthand with a null userState.
            this.FindSaleFlowAsync(flow_no, null);
        }
        
        /// <remarks/>
        public void FindSaleFlowAsync(string flow_no, object userState) {
            if ((this.FindSaleFlowOperationCompleted == null)) {
                this.FindSaleFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindSaleFlowOperationCompleted);
            }
            // The request body matches the synchronous FindSaleFlow call.
            this.InvokeAsync("FindSaleFlow", new object[] {
                        flow_no}, this.FindSaleFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the reply in FindSaleFlowCompletedEventArgs when a handler is attached.
        /// </summary>
        private void OnFindSaleFlowOperationCompleted(object arg) {
            if ((this.FindSaleFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindSaleFlowCompleted(this, new FindSaleFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.example/FindTicketDetail", RequestNamespace="http://shop.example/", ResponseNamespace="http://shop.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable FindTicketDetail(string ticket_no) {
            // Keyed by ticket_no, not flow_no, unlike the surrounding lookups.
            object[] results = this.Invoke("FindTicketDetail", new object[] {
                        ticket_no});
            // The detail rows come back as a DataTable from element 0, or null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void FindTicketDetailAsync(string ticket_no) {
            // Forwards with a null userState.
            this.FindTicketDetailAsync(ticket_no, null);
        }
        
        /// <remarks/>
        public void FindTicketDetailAsync(string ticket_no, object userState) {
            if ((this.FindTicketDetailOperationCompleted == null)) {
                this.FindTicketDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindTicketDetailOperationCompleted);
            }
            // ticket_no is the only request value.
            this.InvokeAsync("FindTicketDetail", new object[] {
                        ticket_no}, this.FindTicketDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the detail table and completion state to FindTicketDetailCompleted.
        /// </summary>
        private void OnFindTicketDetailOperationCompleted(object arg) {
            if ((this.FindTicketDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindTicketDetailCompleted(this, new FindTicketDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.example/FaceCardId_ex", RequestNamespace="http://shop.example/", ResponseNamespace="http://shop.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string FaceCardId_ex(string faceId, string cardId) {
            // faceId comes first and cardId second; with wrapped parameters the element names
            // follow these parameter names.
            object[] results = this.Invoke("FaceCardId_ex", new object[] {
                        faceId,
                        cardId});
            // The reply string is cast from element 0; null passes through unchanged.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void FaceCardId_exAsync(string faceId, string cardId) {
            // Shorthand that starts the call without user state.
            this.FaceCardId_exAsync(faceId, cardId, null);
        }
        
        /// <remarks/>
        public void FaceCardId_exAsync(string faceId, string cardId, object userState) {
            // The delegate is created once and reused for later calls on this proxy.
            if ((this.FaceCardId_exOperationCompleted == null)) {
                this.FaceCardId_exOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFaceCardId_exOperationCompleted);
            }
            // Both strings keep the order of the synchronous call.
            this.InvokeAsync("FaceCardId_ex", new object[] {
                        faceId,
                        cardId}, this.FaceCardId_exOperationCompleted, userState);
        }
        
        /// <summary>
        /// Final completion handler: raises FaceCardId_exCompleted with the reply string inside
        /// Results, or with Error set if the call failed.
        /// </summary>
        private void OnFaceCardId_exOperationCompleted(object arg) {
            if ((this.FaceCardId_exCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FaceCardId_exCompleted(this, new FaceCardId_exCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
