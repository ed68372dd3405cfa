/*
 * Exposes remote SOAP operations as typed C# methods on a SoapHttpClientProtocol proxy. For most
 * operations there is a blocking method, an asynchronous pair and a private completion handler.
 * The blocking method packs its arguments into an object array, passes them to Invoke under the
 * operation's name, and casts element 0 of the reply to the declared return type. The asynchronous
 * overload taking a userState creates a SendOrPostCallback on first use, stores it in a field and
 * starts InvokeAsync with it. When the call ends, the matching handler turns the framework's
 * InvokeCompletedEventArgs into an operation-specific event. The name string passed to both Invoke
 * and InvokeAsync is what ties the two paths to the attributed blocking method.
 */
namespace POSUpdate.WebServicePosInfo {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Completion handler for the GetItemBarCodeInfo asynchronous call. The framework passes
        /// the completion data typed as object, so it is cast back before being rewrapped for
        /// subscribers.
        /// </summary>
        private void OnGetItemBarCodeInfoOperationCompleted(object arg) {
            // If nobody subscribed, the outcome is dropped without notice, including any Error, so
            // a failed asynchronous call stays invisible unless someone listens.
            if ((this.GetItemBarCodeInfoCompleted != null)) {
                // InvokeAsync hands its callback an InvokeCompletedEventArgs. The cast would throw
                // InvalidCastException only if this method were called directly with some other
                // object.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are carried over unchanged into the
                // typed args. The proxy itself is the sender, so one handler can serve several
                // proxy instances.
                this.GetItemBarCodeInfoCompleted(this, new GetItemBarCodeInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The first attribute argument is the SOAPAction header. Literal use with Wrapped style
        /// sends the four parameters as child elements named after the C# parameters, inside a
        /// wrapper element in the request namespace, so renaming a parameter changes the message
        /// the server sees.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetItemBarCodeInfoValidDate", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetItemBarCodeInfoValidDate(string itemNo, string itemBarCode, string branchNo, bool blEmpty) {
            // Invoke looks up this method's attribute through the name string, so the string must
            // equal the method name exactly. The array order must match the parameter list. The
            // call blocks the calling thread until a reply or a fault arrives, and a fault is
            // raised as SoapException.
            object[] results = this.Invoke("GetItemBarCodeInfoValidDate", new object[] {
                        itemNo,
                        itemBarCode,
                        branchNo,
                        blEmpty});
            // Element 0 holds the deserialized return value; any out parameters would follow it in
            // the array.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that starts the same call with a null userState.
        /// </summary>
        public void GetItemBarCodeInfoValidDateAsync(string itemNo, string itemBarCode, string branchNo, bool blEmpty) {
            this.GetItemBarCodeInfoValidDateAsync(itemNo, itemBarCode, branchNo, blEmpty, null);
        }
        
        /// <summary>
        /// Returns at once. The reply arrives later through GetItemBarCodeInfoValidDateCompleted,
        /// raised on the synchronization context that was current when this method ran, such as a
        /// UI thread.
        /// </summary>
        public void GetItemBarCodeInfoValidDateAsync(string itemNo, string itemBarCode, string branchNo, bool blEmpty, object userState) {
            // The callback delegate is built on the first asynchronous call and kept in a field,
            // so later calls reuse one instance.
            if ((this.GetItemBarCodeInfoValidDateOperationCompleted == null)) {
                this.GetItemBarCodeInfoValidDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetItemBarCodeInfoValidDateOperationCompleted);
            }
            // InvokeAsync reuses the metadata of the attributed blocking method found by this
            // name, so both paths send an identical message. userState comes back unchanged in the
            // event and is the key CancelAsync uses to find this call, so concurrent calls need
            // distinct states.
            this.InvokeAsync("GetItemBarCodeInfoValidDate", new object[] {
                        itemNo,
                        itemBarCode,
                        branchNo,
                        blEmpty}, this.GetItemBarCodeInfoValidDateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished GetItemBarCodeInfoValidDate call. Error holds the exception or
        /// fault from the call, and Cancelled is true when CancelAsync stopped it.
        /// </summary>
        private void OnGetItemBarCodeInfoValidDateOperationCompleted(object arg) {
            // The null check matters because a missing handler would otherwise raise
            // NullReferenceException on the callback thread.
            if ((this.GetItemBarCodeInfoValidDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers read the DataTable through the typed args built from the raw Results
                // array.
                this.GetItemBarCodeInfoValidDateCompleted(this, new GetItemBarCodeInfoValidDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same parameter names, types and order as GetItemBarCodeInfoValidDate; only the
        /// SOAPAction and the wrapper element name differ. One caller can therefore switch between
        /// the two by method alone.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetItemBarCodeInfoPWT", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetItemBarCodeInfoPWT(string itemNo, string itemBarCode, string branchNo, bool blEmpty) {
            // blEmpty is written as an XML boolean element, true or false, alongside the three
            // string elements.
            object[] results = this.Invoke("GetItemBarCodeInfoPWT", new object[] {
                        itemNo,
                        itemBarCode,
                        branchNo,
                        blEmpty});
            // A DataTable reply carries its own schema, so the returned table already has columns
            // defined by the server.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Starts GetItemBarCodeInfoPWT asynchronously with no userState to correlate the reply.
        /// </summary>
        public void GetItemBarCodeInfoPWTAsync(string itemNo, string itemBarCode, string branchNo, bool blEmpty) {
            this.GetItemBarCodeInfoPWTAsync(itemNo, itemBarCode, branchNo, blEmpty, null);
        }
        
        /// <summary>
        /// The result is reported only through GetItemBarCodeInfoPWTCompleted; nothing is returned
        /// here.
        /// </summary>
        public void GetItemBarCodeInfoPWTAsync(string itemNo, string itemBarCode, string branchNo, bool blEmpty, object userState) {
            // Lazy creation happens on the first asynchronous PWT call; the sync method never
            // touches this field.
            if ((this.GetItemBarCodeInfoPWTOperationCompleted == null)) {
                this.GetItemBarCodeInfoPWTOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetItemBarCodeInfoPWTOperationCompleted);
            }
            // The argument array mirrors the blocking method's, because the server sees the same
            // request either way.
            this.InvokeAsync("GetItemBarCodeInfoPWT", new object[] {
                        itemNo,
                        itemBarCode,
                        branchNo,
                        blEmpty}, this.GetItemBarCodeInfoPWTOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the framework's completion data in the PWT-specific args class before raising the
        /// event.
        /// </summary>
        private void OnGetItemBarCodeInfoPWTOperationCompleted(object arg) {
            if ((this.GetItemBarCodeInfoPWTCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event fires whether the call succeeded, failed or was cancelled, so handlers
                // check Error and Cancelled first.
                this.GetItemBarCodeInfoPWTCompleted(this, new GetItemBarCodeInfoPWTCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes two DataTables, four strings and a decimal; all seven are serialized, in order, as
        /// children of the InserGoodsFlowForWeight wrapper element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/InserGoodsFlowForWeight", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InserGoodsFlowForWeight(System.Data.DataTable dtVipGood, System.Data.DataTable dtMainItems, string branchNo, string card_id, string operId, decimal adAcc, string memo) {
            // Both DataTables are written with their schema and rows, so the request grows with
            // the number of rows sent.
            object[] results = this.Invoke("InserGoodsFlowForWeight", new object[] {
                        dtVipGood,
                        dtMainItems,
                        branchNo,
                        card_id,
                        operId,
                        adAcc,
                        memo});
            // The reply element is unboxed to int; a boxed value of any other type would throw
            // InvalidCastException rather than being converted.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Overload without userState, forwarding null for it.
        /// </summary>
        public void InserGoodsFlowForWeightAsync(System.Data.DataTable dtVipGood, System.Data.DataTable dtMainItems, string branchNo, string card_id, string operId, decimal adAcc, string memo) {
            this.InserGoodsFlowForWeightAsync(dtVipGood, dtMainItems, branchNo, card_id, operId, adAcc, memo, null);
        }
        
        /// <summary>
        /// Asynchronous twin of InserGoodsFlowForWeight. It returns immediately, and the int result
        /// comes through InserGoodsFlowForWeightCompleted.
        /// </summary>
        public void InserGoodsFlowForWeightAsync(System.Data.DataTable dtVipGood, System.Data.DataTable dtMainItems, string branchNo, string card_id, string operId, decimal adAcc, string memo, object userState) {
            // The delegate field is created once and then reused, because the handler it points to
            // never changes.
            if ((this.InserGoodsFlowForWeightOperationCompleted == null)) {
                this.InserGoodsFlowForWeightOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInserGoodsFlowForWeightOperationCompleted);
            }
            // The seven values must stay in the order of the blocking method's parameters, since
            // XmlSerializer maps them by position to the attributed signature.
            this.InvokeAsync("InserGoodsFlowForWeight", new object[] {
                        dtVipGood,
                        dtMainItems,
                        branchNo,
                        card_id,
                        operId,
                        adAcc,
                        memo}, this.InserGoodsFlowForWeightOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the raw completion into InserGoodsFlowForWeightCompletedEventArgs.
        /// </summary>
        private void OnInserGoodsFlowForWeightOperationCompleted(object arg) {
            if ((this.InserGoodsFlowForWeightCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UserState lets a handler tell apart several pending insert calls started with
                // different state objects.
                this.InserGoodsFlowForWeightCompleted(this, new InserGoodsFlowForWeightCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same seven-parameter signature as InserGoodsFlowForWeight; only the SOAPAction and
        /// wrapper name InserGoodsFlowForEshop5 differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/InserGoodsFlowForEshop5", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InserGoodsFlowForEshop5(System.Data.DataTable dtVipGood, System.Data.DataTable dtMainItems, string branchNo, string card_id, string operId, decimal adAcc, string memo) {
            // adAcc travels as an xsd decimal, keeping the exact decimal digits rather than a
            // floating-point approximation.
            object[] results = this.Invoke("InserGoodsFlowForEshop5", new object[] {
                        dtVipGood,
                        dtMainItems,
                        branchNo,
                        card_id,
                        operId,
                        adAcc,
                        memo});
            // The int is taken from element 0 of the reply.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Convenience form with a null userState.
        /// </summary>
        public void InserGoodsFlowForEshop5Async(System.Data.DataTable dtVipGood, System.Data.DataTable dtMainItems, string branchNo, string card_id, string operId, decimal adAcc, string memo) {
            this.InserGoodsFlowForEshop5Async(dtVipGood, dtMainItems, branchNo, card_id, operId, adAcc, memo, null);
        }
        
        /// <summary>
        /// The delegate stored for this operation is separate from the one for
        /// InserGoodsFlowForWeight, so each raises its own event.
        /// </summary>
        public void InserGoodsFlowForEshop5Async(System.Data.DataTable dtVipGood, System.Data.DataTable dtMainItems, string branchNo, string card_id, string operId, decimal adAcc, string memo, object userState) {
            if ((this.InserGoodsFlowForEshop5OperationCompleted == null)) {
                this.InserGoodsFlowForEshop5OperationCompleted = new System.Threading.SendOrPostCallback(this.OnInserGoodsFlowForEshop5OperationCompleted);
            }
            // The name string here must match the method name on the attributed blocking method
            // above, or InvokeAsync cannot find the operation.
            this.InvokeAsync("InserGoodsFlowForEshop5", new object[] {
                        dtVipGood,
                        dtMainItems,
                        branchNo,
                        card_id,
                        operId,
                        adAcc,
                        memo}, this.InserGoodsFlowForEshop5OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises InserGoodsFlowForEshop5Completed if a subscriber exists.
        /// </summary>
        private void OnInserGoodsFlowForEshop5OperationCompleted(object arg) {
            if ((this.InserGoodsFlowForEshop5Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled, Error and Results are passed as received.
                this.InserGoodsFlowForEshop5Completed(this, new InserGoodsFlowForEshop5CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Four-parameter barcode lookup sharing the layout of GetItemBarCodeInfoValidDate and
        /// GetItemBarCodeInfoPWT.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetItemBarCodeInfoForWeight", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetItemBarCodeInfoForWeight(string itemNo, string itemBarCode, string branchNo, bool blEmpty) {
            // Blocks until the server replies; on a UI thread the interface freezes meanwhile,
            // which the asynchronous pair avoids.
            object[] results = this.Invoke("GetItemBarCodeInfoForWeight", new object[] {
                        itemNo,
                        itemBarCode,
                        branchNo,
                        blEmpty});
            // Returns the DataTable in element 0.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Starts the lookup with no userState.
        /// </summary>
        public void GetItemBarCodeInfoForWeightAsync(string itemNo, string itemBarCode, string branchNo, bool blEmpty) {
            this.GetItemBarCodeInfoForWeightAsync(itemNo, itemBarCode, branchNo, blEmpty, null);
        }
        
        /// <summary>
        /// Returns immediately; the table arrives through GetItemBarCodeInfoForWeightCompleted.
        /// </summary>
        public void GetItemBarCodeInfoForWeightAsync(string itemNo, string itemBarCode, string branchNo, bool blEmpty, object userState) {
            // One delegate per operation, created on first need.
            if ((this.GetItemBarCodeInfoForWeightOperationCompleted == null)) {
                this.GetItemBarCodeInfoForWeightOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetItemBarCodeInfoForWeightOperationCompleted);
            }
            // Same argument order as the blocking call: itemNo, itemBarCode, branchNo, blEmpty.
            this.InvokeAsync("GetItemBarCodeInfoForWeight", new object[] {
                        itemNo,
                        itemBarCode,
                        branchNo,
                        blEmpty}, this.GetItemBarCodeInfoForWeightOperationCompleted, userState);
        }
        
        /// <summary>
        /// Marshalled back through the context captured when the asynchronous call started.
        /// </summary>
        private void OnGetItemBarCodeInfoForWeightOperationCompleted(object arg) {
            if ((this.GetItemBarCodeInfoForWeightCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the typed args so subscribers can read the DataTable result.
                this.GetItemBarCodeInfoForWeightCompleted(this, new GetItemBarCodeInfoForWeightCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a DateTime instead of a barcode. XmlSerializer writes it as xsd:dateTime, and the
        /// value's Kind decides which time-zone suffix is written.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetItemBarCodeInfoForWeightOfProductDate", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetItemBarCodeInfoForWeightOfProductDate(string itemNo, System.DateTime ProductDate, string branchNo) {
            // Three arguments in the order itemNo, ProductDate, branchNo, matching the parameters.
            object[] results = this.Invoke("GetItemBarCodeInfoForWeightOfProductDate", new object[] {
                        itemNo,
                        ProductDate,
                        branchNo});
            // Result is the DataTable in element 0.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void GetItemBarCodeInfoForWeightOfProductDateAsync(string itemNo, System.DateTime ProductDate, string branchNo) {
            this.GetItemBarCodeInfoForWeightOfProductDateAsync(itemNo, ProductDate, branchNo, null);
        }
        
        /// <summary>
        /// Asynchronous form; the result comes through
        /// GetItemBarCodeInfoForWeightOfProductDateCompleted.
        /// </summary>
        public void GetItemBarCodeInfoForWeightOfProductDateAsync(string itemNo, System.DateTime ProductDate, string branchNo, object userState) {
            if ((this.GetItemBarCodeInfoForWeightOfProductDateOperationCompleted == null)) {
                this.GetItemBarCodeInfoForWeightOfProductDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetItemBarCodeInfoForWeightOfProductDateOperationCompleted);
            }
            // The DateTime is boxed into the argument array and serialized exactly as in the
            // blocking call.
            this.InvokeAsync("GetItemBarCodeInfoForWeightOfProductDate", new object[] {
                        itemNo,
                        ProductDate,
                        branchNo}, this.GetItemBarCodeInfoForWeightOfProductDateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the product-date lookup.
        /// </summary>
        private void OnGetItemBarCodeInfoForWeightOfProductDateOperationCompleted(object arg) {
            if ((this.GetItemBarCodeInfoForWeightOfProductDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards all four completion values into the typed args.
                this.GetItemBarCodeInfoForWeightOfProductDateCompleted(this, new GetItemBarCodeInfoForWeightOfProductDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same shape as the product-date lookup, with the date element named VildeDate, so the
        /// server tells the two apart by element and SOAPAction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetItemBarCodeInfoForWeightOfVildeDate", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetItemBarCodeInfoForWeightOfVildeDate(string itemNo, System.DateTime VildeDate, string branchNo) {
            // VildeDate is serialized as xsd:dateTime, subject to the same Kind rule as
            // ProductDate.
            object[] results = this.Invoke("GetItemBarCodeInfoForWeightOfVildeDate", new object[] {
                        itemNo,
                        VildeDate,
                        branchNo});
            // Returns the DataTable from element 0.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Starts with a null userState.
        /// </summary>
        public void GetItemBarCodeInfoForWeightOfVildeDateAsync(string itemNo, System.DateTime VildeDate, string branchNo) {
            this.GetItemBarCodeInfoForWeightOfVildeDateAsync(itemNo, VildeDate, branchNo, null);
        }
        
        /// <summary>
        /// Result arrives through GetItemBarCodeInfoForWeightOfVildeDateCompleted.
        /// </summary>
        public void GetItemBarCodeInfoForWeightOfVildeDateAsync(string itemNo, System.DateTime VildeDate, string branchNo, object userState) {
            if ((this.GetItemBarCodeInfoForWeightOfVildeDateOperationCompleted == null)) {
                this.GetItemBarCodeInfoForWeightOfVildeDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetItemBarCodeInfoForWeightOfVildeDateOperationCompleted);
            }
            // Argument order is itemNo, VildeDate, branchNo.
            this.InvokeAsync("GetItemBarCodeInfoForWeightOfVildeDate", new object[] {
                        itemNo,
                        VildeDate,
                        branchNo}, this.GetItemBarCodeInfoForWeightOfVildeDateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for the VildeDate lookup.
        /// </summary>
        private void OnGetItemBarCodeInfoForWeightOfVildeDateOperationCompleted(object arg) {
            if ((this.GetItemBarCodeInfoForWeightOfVildeDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args carry the DataTable result and any Error.
                this.GetItemBarCodeInfoForWeightOfVildeDateCompleted(this, new GetItemBarCodeInfoForWeightOfVildeDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The one parameter is a string array, serialized as a single itemNos element holding one
        /// child per entry.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetAutoConvertMainItems", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetAutoConvertMainItems(string[] itemNos) {
            // The array is wrapped as the sole element of the argument array; passing it unwrapped
            // would spread its strings over separate parameters.
            object[] results = this.Invoke("GetAutoConvertMainItems", new object[] {
                        itemNos});
            // DataTable taken from element 0.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void GetAutoConvertMainItemsAsync(string[] itemNos) {
            this.GetAutoConvertMainItemsAsync(itemNos, null);
        }
        
        /// <summary>
        /// Asynchronous counterpart. The caller must not change the array before the request is
        /// sent, since it is serialized later on another thread.
        /// </summary>
        public void GetAutoConvertMainItemsAsync(string[] itemNos, object userState) {
            if ((this.GetAutoConvertMainItemsOperationCompleted == null)) {
                this.GetAutoConvertMainItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAutoConvertMainItemsOperationCompleted);
            }
            // Same single-element argument array as the blocking call.
            this.InvokeAsync("GetAutoConvertMainItems", new object[] {
                        itemNos}, this.GetAutoConvertMainItemsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetAutoConvertMainItems.
        /// </summary>
        private void OnGetAutoConvertMainItemsOperationCompleted(object arg) {
            if ((this.GetAutoConvertMainItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event with the DataTable result.
                this.GetAutoConvertMainItemsCompleted(this, new GetAutoConvertMainItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Parameter order here is branchNo then itemNo, the reverse of the barcode lookups, which
        /// take itemNo first.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetItemStockQtyForWeight", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetItemStockQtyForWeight(string branchNo, string itemNo) {
            // Two strings, branchNo first.
            object[] results = this.Invoke("GetItemStockQtyForWeight", new object[] {
                        branchNo,
                        itemNo});
            // Unboxes a decimal; the cast fails if the reply holds any other numeric type.
            return ((decimal)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void GetItemStockQtyForWeightAsync(string branchNo, string itemNo) {
            this.GetItemStockQtyForWeightAsync(branchNo, itemNo, null);
        }
        
        /// <summary>
        /// The decimal arrives through GetItemStockQtyForWeightCompleted.
        /// </summary>
        public void GetItemStockQtyForWeightAsync(string branchNo, string itemNo, object userState) {
            if ((this.GetItemStockQtyForWeightOperationCompleted == null)) {
                this.GetItemStockQtyForWeightOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetItemStockQtyForWeightOperationCompleted);
            }
            // Order is branchNo, itemNo, matching the blocking call rather than the barcode
            // lookups.
            this.InvokeAsync("GetItemStockQtyForWeight", new object[] {
                        branchNo,
                        itemNo}, this.GetItemStockQtyForWeightOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for the stock quantity call.
        /// </summary>
        private void OnGetItemStockQtyForWeightOperationCompleted(object arg) {
            if ((this.GetItemStockQtyForWeightCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args expose the decimal quantity.
                this.GetItemStockQtyForWeightCompleted(this, new GetItemStockQtyForWeightCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Adds barcode as a third element after branchNo and itemNo.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetItemBarcodeStockQtyForWeight", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetItemBarcodeStockQtyForWeight(string branchNo, string itemNo, string barcode) {
            // Three strings, in the order branchNo, itemNo, barcode.
            object[] results = this.Invoke("GetItemBarcodeStockQtyForWeight", new object[] {
                        branchNo,
                        itemNo,
                        barcode});
            // Returns the decimal from element 0.
            return ((decimal)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void GetItemBarcodeStockQtyForWeightAsync(string branchNo, string itemNo, string barcode) {
            this.GetItemBarcodeStockQtyForWeightAsync(branchNo, itemNo, barcode, null);
        }
        
        /// <summary>
        /// Result comes through GetItemBarcodeStockQtyForWeightCompleted.
        /// </summary>
        public void GetItemBarcodeStockQtyForWeightAsync(string branchNo, string itemNo, string barcode, object userState) {
            if ((this.GetItemBarcodeStockQtyForWeightOperationCompleted == null)) {
                this.GetItemBarcodeStockQtyForWeightOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetItemBarcodeStockQtyForWeightOperationCompleted);
            }
            // Same three-element order as the blocking call.
            this.InvokeAsync("GetItemBarcodeStockQtyForWeight", new object[] {
                        branchNo,
                        itemNo,
                        barcode}, this.GetItemBarcodeStockQtyForWeightOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for the barcode stock call.
        /// </summary>
        private void OnGetItemBarcodeStockQtyForWeightOperationCompleted(object arg) {
            if ((this.GetItemBarcodeStockQtyForWeightCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the decimal result in the typed args.
                this.GetItemBarcodeStockQtyForWeightCompleted(this, new GetItemBarcodeStockQtyForWeightCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Single-string request whose reply is a plain string instead of a table.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/ItemConvert", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ItemConvert(string itemNo) {
            // Argument array with just itemNo.
            object[] results = this.Invoke("ItemConvert", new object[] {
                        itemNo});
            // The string is cast from element 0 and passed back to the caller unchanged.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void ItemConvertAsync(string itemNo) {
            this.ItemConvertAsync(itemNo, null);
        }
        
        /// <summary>
        /// Result comes through ItemConvertCompleted.
        /// </summary>
        public void ItemConvertAsync(string itemNo, object userState) {
            if ((this.ItemConvertOperationCompleted == null)) {
                this.ItemConvertOperationCompleted = new System.Threading.SendOrPostCallback(this.OnItemConvertOperationCompleted);
            }
            // The single-element array mirrors the blocking call.
            this.InvokeAsync("ItemConvert", new object[] {
                        itemNo}, this.ItemConvertOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for ItemConvert.
        /// </summary>
        private void OnItemConvertOperationCompleted(object arg) {
            if ((this.ItemConvertCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args carry the string result.
                this.ItemConvertCompleted(this, new ItemConvertCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// vipNum is typed as decimal and is sent as an xsd decimal between the two string
        /// elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetGoodsByVipForWeight", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetGoodsByVipForWeight(string branchNo, decimal vipNum, string cashierNo) {
            // Order is branchNo, vipNum, cashierNo.
            object[] results = this.Invoke("GetGoodsByVipForWeight", new object[] {
                        branchNo,
                        vipNum,
                        cashierNo});
            // DataTable from element 0.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void GetGoodsByVipForWeightAsync(string branchNo, decimal vipNum, string cashierNo) {
            this.GetGoodsByVipForWeightAsync(branchNo, vipNum, cashierNo, null);
        }
        
        /// <summary>
        /// Result comes through GetGoodsByVipForWeightCompleted.
        /// </summary>
        public void GetGoodsByVipForWeightAsync(string branchNo, decimal vipNum, string cashierNo, object userState) {
            if ((this.GetGoodsByVipForWeightOperationCompleted == null)) {
                this.GetGoodsByVipForWeightOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGoodsByVipForWeightOperationCompleted);
            }
            // Same three-element order as the blocking call.
            this.InvokeAsync("GetGoodsByVipForWeight", new object[] {
                        branchNo,
                        vipNum,
                        cashierNo}, this.GetGoodsByVipForWeightOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for GetGoodsByVipForWeight.
        /// </summary>
        private void OnGetGoodsByVipForWeightOperationCompleted(object arg) {
            if ((this.GetGoodsByVipForWeightCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args carry the DataTable result.
                this.GetGoodsByVipForWeightCompleted(this, new GetGoodsByVipForWeightCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One string parameter, cardId, with a DataTable reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetVipGiftCertInfoForWeight", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVipGiftCertInfoForWeight(string cardId) {
            // Single-element argument array.
            object[] results = this.Invoke("GetVipGiftCertInfoForWeight", new object[] {
                        cardId});
            // DataTable from element 0.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void GetVipGiftCertInfoForWeightAsync(string cardId) {
            this.GetVipGiftCertInfoForWeightAsync(cardId, null);
        }
        
        /// <summary>
        /// Result comes through GetVipGiftCertInfoForWeightCompleted.
        /// </summary>
        public void GetVipGiftCertInfoForWeightAsync(string cardId, object userState) {
            if ((this.GetVipGiftCertInfoForWeightOperationCompleted == null)) {
                this.GetVipGiftCertInfoForWeightOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipGiftCertInfoForWeightOperationCompleted);
            }
            // Same single element as the blocking call.
            this.InvokeAsync("GetVipGiftCertInfoForWeight", new object[] {
                        cardId}, this.GetVipGiftCertInfoForWeightOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for the gift certificate lookup.
        /// </summary>
        private void OnGetVipGiftCertInfoForWeightOperationCompleted(object arg) {
            if ((this.GetVipGiftCertInfoForWeightCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args carry the DataTable result.
                this.GetVipGiftCertInfoForWeightCompleted(this, new GetVipGiftCertInfoForWeightCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a whole DataSet, with every table and its schema, plus a boolean and a string, and
        /// gets a DataTable back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/SavePosLuggageForWeight", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SavePosLuggageForWeight(System.Data.DataSet ds, bool isJC, string returnflow) {
            // Order is ds, isJC, returnflow. The DataSet's size directly sets the request size.
            object[] results = this.Invoke("SavePosLuggageForWeight", new object[] {
                        ds,
                        isJC,
                        returnflow});
            // DataTable from element 0.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void SavePosLuggageForWeightAsync(System.Data.DataSet ds, bool isJC, string returnflow) {
            this.SavePosLuggageForWeightAsync(ds, isJC, returnflow, null);
        }
        
        /// <summary>
        /// The reply comes through SavePosLuggageForWeightCompleted; the DataSet is serialized when
        /// the request is sent, so it should stay unchanged until then.
        /// </summary>
        public void SavePosLuggageForWeightAsync(System.Data.DataSet ds, bool isJC, string returnflow, object userState) {
            if ((this.SavePosLuggageForWeightOperationCompleted == null)) {
                this.SavePosLuggageForWeightOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavePosLuggageForWeightOperationCompleted);
            }
            // Same three-element order as the blocking call.
            this.InvokeAsync("SavePosLuggageForWeight", new object[] {
                        ds,
                        isJC,
                        returnflow}, this.SavePosLuggageForWeightOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for SavePosLuggageForWeight.
        /// </summary>
        private void OnSavePosLuggageForWeightOperationCompleted(object arg) {
            if ((this.SavePosLuggageForWeightCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args carry the DataTable returned by the save.
                this.SavePosLuggageForWeightCompleted(this, new SavePosLuggageForWeightCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Lookup keyed by a single flow_no string, returning a DataTable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetPosLuggageJTHByFlowNo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPosLuggageJTHByFlowNo(string flow_no) {
            // Single-element argument array.
            object[] results = this.Invoke("GetPosLuggageJTHByFlowNo", new object[] {
                        flow_no});
            // DataTable from element 0.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState to the overload that accepts one.
        /// </summary>
        public void GetPosLuggageJTHByFlowNoAsync(string flow_no) {
            this.GetPosLuggageJTHByFlowNoAsync(flow_no, null);
        }
    }
}
