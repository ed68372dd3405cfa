/*
 * Calls four remote SOAP operations from the client side. Each blocking method passes its
 * arguments to Invoke and casts the first element of the returned array. The first three
 * operations also have an async form that hands the same arguments to InvokeAsync, together with a
 * completion callback. That callback is created once per client instance and kept in a field. When
 * a call finishes, the callback turns the framework's InvokeCompletedEventArgs into the
 * operation's own event args and raises its Completed event, which is the only place async results
 * and errors surface.
 */
namespace EVMETOR.DownLoad.WebServicePosInfo {
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Each add combines the handler into the backing delegate, so subscribing twice runs the
        /// handler twice per completion. Remove must be given the same delegate to detach it.
        /// </summary>
        /// <summary>
        /// With wrapped literal binding, each argument is sent as a child element named after its
        /// C# parameter. Renaming jsf_id or iswx changes the request the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetCardIdByJsfID", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetCardIdByJsfID(string jsf_id, bool iswx) {
            // Invoke finds the method carrying this operation name and pairs the array elements
            // with its parameters by position. Keep jsf_id first and iswx second.
            object[] results = this.Invoke("GetCardIdByJsfID", new object[] {
                        jsf_id,
                        iswx});
            // The response comes back as an object array whose first element is the deserialized
            // return value, cast here to string.
            return ((string)(results[0]));
        }
        
        public void GetCardIdByJsfIDAsync(string jsf_id, bool iswx) {
            // Forwards a null userState, so the completion event cannot tell one of several
            // concurrent calls from another.
            this.GetCardIdByJsfIDAsync(jsf_id, iswx, null);
        }
        
        public void GetCardIdByJsfIDAsync(string jsf_id, bool iswx, object userState) {
            // The callback is built only on the first async call and then reused, so every call of
            // this operation completes through the same method.
            if ((this.GetCardIdByJsfIDOperationCompleted == null)) {
                this.GetCardIdByJsfIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCardIdByJsfIDOperationCompleted);
            }
            this.InvokeAsync("GetCardIdByJsfID", new object[] {
                        jsf_id,
                        iswx}, this.GetCardIdByJsfIDOperationCompleted, userState);
        }
        
        private void OnGetCardIdByJsfIDOperationCompleted(object arg) {
            // If no handler is attached when the call completes, the result and any error are
            // dropped without notice.
            if ((this.GetCardIdByJsfIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are copied through unchanged, so a failed or cancelled call
                // still raises this event and handlers must check them.
                this.GetCardIdByJsfIDCompleted(this, new GetCardIdByJsfIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/BindFaceId", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool BindFaceId(string cardId, string faceId, string mobile, bool isBind, bool iswx) {
            // The five arguments must stay in the declared order cardId, faceId, mobile, isBind,
            // iswx. Position decides which parameter each one fills.
            object[] results = this.Invoke("BindFaceId", new object[] {
                        cardId,
                        faceId,
                        mobile,
                        isBind,
                        iswx});
            // The boxed first result is unboxed to bool, so the response must carry a boolean
            // return element.
            return ((bool)(results[0]));
        }
        
        public void BindFaceIdAsync(string cardId, string faceId, string mobile, bool isBind, bool iswx) {
            // Same as the full overload with a null userState.
            this.BindFaceIdAsync(cardId, faceId, mobile, isBind, iswx, null);
        }
        
        public void BindFaceIdAsync(string cardId, string faceId, string mobile, bool isBind, bool iswx, object userState) {
            // The callback is created lazily and cached in a field, as for the other operations.
            if ((this.BindFaceIdOperationCompleted == null)) {
                this.BindFaceIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBindFaceIdOperationCompleted);
            }
            this.InvokeAsync("BindFaceId", new object[] {
                        cardId,
                        faceId,
                        mobile,
                        isBind,
                        iswx}, this.BindFaceIdOperationCompleted, userState);
        }
        
        private void OnBindFaceIdOperationCompleted(object arg) {
            // With no subscriber, the outcome of the bind call is lost.
            if ((this.BindFaceIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BindFaceIdCompleted(this, new BindFaceIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetNewCardSendCouponInfo", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetNewCardSendCouponInfo(string cardId) {
            // The single cardId is the only argument, so the array has one element.
            object[] results = this.Invoke("GetNewCardSendCouponInfo", new object[] {
                        cardId});
            // The first result is cast to DataTable, so the service's return element must
            // deserialize into a DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetNewCardSendCouponInfoAsync(string cardId) {
            this.GetNewCardSendCouponInfoAsync(cardId, null);
        }
        
        public void GetNewCardSendCouponInfoAsync(string cardId, object userState) {
            if ((this.GetNewCardSendCouponInfoOperationCompleted == null)) {
                this.GetNewCardSendCouponInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewCardSendCouponInfoOperationCompleted);
            }
            this.InvokeAsync("GetNewCardSendCouponInfo", new object[] {
                        cardId}, this.GetNewCardSendCouponInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the async call finishes and raises GetNewCardSendCouponInfoCompleted only if
        /// something has subscribed.
        /// </summary>
        private void OnGetNewCardSendCouponInfoOperationCompleted(object arg) {
            if ((this.GetNewCardSendCouponInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewCardSendCouponInfoCompleted(this, new GetNewCardSendCouponInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetOperatorApprove", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetOperatorApprove(string trancNo, string operId, string tradeType) {
            // trancNo, operId and tradeType are matched to the parameters by position, in this
            // order.
            object[] results = this.Invoke("GetOperatorApprove", new object[] {
                        trancNo,
                        operId,
                        tradeType});
            // Unboxes the returned flag to bool.
            return ((bool)(results[0]));
        }

        public void GetOperatorApproveAsync(string trancNo, string operId, string tradeType) {
            // Delegates with a null userState to the overload that takes a userState, which is
            // where the callback and InvokeAsync call are handled.
            this.GetOperatorApproveAsync(trancNo, operId, tradeType, null);
        }
    }
}
