/*
 * Synchronous and event-based asynchronous SOAP client calls to a point-of-sale web service: they
 * delete, approve and save several sheet kinds, check whether a DY sheet exists, look up prices
 * and package ratios, run a function check, and read, delete and flag PDJ sale-flow records. Each
 * synchronous method passes its arguments in declared order to the inherited Invoke. Invoke
 * serializes them as a wrapped literal SOAP document and returns an object array: the return value
 * is at index 0 and any out or ref value at index 1. Each async pair works the same way. The short
 * overload forwards a null userState. The long overload creates its completion callback field
 * once, then calls InvokeAsync. The matching On...Completed method raises the operation's
 * Completed event with typed arguments, but only when a handler is attached.
 */
namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Data;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The action URI and the request and response namespaces must match the service
        /// description. With Wrapped parameter style, each argument becomes a child element named
        /// after its C# parameter inside a DeleteDoSheet wrapper, so renaming a parameter changes
        /// the XML sent on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/DeleteDoSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteDoSheet(string sheetNo, string operId, string branchNo, out string message) {
            // Invoke finds this method's SOAP metadata by the name string, so the string must stay
            // equal to the C# method name. The array order must follow the parameter list. A SOAP
            // fault or transport failure throws here, and message is left unassigned because the
            // throw skips the next line.
            object[] results = this.Invoke("DeleteDoSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo});
            // The response array holds the bool result at index 0 and the out message at index 1.
            // A string cast lets a null message through, but the (bool) unboxing below needs a
            // boxed bool and would throw on null.
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState, so the DeleteDoSheetCompleted handler sees a null UserState
        /// and cannot tell this call apart from other stateless calls by that value.
        /// </summary>
        public void DeleteDoSheetAsync(string sheetNo, string operId, string branchNo) {
            this.DeleteDoSheetAsync(sheetNo, operId, branchNo, null);
        }
        
        /// <summary>
        /// userState is handed to InvokeAsync and comes back unchanged in the completed event
        /// arguments, which lets a caller match overlapping calls to their results or cancel one by
        /// that object.
        /// </summary>
        public void DeleteDoSheetAsync(string sheetNo, string operId, string branchNo, object userState) {
            // The callback delegate is built on first use and then reused, so every asynchronous
            // DeleteDoSheet call made through this proxy instance completes through the same
            // method.
            if ((this.DeleteDoSheetOperationCompleted == null)) {
                this.DeleteDoSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDoSheetOperationCompleted);
            }
            // InvokeAsync returns at once without blocking. The outcome, including any exception,
            // arrives later through the callback as data on the event arguments rather than as a
            // throw from this method.
            this.InvokeAsync("DeleteDoSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo}, this.DeleteDoSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion is posted through the synchronization context captured when the call started,
        /// so in a UI application this usually runs on the thread that began the call.
        /// </summary>
        private void OnDeleteDoSheetOperationCompleted(object arg) {
            // When no handler is attached at completion time, the results and any error are
            // dropped silently, with nothing thrown or logged.
            if ((this.DeleteDoSheetCompleted != null)) {
                // The framework hands the callback an InvokeCompletedEventArgs, so this cast holds
                // for calls started by DeleteDoSheetAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array, holding the bool at index 0 and the message at index 1,
                // is passed together with Error, Cancelled and UserState into the typed event
                // arguments, which turn it into typed values for the handler.
                this.DeleteDoSheetCompleted(this, new DeleteDoSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding rules as DeleteDoSheet: the SOAP action and wrapper element are named
        /// DeleteCrSheet, and the three parameter names are the wire element names.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/DeleteCrSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteCrSheet(string sheetNo, string operId, string branchNo, out string message) {
            // The same three inputs in the same order as DeleteDoSheet, sent to the DeleteCrSheet
            // operation. A service failure throws before message is set.
            object[] results = this.Invoke("DeleteCrSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo});
            // Index 1 carries the service's message, and index 0 carries the success flag that is
            // unboxed below.
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that sends no user state, so completion can only be told apart by
        /// timing or by the sheet values a handler tracks on its own.
        /// </summary>
        public void DeleteCrSheetAsync(string sheetNo, string operId, string branchNo) {
            this.DeleteCrSheetAsync(sheetNo, operId, branchNo, null);
        }
        
        public void DeleteCrSheetAsync(string sheetNo, string operId, string branchNo, object userState) {
            // The callback field is created once and shared by every DeleteCrSheet async call on
            // this instance.
            if ((this.DeleteCrSheetOperationCompleted == null)) {
                this.DeleteCrSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteCrSheetOperationCompleted);
            }
            // Non-blocking. Errors reach DeleteCrSheetCompleted through the event's Error rather
            // than being thrown to the caller.
            this.InvokeAsync("DeleteCrSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo}, this.DeleteCrSheetOperationCompleted, userState);
        }
        
        private void OnDeleteCrSheetOperationCompleted(object arg) {
            // Without a subscriber, the completed call's outcome is discarded.
            if ((this.DeleteCrSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the raw result array and completion status into
                // DeleteCrSheetCompletedEventArgs for the handler to read.
                this.DeleteCrSheetCompleted(this, new DeleteCrSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes and returns a DataTable. XmlSerializer writes DataTables with their schema, and a
        /// DataTable whose TableName is empty cannot be serialized, so callers must name itemList
        /// before sending it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetPackageRatioList", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPackageRatioList(System.Data.DataTable itemList) {
            // The single itemList argument is sent as the only element of the GetPackageRatioList
            // wrapper.
            object[] results = this.Invoke("GetPackageRatioList", new object[] {
                        itemList});
            // A reference cast, so a null response element yields a null DataTable instead of an
            // exception. Callers should check for null before reading rows.
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetPackageRatioListAsync(System.Data.DataTable itemList) {
            // Forwards with a null userState.
            this.GetPackageRatioListAsync(itemList, null);
        }
        
        public void GetPackageRatioListAsync(System.Data.DataTable itemList, object userState) {
            // The callback is built once, then reused for all later GetPackageRatioList async
            // calls on this proxy.
            if ((this.GetPackageRatioListOperationCompleted == null)) {
                this.GetPackageRatioListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPackageRatioListOperationCompleted);
            }
            // The itemList reference is captured for serialization by the asynchronous call, so
            // changing the table before the request is written could change what is sent.
            this.InvokeAsync("GetPackageRatioList", new object[] {
                        itemList}, this.GetPackageRatioListOperationCompleted, userState);
        }
        
        private void OnGetPackageRatioListOperationCompleted(object arg) {
            // The returned table is only reachable through GetPackageRatioListCompleted. If that
            // event has no handlers, the result is lost.
            if ((this.GetPackageRatioListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Results array, whose index 0 is the DataTable, is handed to the typed event
                // arguments.
                this.GetPackageRatioListCompleted(this, new GetPackageRatioListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SavePiSheet has nine inputs plus a ref message. Wrapped literal style makes each
        /// parameter name a wire element, so the names and order must stay aligned with the
        /// service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/SavePiSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavePiSheet(string operId, string currentBranchNo, string supplierNo, string supplierSaleWay, string wareHouse, string buyer, string memo, System.DateTime expirationOfPay, System.Data.DataTable details, ref string message) {
            // message is passed by ref, so its current value is sent as the tenth element, and the
            // service's reply for it comes back at results[1]. The expirationOfPay DateTime and
            // the details table are serialized as XML, and details needs a non-empty TableName.
            object[] results = this.Invoke("SavePiSheet", new object[] {
                        operId,
                        currentBranchNo,
                        supplierNo,
                        supplierSaleWay,
                        wareHouse,
                        buyer,
                        memo,
                        expirationOfPay,
                        details,
                        message});
            // Overwrites the caller's ref message with the service's reply. On a thrown fault this
            // line is skipped, and the caller's original message is left as it was.
            message = ((string)(results[1]));
            // The success flag is at index 0. Unboxing needs a boxed bool there.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// In the async form message is an ordinary input, so the reply message is never written
        /// back to a caller variable. It is only available through the completed event's results.
        /// </summary>
        public void SavePiSheetAsync(string operId, string currentBranchNo, string supplierNo, string supplierSaleWay, string wareHouse, string buyer, string memo, System.DateTime expirationOfPay, System.Data.DataTable details, string message) {
            this.SavePiSheetAsync(operId, currentBranchNo, supplierNo, supplierSaleWay, wareHouse, buyer, memo, expirationOfPay, details, message, null);
        }
        
        public void SavePiSheetAsync(string operId, string currentBranchNo, string supplierNo, string supplierSaleWay, string wareHouse, string buyer, string memo, System.DateTime expirationOfPay, System.Data.DataTable details, string message, object userState) {
            // The callback field is created once and shared by all asynchronous SavePiSheet calls
            // on this instance.
            if ((this.SavePiSheetOperationCompleted == null)) {
                this.SavePiSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavePiSheetOperationCompleted);
            }
            // The argument order matches the synchronous call, including message as the last
            // element, so the service sees the same request shape either way.
            this.InvokeAsync("SavePiSheet", new object[] {
                        operId,
                        currentBranchNo,
                        supplierNo,
                        supplierSaleWay,
                        wareHouse,
                        buyer,
                        memo,
                        expirationOfPay,
                        details,
                        message}, this.SavePiSheetOperationCompleted, userState);
        }
        
        private void OnSavePiSheetOperationCompleted(object arg) {
            // Raises SavePiSheetCompleted only when subscribed. Otherwise the save outcome and
            // message are discarded.
            if ((this.SavePiSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Results array carries the bool at index 0 and the reply message at index 1.
                // The handler reads both from SavePiSheetCompletedEventArgs.
                this.SavePiSheetCompleted(this, new SavePiSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Like DeleteDoSheet but with a memo: four inputs and an out message under the
        /// ApprovePiSheet action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/ApprovePiSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ApprovePiSheet(string sheetNo, string operId, string branchNo, string memo, out string message) {
            // Sends sheetNo, operId, branchNo and memo in that order. A fault throws here before
            // message is assigned.
            object[] results = this.Invoke("ApprovePiSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        memo});
            // The message is at index 1 and the approval flag at index 0, matching the delete
            // operations.
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ApprovePiSheetAsync(string sheetNo, string operId, string branchNo, string memo) {
            this.ApprovePiSheetAsync(sheetNo, operId, branchNo, memo, null);
        }
        
        public void ApprovePiSheetAsync(string sheetNo, string operId, string branchNo, string memo, object userState) {
            // Lazily builds the shared ApprovePiSheet completion callback once per proxy instance.
            if ((this.ApprovePiSheetOperationCompleted == null)) {
                this.ApprovePiSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApprovePiSheetOperationCompleted);
            }
            // Starts the approval without blocking. The outcome, or any error, arrives through
            // ApprovePiSheetCompleted.
            this.InvokeAsync("ApprovePiSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        memo}, this.ApprovePiSheetOperationCompleted, userState);
        }
        
        private void OnApprovePiSheetOperationCompleted(object arg) {
            // No subscriber means the approval result is dropped after the call finishes.
            if ((this.ApprovePiSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds ApprovePiSheetCompletedEventArgs from the raw results and the completion
                // status.
                this.ApprovePiSheetCompleted(this, new ApprovePiSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request shape as DeleteDoSheet and DeleteCrSheet, under the DeletePiSheet action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/DeletePiSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeletePiSheet(string sheetNo, string operId, string branchNo, out string message) {
            // Three inputs, then the message and flag are unpacked below from positions 1 and 0.
            object[] results = this.Invoke("DeletePiSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo});
            // As with the other deletes, a null message passes the string cast, but a missing
            // boxed bool at index 0 would throw on the next line.
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void DeletePiSheetAsync(string sheetNo, string operId, string branchNo) {
            // Forwards with a null userState.
            this.DeletePiSheetAsync(sheetNo, operId, branchNo, null);
        }
        
        public void DeletePiSheetAsync(string sheetNo, string operId, string branchNo, object userState) {
            // The callback is created once and reused by every DeletePiSheet async call on this
            // instance.
            if ((this.DeletePiSheetOperationCompleted == null)) {
                this.DeletePiSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePiSheetOperationCompleted);
            }
            // Non-blocking. The result arrives through DeletePiSheetCompleted.
            this.InvokeAsync("DeletePiSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo}, this.DeletePiSheetOperationCompleted, userState);
        }
        
        private void OnDeletePiSheetOperationCompleted(object arg) {
            // Without a handler the outcome is discarded.
            if ((this.DeletePiSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results, Error, Cancelled and UserState through to the typed arguments.
                this.DeletePiSheetCompleted(this, new DeletePiSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The underscore names branch_no, d_branch_no and valid_date are the element names the
        /// service expects under Wrapped style, so they must keep these spellings.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/SaveDySheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveDySheet(string operId, string branch_no, string d_branch_no, string buyer, string memo, System.DateTime valid_date, System.Data.DataTable details, ref string message) {
            // message is sent as the eighth element because it is a ref parameter, and its
            // replacement comes back at results[1]. The details DataTable needs a TableName to
            // serialize.
            object[] results = this.Invoke("SaveDySheet", new object[] {
                        operId,
                        branch_no,
                        d_branch_no,
                        buyer,
                        memo,
                        valid_date,
                        details,
                        message});
            // Replaces the caller's ref message with the service's reply. If Invoke throws, the
            // caller's value stays unchanged.
            message = ((string)(results[1]));
            // The save flag is at index 0.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// By-value message in the async form, so the reply reaches only the SaveDySheetCompleted
        /// handler.
        /// </summary>
        public void SaveDySheetAsync(string operId, string branch_no, string d_branch_no, string buyer, string memo, System.DateTime valid_date, System.Data.DataTable details, string message) {
            this.SaveDySheetAsync(operId, branch_no, d_branch_no, buyer, memo, valid_date, details, message, null);
        }
        
        public void SaveDySheetAsync(string operId, string branch_no, string d_branch_no, string buyer, string memo, System.DateTime valid_date, System.Data.DataTable details, string message, object userState) {
            // The SaveDySheet completion callback is created once and then shared.
            if ((this.SaveDySheetOperationCompleted == null)) {
                this.SaveDySheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveDySheetOperationCompleted);
            }
            // Same eight-element order as the synchronous call, so both paths send identical
            // requests.
            this.InvokeAsync("SaveDySheet", new object[] {
                        operId,
                        branch_no,
                        d_branch_no,
                        buyer,
                        memo,
                        valid_date,
                        details,
                        message}, this.SaveDySheetOperationCompleted, userState);
        }
        
        private void OnSaveDySheetOperationCompleted(object arg) {
            // If nothing is subscribed, the save result and reply message are lost.
            if ((this.SaveDySheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results index 0 is the flag and index 1 is the reply message, both exposed
                // through SaveDySheetCompletedEventArgs.
                this.SaveDySheetCompleted(this, new SaveDySheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as ApprovePiSheet (sheet, operator, branch, memo, out message) under the
        /// ApproveDySheet action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/ApproveDySheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ApproveDySheet(string sheetNo, string operId, string branchNo, string memo, out string message) {
            // Four inputs in declared order. A service fault throws before message is set.
            object[] results = this.Invoke("ApproveDySheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        memo});
            // The message is at index 1 and the flag at index 0.
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void ApproveDySheetAsync(string sheetNo, string operId, string branchNo, string memo) {
            // Forwards with a null userState.
            this.ApproveDySheetAsync(sheetNo, operId, branchNo, memo, null);
        }
        
        public void ApproveDySheetAsync(string sheetNo, string operId, string branchNo, string memo, object userState) {
            // Lazily builds the shared ApproveDySheet callback once.
            if ((this.ApproveDySheetOperationCompleted == null)) {
                this.ApproveDySheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApproveDySheetOperationCompleted);
            }
            // Returns at once. The outcome comes through ApproveDySheetCompleted.
            this.InvokeAsync("ApproveDySheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        memo}, this.ApproveDySheetOperationCompleted, userState);
        }
        
        private void OnApproveDySheetOperationCompleted(object arg) {
            // Without a subscriber the approval outcome is discarded.
            if ((this.ApproveDySheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw results and status in ApproveDySheetCompletedEventArgs.
                this.ApproveDySheetCompleted(this, new ApproveDySheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same three-input delete shape as the other sheet deletes, under the DeleteDySheet
        /// action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/DeleteDySheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteDySheet(string sheetNo, string operId, string branchNo, out string message) {
            // Sheet number, operator and branch go out in that order.
            object[] results = this.Invoke("DeleteDySheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo});
            // Index 1 is the message and index 0 the success flag.
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void DeleteDySheetAsync(string sheetNo, string operId, string branchNo) {
            // Forwards with a null userState.
            this.DeleteDySheetAsync(sheetNo, operId, branchNo, null);
        }
        
        public void DeleteDySheetAsync(string sheetNo, string operId, string branchNo, object userState) {
            // The DeleteDySheet callback is built on first use and reused.
            if ((this.DeleteDySheetOperationCompleted == null)) {
                this.DeleteDySheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDySheetOperationCompleted);
            }
            // Non-blocking delete. Errors arrive as Error on the event arguments.
            this.InvokeAsync("DeleteDySheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo}, this.DeleteDySheetOperationCompleted, userState);
        }
        
        private void OnDeleteDySheetOperationCompleted(object arg) {
            // Dropped silently when no handler is attached.
            if ((this.DeleteDySheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the results and status to DeleteDySheetCompletedEventArgs.
                this.DeleteDySheetCompleted(this, new DeleteDySheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A single-input query with no message: the response carries only a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/IsExistsDYSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsExistsDYSheet(string sheetNo) {
            // The results array here has one element, since there are no out or ref parameters.
            object[] results = this.Invoke("IsExistsDYSheet", new object[] {
                        sheetNo});
            // Unboxes the existence flag. A non-bool or null at index 0 would throw rather than
            // read as false.
            return ((bool)(results[0]));
        }
        
        public void IsExistsDYSheetAsync(string sheetNo) {
            // Forwards with a null userState.
            this.IsExistsDYSheetAsync(sheetNo, null);
        }
        
        public void IsExistsDYSheetAsync(string sheetNo, object userState) {
            // The IsExistsDYSheet callback is created once per proxy and shared.
            if ((this.IsExistsDYSheetOperationCompleted == null)) {
                this.IsExistsDYSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsExistsDYSheetOperationCompleted);
            }
            // Starts the lookup without blocking. The answer is delivered through
            // IsExistsDYSheetCompleted.
            this.InvokeAsync("IsExistsDYSheet", new object[] {
                        sheetNo}, this.IsExistsDYSheetOperationCompleted, userState);
        }
        
        private void OnIsExistsDYSheetOperationCompleted(object arg) {
            // If nothing is subscribed, the existence answer is discarded.
            if ((this.IsExistsDYSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results index 0 is the bool the typed arguments expose.
                this.IsExistsDYSheetCompleted(this, new IsExistsDYSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two DataTables go out, condition first and items second. Both need a non-empty TableName
        /// to serialize. The reply is a DataTable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetPurchasePrice", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPurchasePrice(System.Data.DataTable condition, System.Data.DataTable items) {
            // Order matters: swapping condition and items would send each table under the other's
            // element name.
            object[] results = this.Invoke("GetPurchasePrice", new object[] {
                        condition,
                        items});
            // A null response gives a null table, since reference casts do not throw on null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetPurchasePriceAsync(System.Data.DataTable condition, System.Data.DataTable items) {
            // Forwards with a null userState.
            this.GetPurchasePriceAsync(condition, items, null);
        }
        
        public void GetPurchasePriceAsync(System.Data.DataTable condition, System.Data.DataTable items, object userState) {
            // The GetPurchasePrice callback is built once and reused.
            if ((this.GetPurchasePriceOperationCompleted == null)) {
                this.GetPurchasePriceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPurchasePriceOperationCompleted);
            }
            // Both table references are captured for serialization by the asynchronous call, so
            // they should not be changed while it is pending.
            this.InvokeAsync("GetPurchasePrice", new object[] {
                        condition,
                        items}, this.GetPurchasePriceOperationCompleted, userState);
        }
        
        private void OnGetPurchasePriceOperationCompleted(object arg) {
            // Without a handler the returned price table is lost.
            if ((this.GetPurchasePriceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The price table sits at Results index 0 in the typed arguments.
                this.GetPurchasePriceCompleted(this, new GetPurchasePriceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same condition-then-items shape and DataTable reply as GetPurchasePrice, under the
        /// GetPurchaseCombineSta4Item action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetPurchaseCombineSta4Item", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPurchaseCombineSta4Item(System.Data.DataTable condition, System.Data.DataTable items) {
            // Both tables must carry a TableName. The order sets which wrapper element each one
            // fills.
            object[] results = this.Invoke("GetPurchaseCombineSta4Item", new object[] {
                        condition,
                        items});
            // A null reply stays null after the cast.
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetPurchaseCombineSta4ItemAsync(System.Data.DataTable condition, System.Data.DataTable items) {
            // Forwards with a null userState.
            this.GetPurchaseCombineSta4ItemAsync(condition, items, null);
        }
        
        public void GetPurchaseCombineSta4ItemAsync(System.Data.DataTable condition, System.Data.DataTable items, object userState) {
            // Creates the shared GetPurchaseCombineSta4Item callback on first use.
            if ((this.GetPurchaseCombineSta4ItemOperationCompleted == null)) {
                this.GetPurchaseCombineSta4ItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPurchaseCombineSta4ItemOperationCompleted);
            }
            // Non-blocking. The result table arrives through GetPurchaseCombineSta4ItemCompleted.
            this.InvokeAsync("GetPurchaseCombineSta4Item", new object[] {
                        condition,
                        items}, this.GetPurchaseCombineSta4ItemOperationCompleted, userState);
        }
        
        private void OnGetPurchaseCombineSta4ItemOperationCompleted(object arg) {
            // Discarded when nothing is subscribed.
            if ((this.GetPurchaseCombineSta4ItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the raw results and status into the typed arguments.
                this.GetPurchaseCombineSta4ItemCompleted(this, new GetPurchaseCombineSta4ItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same two-table request and table reply as the purchase price lookup, under the
        /// GetDeliveryPrice action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetDeliveryPrice", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDeliveryPrice(System.Data.DataTable condition, System.Data.DataTable items) {
            // condition goes first and items second, as the wrapper expects.
            object[] results = this.Invoke("GetDeliveryPrice", new object[] {
                        condition,
                        items});
            // Returns null rather than throwing if the service sends no table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetDeliveryPriceAsync(System.Data.DataTable condition, System.Data.DataTable items) {
            // Forwards with a null userState.
            this.GetDeliveryPriceAsync(condition, items, null);
        }
        
        public void GetDeliveryPriceAsync(System.Data.DataTable condition, System.Data.DataTable items, object userState) {
            // The GetDeliveryPrice callback is created once and shared.
            if ((this.GetDeliveryPriceOperationCompleted == null)) {
                this.GetDeliveryPriceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDeliveryPriceOperationCompleted);
            }
            // Returns at once. The table is delivered through GetDeliveryPriceCompleted.
            this.InvokeAsync("GetDeliveryPrice", new object[] {
                        condition,
                        items}, this.GetDeliveryPriceOperationCompleted, userState);
        }
        
        private void OnGetDeliveryPriceOperationCompleted(object arg) {
            // Without a subscriber the delivery price table is dropped.
            if ((this.GetDeliveryPriceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The table at Results index 0 reaches the handler through the typed arguments.
                this.GetDeliveryPriceCompleted(this, new GetDeliveryPriceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two strings in, one bool out, with no message parameter. Note the order is branch first,
        /// then operator, unlike the sheet methods above.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/KZFunCheck", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool KZFunCheck(string branchNo, string operId) {
            // Because the wrapper elements are matched by position in this array, passing operId
            // first would put it in the branchNo element.
            object[] results = this.Invoke("KZFunCheck", new object[] {
                        branchNo,
                        operId});
            // Unboxes the check result from index 0. A null there would throw.
            return ((bool)(results[0]));
        }
        
        public void KZFunCheckAsync(string branchNo, string operId) {
            // Forwards with a null userState.
            this.KZFunCheckAsync(branchNo, operId, null);
        }
        
        public void KZFunCheckAsync(string branchNo, string operId, object userState) {
            // The KZFunCheck callback is built once per proxy.
            if ((this.KZFunCheckOperationCompleted == null)) {
                this.KZFunCheckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnKZFunCheckOperationCompleted);
            }
            // Non-blocking check. The result comes through KZFunCheckCompleted.
            this.InvokeAsync("KZFunCheck", new object[] {
                        branchNo,
                        operId}, this.KZFunCheckOperationCompleted, userState);
        }
        
        private void OnKZFunCheckOperationCompleted(object arg) {
            // If no handler is attached, the check result is discarded.
            if ((this.KZFunCheckCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the bool result and status in KZFunCheckCompletedEventArgs.
                this.KZFunCheckCompleted(this, new KZFunCheckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a string array and returns an int. The array is serialized as repeated string
        /// elements inside the wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/DelPdjSaleflow", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DelPdjSaleflow(string[] voucherNoList) {
            // The whole voucherNoList array is a single argument, so it is wrapped once in the
            // object array rather than spread out as separate arguments.
            object[] results = this.Invoke("DelPdjSaleflow", new object[] {
                        voucherNoList});
            // Unboxes an int from index 0. The cast requires a boxed int exactly, so a null would
            // throw.
            return ((int)(results[0]));
        }
        
        public void DelPdjSaleflowAsync(string[] voucherNoList) {
            // Forwards with a null userState.
            this.DelPdjSaleflowAsync(voucherNoList, null);
        }
        
        public void DelPdjSaleflowAsync(string[] voucherNoList, object userState) {
            // The DelPdjSaleflow callback is created on first use and reused.
            if ((this.DelPdjSaleflowOperationCompleted == null)) {
                this.DelPdjSaleflowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDelPdjSaleflowOperationCompleted);
            }
            // The array reference is captured for serialization by the asynchronous call, so it
            // should not be modified while the call is pending.
            this.InvokeAsync("DelPdjSaleflow", new object[] {
                        voucherNoList}, this.DelPdjSaleflowOperationCompleted, userState);
        }
        
        private void OnDelPdjSaleflowOperationCompleted(object arg) {
            // The count returned by the service is lost if no handler is attached.
            if ((this.DelPdjSaleflowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The int at Results index 0 is passed through to the typed arguments.
                this.DelPdjSaleflowCompleted(this, new DelPdjSaleflowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A branch, a number and a begin/end date pair select the rows, which come back as a
        /// DataTable. Both DateTime values are serialized as XML dateTime values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetPdjSaleflow", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPdjSaleflow(string branch_no, string number, System.DateTime beginDate, System.DateTime endDate) {
            // The order is branch_no, number, beginDate, endDate. Swapping the dates would send
            // the range reversed.
            object[] results = this.Invoke("GetPdjSaleflow", new object[] {
                        branch_no,
                        number,
                        beginDate,
                        endDate});
            // A null reply becomes a null table without an exception.
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetPdjSaleflowAsync(string branch_no, string number, System.DateTime beginDate, System.DateTime endDate) {
            // Forwards with a null userState.
            this.GetPdjSaleflowAsync(branch_no, number, beginDate, endDate, null);
        }
        
        public void GetPdjSaleflowAsync(string branch_no, string number, System.DateTime beginDate, System.DateTime endDate, object userState) {
            // The GetPdjSaleflow callback is built once and shared.
            if ((this.GetPdjSaleflowOperationCompleted == null)) {
                this.GetPdjSaleflowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPdjSaleflowOperationCompleted);
            }
            // Starts the query without blocking. Rows arrive through GetPdjSaleflowCompleted.
            this.InvokeAsync("GetPdjSaleflow", new object[] {
                        branch_no,
                        number,
                        beginDate,
                        endDate}, this.GetPdjSaleflowOperationCompleted, userState);
        }
        
        private void OnGetPdjSaleflowOperationCompleted(object arg) {
            // Without a subscriber the returned rows are discarded.
            if ((this.GetPdjSaleflowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The table at Results index 0 goes to the handler through the typed arguments.
                this.GetPdjSaleflowCompleted(this, new GetPdjSaleflowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A branch plus an array of flow numbers in, and a bool out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/UpdatePdjSaleflowFlag", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdatePdjSaleflowFlag(string branch_no, string[] flowNoList) {
            // flowNoList travels as one array argument after branch_no.
            object[] results = this.Invoke("UpdatePdjSaleflowFlag", new object[] {
                        branch_no,
                        flowNoList});
            // Unboxes the update flag. Index 0 must hold a boxed bool.
            return ((bool)(results[0]));
        }
        
        public void UpdatePdjSaleflowFlagAsync(string branch_no, string[] flowNoList) {
            // Forwards with a null userState.
            this.UpdatePdjSaleflowFlagAsync(branch_no, flowNoList, null);
        }
        
        public void UpdatePdjSaleflowFlagAsync(string branch_no, string[] flowNoList, object userState) {
            // The UpdatePdjSaleflowFlag callback is created once per proxy.
            if ((this.UpdatePdjSaleflowFlagOperationCompleted == null)) {
                this.UpdatePdjSaleflowFlagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePdjSaleflowFlagOperationCompleted);
            }
            // Non-blocking. The flag update result arrives through UpdatePdjSaleflowFlagCompleted.
            this.InvokeAsync("UpdatePdjSaleflowFlag", new object[] {
                        branch_no,
                        flowNoList}, this.UpdatePdjSaleflowFlagOperationCompleted, userState);
        }
        
        private void OnUpdatePdjSaleflowFlagOperationCompleted(object arg) {
            // Discarded when nothing is subscribed.
            if ((this.UpdatePdjSaleflowFlagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the bool result and status into the typed arguments.
                this.UpdatePdjSaleflowFlagCompleted(this, new UpdatePdjSaleflowFlagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Branch and operator in, DataTable out, with the same argument order as KZFunCheck.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetCheckNoList", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCheckNoList(string branchNo, string operId) {
            // branchNo is first and operId second, filling the wrapper elements by position.
            object[] results = this.Invoke("GetCheckNoList", new object[] {
                        branchNo,
                        operId});
            // Returns null if the service sends no table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetCheckNoListAsync(string branchNo, string operId) {
            // Forwards with a null userState.
            this.GetCheckNoListAsync(branchNo, operId, null);
        }
        
        public void GetCheckNoListAsync(string branchNo, string operId, object userState) {
            // The GetCheckNoList callback is built on first use and reused.
            if ((this.GetCheckNoListOperationCompleted == null)) {
                this.GetCheckNoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCheckNoListOperationCompleted);
            }
            // Returns at once. The list arrives through GetCheckNoListCompleted.
            this.InvokeAsync("GetCheckNoList", new object[] {
                        branchNo,
                        operId}, this.GetCheckNoListOperationCompleted, userState);
        }
        
        private void OnGetCheckNoListOperationCompleted(object arg) {
            // Without a handler the returned list is lost.
            if ((this.GetCheckNoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The table at Results index 0 reaches the handler through the typed arguments.
                this.GetCheckNoListCompleted(this, new GetCheckNoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Seven inputs and an out message. Unlike SavePiSheet and SaveDySheet, message here is
        /// out, so no value of it is sent to the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/SaveDiSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveDiSheet(string branchNo, string wareHouse, string orderMan, string operId, string loginBranchNo, string memo, System.Data.DataTable details, out string message) {
            // Only the seven inputs are sent. The details DataTable must have a TableName, and a
            // service fault throws before message is assigned.
            object[] results = this.Invoke("SaveDiSheet", new object[] {
                        branchNo,
                        wareHouse,
                        orderMan,
                        operId,
                        loginBranchNo,
                        memo,
                        details});
            // The service's message is at index 1, and the save flag at index 0 is unboxed next.
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
