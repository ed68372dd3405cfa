/*
 * Sends point-of-sale membership, register and payment calls to a remote SOAP service, offering
 * them as blocking calls and as event-based asynchronous calls. A blocking method packs its
 * arguments into an object array in signature order and passes it to the inherited Invoke. It then
 * casts the first element of the reply to its return type, and refills a ref parameter from the
 * second element. An asynchronous method creates its completion delegate on first use and keeps it
 * in a field for later calls, then hands it to InvokeAsync with the caller's state. When a reply
 * arrives, the matching On…OperationCompleted method wraps the raw completion args in a typed args
 * object and raises the public completed event, or does nothing if no handler is attached.
 */
namespace EVMETOR.DownLoad.WebServicePosInfo {
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the call without blocking the caller. The six values go out in the same order as
        /// the operation's parameters, so swapping two of them here would put a value under the
        /// wrong element. userState comes back unchanged in the completed event args, which lets a
        /// caller tell apart several calls of this operation that are in flight at once.
        /// </summary>
        public void GetSingleAllVipCardOtherAsync(string cardId, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no, bool cardNo, object userState) {
            // The delegate field stays null until the first asynchronous call. After that one
            // SendOrPostCallback is reused, so every asynchronous call of this operation reports
            // back through the same private handler.
            if ((this.GetSingleAllVipCardOtherOperationCompleted == null)) {
                this.GetSingleAllVipCardOtherOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSingleAllVipCardOtherOperationCompleted);
            }
            // InvokeAsync returns at once. A failure during the exchange is reported later through
            // the Error of the completion args, not thrown here.
            this.InvokeAsync("GetSingleAllVipCardOther", new object[] {
                        cardId,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branch_no,
                        cardNo}, this.GetSingleAllVipCardOtherOperationCompleted, userState);
        }
        
        /// <summary>
        /// The base class posts this callback through the synchronization context captured when
        /// InvokeAsync was called. In a Windows Forms or WPF host, that means handlers run on the
        /// thread that started the call.
        /// </summary>
        private void OnGetSingleAllVipCardOtherOperationCompleted(object arg) {
            if ((this.GetSingleAllVipCardOtherCompleted != null)) {
                // The base class always passes an InvokeCompletedEventArgs through the untyped
                // callback parameter, so this cast only restores the type that SendOrPostCallback
                // erased.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through untouched, so the handler
                // sees the outcome of exactly the call it belongs to, including a failed or
                // cancelled one.
                this.GetSingleAllVipCardOtherCompleted(this, new GetSingleAllVipCardOtherCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The attribute sets the SOAPAction header and the request and response namespaces. With
        /// literal use and wrapped style, each argument becomes a child element named after its
        /// parameter, inside one element named after the operation. Renaming a parameter here
        /// therefore changes the XML that is sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetSingleAllVipCardOnlyMobile", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSingleAllVipCardOnlyMobile(string mobile, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no) {
            // The string passed to Invoke must equal this method's own name, because the base
            // class uses it to look up the method's attribute and parameter metadata. Invoke
            // blocks until a reply arrives or the Timeout property runs out. A server fault is
            // thrown, for instance as a SoapException, instead of being returned.
            object[] results = this.Invoke("GetSingleAllVipCardOnlyMobile", new object[] {
                        mobile,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branch_no});
            // results[0] holds the operation's return value. A null element casts to a null
            // reference here, not to an empty table.
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        public void GetSingleAllVipCardOnlyMobileAsync(string mobile, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no) {
            // This overload passes null as userState, so calls made through it can't be told apart
            // inside the completed handler.
            this.GetSingleAllVipCardOnlyMobileAsync(mobile, isManageByArea, vipFlag, vipAccDctType, branch_no, null);
        }
        
        /// <remarks/>
        public void GetSingleAllVipCardOnlyMobileAsync(string mobile, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no, object userState) {
            // Creating the callback lazily keeps callers who only use the blocking form from
            // allocating delegates they never need.
            if ((this.GetSingleAllVipCardOnlyMobileOperationCompleted == null)) {
                this.GetSingleAllVipCardOnlyMobileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSingleAllVipCardOnlyMobileOperationCompleted);
            }
            // Sends the same five values in the same order as the blocking
            // GetSingleAllVipCardOnlyMobile, so the two forms stay interchangeable on the wire.
            this.InvokeAsync("GetSingleAllVipCardOnlyMobile", new object[] {
                        mobile,
                        isManageByArea,
                        vipFlag,
                        vipAccDctType,
                        branch_no}, this.GetSingleAllVipCardOnlyMobileOperationCompleted, userState);
        }
        
        /// <summary>
        /// If no handler is attached to GetSingleAllVipCardOnlyMobileCompleted, the reply is
        /// discarded without building a typed args object.
        /// </summary>
        private void OnGetSingleAllVipCardOnlyMobileOperationCompleted(object arg) {
            if ((this.GetSingleAllVipCardOnlyMobileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSingleAllVipCardOnlyMobileCompleted(this, new GetSingleAllVipCardOnlyMobileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Unlike the lookup by mobile number, this operation sends no vipFlag, and its branch
        /// argument goes out under the element name branchNo rather than branch_no. The parameter
        /// names must keep matching this operation's own request schema.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetSingleVipCardOther", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSingleVipCardOther(string cardId, bool isManageByArea, string vipAccDctType, string branchNo, bool cardNo) {
            // The order here is cardId, isManageByArea, vipAccDctType, branchNo, cardNo. This is
            // also the order the asynchronous overload below must use.
            object[] results = this.Invoke("GetSingleVipCardOther", new object[] {
                        cardId,
                        isManageByArea,
                        vipAccDctType,
                        branchNo,
                        cardNo});
            // The reply is cast straight to a single DataTable. Rows and columns are whatever the
            // service puts in it, and nothing here checks their shape.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSingleVipCardOtherAsync(string cardId, bool isManageByArea, string vipAccDctType, string branchNo, bool cardNo) {
            // Forwards to the six-argument overload with a null userState, so handlers of this
            // call see null as their state.
            this.GetSingleVipCardOtherAsync(cardId, isManageByArea, vipAccDctType, branchNo, cardNo, null);
        }
        
        /// <remarks/>
        public void GetSingleVipCardOtherAsync(string cardId, bool isManageByArea, string vipAccDctType, string branchNo, bool cardNo, object userState) {
            // The field is checked before every call, so only the first asynchronous call of
            // GetSingleVipCardOther pays for creating the delegate.
            if ((this.GetSingleVipCardOtherOperationCompleted == null)) {
                this.GetSingleVipCardOtherOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSingleVipCardOtherOperationCompleted);
            }
            this.InvokeAsync("GetSingleVipCardOther", new object[] {
                        cardId,
                        isManageByArea,
                        vipAccDctType,
                        branchNo,
                        cardNo}, this.GetSingleVipCardOtherOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the shared raw args into GetSingleVipCardOtherCompletedEventArgs, so handlers
        /// receive the typed args for this operation.
        /// </summary>
        private void OnGetSingleVipCardOtherOperationCompleted(object arg) {
            if ((this.GetSingleVipCardOtherCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSingleVipCardOtherCompleted(this, new GetSingleVipCardOtherCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation takes the same parameter list as GetSingleVipCardOther but is a separate
        /// action. Any difference between the two lies on the server, not in this class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetSingleVipCardOtherAlone", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSingleVipCardOtherAlone(string cardId, bool isManageByArea, string vipAccDctType, string branchNo, bool cardNo) {
            // The arguments are copied into the array in signature order, so a caller's five
            // values map one-to-one onto the request's five elements.
            object[] results = this.Invoke("GetSingleVipCardOtherAlone", new object[] {
                        cardId,
                        isManageByArea,
                        vipAccDctType,
                        branchNo,
                        cardNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSingleVipCardOtherAloneAsync(string cardId, bool isManageByArea, string vipAccDctType, string branchNo, bool cardNo) {
            // A null userState is passed, so concurrent calls through this overload share an
            // indistinguishable state.
            this.GetSingleVipCardOtherAloneAsync(cardId, isManageByArea, vipAccDctType, branchNo, cardNo, null);
        }
        
        /// <remarks/>
        public void GetSingleVipCardOtherAloneAsync(string cardId, bool isManageByArea, string vipAccDctType, string branchNo, bool cardNo, object userState) {
            if ((this.GetSingleVipCardOtherAloneOperationCompleted == null)) {
                this.GetSingleVipCardOtherAloneOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSingleVipCardOtherAloneOperationCompleted);
            }
            // The callback passed here is the lazily created field above, never a fresh delegate
            // per call.
            this.InvokeAsync("GetSingleVipCardOtherAlone", new object[] {
                        cardId,
                        isManageByArea,
                        vipAccDctType,
                        branchNo,
                        cardNo}, this.GetSingleVipCardOtherAloneOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handlers attached after a call was started still receive its completion, because the
        /// event is read only when the reply arrives.
        /// </summary>
        private void OnGetSingleVipCardOtherAloneOperationCompleted(object arg) {
            if ((this.GetSingleVipCardOtherAloneCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSingleVipCardOtherAloneCompleted(this, new GetSingleVipCardOtherAloneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Unlike the card lookups, the reply is a DataSet, so it can carry several tables in one
        /// round trip.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetPayCash", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPayCash(string branchNo, string cashierId, System.DateTime dtFrom, System.DateTime dtTo) {
            // dtFrom and dtTo are serialized as dateTime elements. The range is sent exactly as
            // the caller gives it, and this method does not reorder or check it.
            object[] results = this.Invoke("GetPayCash", new object[] {
                        branchNo,
                        cashierId,
                        dtFrom,
                        dtTo});
            // A null element casts to null, so a caller reading Tables must be ready for a missing
            // result.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetPayCashAsync(string branchNo, string cashierId, System.DateTime dtFrom, System.DateTime dtTo) {
            // Delegates to the five-argument overload so both asynchronous entry points share one
            // code path.
            this.GetPayCashAsync(branchNo, cashierId, dtFrom, dtTo, null);
        }
        
        /// <remarks/>
        public void GetPayCashAsync(string branchNo, string cashierId, System.DateTime dtFrom, System.DateTime dtTo, object userState) {
            // The GetPayCash callback field is separate from the other operations' fields, so
            // completions never cross between operations.
            if ((this.GetPayCashOperationCompleted == null)) {
                this.GetPayCashOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPayCashOperationCompleted);
            }
            this.InvokeAsync("GetPayCash", new object[] {
                        branchNo,
                        cashierId,
                        dtFrom,
                        dtTo}, this.GetPayCashOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetPayCashCompleted with the DataSet still inside Results, so the typed args
        /// object is what exposes it to the handler.
        /// </summary>
        private void OnGetPayCashOperationCompleted(object arg) {
            if ((this.GetPayCashCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPayCashCompleted(this, new GetPayCashCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns the service's string reply as it is. Any meaning encoded in that string has to
        /// be read by the caller, because nothing here parses it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/LockRegister", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LockRegister(string operType, string macAddr, string ipAddr) {
            // operType, macAddr and ipAddr travel as three separate string elements in this order.
            object[] results = this.Invoke("LockRegister", new object[] {
                        operType,
                        macAddr,
                        ipAddr});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void LockRegisterAsync(string operType, string macAddr, string ipAddr) {
            // Passes null userState, so handlers can't match the reply to a particular lock
            // request made this way.
            this.LockRegisterAsync(operType, macAddr, ipAddr, null);
        }
        
        /// <remarks/>
        public void LockRegisterAsync(string operType, string macAddr, string ipAddr, object userState) {
            // The delegate is built once per proxy instance and then reused for every LockRegister
            // call made asynchronously.
            if ((this.LockRegisterOperationCompleted == null)) {
                this.LockRegisterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLockRegisterOperationCompleted);
            }
            this.InvokeAsync("LockRegister", new object[] {
                        operType,
                        macAddr,
                        ipAddr}, this.LockRegisterOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a subscriber the reply of an asynchronous LockRegister is dropped silently.
        /// </summary>
        private void OnLockRegisterOperationCompleted(object arg) {
            if ((this.LockRegisterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LockRegisterCompleted(this, new LockRegisterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes all its data as one JSON string. This proxy neither builds nor checks the JSON; it
        /// sends it as an ordinary string element, XML-escaped in transit.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/LockRegisterV2", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LockRegisterV2(string jsonStr) {
            // A single-element array, because the operation has exactly one parameter.
            object[] results = this.Invoke("LockRegisterV2", new object[] {
                        jsonStr});
            // The reply is also a plain string, so any JSON in it must be parsed by the caller.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void LockRegisterV2Async(string jsonStr) {
            // Forwards with a null userState, like every short asynchronous overload in this
            // class.
            this.LockRegisterV2Async(jsonStr, null);
        }
        
        /// <remarks/>
        public void LockRegisterV2Async(string jsonStr, object userState) {
            // Uses its own callback field, so LockRegisterV2 completions are raised through
            // LockRegisterV2Completed and never through LockRegisterCompleted.
            if ((this.LockRegisterV2OperationCompleted == null)) {
                this.LockRegisterV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnLockRegisterV2OperationCompleted);
            }
            this.InvokeAsync("LockRegisterV2", new object[] {
                        jsonStr}, this.LockRegisterV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// The raw args are wrapped even when they carry an error, so handlers must inspect Error
        /// before reading a result.
        /// </summary>
        private void OnLockRegisterV2OperationCompleted(object arg) {
            if ((this.LockRegisterV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LockRegisterV2Completed(this, new LockRegisterV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes no arguments, so its request element is empty apart from the wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetLicenseV", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetLicenseV() {
            // An empty array, not null, is passed, because the operation has no parameters.
            object[] results = this.Invoke("GetLicenseV", new object[0]);
            // The string result is returned as it is, with no parsing or validation.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetLicenseVAsync() {
            // Forwards a null userState to the overload below.
            this.GetLicenseVAsync(null);
        }
        
        /// <remarks/>
        public void GetLicenseVAsync(object userState) {
            // Creates the GetLicenseV callback on first use and keeps it for later calls.
            if ((this.GetLicenseVOperationCompleted == null)) {
                this.GetLicenseVOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLicenseVOperationCompleted);
            }
            // Sends an empty argument array, matching the blocking form.
            this.InvokeAsync("GetLicenseV", new object[0], this.GetLicenseVOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands Results through to GetLicenseVCompletedEventArgs, which is where the returned
        /// string is reached.
        /// </summary>
        private void OnGetLicenseVOperationCompleted(object arg) {
            if ((this.GetLicenseVCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLicenseVCompleted(this, new GetLicenseVCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Another JSON-in, string-out operation. As with LockRegisterV2, the payload's structure
        /// is the caller's concern.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/AgentName", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AgentName(string jsonStr) {
            // One argument, so a one-element array.
            object[] results = this.Invoke("AgentName", new object[] {
                        jsonStr});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void AgentNameAsync(string jsonStr) {
            // Calls the two-argument overload with null state.
            this.AgentNameAsync(jsonStr, null);
        }
        
        /// <remarks/>
        public void AgentNameAsync(string jsonStr, object userState) {
            // The AgentName callback is stored separately from the other operations' callbacks.
            if ((this.AgentNameOperationCompleted == null)) {
                this.AgentNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAgentNameOperationCompleted);
            }
            this.InvokeAsync("AgentName", new object[] {
                        jsonStr}, this.AgentNameOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds AgentNameCompletedEventArgs from the raw args only if someone is listening.
        /// </summary>
        private void OnAgentNameOperationCompleted(object arg) {
            if ((this.AgentNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AgentNameCompleted(this, new AgentNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns a decimal, so the reply must contain a value. Unboxing a null element throws
        /// NullReferenceException instead of yielding zero.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetVipPVpoint", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetVipPVpoint(string strFlowNo, string strStoreNo, string strCardNo) {
            // strFlowNo, strStoreNo and strCardNo are sent in that order as three string elements.
            object[] results = this.Invoke("GetVipPVpoint", new object[] {
                        strFlowNo,
                        strStoreNo,
                        strCardNo});
            // An unbox, not a conversion: results[0] must be a boxed decimal. A boxed value of any
            // other numeric type would throw InvalidCastException.
            return ((decimal)(results[0]));
        }
        
        /// <remarks/>
        public void GetVipPVpointAsync(string strFlowNo, string strStoreNo, string strCardNo) {
            // Delegates with null userState.
            this.GetVipPVpointAsync(strFlowNo, strStoreNo, strCardNo, null);
        }
        
        /// <remarks/>
        public void GetVipPVpointAsync(string strFlowNo, string strStoreNo, string strCardNo, object userState) {
            // The delegate for GetVipPVpoint is created lazily and shared by later asynchronous
            // calls.
            if ((this.GetVipPVpointOperationCompleted == null)) {
                this.GetVipPVpointOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipPVpointOperationCompleted);
            }
            this.InvokeAsync("GetVipPVpoint", new object[] {
                        strFlowNo,
                        strStoreNo,
                        strCardNo}, this.GetVipPVpointOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the reply in GetVipPVpointCompletedEventArgs, which carries the decimal inside
        /// Results.
        /// </summary>
        private void OnGetVipPVpointOperationCompleted(object arg) {
            if ((this.GetVipPVpointCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipPVpointCompleted(this, new GetVipPVpointCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a whole t_rm_vip_info object, serialized by XmlSerializer into a single element.
        /// The members that travel are those the serializer can see on that type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/VipBranch", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string VipBranch(t_rm_vip_info mod) {
            // The object is placed in the array by reference. Serialization reads it during the
            // call, so changing it on another thread at the same time would alter what is sent.
            object[] results = this.Invoke("VipBranch", new object[] {
                        mod});
            // The reply is a plain string.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void VipBranchAsync(t_rm_vip_info mod) {
            // Short overload that forwards with null userState.
            this.VipBranchAsync(mod, null);
        }
        
        /// <remarks/>
        public void VipBranchAsync(t_rm_vip_info mod, object userState) {
            // The VipBranch callback is created on the first asynchronous call.
            if ((this.VipBranchOperationCompleted == null)) {
                this.VipBranchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVipBranchOperationCompleted);
            }
            this.InvokeAsync("VipBranch", new object[] {
                        mod}, this.VipBranchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the raw results through so the handler can read the string reply.
        /// </summary>
        private void OnVipBranchOperationCompleted(object arg) {
            if ((this.VipBranchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VipBranchCompleted(this, new VipBranchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the same t_rm_vip_info shape as VipBranch but gets back an int. Unboxing fails if
        /// the reply element is null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/SendVipInfo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SendVipInfo(t_rm_vip_info mod) {
            // One-element array holding the object to send.
            object[] results = this.Invoke("SendVipInfo", new object[] {
                        mod});
            // Unboxes the int reply. What its value means is defined by the service, not by this
            // method.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SendVipInfoAsync(t_rm_vip_info mod) {
            // Forwards with null state.
            this.SendVipInfoAsync(mod, null);
        }
        
        /// <remarks/>
        public void SendVipInfoAsync(t_rm_vip_info mod, object userState) {
            // Separate callback field, so SendVipInfoCompleted and UpdateSendVipInfoCompleted
            // never fire for each other's calls.
            if ((this.SendVipInfoOperationCompleted == null)) {
                this.SendVipInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendVipInfoOperationCompleted);
            }
            this.InvokeAsync("SendVipInfo", new object[] {
                        mod}, this.SendVipInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SendVipInfoCompleted with the boxed int still inside Results.
        /// </summary>
        private void OnSendVipInfoOperationCompleted(object arg) {
            if ((this.SendVipInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendVipInfoCompleted(this, new SendVipInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same argument and result types as SendVipInfo, but a different action on the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/UpdateSendVipInfo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateSendVipInfo(t_rm_vip_info mod) {
            // The object is serialized the same way as for SendVipInfo.
            object[] results = this.Invoke("UpdateSendVipInfo", new object[] {
                        mod});
            // Unboxes the int from results[0].
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateSendVipInfoAsync(t_rm_vip_info mod) {
            // Calls the overload below with null userState.
            this.UpdateSendVipInfoAsync(mod, null);
        }
        
        /// <remarks/>
        public void UpdateSendVipInfoAsync(t_rm_vip_info mod, object userState) {
            // Lazily creates the UpdateSendVipInfo callback.
            if ((this.UpdateSendVipInfoOperationCompleted == null)) {
                this.UpdateSendVipInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateSendVipInfoOperationCompleted);
            }
            this.InvokeAsync("UpdateSendVipInfo", new object[] {
                        mod}, this.UpdateSendVipInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Skips all work when no handler is attached.
        /// </summary>
        private void OnUpdateSendVipInfoOperationCompleted(object arg) {
            if ((this.UpdateSendVipInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateSendVipInfoCompleted(this, new UpdateSendVipInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// err is sent with the request and overwritten from the reply. For a reply holding (true,
        /// "") the array is [true, ""], so err becomes "" and the method returns true.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/InsertMombabySpecInfo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertMombabySpecInfo(t_rm_vip_info_spec_mombaby spec, ref string err) {
            // The current err value travels as the second element, so whatever the caller puts in
            // it is sent to the server.
            object[] results = this.Invoke("InsertMombabySpecInfo", new object[] {
                        spec,
                        err});
            // The ref parameter is written from results[1] before the bool is unboxed. If the
            // return value then fails to unbox, err has already been replaced.
            err = ((string)(results[1]));
            // Unboxes the bool result; a null element here would throw.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void InsertMombabySpecInfoAsync(t_rm_vip_info_spec_mombaby spec, string err) {
            // The asynchronous form takes err by value, so the caller's variable is never updated.
            // Any returned error text can only be reached through the completion args.
            this.InsertMombabySpecInfoAsync(spec, err, null);
        }
        
        /// <remarks/>
        public void InsertMombabySpecInfoAsync(t_rm_vip_info_spec_mombaby spec, string err, object userState) {
            // Creates the InsertMombabySpecInfo callback once and reuses it.
            if ((this.InsertMombabySpecInfoOperationCompleted == null)) {
                this.InsertMombabySpecInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertMombabySpecInfoOperationCompleted);
            }
            // err is sent as the second element, mirroring the blocking form.
            this.InvokeAsync("InsertMombabySpecInfo", new object[] {
                        spec,
                        err}, this.InsertMombabySpecInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// The raw Results passed on here hold both the bool and the returned err text.
        /// </summary>
        private void OnInsertMombabySpecInfoOperationCompleted(object arg) {
            if ((this.InsertMombabySpecInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertMombabySpecInfoCompleted(this, new InsertMombabySpecInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same ref pattern as InsertMombabySpecInfo: err goes out with the request and comes back
        /// as the second reply element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/UpdateMombabySpecInfo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMombabySpecInfo(t_rm_vip_info_spec_mombaby spec, ref string err) {
            // spec is placed first and err second, matching the positions read back below.
            object[] results = this.Invoke("UpdateMombabySpecInfo", new object[] {
                        spec,
                        err});
            // Overwrites the caller's err with the returned text, even when the call reports
            // success.
            err = ((string)(results[1]));
            // Unboxes the success flag from results[0].
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateMombabySpecInfoAsync(t_rm_vip_info_spec_mombaby spec, string err) {
            // err is passed by value here, so the caller's variable stays as it was.
            this.UpdateMombabySpecInfoAsync(spec, err, null);
        }
        
        /// <remarks/>
        public void UpdateMombabySpecInfoAsync(t_rm_vip_info_spec_mombaby spec, string err, object userState) {
            // The UpdateMombabySpecInfo callback is created on first use.
            if ((this.UpdateMombabySpecInfoOperationCompleted == null)) {
                this.UpdateMombabySpecInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateMombabySpecInfoOperationCompleted);
            }
            // Sends spec and err in the same order as the blocking form.
            this.InvokeAsync("UpdateMombabySpecInfo", new object[] {
                        spec,
                        err}, this.UpdateMombabySpecInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Results reaches the handler in full, so the returned err text is available there.
        /// </summary>
        private void OnUpdateMombabySpecInfoOperationCompleted(object arg) {
            if ((this.UpdateMombabySpecInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateMombabySpecInfoCompleted(this, new UpdateMombabySpecInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a t_rm_vip_info_spec_mombaby rebuilt by XmlSerializer from the reply. A null
        /// element casts to null rather than to an empty object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetMombabySpecInfo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public t_rm_vip_info_spec_mombaby GetMombabySpecInfo(string vipCardId) {
            // One string argument in a one-element array.
            object[] results = this.Invoke("GetMombabySpecInfo", new object[] {
                        vipCardId});
            // Reference-type cast: a null reply yields null, and any other type throws
            // InvalidCastException.
            return ((t_rm_vip_info_spec_mombaby)(results[0]));
        }

        /// <remarks/>
        public void GetMombabySpecInfoAsync(string vipCardId) {
            // Forwards with null userState.
            this.GetMombabySpecInfoAsync(vipCardId, null);
        }
        
        /// <remarks/>
        public void GetMombabySpecInfoAsync(string vipCardId, object userState) {
            // Lazily creates the GetMombabySpecInfo callback.
            if ((this.GetMombabySpecInfoOperationCompleted == null)) {
                this.GetMombabySpecInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMombabySpecInfoOperationCompleted);
            }
            this.InvokeAsync("GetMombabySpecInfo", new object[] {
                        vipCardId}, this.GetMombabySpecInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetMombabySpecInfoCompleted with the deserialized object inside Results.
        /// </summary>
        private void OnGetMombabySpecInfoOperationCompleted(object arg) {
            if ((this.GetMombabySpecInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMombabySpecInfoCompleted(this, new GetMombabySpecInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends cardId and branchNo and returns the service's bool reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/UpdateComFlag", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateComFlag(string cardId, string branchNo) {
            // The two arguments are sent in signature order.
            object[] results = this.Invoke("UpdateComFlag", new object[] {
                        cardId,
                        branchNo});
            // Unboxing requires a bool in results[0].
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateComFlagAsync(string cardId, string branchNo) {
            // Calls the three-argument overload with null state.
            this.UpdateComFlagAsync(cardId, branchNo, null);
        }
        
        /// <remarks/>
        public void UpdateComFlagAsync(string cardId, string branchNo, object userState) {
            // The UpdateComFlag callback is created on first use.
            if ((this.UpdateComFlagOperationCompleted == null)) {
                this.UpdateComFlagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateComFlagOperationCompleted);
            }
            this.InvokeAsync("UpdateComFlag", new object[] {
                        cardId,
                        branchNo}, this.UpdateComFlagOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handlers get the bool through UpdateComFlagCompletedEventArgs built from these raw
        /// results.
        /// </summary>
        private void OnUpdateComFlagOperationCompleted(object arg) {
            if ((this.UpdateComFlagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateComFlagCompleted(this, new UpdateComFlagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The lower-case method name must stay as written, because the string given to Invoke has
        /// to match it exactly.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/getZJMCode", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string getZJMCode(string strchar) {
            // The single string argument goes out as one element named strchar.
            object[] results = this.Invoke("getZJMCode", new object[] {
                        strchar});
            // Returns the reply string as it is.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getZJMCodeAsync(string strchar) {
            // Forwards with null userState.
            this.getZJMCodeAsync(strchar, null);
        }
        
        /// <remarks/>
        public void getZJMCodeAsync(string strchar, object userState) {
            // The field name keeps the method's lower-case spelling; the callback is created once.
            if ((this.getZJMCodeOperationCompleted == null)) {
                this.getZJMCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetZJMCodeOperationCompleted);
            }
            this.InvokeAsync("getZJMCode", new object[] {
                        strchar}, this.getZJMCodeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises getZJMCodeCompleted only when a handler exists.
        /// </summary>
        private void OngetZJMCodeOperationCompleted(object arg) {
            if ((this.getZJMCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getZJMCodeCompleted(this, new getZJMCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Looks up by cardId alone and returns a string; nothing here interprets it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetOneVipComflag", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetOneVipComflag(string cardId) {
            // One-element argument array.
            object[] results = this.Invoke("GetOneVipComflag", new object[] {
                        cardId});
            // Reference cast, so a null reply comes back as null.
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void GetOneVipComflagAsync(string cardId) {
            // Calls the two-argument overload with null userState.
            this.GetOneVipComflagAsync(cardId, null);
        }
        
        /// <remarks/>
        public void GetOneVipComflagAsync(string cardId, object userState) {
            // Creates the GetOneVipComflag callback once per proxy instance.
            if ((this.GetOneVipComflagOperationCompleted == null)) {
                this.GetOneVipComflagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOneVipComflagOperationCompleted);
            }
            this.InvokeAsync("GetOneVipComflag", new object[] {
                        cardId}, this.GetOneVipComflagOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the raw completion args for GetOneVipComflagCompleted handlers.
        /// </summary>
        private void OnGetOneVipComflagOperationCompleted(object arg) {
            if ((this.GetOneVipComflagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOneVipComflagCompleted(this, new GetOneVipComflagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the service's bool for the given cardId. A null element in the reply would make
        /// the unbox throw.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/CheckVipCardId", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckVipCardId(string cardId) {
            // cardId is the only element in the request.
            object[] results = this.Invoke("CheckVipCardId", new object[] {
                        cardId});
            // Unboxes the bool result.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CheckVipCardIdAsync(string cardId) {
            // Forwards with null state, like the other short asynchronous overloads.
            this.CheckVipCardIdAsync(cardId, null);
        }
        
        /// <remarks/>
        public void CheckVipCardIdAsync(string cardId, object userState) {
            // The CheckVipCardId callback is created on first use and then reused.
            if ((this.CheckVipCardIdOperationCompleted == null)) {
                this.CheckVipCardIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckVipCardIdOperationCompleted);
            }
            // Starts the check without blocking. Its result arrives later through the callback
            // held in CheckVipCardIdOperationCompleted.
            this.InvokeAsync("CheckVipCardId", new object[] {
                        cardId}, this.CheckVipCardIdOperationCompleted, userState);
        }
    }
}
