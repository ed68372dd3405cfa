/*
 * Calls operations on a remote SOAP point-of-sale service through the base proxy's Invoke and
 * InvokeAsync. Each operation has up to three entry points: a blocking method that returns the
 * unpacked reply, an Async overload that forwards with a null userState, and an Async overload
 * that sends the request and returns at once. When an async call finishes, the base class hands
 * its results to a private On...OperationCompleted handler. That handler wraps the results in a
 * typed event-args object and raises the matching ...Completed event. The callback delegates are
 * cached in instance fields, so one proxy object keeps that state across calls.
 */
namespace POSUpdate.WebServicePosInfo {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Threading;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// The action string goes out as the SOAPAction header, and Wrapped style places the
        /// parameters inside an element named after the operation. Renaming a C# parameter changes
        /// its XML element name, and the server may then not match it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/IsExistsJOSheet", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsExistsJOSheet(string sheetNo) {
            // Invoke finds the operation metadata by this string, so it must stay equal to the
            // method name above. The array is serialized by position, so its order must follow the
            // parameter list.
            object[] results = this.Invoke("IsExistsJOSheet", new object[] {
                        sheetNo});
            // Invoke puts the return value at index zero. Unboxing to bool throws if the reply
            // carried no value, and a SOAP fault from the server comes out of Invoke as an
            // exception, before this line runs.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Same request as the overload below, but with a null userState, so the caller cannot
        /// later tell these calls apart in the Completed event or cancel one by its state.
        /// </summary>
        public void IsExistsJOSheetAsync(string sheetNo) {
            this.IsExistsJOSheetAsync(sheetNo, null);
        }
        
