/*
 * Calls remote SOAP operations whose names cover stored-value grants and recharge settings, member
 * bill, payment and sale flows, gift certificates and card balance changes. Every operation
 * follows one pattern: a blocking method packs its arguments into an object array in declaration
 * order, hands it with the operation's name to the inherited Invoke, and casts the first element
 * of the returned array to its own return type. Each short async overload forwards a null user
 * state to a fuller overload, which creates a completion callback on first use, keeps it in a
 * field and starts InvokeAsync. When the call ends, a private handler wraps the framework's
 * InvokeCompletedEventArgs in the operation's own event arguments and raises the completed event,
 * but only if a handler is attached at that moment.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Data;

namespace EVMETOR.DownLoad.WebServicePosInfo {
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The action URI is sent as the SOAPAction header. Literal use with Wrapped style makes
        /// the request body one element named after the operation in the given namespace, with one
        /// child element per parameter, named as the parameter. Renaming a parameter or changing a
        /// namespace here changes the XML sent, so these strings must keep matching what the
        /// service expects.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetSavingGrant", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSavingGrant(string BranchNo) {
            // Invoke looks up this method's SOAP description by the name string, so the string
            // must equal the C# method name exactly. The call blocks the calling thread until the
            // response arrives or the timeout expires. A SOAP fault surfaces as a SoapException
            // and a transport failure as a WebException, so no value is returned in those cases.
            object[] results = this.Invoke("GetSavingGrant", new object[] {
                        BranchNo});
            // results[0] holds the deserialized return value. A null value passes through the cast
            // unchanged, while a value of any other type makes the cast throw
            // InvalidCastException.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Starts the same call with a null user state. Completion events from overlapping calls
        /// then cannot be told apart by UserState, so concurrent callers should use the overload
        /// that takes one.
        /// </summary>
        public void GetSavingGrantAsync(string BranchNo) {
            this.GetSavingGrantAsync(BranchNo, null);
        }

        /// <summary>
        /// The callback is created on the first async call and then reused by every later one.
        /// InvokeAsync returns at once. Later it runs the callback through the synchronization
        /// context that was current when this method was called, for example a UI thread.
        /// </summary>
        public void GetSavingGrantAsync(string BranchNo, object userState) {
            // A delegate is built only when the field is still null, so repeated calls do not
            // allocate a new one each time.
            if ((this.GetSavingGrantOperationCompleted == null)) {
                this.GetSavingGrantOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSavingGrantOperationCompleted);
            }
            // The argument array must follow the same order as in the blocking method, since both
            // calls resolve to the same SOAP description.
            this.InvokeAsync("GetSavingGrant", new object[] {
                        BranchNo}, this.GetSavingGrantOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the call completes, whether it succeeded, failed or was cancelled. If nothing
        /// is subscribed to GetSavingGrantCompleted at that moment, the result and any error are
        /// silently dropped. Attach the handler before starting the call.
        /// </summary>
        private void OnGetSavingGrantOperationCompleted(object arg) {
            if ((this.GetSavingGrantCompleted != null)) {
                // InvokeAsync hands its callback an InvokeCompletedEventArgs, so the cast matches
                // what the callback receives.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed through unchanged. A failure
                // reaches the handler in Error instead of being thrown, so handlers must check
                // Error before using the result.
                this.GetSavingGrantCompleted(this, new GetSavingGrantCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This has the same binding settings as the other operations. Only the action URI and the
        /// wrapper element name differ per operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetSavAmt", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSavAmt(string BranchNo, System.DateTime BeginDate, System.DateTime EndDate) {
            // The order BranchNo, BeginDate, EndDate must match the parameter list. Invoke pairs
            // array positions with the parameters of this method, not with names. Both DateTime
            // values are serialized with their time of day, so a range the caller means as whole
            // days depends on the times it passes.
            object[] results = this.Invoke("GetSavAmt", new object[] {
                        BranchNo,
                        BeginDate,
                        EndDate});
            // On success the returned table comes back as a DataTable. It is rebuilt from the XML
            // response, so it is detached from any source the service used.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state, like the other short async overloads.
        /// </summary>
        public void GetSavAmtAsync(string BranchNo, System.DateTime BeginDate, System.DateTime EndDate) {
            this.GetSavAmtAsync(BranchNo, BeginDate, EndDate, null);
        }

        /// <summary>
        /// The three values are packed in the same order as in the blocking GetSavAmt. A mismatch
        /// here would send the dates in the wrong elements without any compile error, because both
        /// are DateTime.
        /// </summary>
        public void GetSavAmtAsync(string BranchNo, System.DateTime BeginDate, System.DateTime EndDate, object userState) {
            if ((this.GetSavAmtOperationCompleted == null)) {
                this.GetSavAmtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSavAmtOperationCompleted);
            }
            this.InvokeAsync("GetSavAmt", new object[] {
                        BranchNo,
                        BeginDate,
                        EndDate}, this.GetSavAmtOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetSavAmtCompleted only when a handler is attached. Otherwise the outcome of the
        /// call is discarded.
        /// </summary>
        private void OnGetSavAmtOperationCompleted(object arg) {
            if ((this.GetSavAmtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSavAmtCompleted(this, new GetSavAmtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetRechargeSet and GetSaveSet below take identical parameters and return the same type.
        /// Which of them is called is decided only by the action and operation name, so the two
        /// must not be swapped.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetRechargeSet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public t_rm_vip_saveset GetRechargeSet(decimal RechareAmt, decimal SendAmt, string BranchNo, string vip_type, decimal realAmt) {
            // RechareAmt, SendAmt and realAmt are decimals and are sent without rounding. The
            // client does no range checks: zero or negative amounts are passed through to the
            // service as given.
            object[] results = this.Invoke("GetRechargeSet", new object[] {
                        RechareAmt,
                        SendAmt,
                        BranchNo,
                        vip_type,
                        realAmt});
            // The returned t_rm_vip_saveset is deserialized from the response. If the response
            // carries no object, null comes back and callers must check for it before reading
            // members.
            return ((t_rm_vip_saveset)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void GetRechargeSetAsync(decimal RechareAmt, decimal SendAmt, string BranchNo, string vip_type, decimal realAmt) {
            this.GetRechargeSetAsync(RechareAmt, SendAmt, BranchNo, vip_type, realAmt, null);
        }

        /// <summary>
        /// The five arguments go in the order of the blocking method. RechareAmt and SendAmt are
        /// both decimal, so swapping them compiles but sends each amount in the other's element.
        /// </summary>
        public void GetRechargeSetAsync(decimal RechareAmt, decimal SendAmt, string BranchNo, string vip_type, decimal realAmt, object userState) {
            if ((this.GetRechargeSetOperationCompleted == null)) {
                this.GetRechargeSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRechargeSetOperationCompleted);
            }
            this.InvokeAsync("GetRechargeSet", new object[] {
                        RechareAmt,
                        SendAmt,
                        BranchNo,
                        vip_type,
                        realAmt}, this.GetRechargeSetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetRechargeSetCompleted only if subscribed. Errors land in the event arguments
        /// and are never thrown here.
        /// </summary>
        private void OnGetRechargeSetOperationCompleted(object arg) {
            if ((this.GetRechargeSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRechargeSetCompleted(this, new GetRechargeSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation has the same signature as GetRechargeSet but a different action URI, so
        /// it reaches a separate operation on the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetSaveSet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public t_rm_vip_saveset GetSaveSet(decimal RechareAmt, decimal SendAmt, string BranchNo, string vip_type, decimal realAmt) {
            // The operation name string must stay "GetSaveSet" to match this method for Invoke's
            // lookup.
            object[] results = this.Invoke("GetSaveSet", new object[] {
                        RechareAmt,
                        SendAmt,
                        BranchNo,
                        vip_type,
                        realAmt});
            // The cast mirrors GetRechargeSet. A null response element gives null here too.
            return ((t_rm_vip_saveset)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetSaveSetAsync(decimal RechareAmt, decimal SendAmt, string BranchNo, string vip_type, decimal realAmt) {
            this.GetSaveSetAsync(RechareAmt, SendAmt, BranchNo, vip_type, realAmt, null);
        }

        /// <summary>
        /// Reuses the callback field once it exists. Each call still starts its own request.
        /// </summary>
        public void GetSaveSetAsync(decimal RechareAmt, decimal SendAmt, string BranchNo, string vip_type, decimal realAmt, object userState) {
            if ((this.GetSaveSetOperationCompleted == null)) {
                this.GetSaveSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSaveSetOperationCompleted);
            }
            this.InvokeAsync("GetSaveSet", new object[] {
                        RechareAmt,
                        SendAmt,
                        BranchNo,
                        vip_type,
                        realAmt}, this.GetSaveSetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetSaveSetCompleted only when a handler exists at completion time.
        /// </summary>
        private void OnGetSaveSetOperationCompleted(object arg) {
            if ((this.GetSaveSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSaveSetCompleted(this, new GetSaveSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// With IsNullable=true on flowId, a null value is written as an element marked
        /// xsi:nil="true" instead of being left out. The service therefore always receives a flowId
        /// element, either empty or with a value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetRechargeCertBag", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public t_rm_vip_saveset GetRechargeCertBag(decimal RechareAmt, decimal SendAmt, string BranchNo, string vip_type, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<decimal> flowId) {
            // The nullable flowId is boxed into the array. A null value becomes a null reference
            // and a set value a boxed decimal, which the serializer then writes as nil or as a
            // number.
            object[] results = this.Invoke("GetRechargeCertBag", new object[] {
                        RechareAmt,
                        SendAmt,
                        BranchNo,
                        vip_type,
                        flowId});
            // The result type is the same t_rm_vip_saveset as the two recharge-setting calls,
            // deserialized the same way.
            return ((t_rm_vip_saveset)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state. flowId keeps its nullability through to the request.
        /// </summary>
        public void GetRechargeCertBagAsync(decimal RechareAmt, decimal SendAmt, string BranchNo, string vip_type, System.Nullable<decimal> flowId) {
            this.GetRechargeCertBagAsync(RechareAmt, SendAmt, BranchNo, vip_type, flowId, null);
        }

        /// <summary>
        /// flowId is the last element of the array, matching its place in the blocking method's
        /// parameter list.
        /// </summary>
        public void GetRechargeCertBagAsync(decimal RechareAmt, decimal SendAmt, string BranchNo, string vip_type, System.Nullable<decimal> flowId, object userState) {
            if ((this.GetRechargeCertBagOperationCompleted == null)) {
                this.GetRechargeCertBagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRechargeCertBagOperationCompleted);
            }
            this.InvokeAsync("GetRechargeCertBag", new object[] {
                        RechareAmt,
                        SendAmt,
                        BranchNo,
                        vip_type,
                        flowId}, this.GetRechargeCertBagOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetRechargeCertBagCompleted only if subscribed.
        /// </summary>
        private void OnGetRechargeCertBagOperationCompleted(object arg) {
            if ((this.GetRechargeCertBagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRechargeCertBagCompleted(this, new GetRechargeCertBagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Six parameters, three strings, two decimals and a trailing string, are sent as child
        /// elements in this order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/CardSmallAmtByRMB", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CardSmallAmtByRMB(string branchNo, string cashierNo, string cardNo, decimal decOldAmt, decimal decRemainAmt, string memo) {
            // decOldAmt and decRemainAmt are sent exactly as given. For example, 100.00 and 0.35
            // go out as those two values, and the client does not compare them.
            object[] results = this.Invoke("CardSmallAmtByRMB", new object[] {
                        branchNo,
                        cashierNo,
                        cardNo,
                        decOldAmt,
                        decRemainAmt,
                        memo});
            // The result is unboxed to bool. Unboxing a null value would throw
            // NullReferenceException instead of yielding false.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void CardSmallAmtByRMBAsync(string branchNo, string cashierNo, string cardNo, decimal decOldAmt, decimal decRemainAmt, string memo) {
            this.CardSmallAmtByRMBAsync(branchNo, cashierNo, cardNo, decOldAmt, decRemainAmt, memo, null);
        }

        /// <summary>
        /// branchNo, cashierNo, cardNo and memo are all strings. Their order in the array is the
        /// only thing that maps each one to its element.
        /// </summary>
        public void CardSmallAmtByRMBAsync(string branchNo, string cashierNo, string cardNo, decimal decOldAmt, decimal decRemainAmt, string memo, object userState) {
            if ((this.CardSmallAmtByRMBOperationCompleted == null)) {
                this.CardSmallAmtByRMBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCardSmallAmtByRMBOperationCompleted);
            }
            this.InvokeAsync("CardSmallAmtByRMB", new object[] {
                        branchNo,
                        cashierNo,
                        cardNo,
                        decOldAmt,
                        decRemainAmt,
                        memo}, this.CardSmallAmtByRMBOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CardSmallAmtByRMBCompleted only if subscribed. The bool result is carried inside
        /// the event arguments.
        /// </summary>
        private void OnCardSmallAmtByRMBOperationCompleted(object arg) {
            if ((this.CardSmallAmtByRMBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CardSmallAmtByRMBCompleted(this, new CardSmallAmtByRMBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// startDate and endDate are plain strings. The client sends them exactly as given, so
        /// their format is whatever the caller supplies, and empty or null strings also go through
        /// unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetVipBillFlows", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVipBillFlows(string cardID, string likeRange, bool isManageByArea, string branchNo, string startDate, string endDate, string itemNo) {
            // Seven values in declaration order. isManageByArea is the only non-string and is
            // serialized as a boolean element.
            object[] results = this.Invoke("GetVipBillFlows", new object[] {
                        cardID,
                        likeRange,
                        isManageByArea,
                        branchNo,
                        startDate,
                        endDate,
                        itemNo});
            // Returns the table the service produced. Its columns come from the response, not from
            // any fixed schema in this client.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetVipBillFlowsAsync(string cardID, string likeRange, bool isManageByArea, string branchNo, string startDate, string endDate, string itemNo) {
            this.GetVipBillFlowsAsync(cardID, likeRange, isManageByArea, branchNo, startDate, endDate, itemNo, null);
        }

        /// <summary>
        /// The argument order must match GetVipBillFlows exactly. Several neighbouring strings
        /// could be swapped without any compile error.
        /// </summary>
        public void GetVipBillFlowsAsync(string cardID, string likeRange, bool isManageByArea, string branchNo, string startDate, string endDate, string itemNo, object userState) {
            if ((this.GetVipBillFlowsOperationCompleted == null)) {
                this.GetVipBillFlowsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipBillFlowsOperationCompleted);
            }
            this.InvokeAsync("GetVipBillFlows", new object[] {
                        cardID,
                        likeRange,
                        isManageByArea,
                        branchNo,
                        startDate,
                        endDate,
                        itemNo}, this.GetVipBillFlowsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetVipBillFlowsCompleted only if subscribed.
        /// </summary>
        private void OnGetVipBillFlowsOperationCompleted(object arg) {
            if ((this.GetVipBillFlowsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipBillFlowsCompleted(this, new GetVipBillFlowsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This takes the same parameters as GetVipBillFlows except likeRange. It is a separate
        /// operation with its own action, not an overload of it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetVipBillFlow", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVipBillFlow(string cardID, bool isManageByArea, string branchNo, string startDate, string endDate, string itemNo) {
            // Six values are packed. Without likeRange, isManageByArea moves to the second
            // position.
            object[] results = this.Invoke("GetVipBillFlow", new object[] {
                        cardID,
                        isManageByArea,
                        branchNo,
                        startDate,
                        endDate,
                        itemNo});
            // The result is cast to DataTable as in the other flow queries.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetVipBillFlowAsync(string cardID, bool isManageByArea, string branchNo, string startDate, string endDate, string itemNo) {
            this.GetVipBillFlowAsync(cardID, isManageByArea, branchNo, startDate, endDate, itemNo, null);
        }

        /// <summary>
        /// The array mirrors the blocking GetVipBillFlow argument order.
        /// </summary>
        public void GetVipBillFlowAsync(string cardID, bool isManageByArea, string branchNo, string startDate, string endDate, string itemNo, object userState) {
            if ((this.GetVipBillFlowOperationCompleted == null)) {
                this.GetVipBillFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipBillFlowOperationCompleted);
            }
            this.InvokeAsync("GetVipBillFlow", new object[] {
                        cardID,
                        isManageByArea,
                        branchNo,
                        startDate,
                        endDate,
                        itemNo}, this.GetVipBillFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetVipBillFlowCompleted only if subscribed.
        /// </summary>
        private void OnGetVipBillFlowOperationCompleted(object arg) {
            if ((this.GetVipBillFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVipBillFlowCompleted(this, new GetVipBillFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This extends GetVipBillFlows with a trailing consumeType string. All other parameters
        /// keep the same order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetEshop5VipBillFlows", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEshop5VipBillFlows(string cardID, string likeRange, bool isManageByArea, string branchNo, string startDate, string endDate, string itemNo, string consumeType) {
            // Eight values; consumeType comes last, after itemNo.
            object[] results = this.Invoke("GetEshop5VipBillFlows", new object[] {
                        cardID,
                        likeRange,
                        isManageByArea,
                        branchNo,
                        startDate,
                        endDate,
                        itemNo,
                        consumeType});
            // The result is a DataTable rebuilt from the response XML.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetEshop5VipBillFlowsAsync(string cardID, string likeRange, bool isManageByArea, string branchNo, string startDate, string endDate, string itemNo, string consumeType) {
            this.GetEshop5VipBillFlowsAsync(cardID, likeRange, isManageByArea, branchNo, startDate, endDate, itemNo, consumeType, null);
        }

        /// <summary>
        /// The array order equals that of the blocking call, with consumeType last.
        /// </summary>
        public void GetEshop5VipBillFlowsAsync(string cardID, string likeRange, bool isManageByArea, string branchNo, string startDate, string endDate, string itemNo, string consumeType, object userState) {
            if ((this.GetEshop5VipBillFlowsOperationCompleted == null)) {
                this.GetEshop5VipBillFlowsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEshop5VipBillFlowsOperationCompleted);
            }
            this.InvokeAsync("GetEshop5VipBillFlows", new object[] {
                        cardID,
                        likeRange,
                        isManageByArea,
                        branchNo,
                        startDate,
                        endDate,
                        itemNo,
                        consumeType}, this.GetEshop5VipBillFlowsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetEshop5VipBillFlowsCompleted only if subscribed.
        /// </summary>
        private void OnGetEshop5VipBillFlowsOperationCompleted(object arg) {
            if ((this.GetEshop5VipBillFlowsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEshop5VipBillFlowsCompleted(this, new GetEshop5VipBillFlowsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This is GetVipBillFlow plus a trailing consumeType. It likewise has no likeRange
        /// parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetEshop5VipBillFlow", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEshop5VipBillFlow(string cardID, bool isManageByArea, string branchNo, string startDate, string endDate, string itemNo, string consumeType) {
            // Seven values, with isManageByArea in second place as in GetVipBillFlow.
            object[] results = this.Invoke("GetEshop5VipBillFlow", new object[] {
                        cardID,
                        isManageByArea,
                        branchNo,
                        startDate,
                        endDate,
                        itemNo,
                        consumeType});
            // The result is cast to DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetEshop5VipBillFlowAsync(string cardID, bool isManageByArea, string branchNo, string startDate, string endDate, string itemNo, string consumeType) {
            this.GetEshop5VipBillFlowAsync(cardID, isManageByArea, branchNo, startDate, endDate, itemNo, consumeType, null);
        }

        /// <summary>
        /// Keeps the blocking method's argument order.
        /// </summary>
        public void GetEshop5VipBillFlowAsync(string cardID, bool isManageByArea, string branchNo, string startDate, string endDate, string itemNo, string consumeType, object userState) {
            if ((this.GetEshop5VipBillFlowOperationCompleted == null)) {
                this.GetEshop5VipBillFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEshop5VipBillFlowOperationCompleted);
            }
            this.InvokeAsync("GetEshop5VipBillFlow", new object[] {
                        cardID,
                        isManageByArea,
                        branchNo,
                        startDate,
                        endDate,
                        itemNo,
                        consumeType}, this.GetEshop5VipBillFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetEshop5VipBillFlowCompleted only if subscribed.
        /// </summary>
        private void OnGetEshop5VipBillFlowOperationCompleted(object arg) {
            if ((this.GetEshop5VipBillFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEshop5VipBillFlowCompleted(this, new GetEshop5VipBillFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This is a single-string lookup by flowNO. The value is sent unchanged, including when it
        /// is empty or null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetPayFlow", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPayFlow(string flowNO) {
            // A one-element array, since the operation has one parameter.
            object[] results = this.Invoke("GetPayFlow", new object[] {
                        flowNO});
            // Returns the table from the response, or null if none was deserialized.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetPayFlowAsync(string flowNO) {
            this.GetPayFlowAsync(flowNO, null);
        }

        /// <summary>
        /// Creates the callback once and starts the request.
        /// </summary>
        public void GetPayFlowAsync(string flowNO, object userState) {
            if ((this.GetPayFlowOperationCompleted == null)) {
                this.GetPayFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPayFlowOperationCompleted);
            }
            this.InvokeAsync("GetPayFlow", new object[] {
                        flowNO}, this.GetPayFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetPayFlowCompleted only if subscribed.
        /// </summary>
        private void OnGetPayFlowOperationCompleted(object arg) {
            if ((this.GetPayFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPayFlowCompleted(this, new GetPayFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This takes the same single flowNO parameter as GetPayFlow but calls a different
        /// operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetSealFlow", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSealFlow(string flowNO) {
            // A one-element array with flowNO.
            object[] results = this.Invoke("GetSealFlow", new object[] {
                        flowNO});
            // Returns the deserialized DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetSealFlowAsync(string flowNO) {
            this.GetSealFlowAsync(flowNO, null);
        }

        /// <summary>
        /// Same lazy callback creation as the other async overloads.
        /// </summary>
        public void GetSealFlowAsync(string flowNO, object userState) {
            if ((this.GetSealFlowOperationCompleted == null)) {
                this.GetSealFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSealFlowOperationCompleted);
            }
            this.InvokeAsync("GetSealFlow", new object[] {
                        flowNO}, this.GetSealFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetSealFlowCompleted only if subscribed.
        /// </summary>
        private void OnGetSealFlowOperationCompleted(object arg) {
            if ((this.GetSealFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSealFlowCompleted(this, new GetSealFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// storeNo comes before flowNo. Both are strings, so passing them in the wrong order
        /// compiles and queries with the values swapped.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetListSaleFlow", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListSaleFlow(string storeNo, string flowNo) {
            // The array order storeNo, flowNo fixes which element each value lands in.
            object[] results = this.Invoke("GetListSaleFlow", new object[] {
                        storeNo,
                        flowNo});
            // Returns the deserialized DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetListSaleFlowAsync(string storeNo, string flowNo) {
            this.GetListSaleFlowAsync(storeNo, flowNo, null);
        }

        /// <summary>
        /// Keeps the storeNo, flowNo order.
        /// </summary>
        public void GetListSaleFlowAsync(string storeNo, string flowNo, object userState) {
            if ((this.GetListSaleFlowOperationCompleted == null)) {
                this.GetListSaleFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListSaleFlowOperationCompleted);
            }
            this.InvokeAsync("GetListSaleFlow", new object[] {
                        storeNo,
                        flowNo}, this.GetListSaleFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetListSaleFlowCompleted only if subscribed.
        /// </summary>
        private void OnGetListSaleFlowOperationCompleted(object arg) {
            if ((this.GetListSaleFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListSaleFlowCompleted(this, new GetListSaleFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This has the same storeNo, flowNo parameters as GetListSaleFlow but a different
        /// operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetListPayFlow", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListPayFlow(string storeNo, string flowNo) {
            // Two strings in declaration order.
            object[] results = this.Invoke("GetListPayFlow", new object[] {
                        storeNo,
                        flowNo});
            // Returns the deserialized DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetListPayFlowAsync(string storeNo, string flowNo) {
            this.GetListPayFlowAsync(storeNo, flowNo, null);
        }

        /// <summary>
        /// Same argument order as the blocking call.
        /// </summary>
        public void GetListPayFlowAsync(string storeNo, string flowNo, object userState) {
            if ((this.GetListPayFlowOperationCompleted == null)) {
                this.GetListPayFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListPayFlowOperationCompleted);
            }
            this.InvokeAsync("GetListPayFlow", new object[] {
                        storeNo,
                        flowNo}, this.GetListPayFlowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetListPayFlowCompleted only if subscribed.
        /// </summary>
        private void OnGetListPayFlowOperationCompleted(object arg) {
            if ((this.GetListPayFlowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListPayFlowCompleted(this, new GetListPayFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns one t_rm_gift_certificate object for giftNo instead of a table.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetGiftInfo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public t_rm_gift_certificate GetGiftInfo(string giftNo) {
            // giftNo is sent unchanged as the only element.
            object[] results = this.Invoke("GetGiftInfo", new object[] {
                        giftNo});
            // The result is null if the response holds no certificate element, so callers must
            // check before use.
            return ((t_rm_gift_certificate)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetGiftInfoAsync(string giftNo) {
            this.GetGiftInfoAsync(giftNo, null);
        }

        /// <summary>
        /// Creates the callback once and starts the request.
        /// </summary>
        public void GetGiftInfoAsync(string giftNo, object userState) {
            if ((this.GetGiftInfoOperationCompleted == null)) {
                this.GetGiftInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGiftInfoOperationCompleted);
            }
            this.InvokeAsync("GetGiftInfo", new object[] {
                        giftNo}, this.GetGiftInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetGiftInfoCompleted only if subscribed.
        /// </summary>
        private void OnGetGiftInfoOperationCompleted(object arg) {
            if ((this.GetGiftInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGiftInfoCompleted(this, new GetGiftInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This returns a whole DataSet instead of a typed object. The set may hold several tables,
        /// each as described in the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetGiftInfoDataSet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGiftInfoDataSet(string giftNo) {
            // Single giftNo argument, as in GetGiftInfo.
            object[] results = this.Invoke("GetGiftInfoDataSet", new object[] {
                        giftNo});
            // The cast is to DataSet, not DataTable. Treating it as a table would need a lookup in
            // its Tables collection.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetGiftInfoDataSetAsync(string giftNo) {
            this.GetGiftInfoDataSetAsync(giftNo, null);
        }

        /// <summary>
        /// Same lazy callback setup.
        /// </summary>
        public void GetGiftInfoDataSetAsync(string giftNo, object userState) {
            if ((this.GetGiftInfoDataSetOperationCompleted == null)) {
                this.GetGiftInfoDataSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGiftInfoDataSetOperationCompleted);
            }
            this.InvokeAsync("GetGiftInfoDataSet", new object[] {
                        giftNo}, this.GetGiftInfoDataSetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetGiftInfoDataSetCompleted only if subscribed.
        /// </summary>
        private void OnGetGiftInfoDataSetOperationCompleted(object arg) {
            if ((this.GetGiftInfoDataSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGiftInfoDataSetCompleted(this, new GetGiftInfoDataSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This takes the same giftNo input and returns the same type as GetGiftInfo, but through a
        /// separate operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetAllGiftInfo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public t_rm_gift_certificate GetAllGiftInfo(string giftNo) {
            // One-element array with giftNo.
            object[] results = this.Invoke("GetAllGiftInfo", new object[] {
                        giftNo});
            // Cast to t_rm_gift_certificate. A null value passes through unchanged.
            return ((t_rm_gift_certificate)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetAllGiftInfoAsync(string giftNo) {
            this.GetAllGiftInfoAsync(giftNo, null);
        }

        /// <summary>
        /// Same callback handling as the other async overloads.
        /// </summary>
        public void GetAllGiftInfoAsync(string giftNo, object userState) {
            if ((this.GetAllGiftInfoOperationCompleted == null)) {
                this.GetAllGiftInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllGiftInfoOperationCompleted);
            }
            this.InvokeAsync("GetAllGiftInfo", new object[] {
                        giftNo}, this.GetAllGiftInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetAllGiftInfoCompleted only if subscribed.
        /// </summary>
        private void OnGetAllGiftInfoOperationCompleted(object arg) {
            if ((this.GetAllGiftInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllGiftInfoCompleted(this, new GetAllGiftInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// before_amt is a ref parameter. Its current value is sent in the request, and the value
        /// the service returns for it replaces the caller's variable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/UpdateVipChangeAmt", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateVipChangeAmt(string payWay, string cardId, decimal payAmt, ref double before_amt) {
            // before_amt enters the array as a boxed copy of its current value. The service's
            // reply for it comes back as a separate element of results.
            object[] results = this.Invoke("UpdateVipChangeAmt", new object[] {
                        payWay,
                        cardId,
                        payAmt,
                        before_amt});
            // results[1] holds the returned before_amt. For example, a caller passing 0 and a
            // reply of 120.5 leaves the variable at 120.5. It is written before the bool is
            // unboxed, so if that unboxing throws, the variable has already changed. If Invoke
            // itself throws, the variable keeps its old value.
            before_amt = ((double)(results[1]));
            // results[0] is the bool outcome, unboxed as in CardSmallAmtByRMB.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// This async overload takes before_amt by value, so the caller's variable is never updated
        /// by it. It forwards with a null user state.
        /// </summary>
        public void UpdateVipChangeAmtAsync(string payWay, string cardId, decimal payAmt, double before_amt) {
            this.UpdateVipChangeAmtAsync(payWay, cardId, payAmt, before_amt, null);
        }
    }
}
