/*
 * Client-side proxy calls to a remote SOAP web service, all members of the PosService partial
 * class: listing, reading, adding, updating, approving and deleting sheets, and adding, updating,
 * approving and looking up tend and VIP records. Each operation has three parts. A blocking method
 * calls Invoke and casts the returned object array, an Async pair starts the call without blocking
 * (its short overload passes a null user state), and a private callback runs when the call
 * finishes. That callback unpacks InvokeCompletedEventArgs and raises the matching Completed
 * event. Each callback delegate is created on first async use, stored in a per-operation field and
 * reused after that.
 */
namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Runs when an asynchronous JiCiRetOrder call finishes. InvokeAsync passes its
        /// InvokeCompletedEventArgs as a plain object, so it has to be cast back. If
        /// JiCiRetOrderCompleted has no subscriber, the outcome is dropped silently, including any
        /// error.
        /// </summary>
        private void OnJiCiRetOrderOperationCompleted(object arg) {
            if ((this.JiCiRetOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The four values are copied unchanged into the typed args. The proxy itself is
                // the sender, so one handler attached to several proxy instances can tell which
                // instance finished.
                this.JiCiRetOrderCompleted(this, new JiCiRetOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sets the wire format: document style with literal use, and the arguments are wrapped in
        /// one element named after the operation in the request namespace. The response is read
        /// from the response namespace the same way. These settings must match the server's
        /// contract, or requests and replies will not serialize.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/UpJiCiApprovedSheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpJiCiApprovedSheet(string sheetNo, string validate, string custNo) {
            // Invoke blocks until the reply arrives. The string must equal the name of this
            // method, because the framework uses that name to find this method's attribute and
            // parameter metadata. Values are matched by position: sheetNo, validate, custNo. A
            // SOAP fault is thrown here as SoapException, and a transport failure as WebException.
            object[] results = this.Invoke("UpJiCiApprovedSheet", new object[] {
                        sheetNo,
                        validate,
                        custNo});
            // With no ref or out parameters, results holds one entry: the return value. The
            // unboxing cast needs an int, so a reply that deserializes to any other type throws
            // InvalidCastException. The meaning of the number is set by the server.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null user state. Because UpJiCiApprovedSheetCompleted gives UserState back,
        /// callers with several of these calls in flight should use the longer overload and pass a
        /// distinct token.
        /// </summary>
        public void UpJiCiApprovedSheetAsync(string sheetNo, string validate, string custNo) {
            this.UpJiCiApprovedSheetAsync(sheetNo, validate, custNo, null);
        }
        
        public void UpJiCiApprovedSheetAsync(string sheetNo, string validate, string custNo, object userState) {
            // The delegate is built only when the field is still null. Every later async call of
            // this operation reuses that instance instead of creating a new one.
            if ((this.UpJiCiApprovedSheetOperationCompleted == null)) {
                this.UpJiCiApprovedSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpJiCiApprovedSheetOperationCompleted);
            }
            // Returns at once. The callback is later posted to the synchronization context
            // captured at this call, such as a UI thread. Network and SOAP errors come back in the
            // event args' Error rather than being thrown from here.
            this.InvokeAsync("UpJiCiApprovedSheet", new object[] {
                        sheetNo,
                        validate,
                        custNo}, this.UpJiCiApprovedSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpJiCiApprovedSheetCompleted with the Results array, whose entry 0 is the int the
        /// blocking form would return. With no subscriber, the outcome is discarded.
        /// </summary>
        private void OnUpJiCiApprovedSheetOperationCompleted(object arg) {
            if ((this.UpJiCiApprovedSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpJiCiApprovedSheetCompleted(this, new UpJiCiApprovedSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The XmlElement attribute on the return value names the reply element GetSheetListResult.
        /// The response body must contain an element with exactly that name, or the table cannot be
        /// read.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetSheetList", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetSheetListResult")]
        public System.Data.DataTable GetSheetList(string TransNO, string BranchNO, string SheetNO, int Status, System.DateTime StartDate, System.DateTime EndDate) {
            // Six values go out in signature order. The two DateTime values are serialized as
            // xs:dateTime, so the server receives full timestamps, not just calendar dates. Status
            // is sent as a plain integer whose codes the server defines.
            object[] results = this.Invoke("GetSheetList", new object[] {
                        TransNO,
                        BranchNO,
                        SheetNO,
                        Status,
                        StartDate,
                        EndDate});
            // The DataTable comes from the reply's serialized schema and rows. A cast to a
            // reference type lets null through, so an empty reply reaches the caller as null, not
            // as an exception.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Same six filters as GetSheetList, with a null user state.
        /// </summary>
        public void GetSheetListAsync(string TransNO, string BranchNO, string SheetNO, int Status, System.DateTime StartDate, System.DateTime EndDate) {
            this.GetSheetListAsync(TransNO, BranchNO, SheetNO, Status, StartDate, EndDate, null);
        }
        
        public void GetSheetListAsync(string TransNO, string BranchNO, string SheetNO, int Status, System.DateTime StartDate, System.DateTime EndDate, object userState) {
            // Lazy, one-time creation of the GetSheetList completion delegate. Only the first
            // async call allocates it.
            if ((this.GetSheetListOperationCompleted == null)) {
                this.GetSheetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSheetListOperationCompleted);
            }
            // Sends the same six-value array as the blocking form. The resulting table is read
            // later from the event args, not returned here.
            this.InvokeAsync("GetSheetList", new object[] {
                        TransNO,
                        BranchNO,
                        SheetNO,
                        Status,
                        StartDate,
                        EndDate}, this.GetSheetListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the posted InvokeCompletedEventArgs into GetSheetListCompletedEventArgs. The
        /// Results array carries the table at index 0 when Error is null.
        /// </summary>
        private void OnGetSheetListOperationCompleted(object arg) {
            if ((this.GetSheetListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSheetListCompleted(this, new GetSheetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same contract shape as GetSheetList, but with no TransNO. The reply is read from the
        /// GetDYSheetListOfCJResult element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetDYSheetListOfCJ", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetDYSheetListOfCJResult")]
        public System.Data.DataTable GetDYSheetListOfCJ(string BranchNO, string SheetNO, int Status, System.DateTime StartDate, System.DateTime EndDate) {
            // Five values in order: BranchNO at index 0 through EndDate at index 4. Inserting or
            // reordering parameters must be done in the method signature and in this array
            // together, or values reach the wrong server parameter.
            object[] results = this.Invoke("GetDYSheetListOfCJ", new object[] {
                        BranchNO,
                        SheetNO,
                        Status,
                        StartDate,
                        EndDate});
            // The entry at index 0 is cast to DataTable. A null reply passes through as null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards the five filters with a null user state.
        /// </summary>
        public void GetDYSheetListOfCJAsync(string BranchNO, string SheetNO, int Status, System.DateTime StartDate, System.DateTime EndDate) {
            this.GetDYSheetListOfCJAsync(BranchNO, SheetNO, Status, StartDate, EndDate, null);
        }
        
        public void GetDYSheetListOfCJAsync(string BranchNO, string SheetNO, int Status, System.DateTime StartDate, System.DateTime EndDate, object userState) {
            // The delegate field is filled on the first call only and reused afterwards.
            if ((this.GetDYSheetListOfCJOperationCompleted == null)) {
                this.GetDYSheetListOfCJOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDYSheetListOfCJOperationCompleted);
            }
            // Queues the call with the same five-value array. Completion runs
            // OnGetDYSheetListOfCJOperationCompleted on the captured context.
            this.InvokeAsync("GetDYSheetListOfCJ", new object[] {
                        BranchNO,
                        SheetNO,
                        Status,
                        StartDate,
                        EndDate}, this.GetDYSheetListOfCJOperationCompleted, userState);
        }
        
        /// <summary>
        /// If GetDYSheetListOfCJCompleted has no subscriber, the finished query's table is
        /// discarded.
        /// </summary>
        private void OnGetDYSheetListOfCJOperationCompleted(object arg) {
            if ((this.GetDYSheetListOfCJCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDYSheetListOfCJCompleted(this, new GetDYSheetListOfCJCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The ref parameter makes DetailList travel both ways: the caller's current table is
        /// written into the request, and the table in the reply replaces it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetAPSheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public t_im_sheet_master GetAPSheet(string SheetNO, ref System.Data.DataTable DetailList) {
            // Invoke returns the return value first and then each ref or out parameter in
            // declaration order. Here results has two entries: index 0 is the sheet master and
            // index 1 is the detail table.
            object[] results = this.Invoke("GetAPSheet", new object[] {
                        SheetNO,
                        DetailList});
            // The caller's variable is replaced before the master is cast. If the cast at index 0
            // throws, DetailList already holds the table from the reply.
            DetailList = ((System.Data.DataTable)(results[1]));
            return ((t_im_sheet_master)(results[0]));
        }
        
        /// <summary>
        /// Takes DetailList by value, so the caller's variable is never updated. The returned table
        /// can only be reached through the Results array in the completed event args.
        /// </summary>
        public void GetAPSheetAsync(string SheetNO, System.Data.DataTable DetailList) {
            this.GetAPSheetAsync(SheetNO, DetailList, null);
        }
        
        public void GetAPSheetAsync(string SheetNO, System.Data.DataTable DetailList, object userState) {
            // Creates the GetAPSheet completion delegate once and keeps it in its field.
            if ((this.GetAPSheetOperationCompleted == null)) {
                this.GetAPSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAPSheetOperationCompleted);
            }
            // Sends SheetNO and the table just as the blocking form does. Both reply values arrive
            // together in the event args.
            this.InvokeAsync("GetAPSheet", new object[] {
                        SheetNO,
                        DetailList}, this.GetAPSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the two-entry Results array (master, then detail table) to
        /// GetAPSheetCompletedEventArgs.
        /// </summary>
        private void OnGetAPSheetOperationCompleted(object arg) {
            if ((this.GetAPSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAPSheetCompleted(this, new GetAPSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same two-way exchange as GetAPSheet, but the master comes back as t_pm_sheet_master, not
        /// t_im_sheet_master.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetDYSheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public t_pm_sheet_master GetDYSheet(string SheetNO, ref System.Data.DataTable DetailList) {
            // Again two entries come back: index 0 is the master and index 1 is the replacement
            // detail table.
            object[] results = this.Invoke("GetDYSheet", new object[] {
                        SheetNO,
                        DetailList});
            // Overwrites the caller's table before the master is cast. A failing cast at index 0
            // leaves DetailList already replaced.
            DetailList = ((System.Data.DataTable)(results[1]));
            return ((t_pm_sheet_master)(results[0]));
        }
        
        /// <summary>
        /// The caller's table is sent, but the caller's variable is not updated. The new table
        /// arrives only through GetDYSheetCompleted.
        /// </summary>
        public void GetDYSheetAsync(string SheetNO, System.Data.DataTable DetailList) {
            this.GetDYSheetAsync(SheetNO, DetailList, null);
        }
        
        public void GetDYSheetAsync(string SheetNO, System.Data.DataTable DetailList, object userState) {
            // Creates the GetDYSheet delegate the first time only.
            if ((this.GetDYSheetOperationCompleted == null)) {
                this.GetDYSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDYSheetOperationCompleted);
            }
            // Queues the same two values as the blocking form.
            this.InvokeAsync("GetDYSheet", new object[] {
                        SheetNO,
                        DetailList}, this.GetDYSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the master and detail table, at indices 0 and 1 of Results, on to the typed args.
        /// </summary>
        private void OnGetDYSheetOperationCompleted(object arg) {
            if ((this.GetDYSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDYSheetCompleted(this, new GetDYSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends one t_pm_sheet_master. XmlSerializer writes its public read/write members as child
        /// elements, so members the serializer cannot see never reach the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/UpDYSheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpDYSheet(t_pm_sheet_master mod) {
            // Single-element array: the whole object is the only request parameter.
            object[] results = this.Invoke("UpDYSheet", new object[] {
                        mod});
            // Entry 0 is unboxed as int. Its meaning, such as a row count or a status, is decided
            // by the server.
            return ((int)(results[0]));
        }
        
        public void UpDYSheetAsync(t_pm_sheet_master mod) {
            // Forwards the model with a null user state.
            this.UpDYSheetAsync(mod, null);
        }
        
        public void UpDYSheetAsync(t_pm_sheet_master mod, object userState) {
            // One-time creation of the UpDYSheet completion delegate.
            if ((this.UpDYSheetOperationCompleted == null)) {
                this.UpDYSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpDYSheetOperationCompleted);
            }
            // The object is serialized when the request is written, and the int result is
            // delivered through UpDYSheetCompleted.
            this.InvokeAsync("UpDYSheet", new object[] {
                        mod}, this.UpDYSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpDYSheetCompleted with Results, Error, Cancelled and UserState.
        /// </summary>
        private void OnUpDYSheetOperationCompleted(object arg) {
            if ((this.UpDYSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpDYSheetCompleted(this, new UpDYSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Counterpart of UpDYSheet for t_im_sheet_master, the type that GetAPSheet returns and
        /// AddAPSheet takes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/UpAPSheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpAPSheet(t_im_sheet_master mod) {
            // The model is the only value sent, wrapped in an UpAPSheet element.
            object[] results = this.Invoke("UpAPSheet", new object[] {
                        mod});
            // Unboxes the int at index 0. Any other reply type throws InvalidCastException.
            return ((int)(results[0]));
        }
        
        public void UpAPSheetAsync(t_im_sheet_master mod) {
            // Forwards the model with a null user state.
            this.UpAPSheetAsync(mod, null);
        }
        
        public void UpAPSheetAsync(t_im_sheet_master mod, object userState) {
            // The delegate is created once and then reused.
            if ((this.UpAPSheetOperationCompleted == null)) {
                this.UpAPSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpAPSheetOperationCompleted);
            }
            // Returns without waiting, and the outcome is reported through UpAPSheetCompleted.
            this.InvokeAsync("UpAPSheet", new object[] {
                        mod}, this.UpAPSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// If there is no subscriber, the int result and any error are dropped.
        /// </summary>
        private void OnUpAPSheetOperationCompleted(object arg) {
            if ((this.UpAPSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpAPSheetCompleted(this, new UpAPSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes TransNO, SheetNO and OperID as plain strings. Only the server checks whether they
        /// are valid.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/ApproveSheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ApproveSheet(string TransNO, string SheetNO, string OperID) {
            // Three values in signature order: TransNO at index 0, SheetNO at 1, OperID at 2.
            object[] results = this.Invoke("ApproveSheet", new object[] {
                        TransNO,
                        SheetNO,
                        OperID});
            // Unboxes the server's int reply.
            return ((int)(results[0]));
        }
        
        public void ApproveSheetAsync(string TransNO, string SheetNO, string OperID) {
            // Forwards the three identifiers with a null user state.
            this.ApproveSheetAsync(TransNO, SheetNO, OperID, null);
        }
        
        public void ApproveSheetAsync(string TransNO, string SheetNO, string OperID, object userState) {
            // One-time creation of the ApproveSheet delegate.
            if ((this.ApproveSheetOperationCompleted == null)) {
                this.ApproveSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApproveSheetOperationCompleted);
            }
            // Queues ApproveSheet with the same three values, and its result comes back through
            // ApproveSheetCompleted.
            this.InvokeAsync("ApproveSheet", new object[] {
                        TransNO,
                        SheetNO,
                        OperID}, this.ApproveSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ApproveSheetCompleted on the captured context.
        /// </summary>
        private void OnApproveSheetOperationCompleted(object arg) {
            if ((this.ApproveSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApproveSheetCompleted(this, new ApproveSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same TransNO and SheetNO pair that ApproveSheet uses, without an operator id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/DelSheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DelSheet(string TransNO, string SheetNO) {
            // Two values are sent: TransNO, then SheetNO.
            object[] results = this.Invoke("DelSheet", new object[] {
                        TransNO,
                        SheetNO});
            // The int reply is unboxed from index 0.
            return ((int)(results[0]));
        }
        
        public void DelSheetAsync(string TransNO, string SheetNO) {
            // Forwards with a null user state.
            this.DelSheetAsync(TransNO, SheetNO, null);
        }
        
        public void DelSheetAsync(string TransNO, string SheetNO, object userState) {
            // Creates the DelSheet delegate the first time only.
            if ((this.DelSheetOperationCompleted == null)) {
                this.DelSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDelSheetOperationCompleted);
            }
            // Queues DelSheet, and errors come back in the args rather than being thrown here.
            this.InvokeAsync("DelSheet", new object[] {
                        TransNO,
                        SheetNO}, this.DelSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// If DelSheetCompleted has no handler, the outcome is dropped.
        /// </summary>
        private void OnDelSheetOperationCompleted(object arg) {
            if ((this.DelSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DelSheetCompleted(this, new DelSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Four strings are sent, including computer_name, so the server receives the calling
        /// machine name as supplied by the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/AfterDeleteByDY", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AfterDeleteByDY(string sheetNo, string operId, string branchNo, string computer_name) {
            // Order is sheetNo, operId, branchNo, computer_name. Swapping two of these strings
            // compiles without error but sends the wrong values.
            object[] results = this.Invoke("AfterDeleteByDY", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        computer_name});
            // Unboxes the int result.
            return ((int)(results[0]));
        }
        
        public void AfterDeleteByDYAsync(string sheetNo, string operId, string branchNo, string computer_name) {
            // Forwards all four strings with a null user state.
            this.AfterDeleteByDYAsync(sheetNo, operId, branchNo, computer_name, null);
        }
        
        public void AfterDeleteByDYAsync(string sheetNo, string operId, string branchNo, string computer_name, object userState) {
            // Lazy, one-time delegate creation.
            if ((this.AfterDeleteByDYOperationCompleted == null)) {
                this.AfterDeleteByDYOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAfterDeleteByDYOperationCompleted);
            }
            // Sends the same four-value array asynchronously.
            this.InvokeAsync("AfterDeleteByDY", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        computer_name}, this.AfterDeleteByDYOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AfterDeleteByDYCompleted with the outcome.
        /// </summary>
        private void OnAfterDeleteByDYOperationCompleted(object arg) {
            if ((this.AfterDeleteByDYCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AfterDeleteByDYCompleted(this, new AfterDeleteByDYCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a string instead of an int. The reply text is whatever the server puts in the
        /// result element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/AddDYSheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddDYSheet(t_pm_sheet_master sheetModel) {
            // The model is the single request value.
            object[] results = this.Invoke("AddDYSheet", new object[] {
                        sheetModel});
            // Casts the reply to string. A null reply passes through as null.
            return ((string)(results[0]));
        }
        
        public void AddDYSheetAsync(t_pm_sheet_master sheetModel) {
            // Forwards the model with a null user state.
            this.AddDYSheetAsync(sheetModel, null);
        }
        
        public void AddDYSheetAsync(t_pm_sheet_master sheetModel, object userState) {
            // The delegate is created once and then kept.
            if ((this.AddDYSheetOperationCompleted == null)) {
                this.AddDYSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddDYSheetOperationCompleted);
            }
            // Queues AddDYSheet, and the string reply arrives in AddDYSheetCompleted.
            this.InvokeAsync("AddDYSheet", new object[] {
                        sheetModel}, this.AddDYSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands Results, whose entry 0 is the string reply, to the typed args.
        /// </summary>
        private void OnAddDYSheetOperationCompleted(object arg) {
            if ((this.AddDYSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddDYSheetCompleted(this, new AddDYSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same contract as AddDYSheet, but the model type is t_im_sheet_master.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/AddAPSheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddAPSheet(t_im_sheet_master sheetModel) {
            // The model is sent as the only parameter.
            object[] results = this.Invoke("AddAPSheet", new object[] {
                        sheetModel});
            // The string at index 0 is returned as is, and null passes through.
            return ((string)(results[0]));
        }
        
        public void AddAPSheetAsync(t_im_sheet_master sheetModel) {
            // Forwards with a null user state.
            this.AddAPSheetAsync(sheetModel, null);
        }
        
        public void AddAPSheetAsync(t_im_sheet_master sheetModel, object userState) {
            // One-time delegate creation.
            if ((this.AddAPSheetOperationCompleted == null)) {
                this.AddAPSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddAPSheetOperationCompleted);
            }
            // Queues AddAPSheet with the same model.
            this.InvokeAsync("AddAPSheet", new object[] {
                        sheetModel}, this.AddAPSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AddAPSheetCompleted.
        /// </summary>
        private void OnAddAPSheetOperationCompleted(object arg) {
            if ((this.AddAPSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddAPSheetCompleted(this, new AddAPSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends one master plus an array of details. XmlSerializer writes the array as a repeated
        /// child element, one per entry, inside detailList.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/InFillTendInfo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string InFillTendInfo(t_rm_tend_vip_conver_master mod, t_rm_tend_vip_conver_detail[] detailList) {
            // Two values: the master at index 0 and the detail array at index 1.
            object[] results = this.Invoke("InFillTendInfo", new object[] {
                        mod,
                        detailList});
            // The reply is a string cast from index 0. A null reply stays null.
            return ((string)(results[0]));
        }
        
        public void InFillTendInfoAsync(t_rm_tend_vip_conver_master mod, t_rm_tend_vip_conver_detail[] detailList) {
            // Forwards both arguments with a null user state.
            this.InFillTendInfoAsync(mod, detailList, null);
        }
        
        public void InFillTendInfoAsync(t_rm_tend_vip_conver_master mod, t_rm_tend_vip_conver_detail[] detailList, object userState) {
            // Creates the InFillTendInfo delegate on first use.
            if ((this.InFillTendInfoOperationCompleted == null)) {
                this.InFillTendInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInFillTendInfoOperationCompleted);
            }
            // Queues the master and detail array together in one request.
            this.InvokeAsync("InFillTendInfo", new object[] {
                        mod,
                        detailList}, this.InFillTendInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises InFillTendInfoCompleted with the string result inside Results.
        /// </summary>
        private void OnInFillTendInfoOperationCompleted(object arg) {
            if ((this.InFillTendInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InFillTendInfoCompleted(this, new InFillTendInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same arguments as InFillTendInfo, but the reply is a bool, not a string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/UpFillTendInfo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpFillTendInfo(t_rm_tend_vip_conver_master mod, t_rm_tend_vip_conver_detail[] detailList) {
            // Master first, then detail array, matching the signature order.
            object[] results = this.Invoke("UpFillTendInfo", new object[] {
                        mod,
                        detailList});
            // Unboxes a bool. A missing or non-boolean reply value makes this cast throw.
            return ((bool)(results[0]));
        }
        
        public void UpFillTendInfoAsync(t_rm_tend_vip_conver_master mod, t_rm_tend_vip_conver_detail[] detailList) {
            // Forwards with a null user state.
            this.UpFillTendInfoAsync(mod, detailList, null);
        }
        
        public void UpFillTendInfoAsync(t_rm_tend_vip_conver_master mod, t_rm_tend_vip_conver_detail[] detailList, object userState) {
            // Lazy delegate creation for UpFillTendInfo.
            if ((this.UpFillTendInfoOperationCompleted == null)) {
                this.UpFillTendInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpFillTendInfoOperationCompleted);
            }
            // Queues the update, and the bool result arrives through UpFillTendInfoCompleted.
            this.InvokeAsync("UpFillTendInfo", new object[] {
                        mod,
                        detailList}, this.UpFillTendInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpFillTendInfoCompleted on the captured context.
        /// </summary>
        private void OnUpFillTendInfoOperationCompleted(object arg) {
            if ((this.UpFillTendInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpFillTendInfoCompleted(this, new UpFillTendInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a sheet number and a confirm_man string, and the reply is a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/AppTendSheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AppTendSheet(string SheetNO, string confirm_man) {
            // Two strings: SheetNO at index 0 and confirm_man at index 1.
            object[] results = this.Invoke("AppTendSheet", new object[] {
                        SheetNO,
                        confirm_man});
            // Unboxes the bool result.
            return ((bool)(results[0]));
        }
        
        public void AppTendSheetAsync(string SheetNO, string confirm_man) {
            // Forwards with a null user state.
            this.AppTendSheetAsync(SheetNO, confirm_man, null);
        }
        
        public void AppTendSheetAsync(string SheetNO, string confirm_man, object userState) {
            // Creates the AppTendSheet delegate once.
            if ((this.AppTendSheetOperationCompleted == null)) {
                this.AppTendSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAppTendSheetOperationCompleted);
            }
            // Queues the approval without blocking the caller.
            this.InvokeAsync("AppTendSheet", new object[] {
                        SheetNO,
                        confirm_man}, this.AppTendSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AppTendSheetCompleted with the bool result inside Results.
        /// </summary>
        private void OnAppTendSheetOperationCompleted(object arg) {
            if ((this.AppTendSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AppTendSheetCompleted(this, new AppTendSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The reply element is named GetTendVipInfoListResult, and the value comes back as a
        /// DataTable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetTendVipInfoList", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetTendVipInfoListResult")]
        public System.Data.DataTable GetTendVipInfoList(string card_id, string card_no) {
            // Sends card_id and card_no in that order.
            object[] results = this.Invoke("GetTendVipInfoList", new object[] {
                        card_id,
                        card_no});
            // Casts index 0 to DataTable. A null reply passes through.
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetTendVipInfoListAsync(string card_id, string card_no) {
            // Forwards both card values with a null user state.
            this.GetTendVipInfoListAsync(card_id, card_no, null);
        }
        
        public void GetTendVipInfoListAsync(string card_id, string card_no, object userState) {
            // One-time creation of the delegate.
            if ((this.GetTendVipInfoListOperationCompleted == null)) {
                this.GetTendVipInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTendVipInfoListOperationCompleted);
            }
            // Queues the lookup, and the table is delivered in GetTendVipInfoListCompleted.
            this.InvokeAsync("GetTendVipInfoList", new object[] {
                        card_id,
                        card_no}, this.GetTendVipInfoListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetTendVipInfoListCompleted.
        /// </summary>
        private void OnGetTendVipInfoListOperationCompleted(object arg) {
            if ((this.GetTendVipInfoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTendVipInfoListCompleted(this, new GetTendVipInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Like GetTendVipInfoList but with an extra bool, isContainOverdue. XmlSerializer sends it
        /// as the literal text true or false.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GeteShop5TendVipInfoList", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GeteShop5TendVipInfoListResult")]
        public System.Data.DataTable GeteShop5TendVipInfoList(string card_id, string card_no, bool isContainOverdue) {
            // Three values: card_id, card_no, then the flag.
            object[] results = this.Invoke("GeteShop5TendVipInfoList", new object[] {
                        card_id,
                        card_no,
                        isContainOverdue});
            // Returns the table from index 0, or null if the reply carried none.
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GeteShop5TendVipInfoListAsync(string card_id, string card_no, bool isContainOverdue) {
            // Forwards all three values with a null user state.
            this.GeteShop5TendVipInfoListAsync(card_id, card_no, isContainOverdue, null);
        }
        
        public void GeteShop5TendVipInfoListAsync(string card_id, string card_no, bool isContainOverdue, object userState) {
            // Lazy, one-time delegate creation.
            if ((this.GeteShop5TendVipInfoListOperationCompleted == null)) {
                this.GeteShop5TendVipInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGeteShop5TendVipInfoListOperationCompleted);
            }
            // Sends the three values without waiting for the reply.
            this.InvokeAsync("GeteShop5TendVipInfoList", new object[] {
                        card_id,
                        card_no,
                        isContainOverdue}, this.GeteShop5TendVipInfoListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GeteShop5TendVipInfoListCompleted with the outcome.
        /// </summary>
        private void OnGeteShop5TendVipInfoListOperationCompleted(object arg) {
            if ((this.GeteShop5TendVipInfoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GeteShop5TendVipInfoListCompleted(this, new GeteShop5TendVipInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a free-text condition instead of card_no. The serializer escapes XML-special
        /// characters in it, and the server decides how to interpret it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetTendVipInfoListOfSearch", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetTendVipInfoListOfSearchResult")]
        public System.Data.DataTable GetTendVipInfoListOfSearch(string card_id, string condition) {
            // card_id and condition, in that order.
            object[] results = this.Invoke("GetTendVipInfoListOfSearch", new object[] {
                        card_id,
                        condition});
            // Casts index 0 to DataTable. A null reply stays null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetTendVipInfoListOfSearchAsync(string card_id, string condition) {
            // Forwards with a null user state.
            this.GetTendVipInfoListOfSearchAsync(card_id, condition, null);
        }
        
        public void GetTendVipInfoListOfSearchAsync(string card_id, string condition, object userState) {
            // Creates the delegate on first use only.
            if ((this.GetTendVipInfoListOfSearchOperationCompleted == null)) {
                this.GetTendVipInfoListOfSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTendVipInfoListOfSearchOperationCompleted);
            }
            // Queues the search, and the result arrives in GetTendVipInfoListOfSearchCompleted.
            this.InvokeAsync("GetTendVipInfoListOfSearch", new object[] {
                        card_id,
                        condition}, this.GetTendVipInfoListOfSearchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the search's Completed event. If there is no handler, the table is dropped.
        /// </summary>
        private void OnGetTendVipInfoListOfSearchOperationCompleted(object arg) {
            if ((this.GetTendVipInfoListOfSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTendVipInfoListOfSearchCompleted(this, new GetTendVipInfoListOfSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Search variant that also sends the isContainOverdue flag. Its reply element is
        /// GeteShop5TendVipInfoListOfSearchResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GeteShop5TendVipInfoListOfSearch", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GeteShop5TendVipInfoListOfSearchResult")]
        public System.Data.DataTable GeteShop5TendVipInfoListOfSearch(string card_id, string condition, bool isContainOverdue) {
            // Three values: card_id, condition, then the bool flag.
            object[] results = this.Invoke("GeteShop5TendVipInfoListOfSearch", new object[] {
                        card_id,
                        condition,
                        isContainOverdue});
            // Returns the DataTable from index 0.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards the three values to the four-argument overload with a null user state, so this
        /// call's UserState in the completed event is null.
        /// </summary>
        public void GeteShop5TendVipInfoListOfSearchAsync(string card_id, string condition, bool isContainOverdue) {
            this.GeteShop5TendVipInfoListOfSearchAsync(card_id, condition, isContainOverdue, null);
        }
    }
}
