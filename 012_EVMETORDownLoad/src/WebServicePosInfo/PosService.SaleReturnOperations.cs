/*
 * Client calls to a remote SOAP service for staff checks, card lookups, sale flow queries and
 * return or refund data, each offered as a blocking call and, for all but the last operation, as
 * an event-based asynchronous pair. A blocking call packs its arguments into an object array in
 * signature order, hands it to Invoke with the operation name, and casts element 0 of the reply
 * array to its return type. The short Async overload forwards a null userState to the full one.
 * The full one creates the per-operation SendOrPostCallback on first use, stores it in a field,
 * and starts InvokeAsync. When the reply arrives, that callback wraps the library's
 * InvokeCompletedEventArgs in an operation-specific args object and raises the matching Completed
 * event if a handler is attached.
 */
namespace EVMETOR.DownLoad.WebServicePosInfo
{
    using System.Data;
    using System.Threading;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    /// <summary>
    /// PosService
    /// </summary>
    public partial class PosService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Completion callback for the CheckVipCardId asynchronous call. InvokeAsync hands it the
        /// library's InvokeCompletedEventArgs typed as object, which is why the cast below is
        /// needed.
        /// </summary>
        private void OnCheckVipCardIdOperationCompleted(object arg)
        {
            // With no handler attached, the result, error or cancellation is dropped without
            // notice. The request itself was still sent and answered, so subscribe before starting
            // the call if the outcome matters.
            if (this.CheckVipCardIdCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs) arg;
                // Results, Error, Cancelled and UserState pass through unchanged. A handler should
                // check Error and Cancelled before reading the result, and can use UserState to
                // match this completion to the call that started it.
                this.CheckVipCardIdCompleted(this, new CheckVipCardIdCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        #region CheckSaleManIsValid
        /// <summary>
        /// CheckSaleManIsValid
        /// </summary>
        [SoapDocumentMethod("http://posservice.example/CheckSaleManIsValid", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool CheckSaleManIsValid(string saleId, string branchNo)
        {
            // Invoke looks up the call's SOAP metadata by this name string, so it must equal the
            // C# method's own name. The array is matched to the parameters by position, so its
            // order must follow the signature. With literal, wrapped binding the parameter names
            // saleId and branchNo become the XML element names in the request body, so renaming a
            // parameter changes what the service receives.
            object[] results = this.Invoke("CheckSaleManIsValid", new object[] { saleId, branchNo });
            // The operation's return value is at index 0 of the reply array. A SOAP fault from the
            // service is thrown by Invoke as a SoapException before this line runs, so a failure
            // never shows up as a false result.
            return (bool)results[0];
        }
        /// <summary>
        /// CheckSaleManIsValidAsync
        /// </summary>
        public void CheckSaleManIsValidAsync(string saleId, string branchNo)
        {
            // Shorthand that starts the call with a null userState, so the completion handler sees
            // null in UserState and cannot tell concurrent calls of this operation apart by it.
            this.CheckSaleManIsValidAsync(saleId, branchNo, null);
        }
        /// <summary>
        /// CheckSaleManIsValidAsync
        /// </summary>
        public void CheckSaleManIsValidAsync(string saleId, string branchNo, object userState)
        {
            // The delegate is built only on the first asynchronous call and kept in this field.
            // Later calls reuse that one instance, and every completion of this operation goes
            // through OnCheckSaleManIsValidOperationCompleted.
            if (this.CheckSaleManIsValidOperationCompleted == null)
            {
                this.CheckSaleManIsValidOperationCompleted = new SendOrPostCallback(this.OnCheckSaleManIsValidOperationCompleted);
            }
            // InvokeAsync returns at once. The reply reaches the cached callback through the
            // synchronization context that was current when the call started, so a caller on a UI
            // thread gets the completion event on that thread. The same userState is the key that
            // CancelAsync takes to cancel this call.
            this.InvokeAsync("CheckSaleManIsValid", new object[] { saleId, branchNo }, this.CheckSaleManIsValidOperationCompleted, userState);
        }
        /// <summary>
        /// OnCheckSaleManIsValidOperationCompleted
        /// </summary>
        private void OnCheckSaleManIsValidOperationCompleted(object arg)
        {
            // As with the other completion callbacks, a missing handler means the boolean answer
            // is discarded.
            if (this.CheckSaleManIsValidCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs) arg;
                // The Results array is forwarded whole; CheckSaleManIsValidCompletedEventArgs
                // receives the same array that the blocking call reads element 0 of.
                this.CheckSaleManIsValidCompleted(this, new CheckSaleManIsValidCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        #endregion
        #region GetSysCardPwd
        /// <summary>
        /// GetSysCardPwd
        /// </summary>
        [SoapDocumentMethod("http://posservice.example/GetSysCardPwd", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string GetSysCardPwd()
        {
            // The operation takes no arguments, so an empty array is passed and the request
            // carries only the wrapper element named after the operation.
            object[] results = this.Invoke("GetSysCardPwd", new object[0]);
            // A reference cast to string lets a null result through as null instead of throwing,
            // so callers must handle null as well as text.
            return (string) results[0];
        }
        /// <summary>
        /// GetSysCardPwdAsync
        /// </summary>
        public void GetSysCardPwdAsync()
        {
            // Starts the call with null userState; see the full overload below for how the
            // completion is routed.
            this.GetSysCardPwdAsync(null);
        }
        /// <summary>
        /// GetSysCardPwdAsync
        /// </summary>
        public void GetSysCardPwdAsync(object userState)
        {
            // The field is checked and filled here rather than in a constructor, so the delegate
            // exists only once this operation has been called asynchronously.
            if (this.GetSysCardPwdOperationCompleted == null)
            {
                this.GetSysCardPwdOperationCompleted = new SendOrPostCallback(this.OnGetSysCardPwdOperationCompleted);
            }
            // The empty argument array mirrors the blocking GetSysCardPwd; a completion arrives
            // later through OnGetSysCardPwdOperationCompleted.
            this.InvokeAsync("GetSysCardPwd", new object[0], this.GetSysCardPwdOperationCompleted, userState);
        }
        /// <summary>
        /// OnGetSysCardPwdOperationCompleted
        /// </summary>
        private void OnGetSysCardPwdOperationCompleted(object arg)
        {
            // No subscriber means the returned string is lost, because nothing else keeps the
            // reply.
            if (this.GetSysCardPwdCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs) arg;
                // GetSysCardPwdCompletedEventArgs gets the raw Results array and the error and
                // cancel flags, so the string stays at index 0 as in the blocking call.
                this.GetSysCardPwdCompleted(this, new GetSysCardPwdCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        #endregion
        #region GetSingleAllVipCardOnlyFaceId
        /// <summary>
        /// GetSingleAllVipCardOnlyFaceId
        /// </summary>
        [SoapDocumentMethod("http://posservice.example/GetSingleAllVipCardOnlyFaceId", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataTable GetSingleAllVipCardOnlyFaceId(string faceId, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no, bool iswx)
        {
            // Six values are sent in signature order: faceId, isManageByArea, vipFlag,
            // vipAccDctType, branch_no, iswx. The bool and int arguments are boxed into the array,
            // and the serializer writes each under its parameter name. Swapping two same-typed
            // strings here, such as vipAccDctType and branch_no, would still compile but would
            // send each value under the other's element name.
            object[] results = this.Invoke("GetSingleAllVipCardOnlyFaceId", new object[] { faceId, isManageByArea, vipFlag, vipAccDctType, branch_no, iswx });
            // The DataTable is rebuilt by the serializer from the schema and rows carried in the
            // reply. A reference cast lets a null table through, so callers must check for null
            // before reading Rows.
            return (DataTable) results[0];
        }
        /// <summary>
        /// GetSingleAllVipCardOnlyFaceIdAsync
        /// </summary>
        public void GetSingleAllVipCardOnlyFaceIdAsync(string faceId, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no, bool iswx)
        {
            // Passes all six arguments through unchanged, adding a null userState.
            this.GetSingleAllVipCardOnlyFaceIdAsync(faceId, isManageByArea, vipFlag, vipAccDctType, branch_no, iswx, null);
        }
        /// <summary>
        /// GetSingleAllVipCardOnlyFaceIdAsync
        /// </summary>
        public void GetSingleAllVipCardOnlyFaceIdAsync(string faceId, bool isManageByArea, int vipFlag, string vipAccDctType, string branch_no, bool iswx, object userState)
        {
            // One delegate per operation is cached, so this field is tied only to this
            // six-argument call.
            if (this.GetSingleAllVipCardOnlyFaceIdOperationCompleted == null)
            {
                this.GetSingleAllVipCardOnlyFaceIdOperationCompleted = new SendOrPostCallback(this.OnGetSingleAllVipCardOnlyFaceIdOperationCompleted);
            }
            // The argument array must list the values in the same order as in the blocking
            // GetSingleAllVipCardOnlyFaceId, since both calls are matched to the same operation by
            // name and position.
            this.InvokeAsync("GetSingleAllVipCardOnlyFaceId", new object[] { faceId, isManageByArea, vipFlag, vipAccDctType, branch_no, iswx }, this.GetSingleAllVipCardOnlyFaceIdOperationCompleted, userState);
        }
        /// <summary>
        /// OnGetSingleAllVipCardOnlyFaceIdOperationCompleted
        /// </summary>
        private void OnGetSingleAllVipCardOnlyFaceIdOperationCompleted(object arg)
        {
            // Without a handler the returned table is never surfaced to the caller.
            if (this.GetSingleAllVipCardOnlyFaceIdCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs) arg;
                // The table stays inside args.Results and is handed on with the error and cancel
                // state.
                this.GetSingleAllVipCardOnlyFaceIdCompleted(this, new GetSingleAllVipCardOnlyFaceIdCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        #endregion
        #region GetThFlownoAcc
        /// <summary>
        /// GetThFlownoAcc
        /// </summary>
        [SoapDocumentMethod("http://posservice.example/GetThFlownoAcc", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public decimal GetThFlownoAcc(string flowno)
        {
            // Sends one string under the element name flowno; the lowercase n in the parameter
            // name is part of the XML the service receives.
            object[] results = this.Invoke("GetThFlownoAcc", new object[] { flowno });
            // Unboxing needs the boxed value to be exactly a decimal; the serializer reads the
            // reply using this method's decimal return type, which provides that.
            return (decimal) results[0];
        }
        /// <summary>
        /// GetThFlownoAccAsync
        /// </summary>
        public void GetThFlownoAccAsync(string flowno)
        {
            // Null userState shorthand for the full overload.
            this.GetThFlownoAccAsync(flowno, null);
        }
        /// <summary>
        /// GetThFlownoAccAsync
        /// </summary>
        public void GetThFlownoAccAsync(string flowno, object userState)
        {
            // Lazily creates the callback so that repeated GetThFlownoAccAsync calls share one
            // delegate.
            if (this.GetThFlownoAccOperationCompleted == null)
            {
                this.GetThFlownoAccOperationCompleted = new SendOrPostCallback(this.OnGetThFlownoAccOperationCompleted);
            }
            // Sends the same single-element array as the blocking call and returns without
            // waiting.
            this.InvokeAsync("GetThFlownoAcc", new object[] { flowno }, this.GetThFlownoAccOperationCompleted, userState);
        }
        /// <summary>
        /// OnGetThFlownoAccOperationCompleted
        /// </summary>
        private void OnGetThFlownoAccOperationCompleted(object arg)
        {
            // No handler means the decimal result is discarded.
            if (this.GetThFlownoAccCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs) arg;
                // The boxed decimal stays in Results for GetThFlownoAccCompletedEventArgs to read.
                this.GetThFlownoAccCompleted(this, new GetThFlownoAccCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        #endregion
        #region GetReturnSaleFlow
        /// <summary>
        /// GetReturnSaleFlow
        /// </summary>
        [SoapDocumentMethod("http://posservice.example/GetReturnSaleFlow", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataTable GetReturnSaleFlow(string branchNo, string flowNo, string itemNo)
        {
            // Three strings are sent in the order branchNo, flowNo, itemNo. All share one type, so
            // the compiler cannot catch a swapped order; only the position in this array decides
            // which element each value fills.
            object[] results = this.Invoke("GetReturnSaleFlow", new object[] { branchNo, flowNo, itemNo });
            // Returns the service's table as-is; a null reply comes back as null rather than as an
            // empty table.
            return (DataTable) results[0];
        }
        /// <summary>
        /// GetReturnSaleFlowAsync
        /// </summary>
        public void GetReturnSaleFlowAsync(string branchNo, string flowNo, string itemNo)
        {
            // Forwards the three strings with a null userState.
            this.GetReturnSaleFlowAsync(branchNo, flowNo, itemNo, null);
        }
        /// <summary>
        /// GetReturnSaleFlowAsync
        /// </summary>
        public void GetReturnSaleFlowAsync(string branchNo, string flowNo, string itemNo, object userState)
        {
            // Caches the callback on first use, as the other Async overloads do for their own
            // operations.
            if (this.GetReturnSaleFlowOperationCompleted == null)
            {
                this.GetReturnSaleFlowOperationCompleted = new SendOrPostCallback(this.OnGetReturnSaleFlowOperationCompleted);
            }
            // The arguments keep the branchNo, flowNo, itemNo order of the blocking call.
            this.InvokeAsync("GetReturnSaleFlow", new object[] { branchNo, flowNo, itemNo }, this.GetReturnSaleFlowOperationCompleted, userState);
        }
        /// <summary>
        /// OnGetReturnSaleFlowOperationCompleted
        /// </summary>
        private void OnGetReturnSaleFlowOperationCompleted(object arg)
        {
            // A missing GetReturnSaleFlowCompleted handler silently drops the table.
            if (this.GetReturnSaleFlowCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs) arg;
                // Error is passed through, so a handler sees a SOAP fault here instead of
                // receiving an exception.
                this.GetReturnSaleFlowCompleted(this, new GetReturnSaleFlowCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        #endregion
        #region IsJCSheetNO
        /// <summary>
        /// IsJCSheetNO
        /// </summary>
        [SoapDocumentMethod("http://posservice.example/IsJCSheetNO", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataTable IsJCSheetNO(string branchNo, string billNo)
        {
            // Sends branchNo and billNo under those element names; the result is a table, not a
            // bool, despite the Is prefix, so callers must inspect its rows.
            object[] results = this.Invoke("IsJCSheetNO", new object[] { branchNo, billNo });
            // The table may hold any number of rows; nothing here turns it into a yes-or-no
            // answer.
            return (DataTable) results[0];
        }
        /// <summary>
        /// IsJCSheetNOAsync
        /// </summary>
        public void IsJCSheetNOAsync(string branchNo, string billNo)
        {
            // Null userState shorthand.
            this.IsJCSheetNOAsync(branchNo, billNo, null);
        }
        /// <summary>
        /// IsJCSheetNOAsync
        /// </summary>
        public void IsJCSheetNOAsync(string branchNo, string billNo, object userState)
        {
            // First asynchronous IsJCSheetNO call creates the delegate; later ones reuse it.
            if (this.IsJCSheetNOOperationCompleted == null)
            {
                this.IsJCSheetNOOperationCompleted = new SendOrPostCallback(this.OnIsJCSheetNOOperationCompleted);
            }
            // Sent under the operation name IsJCSheetNO, which is separate from IsJCSheetNORdmNo
            // even though the first two arguments match.
            this.InvokeAsync("IsJCSheetNO", new object[] { branchNo, billNo }, this.IsJCSheetNOOperationCompleted, userState);
        }
        /// <summary>
        /// OnIsJCSheetNOOperationCompleted
        /// </summary>
        private void OnIsJCSheetNOOperationCompleted(object arg)
        {
            // No handler means the completion has no effect.
            if (this.IsJCSheetNOCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs) arg;
                // The wrapped args carry the table in Results at index 0.
                this.IsJCSheetNOCompleted(this, new IsJCSheetNOCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        #endregion
        #region IsJCSheetNORdmNo
        /// <summary>
        /// IsJCSheetNORdmNo
        /// </summary>
        [SoapDocumentMethod("http://posservice.example/IsJCSheetNORdmNo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataTable IsJCSheetNORdmNo(string branchNo, string billNo, bool isrdmNo)
        {
            // The extra isrdmNo flag goes third and makes this a separately named operation rather
            // than an overload of IsJCSheetNO. Invoke resolves calls by name, so each variant
            // needs its own name string.
            object[] results = this.Invoke("IsJCSheetNORdmNo", new object[] { branchNo, billNo, isrdmNo });
            // Same null-passing reference cast as the other table-returning calls.
            return (DataTable) results[0];
        }
        /// <summary>
        /// IsJCSheetNORdmNoAsync
        /// </summary>
        public void IsJCSheetNORdmNoAsync(string branchNo, string billNo, bool isrdmNo)
        {
            // Forwards branchNo, billNo and isrdmNo with a null userState.
            this.IsJCSheetNORdmNoAsync(branchNo, billNo, isrdmNo, null);
        }
        /// <summary>
        /// IsJCSheetNORdmNoAsync
        /// </summary>
        public void IsJCSheetNORdmNoAsync(string branchNo, string billNo, bool isrdmNo, object userState)
        {
            // The delegate field belongs to this operation alone, so IsJCSheetNO and this variant
            // never share a callback.
            if (this.IsJCSheetNORdmNoOperationCompleted == null)
            {
                this.IsJCSheetNORdmNoOperationCompleted = new SendOrPostCallback(this.OnIsJCSheetNORdmNoOperationCompleted);
            }
            // Keeps isrdmNo in third position to match the blocking call.
            this.InvokeAsync("IsJCSheetNORdmNo", new object[] { branchNo, billNo, isrdmNo }, this.IsJCSheetNORdmNoOperationCompleted, userState);
        }
        /// <summary>
        /// OnIsJCSheetNORdmNoOperationCompleted
        /// </summary>
        private void OnIsJCSheetNORdmNoOperationCompleted(object arg)
        {
            // A missing handler means the result is dropped.
            if (this.IsJCSheetNORdmNoCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs) arg;
                // The arguments are forwarded unchanged into IsJCSheetNORdmNoCompletedEventArgs.
                this.IsJCSheetNORdmNoCompleted(this, new IsJCSheetNORdmNoCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        #endregion
        #region GetReturnPay..
        /// <summary>
        /// GetReturnPay
        /// </summary>
        [SoapDocumentMethod("http://posservice.example/GetReturnPay", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataTable GetReturnPay(string branchNo, string billNo)
        {
            // Sends branchNo then billNo; both are strings, so only the array order keeps them
            // under the right element names.
            object[] results = this.Invoke("GetReturnPay", new object[] { branchNo, billNo });
            // The returned table is whatever the service sent, including null.
            return (DataTable) results[0];
        }
        /// <summary>
        /// GetReturnPayAsync
        /// </summary>
        public void GetReturnPayAsync(string branchNo, string billNo)
        {
            // Null userState shorthand.
            this.GetReturnPayAsync(branchNo, billNo, null);
        }
        /// <summary>
        /// GetReturnPayAsync
        /// </summary>
        public void GetReturnPayAsync(string branchNo, string billNo, object userState)
        {
            // Creates the GetReturnPay callback on first use.
            if (this.GetReturnPayOperationCompleted == null)
            {
                this.GetReturnPayOperationCompleted = new SendOrPostCallback(this.OnGetReturnPayOperationCompleted);
            }
            // Starts the call and returns immediately; the table arrives through the completion
            // event.
            this.InvokeAsync("GetReturnPay", new object[] { branchNo, billNo }, this.GetReturnPayOperationCompleted, userState);
        }
        /// <summary>
        /// OnGetReturnPayOperationCompleted
        /// </summary>
        private void OnGetReturnPayOperationCompleted(object arg)
        {
            // Without a subscriber the table is not delivered anywhere.
            if (this.GetReturnPayCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs) arg;
                // Error, Cancelled and UserState travel with the results to the handler.
                this.GetReturnPayCompleted(this, new GetReturnPayCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        #endregion
        #region CanalGiftTempNo
        /// <summary>
        /// CanalGiftTempNo
        /// </summary>
        [SoapDocumentMethod("http://posservice.example/CanalGiftTempNo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool CanalGiftTempNo(string flowNo)
        {
            // Sends a single flowNo. The bool comes back at index 0, and a failed call raises an
            // exception from Invoke instead of returning false.
            object[] results = this.Invoke("CanalGiftTempNo", new object[] { flowNo });
            // The unboxing cast expects the bool that the serializer reads for this return type.
            return (bool) results[0];
        }
        /// <summary>
        /// CanalGiftTempNoAsync
        /// </summary>
        public void CanalGiftTempNoAsync(string flowNo)
        {
            // Forwards flowNo with a null userState.
            this.CanalGiftTempNoAsync(flowNo, null);
        }
        /// <summary>
        /// CanalGiftTempNoAsync
        /// </summary>
        public void CanalGiftTempNoAsync(string flowNo, object userState)
        {
            // The delegate is cached in the field named for this operation.
            if (this.CanalGiftTempNoOperationCompleted == null)
            {
                this.CanalGiftTempNoOperationCompleted = new SendOrPostCallback(this.OnCanalGiftTempNoOperationCompleted);
            }
            // The single-element array matches the blocking CanalGiftTempNo.
            this.InvokeAsync("CanalGiftTempNo", new object[] { flowNo }, this.CanalGiftTempNoOperationCompleted, userState);
        }
        /// <summary>
        /// OnCanalGiftTempNoOperationCompleted
        /// </summary>
        private void OnCanalGiftTempNoOperationCompleted(object arg)
        {
            // With no handler, the outcome of the call is not reported.
            if (this.CanalGiftTempNoCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs) arg;
                // The boolean result stays in Results for CanalGiftTempNoCompletedEventArgs.
                this.CanalGiftTempNoCompleted(this, new CanalGiftTempNoCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        #endregion
        #region GetSaleFlowGatherWeb
        /// <summary>
        /// GetSaleFlowGatherWeb
        /// </summary>
        [SoapDocumentMethod("http://posservice.example/GetSaleFlowGatherWeb", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataTable GetSaleFlowGatherWeb(string branchNo, string billNo)
        {
            // Sends branchNo and billNo in that order and expects a table back.
            object[] results = this.Invoke("GetSaleFlowGatherWeb", new object[] { branchNo, billNo });
            // A reference cast, so a null table from the service passes through.
            return (DataTable) results[0];
        }
        /// <summary>
        /// GetSaleFlowGatherWebAsync
        /// </summary>
        public void GetSaleFlowGatherWebAsync(string branchNo, string billNo)
        {
            // Null userState shorthand.
            this.GetSaleFlowGatherWebAsync(branchNo, billNo, null);
        }
        /// <summary>
        /// GetSaleFlowGatherWebAsync
        /// </summary>
        public void GetSaleFlowGatherWebAsync(string branchNo, string billNo, object userState)
        {
            // Builds the callback only on the first asynchronous call.
            if (this.GetSaleFlowGatherWebOperationCompleted == null)
            {
                this.GetSaleFlowGatherWebOperationCompleted = new SendOrPostCallback(this.OnGetSaleFlowGatherWebOperationCompleted);
            }
            // The same two-argument array as the blocking call, sent without waiting.
            this.InvokeAsync("GetSaleFlowGatherWeb", new object[] { branchNo, billNo }, this.GetSaleFlowGatherWebOperationCompleted, userState);
        }
        /// <summary>
        /// OnGetSaleFlowGatherWebOperationCompleted
        /// </summary>
        private void OnGetSaleFlowGatherWebOperationCompleted(object arg)
        {
            // An absent handler drops the returned table.
            if (this.GetSaleFlowGatherWebCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs) arg;
                // Results, error and cancel state are forwarded together.
                this.GetSaleFlowGatherWebCompleted(this, new GetSaleFlowGatherWebCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        #endregion

        #region GetSaleFlowByAmount
        /// <summary>
        /// GetSaleFlowByAmount
        /// </summary>
        [SoapDocumentMethod("http://posservice.example/GetSaleFlowByAmount", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public decimal GetSaleFlowByAmount(string flowNo)
        {
            // The single flowNo argument yields one decimal from the service.
            object[] results = this.Invoke("GetSaleFlowByAmount", new object[] { flowNo });
            // Unboxing to decimal matches the type the serializer produces for this return.
            return (decimal) results[0];
        }
        /// <summary>
        /// GetSaleFlowByAmountAsync
        /// </summary>
        public void GetSaleFlowByAmountAsync(string flowNo)
        {
            // Null userState shorthand.
            this.GetSaleFlowByAmountAsync(flowNo, null);
        }
        /// <summary>
        /// GetSaleFlowByAmountAsync
        /// </summary>
        public void GetSaleFlowByAmountAsync(string flowNo, object userState)
        {
            // Lazily caches the callback for this operation.
            if (this.GetSaleFlowByAmountOperationCompleted == null)
            {
                this.GetSaleFlowByAmountOperationCompleted = new SendOrPostCallback(this.OnGetSaleFlowByAmountOperationCompleted);
            }
            // Sends flowNo alone, as the blocking call does.
            this.InvokeAsync("GetSaleFlowByAmount", new object[] { flowNo }, this.GetSaleFlowByAmountOperationCompleted, userState);
        }
        /// <summary>
        /// OnGetSaleFlowByAmountOperationCompleted
        /// </summary>
        private void OnGetSaleFlowByAmountOperationCompleted(object arg)
        {
            // No handler means the decimal is discarded.
            if (this.GetSaleFlowByAmountCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs) arg;
                // The boxed decimal is handed on at index 0 of Results.
                this.GetSaleFlowByAmountCompleted(this, new GetSaleFlowByAmountCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        #endregion
        #region GetListRetSaleFlow
        /// <summary>
        /// GetListRetSaleFlow
        /// </summary>
        [SoapDocumentMethod("http://posservice.example/GetListRetSaleFlow", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataTable GetListRetSaleFlow(string storeNo, string flowNo)
        {
            // The first argument is named storeNo, not branchNo, so the element sent is storeNo;
            // the name must match what the service expects for this operation.
            object[] results = this.Invoke("GetListRetSaleFlow", new object[] { storeNo, flowNo });
            // Null tables pass through unchanged.
            return (DataTable) results[0];
        }
        /// <summary>
        /// GetListRetSaleFlowAsync
        /// </summary>
        public void GetListRetSaleFlowAsync(string storeNo, string flowNo)
        {
            // Null userState shorthand.
            this.GetListRetSaleFlowAsync(storeNo, flowNo, null);
        }
        /// <summary>
        /// GetListRetSaleFlowAsync
        /// </summary>
        public void GetListRetSaleFlowAsync(string storeNo, string flowNo, object userState)
        {
            // Creates the callback once for GetListRetSaleFlow.
            if (this.GetListRetSaleFlowOperationCompleted == null)
            {
                this.GetListRetSaleFlowOperationCompleted = new SendOrPostCallback(this.OnGetListRetSaleFlowOperationCompleted);
            }
            // Keeps storeNo before flowNo, as in the blocking call.
            this.InvokeAsync("GetListRetSaleFlow", new object[] { storeNo, flowNo }, this.GetListRetSaleFlowOperationCompleted, userState);
        }
        /// <summary>
        /// OnGetListRetSaleFlowOperationCompleted
        /// </summary>
        private void OnGetListRetSaleFlowOperationCompleted(object arg)
        {
            // With no handler attached, the returned list is lost.
            if (this.GetListRetSaleFlowCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs) arg;
                // The handler receives the table inside the wrapped Results.
                this.GetListRetSaleFlowCompleted(this, new GetListRetSaleFlowCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        #endregion
        #region GetSaleReturnList
        /// <summary>
        /// GetSaleReturnList
        /// </summary>
        [SoapDocumentMethod("http://posservice.example/GetSaleReturnList", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataTable GetSaleReturnList(string storeNo, string flowNo)
        {
            // Same storeNo and flowNo pair as GetListRetSaleFlow, but under a different operation
            // name, so the service treats it as a separate call.
            object[] results = this.Invoke("GetSaleReturnList", new object[] { storeNo, flowNo });
            // The result is returned unchecked.
            return (DataTable) results[0];
        }
        /// <summary>
        /// GetSaleReturnListAsync
        /// </summary>
        public void GetSaleReturnListAsync(string storeNo, string flowNo)
        {
            // Null userState shorthand.
            this.GetSaleReturnListAsync(storeNo, flowNo, null);
        }
        /// <summary>
        /// GetSaleReturnListAsync
        /// </summary>
        public void GetSaleReturnListAsync(string storeNo, string flowNo, object userState)
        {
            // Caches this operation's callback on first use.
            if (this.GetSaleReturnListOperationCompleted == null)
            {
                this.GetSaleReturnListOperationCompleted = new SendOrPostCallback(this.OnGetSaleReturnListOperationCompleted);
            }
            // Arguments keep the storeNo, flowNo order.
            this.InvokeAsync("GetSaleReturnList", new object[] { storeNo, flowNo }, this.GetSaleReturnListOperationCompleted, userState);
        }
        /// <summary>
        /// OnGetSaleReturnListOperationCompleted
        /// </summary>
        private void OnGetSaleReturnListOperationCompleted(object arg)
        {
            // No subscriber means no notification.
            if (this.GetSaleReturnListCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs) arg;
                // All four values are forwarded to GetSaleReturnListCompletedEventArgs.
                this.GetSaleReturnListCompleted(this, new GetSaleReturnListCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        #endregion
        #region GetVipJCQtySum
        /// <summary>
        /// GetVipJCQtySum
        /// </summary>
        [SoapDocumentMethod("http://posservice.example/GetVipJCQtySum", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataTable GetVipJCQtySum(string card_id, string branch_no)
        {
            // Sends card_id then branch_no; the underscores are kept in the XML element names.
            object[] results = this.Invoke("GetVipJCQtySum", new object[] { card_id, branch_no });
            // A null table is returned as null.
            return (DataTable) results[0];
        }
        /// <summary>
        /// GetVipJCQtySumAsync
        /// </summary>
        public void GetVipJCQtySumAsync(string card_id, string branch_no)
        {
            // Null userState shorthand.
            this.GetVipJCQtySumAsync(card_id, branch_no, null);
        }
        /// <summary>
        /// GetVipJCQtySumAsync
        /// </summary>
        public void GetVipJCQtySumAsync(string card_id, string branch_no, object userState)
        {
            // The delegate is built once and reused.
            if (this.GetVipJCQtySumOperationCompleted == null)
            {
                this.GetVipJCQtySumOperationCompleted = new SendOrPostCallback(this.OnGetVipJCQtySumOperationCompleted);
            }
            // The two-argument array matches the blocking call's order.
            this.InvokeAsync("GetVipJCQtySum", new object[] { card_id, branch_no }, this.GetVipJCQtySumOperationCompleted, userState);
        }
        /// <summary>
        /// OnGetVipJCQtySumOperationCompleted
        /// </summary>
        private void OnGetVipJCQtySumOperationCompleted(object arg)
        {
            // An absent handler drops the result.
            if (this.GetVipJCQtySumCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs) arg;
                // The table is forwarded in Results with the error and cancel state.
                this.GetVipJCQtySumCompleted(this, new GetVipJCQtySumCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        #endregion
        #region GetSaleReturnedList
        /// <summary>
        /// GetSaleReturnedList
        /// </summary>
        [SoapDocumentMethod("http://posservice.example/GetSaleReturnedList", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataTable GetSaleReturnedList(string storeNo, string flowNo)
        {
            // Takes the same storeNo and flowNo pair as GetSaleReturnList; the two differ only in
            // the operation name sent.
            object[] results = this.Invoke("GetSaleReturnedList", new object[] { storeNo, flowNo });
            // Returns the service's table without checks.
            return (DataTable) results[0];
        }
        /// <summary>
        /// GetSaleReturnedListAsync
        /// </summary>
        public void GetSaleReturnedListAsync(string storeNo, string flowNo)
        {
            // Null userState shorthand.
            this.GetSaleReturnedListAsync(storeNo, flowNo, null);
        }
        /// <summary>
        /// GetSaleReturnedListAsync
        /// </summary>
        public void GetSaleReturnedListAsync(string storeNo, string flowNo, object userState)
        {
            // Caches the completion callback.
            if (this.GetSaleReturnedListOperationCompleted == null)
            {
                this.GetSaleReturnedListOperationCompleted = new SendOrPostCallback(this.OnGetSaleReturnedListOperationCompleted);
            }
            // Sends storeNo then flowNo without blocking.
            this.InvokeAsync("GetSaleReturnedList", new object[] { storeNo, flowNo }, this.GetSaleReturnedListOperationCompleted, userState);
        }
        /// <summary>
        /// OnGetSaleReturnedListOperationCompleted
        /// </summary>
        private void OnGetSaleReturnedListOperationCompleted(object arg)
        {
            // With no handler, the table is not delivered.
            if (this.GetSaleReturnedListCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs) arg;
                // The args are rewrapped unchanged.
                this.GetSaleReturnedListCompleted(this, new GetSaleReturnedListCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        #endregion
        #region GetListJCSaleFlow
        /// <summary>
        /// GetListJCSaleFlow
        /// </summary>
        [SoapDocumentMethod("http://posservice.example/GetListJCSaleFlow", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataTable GetListJCSaleFlow(string storeNo, string flowNo)
        {
            // Sends storeNo and flowNo under the GetListJCSaleFlow name.
            object[] results = this.Invoke("GetListJCSaleFlow", new object[] { storeNo, flowNo });
            // The table may be null when the service returns none.
            return (DataTable) results[0];
        }
        /// <summary>
        /// GetListJCSaleFlowAsync
        /// </summary>
        public void GetListJCSaleFlowAsync(string storeNo, string flowNo)
        {
            // Null userState shorthand.
            this.GetListJCSaleFlowAsync(storeNo, flowNo, null);
        }
        /// <summary>
        /// GetListJCSaleFlowAsync
        /// </summary>
        public void GetListJCSaleFlowAsync(string storeNo, string flowNo, object userState)
        {
            // Creates the callback on the first asynchronous call only.
            if (this.GetListJCSaleFlowOperationCompleted == null)
            {
                this.GetListJCSaleFlowOperationCompleted = new SendOrPostCallback(this.OnGetListJCSaleFlowOperationCompleted);
            }
            // The argument order matches the blocking GetListJCSaleFlow.
            this.InvokeAsync("GetListJCSaleFlow", new object[] { storeNo, flowNo }, this.GetListJCSaleFlowOperationCompleted, userState);
        }
        /// <summary>
        /// OnGetListJCSaleFlowOperationCompleted
        /// </summary>
        private void OnGetListJCSaleFlowOperationCompleted(object arg)
        {
            // No handler means the completion is ignored.
            if (this.GetListJCSaleFlowCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs) arg;
                // Forwards the results to GetListJCSaleFlowCompletedEventArgs.
                this.GetListJCSaleFlowCompleted(this, new GetListJCSaleFlowCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        #endregion
        #region GetListJCSaleFlowRdmNo
        /// <summary>
        /// GetListJCSaleFlowRdmNo
        /// </summary>
        [SoapDocumentMethod("http://posservice.example/GetListJCSaleFlowRdmNo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataTable GetListJCSaleFlowRdmNo(string storeNo, string flowNo, bool isrdmNo)
        {
            // Adds isrdmNo as the third element; it is a separately named operation, not an
            // overload of GetListJCSaleFlow.
            object[] results = this.Invoke("GetListJCSaleFlowRdmNo", new object[] { storeNo, flowNo, isrdmNo });
            // Same null-passing reference cast.
            return (DataTable) results[0];
        }
        /// <summary>
        /// GetListJCSaleFlowRdmNoAsync
        /// </summary>
        public void GetListJCSaleFlowRdmNoAsync(string storeNo, string flowNo, bool isrdmNo)
        {
            // Forwards all three arguments with a null userState.
            this.GetListJCSaleFlowRdmNoAsync(storeNo, flowNo, isrdmNo, null);
        }
        /// <summary>
        /// GetListJCSaleFlowRdmNoAsync
        /// </summary>
        public void GetListJCSaleFlowRdmNoAsync(string storeNo, string flowNo, bool isrdmNo, object userState)
        {
            // This variant keeps its own cached delegate, separate from GetListJCSaleFlow's.
            if (this.GetListJCSaleFlowRdmNoOperationCompleted == null)
            {
                this.GetListJCSaleFlowRdmNoOperationCompleted = new SendOrPostCallback(this.OnGetListJCSaleFlowRdmNoOperationCompleted);
            }
            // isrdmNo stays in third position, matching the blocking call.
            this.InvokeAsync("GetListJCSaleFlowRdmNo", new object[] { storeNo, flowNo, isrdmNo }, this.GetListJCSaleFlowRdmNoOperationCompleted, userState);
        }
        /// <summary>
        /// OnGetListJCSaleFlowRdmNoOperationCompleted
        /// </summary>
        private void OnGetListJCSaleFlowRdmNoOperationCompleted(object arg)
        {
            // The result is dropped without a handler.
            if (this.GetListJCSaleFlowRdmNoCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs) arg;
                // The wrapped args carry the table to the handler.
                this.GetListJCSaleFlowRdmNoCompleted(this, new GetListJCSaleFlowRdmNoCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        #endregion
        #region GetListJCSaleFlowNoNLimitBranchNo
        /// <summary>
        /// GetListJCSaleFlowNoNLimitBranchNo
        /// </summary>
        [SoapDocumentMethod("http://posservice.example/GetListJCSaleFlowNoNLimitBranchNo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataTable GetListJCSaleFlowNoNLimitBranchNo(string flowNo)
        {
            // Only flowNo is sent; unlike GetListJCSaleFlow, no store or branch argument is part
            // of the request.
            object[] results = this.Invoke("GetListJCSaleFlowNoNLimitBranchNo", new object[] { flowNo });
            // The table from the service is returned as-is.
            return (DataTable) results[0];
        }
        /// <summary>
        /// GetListJCSaleFlowNoNLimitBranchNoAsync
        /// </summary>
        public void GetListJCSaleFlowNoNLimitBranchNoAsync(string flowNo)
        {
            // Null userState shorthand.
            this.GetListJCSaleFlowNoNLimitBranchNoAsync(flowNo, null);
        }
        /// <summary>
        /// GetListJCSaleFlowNoNLimitBranchNoAsync
        /// </summary>
        public void GetListJCSaleFlowNoNLimitBranchNoAsync(string flowNo, object userState)
        {
            // Caches the callback for this operation.
            if (this.GetListJCSaleFlowNoNLimitBranchNoOperationCompleted == null)
            {
                this.GetListJCSaleFlowNoNLimitBranchNoOperationCompleted = new SendOrPostCallback(this.OnGetListJCSaleFlowNoNLimitBranchNoOperationCompleted);
            }
            // A single-element array, matching the blocking call.
            this.InvokeAsync("GetListJCSaleFlowNoNLimitBranchNo", new object[] { flowNo }, this.GetListJCSaleFlowNoNLimitBranchNoOperationCompleted, userState);
        }
        /// <summary>
        /// OnGetListJCSaleFlowNoNLimitBranchNoOperationCompleted
        /// </summary>
        private void OnGetListJCSaleFlowNoNLimitBranchNoOperationCompleted(object arg)
        {
            // No handler means the table is discarded.
            if (this.GetListJCSaleFlowNoNLimitBranchNoCompleted != null)
            {
                InvokeCompletedEventArgs args = (InvokeCompletedEventArgs) arg;
                // Results, error and cancel state pass through to the handler.
                this.GetListJCSaleFlowNoNLimitBranchNoCompleted(this, new GetListJCSaleFlowNoNLimitBranchNoCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        #endregion
        #region GetListJCSaleFlowNoNLimitBranchNoRdmNo
        /// <summary>
        /// GetListJCSaleFlowNoNLimitBranchNoRdmNo
        /// </summary>
        [SoapDocumentMethod("http://posservice.example/GetListJCSaleFlowNoNLimitBranchNoRdmNo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataTable GetListJCSaleFlowNoNLimitBranchNoRdmNo(string flowNo, bool isrdmNo)
        {
            // Sends flowNo then isrdmNo with no store or branch value; the operation name must
            // match this method's name for Invoke to find its metadata.
            object[] results = this.Invoke("GetListJCSaleFlowNoNLimitBranchNoRdmNo", new object[] { flowNo, isrdmNo });
            // As with the other table results, a null reply comes back as null, and a SOAP fault
            // is thrown by Invoke before this cast runs.
            return (DataTable) results[0];
        }
        #endregion
    }
}
