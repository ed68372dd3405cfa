/*
 * Exposes a set of remote SOAP operations as methods on the client proxy, returning DataTable,
 * DataSet, bool or string results. Each operation has a blocking form that passes its arguments,
 * in declared order, to the base class Invoke and casts the first returned value. It also has an
 * Async pair whose shorter overload forwards a null userState. The Async form creates one
 * SendOrPostCallback per operation on first use, keeps it in an instance field, and hands it to
 * InvokeAsync. When the call ends, the matching private On...Completed handler wraps the base
 * completion arguments in the operation's own event-args type and raises that operation's
 * Completed event if a handler is attached.
 */
#pragma warning disable 1591

namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Starts the call without blocking the caller. The callback field is created only on the
        /// first asynchronous call and reused afterwards, so every later call on this instance
        /// shares one delegate. flowNo and card_no are sent in that order. userState is returned
        /// unchanged in the completion arguments, which lets a handler tell overlapping calls
        /// apart.
        /// </summary>
        public void GetRentProjectByFlowNoAsync(string flowNo, string card_no, object userState) {
            if ((this.GetRentProjectByFlowNoOperationCompleted == null)) {
                // Binds the delegate to this instance's completion handler below. It is the only
                // route by which the finished call reaches GetRentProjectByFlowNoCompleted.
                this.GetRentProjectByFlowNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRentProjectByFlowNoOperationCompleted);
            }
            // The operation name string must match the attributed synchronous proxy method of the
            // same name, because the base class finds the SOAP metadata for the call by that name.
            // The array order must match that method's parameter order, or values land in the
            // wrong XML elements.
            this.InvokeAsync("GetRentProjectByFlowNo", new object[] {
                        flowNo,
                        card_no}, this.GetRentProjectByFlowNoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished asynchronous call, with arg being the InvokeCompletedEventArgs
        /// built by the base class. When no handler is attached, the result, any Error and the
        /// Cancelled flag are all discarded without notice.
        /// </summary>
        private void OnGetRentProjectByFlowNoOperationCompleted(object arg) {
            if ((this.GetRentProjectByFlowNoCompleted != null)) {
                // The cast relies on InvokeAsync being the only caller of this handler.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results, Error, Cancelled and UserState through in that order. Reading
                // the typed result out of Results is left to the event-args class.
                this.GetRentProjectByFlowNoCompleted(this, new GetRentProjectByFlowNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Document/literal, wrapped style. The arguments travel as child elements of one request
        /// element named after the operation, and the reply is read from a matching response
        /// element, both in the namespace given here. The first attribute argument is the
        /// SOAPAction value. Each child element is named after its parameter, so renaming a
        /// parameter here changes what is sent on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservice.example/LendReturn", RequestNamespace="http://webservice.example/", ResponseNamespace="http://webservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool LendReturn(string branchNo, string cashierNo, string cardId, string flowNo, string payAmt, string saleId, string memo, string payType, string oldFlowNo, string trans_no) {
            // Blocks until the reply arrives. A SOAP fault from the server surfaces as an
            // exception from Invoke, so a returned false means the server answered false, not that
            // the call failed. All ten values, payAmt included, are sent as strings, in this exact
            // order.
            object[] results = this.Invoke("LendReturn", new object[] {
                        branchNo,
                        cashierNo,
                        cardId,
                        flowNo,
                        payAmt,
                        saleId,
                        memo,
                        payType,
                        oldFlowNo,
                        trans_no});
            // results[0] holds the operation's return value. Unboxing it to bool requires the
            // reply to carry a boolean.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes null as userState.
        /// </summary>
        public void LendReturnAsync(string branchNo, string cashierNo, string cardId, string flowNo, string payAmt, string saleId, string memo, string payType, string oldFlowNo, string trans_no) {
            this.LendReturnAsync(branchNo, cashierNo, cardId, flowNo, payAmt, saleId, memo, payType, oldFlowNo, trans_no, null);
        }
        
        /// <summary>
        /// Same flow as the GetRentProjectByFlowNo asynchronous call: create the callback once,
        /// then queue the ten string arguments under the LendReturn operation name.
        /// </summary>
        public void LendReturnAsync(string branchNo, string cashierNo, string cardId, string flowNo, string payAmt, string saleId, string memo, string payType, string oldFlowNo, string trans_no, object userState) {
            // The null check keeps a single delegate per proxy instance across repeated calls.
            if ((this.LendReturnOperationCompleted == null)) {
                this.LendReturnOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLendReturnOperationCompleted);
            }
            // The argument order here must stay identical to the synchronous LendReturn above,
            // since both go to the same SOAP metadata.
            this.InvokeAsync("LendReturn", new object[] {
                        branchNo,
                        cashierNo,
                        cardId,
                        flowNo,
                        payAmt,
                        saleId,
                        memo,
                        payType,
                        oldFlowNo,
                        trans_no}, this.LendReturnOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the finished LendReturn call to LendReturnCompleted. The boolean answer sits
        /// inside Results, and Error is set instead when the call threw.
        /// </summary>
        private void OnLendReturnOperationCompleted(object arg) {
            if ((this.LendReturnCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LendReturnCompleted(this, new LendReturnCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same SOAP binding as LendReturn. Only the operation name and action differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservice.example/GetAllTendItemInfo", RequestNamespace="http://webservice.example/", ResponseNamespace="http://webservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetAllTendItemInfo(string flowNo) {
            // The returned DataTable is rebuilt from the XML reply, with its columns defined by
            // the schema sent alongside the rows rather than by this proxy.
            object[] results = this.Invoke("GetAllTendItemInfo", new object[] {
                        flowNo});
            // Takes the first returned element as the table. A reply without one yields null here.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState to the full overload.
        /// </summary>
        public void GetAllTendItemInfoAsync(string flowNo) {
            this.GetAllTendItemInfoAsync(flowNo, null);
        }
        
        /// <summary>
        /// Creates the callback once, then queues a single flowNo argument.
        /// </summary>
        public void GetAllTendItemInfoAsync(string flowNo, object userState) {
            if ((this.GetAllTendItemInfoOperationCompleted == null)) {
                this.GetAllTendItemInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllTendItemInfoOperationCompleted);
            }
            this.InvokeAsync("GetAllTendItemInfo", new object[] {
                        flowNo}, this.GetAllTendItemInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetAllTendItemInfoCompleted with the finished call's outcome, if a handler is
        /// attached.
        /// </summary>
        private void OnGetAllTendItemInfoOperationCompleted(object arg) {
            if ((this.GetAllTendItemInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllTendItemInfoCompleted(this, new GetAllTendItemInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a single cardId and returns a DataTable shaped by the server's reply schema.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservice.example/GetListVipHealthInfo", RequestNamespace="http://webservice.example/", ResponseNamespace="http://webservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListVipHealthInfo(string cardId) {
            // Blocking call. A server fault arrives as an exception rather than as an empty table.
            object[] results = this.Invoke("GetListVipHealthInfo", new object[] {
                        cardId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState to the full overload.
        /// </summary>
        public void GetListVipHealthInfoAsync(string cardId) {
            this.GetListVipHealthInfoAsync(cardId, null);
        }
        
        /// <summary>
        /// Queues cardId under the GetListVipHealthInfo name with its own lazily created callback.
        /// </summary>
        public void GetListVipHealthInfoAsync(string cardId, object userState) {
            if ((this.GetListVipHealthInfoOperationCompleted == null)) {
                this.GetListVipHealthInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListVipHealthInfoOperationCompleted);
            }
            this.InvokeAsync("GetListVipHealthInfo", new object[] {
                        cardId}, this.GetListVipHealthInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes the result to GetListVipHealthInfoCompleted when a handler is attached.
        /// </summary>
        private void OnGetListVipHealthInfoOperationCompleted(object arg) {
            if ((this.GetListVipHealthInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListVipHealthInfoCompleted(this, new GetListVipHealthInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Eight arguments, mixing strings, bools and an int. The bools and vipFlag travel as XML
        /// primitive values, not as text chosen by the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservice.example/GetListVipCard", RequestNamespace="http://webservice.example/", ResponseNamespace="http://webservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListVipCard(string cardNo, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, bool isAll) {
            // Order is cardNo, isManageByArea, vipFlag, vipAccDctType, branchNo, IsLike,
            // likeRange, isAll. Swapping two same-typed arguments would compile but send the wrong
            // values, because the element names follow position in this array.
            object[] results = this.Invoke("GetListVipCard", new object[] {
                        cardNo,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branchNo,
                        IsLike,
                        likeRange,
                        isAll});
            // The first result element is the table returned by the operation.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState. The other seven values are forwarded unchanged.
        /// </summary>
        public void GetListVipCardAsync(string cardNo, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, bool isAll) {
            this.GetListVipCardAsync(cardNo, isManageByArea, vipFlag, vipAccDctType, branchNo, IsLike, likeRange, isAll, null);
        }
        
        /// <summary>
        /// Queues the same eight values in the same order as the blocking call, with a callback
        /// created once per instance.
        /// </summary>
        public void GetListVipCardAsync(string cardNo, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, bool isAll, object userState) {
            if ((this.GetListVipCardOperationCompleted == null)) {
                this.GetListVipCardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListVipCardOperationCompleted);
            }
            this.InvokeAsync("GetListVipCard", new object[] {
                        cardNo,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branchNo,
                        IsLike,
                        likeRange,
                        isAll}, this.GetListVipCardOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetListVipCardCompleted with the outcome, or does nothing when no handler is
        /// attached.
        /// </summary>
        private void OnGetListVipCardOperationCompleted(object arg) {
            if ((this.GetListVipCardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListVipCardCompleted(this, new GetListVipCardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same eight-argument shape as GetListVipCard, except that the first value is mobile
        /// instead of cardNo and the call goes to a different operation name and action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservice.example/GetListVipCardOnlyMobile", RequestNamespace="http://webservice.example/", ResponseNamespace="http://webservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListVipCardOnlyMobile(string mobile, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, bool isAll) {
            // The first element is named mobile on the wire, because wrapped literal style names
            // elements after parameters.
            object[] results = this.Invoke("GetListVipCardOnlyMobile", new object[] {
                        mobile,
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
        /// Passes null as userState.
        /// </summary>
        public void GetListVipCardOnlyMobileAsync(string mobile, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, bool isAll) {
            this.GetListVipCardOnlyMobileAsync(mobile, isManageByArea, vipFlag, vipAccDctType, branchNo, IsLike, likeRange, isAll, null);
        }
        
        /// <summary>
        /// Queues the eight values under GetListVipCardOnlyMobile, keeping the order of the
        /// blocking call.
        /// </summary>
        public void GetListVipCardOnlyMobileAsync(string mobile, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, bool isAll, object userState) {
            if ((this.GetListVipCardOnlyMobileOperationCompleted == null)) {
                this.GetListVipCardOnlyMobileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListVipCardOnlyMobileOperationCompleted);
            }
            this.InvokeAsync("GetListVipCardOnlyMobile", new object[] {
                        mobile,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branchNo,
                        IsLike,
                        likeRange,
                        isAll}, this.GetListVipCardOnlyMobileOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome to GetListVipCardOnlyMobileCompleted if a handler is attached.
        /// </summary>
        private void OnGetListVipCardOnlyMobileOperationCompleted(object arg) {
            if ((this.GetListVipCardOnlyMobileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListVipCardOnlyMobileCompleted(this, new GetListVipCardOnlyMobileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a plain string rather than a table for a single cardId.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservice.example/GetListVipCardForBranch", RequestNamespace="http://webservice.example/", ResponseNamespace="http://webservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetListVipCardForBranch(string cardId) {
            object[] results = this.Invoke("GetListVipCardForBranch", new object[] {
                        cardId});
            // Casting a null object to string gives null, so a missing or nil return value reaches
            // the caller as null. The bool-returning calls in this proxy throw in that case
            // instead.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState.
        /// </summary>
        public void GetListVipCardForBranchAsync(string cardId) {
            this.GetListVipCardForBranchAsync(cardId, null);
        }
        
        /// <summary>
        /// Creates the callback on first use and queues cardId.
        /// </summary>
        public void GetListVipCardForBranchAsync(string cardId, object userState) {
            if ((this.GetListVipCardForBranchOperationCompleted == null)) {
                this.GetListVipCardForBranchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListVipCardForBranchOperationCompleted);
            }
            this.InvokeAsync("GetListVipCardForBranch", new object[] {
                        cardId}, this.GetListVipCardForBranchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetListVipCardForBranchCompleted with the outcome, if a handler is attached.
        /// </summary>
        private void OnGetListVipCardForBranchOperationCompleted(object arg) {
            if ((this.GetListVipCardForBranchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListVipCardForBranchCompleted(this, new GetListVipCardForBranchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same single-cardId, string-returning shape as GetListVipCardForBranch, under its own
        /// operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservice.example/GetVipCardForVipName", RequestNamespace="http://webservice.example/", ResponseNamespace="http://webservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetVipCardForVipName(string cardId) {
            object[] results = this.Invoke("GetVipCardForVipName", new object[] {
                        cardId});
            // A null return passes through as null, as above.
            return ((string)(results[0]));
        }
        
        public void GetVipCardForVipNameAsync(string cardId) {
            this.GetVipCardForVipNameAsync(cardId, null);
        }
        
        /// <summary>
        /// Creates the callback on first use and queues cardId under GetVipCardForVipName.
        /// </summary>
        public void GetVipCardForVipNameAsync(string cardId, object userState) {
            if ((this.GetVipCardForVipNameOperationCompleted == null)) {
                this.GetVipCardForVipNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipCardForVipNameOperationCompleted);
            }
            this.InvokeAsync("GetVipCardForVipName", new object[] {
                        cardId}, this.GetVipCardForVipNameOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetVipCardForVipNameCompleted if a handler is attached.
        /// </summary>
        private void OnGetVipCardForVipNameOperationCompleted(object arg) {
            if ((this.GetVipCardForVipNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipCardForVipNameCompleted(this, new GetVipCardForVipNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same eight-argument list and order as GetListVipCard, sent under the GetListVipCardAlone
        /// operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservice.example/GetListVipCardAlone", RequestNamespace="http://webservice.example/", ResponseNamespace="http://webservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListVipCardAlone(string cardNo, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, bool isAll) {
            // The argument order must match the parameter order, as in GetListVipCard.
            object[] results = this.Invoke("GetListVipCardAlone", new object[] {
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
        
        public void GetListVipCardAloneAsync(string cardNo, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, bool isAll) {
            this.GetListVipCardAloneAsync(cardNo, isManageByArea, vipFlag, vipAccDctType, branchNo, IsLike, likeRange, isAll, null);
        }
        
        /// <summary>
        /// Queues the eight values with this operation's own callback field.
        /// </summary>
        public void GetListVipCardAloneAsync(string cardNo, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, bool isAll, object userState) {
            if ((this.GetListVipCardAloneOperationCompleted == null)) {
                this.GetListVipCardAloneOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListVipCardAloneOperationCompleted);
            }
            this.InvokeAsync("GetListVipCardAlone", new object[] {
                        cardNo,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branchNo,
                        IsLike,
                        likeRange,
                        isAll}, this.GetListVipCardAloneOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetListVipCardAloneCompleted if a handler is attached.
        /// </summary>
        private void OnGetListVipCardAloneOperationCompleted(object arg) {
            if ((this.GetListVipCardAloneCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListVipCardAloneCompleted(this, new GetListVipCardAloneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Five arguments: the first five of the GetListVipCard shape, with cardId in first place
        /// and without the IsLike, likeRange and isAll values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservice.example/GetSingleVipCard", RequestNamespace="http://webservice.example/", ResponseNamespace="http://webservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSingleVipCard(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo) {
            // Sent in declared order: cardId, isManageByArea, vipFlag, vipAccDctType, branchNo.
            object[] results = this.Invoke("GetSingleVipCard", new object[] {
                        cardId,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branchNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetSingleVipCardAsync(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo) {
            this.GetSingleVipCardAsync(cardId, isManageByArea, vipFlag, vipAccDctType, branchNo, null);
        }
        
        /// <summary>
        /// Queues the same five values, creating the callback once.
        /// </summary>
        public void GetSingleVipCardAsync(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branchNo, object userState) {
            if ((this.GetSingleVipCardOperationCompleted == null)) {
                this.GetSingleVipCardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSingleVipCardOperationCompleted);
            }
            this.InvokeAsync("GetSingleVipCard", new object[] {
                        cardId,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branchNo}, this.GetSingleVipCardOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetSingleVipCardCompleted if a handler is attached.
        /// </summary>
        private void OnGetSingleVipCardOperationCompleted(object arg) {
            if ((this.GetSingleVipCardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSingleVipCardCompleted(this, new GetSingleVipCardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a single vipType string and returns a DataTable from the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservice.example/GetVipTypeClsDiscount", RequestNamespace="http://webservice.example/", ResponseNamespace="http://webservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVipTypeClsDiscount(string vipType) {
            // A server fault throws from Invoke instead of returning a table.
            object[] results = this.Invoke("GetVipTypeClsDiscount", new object[] {
                        vipType});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetVipTypeClsDiscountAsync(string vipType) {
            this.GetVipTypeClsDiscountAsync(vipType, null);
        }
        
        /// <summary>
        /// Creates the callback on first use and queues vipType.
        /// </summary>
        public void GetVipTypeClsDiscountAsync(string vipType, object userState) {
            if ((this.GetVipTypeClsDiscountOperationCompleted == null)) {
                this.GetVipTypeClsDiscountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipTypeClsDiscountOperationCompleted);
            }
            this.InvokeAsync("GetVipTypeClsDiscount", new object[] {
                        vipType}, this.GetVipTypeClsDiscountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetVipTypeClsDiscountCompleted if a handler is attached.
        /// </summary>
        private void OnGetVipTypeClsDiscountOperationCompleted(object arg) {
            if ((this.GetVipTypeClsDiscountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipTypeClsDiscountCompleted(this, new GetVipTypeClsDiscountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the other lookups, this one returns a DataSet, so several tables can arrive in
        /// one reply. Their names and number come from the reply itself, not from this proxy.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservice.example/GetSingleVipAndGiftAndOldSaleFlow", RequestNamespace="http://webservice.example/", ResponseNamespace="http://webservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSingleVipAndGiftAndOldSaleFlow(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no, bool IsNoticeGiftInfo) {
            // Six values in order, ending with the IsNoticeGiftInfo flag. The branch parameter is
            // spelled branch_no, and that spelling becomes its element name.
            object[] results = this.Invoke("GetSingleVipAndGiftAndOldSaleFlow", new object[] {
                        cardId,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branch_no,
                        IsNoticeGiftInfo});
            // Casts to DataSet. Casting to DataTable here would throw InvalidCastException.
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetSingleVipAndGiftAndOldSaleFlowAsync(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no, bool IsNoticeGiftInfo) {
            this.GetSingleVipAndGiftAndOldSaleFlowAsync(cardId, isManageByArea, vipFlag, vipAccDctType, branch_no, IsNoticeGiftInfo, null);
        }
        
        /// <summary>
        /// Queues the six values with this operation's callback, created on first use.
        /// </summary>
        public void GetSingleVipAndGiftAndOldSaleFlowAsync(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no, bool IsNoticeGiftInfo, object userState) {
            if ((this.GetSingleVipAndGiftAndOldSaleFlowOperationCompleted == null)) {
                this.GetSingleVipAndGiftAndOldSaleFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSingleVipAndGiftAndOldSaleFlowOperationCompleted);
            }
            this.InvokeAsync("GetSingleVipAndGiftAndOldSaleFlow", new object[] {
                        cardId,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branch_no,
                        IsNoticeGiftInfo}, this.GetSingleVipAndGiftAndOldSaleFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetSingleVipAndGiftAndOldSaleFlowCompleted if a handler is attached.
        /// </summary>
        private void OnGetSingleVipAndGiftAndOldSaleFlowOperationCompleted(object arg) {
            if ((this.GetSingleVipAndGiftAndOldSaleFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSingleVipAndGiftAndOldSaleFlowCompleted(this, new GetSingleVipAndGiftAndOldSaleFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same five-value shape as GetSingleVipCard, but the branch argument is named branch_no,
        /// so its XML element differs from GetSingleVipCard's branchNo.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservice.example/GetSingleAllVipCard", RequestNamespace="http://webservice.example/", ResponseNamespace="http://webservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSingleAllVipCard(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no) {
            // Sent as cardId, isManageByArea, vipFlag, vipAccDctType, branch_no.
            object[] results = this.Invoke("GetSingleAllVipCard", new object[] {
                        cardId,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branch_no});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetSingleAllVipCardAsync(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no) {
            this.GetSingleAllVipCardAsync(cardId, isManageByArea, vipFlag, vipAccDctType, branch_no, null);
        }
        
        /// <summary>
        /// Queues the five values under GetSingleAllVipCard, creating the callback once.
        /// </summary>
        public void GetSingleAllVipCardAsync(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no, object userState) {
            if ((this.GetSingleAllVipCardOperationCompleted == null)) {
                this.GetSingleAllVipCardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSingleAllVipCardOperationCompleted);
            }
            this.InvokeAsync("GetSingleAllVipCard", new object[] {
                        cardId,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branch_no}, this.GetSingleAllVipCardOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetSingleAllVipCardCompleted if a handler is attached.
        /// </summary>
        private void OnGetSingleAllVipCardOperationCompleted(object arg) {
            if ((this.GetSingleAllVipCardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSingleAllVipCardCompleted(this, new GetSingleAllVipCardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends six strings plus a whole DataTable and gets back a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservice.example/SVPPay", RequestNamespace="http://webservice.example/", ResponseNamespace="http://webservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SVPPay(string branchNo, string flowNo, string cashierNo, string saleMan, string cardId, string cardNo, System.Data.DataTable dtTendVipInfo) {
            // dtTendVipInfo is serialized into the request together with its schema. Its content
            // is taken as it stands when serialization happens, and it is the last element in the
            // order.
            object[] results = this.Invoke("SVPPay", new object[] {
                        branchNo,
                        flowNo,
                        cashierNo,
                        saleMan,
                        cardId,
                        cardNo,
                        dtTendVipInfo});
            // Server faults throw from Invoke, so false is an answer from the server, not a
            // transport failure.
            return ((bool)(results[0]));
        }
        
        public void SVPPayAsync(string branchNo, string flowNo, string cashierNo, string saleMan, string cardId, string cardNo, System.Data.DataTable dtTendVipInfo) {
            this.SVPPayAsync(branchNo, flowNo, cashierNo, saleMan, cardId, cardNo, dtTendVipInfo, null);
        }
        
        /// <summary>
        /// Queues the seven values. In the asynchronous form the table is read later, when the
        /// request is written, so changing it before completion risks sending altered data.
        /// </summary>
        public void SVPPayAsync(string branchNo, string flowNo, string cashierNo, string saleMan, string cardId, string cardNo, System.Data.DataTable dtTendVipInfo, object userState) {
            if ((this.SVPPayOperationCompleted == null)) {
                this.SVPPayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSVPPayOperationCompleted);
            }
            this.InvokeAsync("SVPPay", new object[] {
                        branchNo,
                        flowNo,
                        cashierNo,
                        saleMan,
                        cardId,
                        cardNo,
                        dtTendVipInfo}, this.SVPPayOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SVPPayCompleted with the outcome, including any Error, if a handler is attached.
        /// </summary>
        private void OnSVPPayOperationCompleted(object arg) {
            if ((this.SVPPayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SVPPayCompleted(this, new SVPPayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// payAmt is a decimal here, unlike the string payAmt in LendReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservice.example/InTendVipPayFlow", RequestNamespace="http://webservice.example/", ResponseNamespace="http://webservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InTendVipPayFlow(string branchNo, string cashierNO, string shiftNumber, string flowNO, string cardId, string cardNo, string payWay, decimal payAmt) {
            // The decimal is written in invariant XML form, so 12.50m goes out as 12.50 whatever
            // the local culture. The order is branchNo, cashierNO, shiftNumber, flowNO, cardId,
            // cardNo, payWay, payAmt.
            object[] results = this.Invoke("InTendVipPayFlow", new object[] {
                        branchNo,
                        cashierNO,
                        shiftNumber,
                        flowNO,
                        cardId,
                        cardNo,
                        payWay,
                        payAmt});
            // Unboxes the server's boolean answer.
            return ((bool)(results[0]));
        }
        
        public void InTendVipPayFlowAsync(string branchNo, string cashierNO, string shiftNumber, string flowNO, string cardId, string cardNo, string payWay, decimal payAmt) {
            this.InTendVipPayFlowAsync(branchNo, cashierNO, shiftNumber, flowNO, cardId, cardNo, payWay, payAmt, null);
        }
        
        /// <summary>
        /// Queues the eight values, creating the callback on first use.
        /// </summary>
        public void InTendVipPayFlowAsync(string branchNo, string cashierNO, string shiftNumber, string flowNO, string cardId, string cardNo, string payWay, decimal payAmt, object userState) {
            if ((this.InTendVipPayFlowOperationCompleted == null)) {
                this.InTendVipPayFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInTendVipPayFlowOperationCompleted);
            }
            this.InvokeAsync("InTendVipPayFlow", new object[] {
                        branchNo,
                        cashierNO,
                        shiftNumber,
                        flowNO,
                        cardId,
                        cardNo,
                        payWay,
                        payAmt}, this.InTendVipPayFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises InTendVipPayFlowCompleted if a handler is attached.
        /// </summary>
        private void OnInTendVipPayFlowOperationCompleted(object arg) {
            if ((this.InTendVipPayFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InTendVipPayFlowCompleted(this, new InTendVipPayFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Six arguments: the GetListVipCard list without isManageByArea and isAll, so vipFlag
        /// moves to second place.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservice.example/GetListVipCardNotStatus", RequestNamespace="http://webservice.example/", ResponseNamespace="http://webservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListVipCardNotStatus(string cardNo, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange) {
            // Order is cardNo, vipFlag, vipAccDctType, branchNo, IsLike, likeRange. Passing values
            // in GetListVipCard's order would not compile here, because the types differ by
            // position.
            object[] results = this.Invoke("GetListVipCardNotStatus", new object[] {
                        cardNo,
                        vipFlag,
                        vipAccDctType,
                        branchNo,
                        IsLike,
                        likeRange});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetListVipCardNotStatusAsync(string cardNo, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange) {
            this.GetListVipCardNotStatusAsync(cardNo, vipFlag, vipAccDctType, branchNo, IsLike, likeRange, null);
        }
        
        /// <summary>
        /// Queues the six values with this operation's callback.
        /// </summary>
        public void GetListVipCardNotStatusAsync(string cardNo, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, object userState) {
            if ((this.GetListVipCardNotStatusOperationCompleted == null)) {
                this.GetListVipCardNotStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListVipCardNotStatusOperationCompleted);
            }
            this.InvokeAsync("GetListVipCardNotStatus", new object[] {
                        cardNo,
                        vipFlag,
                        vipAccDctType,
                        branchNo,
                        IsLike,
                        likeRange}, this.GetListVipCardNotStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetListVipCardNotStatusCompleted if a handler is attached.
        /// </summary>
        private void OnGetListVipCardNotStatusOperationCompleted(object arg) {
            if ((this.GetListVipCardNotStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListVipCardNotStatusCompleted(this, new GetListVipCardNotStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Like GetSingleAllVipCard, plus a sixth bool parameter named cardNo, which is sent as its
        /// own element after branch_no.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservice.example/GetSingleAllVipCardOther", RequestNamespace="http://webservice.example/", ResponseNamespace="http://webservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSingleAllVipCardOther(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no, bool cardNo) {
            // Sent as cardId, isManageByArea, vipFlag, vipAccDctType, branch_no, then the cardNo
            // flag.
            object[] results = this.Invoke("GetSingleAllVipCardOther", new object[] {
                        cardId,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branch_no,
                        cardNo});
            // Returns the first result element as a DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards all six values unchanged, with null as userState, so the completion arguments
        /// carry no caller token.
        /// </summary>
        public void GetSingleAllVipCardOtherAsync(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no, bool cardNo) {
            this.GetSingleAllVipCardOtherAsync(cardId, isManageByArea, vipFlag, vipAccDctType, branch_no, cardNo, null);
        }
    }
}

#pragma warning restore 1591
