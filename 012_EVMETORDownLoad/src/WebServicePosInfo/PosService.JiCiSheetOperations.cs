/*
 * Exposes a set of remote SOAP operations as client methods on the PosService proxy, one group of
 * members per operation. For each operation, a blocking method packs its arguments in signature
 * order into an object array, passes them to SoapHttpClientProtocol.Invoke, and casts the first
 * returned element to the declared return type. A pair of Async overloads starts the same request
 * without blocking; the shorter overload forwards with a null user state. The longer overload
 * creates a SendOrPostCallback field on first use and hands it to InvokeAsync. For every operation
 * except JiCiRetOrder, a private handler then wraps the InvokeCompletedEventArgs in an
 * operation-specific args object and raises the matching Completed event if anyone has subscribed.
 * The callback fields and events are per-instance, so all calls to one operation on one proxy
 * share them.
 */
namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The attribute sets the SOAP action header, the namespace of the request and response
        /// wrapper elements, and literal, wrapped serialization. The request body is a single
        /// element named after the operation, and its children are the parameters in declared
        /// order. These values must match the service's description or the request will not be
        /// recognised.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetJiCiSheetList", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJiCiSheetList(string sheetNo, string telNo, string custNo, int approveFlag, System.DateTime startDate, System.DateTime endDate) {
            // Invoke looks up this method's metadata by the name string, so the string must equal
            // the method's own name. The array elements are matched to the parameters by position,
            // so their order must follow the signature. The call blocks until the response arrives
            // and throws if the HTTP request fails or the service answers with a SOAP fault.
            object[] results = this.Invoke("GetJiCiSheetList", new object[] {
                        sheetNo,
                        telNo,
                        custNo,
                        approveFlag,
                        startDate,
                        endDate});
            // Index 0 of results is the operation's return value. With no out parameters, it is
            // the only element, and the cast yields the DataTable read from the response.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state, so handlers of the Completed event see UserState as null and
        /// cannot use it to tell this call from other pending ones.
        /// </summary>
        public void GetJiCiSheetListAsync(string sheetNo, string telNo, string custNo, int approveFlag, System.DateTime startDate, System.DateTime endDate) {
            this.GetJiCiSheetListAsync(sheetNo, telNo, custNo, approveFlag, startDate, endDate, null);
        }
        
        /// <summary>
        /// Returns as soon as the request is queued; the outcome arrives later through
        /// GetJiCiSheetListCompleted. userState comes back unchanged in the event args, and it is
        /// also the key CancelAsync uses to cancel this particular call.
        /// </summary>
        public void GetJiCiSheetListAsync(string sheetNo, string telNo, string custNo, int approveFlag, System.DateTime startDate, System.DateTime endDate, object userState) {
            // The delegate is created only on the first asynchronous call and kept in the field,
            // so every later call reuses the same instance.
            if ((this.GetJiCiSheetListOperationCompleted == null)) {
                this.GetJiCiSheetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiCiSheetListOperationCompleted);
            }
            // Uses the same operation name and argument order as the blocking call. The callback
            // runs once the call succeeds, fails or is cancelled, through the synchronization
            // context captured when the call started, such as the UI thread of a forms
            // application.
            this.InvokeAsync("GetJiCiSheetList", new object[] {
                        sheetNo,
                        telNo,
                        custNo,
                        approveFlag,
                        startDate,
                        endDate}, this.GetJiCiSheetListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the untyped completion data from the protocol base class. If no handler is
        /// attached, the result and any error are dropped silently.
        /// </summary>
        private void OnGetJiCiSheetListOperationCompleted(object arg) {
            if ((this.GetJiCiSheetListCompleted != null)) {
                // The protocol base class passes its completion data as an
                // InvokeCompletedEventArgs, which carries the results array, the error, the
                // cancelled flag and the user state.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The four values are copied into the typed args for this operation, and the
                // sender is this proxy, so one handler can serve several proxy instances.
                this.GetJiCiSheetListCompleted(this, new GetJiCiSheetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Separate SOAP action for the variant of the sheet list that takes a leading branch
        /// argument.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetJiCiSheetListByBranchNo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJiCiSheetListByBranchNo(string brankno, string sheetNo, string telNo, string custNo, int approveFlag, System.DateTime startDate, System.DateTime endDate) {
            // brankno goes first, ahead of the same six filters GetJiCiSheetList sends. Shifting
            // it to another position would pair each value with the wrong parameter.
            object[] results = this.Invoke("GetJiCiSheetListByBranchNo", new object[] {
                        brankno,
                        sheetNo,
                        telNo,
                        custNo,
                        approveFlag,
                        startDate,
                        endDate});
            // The returned table comes from the first response element, as in the unfiltered list
            // call.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards all seven filters unchanged and supplies null as the user state.
        /// </summary>
        public void GetJiCiSheetListByBranchNoAsync(string brankno, string sheetNo, string telNo, string custNo, int approveFlag, System.DateTime startDate, System.DateTime endDate) {
            this.GetJiCiSheetListByBranchNoAsync(brankno, sheetNo, telNo, custNo, approveFlag, startDate, endDate, null);
        }
        
        /// <summary>
        /// Non-blocking form of the branch-filtered query. Its result is delivered only through
        /// GetJiCiSheetListByBranchNoCompleted.
        /// </summary>
        public void GetJiCiSheetListByBranchNoAsync(string brankno, string sheetNo, string telNo, string custNo, int approveFlag, System.DateTime startDate, System.DateTime endDate, object userState) {
            // The callback field is specific to this operation, so its first asynchronous call
            // creates it independently of the other operations' fields.
            if ((this.GetJiCiSheetListByBranchNoOperationCompleted == null)) {
                this.GetJiCiSheetListByBranchNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiCiSheetListByBranchNoOperationCompleted);
            }
            // The seven arguments are queued in signature order together with the shared callback
            // and the caller's state.
            this.InvokeAsync("GetJiCiSheetListByBranchNo", new object[] {
                        brankno,
                        sheetNo,
                        telNo,
                        custNo,
                        approveFlag,
                        startDate,
                        endDate}, this.GetJiCiSheetListByBranchNoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Dispatches completion of the branch-filtered query; nothing is raised when the event has
        /// no subscribers.
        /// </summary>
        private void OnGetJiCiSheetListByBranchNoOperationCompleted(object arg) {
            if ((this.GetJiCiSheetListByBranchNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data in GetJiCiSheetListByBranchNoCompletedEventArgs, so
                // handlers receive the same sender, error, cancel flag and state the protocol
                // reported.
                this.GetJiCiSheetListByBranchNoCompleted(this, new GetJiCiSheetListByBranchNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Registers the operation taking a text value, a zero-count flag and a branch, with the
        /// same literal, wrapped rules as the other operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetJiciSheetList2JiCiConsume", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJiciSheetList2JiCiConsume(string qTxt, bool indludeZeroCount, string branch_no) {
            // indludeZeroCount is written as an XML boolean element. qTxt and branch_no are
            // written as strings, and the argument order here must match the signature.
            object[] results = this.Invoke("GetJiciSheetList2JiCiConsume", new object[] {
                        qTxt,
                        indludeZeroCount,
                        branch_no});
            // The first response element is cast to DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state, which is enough when only one such request is outstanding at a
        /// time.
        /// </summary>
        public void GetJiciSheetList2JiCiConsumeAsync(string qTxt, bool indludeZeroCount, string branch_no) {
            this.GetJiciSheetList2JiCiConsumeAsync(qTxt, indludeZeroCount, branch_no, null);
        }
        
        /// <summary>
        /// The caller's userState is carried through to GetJiciSheetList2JiCiConsumeCompleted, so a
        /// handler can match a result to its request.
        /// </summary>
        public void GetJiciSheetList2JiCiConsumeAsync(string qTxt, bool indludeZeroCount, string branch_no, object userState) {
            // The callback is built once per proxy instance and reused for every later call to
            // this operation.
            if ((this.GetJiciSheetList2JiCiConsumeOperationCompleted == null)) {
                this.GetJiciSheetList2JiCiConsumeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiciSheetList2JiCiConsumeOperationCompleted);
            }
            // Arguments follow the synchronous overload's order exactly.
            this.InvokeAsync("GetJiciSheetList2JiCiConsume", new object[] {
                        qTxt,
                        indludeZeroCount,
                        branch_no}, this.GetJiciSheetList2JiCiConsumeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetJiciSheetList2JiCiConsumeCompleted only when the event has at least one
        /// handler attached.
        /// </summary>
        private void OnGetJiciSheetList2JiCiConsumeOperationCompleted(object arg) {
            if ((this.GetJiciSheetList2JiCiConsumeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the results array, error, cancelled flag and user state into the
                // operation-specific args.
                this.GetJiciSheetList2JiCiConsumeCompleted(this, new GetJiciSheetList2JiCiConsumeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Registers the operation that differs from the previous one only in its third argument,
        /// jcNo.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetJiciSheetQuickJiCiConsume", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJiciSheetQuickJiCiConsume(string qTxt, bool indludeZeroCount, string jcNo) {
            // Sends qTxt, indludeZeroCount and jcNo, in that order, as children of the wrapper
            // element.
            object[] results = this.Invoke("GetJiciSheetQuickJiCiConsume", new object[] {
                        qTxt,
                        indludeZeroCount,
                        jcNo});
            // The cast returns the table taken from the first response element.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with null state.
        /// </summary>
        public void GetJiciSheetQuickJiCiConsumeAsync(string qTxt, bool indludeZeroCount, string jcNo) {
            this.GetJiciSheetQuickJiCiConsumeAsync(qTxt, indludeZeroCount, jcNo, null);
        }
        
        /// <summary>
        /// Starts the request without waiting; the table arrives through
        /// GetJiciSheetQuickJiCiConsumeCompleted.
        /// </summary>
        public void GetJiciSheetQuickJiCiConsumeAsync(string qTxt, bool indludeZeroCount, string jcNo, object userState) {
            // Lazily creates this operation's callback the first time the asynchronous form is
            // used.
            if ((this.GetJiciSheetQuickJiCiConsumeOperationCompleted == null)) {
                this.GetJiciSheetQuickJiCiConsumeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiciSheetQuickJiCiConsumeOperationCompleted);
            }
            // Queues the three arguments with the callback and the state.
            this.InvokeAsync("GetJiciSheetQuickJiCiConsume", new object[] {
                        qTxt,
                        indludeZeroCount,
                        jcNo}, this.GetJiciSheetQuickJiCiConsumeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for this operation; it does nothing unless the event has subscribers.
        /// </summary>
        private void OnGetJiciSheetQuickJiCiConsumeOperationCompleted(object arg) {
            if ((this.GetJiciSheetQuickJiCiConsumeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds GetJiciSheetQuickJiCiConsumeCompletedEventArgs from the protocol's
                // completion data and raises the event with this proxy as sender.
                this.GetJiciSheetQuickJiCiConsumeCompleted(this, new GetJiciSheetQuickJiCiConsumeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The single argument is an object, so XmlSerializer writes its public members as child
        /// elements of the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/UpJiCiSheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpJiCiSheet(t_rm_vip_stored mod) {
            // The model object travels as the only element of the parameter array.
            object[] results = this.Invoke("UpJiCiSheet", new object[] {
                        mod});
            // The first response element is a boxed int, and the cast unboxes it. Unboxing needs
            // the boxed value to be exactly an int.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void UpJiCiSheetAsync(t_rm_vip_stored mod) {
            this.UpJiCiSheetAsync(mod, null);
        }
        
        /// <summary>
        /// Non-blocking form. The int result is delivered through UpJiCiSheetCompleted instead of
        /// being returned.
        /// </summary>
        public void UpJiCiSheetAsync(t_rm_vip_stored mod, object userState) {
            // Builds the callback on the first call and reuses it afterwards.
            if ((this.UpJiCiSheetOperationCompleted == null)) {
                this.UpJiCiSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpJiCiSheetOperationCompleted);
            }
            // Queues the model with the shared callback and the caller's state.
            this.InvokeAsync("UpJiCiSheet", new object[] {
                        mod}, this.UpJiCiSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the completion into an UpJiCiSheetCompleted event when a handler is attached.
        /// </summary>
        private void OnUpJiCiSheetOperationCompleted(object arg) {
            if ((this.UpJiCiSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the same results, error, cancellation flag and user state
                // the base class reported.
                this.UpJiCiSheetCompleted(this, new UpJiCiSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Registers the six-argument operation under its own SOAP action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/ApproveJiCiSheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ApproveJiCiSheet(string sheetNo, string operId, string flow_no, string pay_card, string other1, string other) {
            // All six values are strings and are sent positionally; swapping two of them would not
            // be caught here, because the types are identical.
            object[] results = this.Invoke("ApproveJiCiSheet", new object[] {
                        sheetNo,
                        operId,
                        flow_no,
                        pay_card,
                        other1,
                        other});
            // Unboxes the int in the first response element.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Supplies null as the user state and keeps the same six arguments.
        /// </summary>
        public void ApproveJiCiSheetAsync(string sheetNo, string operId, string flow_no, string pay_card, string other1, string other) {
            this.ApproveJiCiSheetAsync(sheetNo, operId, flow_no, pay_card, other1, other, null);
        }
        
        /// <summary>
        /// The result arrives through ApproveJiCiSheetCompleted, not as a return value.
        /// </summary>
        public void ApproveJiCiSheetAsync(string sheetNo, string operId, string flow_no, string pay_card, string other1, string other, object userState) {
            // The callback is created on the first asynchronous call to this operation and shared
            // by all later calls.
            if ((this.ApproveJiCiSheetOperationCompleted == null)) {
                this.ApproveJiCiSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApproveJiCiSheetOperationCompleted);
            }
            // Passes the six arguments in declared order, followed by the callback and userState.
            this.InvokeAsync("ApproveJiCiSheet", new object[] {
                        sheetNo,
                        operId,
                        flow_no,
                        pay_card,
                        other1,
                        other}, this.ApproveJiCiSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler invoked by the base class once the request has finished, whether it succeeded,
        /// failed or was cancelled.
        /// </summary>
        private void OnApproveJiCiSheetOperationCompleted(object arg) {
            if ((this.ApproveJiCiSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises ApproveJiCiSheetCompleted with a typed wrapper around the completion
                // data.
                this.ApproveJiCiSheetCompleted(this, new ApproveJiCiSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same arguments as ApproveJiCiSheet plus payway, under a separate SOAP action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/ApproveJiCiSheetWithPay", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ApproveJiCiSheetWithPay(string sheetNo, string operId, string flow_no, string pay_card, string other1, string other, string payway) {
            // payway is appended last, after the six arguments shared with ApproveJiCiSheet,
            // matching its position in the signature.
            object[] results = this.Invoke("ApproveJiCiSheetWithPay", new object[] {
                        sheetNo,
                        operId,
                        flow_no,
                        pay_card,
                        other1,
                        other,
                        payway});
            // The first response element is unboxed to int.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Passes all seven arguments and a null user state.
        /// </summary>
        public void ApproveJiCiSheetWithPayAsync(string sheetNo, string operId, string flow_no, string pay_card, string other1, string other, string payway) {
            this.ApproveJiCiSheetWithPayAsync(sheetNo, operId, flow_no, pay_card, other1, other, payway, null);
        }
        
        /// <summary>
        /// Non-blocking form, completed through ApproveJiCiSheetWithPayCompleted.
        /// </summary>
        public void ApproveJiCiSheetWithPayAsync(string sheetNo, string operId, string flow_no, string pay_card, string other1, string other, string payway, object userState) {
            // Lazily sets up this operation's own callback field.
            if ((this.ApproveJiCiSheetWithPayOperationCompleted == null)) {
                this.ApproveJiCiSheetWithPayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApproveJiCiSheetWithPayOperationCompleted);
            }
            // The seven arguments must stay in signature order, because every one of them is a
            // string and type checks cannot catch a swap.
            this.InvokeAsync("ApproveJiCiSheetWithPay", new object[] {
                        sheetNo,
                        operId,
                        flow_no,
                        pay_card,
                        other1,
                        other,
                        payway}, this.ApproveJiCiSheetWithPayOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion only when a handler is attached.
        /// </summary>
        private void OnApproveJiCiSheetWithPayOperationCompleted(object arg) {
            if ((this.ApproveJiCiSheetWithPayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data in ApproveJiCiSheetWithPayCompletedEventArgs.
                this.ApproveJiCiSheetWithPayCompleted(this, new ApproveJiCiSheetWithPayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Single-argument operation that returns an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/DelJiCiSheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DelJiCiSheet(string sheetNo) {
            // The sheet number is the only element of the parameter array.
            object[] results = this.Invoke("DelJiCiSheet", new object[] {
                        sheetNo});
            // Unboxes the int from the first response element.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void DelJiCiSheetAsync(string sheetNo) {
            this.DelJiCiSheetAsync(sheetNo, null);
        }
        
        /// <summary>
        /// The result is delivered through DelJiCiSheetCompleted.
        /// </summary>
        public void DelJiCiSheetAsync(string sheetNo, object userState) {
            // Creates the callback once and keeps it for later calls.
            if ((this.DelJiCiSheetOperationCompleted == null)) {
                this.DelJiCiSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDelJiCiSheetOperationCompleted);
            }
            // Queues the single argument with the callback and the state.
            this.InvokeAsync("DelJiCiSheet", new object[] {
                        sheetNo}, this.DelJiCiSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// No event is raised when nothing is subscribed.
        /// </summary>
        private void OnDelJiCiSheetOperationCompleted(object arg) {
            if ((this.DelJiCiSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the completion data through unchanged inside
                // DelJiCiSheetCompletedEventArgs.
                this.DelJiCiSheetCompleted(this, new DelJiCiSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a model object and, unlike the int-returning operations, gets a string back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/AddJiCiSheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddJiCiSheet(t_rm_vip_stored sheetModel) {
            // sheetModel is serialized from its public members by XmlSerializer.
            object[] results = this.Invoke("AddJiCiSheet", new object[] {
                        sheetModel});
            // The cast yields the string in the first response element.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void AddJiCiSheetAsync(t_rm_vip_stored sheetModel) {
            this.AddJiCiSheetAsync(sheetModel, null);
        }
        
        /// <summary>
        /// The string result arrives through AddJiCiSheetCompleted.
        /// </summary>
        public void AddJiCiSheetAsync(t_rm_vip_stored sheetModel, object userState) {
            // The callback is created once per proxy and reused.
            if ((this.AddJiCiSheetOperationCompleted == null)) {
                this.AddJiCiSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddJiCiSheetOperationCompleted);
            }
            // Queues the model, the callback and the state.
            this.InvokeAsync("AddJiCiSheet", new object[] {
                        sheetModel}, this.AddJiCiSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AddJiCiSheetCompleted only when a handler is attached.
        /// </summary>
        private void OnAddJiCiSheetOperationCompleted(object arg) {
            if ((this.AddJiCiSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the results, error, cancellation flag and state in
                // AddJiCiSheetCompletedEventArgs.
                this.AddJiCiSheetCompleted(this, new AddJiCiSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a t_rm_vip_storedinfo object, which is a different model type from the sheet
        /// operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/AddJiCiPlan", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddJiCiPlan(t_rm_vip_storedinfo storedinfo) {
            // The model object is the sole request element.
            object[] results = this.Invoke("AddJiCiPlan", new object[] {
                        storedinfo});
            // Unboxes the int reply.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with null state.
        /// </summary>
        public void AddJiCiPlanAsync(t_rm_vip_storedinfo storedinfo) {
            this.AddJiCiPlanAsync(storedinfo, null);
        }
        
        /// <summary>
        /// The result is delivered through AddJiCiPlanCompleted.
        /// </summary>
        public void AddJiCiPlanAsync(t_rm_vip_storedinfo storedinfo, object userState) {
            // This operation's callback is created lazily on the first asynchronous call.
            if ((this.AddJiCiPlanOperationCompleted == null)) {
                this.AddJiCiPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddJiCiPlanOperationCompleted);
            }
            // Queues the model with the callback and the state.
            this.InvokeAsync("AddJiCiPlan", new object[] {
                        storedinfo}, this.AddJiCiPlanOperationCompleted, userState);
        }
        
        /// <summary>
        /// The handler returns without effect when no one has subscribed.
        /// </summary>
        private void OnAddJiCiPlanOperationCompleted(object arg) {
            if ((this.AddJiCiPlanCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with the typed args built from the completion data.
                this.AddJiCiPlanCompleted(this, new AddJiCiPlanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The operation name starts in lower case. XML element names and the SOAP action are
        /// case-sensitive, so this spelling must stay as it is.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/isJiCiPlanExist", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool isJiCiPlanExist(string serverNo, string branchNo) {
            // serverNo and branchNo are sent in that order.
            object[] results = this.Invoke("isJiCiPlanExist", new object[] {
                        serverNo,
                        branchNo});
            // The first response element is a boxed bool, and the cast unboxes it.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void isJiCiPlanExistAsync(string serverNo, string branchNo) {
            this.isJiCiPlanExistAsync(serverNo, branchNo, null);
        }
        
        /// <summary>
        /// The bool result is reported through isJiCiPlanExistCompleted.
        /// </summary>
        public void isJiCiPlanExistAsync(string serverNo, string branchNo, object userState) {
            // Builds the callback once and keeps it in its field.
            if ((this.isJiCiPlanExistOperationCompleted == null)) {
                this.isJiCiPlanExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnisJiCiPlanExistOperationCompleted);
            }
            // Queues both arguments with the callback and the state.
            this.InvokeAsync("isJiCiPlanExist", new object[] {
                        serverNo,
                        branchNo}, this.isJiCiPlanExistOperationCompleted, userState);
        }
        
        /// <summary>
        /// Dispatches the completion only when a handler is attached.
        /// </summary>
        private void OnisJiCiPlanExistOperationCompleted(object arg) {
            if ((this.isJiCiPlanExistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the completion data through inside isJiCiPlanExistCompletedEventArgs.
                this.isJiCiPlanExistCompleted(this, new isJiCiPlanExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Uses the same two arguments as isJiCiPlanExist but returns a table instead of a flag.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetJiCiPlanList", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJiCiPlanList(string serverNo, string branchNo) {
            // The argument order matches isJiCiPlanExist: serverNo first, then branchNo.
            object[] results = this.Invoke("GetJiCiPlanList", new object[] {
                        serverNo,
                        branchNo});
            // Casts the first response element to DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetJiCiPlanListAsync(string serverNo, string branchNo) {
            this.GetJiCiPlanListAsync(serverNo, branchNo, null);
        }
        
        /// <summary>
        /// The table is delivered through GetJiCiPlanListCompleted.
        /// </summary>
        public void GetJiCiPlanListAsync(string serverNo, string branchNo, object userState) {
            // Creates the callback on the first call and reuses it afterwards.
            if ((this.GetJiCiPlanListOperationCompleted == null)) {
                this.GetJiCiPlanListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiCiPlanListOperationCompleted);
            }
            // Queues the two arguments with the callback and the state.
            this.InvokeAsync("GetJiCiPlanList", new object[] {
                        serverNo,
                        branchNo}, this.GetJiCiPlanListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Does nothing unless GetJiCiPlanListCompleted has handlers.
        /// </summary>
        private void OnGetJiCiPlanListOperationCompleted(object arg) {
            if ((this.GetJiCiPlanListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with typed args wrapping the completion data.
                this.GetJiCiPlanListCompleted(this, new GetJiCiPlanListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Registers the operation that takes no arguments.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetJiCiType", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJiCiType() {
            // An empty array, not null, is passed because the operation has no parameters, so the
            // wrapper element is sent with no children.
            object[] results = this.Invoke("GetJiCiType", new object[0]);
            // Casts the only response element to DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the overload that takes a state, passing null.
        /// </summary>
        public void GetJiCiTypeAsync() {
            this.GetJiCiTypeAsync(null);
        }
        
        /// <summary>
        /// The table is delivered through GetJiCiTypeCompleted.
        /// </summary>
        public void GetJiCiTypeAsync(object userState) {
            // Builds the callback lazily, as the other operations do.
            if ((this.GetJiCiTypeOperationCompleted == null)) {
                this.GetJiCiTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiCiTypeOperationCompleted);
            }
            // Again passes an empty argument array together with the callback and the state.
            this.InvokeAsync("GetJiCiType", new object[0], this.GetJiCiTypeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Ignores the completion when no handler is attached.
        /// </summary>
        private void OnGetJiCiTypeOperationCompleted(object arg) {
            if ((this.GetJiCiTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data in GetJiCiTypeCompletedEventArgs.
                this.GetJiCiTypeCompleted(this, new GetJiCiTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Single-argument query that returns a table.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetJiCiYearDaySum", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetJiCiYearDaySum(string custno) {
            // custno is the only element of the parameter array.
            object[] results = this.Invoke("GetJiCiYearDaySum", new object[] {
                        custno});
            // Casts the first response element to DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetJiCiYearDaySumAsync(string custno) {
            this.GetJiCiYearDaySumAsync(custno, null);
        }
        
        /// <summary>
        /// The result arrives through GetJiCiYearDaySumCompleted.
        /// </summary>
        public void GetJiCiYearDaySumAsync(string custno, object userState) {
            // Creates this operation's callback once.
            if ((this.GetJiCiYearDaySumOperationCompleted == null)) {
                this.GetJiCiYearDaySumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetJiCiYearDaySumOperationCompleted);
            }
            // Queues the argument with the callback and the state.
            this.InvokeAsync("GetJiCiYearDaySum", new object[] {
                        custno}, this.GetJiCiYearDaySumOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the event only when it has subscribers.
        /// </summary>
        private void OnGetJiCiYearDaySumOperationCompleted(object arg) {
            if ((this.GetJiCiYearDaySumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results, error, cancellation flag and state on in typed form.
                this.GetJiCiYearDaySumCompleted(this, new GetJiCiYearDaySumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Three-argument operation that returns a string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/ValidateJiCiConsumeLimitUseTimes", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ValidateJiCiConsumeLimitUseTimes(string sheetNo, string serverNo, int consumetimes) {
            // consumetimes is sent as an XML int after the two string arguments.
            object[] results = this.Invoke("ValidateJiCiConsumeLimitUseTimes", new object[] {
                        sheetNo,
                        serverNo,
                        consumetimes});
            // Casts the first response element to string.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void ValidateJiCiConsumeLimitUseTimesAsync(string sheetNo, string serverNo, int consumetimes) {
            this.ValidateJiCiConsumeLimitUseTimesAsync(sheetNo, serverNo, consumetimes, null);
        }
        
        /// <summary>
        /// The string result is delivered through ValidateJiCiConsumeLimitUseTimesCompleted.
        /// </summary>
        public void ValidateJiCiConsumeLimitUseTimesAsync(string sheetNo, string serverNo, int consumetimes, object userState) {
            // The callback is created on first use and reused afterwards.
            if ((this.ValidateJiCiConsumeLimitUseTimesOperationCompleted == null)) {
                this.ValidateJiCiConsumeLimitUseTimesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateJiCiConsumeLimitUseTimesOperationCompleted);
            }
            // Queues the three arguments in signature order with the callback and the state.
            this.InvokeAsync("ValidateJiCiConsumeLimitUseTimes", new object[] {
                        sheetNo,
                        serverNo,
                        consumetimes}, this.ValidateJiCiConsumeLimitUseTimesOperationCompleted, userState);
        }
        
        /// <summary>
        /// No event is raised when nothing is subscribed.
        /// </summary>
        private void OnValidateJiCiConsumeLimitUseTimesOperationCompleted(object arg) {
            if ((this.ValidateJiCiConsumeLimitUseTimesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data in ValidateJiCiConsumeLimitUseTimesCompletedEventArgs.
                this.ValidateJiCiConsumeLimitUseTimesCompleted(this, new ValidateJiCiConsumeLimitUseTimesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Six-argument operation that mixes strings and ints and returns a string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/CheckJiciPlan", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CheckJiciPlan(string cardId, string serverNo, string branchNo, int curCount, int spFlag, string sheetNo) {
            // curCount and spFlag are sent as XML ints in the fourth and fifth positions, between
            // the strings, so the order must track the signature.
            object[] results = this.Invoke("CheckJiciPlan", new object[] {
                        cardId,
                        serverNo,
                        branchNo,
                        curCount,
                        spFlag,
                        sheetNo});
            // Casts the first response element to string.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards all six arguments with a null user state.
        /// </summary>
        public void CheckJiciPlanAsync(string cardId, string serverNo, string branchNo, int curCount, int spFlag, string sheetNo) {
            this.CheckJiciPlanAsync(cardId, serverNo, branchNo, curCount, spFlag, sheetNo, null);
        }
        
        /// <summary>
        /// The string result is delivered through CheckJiciPlanCompleted.
        /// </summary>
        public void CheckJiciPlanAsync(string cardId, string serverNo, string branchNo, int curCount, int spFlag, string sheetNo, object userState) {
            // Builds the callback lazily and keeps it for later calls.
            if ((this.CheckJiciPlanOperationCompleted == null)) {
                this.CheckJiciPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckJiciPlanOperationCompleted);
            }
            // Queues the six arguments, the callback and the state.
            this.InvokeAsync("CheckJiciPlan", new object[] {
                        cardId,
                        serverNo,
                        branchNo,
                        curCount,
                        spFlag,
                        sheetNo}, this.CheckJiciPlanOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for CheckJiciPlan; it has no effect without subscribers.
        /// </summary>
        private void OnCheckJiciPlanOperationCompleted(object arg) {
            if ((this.CheckJiciPlanCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises CheckJiciPlanCompleted with typed args built from the completion data.
                this.CheckJiciPlanCompleted(this, new CheckJiciPlanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a t_rm_vip_stored_saleflow object and receives a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/JiCiConsume", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool JiCiConsume(t_rm_vip_stored_saleflow sflow) {
            // The flow object is serialized from its public members as the sole parameter.
            object[] results = this.Invoke("JiCiConsume", new object[] {
                        sflow});
            // Unboxes the bool in the first response element.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void JiCiConsumeAsync(t_rm_vip_stored_saleflow sflow) {
            this.JiCiConsumeAsync(sflow, null);
        }
        
        /// <summary>
        /// The bool result is reported through JiCiConsumeCompleted.
        /// </summary>
        public void JiCiConsumeAsync(t_rm_vip_stored_saleflow sflow, object userState) {
            // Creates the callback once per proxy instance.
            if ((this.JiCiConsumeOperationCompleted == null)) {
                this.JiCiConsumeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnJiCiConsumeOperationCompleted);
            }
            // Queues the flow object with the callback and the state.
            this.InvokeAsync("JiCiConsume", new object[] {
                        sflow}, this.JiCiConsumeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Dispatches the completion only to attached handlers.
        /// </summary>
        private void OnJiCiConsumeOperationCompleted(object arg) {
            if ((this.JiCiConsumeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data in JiCiConsumeCompletedEventArgs with this proxy as
                // sender.
                this.JiCiConsumeCompleted(this, new JiCiConsumeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same flow type as JiCiConsume, plus flow_no and pay_way.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/JiCiRetOrder", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool JiCiRetOrder(t_rm_vip_stored_saleflow sflow, string flow_no, string pay_way) {
            // sflow is sent first, followed by the two strings, in signature order.
            object[] results = this.Invoke("JiCiRetOrder", new object[] {
                        sflow,
                        flow_no,
                        pay_way});
            // Unboxes the bool in the first response element.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards the three arguments with a null user state.
        /// </summary>
        public void JiCiRetOrderAsync(t_rm_vip_stored_saleflow sflow, string flow_no, string pay_way) {
            this.JiCiRetOrderAsync(sflow, flow_no, pay_way, null);
        }
        
        /// <summary>
        /// Non-blocking form of JiCiRetOrder; the caller's state travels with the request.
        /// </summary>
        public void JiCiRetOrderAsync(t_rm_vip_stored_saleflow sflow, string flow_no, string pay_way, object userState) {
            // As with the other operations, the callback is created only on the first asynchronous
            // call.
            if ((this.JiCiRetOrderOperationCompleted == null)) {
                this.JiCiRetOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnJiCiRetOrderOperationCompleted);
            }
            // Queues sflow, flow_no and pay_way with the shared callback and userState.
            this.InvokeAsync("JiCiRetOrder", new object[] {
                        sflow,
                        flow_no,
                        pay_way}, this.JiCiRetOrderOperationCompleted, userState);
        }
    }
}
