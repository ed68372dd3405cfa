/*
 * Client-side SOAP calls for sale-return, VIP card and sale-flow lookups. Each remote operation
 * has a blocking method, two Async overloads and a private completion relay. The blocking method
 * puts its arguments into an object array in parameter order, calls the inherited Invoke and casts
 * the first element of the result array to a DataTable, decimal or bool. The Async overloads
 * create a per-operation SendOrPostCallback field on first use, pass the same array to InvokeAsync
 * and return without waiting. When the call finishes, the matching On...OperationCompleted method
 * copies the InvokeCompletedEventArgs into an operation-specific event args object and raises the
 * matching Completed event if a handler is attached. Apart from those callback fields, the only
 * state the operations share is the connection settings inherited from SoapHttpClientProtocol.
 */
namespace POSUpdate.WebServicePosInfo {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    /// <remarks/>
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Binds GetSingleAllVipCardOnlyFaceId to a document/literal wrapped SOAP call. The first
        /// string is sent as the SOAPAction header, and the request and response elements are named
        /// after the operation inside the given namespace. Each argument goes out as a child
        /// element named after its C# parameter, so renaming a parameter changes what goes over the
        /// wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.vendor.example/GetSingleAllVipCardOnlyFaceId", RequestNamespace="http://shop.vendor.example/", ResponseNamespace="http://shop.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSingleAllVipCardOnlyFaceId(string faceId, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no, bool iswx) {
            // Invoke finds the operation by this name and serializes the array by position against
            // the method's parameters, so the six values must stay in declaration order. For
            // example, ("F1", true, 2, "A", "001", false) sends faceId=F1, isManageByArea=true,
            // vipFlag=2, vipAccDctType=A, branch_no=001, iswx=false. The call blocks until the
            // response arrives, and a SOAP fault or transport failure is thrown from here.
            object[] results = this.Invoke("GetSingleAllVipCardOnlyFaceId", new object[] {
                        faceId,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branch_no,
                        iswx});
            // The wrapped response yields its single return value at index 0. The DataTable cast
            // lets null through, so callers must handle a null table, while a value of any other
            // type raises InvalidCastException.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSingleAllVipCardOnlyFaceIdAsync(string faceId, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no, bool iswx) {
            // Forwards with a null userState, so the completion event reports a null UserState.
            // Use the longer overload when several calls of this operation may be pending and
            // their results must be told apart.
            this.GetSingleAllVipCardOnlyFaceIdAsync(faceId, isManageByArea, vipFlag, vipAccDctType, branch_no, iswx, null);
        }
        
        /// <remarks/>
        public void GetSingleAllVipCardOnlyFaceIdAsync(string faceId, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no, bool iswx, object userState) {
            // The callback delegate is created only on the first asynchronous call and kept in the
            // field. Later calls reuse the same instance, bound to
            // OnGetSingleAllVipCardOnlyFaceIdOperationCompleted.
            if ((this.GetSingleAllVipCardOnlyFaceIdOperationCompleted == null)) {
                this.GetSingleAllVipCardOnlyFaceIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSingleAllVipCardOnlyFaceIdOperationCompleted);
            }
            // InvokeAsync starts the request and returns at once. The argument order rules of the
            // blocking call apply here too, and userState comes back unchanged in the completion
            // arguments.
            this.InvokeAsync("GetSingleAllVipCardOnlyFaceId", new object[] {
                        faceId,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branch_no,
                        iswx}, this.GetSingleAllVipCardOnlyFaceIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the asynchronous call finishes. InvokeAsync hands it an
        /// InvokeCompletedEventArgs, which is why the object argument can be cast directly.
        /// </summary>
        private void OnGetSingleAllVipCardOnlyFaceIdOperationCompleted(object arg) {
            // With no subscriber the outcome is thrown away, including any Error, so a failed
            // asynchronous call goes unnoticed unless a handler is attached by the time it
            // completes.
            if ((this.GetSingleAllVipCardOnlyFaceIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied unchanged into the
                // operation's own event args, so handlers should check Error and Cancelled first.
                this.GetSingleAllVipCardOnlyFaceIdCompleted(this, new GetSingleAllVipCardOnlyFaceIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.vendor.example/GetThFlownoAcc", RequestNamespace="http://shop.vendor.example/", ResponseNamespace="http://shop.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetThFlownoAcc(string flowno) {
            // Single-argument request: flowno becomes the only child element of the GetThFlownoAcc
            // request element.
            object[] results = this.Invoke("GetThFlownoAcc", new object[] {
                        flowno});
            // Unboxing to decimal needs results[0] to be a boxed decimal. A null element would
            // throw NullReferenceException and any other boxed type InvalidCastException, so
            // unlike the table queries there is no null result to check.
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GetThFlownoAccAsync(string flowno) {
            // Same as calling the two-argument overload with userState set to null.
            this.GetThFlownoAccAsync(flowno, null);
        }
        
        /// <remarks/>
        public void GetThFlownoAccAsync(string flowno, object userState) {
            // Each operation keeps its own callback field, so this lazy setup affects only
            // GetThFlownoAcc calls.
            if ((this.GetThFlownoAccOperationCompleted == null)) {
                this.GetThFlownoAccOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetThFlownoAccOperationCompleted);
            }
            // The decimal is not unboxed on this path; it stays boxed inside the Results array
            // passed to the relay below.
            this.InvokeAsync("GetThFlownoAcc", new object[] {
                        flowno}, this.GetThFlownoAccOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds GetThFlownoAccCompletedEventArgs, the type that subscribers of
        /// GetThFlownoAccCompleted receive.
        /// </summary>
        private void OnGetThFlownoAccOperationCompleted(object arg) {
            if ((this.GetThFlownoAccCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetThFlownoAccCompleted(this, new GetThFlownoAccCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.vendor.example/GetReturnSaleFlow", RequestNamespace="http://shop.vendor.example/", ResponseNamespace="http://shop.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetReturnSaleFlow(string branchNo, string flowNo, string itemNo) {
            // Three strings are sent in the order branchNo, flowNo, itemNo. Because all three are
            // strings, swapping two of them in the array still compiles but sends the values under
            // the wrong element names.
            object[] results = this.Invoke("GetReturnSaleFlow", new object[] {
                        branchNo,
                        flowNo,
                        itemNo});
            // The table's columns come from the schema carried in the response, not from anything
            // declared in this class.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetReturnSaleFlowAsync(string branchNo, string flowNo, string itemNo) {
            // Passes a null userState to the four-argument overload.
            this.GetReturnSaleFlowAsync(branchNo, flowNo, itemNo, null);
        }
        
        /// <remarks/>
        public void GetReturnSaleFlowAsync(string branchNo, string flowNo, string itemNo, object userState) {
            if ((this.GetReturnSaleFlowOperationCompleted == null)) {
                this.GetReturnSaleFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReturnSaleFlowOperationCompleted);
            }
            // Asynchronous form with the same three-argument order; the outcome reaches
            // GetReturnSaleFlowCompleted through the relay below.
            this.InvokeAsync("GetReturnSaleFlow", new object[] {
                        branchNo,
                        flowNo,
                        itemNo}, this.GetReturnSaleFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Fires GetReturnSaleFlowCompleted only when it has a handler.
        /// </summary>
        private void OnGetReturnSaleFlowOperationCompleted(object arg) {
            if ((this.GetReturnSaleFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReturnSaleFlowCompleted(this, new GetReturnSaleFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.vendor.example/IsJCSheetNO", RequestNamespace="http://shop.vendor.example/", ResponseNamespace="http://shop.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable IsJCSheetNO(string branchNo, string billNo) {
            // Despite the Is prefix, the result is cast as a DataTable, not a bool, so callers
            // examine the returned rows rather than a flag.
            object[] results = this.Invoke("IsJCSheetNO", new object[] {
                        branchNo,
                        billNo});
            // A null table passes through this cast unchanged.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void IsJCSheetNOAsync(string branchNo, string billNo) {
            // Forwards with a null userState.
            this.IsJCSheetNOAsync(branchNo, billNo, null);
        }
        
        /// <remarks/>
        public void IsJCSheetNOAsync(string branchNo, string billNo, object userState) {
            if ((this.IsJCSheetNOOperationCompleted == null)) {
                this.IsJCSheetNOOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsJCSheetNOOperationCompleted);
            }
            // Sends branchNo then billNo, matching the blocking IsJCSheetNO.
            this.InvokeAsync("IsJCSheetNO", new object[] {
                        branchNo,
                        billNo}, this.IsJCSheetNOOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the outcome as IsJCSheetNOCompletedEventArgs.
        /// </summary>
        private void OnIsJCSheetNOOperationCompleted(object arg) {
            if ((this.IsJCSheetNOCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsJCSheetNOCompleted(this, new IsJCSheetNOCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.vendor.example/IsJCSheetNORdmNo", RequestNamespace="http://shop.vendor.example/", ResponseNamespace="http://shop.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable IsJCSheetNORdmNo(string branchNo, string billNo, bool isrdmNo) {
            // A separate remote operation from IsJCSheetNO rather than an overload of it, with its
            // own SOAPAction and request element. The extra isrdmNo flag is serialized as a
            // boolean element after branchNo and billNo.
            object[] results = this.Invoke("IsJCSheetNORdmNo", new object[] {
                        branchNo,
                        billNo,
                        isrdmNo});
            // The result handling matches IsJCSheetNO: the value at index 0 is cast to DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void IsJCSheetNORdmNoAsync(string branchNo, string billNo, bool isrdmNo) {
            // Forwards all three values plus a null userState.
            this.IsJCSheetNORdmNoAsync(branchNo, billNo, isrdmNo, null);
        }
        
        /// <remarks/>
        public void IsJCSheetNORdmNoAsync(string branchNo, string billNo, bool isrdmNo, object userState) {
            // This operation's callback field is created on first use, separately from the one for
            // IsJCSheetNO.
            if ((this.IsJCSheetNORdmNoOperationCompleted == null)) {
                this.IsJCSheetNORdmNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsJCSheetNORdmNoOperationCompleted);
            }
            // The boolean is boxed into the object array alongside the two strings, in parameter
            // order.
            this.InvokeAsync("IsJCSheetNORdmNo", new object[] {
                        branchNo,
                        billNo,
                        isrdmNo}, this.IsJCSheetNORdmNoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises IsJCSheetNORdmNoCompleted only if a handler is attached.
        /// </summary>
        private void OnIsJCSheetNORdmNoOperationCompleted(object arg) {
            if ((this.IsJCSheetNORdmNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsJCSheetNORdmNoCompleted(this, new IsJCSheetNORdmNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.vendor.example/GetReturnPay", RequestNamespace="http://shop.vendor.example/", ResponseNamespace="http://shop.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetReturnPay(string branchNo, string billNo) {
            // Same two-string layout as IsJCSheetNO but a different operation name, so the server
            // routes it by the GetReturnPay SOAPAction.
            object[] results = this.Invoke("GetReturnPay", new object[] {
                        branchNo,
                        billNo});
            // Returns the deserialized table or null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetReturnPayAsync(string branchNo, string billNo) {
            // Forwards with a null userState.
            this.GetReturnPayAsync(branchNo, billNo, null);
        }
        
        /// <remarks/>
        public void GetReturnPayAsync(string branchNo, string billNo, object userState) {
            if ((this.GetReturnPayOperationCompleted == null)) {
                this.GetReturnPayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReturnPayOperationCompleted);
            }
            // Arguments go out in the same order as in the blocking call.
            this.InvokeAsync("GetReturnPay", new object[] {
                        branchNo,
                        billNo}, this.GetReturnPayOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the outcome as GetReturnPayCompletedEventArgs.
        /// </summary>
        private void OnGetReturnPayOperationCompleted(object arg) {
            if ((this.GetReturnPayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReturnPayCompleted(this, new GetReturnPayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.vendor.example/CanalGiftTempNo", RequestNamespace="http://shop.vendor.example/", ResponseNamespace="http://shop.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CanalGiftTempNo(string flowNo) {
            // The only argument is flowNo, sent as the single child element of the CanalGiftTempNo
            // request.
            object[] results = this.Invoke("CanalGiftTempNo", new object[] {
                        flowNo});
            // The response value is unboxed to bool. A null value throws NullReferenceException
            // rather than reading as false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CanalGiftTempNoAsync(string flowNo) {
            // Forwards with a null userState.
            this.CanalGiftTempNoAsync(flowNo, null);
        }
        
        /// <remarks/>
        public void CanalGiftTempNoAsync(string flowNo, object userState) {
            // This operation's callback field is created on first use.
            if ((this.CanalGiftTempNoOperationCompleted == null)) {
                this.CanalGiftTempNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCanalGiftTempNoOperationCompleted);
            }
            // The bool result stays boxed in the Results array until the event args type reads it.
            this.InvokeAsync("CanalGiftTempNo", new object[] {
                        flowNo}, this.CanalGiftTempNoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the outcome as CanalGiftTempNoCompletedEventArgs.
        /// </summary>
        private void OnCanalGiftTempNoOperationCompleted(object arg) {
            if ((this.CanalGiftTempNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CanalGiftTempNoCompleted(this, new CanalGiftTempNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.vendor.example/GetSaleFlowGatherWeb", RequestNamespace="http://shop.vendor.example/", ResponseNamespace="http://shop.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSaleFlowGatherWeb(string branchNo, string billNo) {
            // Sends branchNo and billNo in that order to the GetSaleFlowGatherWeb operation.
            object[] results = this.Invoke("GetSaleFlowGatherWeb", new object[] {
                        branchNo,
                        billNo});
            // A null table passes through, so callers must check for it.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSaleFlowGatherWebAsync(string branchNo, string billNo) {
            // Forwards with a null userState.
            this.GetSaleFlowGatherWebAsync(branchNo, billNo, null);
        }
        
        /// <remarks/>
        public void GetSaleFlowGatherWebAsync(string branchNo, string billNo, object userState) {
            if ((this.GetSaleFlowGatherWebOperationCompleted == null)) {
                this.GetSaleFlowGatherWebOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSaleFlowGatherWebOperationCompleted);
            }
            // The asynchronous request uses the same two-element array.
            this.InvokeAsync("GetSaleFlowGatherWeb", new object[] {
                        branchNo,
                        billNo}, this.GetSaleFlowGatherWebOperationCompleted, userState);
        }
        
        /// <summary>
        /// Fires GetSaleFlowGatherWebCompleted only when subscribed.
        /// </summary>
        private void OnGetSaleFlowGatherWebOperationCompleted(object arg) {
            if ((this.GetSaleFlowGatherWebCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSaleFlowGatherWebCompleted(this, new GetSaleFlowGatherWebCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.vendor.example/GetSaleFlowByAmount", RequestNamespace="http://shop.vendor.example/", ResponseNamespace="http://shop.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetSaleFlowByAmount(string flowNo) {
            // Takes flowNo alone and, like GetThFlownoAcc, expects a decimal back.
            object[] results = this.Invoke("GetSaleFlowByAmount", new object[] {
                        flowNo});
            // A missing or non-decimal value throws here instead of returning a default such as 0.
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GetSaleFlowByAmountAsync(string flowNo) {
            // Forwards with a null userState.
            this.GetSaleFlowByAmountAsync(flowNo, null);
        }
        
        /// <remarks/>
        public void GetSaleFlowByAmountAsync(string flowNo, object userState) {
            if ((this.GetSaleFlowByAmountOperationCompleted == null)) {
                this.GetSaleFlowByAmountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSaleFlowByAmountOperationCompleted);
            }
            // The decimal arrives boxed in the results handed to the relay.
            this.InvokeAsync("GetSaleFlowByAmount", new object[] {
                        flowNo}, this.GetSaleFlowByAmountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the outcome as GetSaleFlowByAmountCompletedEventArgs.
        /// </summary>
        private void OnGetSaleFlowByAmountOperationCompleted(object arg) {
            if ((this.GetSaleFlowByAmountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSaleFlowByAmountCompleted(this, new GetSaleFlowByAmountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.vendor.example/GetListRetSaleFlow", RequestNamespace="http://shop.vendor.example/", ResponseNamespace="http://shop.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListRetSaleFlow(string storeNo, string flowNo) {
            // The first element is named storeNo rather than branchNo, because element names
            // follow the parameter names of each method.
            object[] results = this.Invoke("GetListRetSaleFlow", new object[] {
                        storeNo,
                        flowNo});
            // Returns the table or null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetListRetSaleFlowAsync(string storeNo, string flowNo) {
            // Forwards with a null userState.
            this.GetListRetSaleFlowAsync(storeNo, flowNo, null);
        }
        
        /// <remarks/>
        public void GetListRetSaleFlowAsync(string storeNo, string flowNo, object userState) {
            if ((this.GetListRetSaleFlowOperationCompleted == null)) {
                this.GetListRetSaleFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListRetSaleFlowOperationCompleted);
            }
            // Sends storeNo then flowNo.
            this.InvokeAsync("GetListRetSaleFlow", new object[] {
                        storeNo,
                        flowNo}, this.GetListRetSaleFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetListRetSaleFlowCompleted if a handler is attached.
        /// </summary>
        private void OnGetListRetSaleFlowOperationCompleted(object arg) {
            if ((this.GetListRetSaleFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListRetSaleFlowCompleted(this, new GetListRetSaleFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.vendor.example/GetSaleReturnList", RequestNamespace="http://shop.vendor.example/", ResponseNamespace="http://shop.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSaleReturnList(string storeNo, string flowNo) {
            // Same storeNo and flowNo layout as GetListRetSaleFlow, but sent under the
            // GetSaleReturnList SOAPAction.
            object[] results = this.Invoke("GetSaleReturnList", new object[] {
                        storeNo,
                        flowNo});
            // A null table passes through unchanged.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSaleReturnListAsync(string storeNo, string flowNo) {
            // Forwards with a null userState.
            this.GetSaleReturnListAsync(storeNo, flowNo, null);
        }
        
        /// <remarks/>
        public void GetSaleReturnListAsync(string storeNo, string flowNo, object userState) {
            if ((this.GetSaleReturnListOperationCompleted == null)) {
                this.GetSaleReturnListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSaleReturnListOperationCompleted);
            }
            // Asynchronous form with the same argument order.
            this.InvokeAsync("GetSaleReturnList", new object[] {
                        storeNo,
                        flowNo}, this.GetSaleReturnListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the outcome as GetSaleReturnListCompletedEventArgs.
        /// </summary>
        private void OnGetSaleReturnListOperationCompleted(object arg) {
            if ((this.GetSaleReturnListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSaleReturnListCompleted(this, new GetSaleReturnListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.vendor.example/GetVipJCQtySum", RequestNamespace="http://shop.vendor.example/", ResponseNamespace="http://shop.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVipJCQtySum(string card_id, string branch_no) {
            // The underscored names card_id and branch_no are sent as element names exactly as
            // written.
            object[] results = this.Invoke("GetVipJCQtySum", new object[] {
                        card_id,
                        branch_no});
            // Returns the table or null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetVipJCQtySumAsync(string card_id, string branch_no) {
            // Forwards with a null userState.
            this.GetVipJCQtySumAsync(card_id, branch_no, null);
        }
        
        /// <remarks/>
        public void GetVipJCQtySumAsync(string card_id, string branch_no, object userState) {
            if ((this.GetVipJCQtySumOperationCompleted == null)) {
                this.GetVipJCQtySumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipJCQtySumOperationCompleted);
            }
            // Sends card_id then branch_no.
            this.InvokeAsync("GetVipJCQtySum", new object[] {
                        card_id,
                        branch_no}, this.GetVipJCQtySumOperationCompleted, userState);
        }
        
        /// <summary>
        /// Fires GetVipJCQtySumCompleted only when subscribed.
        /// </summary>
        private void OnGetVipJCQtySumOperationCompleted(object arg) {
            if ((this.GetVipJCQtySumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipJCQtySumCompleted(this, new GetVipJCQtySumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.vendor.example/GetSaleReturnedList", RequestNamespace="http://shop.vendor.example/", ResponseNamespace="http://shop.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSaleReturnedList(string storeNo, string flowNo) {
            // Differs from GetSaleReturnList only in name; mixing the two up changes which remote
            // operation runs, with no compile-time difference.
            object[] results = this.Invoke("GetSaleReturnedList", new object[] {
                        storeNo,
                        flowNo});
            // A null table passes through unchanged.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSaleReturnedListAsync(string storeNo, string flowNo) {
            // Forwards with a null userState.
            this.GetSaleReturnedListAsync(storeNo, flowNo, null);
        }
        
        /// <remarks/>
        public void GetSaleReturnedListAsync(string storeNo, string flowNo, object userState) {
            if ((this.GetSaleReturnedListOperationCompleted == null)) {
                this.GetSaleReturnedListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSaleReturnedListOperationCompleted);
            }
            // Sends storeNo then flowNo.
            this.InvokeAsync("GetSaleReturnedList", new object[] {
                        storeNo,
                        flowNo}, this.GetSaleReturnedListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the outcome as GetSaleReturnedListCompletedEventArgs.
        /// </summary>
        private void OnGetSaleReturnedListOperationCompleted(object arg) {
            if ((this.GetSaleReturnedListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSaleReturnedListCompleted(this, new GetSaleReturnedListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.vendor.example/GetListJCSaleFlow", RequestNamespace="http://shop.vendor.example/", ResponseNamespace="http://shop.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListJCSaleFlow(string storeNo, string flowNo) {
            // Sends storeNo and flowNo to GetListJCSaleFlow.
            object[] results = this.Invoke("GetListJCSaleFlow", new object[] {
                        storeNo,
                        flowNo});
            // Returns the table or null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetListJCSaleFlowAsync(string storeNo, string flowNo) {
            // Forwards with a null userState.
            this.GetListJCSaleFlowAsync(storeNo, flowNo, null);
        }
        
        /// <remarks/>
        public void GetListJCSaleFlowAsync(string storeNo, string flowNo, object userState) {
            if ((this.GetListJCSaleFlowOperationCompleted == null)) {
                this.GetListJCSaleFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListJCSaleFlowOperationCompleted);
            }
            // Same two-element argument order as the blocking call.
            this.InvokeAsync("GetListJCSaleFlow", new object[] {
                        storeNo,
                        flowNo}, this.GetListJCSaleFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetListJCSaleFlowCompleted if a handler is attached.
        /// </summary>
        private void OnGetListJCSaleFlowOperationCompleted(object arg) {
            if ((this.GetListJCSaleFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListJCSaleFlowCompleted(this, new GetListJCSaleFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.vendor.example/GetListJCSaleFlowRdmNo", RequestNamespace="http://shop.vendor.example/", ResponseNamespace="http://shop.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListJCSaleFlowRdmNo(string storeNo, string flowNo, bool isrdmNo) {
            // Adds the isrdmNo flag after storeNo and flowNo and targets GetListJCSaleFlowRdmNo, a
            // separate operation from GetListJCSaleFlow.
            object[] results = this.Invoke("GetListJCSaleFlowRdmNo", new object[] {
                        storeNo,
                        flowNo,
                        isrdmNo});
            // A null table passes through unchanged.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetListJCSaleFlowRdmNoAsync(string storeNo, string flowNo, bool isrdmNo) {
            // Forwards all three values plus a null userState.
            this.GetListJCSaleFlowRdmNoAsync(storeNo, flowNo, isrdmNo, null);
        }
        
        /// <remarks/>
        public void GetListJCSaleFlowRdmNoAsync(string storeNo, string flowNo, bool isrdmNo, object userState) {
            if ((this.GetListJCSaleFlowRdmNoOperationCompleted == null)) {
                this.GetListJCSaleFlowRdmNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListJCSaleFlowRdmNoOperationCompleted);
            }
            // The boxed boolean is the third array element, matching the parameter order.
            this.InvokeAsync("GetListJCSaleFlowRdmNo", new object[] {
                        storeNo,
                        flowNo,
                        isrdmNo}, this.GetListJCSaleFlowRdmNoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the outcome as GetListJCSaleFlowRdmNoCompletedEventArgs.
        /// </summary>
        private void OnGetListJCSaleFlowRdmNoOperationCompleted(object arg) {
            if ((this.GetListJCSaleFlowRdmNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListJCSaleFlowRdmNoCompleted(this, new GetListJCSaleFlowRdmNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.vendor.example/GetListJCSaleFlowNoNLimitBranchNo", RequestNamespace="http://shop.vendor.example/", ResponseNamespace="http://shop.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListJCSaleFlowNoNLimitBranchNo(string flowNo) {
            // Takes only flowNo, with no store or branch parameter, unlike GetListJCSaleFlow.
            object[] results = this.Invoke("GetListJCSaleFlowNoNLimitBranchNo", new object[] {
                        flowNo});
            // Returns the table or null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetListJCSaleFlowNoNLimitBranchNoAsync(string flowNo) {
            // Forwards with a null userState.
            this.GetListJCSaleFlowNoNLimitBranchNoAsync(flowNo, null);
        }
        
        /// <remarks/>
        public void GetListJCSaleFlowNoNLimitBranchNoAsync(string flowNo, object userState) {
            if ((this.GetListJCSaleFlowNoNLimitBranchNoOperationCompleted == null)) {
                this.GetListJCSaleFlowNoNLimitBranchNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListJCSaleFlowNoNLimitBranchNoOperationCompleted);
            }
            // The single-element array carries flowNo alone.
            this.InvokeAsync("GetListJCSaleFlowNoNLimitBranchNo", new object[] {
                        flowNo}, this.GetListJCSaleFlowNoNLimitBranchNoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Fires GetListJCSaleFlowNoNLimitBranchNoCompleted only when subscribed.
        /// </summary>
        private void OnGetListJCSaleFlowNoNLimitBranchNoOperationCompleted(object arg) {
            if ((this.GetListJCSaleFlowNoNLimitBranchNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListJCSaleFlowNoNLimitBranchNoCompleted(this, new GetListJCSaleFlowNoNLimitBranchNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://shop.vendor.example/GetListJCSaleFlowNoNLimitBranchNoRdmNo", RequestNamespace="http://shop.vendor.example/", ResponseNamespace="http://shop.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListJCSaleFlowNoNLimitBranchNoRdmNo(string flowNo, bool isrdmNo) {
            // Sends flowNo followed by the isrdmNo boolean to the RdmNo form of the operation.
            object[] results = this.Invoke("GetListJCSaleFlowNoNLimitBranchNoRdmNo", new object[] {
                        flowNo,
                        isrdmNo});
            // A null table passes through unchanged.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetListJCSaleFlowNoNLimitBranchNoRdmNoAsync(string flowNo, bool isrdmNo) {
            // Forwards flowNo and isrdmNo to the overload that also takes a userState, passing
            // null for it.
            this.GetListJCSaleFlowNoNLimitBranchNoRdmNoAsync(flowNo, isrdmNo, null);
        }
    }
}
