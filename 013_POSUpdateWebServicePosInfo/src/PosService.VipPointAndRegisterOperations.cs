/*
 * Wraps remote SOAP operations as methods of a partial client proxy class. These operations cover
 * membership card lookups, points, payment records, register locking, licensing and goods flows,
 * and compiler warning 1591 (missing XML documentation) is switched off for the whole file and
 * restored at its end. Most operations follow one pattern: a blocking method passes its arguments
 * to Invoke and casts the first result element; a pair of Async overloads starts the same call
 * through InvokeAsync, creating a SendOrPostCallback once and keeping it in a per-operation field;
 * and a private completion method wraps the untyped InvokeCompletedEventArgs in an
 * operation-specific args object and passes it to a two-letter member when that member is not
 * null. The blocking method and both Async overloads of one operation send the same operation name
 * and the same argument order, so a signature change has to be made in each of them.
 */
#pragma warning disable 1591

namespace POSUpdate.WebServicePosInfo {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetListVipCardNotStatus", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListVipCardNotStatus(string cardNo, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange) {
            // Invoke finds this method's SOAP metadata by the name passed here, so it must match
            // the blocking method's own name. Invoke then serializes the array into the wrapped
            // request element by position, so the array must follow the parameter order of the
            // signature. A SOAP fault from the server is thrown here as a SoapException instead of
            // being returned.
            object[] results = this.Invoke("GetListVipCardNotStatus", new object[] {
                        cardNo,
                        vipFlag,
                        vipAccDctType,
                        branchNo,
                        IsLike,
                        likeRange});
            // With no out or ref parameters, results holds only the return value at index 0. The
            // cast to DataTable is a reference conversion, so a null element comes back to the
            // caller as null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetListVipCardNotStatusAsync(string cardNo, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange) {
            // Forwards with a null userState, so completions started through this overload carry
            // no state that could tell them apart.
            this.GetListVipCardNotStatusAsync(cardNo, vipFlag, vipAccDctType, branchNo, IsLike, likeRange, null);
        }
        
        /// <remarks/>
        public void GetListVipCardNotStatusAsync(string cardNo, int vipFlag, string vipAccDctType, string branchNo, bool IsLike, string likeRange, object userState) {
            // The callback is created on the first asynchronous call and kept in the field, so
            // every later call reuses the same delegate.
            if ((this.GetListVipCardNotStatusOperationCompleted == null)) {
                this.GetListVipCardNotStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListVipCardNotStatusOperationCompleted);
            }
            // InvokeAsync returns at once while the request runs in the background. When it
            // finishes, the stored callback is posted through the synchronization context captured
            // at this call, so the completion method runs on the caller's context when one exists.
            // userState comes back unchanged as the completion's UserState.
            this.InvokeAsync("GetListVipCardNotStatus", new object[] {
                        cardNo,
                        vipFlag,
                        vipAccDctType,
                        branchNo,
                        IsLike,
                        likeRange}, this.GetListVipCardNotStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs as the posted callback for each GetListVipCardNotStatus completion, including
        /// failed and cancelled ones, because Error and Cancelled travel inside the args instead of
        /// being thrown here.
        /// </summary>
        private void OnGetListVipCardNotStatusOperationCompleted(object arg) {
            // When rk is null the completion is dropped, and the result, any error and the user
            // state are discarded with no other signal.
            if ((this.rk != null)) {
                // arg is the InvokeCompletedEventArgs that the protocol base hands to the callback
                // given to InvokeAsync, which is why the direct cast is used.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed across unchanged, so the
                // typed args object sees exactly what the transport reported, and how its result
                // behaves when Error is set depends on that type.
                this.rk(this, new GetListVipCardNotStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetSingleAllVipCardOther", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSingleAllVipCardOther(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no, bool cardNo) {
            // The last parameter is a bool even though it is named cardNo. The wrapped style names
            // each request child element after its parameter, so it goes out as an xs:boolean
            // element called cardNo, after branch_no.
            object[] results = this.Invoke("GetSingleAllVipCardOther", new object[] {
                        cardId,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branch_no,
                        cardNo});
            // A DataTable travels with its schema, so the returned table takes its column names
            // and types from the server's response.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSingleAllVipCardOtherAsync(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no, bool cardNo) {
            // Same null-userState forwarding as the other parameterless-state overloads.
            this.GetSingleAllVipCardOtherAsync(cardId, isManageByArea, vipFlag, vipAccDctType, branch_no, cardNo, null);
        }
        
        /// <remarks/>
        public void GetSingleAllVipCardOtherAsync(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no, bool cardNo, object userState) {
            // The delegate is created once and then reused for every GetSingleAllVipCardOther call
            // made through this instance.
            if ((this.GetSingleAllVipCardOtherOperationCompleted == null)) {
                this.GetSingleAllVipCardOtherOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSingleAllVipCardOtherOperationCompleted);
            }
            // The six values must stay in the same order as in the blocking call above, or the
            // server receives them under the wrong element names.
            this.InvokeAsync("GetSingleAllVipCardOther", new object[] {
                        cardId,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branch_no,
                        cardNo}, this.GetSingleAllVipCardOtherOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for GetSingleAllVipCardOther, posted on the context captured when
        /// InvokeAsync was called.
        /// </summary>
        private void OnGetSingleAllVipCardOtherOperationCompleted(object arg) {
            // A null rl means the completion, including any error it carries, is discarded.
            if ((this.rl != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The four completion values are passed into the operation-specific args
                // unchanged.
                this.rl(this, new GetSingleAllVipCardOtherCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetSingleAllVipCardOnlyMobile", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSingleAllVipCardOnlyMobile(string mobile, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no) {
            // Looks cards up by a mobile string and sends five arguments, without the trailing
            // bool that GetSingleAllVipCardOther has. The isManageByArea and vipFlag values keep
            // the same positions as in that call.
            object[] results = this.Invoke("GetSingleAllVipCardOnlyMobile", new object[] {
                        mobile,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branch_no});
            // A null response element comes back as a null table instead of an exception, because
            // this is a reference cast.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSingleAllVipCardOnlyMobileAsync(string mobile, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no) {
            // Forwards with a null userState.
            this.GetSingleAllVipCardOnlyMobileAsync(mobile, isManageByArea, vipFlag, vipAccDctType, branch_no, null);
        }
        
        /// <remarks/>
        public void GetSingleAllVipCardOnlyMobileAsync(string mobile, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no, object userState) {
            // The callback is created once for GetSingleAllVipCardOnlyMobile and stored for reuse.
            if ((this.GetSingleAllVipCardOnlyMobileOperationCompleted == null)) {
                this.GetSingleAllVipCardOnlyMobileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSingleAllVipCardOnlyMobileOperationCompleted);
            }
            // Argument order here mirrors the blocking call: mobile, isManageByArea, vipFlag,
            // vipAccDctType, branch_no.
            this.InvokeAsync("GetSingleAllVipCardOnlyMobile", new object[] {
                        mobile,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branch_no}, this.GetSingleAllVipCardOnlyMobileOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for GetSingleAllVipCardOnlyMobile, covering success, error and
        /// cancellation alike.
        /// </summary>
        private void OnGetSingleAllVipCardOnlyMobileOperationCompleted(object arg) {
            // Nothing is raised while rm is null, so results of calls started before rm is set are
            // lost.
            if ((this.rm != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.rm(this, new GetSingleAllVipCardOnlyMobileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetSingleVipCardOther", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSingleVipCardOther(string cardId, bool isManageByArea, string vipAccDctType, string branchNo, bool cardNo) {
            // Unlike GetSingleAllVipCardOther, this operation takes no vipFlag, so five values are
            // sent, with the trailing bool cardNo serialized as an xs:boolean element.
            object[] results = this.Invoke("GetSingleVipCardOther", new object[] {
                        cardId,
                        isManageByArea,
                        vipAccDctType,
                        branchNo,
                        cardNo});
            // The table is returned exactly as deserialized, with no filtering or checks on the
            // client side.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSingleVipCardOtherAsync(string cardId, bool isManageByArea, string vipAccDctType, string branchNo, bool cardNo) {
            // Forwards with a null userState.
            this.GetSingleVipCardOtherAsync(cardId, isManageByArea, vipAccDctType, branchNo, cardNo, null);
        }
        
        /// <remarks/>
        public void GetSingleVipCardOtherAsync(string cardId, bool isManageByArea, string vipAccDctType, string branchNo, bool cardNo, object userState) {
            // The callback for GetSingleVipCardOther is created lazily and reused.
            if ((this.GetSingleVipCardOtherOperationCompleted == null)) {
                this.GetSingleVipCardOtherOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSingleVipCardOtherOperationCompleted);
            }
            // The values must stay in signature order to match the wrapped request elements.
            this.InvokeAsync("GetSingleVipCardOther", new object[] {
                        cardId,
                        isManageByArea,
                        vipAccDctType,
                        branchNo,
                        cardNo}, this.GetSingleVipCardOtherOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for GetSingleVipCardOther.
        /// </summary>
        private void OnGetSingleVipCardOtherOperationCompleted(object arg) {
            // With rn null, the finished call, its error and its user state are dropped.
            if ((this.rn != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.rn(this, new GetSingleVipCardOtherCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetSingleVipCardOtherAlone", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSingleVipCardOtherAlone(string cardId, bool isManageByArea, string vipAccDctType, string branchNo, bool cardNo) {
            // Same parameter list and order as GetSingleVipCardOther. Only the operation name sent
            // differs, so whatever separates the two results is decided by the server.
            object[] results = this.Invoke("GetSingleVipCardOtherAlone", new object[] {
                        cardId,
                        isManageByArea,
                        vipAccDctType,
                        branchNo,
                        cardNo});
            // A null response element passes through as a null table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSingleVipCardOtherAloneAsync(string cardId, bool isManageByArea, string vipAccDctType, string branchNo, bool cardNo) {
            // Forwards with a null userState.
            this.GetSingleVipCardOtherAloneAsync(cardId, isManageByArea, vipAccDctType, branchNo, cardNo, null);
        }
        
        /// <remarks/>
        public void GetSingleVipCardOtherAloneAsync(string cardId, bool isManageByArea, string vipAccDctType, string branchNo, bool cardNo, object userState) {
            // The callback for GetSingleVipCardOtherAlone is created once and reused.
            if ((this.GetSingleVipCardOtherAloneOperationCompleted == null)) {
                this.GetSingleVipCardOtherAloneOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSingleVipCardOtherAloneOperationCompleted);
            }
            // Uses the GetSingleVipCardOtherAlone name, which must match the blocking method, not
            // GetSingleVipCardOther.
            this.InvokeAsync("GetSingleVipCardOtherAlone", new object[] {
                        cardId,
                        isManageByArea,
                        vipAccDctType,
                        branchNo,
                        cardNo}, this.GetSingleVipCardOtherAloneOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for GetSingleVipCardOtherAlone.
        /// </summary>
        private void OnGetSingleVipCardOtherAloneOperationCompleted(object arg) {
            // Nothing is delivered while ro is null.
            if ((this.ro != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ro(this, new GetSingleVipCardOtherAloneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetPayCash", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPayCash(string branchNo, string cashierId, System.DateTime dtFrom, System.DateTime dtTo) {
            // The two DateTime values are serialized as xs:dateTime, and their Kind decides
            // whether a UTC marker, a local offset or no offset is written. For that reason, local
            // and UTC values for the same instant can reach the server in different forms.
            object[] results = this.Invoke("GetPayCash", new object[] {
                        branchNo,
                        cashierId,
                        dtFrom,
                        dtTo});
            // The response is a DataSet rather than a single table, so it can carry several tables
            // that callers read from its Tables collection.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetPayCashAsync(string branchNo, string cashierId, System.DateTime dtFrom, System.DateTime dtTo) {
            // Forwards with a null userState.
            this.GetPayCashAsync(branchNo, cashierId, dtFrom, dtTo, null);
        }
        
        /// <remarks/>
        public void GetPayCashAsync(string branchNo, string cashierId, System.DateTime dtFrom, System.DateTime dtTo, object userState) {
            // The callback for GetPayCash is created lazily and kept for reuse.
            if ((this.GetPayCashOperationCompleted == null)) {
                this.GetPayCashOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPayCashOperationCompleted);
            }
            // The date range keeps its order, dtFrom before dtTo. The client does not check that
            // dtFrom is not later than dtTo.
            this.InvokeAsync("GetPayCash", new object[] {
                        branchNo,
                        cashierId,
                        dtFrom,
                        dtTo}, this.GetPayCashOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for GetPayCash, delivering the DataSet result through the typed args.
        /// </summary>
        private void OnGetPayCashOperationCompleted(object arg) {
            // A null rp discards the completion.
            if ((this.rp != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.rp(this, new GetPayCashCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/LockRegister", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LockRegister(string operType, string macAddr, string ipAddr) {
            // The three strings are sent exactly as given, with no formatting or checks on the
            // address values.
            object[] results = this.Invoke("LockRegister", new object[] {
                        operType,
                        macAddr,
                        ipAddr});
            // The returned string is handed back uninterpreted, so any status coding in it is left
            // to the caller.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void LockRegisterAsync(string operType, string macAddr, string ipAddr) {
            // Forwards with a null userState.
            this.LockRegisterAsync(operType, macAddr, ipAddr, null);
        }
        
        /// <remarks/>
        public void LockRegisterAsync(string operType, string macAddr, string ipAddr, object userState) {
            // The callback for LockRegister is created once and reused.
            if ((this.LockRegisterOperationCompleted == null)) {
                this.LockRegisterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLockRegisterOperationCompleted);
            }
            // Arguments go out in the order operType, macAddr, ipAddr, matching the blocking call.
            this.InvokeAsync("LockRegister", new object[] {
                        operType,
                        macAddr,
                        ipAddr}, this.LockRegisterOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for LockRegister.
        /// </summary>
        private void OnLockRegisterOperationCompleted(object arg) {
            // Results are lost while rq is null.
            if ((this.rq != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.rq(this, new LockRegisterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/LockRegisterV2", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LockRegisterV2(string jsonStr) {
            // Takes one pre-built string. The client neither builds nor parses it, and XML
            // escaping of its characters is left to the serializer.
            object[] results = this.Invoke("LockRegisterV2", new object[] {
                        jsonStr});
            // The reply string is returned as is, with no parsing on the client side.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void LockRegisterV2Async(string jsonStr) {
            // Forwards with a null userState.
            this.LockRegisterV2Async(jsonStr, null);
        }
        
        /// <remarks/>
        public void LockRegisterV2Async(string jsonStr, object userState) {
            // The callback for LockRegisterV2 is created lazily and reused.
            if ((this.LockRegisterV2OperationCompleted == null)) {
                this.LockRegisterV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnLockRegisterV2OperationCompleted);
            }
            // The single-element array carries jsonStr unchanged.
            this.InvokeAsync("LockRegisterV2", new object[] {
                        jsonStr}, this.LockRegisterV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for LockRegisterV2.
        /// </summary>
        private void OnLockRegisterV2OperationCompleted(object arg) {
            // When rr is null the reply is discarded.
            if ((this.rr != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.rr(this, new LockRegisterV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetLicenseV", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetLicenseV() {
            // An empty array stands for the operation's zero parameters, so the request element is
            // sent with no children.
            object[] results = this.Invoke("GetLicenseV", new object[0]);
            // The string result at index 0 is returned uninterpreted.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetLicenseVAsync() {
            // Forwards with a null userState.
            this.GetLicenseVAsync(null);
        }
        
        /// <remarks/>
        public void GetLicenseVAsync(object userState) {
            // The callback for GetLicenseV is created once and reused.
            if ((this.GetLicenseVOperationCompleted == null)) {
                this.GetLicenseVOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLicenseVOperationCompleted);
            }
            // The asynchronous call also sends an empty argument array.
            this.InvokeAsync("GetLicenseV", new object[0], this.GetLicenseVOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for GetLicenseV.
        /// </summary>
        private void OnGetLicenseVOperationCompleted(object arg) {
            // A null rs drops the completion.
            if ((this.rs != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.rs(this, new GetLicenseVCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/AgentName", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AgentName(string jsonStr) {
            // Sends one string exactly as given, in the same shape as LockRegisterV2.
            object[] results = this.Invoke("AgentName", new object[] {
                        jsonStr});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void AgentNameAsync(string jsonStr) {
            // Forwards with a null userState.
            this.AgentNameAsync(jsonStr, null);
        }
        
        /// <remarks/>
        public void AgentNameAsync(string jsonStr, object userState) {
            // The callback for AgentName is created once and reused.
            if ((this.AgentNameOperationCompleted == null)) {
                this.AgentNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAgentNameOperationCompleted);
            }
            this.InvokeAsync("AgentName", new object[] {
                        jsonStr}, this.AgentNameOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for AgentName.
        /// </summary>
        private void OnAgentNameOperationCompleted(object arg) {
            // When rt is null the reply is discarded.
            if ((this.rt != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.rt(this, new AgentNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetVipPayPoint", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetVipPayPoint(string strFlowNo, string strStoreNo, string strCardNo) {
            // The three identifiers are sent in the order flow number, store number, card number.
            object[] results = this.Invoke("GetVipPayPoint", new object[] {
                        strFlowNo,
                        strStoreNo,
                        strCardNo});
            // This is an unboxing cast, so results[0] must be a boxed decimal. A null element
            // throws NullReferenceException instead of yielding zero.
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GetVipPayPointAsync(string strFlowNo, string strStoreNo, string strCardNo) {
            // Forwards with a null userState.
            this.GetVipPayPointAsync(strFlowNo, strStoreNo, strCardNo, null);
        }
        
        /// <remarks/>
        public void GetVipPayPointAsync(string strFlowNo, string strStoreNo, string strCardNo, object userState) {
            // The callback for GetVipPayPoint is created lazily and reused.
            if ((this.GetVipPayPointOperationCompleted == null)) {
                this.GetVipPayPointOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipPayPointOperationCompleted);
            }
            this.InvokeAsync("GetVipPayPoint", new object[] {
                        strFlowNo,
                        strStoreNo,
                        strCardNo}, this.GetVipPayPointOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for GetVipPayPoint.
        /// </summary>
        private void OnGetVipPayPointOperationCompleted(object arg) {
            // Nothing is raised while ru is null.
            if ((this.ru != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ru(this, new GetVipPayPointCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetVipPayRemainPoint", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetVipPayRemainPoint(string strFlowNo, string strStoreNo, string strCardNo) {
            // Takes the same three arguments in the same order as GetVipPayPoint; only the
            // operation name sent differs.
            object[] results = this.Invoke("GetVipPayRemainPoint", new object[] {
                        strFlowNo,
                        strStoreNo,
                        strCardNo});
            // The same unboxing rule applies: a non-decimal or null element throws here.
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GetVipPayRemainPointAsync(string strFlowNo, string strStoreNo, string strCardNo) {
            // Forwards with a null userState.
            this.GetVipPayRemainPointAsync(strFlowNo, strStoreNo, strCardNo, null);
        }
        
        /// <remarks/>
        public void GetVipPayRemainPointAsync(string strFlowNo, string strStoreNo, string strCardNo, object userState) {
            // The callback for GetVipPayRemainPoint is created once and reused.
            if ((this.GetVipPayRemainPointOperationCompleted == null)) {
                this.GetVipPayRemainPointOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipPayRemainPointOperationCompleted);
            }
            this.InvokeAsync("GetVipPayRemainPoint", new object[] {
                        strFlowNo,
                        strStoreNo,
                        strCardNo}, this.GetVipPayRemainPointOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for GetVipPayRemainPoint.
        /// </summary>
        private void OnGetVipPayRemainPointOperationCompleted(object arg) {
            // A null rv drops the completion.
            if ((this.rv != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.rv(this, new GetVipPayRemainPointCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/InserGoodsFlow", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InserGoodsFlow(System.Data.DataTable dtVipGood, string branchNo, string card_id, string operId, decimal adAcc) {
            // dtVipGood is serialized with its schema. DataTable XML serialization needs a table
            // name, so an unnamed table fails before the request is sent.
            object[] results = this.Invoke("InserGoodsFlow", new object[] {
                        dtVipGood,
                        branchNo,
                        card_id,
                        operId,
                        adAcc});
            // The result is unboxed to int, so the element must be present and numeric.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InserGoodsFlowAsync(System.Data.DataTable dtVipGood, string branchNo, string card_id, string operId, decimal adAcc) {
            // Forwards with a null userState.
            this.InserGoodsFlowAsync(dtVipGood, branchNo, card_id, operId, adAcc, null);
        }
        
        /// <remarks/>
        public void InserGoodsFlowAsync(System.Data.DataTable dtVipGood, string branchNo, string card_id, string operId, decimal adAcc, object userState) {
            // The callback for InserGoodsFlow is created lazily and reused.
            if ((this.InserGoodsFlowOperationCompleted == null)) {
                this.InserGoodsFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInserGoodsFlowOperationCompleted);
            }
            this.InvokeAsync("InserGoodsFlow", new object[] {
                        dtVipGood,
                        branchNo,
                        card_id,
                        operId,
                        adAcc}, this.InserGoodsFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for InserGoodsFlow.
        /// </summary>
        private void OnInserGoodsFlowOperationCompleted(object arg) {
            // With rw null, the completion is discarded.
            if ((this.rw != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.rw(this, new InserGoodsFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/InserGoodsFlowWithMoney", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InserGoodsFlowWithMoney(System.Data.DataTable dtVipGood, System.Data.DataTable dtMainItems, string branchNo, string card_id, string operId, decimal adAcc, string payType, string payFlowno, decimal cashAmt, string saleId, string memo) {
            // Sends eleven values by position: two tables, then the store, card and operator
            // strings, the adAcc amount, the payment fields, cashAmt, saleId and memo. Both tables
            // need a name to serialize.
            object[] results = this.Invoke("InserGoodsFlowWithMoney", new object[] {
                        dtVipGood,
                        dtMainItems,
                        branchNo,
                        card_id,
                        operId,
                        adAcc,
                        payType,
                        payFlowno,
                        cashAmt,
                        saleId,
                        memo});
            // The int result is unboxed, so a missing element throws instead of returning zero.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InserGoodsFlowWithMoneyAsync(System.Data.DataTable dtVipGood, System.Data.DataTable dtMainItems, string branchNo, string card_id, string operId, decimal adAcc, string payType, string payFlowno, decimal cashAmt, string saleId, string memo) {
            // Forwards all eleven values with a null userState.
            this.InserGoodsFlowWithMoneyAsync(dtVipGood, dtMainItems, branchNo, card_id, operId, adAcc, payType, payFlowno, cashAmt, saleId, memo, null);
        }
        
        /// <remarks/>
        public void InserGoodsFlowWithMoneyAsync(System.Data.DataTable dtVipGood, System.Data.DataTable dtMainItems, string branchNo, string card_id, string operId, decimal adAcc, string payType, string payFlowno, decimal cashAmt, string saleId, string memo, object userState) {
            // The callback for InserGoodsFlowWithMoney is created once and reused.
            if ((this.InserGoodsFlowWithMoneyOperationCompleted == null)) {
                this.InserGoodsFlowWithMoneyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInserGoodsFlowWithMoneyOperationCompleted);
            }
            // The argument order must match the blocking call exactly, since the two decimal
            // values, adAcc and cashAmt, sit at different positions.
            this.InvokeAsync("InserGoodsFlowWithMoney", new object[] {
                        dtVipGood,
                        dtMainItems,
                        branchNo,
                        card_id,
                        operId,
                        adAcc,
                        payType,
                        payFlowno,
                        cashAmt,
                        saleId,
                        memo}, this.InserGoodsFlowWithMoneyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for InserGoodsFlowWithMoney.
        /// </summary>
        private void OnInserGoodsFlowWithMoneyOperationCompleted(object arg) {
            // When rx is null, the completion is dropped.
            if ((this.rx != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.rx(this, new InserGoodsFlowWithMoneyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/SavCardAddAmtByRMB", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavCardAddAmtByRMB(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum) {
            // Sends twelve values by position. strRemainAmt is a string among decimal amounts and
            // goes out as text exactly as given, while addAmt, addAcc and payAmt are serialized as
            // xs:decimal.
            object[] results = this.Invoke("SavCardAddAmtByRMB", new object[] {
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
                        payCardNum});
            // The bool result is unboxed, so results[0] must be a boxed bool.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SavCardAddAmtByRMBAsync(string storeNo, string cashierNO, string shiftNumber, string sheetNo, string cardId, string cardNo, decimal addAmt, decimal addAcc, string strRemainAmt, decimal payAmt, string payType, string payCardNum) {
            // Forwards all twelve values with a null userState to the overload that also takes
            // userState.
            this.SavCardAddAmtByRMBAsync(storeNo, cashierNO, shiftNumber, sheetNo, cardId, cardNo, addAmt, addAcc, strRemainAmt, payAmt, payType, payCardNum, null);
        }
    }
}

#pragma warning restore 1591
