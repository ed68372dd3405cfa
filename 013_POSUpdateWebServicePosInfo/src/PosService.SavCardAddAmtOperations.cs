/*
 * Gives the SOAP client proxy class PosService a set of remote operations: recording stored-value
 * card top-ups in several parameter shapes, querying card flow records over a date range, and
 * saving project flows that carry arrays of line items. Each operation has a blocking method,
 * which packs its arguments into an object array in declared order, calls Invoke with the
 * operation name and unboxes the first result. Each also has a pair of async overloads that hand
 * the same array to InvokeAsync. On the async path, a per-operation SendOrPostCallback is created
 * lazily and cached in a field. When the call finishes, the base class posts to that callback,
 * which wraps the raw InvokeCompletedEventArgs in an operation-specific args type and passes it on
 * only when a matching two-letter member is non-null.
 */
namespace POSUpdate.WebServicePosInfo {
    using System.Data;
    using System;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Xml.Serialization;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts a non-blocking SavCardAddAmtByRMB call and returns at once. The outcome arrives
        /// later through OnSavCardAddAmtByRMBOperationCompleted, not as a return value. userState
        /// travels untouched to the completion args, so a caller with several calls in flight can
        /// tell them apart; reusing a non-null userState while an earlier call with it is still
        /// pending makes the base class throw ArgumentException.
        /// </summary>
        public void SavCardAddAmtByRMBAsync(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, object userState) {
            // The callback delegate is built once and cached in the field, so repeated calls reuse
            // one SendOrPostCallback instead of allocating a new one each time.
            if ((this.SavCardAddAmtByRMBOperationCompleted == null)) {
                this.SavCardAddAmtByRMBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardAddAmtByRMBOperationCompleted);
            }
            // InvokeAsync finds the SOAP method metadata by this name string, so it must equal the
            // name of the attributed method on this class. The array must list the arguments in
            // that method's parameter order, because they are serialized positionally.
            this.InvokeAsync("SavCardAddAmtByRMB", new object[] {
                        storeNo,
                        cashierNO,
                        shiftNumber,
                        sheetNo,
                        cardId,
                        cardNo,
                        addAmt,
                        addAcc,
                        strRemainAmt,
                        payAmt,
                        payType,
                        payCardNum}, this.SavCardAddAmtByRMBOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the base class posts completion of a SavCardAddAmtByRMB call; arg is always
        /// the InvokeCompletedEventArgs built by the base class.
        /// </summary>
        private void OnSavCardAddAmtByRMBOperationCompleted(object arg) {
            // When ry is null the finished result, including any Error, is dropped without notice,
            // so nothing surfaces a failure of this call unless ry is set before completion.
            if ((this.ry != null)) {
                // The cast cannot fail for callbacks reached through InvokeAsync, since the base
                // class always posts an InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the typed args object.
                // Reading its result when Error is set or Cancelled is true is left to that type's
                // own checks.
                this.ry(this, new SavCardAddAmtByRMBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Document/literal wrapped binding: the request and response bodies are single wrapper
        /// elements in the service namespace, and the first string is the SOAPAction header value
        /// the server dispatches on.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/SavCardAddAmtByRMBForWeight", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavCardAddAmtByRMBForWeight(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string snedCode, int sendGiftQty, int sendGiftCnt) {
            // Blocks the calling thread until the HTTP round trip ends. A SOAP fault from the
            // server surfaces as an exception thrown here, not as a false return.
            object[] results = this.Invoke("SavCardAddAmtByRMBForWeight", new object[] {
                        storeNo,
                        cashierNO,
                        shiftNumber,
                        sheetNo,
                        cardId,
                        cardNo,
                        addAmt,
                        addAcc,
                        strRemainAmt,
                        payAmt,
                        payType,
                        payCardNum,
                        snedCode,
                        sendGiftQty,
                        sendGiftCnt});
            // results holds the deserialized return value first, followed by any out parameters,
            // so index 0 is the boolean answer. The response must carry a boolean there for the
            // unboxing cast to succeed.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. The base class then creates its own
        /// unique state object, so several such calls may be outstanding at once.
        /// </summary>
        public void SavCardAddAmtByRMBForWeightAsync(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string snedCode, int sendGiftQty, int sendGiftCnt) {
            this.SavCardAddAmtByRMBForWeightAsync(storeNo, cashierNO, shiftNumber, sheetNo, cardId, cardNo, addAmt, addAcc, strRemainAmt, payAmt, payType, payCardNum, snedCode, sendGiftQty, sendGiftCnt, null);
        }
        
        /// <summary>
        /// Async form of SavCardAddAmtByRMBForWeight. It sends the same fifteen values, in the same
        /// order, as the blocking method above, with the completion routed to
        /// OnSavCardAddAmtByRMBForWeightOperationCompleted.
        /// </summary>
        public void SavCardAddAmtByRMBForWeightAsync(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string snedCode, int sendGiftQty, int sendGiftCnt, object userState) {
            // Lazy creation means the first async call on a given proxy instance wires the
            // callback; later calls reuse the stored delegate.
            if ((this.SavCardAddAmtByRMBForWeightOperationCompleted == null)) {
                this.SavCardAddAmtByRMBForWeightOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardAddAmtByRMBForWeightOperationCompleted);
            }
            // The array mirrors the sync method's parameter list element by element. Adding or
            // reordering a parameter on one side without the other would misalign the serialized
            // values.
            this.InvokeAsync("SavCardAddAmtByRMBForWeight", new object[] {
                        storeNo,
                        cashierNO,
                        shiftNumber,
                        sheetNo,
                        cardId,
                        cardNo,
                        addAmt,
                        addAcc,
                        strRemainAmt,
                        payAmt,
                        payType,
                        payCardNum,
                        snedCode,
                        sendGiftQty,
                        sendGiftCnt}, this.SavCardAddAmtByRMBForWeightOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for SavCardAddAmtByRMBForWeight: same shape as the others, differing
        /// only in the member it checks and the args type it builds.
        /// </summary>
        private void OnSavCardAddAmtByRMBForWeightOperationCompleted(object arg) {
            // Without a non-null rz, the response of the weight variant is discarded silently.
            if ((this.rz != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.rz(this, new SavCardAddAmtByRMBForWeightCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// SavCardAddAmtByRMBForWeightBySendCnt extends the weight variant with send counts and
        /// amounts as strings, a sale id, a save-plan flag and three send_certbag values, all sent
        /// as a single wrapped request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/SavCardAddAmtByRMBForWeightBySendCnt", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavCardAddAmtByRMBForWeightBySendCnt(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string snedCode, int sendGiftQty, int sendGiftCnt, string sendCnt, string sendAmt, string saleId, bool isSavePlan, string send_certbag_id, int send_certbag_perqty, int send_certbag_cnt) {
            // Twenty-two values are sent positionally. The bool isSavePlan and the int fields are
            // serialized as XML schema boolean and int, while sendCnt and sendAmt go as plain
            // strings with no client-side parsing or checks.
            object[] results = this.Invoke("SavCardAddAmtByRMBForWeightBySendCnt", new object[] {
                        storeNo,
                        cashierNO,
                        shiftNumber,
                        sheetNo,
                        cardId,
                        cardNo,
                        addAmt,
                        addAcc,
                        strRemainAmt,
                        payAmt,
                        payType,
                        payCardNum,
                        snedCode,
                        sendGiftQty,
                        sendGiftCnt,
                        sendCnt,
                        sendAmt,
                        saleId,
                        isSavePlan,
                        send_certbag_id,
                        send_certbag_perqty,
                        send_certbag_cnt});
            // Like the other top-up calls, the server's verdict is the boolean at index 0; any
            // detail beyond true or false is not returned.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState, letting the base class supply a unique token so overlapping
        /// calls do not collide.
        /// </summary>
        public void SavCardAddAmtByRMBForWeightBySendCntAsync(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string snedCode, int sendGiftQty, int sendGiftCnt, string sendCnt, string sendAmt, string saleId, bool isSavePlan, string send_certbag_id, int send_certbag_perqty, int send_certbag_cnt) {
            this.SavCardAddAmtByRMBForWeightBySendCntAsync(storeNo, cashierNO, shiftNumber, sheetNo, cardId, cardNo, addAmt, addAcc, strRemainAmt, payAmt, payType, payCardNum, snedCode, sendGiftQty, sendGiftCnt, sendCnt, sendAmt, saleId, isSavePlan, send_certbag_id, send_certbag_perqty, send_certbag_cnt, null);
        }
        
        /// <summary>
        /// Async twin of the BySendCnt method. The callback field is prepared first, then
        /// InvokeAsync sends the twenty-two values and returns without waiting.
        /// </summary>
        public void SavCardAddAmtByRMBForWeightBySendCntAsync(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string snedCode, int sendGiftQty, int sendGiftCnt, string sendCnt, string sendAmt, string saleId, bool isSavePlan, string send_certbag_id, int send_certbag_perqty, int send_certbag_cnt, object userState) {
            if ((this.SavCardAddAmtByRMBForWeightBySendCntOperationCompleted == null)) {
                this.SavCardAddAmtByRMBForWeightBySendCntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardAddAmtByRMBForWeightBySendCntOperationCompleted);
            }
            // The operation name and argument order here must stay in step with the sync method,
            // which carries the SOAP attributes InvokeAsync looks up by name.
            this.InvokeAsync("SavCardAddAmtByRMBForWeightBySendCnt", new object[] {
                        storeNo,
                        cashierNO,
                        shiftNumber,
                        sheetNo,
                        cardId,
                        cardNo,
                        addAmt,
                        addAcc,
                        strRemainAmt,
                        payAmt,
                        payType,
                        payCardNum,
                        snedCode,
                        sendGiftQty,
                        sendGiftCnt,
                        sendCnt,
                        sendAmt,
                        saleId,
                        isSavePlan,
                        send_certbag_id,
                        send_certbag_perqty,
                        send_certbag_cnt}, this.SavCardAddAmtByRMBForWeightBySendCntOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for the BySendCnt call; nothing reaches calling code unless sa is
        /// non-null at the moment the result is posted.
        /// </summary>
        private void OnSavCardAddAmtByRMBForWeightBySendCntOperationCompleted(object arg) {
            if ((this.sa != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sa(this, new SavCardAddAmtByRMBForWeightBySendCntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// SavCardAddAmtByRMB1 takes the base top-up arguments plus sendCnt and sendAmt as strings,
        /// without the gift or weight fields of the other variants.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/SavCardAddAmtByRMB1", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavCardAddAmtByRMB1(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string sendCnt, string sendAmt) {
            // Fourteen values in declared order; string amounts such as strRemainAmt, sendCnt and
            // sendAmt are passed as given, so formatting is left to the caller and server.
            object[] results = this.Invoke("SavCardAddAmtByRMB1", new object[] {
                        storeNo,
                        cashierNO,
                        shiftNumber,
                        sheetNo,
                        cardId,
                        cardNo,
                        addAmt,
                        addAcc,
                        strRemainAmt,
                        payAmt,
                        payType,
                        payCardNum,
                        sendCnt,
                        sendAmt});
            // Returns the server's boolean outcome, unboxed from the first slot of the response
            // array.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload; the call can still be told apart from others only by the args
        /// object the completion handler builds.
        /// </summary>
        public void SavCardAddAmtByRMB1Async(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string sendCnt, string sendAmt) {
            this.SavCardAddAmtByRMB1Async(storeNo, cashierNO, shiftNumber, sheetNo, cardId, cardNo, addAmt, addAcc, strRemainAmt, payAmt, payType, payCardNum, sendCnt, sendAmt, null);
        }
        
        /// <summary>
        /// Starts SavCardAddAmtByRMB1 without blocking, caching its completion callback on first
        /// use.
        /// </summary>
        public void SavCardAddAmtByRMB1Async(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string sendCnt, string sendAmt, object userState) {
            if ((this.SavCardAddAmtByRMB1OperationCompleted == null)) {
                this.SavCardAddAmtByRMB1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardAddAmtByRMB1OperationCompleted);
            }
            // Must send the same fourteen values in the same order as SavCardAddAmtByRMB1, since
            // they are matched by position to that method's parameters.
            this.InvokeAsync("SavCardAddAmtByRMB1", new object[] {
                        storeNo,
                        cashierNO,
                        shiftNumber,
                        sheetNo,
                        cardId,
                        cardNo,
                        addAmt,
                        addAcc,
                        strRemainAmt,
                        payAmt,
                        payType,
                        payCardNum,
                        sendCnt,
                        sendAmt}, this.SavCardAddAmtByRMB1OperationCompleted, userState);
        }
        
        /// <summary>
        /// Checks sb before doing any work, so when it is null even the cast of arg is skipped.
        /// </summary>
        private void OnSavCardAddAmtByRMB1OperationCompleted(object arg) {
            if ((this.sb != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sb(this, new SavCardAddAmtByRMB1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// SavCardAddAmtSPay combines the RMB1 send fields with memoType, the gift fields
        /// (snedCode, sendGiftQty, sendGiftCnt) and saleId, for nineteen values in all.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/SavCardAddAmtSPay", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavCardAddAmtSPay(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string sendCnt, string sendAmt, string memoType, string snedCode, int sendGiftQty, int sendGiftCnt, string saleId) {
            // The order here (sendCnt and sendAmt before memoType and the gift fields) differs
            // from the weight variants, where gift fields follow payCardNum directly. Each array
            // must follow its own method's parameter list.
            object[] results = this.Invoke("SavCardAddAmtSPay", new object[] {
                        storeNo,
                        cashierNO,
                        shiftNumber,
                        sheetNo,
                        cardId,
                        cardNo,
                        addAmt,
                        addAcc,
                        strRemainAmt,
                        payAmt,
                        payType,
                        payCardNum,
                        sendCnt,
                        sendAmt,
                        memoType,
                        snedCode,
                        sendGiftQty,
                        sendGiftCnt,
                        saleId});
            // The boolean result comes back in slot 0; a server-side fault would already have
            // thrown inside Invoke before this line.
            return ((bool)(results[0]));
        }
        
        public void SavCardAddAmtSPayAsync(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string sendCnt, string sendAmt, string memoType, string snedCode, int sendGiftQty, int sendGiftCnt, string saleId) {
            this.SavCardAddAmtSPayAsync(storeNo, cashierNO, shiftNumber, sheetNo, cardId, cardNo, addAmt, addAcc, strRemainAmt, payAmt, payType, payCardNum, sendCnt, sendAmt, memoType, snedCode, sendGiftQty, sendGiftCnt, saleId, null);
        }
        
        /// <summary>
        /// Async SavCardAddAmtSPay; the blocking overload above this one forwards with a null
        /// userState.
        /// </summary>
        public void SavCardAddAmtSPayAsync(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string sendCnt, string sendAmt, string memoType, string snedCode, int sendGiftQty, int sendGiftCnt, string saleId, object userState) {
            if ((this.SavCardAddAmtSPayOperationCompleted == null)) {
                this.SavCardAddAmtSPayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardAddAmtSPayOperationCompleted);
            }
            // The nineteen-element array repeats the sync call's argument list exactly, so both
            // paths send identical requests.
            this.InvokeAsync("SavCardAddAmtSPay", new object[] {
                        storeNo,
                        cashierNO,
                        shiftNumber,
                        sheetNo,
                        cardId,
                        cardNo,
                        addAmt,
                        addAcc,
                        strRemainAmt,
                        payAmt,
                        payType,
                        payCardNum,
                        sendCnt,
                        sendAmt,
                        memoType,
                        snedCode,
                        sendGiftQty,
                        sendGiftCnt,
                        saleId}, this.SavCardAddAmtSPayOperationCompleted, userState);
        }
        
        /// <summary>
        /// The result reaches calling code only when sc is non-null; otherwise the completion,
        /// including errors, is ignored.
        /// </summary>
        private void OnSavCardAddAmtSPayOperationCompleted(object arg) {
            if ((this.sc != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sc(this, new SavCardAddAmtSPayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Instead of a long positional list, SavCardAddAmtByParam sends one SavCardAddAmtDTO,
        /// which the XML serializer writes as a nested element inside the wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/SavCardAddAmtByParam", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavCardAddAmtByParam(SavCardAddAmtDTO saveDto) {
            // A null saveDto is still passed through as the single argument; how it is written on
            // the wire is left to the serializer and the server.
            object[] results = this.Invoke("SavCardAddAmtByParam", new object[] {
                        saveDto});
            // As with the positional variants, only a boolean comes back.
            return ((bool)(results[0]));
        }
        
        public void SavCardAddAmtByParamAsync(SavCardAddAmtDTO saveDto) {
            this.SavCardAddAmtByParamAsync(saveDto, null);
        }
        
        /// <summary>
        /// Async form of SavCardAddAmtByParam; the DTO reference is held in the argument array
        /// until the base class serializes it for the request.
        /// </summary>
        public void SavCardAddAmtByParamAsync(SavCardAddAmtDTO saveDto, object userState) {
            if ((this.SavCardAddAmtByParamOperationCompleted == null)) {
                this.SavCardAddAmtByParamOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardAddAmtByParamOperationCompleted);
            }
            this.InvokeAsync("SavCardAddAmtByParam", new object[] {
                        saveDto}, this.SavCardAddAmtByParamOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds SavCardAddAmtByParamCompletedEventArgs only when sd is non-null.
        /// </summary>
        private void OnSavCardAddAmtByParamOperationCompleted(object arg) {
            if ((this.sd != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sd(this, new SavCardAddAmtByParamCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// GetSavFlowQuery returns a DataTable deserialized from the response. The date range
        /// bounds and the card, flow and branch filters are sent as is, with no client-side checks
        /// that beginDate precedes endDate.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetSavFlowQuery", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSavFlowQuery(System.DateTime beginDate, System.DateTime endDate, string card_id, string flow_no, string branch_no) {
            // Five arguments in declared order; the two DateTime values are serialized by the XML
            // serializer, which writes their Kind as part of the text form.
            object[] results = this.Invoke("GetSavFlowQuery", new object[] {
                        beginDate,
                        endDate,
                        card_id,
                        flow_no,
                        branch_no});
            // The first result is cast to DataTable. A nil response element yields null here
            // rather than an exception, so callers should expect null as well as an empty table.
            return ((System.Data.DataTable)(results[0]));
        }

        /// <summary>
        /// Null-userState overload of the async query.
        /// </summary>
        public void GetSavFlowQueryAsync(System.DateTime beginDate, System.DateTime endDate, string card_id, string flow_no, string branch_no) {
            this.GetSavFlowQueryAsync(beginDate, endDate, card_id, flow_no, branch_no, null);
        }
        
        /// <summary>
        /// Starts the flow query without blocking; the DataTable arrives later inside
        /// GetSavFlowQueryCompletedEventArgs.
        /// </summary>
        public void GetSavFlowQueryAsync(System.DateTime beginDate, System.DateTime endDate, string card_id, string flow_no, string branch_no, object userState) {
            if ((this.GetSavFlowQueryOperationCompleted == null)) {
                this.GetSavFlowQueryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSavFlowQueryOperationCompleted);
            }
            // Arguments mirror GetSavFlowQuery exactly, including the DateTime values, so both
            // paths send the same filter.
            this.InvokeAsync("GetSavFlowQuery", new object[] {
                        beginDate,
                        endDate,
                        card_id,
                        flow_no,
                        branch_no}, this.GetSavFlowQueryOperationCompleted, userState);
        }
        
        /// <summary>
        /// The query result is delivered only when se is non-null; the typed args object keeps the
        /// raw results array from which the DataTable is read.
        /// </summary>
        private void OnGetSavFlowQueryOperationCompleted(object arg) {
            if ((this.se != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.se(this, new GetSavFlowQueryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SaveVASProjectFlow sends header fields as strings (payAmt included, unlike the top-up
        /// calls, which use decimal) together with an array of t_rm_payflow_is items, serialized as
        /// a repeated element list.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/SaveVASProjectFlow", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveVASProjectFlow(string branchNo, string cashierNo, string cardId, string flowNo, string payAmt, string saleId, string memo, string payType, t_rm_payflow_is[] list) {
            // The list array is passed as one element of the outer object array, not expanded, so
            // the server receives it as one parameter holding all items.
            object[] results = this.Invoke("SaveVASProjectFlow", new object[] {
                        branchNo,
                        cashierNo,
                        cardId,
                        flowNo,
                        payAmt,
                        saleId,
                        memo,
                        payType,
                        list});
            // Returns the server's boolean verdict on saving the flow and its item list together.
            return ((bool)(results[0]));
        }
        
        public void SaveVASProjectFlowAsync(string branchNo, string cashierNo, string cardId, string flowNo, string payAmt, string saleId, string memo, string payType, t_rm_payflow_is[] list) {
            this.SaveVASProjectFlowAsync(branchNo, cashierNo, cardId, flowNo, payAmt, saleId, memo, payType, list, null);
        }
        
        /// <summary>
        /// Async SaveVASProjectFlow; the list array is referenced, not copied, by this call, so
        /// changing it before the request is serialized changes what is sent.
        /// </summary>
        public void SaveVASProjectFlowAsync(string branchNo, string cashierNo, string cardId, string flowNo, string payAmt, string saleId, string memo, string payType, t_rm_payflow_is[] list, object userState) {
            if ((this.SaveVASProjectFlowOperationCompleted == null)) {
                this.SaveVASProjectFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveVASProjectFlowOperationCompleted);
            }
            // Nine values, with list last, matching the sync signature position for position.
            this.InvokeAsync("SaveVASProjectFlow", new object[] {
                        branchNo,
                        cashierNo,
                        cardId,
                        flowNo,
                        payAmt,
                        saleId,
                        memo,
                        payType,
                        list}, this.SaveVASProjectFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands SaveVASProjectFlowCompletedEventArgs to sf only if sf is non-null.
        /// </summary>
        private void OnSaveVASProjectFlowOperationCompleted(object arg) {
            if ((this.sf != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sf(this, new SaveVASProjectFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SaveRentProjectFlow has the same header fields as SaveVASProjectFlow but carries an
        /// array of t_is_lend_flow items, so the two differ on the wire only in the operation name
        /// and the item element type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/SaveRentProjectFlow", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveRentProjectFlow(string branchNo, string cashierNo, string cardId, string flowNo, string payAmt, string saleId, string memo, string payType, t_is_lend_flow[] list) {
            // Nine positional values with the t_is_lend_flow array as the final parameter.
            object[] results = this.Invoke("SaveRentProjectFlow", new object[] {
                        branchNo,
                        cashierNo,
                        cardId,
                        flowNo,
                        payAmt,
                        saleId,
                        memo,
                        payType,
                        list});
            // The boolean at index 0 is the whole reply from the server.
            return ((bool)(results[0]));
        }
        
        public void SaveRentProjectFlowAsync(string branchNo, string cashierNo, string cardId, string flowNo, string payAmt, string saleId, string memo, string payType, t_is_lend_flow[] list) {
            this.SaveRentProjectFlowAsync(branchNo, cashierNo, cardId, flowNo, payAmt, saleId, memo, payType, list, null);
        }
        
        /// <summary>
        /// Async rent-flow save; it follows the same lazy-callback and InvokeAsync sequence as
        /// every other operation here.
        /// </summary>
        public void SaveRentProjectFlowAsync(string branchNo, string cashierNo, string cardId, string flowNo, string payAmt, string saleId, string memo, string payType, t_is_lend_flow[] list, object userState) {
            if ((this.SaveRentProjectFlowOperationCompleted == null)) {
                this.SaveRentProjectFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveRentProjectFlowOperationCompleted);
            }
            this.InvokeAsync("SaveRentProjectFlow", new object[] {
                        branchNo,
                        cashierNo,
                        cardId,
                        flowNo,
                        payAmt,
                        saleId,
                        memo,
                        payType,
                        list}, this.SaveRentProjectFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a non-null sg the rent-flow completion is dropped.
        /// </summary>
        private void OnSaveRentProjectFlowOperationCompleted(object arg) {
            if ((this.sg != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sg(this, new SaveRentProjectFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SavCardAddAmtSPayNew takes all nineteen SavCardAddAmtSPay values and appends txtGiftAmt,
        /// tbxSavAmt, card_type and strMemoNew as strings, twenty-three in total.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/SavCardAddAmtSPayNew", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavCardAddAmtSPayNew(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string sendCnt, string sendAmt, string memoType, string snedCode, int sendGiftQty, int sendGiftCnt, string saleId, string txtGiftAmt, string tbxSavAmt, string card_type, string strMemoNew) {
            // The four new values come after saleId; keeping the first nineteen in the SPay order
            // means the shared prefix lines up with the older call.
            object[] results = this.Invoke("SavCardAddAmtSPayNew", new object[] {
                        storeNo,
                        cashierNO,
                        shiftNumber,
                        sheetNo,
                        cardId,
                        cardNo,
                        addAmt,
                        addAcc,
                        strRemainAmt,
                        payAmt,
                        payType,
                        payCardNum,
                        sendCnt,
                        sendAmt,
                        memoType,
                        snedCode,
                        sendGiftQty,
                        sendGiftCnt,
                        saleId,
                        txtGiftAmt,
                        tbxSavAmt,
                        card_type,
                        strMemoNew});
            // Like SavCardAddAmtSPay, the result is a single boolean from slot 0.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the full async overload with a null userState so the base class allocates a
        /// unique token.
        /// </summary>
        public void SavCardAddAmtSPayNewAsync(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string sendCnt, string sendAmt, string memoType, string snedCode, int sendGiftQty, int sendGiftCnt, string saleId, string txtGiftAmt, string tbxSavAmt, string card_type, string strMemoNew) {
            this.SavCardAddAmtSPayNewAsync(storeNo, cashierNO, shiftNumber, sheetNo, cardId, cardNo, addAmt, addAcc, strRemainAmt, payAmt, payType, payCardNum, sendCnt, sendAmt, memoType, snedCode, sendGiftQty, sendGiftCnt, saleId, txtGiftAmt, tbxSavAmt, card_type, strMemoNew, null);
        }
        
        /// <summary>
        /// Async SavCardAddAmtSPayNew; it returns immediately, and failures appear only in the
        /// Error property of the args passed on completion.
        /// </summary>
        public void SavCardAddAmtSPayNewAsync(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum, string sendCnt, string sendAmt, string memoType, string snedCode, int sendGiftQty, int sendGiftCnt, string saleId, string txtGiftAmt, string tbxSavAmt, string card_type, string strMemoNew, object userState) {
            if ((this.SavCardAddAmtSPayNewOperationCompleted == null)) {
                this.SavCardAddAmtSPayNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardAddAmtSPayNewOperationCompleted);
            }
            // Twenty-three values in the same order as the sync method; any change to one list
            // must be made to the other.
            this.InvokeAsync("SavCardAddAmtSPayNew", new object[] {
                        storeNo,
                        cashierNO,
                        shiftNumber,
                        sheetNo,
                        cardId,
                        cardNo,
                        addAmt,
                        addAcc,
                        strRemainAmt,
                        payAmt,
                        payType,
                        payCardNum,
                        sendCnt,
                        sendAmt,
                        memoType,
                        snedCode,
                        sendGiftQty,
                        sendGiftCnt,
                        saleId,
                        txtGiftAmt,
                        tbxSavAmt,
                        card_type,
                        strMemoNew}, this.SavCardAddAmtSPayNewOperationCompleted, userState);
        }
        
        /// <summary>
        /// Final completion handler; it passes SavCardAddAmtSPayNewCompletedEventArgs to sh when sh
        /// is non-null and otherwise does nothing.
        /// </summary>
        private void OnSavCardAddAmtSPayNewOperationCompleted(object arg) {
            if ((this.sh != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sh(this, new SavCardAddAmtSPayNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