        /// <summary>
        /// Returns once the request is queued. The result comes only through
        /// IsExistsJOSheetCompleted, so subscribe before calling, or the reply is dropped. A
        /// non-null userState identifies this call and must differ from the state of any call still
        /// in progress on this proxy.
        /// </summary>
        public void IsExistsJOSheetAsync(string sheetNo, object userState) {
            // The callback delegate is built on first use and cached, so repeated calls reuse one
            // delegate instead of allocating a new one each time.
            if ((this.IsExistsJOSheetOperationCompleted == null)) {
                this.IsExistsJOSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsExistsJOSheetOperationCompleted);
            }
            // InvokeAsync records the caller's synchronization context and later posts the cached
            // callback there, so on a UI thread the Completed event runs on that same thread.
            this.InvokeAsync("IsExistsJOSheet", new object[] {
                        sheetNo}, this.IsExistsJOSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// The base class calls this handler with an InvokeCompletedEventArgs holding the unpacked
        /// reply, any error, the cancelled flag and the caller's userState.
        /// </summary>
        private void OnIsExistsJOSheetOperationCompleted(object arg) {
            // With no subscriber, the finished result, including any error, is discarded without
            // notice.
            if ((this.IsExistsJOSheetCompleted != null)) {
                // The cast holds because InvokeAsync always completes with
                // InvokeCompletedEventArgs. Results uses the same layout as the synchronous path,
                // with the return value at index zero.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed through unchanged, so a handler must check them
                // before reading the result. A failed or cancelled call leaves no usable value.
                this.IsExistsJOSheetCompleted(this, new IsExistsJOSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same call pattern as IsExistsJOSheet, but against the IsExistsPISheet operation. The
        /// sheet number is the only request element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/IsExistsPISheet", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsExistsPISheet(string sheetNo) {
            object[] results = this.Invoke("IsExistsPISheet", new object[] {
                        sheetNo});
            // The boolean comes from index zero of the reply. A missing value makes this unboxing
            // throw instead of returning false.
            return ((bool)(results[0]));
        }
        
        public void IsExistsPISheetAsync(string sheetNo) {
            this.IsExistsPISheetAsync(sheetNo, null);
        }
        
        /// <summary>
        /// The callback is cached like the other operations, and the reply is delivered only
        /// through IsExistsPISheetCompleted, on the context that started the call.
        /// </summary>
        public void IsExistsPISheetAsync(string sheetNo, object userState) {
            if ((this.IsExistsPISheetOperationCompleted == null)) {
                this.IsExistsPISheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsExistsPISheetOperationCompleted);
            }
            this.InvokeAsync("IsExistsPISheet", new object[] {
                        sheetNo}, this.IsExistsPISheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes Results, Error, Cancelled and UserState through unchanged. No subscriber means
        /// the reply is lost.
        /// </summary>
        private void OnIsExistsPISheetOperationCompleted(object arg) {
            if ((this.IsExistsPISheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsExistsPISheetCompleted(this, new IsExistsPISheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Existence check for sheets of the SO kind. It has the same one-string request and
        /// boolean reply as the other IsExists operations in this class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/IsExistsSOSheet", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsExistsSOSheet(string sheetNo) {
            object[] results = this.Invoke("IsExistsSOSheet", new object[] {
                        sheetNo});
            return ((bool)(results[0]));
        }
        
        public void IsExistsSOSheetAsync(string sheetNo) {
            this.IsExistsSOSheetAsync(sheetNo, null);
        }
        
        /// <summary>
        /// Lazy delegate creation followed by a non-blocking send, with the same reply delivery and
        /// userState rules as IsExistsJOSheetAsync.
        /// </summary>
        public void IsExistsSOSheetAsync(string sheetNo, object userState) {
            if ((this.IsExistsSOSheetOperationCompleted == null)) {
                this.IsExistsSOSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsExistsSOSheetOperationCompleted);
            }
            this.InvokeAsync("IsExistsSOSheet", new object[] {
                        sheetNo}, this.IsExistsSOSheetOperationCompleted, userState);
        }
        
        private void OnIsExistsSOSheetOperationCompleted(object arg) {
            if ((this.IsExistsSOSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsExistsSOSheetCompleted(this, new IsExistsSOSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Existence check for DO sheets. The operation name in the attribute, the Invoke string
        /// and the method name all have to agree.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/IsExistsDOSheet", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsExistsDOSheet(string sheetNo) {
            object[] results = this.Invoke("IsExistsDOSheet", new object[] {
                        sheetNo});
            return ((bool)(results[0]));
        }
        
        public void IsExistsDOSheetAsync(string sheetNo) {
            this.IsExistsDOSheetAsync(sheetNo, null);
        }
        
        /// <summary>
        /// Queues the DO sheet check. Completion is reported through IsExistsDOSheetCompleted with
        /// the caller's userState.
        /// </summary>
        public void IsExistsDOSheetAsync(string sheetNo, object userState) {
            if ((this.IsExistsDOSheetOperationCompleted == null)) {
                this.IsExistsDOSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsExistsDOSheetOperationCompleted);
            }
            this.InvokeAsync("IsExistsDOSheet", new object[] {
                        sheetNo}, this.IsExistsDOSheetOperationCompleted, userState);
        }
        
        private void OnIsExistsDOSheetOperationCompleted(object arg) {
            if ((this.IsExistsDOSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsExistsDOSheetCompleted(this, new IsExistsDOSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The operation name uses the mixed-case spelling IsExistsDiSheet. SOAP matching is
        /// case-sensitive, so that spelling must be kept in the action, the Invoke string and the
        /// method name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/IsExistsDiSheet", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsExistsDiSheet(string sheetNo) {
            object[] results = this.Invoke("IsExistsDiSheet", new object[] {
                        sheetNo});
            return ((bool)(results[0]));
        }
        
        public void IsExistsDiSheetAsync(string sheetNo) {
            this.IsExistsDiSheetAsync(sheetNo, null);
        }
        
        /// <summary>
        /// Same async pattern again. Its cached callback field is separate from the other
        /// operations', so concurrent calls to different operations do not share a handler.
        /// </summary>
        public void IsExistsDiSheetAsync(string sheetNo, object userState) {
            if ((this.IsExistsDiSheetOperationCompleted == null)) {
                this.IsExistsDiSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsExistsDiSheetOperationCompleted);
            }
            this.InvokeAsync("IsExistsDiSheet", new object[] {
                        sheetNo}, this.IsExistsDiSheetOperationCompleted, userState);
        }
        
        private void OnIsExistsDiSheetOperationCompleted(object arg) {
            if ((this.IsExistsDiSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsExistsDiSheetCompleted(this, new IsExistsDiSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Besides the boolean result, the server returns a text message, which Wrapped style maps
        /// to the second element of the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/ApproveJoSheet", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ApproveJoSheet(string sheetNo, string operId, string branchNo, string memo, out string message) {
            // Only the four input values are sent. The out parameter has no request element,
            // because it exists only in the reply.
            object[] results = this.Invoke("ApproveJoSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        memo});
            // Invoke puts out and ref values after the return value, in parameter order, so
            // message is index one. It is assigned before the return so the out parameter is
            // always set when no exception is thrown.
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void ApproveJoSheetAsync(string sheetNo, string operId, string branchNo, string memo) {
            this.ApproveJoSheetAsync(sheetNo, operId, branchNo, memo, null);
        }
        
        /// <summary>
        /// The async form has no message parameter. The server's message is reachable only through
        /// the ApproveJoSheetCompleted event arguments, built from the same results array.
        /// </summary>
        public void ApproveJoSheetAsync(string sheetNo, string operId, string branchNo, string memo, object userState) {
            if ((this.ApproveJoSheetOperationCompleted == null)) {
                this.ApproveJoSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApproveJoSheetOperationCompleted);
            }
            this.InvokeAsync("ApproveJoSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        memo}, this.ApproveJoSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Results holds both the boolean at index zero and the message at index one, and both are
        /// passed through to the typed event arguments.
        /// </summary>
        private void OnApproveJoSheetOperationCompleted(object arg) {
            if ((this.ApproveJoSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApproveJoSheetCompleted(this, new ApproveJoSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes three inputs, returns a boolean and passes the server message back through the out
        /// parameter. The layout matches ApproveJoSheet without the memo.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/DeleteJoSheet", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteJoSheet(string sheetNo, string operId, string branchNo, out string message) {
            object[] results = this.Invoke("DeleteJoSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo});
            // Index one holds the message for the same reason as in ApproveJoSheet: out values
            // follow the return value in the results array.
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void DeleteJoSheetAsync(string sheetNo, string operId, string branchNo) {
            this.DeleteJoSheetAsync(sheetNo, operId, branchNo, null);
        }
        
        /// <summary>
        /// Sends the delete request without blocking. The message arrives only inside
        /// DeleteJoSheetCompletedEventArgs.
        /// </summary>
        public void DeleteJoSheetAsync(string sheetNo, string operId, string branchNo, object userState) {
            if ((this.DeleteJoSheetOperationCompleted == null)) {
                this.DeleteJoSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteJoSheetOperationCompleted);
            }
            this.InvokeAsync("DeleteJoSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo}, this.DeleteJoSheetOperationCompleted, userState);
        }
        
        private void OnDeleteJoSheetOperationCompleted(object arg) {
            if ((this.DeleteJoSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteJoSheetCompleted(this, new DeleteJoSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Both arguments and the result are DataTables, which the XML serializer writes with their
        /// schema. Each table sent needs a non-empty TableName, or serialization fails before
        /// anything is sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetCostPrice", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCostPrice(System.Data.DataTable condition, System.Data.DataTable items) {
            // The condition table goes first and the items table second, matching the parameter
            // order the server's schema expects.
            object[] results = this.Invoke("GetCostPrice", new object[] {
                        condition,
                        items});
            // The returned table is built from the response XML on the client, so changes to it
            // never reach the server unless it is sent back in another call.
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetCostPriceAsync(System.Data.DataTable condition, System.Data.DataTable items) {
            this.GetCostPriceAsync(condition, items, null);
        }
        
        /// <summary>
        /// Starts the price lookup without blocking. The tables are serialized when the request is
        /// written, so changing them before the call completes can affect what is sent.
        /// </summary>
        public void GetCostPriceAsync(System.Data.DataTable condition, System.Data.DataTable items, object userState) {
            if ((this.GetCostPriceOperationCompleted == null)) {
                this.GetCostPriceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCostPriceOperationCompleted);
            }
            this.InvokeAsync("GetCostPrice", new object[] {
                        condition,
                        items}, this.GetCostPriceOperationCompleted, userState);
        }
        
        /// <summary>
        /// The typed event args receive the full results array, with the price table at index zero.
        /// </summary>
        private void OnGetCostPriceOperationCompleted(object arg) {
            if ((this.GetCostPriceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCostPriceCompleted(this, new GetCostPriceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// message is a ref parameter, so its current value is sent to the server as the last
        /// request element, and the server's reply replaces it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/SaveSOSheet", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveSOSheet(string operId, string currentBranchNo, string supplierNo, string supplierSaleWay, string wareHouse, string buyer, string memo, System.DateTime expirationOfPay, System.Data.DataTable details, ref string message) {
            // Ten values go out in signature order, including expirationOfPay as an XML date-time
            // and message as the final element. Reordering either list breaks the match with the
            // server's schema.
            object[] results = this.Invoke("SaveSOSheet", new object[] {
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
            // The updated message comes from index one, after the boolean return, and overwrites
            // the caller's variable before the method returns.
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// In the async overloads message is passed by value. The server's returned text is
        /// available only in SaveSOSheetCompleted, and the caller's variable is never changed.
        /// </summary>
        public void SaveSOSheetAsync(string operId, string currentBranchNo, string supplierNo, string supplierSaleWay, string wareHouse, string buyer, string memo, System.DateTime expirationOfPay, System.Data.DataTable details, string message) {
            this.SaveSOSheetAsync(operId, currentBranchNo, supplierNo, supplierSaleWay, wareHouse, buyer, memo, expirationOfPay, details, message, null);
        }
        
        /// <summary>
        /// Sends the same ten request elements as the blocking call. The reply's message and
        /// boolean are delivered together through the event arguments.
        /// </summary>
        public void SaveSOSheetAsync(string operId, string currentBranchNo, string supplierNo, string supplierSaleWay, string wareHouse, string buyer, string memo, System.DateTime expirationOfPay, System.Data.DataTable details, string message, object userState) {
            if ((this.SaveSOSheetOperationCompleted == null)) {
                this.SaveSOSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveSOSheetOperationCompleted);
            }
            this.InvokeAsync("SaveSOSheet", new object[] {
                        operId,
                        currentBranchNo,
                        supplierNo,
                        supplierSaleWay,
                        wareHouse,
                        buyer,
                        memo,
                        expirationOfPay,
                        details,
                        message}, this.SaveSOSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// The event args are built from Results, where index zero is the save result and index one
        /// is the message written back by the server.
        /// </summary>
        private void OnSaveSOSheetOperationCompleted(object arg) {
            if ((this.SaveSOSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveSOSheetCompleted(this, new SaveSOSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request and reply layout as ApproveJoSheet, with four inputs and an out message at
        /// index one, for the SO sheet kind.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/ApproveSOSheet", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ApproveSOSheet(string sheetNo, string operId, string branchNo, string memo, out string message) {
            object[] results = this.Invoke("ApproveSOSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        memo});
            // Out values follow the return value in Invoke's results, so the message is read from
            // index one.
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void ApproveSOSheetAsync(string sheetNo, string operId, string branchNo, string memo) {
            this.ApproveSOSheetAsync(sheetNo, operId, branchNo, memo, null);
        }
        
        /// <summary>
        /// Async approve for SO sheets. The message is returned only through
        /// ApproveSOSheetCompleted.
        /// </summary>
        public void ApproveSOSheetAsync(string sheetNo, string operId, string branchNo, string memo, object userState) {
            if ((this.ApproveSOSheetOperationCompleted == null)) {
                this.ApproveSOSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApproveSOSheetOperationCompleted);
            }
            this.InvokeAsync("ApproveSOSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        memo}, this.ApproveSOSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// The results array, holding the boolean and the message, goes unchanged into the typed
        /// event arguments.
        /// </summary>
        private void OnApproveSOSheetOperationCompleted(object arg) {
            if ((this.ApproveSOSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApproveSOSheetCompleted(this, new ApproveSOSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The operation name DeleteSoSheet differs in case from SaveSOSheet and ApproveSOSheet.
        /// Each name must match the server exactly, so they cannot be made consistent here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/DeleteSoSheet", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteSoSheet(string sheetNo, string operId, string branchNo, out string message) {
            object[] results = this.Invoke("DeleteSoSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo});
            // Reads the out message from index one, then the result from index zero.
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void DeleteSoSheetAsync(string sheetNo, string operId, string branchNo) {
            this.DeleteSoSheetAsync(sheetNo, operId, branchNo, null);
        }
        
        /// <summary>
        /// Queues the delete and reports it through DeleteSoSheetCompleted, including the server
        /// message.
        /// </summary>
        public void DeleteSoSheetAsync(string sheetNo, string operId, string branchNo, object userState) {
            if ((this.DeleteSoSheetOperationCompleted == null)) {
                this.DeleteSoSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteSoSheetOperationCompleted);
            }
            this.InvokeAsync("DeleteSoSheet", new object[] {
                        sheetNo,
                        operId,
                        branchNo}, this.DeleteSoSheetOperationCompleted, userState);
        }
        
        private void OnDeleteSoSheetOperationCompleted(object arg) {
            if ((this.DeleteSoSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteSoSheetCompleted(this, new DeleteSoSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has the same two-table request and one-table reply as GetCostPrice, against the
        /// GetWsPrice operation. Both tables must have a TableName set to serialize.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetWsPrice", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetWsPrice(System.Data.DataTable condition, System.Data.DataTable items) {
            object[] results = this.Invoke("GetWsPrice", new object[] {
                        condition,
                        items});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetWsPriceAsync(System.Data.DataTable condition, System.Data.DataTable items) {
            this.GetWsPriceAsync(condition, items, null);
        }
        
        /// <summary>
        /// Non-blocking form. The reply table arrives at index zero of the event's results.
        /// </summary>
        public void GetWsPriceAsync(System.Data.DataTable condition, System.Data.DataTable items, object userState) {
            if ((this.GetWsPriceOperationCompleted == null)) {
                this.GetWsPriceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWsPriceOperationCompleted);
            }
            this.InvokeAsync("GetWsPrice", new object[] {
                        condition,
                        items}, this.GetWsPriceOperationCompleted, userState);
        }
        
        private void OnGetWsPriceOperationCompleted(object arg) {
            if ((this.GetWsPriceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWsPriceCompleted(this, new GetWsPriceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Eight filters of mixed types are sent. The bools and the int are written as XML boolean
        /// and integer elements, and the element for IsLike keeps that capitalized name because
        /// Wrapped style uses parameter names as element names.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetListAllStatusVipCard", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListAllStatusVipCard(string cardNo, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, bool isAll) {
            // The array order must follow the signature exactly. Swapping two bool values here
            // would still serialize, but it would silently send wrong filters.
            object[] results = this.Invoke("GetListAllStatusVipCard", new object[] {
                        cardNo,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branchNo,
                        IsLike,
                        likeRange,
                        isAll});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards all eight filters with a null userState.
        /// </summary>
        public void GetListAllStatusVipCardAsync(string cardNo, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, bool isAll) {
            this.GetListAllStatusVipCardAsync(cardNo, isManageByArea, vipFlag, vipAccDctType, branchNo, IsLike, likeRange, isAll, null);
        }
        
        /// <summary>
        /// The callback is cached and the eight values are sent in the same order as the blocking
        /// call. The result table arrives through GetListAllStatusVipCardCompleted.
        /// </summary>
        public void GetListAllStatusVipCardAsync(string cardNo, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, bool isAll, object userState) {
            if ((this.GetListAllStatusVipCardOperationCompleted == null)) {
                this.GetListAllStatusVipCardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListAllStatusVipCardOperationCompleted);
            }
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
        /// Passes the reply, with the table at index zero, into the typed event arguments.
        /// </summary>
        private void OnGetListAllStatusVipCardOperationCompleted(object arg) {
            if ((this.GetListAllStatusVipCardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListAllStatusVipCardCompleted(this, new GetListAllStatusVipCardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a store number and returns the server's boolean answer. Like the other boolean
        /// calls, it throws rather than returning false on a fault.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/IsCloseStore", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsCloseStore(string storeNo) {
            object[] results = this.Invoke("IsCloseStore", new object[] {
                        storeNo});
            // Unboxes index zero of the reply. A null value there throws instead of being read as
            // false.
            return ((bool)(results[0]));
        }
        
        public void IsCloseStoreAsync(string storeNo) {
            this.IsCloseStoreAsync(storeNo, null);
        }
        
        /// <summary>
        /// Async store check, with the result delivered only through IsCloseStoreCompleted.
        /// </summary>
        public void IsCloseStoreAsync(string storeNo, object userState) {
            if ((this.IsCloseStoreOperationCompleted == null)) {
                this.IsCloseStoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsCloseStoreOperationCompleted);
            }
            this.InvokeAsync("IsCloseStore", new object[] {
                        storeNo}, this.IsCloseStoreOperationCompleted, userState);
        }
        
        private void OnIsCloseStoreOperationCompleted(object arg) {
            if ((this.IsCloseStoreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsCloseStoreCompleted(this, new IsCloseStoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a card ID and a branch number and receives a DataTable built from the response
        /// XML.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetVipGiftGoodsInfo", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVipGiftGoodsInfo(string cardID, string branchNo) {
            object[] results = this.Invoke("GetVipGiftGoodsInfo", new object[] {
                        cardID,
                        branchNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetVipGiftGoodsInfoAsync(string cardID, string branchNo) {
            this.GetVipGiftGoodsInfoAsync(cardID, branchNo, null);
        }
        
        /// <summary>
        /// Sends the two strings without blocking. The table arrives at index zero of the event's
        /// results.
        /// </summary>
        public void GetVipGiftGoodsInfoAsync(string cardID, string branchNo, object userState) {
            if ((this.GetVipGiftGoodsInfoOperationCompleted == null)) {
                this.GetVipGiftGoodsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipGiftGoodsInfoOperationCompleted);
            }
            this.InvokeAsync("GetVipGiftGoodsInfo", new object[] {
                        cardID,
                        branchNo}, this.GetVipGiftGoodsInfoOperationCompleted, userState);
        }
        
        private void OnGetVipGiftGoodsInfoOperationCompleted(object arg) {
            if ((this.GetVipGiftGoodsInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipGiftGoodsInfoCompleted(this, new GetVipGiftGoodsInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The operation returns nothing, so the blocking call only confirms the server did not
        /// fault. Any failure arrives as an exception from Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/UpdateVipGiftGoodsStatus", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateVipGiftGoodsStatus(string strFlowID, string getOperID, string getBranchNo) {
            // The return value of Invoke is ignored because a void operation has no result
            // elements to read.
            this.Invoke("UpdateVipGiftGoodsStatus", new object[] {
                        strFlowID,
                        getOperID,
                        getBranchNo});
        }
        
        public void UpdateVipGiftGoodsStatusAsync(string strFlowID, string getOperID, string getBranchNo) {
            this.UpdateVipGiftGoodsStatusAsync(strFlowID, getOperID, getBranchNo, null);
        }
        
        /// <summary>
        /// Lazy callback creation and non-blocking send as elsewhere. Completion carries no value,
        /// only success, error or cancellation.
        /// </summary>
        public void UpdateVipGiftGoodsStatusAsync(string strFlowID, string getOperID, string getBranchNo, object userState) {
            if ((this.UpdateVipGiftGoodsStatusOperationCompleted == null)) {
                this.UpdateVipGiftGoodsStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateVipGiftGoodsStatusOperationCompleted);
            }
            this.InvokeAsync("UpdateVipGiftGoodsStatus", new object[] {
                        strFlowID,
                        getOperID,
                        getBranchNo}, this.UpdateVipGiftGoodsStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// There are no results to pass on, so this handler builds the plain
        /// AsyncCompletedEventArgs instead of a typed subclass.
        /// </summary>
        private void OnUpdateVipGiftGoodsStatusOperationCompleted(object arg) {
            if ((this.UpdateVipGiftGoodsStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only Error, Cancelled and UserState are forwarded. Subscribers learn whether the
                // update succeeded by checking Error.
                this.UpdateVipGiftGoodsStatusCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a single string taken from the response. Any structure inside it is left for the
        /// caller to parse.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetVipCumalativeFullGiftGoodsDic", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetVipCumalativeFullGiftGoodsDic(string cardID, string cardType, string branchNo) {
            object[] results = this.Invoke("GetVipCumalativeFullGiftGoodsDic", new object[] {
                        cardID,
                        cardType,
                        branchNo});
            // Casts index zero to string. A reply without a value gives null rather than throwing,
            // unlike the boolean casts.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards the three inputs with a null userState to the overload that accepts one.
        /// </summary>
        public void GetVipCumalativeFullGiftGoodsDicAsync(string cardID, string cardType, string branchNo) {
            this.GetVipCumalativeFullGiftGoodsDicAsync(cardID, cardType, branchNo, null);
        }
    }
}
