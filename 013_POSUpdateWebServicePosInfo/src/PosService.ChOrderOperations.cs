/*
 * Client-side proxy calls for a SOAP web service whose operations cover sale-price changes, VIP
 * card queries and birthday-discount checks, CH order lookups and updates, JiCi consumption and
 * refunds, and sheet lists. Every operation follows one pattern: a blocking method packs its
 * arguments into an object array in parameter order, hands it to the inherited Invoke together
 * with the operation name, and casts the first returned element to the declared result type. Each
 * Async overload without userState forwards null to the overload that takes one. That overload
 * creates its completion callback once per client instance, then starts the call through
 * InvokeAsync. When the call ends, the matching On...OperationCompleted method unpacks the
 * InvokeCompletedEventArgs and raises the corresponding Completed event, if anyone has subscribed.
 */
namespace POSUpdate.WebServicePosInfo {
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Starts GetPosLuggageJTHByFlowNo without blocking, with flow_no as the only request
        /// argument. userState comes back unchanged in the completion event args, so a caller can
        /// tell overlapping calls apart or pass the same object to the inherited CancelAsync.
        /// </summary>
        public void GetPosLuggageJTHByFlowNoAsync(string flow_no, object userState) {
            // The callback delegate is built on the first async call only and kept, so the second
            // and later calls on this client instance reuse that one delegate instead of
            // allocating a new one.
            if ((this.GetPosLuggageJTHByFlowNoOperationCompleted == null)) {
                this.GetPosLuggageJTHByFlowNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPosLuggageJTHByFlowNoOperationCompleted);
            }
            // InvokeAsync returns at once. When the call finishes, the base class posts the
            // completion callback through the synchronization context captured at the start, so in
            // a UI application the event normally arrives on the thread that made this call.
            this.InvokeAsync("GetPosLuggageJTHByFlowNo", new object[] {
                        flow_no}, this.GetPosLuggageJTHByFlowNoOperationCompleted, userState);
        }

        /// <summary>
        /// Runs once per asynchronous call, whether it succeeded, faulted or was cancelled; arg is
        /// always the InvokeCompletedEventArgs built by the base class, which is why the cast below
        /// is unconditional.
        /// </summary>
        private void OnGetPosLuggageJTHByFlowNoOperationCompleted(object arg) {
            // With no handler attached, the outcome is dropped without notice, including any
            // server fault or transport error, because errors travel only inside the event args.
            if ((this.GetPosLuggageJTHByFlowNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed along next to Results so the handler can check
                // them before trusting the results array, which is not filled in when the call
                // failed.
                this.GetPosLuggageJTHByFlowNoCompleted(this, new GetPosLuggageJTHByFlowNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The first string is sent as the SOAPAction header. Literal use with the Wrapped style
        /// puts the arguments, as child elements, inside one element named after the operation in
        /// the given request namespace, and the response is read back the same way.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.posservice.example/ChangeSalePrice", RequestNamespace="http://ishop4.posservice.example/", ResponseNamespace="http://ishop4.posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ChangeSalePrice(string itemNo, string branchNo, string operID, decimal oldSalePrice, decimal newSalePrice, string computerName, string vipType, decimal oldVipPrice, decimal newVipPrice, ref string errorMsg) {
            // Invoke serializes this array by position against this method's own parameter list,
            // so the order here must match the signature. errorMsg is sent as well because it is a
            // ref parameter and therefore travels both ways. A server fault surfaces here as an
            // exception thrown by Invoke, not as a false result.
            object[] results = this.Invoke("ChangeSalePrice", new object[] {
                        itemNo,
                        branchNo,
                        operID,
                        oldSalePrice,
                        newSalePrice,
                        computerName,
                        vipType,
                        oldVipPrice,
                        newVipPrice,
                        errorMsg});
            // The reply carries the updated ref value as a second element after the return value.
            // For example, a reply of false plus a message returns false and overwrites errorMsg
            // with that message. The caller's original errorMsg is replaced whenever Invoke
            // returns, even on success.
            errorMsg = ((string)(results[1]));
            // The bool return value always sits first in the results array, ahead of any ref
            // values, so index 0 here and index 1 above must not be swapped.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// errorMsg is taken by value in the async overloads. The server's updated message can
        /// therefore reach the caller only through the Results handed to
        /// ChangeSalePriceCompletedEventArgs, never through this argument.
        /// </summary>
        public void ChangeSalePriceAsync(string itemNo, string branchNo, string operID, decimal oldSalePrice, decimal newSalePrice, string computerName, string vipType, decimal oldVipPrice, decimal newVipPrice, string errorMsg) {
            // Passing null as userState means the completion event cannot distinguish this call
            // from other calls started the same way.
            this.ChangeSalePriceAsync(itemNo, branchNo, operID, oldSalePrice, newSalePrice, computerName, vipType, oldVipPrice, newVipPrice, errorMsg, null);
        }

        public void ChangeSalePriceAsync(string itemNo, string branchNo, string operID, decimal oldSalePrice, decimal newSalePrice, string computerName, string vipType, decimal oldVipPrice, decimal newVipPrice, string errorMsg, object userState) {
            // Same lazy creation as the other async starters: the first call stores the delegate
            // and every later call reuses it.
            if ((this.ChangeSalePriceOperationCompleted == null)) {
                this.ChangeSalePriceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangeSalePriceOperationCompleted);
            }
            // The ten arguments follow the blocking ChangeSalePrice order exactly, because both
            // calls are serialized against the same SOAP method description.
            this.InvokeAsync("ChangeSalePrice", new object[] {
                        itemNo,
                        branchNo,
                        operID,
                        oldSalePrice,
                        newSalePrice,
                        computerName,
                        vipType,
                        oldVipPrice,
                        newVipPrice,
                        errorMsg}, this.ChangeSalePriceOperationCompleted, userState);
        }

        /// <summary>
        /// Raises ChangeSalePriceCompleted with the full results array, which holds both the bool
        /// and the returned message when the call succeeded.
        /// </summary>
        private void OnChangeSalePriceOperationCompleted(object arg) {
            if ((this.ChangeSalePriceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangeSalePriceCompleted(this, new ChangeSalePriceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same Literal, Wrapped binding as the other operations; only the SOAPAction and the
        /// wrapper element name differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.posservice.example/GetVipSaleOfThree", RequestNamespace="http://ishop4.posservice.example/", ResponseNamespace="http://ishop4.posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVipSaleOfThree(string card_id) {
            // A single card_id string is the whole request; no client-side check is made on its
            // format or emptiness.
            object[] results = this.Invoke("GetVipSaleOfThree", new object[] {
                        card_id});
            // A DataTable cast of a null first result yields null rather than throwing, so a
            // missing table reaches the caller as null and must be checked before rows are read.
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetVipSaleOfThreeAsync(string card_id) {
            // Convenience overload that starts the same call with no user state.
            this.GetVipSaleOfThreeAsync(card_id, null);
        }

        public void GetVipSaleOfThreeAsync(string card_id, object userState) {
            // The callback is created on the first call and reused for every later
            // GetVipSaleOfThree call on this instance.
            if ((this.GetVipSaleOfThreeOperationCompleted == null)) {
                this.GetVipSaleOfThreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipSaleOfThreeOperationCompleted);
            }
            this.InvokeAsync("GetVipSaleOfThree", new object[] {
                        card_id}, this.GetVipSaleOfThreeOperationCompleted, userState);
        }

        /// <summary>
        /// Wraps the raw results in GetVipSaleOfThreeCompletedEventArgs only when a handler is
        /// attached.
        /// </summary>
        private void OnGetVipSaleOfThreeOperationCompleted(object arg) {
            if ((this.GetVipSaleOfThreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipSaleOfThreeCompleted(this, new GetVipSaleOfThreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        //更加跨店条件查找中台调拨单
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.posservice.example/GetCHOrderNewByWhere", RequestNamespace="http://ishop4.posservice.example/", ResponseNamespace="http://ishop4.posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCHOrderNewByWhere(string currentBranchNo, string branchNo, string strwhere) {
            // currentBranchNo, branchNo and strwhere travel as three separate string elements in
            // this order. strwhere is passed to the server as plain text, unchanged by this
            // method.
            object[] results = this.Invoke("GetCHOrderNewByWhere", new object[] {
                        currentBranchNo,
                        branchNo,
                        strwhere});
            // The returned table is whatever the server built for those filters; an empty result
            // still arrives as a table or null, never as an exception.
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetCHOrderNewByWhereAsync(string currentBranchNo, string branchNo, string strwhere) {
            // Delegates to the userState overload with null.
            this.GetCHOrderNewByWhereAsync(currentBranchNo, branchNo, strwhere, null);
        }

        public void GetCHOrderNewByWhereAsync(string currentBranchNo, string branchNo, string strwhere, object userState) {
            // Lazily builds and stores the completion delegate for this operation.
            if ((this.GetCHOrderNewByWhereOperationCompleted == null)) {
                this.GetCHOrderNewByWhereOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCHOrderNewByWhereOperationCompleted);
            }
            this.InvokeAsync("GetCHOrderNewByWhere", new object[] {
                        currentBranchNo,
                        branchNo,
                        strwhere}, this.GetCHOrderNewByWhereOperationCompleted, userState);
        }

        /// <summary>
        /// Raises GetCHOrderNewByWhereCompleted so the table can be read from the event args once
        /// Error and Cancelled have been checked.
        /// </summary>
        private void OnGetCHOrderNewByWhereOperationCompleted(object arg) {
            if ((this.GetCHOrderNewByWhereCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCHOrderNewByWhereCompleted(this, new GetCHOrderNewByWhereCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.posservice.example/UploadVipBirthdayPlanFlow", RequestNamespace="http://ishop4.posservice.example/", ResponseNamespace="http://ishop4.posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadVipBirthdayPlanFlow(System.Data.DataTable dtFlow) {
            // The DataTable is serialized with its schema and rows into the request. DataTable's
            // XML form needs a TableName, so an unnamed table makes serialization fail inside
            // Invoke while the request is being written.
            object[] results = this.Invoke("UploadVipBirthdayPlanFlow", new object[] {
                        dtFlow});
            // The bool is unboxed from the first result; there is no second element carrying a
            // reason for a false reply.
            return ((bool)(results[0]));
        }

        public void UploadVipBirthdayPlanFlowAsync(System.Data.DataTable dtFlow) {
            // Forwards with a null userState.
            this.UploadVipBirthdayPlanFlowAsync(dtFlow, null);
        }

        public void UploadVipBirthdayPlanFlowAsync(System.Data.DataTable dtFlow, object userState) {
            // Creates the completion delegate only on first use.
            if ((this.UploadVipBirthdayPlanFlowOperationCompleted == null)) {
                this.UploadVipBirthdayPlanFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadVipBirthdayPlanFlowOperationCompleted);
            }
            this.InvokeAsync("UploadVipBirthdayPlanFlow", new object[] {
                        dtFlow}, this.UploadVipBirthdayPlanFlowOperationCompleted, userState);
        }

        /// <summary>
        /// Raises UploadVipBirthdayPlanFlowCompleted with the server's bool packed in Results.
        /// </summary>
        private void OnUploadVipBirthdayPlanFlowOperationCompleted(object arg) {
            if ((this.UploadVipBirthdayPlanFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadVipBirthdayPlanFlowCompleted(this, new UploadVipBirthdayPlanFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.posservice.example/IsTheMembersEnjoyedABirthdayDiscount", RequestNamespace="http://ishop4.posservice.example/", ResponseNamespace="http://ishop4.posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsTheMembersEnjoyedABirthdayDiscount(string vipCardId) {
            // Sends the vipCardId string alone and returns the server's yes/no answer unchanged.
            object[] results = this.Invoke("IsTheMembersEnjoyedABirthdayDiscount", new object[] {
                        vipCardId});
            return ((bool)(results[0]));
        }

        public void IsTheMembersEnjoyedABirthdayDiscountAsync(string vipCardId) {
            // Starts the same check asynchronously with no user state.
            this.IsTheMembersEnjoyedABirthdayDiscountAsync(vipCardId, null);
        }

        public void IsTheMembersEnjoyedABirthdayDiscountAsync(string vipCardId, object userState) {
            // The first call creates the delegate; later calls reuse it.
            if ((this.IsTheMembersEnjoyedABirthdayDiscountOperationCompleted == null)) {
                this.IsTheMembersEnjoyedABirthdayDiscountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsTheMembersEnjoyedABirthdayDiscountOperationCompleted);
            }
            this.InvokeAsync("IsTheMembersEnjoyedABirthdayDiscount", new object[] {
                        vipCardId}, this.IsTheMembersEnjoyedABirthdayDiscountOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards the result, error and cancellation state to
        /// IsTheMembersEnjoyedABirthdayDiscountCompleted subscribers.
        /// </summary>
        private void OnIsTheMembersEnjoyedABirthdayDiscountOperationCompleted(object arg) {
            if ((this.IsTheMembersEnjoyedABirthdayDiscountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsTheMembersEnjoyedABirthdayDiscountCompleted(this, new IsTheMembersEnjoyedABirthdayDiscountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.posservice.example/GetToRetCHOrderByWhere", RequestNamespace="http://ishop4.posservice.example/", ResponseNamespace="http://ishop4.posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetToRetCHOrderByWhere(string currentBranchNo, string branchNo, string strwhere) {
            // Same three-string request shape as GetCHOrderNewByWhere, sent under a different
            // operation name, so the two methods can't share a SOAPAction.
            object[] results = this.Invoke("GetToRetCHOrderByWhere", new object[] {
                        currentBranchNo,
                        branchNo,
                        strwhere});
            // Null passes through the cast unchanged when no table is returned.
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetToRetCHOrderByWhereAsync(string currentBranchNo, string branchNo, string strwhere) {
            this.GetToRetCHOrderByWhereAsync(currentBranchNo, branchNo, strwhere, null);
        }

        public void GetToRetCHOrderByWhereAsync(string currentBranchNo, string branchNo, string strwhere, object userState) {
            // Lazy, once-per-instance callback creation, as in the other starters.
            if ((this.GetToRetCHOrderByWhereOperationCompleted == null)) {
                this.GetToRetCHOrderByWhereOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetToRetCHOrderByWhereOperationCompleted);
            }
            this.InvokeAsync("GetToRetCHOrderByWhere", new object[] {
                        currentBranchNo,
                        branchNo,
                        strwhere}, this.GetToRetCHOrderByWhereOperationCompleted, userState);
        }

        /// <summary>
        /// Raises GetToRetCHOrderByWhereCompleted only when a handler exists.
        /// </summary>
        private void OnGetToRetCHOrderByWhereOperationCompleted(object arg) {
            if ((this.GetToRetCHOrderByWhereCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetToRetCHOrderByWhereCompleted(this, new GetToRetCHOrderByWhereCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.posservice.example/DealCHOrder", RequestNamespace="http://ishop4.posservice.example/", ResponseNamespace="http://ishop4.posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DealCHOrder(string sheet_no, string orderState, string backReason) {
            // Sends sheet_no, orderState and backReason as strings. The reply is only a bool, so
            // the reason behind a false result is not available to the caller.
            object[] results = this.Invoke("DealCHOrder", new object[] {
                        sheet_no,
                        orderState,
                        backReason});
            return ((bool)(results[0]));
        }

        public void DealCHOrderAsync(string sheet_no, string orderState, string backReason) {
            // Null userState overload.
            this.DealCHOrderAsync(sheet_no, orderState, backReason, null);
        }

        public void DealCHOrderAsync(string sheet_no, string orderState, string backReason, object userState) {
            // Stores the delegate on first use so repeated calls share it.
            if ((this.DealCHOrderOperationCompleted == null)) {
                this.DealCHOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDealCHOrderOperationCompleted);
            }
            this.InvokeAsync("DealCHOrder", new object[] {
                        sheet_no,
                        orderState,
                        backReason}, this.DealCHOrderOperationCompleted, userState);
        }

        /// <summary>
        /// Wraps the bool outcome in DealCHOrderCompletedEventArgs for subscribers.
        /// </summary>
        private void OnDealCHOrderOperationCompleted(object arg) {
            if ((this.DealCHOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DealCHOrderCompleted(this, new DealCHOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.posservice.example/DealCHOrderDeatil", RequestNamespace="http://ishop4.posservice.example/", ResponseNamespace="http://ishop4.posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DealCHOrderDeatil(string sheet_no, string item_no, decimal num_price, decimal num_num) {
            // num_price and num_num are decimals and are written as xsd:decimal, so a value such
            // as 12.50 keeps its decimal digits exactly instead of passing through floating point.
            object[] results = this.Invoke("DealCHOrderDeatil", new object[] {
                        sheet_no,
                        item_no,
                        num_price,
                        num_num});
            // The server's bool comes back as the only result.
            return ((bool)(results[0]));
        }

        public void DealCHOrderDeatilAsync(string sheet_no, string item_no, decimal num_price, decimal num_num) {
            this.DealCHOrderDeatilAsync(sheet_no, item_no, num_price, num_num, null);
        }

        public void DealCHOrderDeatilAsync(string sheet_no, string item_no, decimal num_price, decimal num_num, object userState) {
            // Same lazy delegate creation as the other operations.
            if ((this.DealCHOrderDeatilOperationCompleted == null)) {
                this.DealCHOrderDeatilOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDealCHOrderDeatilOperationCompleted);
            }
            this.InvokeAsync("DealCHOrderDeatil", new object[] {
                        sheet_no,
                        item_no,
                        num_price,
                        num_num}, this.DealCHOrderDeatilOperationCompleted, userState);
        }

        /// <summary>
        /// Raises DealCHOrderDeatilCompleted with the raw results array.
        /// </summary>
        private void OnDealCHOrderDeatilOperationCompleted(object arg) {
            if ((this.DealCHOrderDeatilCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DealCHOrderDeatilCompleted(this, new DealCHOrderDeatilCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        //修改调拨单状态
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.posservice.example/UpdateCHOrderNewState", RequestNamespace="http://ishop4.posservice.example/", ResponseNamespace="http://ishop4.posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateCHOrderNewState(string strType, string sheet_no, string curFlowID, string modify_oper) {
            // The four strings are sent in declaration order: strType, sheet_no, curFlowID,
            // modify_oper. Swapping two of them would still serialize without error but would send
            // each value under the wrong element name.
            object[] results = this.Invoke("UpdateCHOrderNewState", new object[] {
                        strType,
                        sheet_no,
                        curFlowID,
                        modify_oper});
            return ((bool)(results[0]));
        }

        public void UpdateCHOrderNewStateAsync(string strType, string sheet_no, string curFlowID, string modify_oper) {
            // Forwards with a null userState.
            this.UpdateCHOrderNewStateAsync(strType, sheet_no, curFlowID, modify_oper, null);
        }

        public void UpdateCHOrderNewStateAsync(string strType, string sheet_no, string curFlowID, string modify_oper, object userState) {
            // The first call creates the delegate; later calls reuse it.
            if ((this.UpdateCHOrderNewStateOperationCompleted == null)) {
                this.UpdateCHOrderNewStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCHOrderNewStateOperationCompleted);
            }
            this.InvokeAsync("UpdateCHOrderNewState", new object[] {
                        strType,
                        sheet_no,
                        curFlowID,
                        modify_oper}, this.UpdateCHOrderNewStateOperationCompleted, userState);
        }

        /// <summary>
        /// Raises UpdateCHOrderNewStateCompleted only when subscribed.
        /// </summary>
        private void OnUpdateCHOrderNewStateOperationCompleted(object arg) {
            if ((this.UpdateCHOrderNewStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateCHOrderNewStateCompleted(this, new UpdateCHOrderNewStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        //查询调拨单商品详情
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.posservice.example/GetCHOrderNewDetail", RequestNamespace="http://ishop4.posservice.example/", ResponseNamespace="http://ishop4.posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCHOrderNewDetail(string sheet_no) {
            // Looks up one sheet_no and returns the server's table as the first result.
            object[] results = this.Invoke("GetCHOrderNewDetail", new object[] {
                        sheet_no});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetCHOrderNewDetailAsync(string sheet_no) {
            this.GetCHOrderNewDetailAsync(sheet_no, null);
        }

        public void GetCHOrderNewDetailAsync(string sheet_no, object userState) {
            // Lazy delegate creation for GetCHOrderNewDetail.
            if ((this.GetCHOrderNewDetailOperationCompleted == null)) {
                this.GetCHOrderNewDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCHOrderNewDetailOperationCompleted);
            }
            this.InvokeAsync("GetCHOrderNewDetail", new object[] {
                        sheet_no}, this.GetCHOrderNewDetailOperationCompleted, userState);
        }

        /// <summary>
        /// Passes Results, Error, Cancelled and UserState to GetCHOrderNewDetailCompletedEventArgs.
        /// </summary>
        private void OnGetCHOrderNewDetailOperationCompleted(object arg) {
            if ((this.GetCHOrderNewDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCHOrderNewDetailCompleted(this, new GetCHOrderNewDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.posservice.example/CheckNewChOrderNew", RequestNamespace="http://ishop4.posservice.example/", ResponseNamespace="http://ishop4.posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CheckNewChOrderNew(string branchNo) {
            // The only operation in this group that returns a string; branchNo is its sole
            // argument.
            object[] results = this.Invoke("CheckNewChOrderNew", new object[] {
                        branchNo});
            // A missing string in the reply reaches the caller as null, which the cast passes
            // through.
            return ((string)(results[0]));
        }

        public void CheckNewChOrderNewAsync(string branchNo) {
            this.CheckNewChOrderNewAsync(branchNo, null);
        }

        public void CheckNewChOrderNewAsync(string branchNo, object userState) {
            // Creates the completion delegate once and keeps it.
            if ((this.CheckNewChOrderNewOperationCompleted == null)) {
                this.CheckNewChOrderNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckNewChOrderNewOperationCompleted);
            }
            this.InvokeAsync("CheckNewChOrderNew", new object[] {
                        branchNo}, this.CheckNewChOrderNewOperationCompleted, userState);
        }

        /// <summary>
        /// Raises CheckNewChOrderNewCompleted with the string result packed in Results.
        /// </summary>
        private void OnCheckNewChOrderNewOperationCompleted(object arg) {
            if ((this.CheckNewChOrderNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckNewChOrderNewCompleted(this, new CheckNewChOrderNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.posservice.example/JiCiConsume", RequestNamespace="http://ishop4.posservice.example/", ResponseNamespace="http://ishop4.posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool JiCiConsume(t_rm_vip_stored_saleflow sflow) {
            // The whole sflow object is serialized into the request as a single element. The reply
            // is a plain bool with no error text.
            object[] results = this.Invoke("JiCiConsume", new object[] {
                        sflow});
            return ((bool)(results[0]));
        }

        public void JiCiConsumeAsync(t_rm_vip_stored_saleflow sflow) {
            // Starts JiCiConsume with no user state.
            this.JiCiConsumeAsync(sflow, null);
        }

        public void JiCiConsumeAsync(t_rm_vip_stored_saleflow sflow, object userState) {
            // Lazy delegate creation, shared by every JiCiConsume async call on this instance.
            if ((this.JiCiConsumeOperationCompleted == null)) {
                this.JiCiConsumeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnJiCiConsumeOperationCompleted);
            }
            this.InvokeAsync("JiCiConsume", new object[] {
                        sflow}, this.JiCiConsumeOperationCompleted, userState);
        }

        /// <summary>
        /// Raises JiCiConsumeCompleted only when a handler is attached.
        /// </summary>
        private void OnJiCiConsumeOperationCompleted(object arg) {
            if ((this.JiCiConsumeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.JiCiConsumeCompleted(this, new JiCiConsumeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.posservice.example/JiCiRetOrder", RequestNamespace="http://ishop4.posservice.example/", ResponseNamespace="http://ishop4.posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool JiCiRetOrder(t_rm_vip_stored_saleflow sflow, string flow_no, string pay_way) {
            // Sends the same kind of sflow payload as JiCiConsume, followed by flow_no and pay_way
            // in that order.
            object[] results = this.Invoke("JiCiRetOrder", new object[] {
                        sflow,
                        flow_no,
                        pay_way});
            return ((bool)(results[0]));
        }

        public void JiCiRetOrderAsync(t_rm_vip_stored_saleflow sflow, string flow_no, string pay_way) {
            this.JiCiRetOrderAsync(sflow, flow_no, pay_way, null);
        }

        public void JiCiRetOrderAsync(t_rm_vip_stored_saleflow sflow, string flow_no, string pay_way, object userState) {
            // The first call builds the delegate; later calls reuse it.
            if ((this.JiCiRetOrderOperationCompleted == null)) {
                this.JiCiRetOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnJiCiRetOrderOperationCompleted);
            }
            this.InvokeAsync("JiCiRetOrder", new object[] {
                        sflow,
                        flow_no,
                        pay_way}, this.JiCiRetOrderOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards the bool outcome to JiCiRetOrderCompleted subscribers.
        /// </summary>
        private void OnJiCiRetOrderOperationCompleted(object arg) {
            if ((this.JiCiRetOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.JiCiRetOrderCompleted(this, new JiCiRetOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        //上传计次办卡超次、或者次卡退卡退款的审批单状态
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.posservice.example/UpJiCiApprovedSheet", RequestNamespace="http://ishop4.posservice.example/", ResponseNamespace="http://ishop4.posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpJiCiApprovedSheet(string sheetNo, string validate, string custNo) {
            // sheetNo, validate and custNo are sent as three strings in this order.
            object[] results = this.Invoke("UpJiCiApprovedSheet", new object[] {
                        sheetNo,
                        validate,
                        custNo});
            // The result is unboxed as an int, so the boxed first element must be exactly an int
            // for the cast to succeed.
            return ((int)(results[0]));
        }

        public void UpJiCiApprovedSheetAsync(string sheetNo, string validate, string custNo) {
            this.UpJiCiApprovedSheetAsync(sheetNo, validate, custNo, null);
        }

        public void UpJiCiApprovedSheetAsync(string sheetNo, string validate, string custNo, object userState) {
            // Stores the completion delegate on first use.
            if ((this.UpJiCiApprovedSheetOperationCompleted == null)) {
                this.UpJiCiApprovedSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpJiCiApprovedSheetOperationCompleted);
            }
            this.InvokeAsync("UpJiCiApprovedSheet", new object[] {
                        sheetNo,
                        validate,
                        custNo}, this.UpJiCiApprovedSheetOperationCompleted, userState);
        }

        /// <summary>
        /// Raises UpJiCiApprovedSheetCompleted with the int result inside Results.
        /// </summary>
        private void OnUpJiCiApprovedSheetOperationCompleted(object arg) {
            if ((this.UpJiCiApprovedSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpJiCiApprovedSheetCompleted(this, new UpJiCiApprovedSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.posservice.example/GetSheetList", RequestNamespace="http://ishop4.posservice.example/", ResponseNamespace="http://ishop4.posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSheetList(string TransNO, string BranchNO, string SheetNO, int Status, System.DateTime StartDate, System.DateTime EndDate) {
            // Status is sent as an int and StartDate and EndDate as xsd:dateTime. The Kind of each
            // DateTime decides whether a time-zone offset is written, so Local, Utc and
            // Unspecified values of the same clock time can reach the server differently.
            object[] results = this.Invoke("GetSheetList", new object[] {
                        TransNO,
                        BranchNO,
                        SheetNO,
                        Status,
                        StartDate,
                        EndDate});
            // Returns the table as the first result, or null if none came back.
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetSheetListAsync(string TransNO, string BranchNO, string SheetNO, int Status, System.DateTime StartDate, System.DateTime EndDate) {
            // Forwards all six filters with a null userState.
            this.GetSheetListAsync(TransNO, BranchNO, SheetNO, Status, StartDate, EndDate, null);
        }

        public void GetSheetListAsync(string TransNO, string BranchNO, string SheetNO, int Status, System.DateTime StartDate, System.DateTime EndDate, object userState) {
            // Lazily creates the delegate for GetSheetList, as for every other operation here.
            if ((this.GetSheetListOperationCompleted == null)) {
                this.GetSheetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSheetListOperationCompleted);
            }
            // The six arguments keep the blocking GetSheetList order so the shared serialization
            // lines up.
            this.InvokeAsync("GetSheetList", new object[] {
                        TransNO,
                        BranchNO,
                        SheetNO,
                        Status,
                        StartDate,
                        EndDate}, this.GetSheetListOperationCompleted, userState);
        }

        /// <summary>
        /// Raises GetSheetListCompleted with the table in Results, or with Error set when the call
        /// failed.
        /// </summary>
        private void OnGetSheetListOperationCompleted(object arg) {
            if ((this.GetSheetListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSheetListCompleted(this, new GetSheetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
