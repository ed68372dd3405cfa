/*
 * Exposes a set of remote SOAP operations as methods on the PosService client proxy: barcode
 * lookup by flow number, reception, agency, narrator, driver, record-sheet and guide queries,
 * guide and agency inserts, existence checks and class lists. Each operation follows one pattern.
 * A synchronous method packs its arguments into an object array, calls Invoke and casts the first
 * result. Two Async overloads start the same request without blocking, and the shorter one only
 * forwards a null userState. A private completion method receives the outcome and passes it on.
 * The only per-operation state is a SendOrPostCallback field that is created on first asynchronous
 * use and reused after that.
 */
namespace POSUpdate.WebServicePosInfo {
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// The attribute fixes the SOAP action URI and the request and response namespaces. With
        /// Literal use and the Wrapped style, the arguments travel as child elements of one wrapper
        /// element named after the operation, in the order the object array lists them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/OLScoreItembarcode", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable OLScoreItembarcode(string oLScoreFlowNo, string item_no) {
            // The string passed to Invoke must match the name of this C# method, because the base
            // class looks up the method's SOAP metadata by that name. Renaming the method without
            // changing the string breaks the call. The two arguments are matched by position, so
            // their order here must stay oleScore flow number first, then item_no.
            object[] results = this.Invoke("OLScoreItembarcode", new object[] {
                        oLScoreFlowNo,
                        item_no});
            // Index 0 of the result array is the operation's return value. The DataTable cast is a
            // reference cast, so a null returned by the service comes back as null, and callers
            // must handle that case. A SOAP fault is raised by Invoke before this line runs.
            return ((System.Data.DataTable)(results[0]));
        }

        /// <summary>
        /// This convenience overload passes null as userState. Calls made through it therefore
        /// cannot be told apart by their UserState when they complete.
        /// </summary>
        public void OLScoreItembarcodeAsync(string oLScoreFlowNo, string item_no) {
            this.OLScoreItembarcodeAsync(oLScoreFlowNo, item_no, null);
        }

        /// <summary>
        /// The caller's userState is carried through the asynchronous call unchanged and comes back
        /// as UserState on the completion arguments. It is also the token that the base class's
        /// CancelAsync takes to cancel this request.
        /// </summary>
        public void OLScoreItembarcodeAsync(string oLScoreFlowNo, string item_no, object userState) {
            // The callback delegate is created only once per proxy instance and then kept in the
            // field. Every later asynchronous call to this operation reuses that same delegate
            // instead of allocating a new one.
            if ((this.OLScoreItembarcodeOperationCompleted == null)) {
                this.OLScoreItembarcodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOLScoreItembarcodeOperationCompleted);
            }
            // InvokeAsync returns at once. When the response, a fault or a cancellation arrives,
            // the base class hands an InvokeCompletedEventArgs to the cached callback.
            this.InvokeAsync("OLScoreItembarcode", new object[] {
                        oLScoreFlowNo,
                        item_no}, this.OLScoreItembarcodeOperationCompleted, userState);
        }

        /// <summary>
        /// The object argument is always the InvokeCompletedEventArgs that the base class built for
        /// this operation. That is why the cast below does not need a type test.
        /// </summary>
        private void OnOLScoreItembarcodeOperationCompleted(object arg) {
            // eo is checked for null first, so when it is null no result object is built and the
            // completion is silently dropped.
            if ((this.eo != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The whole Results array, Error, Cancelled and UserState are copied into the
                // operation-specific arguments. A failed or cancelled call therefore takes the
                // same path as a successful one, with Error or Cancelled set.
                this.eo(this, new OLScoreItembarcodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Reception list query that takes a reception number, a branch number and an operator id.
        /// On the wire they keep the declared order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetReceptionList", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetReceptionList(string recepNo, string branchNo, string operId) {
            // The three strings are sent as given, and nulls are not replaced here. Any handling
            // of a missing reception number or branch is left to the remote operation.
            object[] results = this.Invoke("GetReceptionList", new object[] {
                        recepNo,
                        branchNo,
                        operId});
            // Like every DataTable operation in this proxy, only index 0 of the result array is
            // read. The table's column layout is defined by the service, not by this client.
            return ((System.Data.DataTable)(results[0]));
        }

        /// <summary>
        /// This overload forwards to the four-argument overload with a null userState. It uses the
        /// same argument order as the synchronous GetReceptionList.
        /// </summary>
        public void GetReceptionListAsync(string recepNo, string branchNo, string operId) {
            this.GetReceptionListAsync(recepNo, branchNo, operId, null);
        }

        public void GetReceptionListAsync(string recepNo, string branchNo, string operId, object userState) {
            // This is its own cached delegate, separate from the one for GetReceptionListByNo.
            // Each operation's completions reach only its own handler, even though the two
            // signatures are identical.
            if ((this.GetReceptionListOperationCompleted == null)) {
                this.GetReceptionListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReceptionListOperationCompleted);
            }
            this.InvokeAsync("GetReceptionList", new object[] {
                        recepNo,
                        branchNo,
                        operId}, this.GetReceptionListOperationCompleted, userState);
        }

        private void OnGetReceptionListOperationCompleted(object arg) {
            // The ep check guards against building GetReceptionListCompletedEventArgs when nothing
            // is assigned to receive it.
            if ((this.ep != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ep(this, new GetReceptionListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// This operation has exactly the same parameter list as GetReceptionList but a different
        /// SOAP action. Swapping the two strings would send requests to the other operation without
        /// any compile-time error.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetReceptionListByNo", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetReceptionListByNo(string recepNo, string branchNo, string operId) {
            // As with GetReceptionList, recepNo, branchNo and operId go out in that order, under
            // the wrapper element for this operation.
            object[] results = this.Invoke("GetReceptionListByNo", new object[] {
                        recepNo,
                        branchNo,
                        operId});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetReceptionListByNoAsync(string recepNo, string branchNo, string operId) {
            this.GetReceptionListByNoAsync(recepNo, branchNo, operId, null);
        }

        /// <summary>
        /// Apart from the action name and the callback field, this asynchronous start is the same
        /// as GetReceptionListAsync.
        /// </summary>
        public void GetReceptionListByNoAsync(string recepNo, string branchNo, string operId, object userState) {
            if ((this.GetReceptionListByNoOperationCompleted == null)) {
                this.GetReceptionListByNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReceptionListByNoOperationCompleted);
            }
            this.InvokeAsync("GetReceptionListByNo", new object[] {
                        recepNo,
                        branchNo,
                        operId}, this.GetReceptionListByNoOperationCompleted, userState);
        }

        private void OnGetReceptionListByNoOperationCompleted(object arg) {
            // The result is handed to eq only if it is not null; otherwise the completion is
            // dropped.
            if ((this.eq != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.eq(this, new GetReceptionListByNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Agency list query. Besides the keyword and operator id, it takes a bool flag that is
        /// serialized as an XML boolean.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetAgencyList", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetAgencyList(string keyword, string operId, bool oneLevel) {
            // oneLevel is boxed into the object array. The serializer writes it as true or false
            // inside the wrapper element, as the third child.
            object[] results = this.Invoke("GetAgencyList", new object[] {
                        keyword,
                        operId,
                        oneLevel});
            // The flag does not change how the result is read here. Both true and false return
            // index 0 cast to DataTable.
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetAgencyListAsync(string keyword, string operId, bool oneLevel) {
            this.GetAgencyListAsync(keyword, operId, oneLevel, null);
        }

        /// <summary>
        /// Because oneLevel is a value type it cannot be null, so only keyword and operId can reach
        /// the service as missing elements.
        /// </summary>
        public void GetAgencyListAsync(string keyword, string operId, bool oneLevel, object userState) {
            if ((this.GetAgencyListOperationCompleted == null)) {
                this.GetAgencyListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAgencyListOperationCompleted);
            }
            this.InvokeAsync("GetAgencyList", new object[] {
                        keyword,
                        operId,
                        oneLevel}, this.GetAgencyListOperationCompleted, userState);
        }

        private void OnGetAgencyListOperationCompleted(object arg) {
            // er is invoked with GetAgencyListCompletedEventArgs only when it is set.
            if ((this.er != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.er(this, new GetAgencyListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Narrator list query, keyed by a keyword, a branch number and an operator id. It has the
        /// same shape as the driver and guide list queries below.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetNarratorList", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetNarratorList(string keyword, string branchNo, string operId) {
            // The argument order keyword, branchNo, operId matches GetDriverList and GetGuideList.
            // Only the action name sends the request to the narrator operation.
            object[] results = this.Invoke("GetNarratorList", new object[] {
                        keyword,
                        branchNo,
                        operId});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetNarratorListAsync(string keyword, string branchNo, string operId) {
            this.GetNarratorListAsync(keyword, branchNo, operId, null);
        }

        /// <summary>
        /// This uses its own lazily created SendOrPostCallback. The first asynchronous narrator
        /// query creates it, and all later ones reuse it.
        /// </summary>
        public void GetNarratorListAsync(string keyword, string branchNo, string operId, object userState) {
            if ((this.GetNarratorListOperationCompleted == null)) {
                this.GetNarratorListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNarratorListOperationCompleted);
            }
            this.InvokeAsync("GetNarratorList", new object[] {
                        keyword,
                        branchNo,
                        operId}, this.GetNarratorListOperationCompleted, userState);
        }

        private void OnGetNarratorListOperationCompleted(object arg) {
            // es is called only when it is not null.
            if ((this.es != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.es(this, new GetNarratorListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Driver list query with the same keyword, branch and operator parameters as the narrator
        /// query.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetDriverList", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDriverList(string keyword, string branchNo, string operId) {
            // The action string GetDriverList selects the operation. The three arguments are
            // serialized by position.
            object[] results = this.Invoke("GetDriverList", new object[] {
                        keyword,
                        branchNo,
                        operId});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetDriverListAsync(string keyword, string branchNo, string operId) {
            this.GetDriverListAsync(keyword, branchNo, operId, null);
        }

        /// <summary>
        /// The asynchronous start mirrors GetNarratorListAsync, with its own callback field and
        /// action name.
        /// </summary>
        public void GetDriverListAsync(string keyword, string branchNo, string operId, object userState) {
            if ((this.GetDriverListOperationCompleted == null)) {
                this.GetDriverListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDriverListOperationCompleted);
            }
            this.InvokeAsync("GetDriverList", new object[] {
                        keyword,
                        branchNo,
                        operId}, this.GetDriverListOperationCompleted, userState);
        }

        private void OnGetDriverListOperationCompleted(object arg) {
            // The completion reaches et only when et is not null.
            if ((this.et != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.et(this, new GetDriverListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Record-sheet list query. It is the only list operation here with a fourth parameter,
        /// operDate, which is sent as a string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetRecordSheetList", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRecordSheetList(string keyword, string branchNo, string operId, string operDate) {
            // operDate is passed through as text with no parsing or formatting. Its date format
            // must already be the one the service expects, for example whatever the caller's own
            // formatting produced.
            object[] results = this.Invoke("GetRecordSheetList", new object[] {
                        keyword,
                        branchNo,
                        operId,
                        operDate});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetRecordSheetListAsync(string keyword, string branchNo, string operId, string operDate) {
            this.GetRecordSheetListAsync(keyword, branchNo, operId, operDate, null);
        }

        /// <summary>
        /// The asynchronous form keeps the same four-argument order, and userState is last.
        /// </summary>
        public void GetRecordSheetListAsync(string keyword, string branchNo, string operId, string operDate, object userState) {
            if ((this.GetRecordSheetListOperationCompleted == null)) {
                this.GetRecordSheetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRecordSheetListOperationCompleted);
            }
            this.InvokeAsync("GetRecordSheetList", new object[] {
                        keyword,
                        branchNo,
                        operId,
                        operDate}, this.GetRecordSheetListOperationCompleted, userState);
        }

        private void OnGetRecordSheetListOperationCompleted(object arg) {
            // eu receives GetRecordSheetListCompletedEventArgs only if it is set.
            if ((this.eu != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.eu(this, new GetRecordSheetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Single-key lookup that sends one record number and returns a table.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetRecordGuideByNo", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRecordGuideByNo(string record_no) {
            // With only one argument there is no ordering concern. A null record_no is sent as a
            // missing or nil element, and the service's response decides the outcome.
            object[] results = this.Invoke("GetRecordGuideByNo", new object[] {
                        record_no});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetRecordGuideByNoAsync(string record_no) {
            this.GetRecordGuideByNoAsync(record_no, null);
        }

        /// <summary>
        /// This uses the same lazy callback pattern as the other operations; the field is filled on
        /// the first call.
        /// </summary>
        public void GetRecordGuideByNoAsync(string record_no, object userState) {
            if ((this.GetRecordGuideByNoOperationCompleted == null)) {
                this.GetRecordGuideByNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRecordGuideByNoOperationCompleted);
            }
            this.InvokeAsync("GetRecordGuideByNo", new object[] {
                        record_no}, this.GetRecordGuideByNoOperationCompleted, userState);
        }

        private void OnGetRecordGuideByNoOperationCompleted(object arg) {
            // ev is tested before the arguments object is built.
            if ((this.ev != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ev(this, new GetRecordGuideByNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Insert operation where guideNo is passed by reference. The service can send back a guide
        /// number, which replaces the caller's value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/InsertGuide", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertGuide(ref string guideNo, string guideName, string guideClsNo, string sex, string branchNo, string phone, string memo, string operId, string bank_name, string bank_address, string bank_cardno, decimal sale_discount, string pay_way) {
            // The current value of guideNo goes out as the first element, followed by the other
            // twelve fields in declared order. sale_discount is boxed as a decimal and serialized
            // as an XML decimal.
            object[] results = this.Invoke("InsertGuide", new object[] {
                        guideNo,
                        guideName,
                        guideClsNo,
                        sex,
                        branchNo,
                        phone,
                        memo,
                        operId,
                        bank_name,
                        bank_address,
                        bank_cardno,
                        sale_discount,
                        pay_way});
            // With a ref parameter, Invoke puts the return value at index 0 and the updated
            // guideNo at index 1. If Invoke throws, this assignment is skipped and the caller's
            // guideNo keeps its old value.
            guideNo = ((string)(results[1]));
            // The bool result is unboxed from index 0, which means the service has to return a
            // boolean value there.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// The asynchronous form takes guideNo by value, since it cannot write back to the caller.
        /// The returned number is only available in the completion's Results array.
        /// </summary>
        public void InsertGuideAsync(string guideNo, string guideName, string guideClsNo, string sex, string branchNo, string phone, string memo, string operId, string bank_name, string bank_address, string bank_cardno, decimal sale_discount, string pay_way) {
            this.InsertGuideAsync(guideNo, guideName, guideClsNo, sex, branchNo, phone, memo, operId, bank_name, bank_address, bank_cardno, sale_discount, pay_way, null);
        }

        public void InsertGuideAsync(string guideNo, string guideName, string guideClsNo, string sex, string branchNo, string phone, string memo, string operId, string bank_name, string bank_address, string bank_cardno, decimal sale_discount, string pay_way, object userState) {
            if ((this.InsertGuideOperationCompleted == null)) {
                this.InsertGuideOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertGuideOperationCompleted);
            }
            // The thirteen arguments are sent in the same order as in the synchronous InsertGuide,
            // so the two forms send identical requests.
            this.InvokeAsync("InsertGuide", new object[] {
                        guideNo,
                        guideName,
                        guideClsNo,
                        sex,
                        branchNo,
                        phone,
                        memo,
                        operId,
                        bank_name,
                        bank_address,
                        bank_cardno,
                        sale_discount,
                        pay_way}, this.InsertGuideOperationCompleted, userState);
        }

        private void OnInsertGuideOperationCompleted(object arg) {
            // The completion goes to ew only when ew is not null.
            if ((this.ew != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // For this operation invokeArgs.Results holds two entries, the bool at index 0 and
                // the guide number at index 1, in the same layout the synchronous method reads.
                this.ew(this, new InsertGuideCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Agency insert with fourteen inputs and no ref parameter. Unlike InsertGuide, it only
        /// reports success as a bool and does not send back a key.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/InsertAgency", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertAgency(string agencyNo, string agencyName, string agencyClsNo, string provinceNo, string address, string contactPerson, string phone, string memo, string operId, string bank_name, string bank_address, string bank_cardno, string pay_way, string parent_agency) {
            // parent_agency is the last of the fourteen elements. Adding a field means changing
            // both this array and the one in InsertAgencyAsync in the same position.
            object[] results = this.Invoke("InsertAgency", new object[] {
                        agencyNo,
                        agencyName,
                        agencyClsNo,
                        provinceNo,
                        address,
                        contactPerson,
                        phone,
                        memo,
                        operId,
                        bank_name,
                        bank_address,
                        bank_cardno,
                        pay_way,
                        parent_agency});
            // Only index 0 is read, because no out or ref values follow it for this operation.
            return ((bool)(results[0]));
        }

        public void InsertAgencyAsync(string agencyNo, string agencyName, string agencyClsNo, string provinceNo, string address, string contactPerson, string phone, string memo, string operId, string bank_name, string bank_address, string bank_cardno, string pay_way, string parent_agency) {
            this.InsertAgencyAsync(agencyNo, agencyName, agencyClsNo, provinceNo, address, contactPerson, phone, memo, operId, bank_name, bank_address, bank_cardno, pay_way, parent_agency, null);
        }

        /// <summary>
        /// The asynchronous insert uses the same argument order plus userState. The outcome comes
        /// back through InsertAgencyCompletedEventArgs.
        /// </summary>
        public void InsertAgencyAsync(string agencyNo, string agencyName, string agencyClsNo, string provinceNo, string address, string contactPerson, string phone, string memo, string operId, string bank_name, string bank_address, string bank_cardno, string pay_way, string parent_agency, object userState) {
            if ((this.InsertAgencyOperationCompleted == null)) {
                this.InsertAgencyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertAgencyOperationCompleted);
            }
            this.InvokeAsync("InsertAgency", new object[] {
                        agencyNo,
                        agencyName,
                        agencyClsNo,
                        provinceNo,
                        address,
                        contactPerson,
                        phone,
                        memo,
                        operId,
                        bank_name,
                        bank_address,
                        bank_cardno,
                        pay_way,
                        parent_agency}, this.InsertAgencyOperationCompleted, userState);
        }

        private void OnInsertAgencyOperationCompleted(object arg) {
            // ex is invoked only when it is set.
            if ((this.ex != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ex(this, new InsertAgencyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Guide list query that shares the keyword, branch and operator signature used for
        /// narrators and drivers.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetGuideList", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetGuideList(string keyword, string branchNo, string operId) {
            // The order keyword, branchNo, operId must match what the service expects for
            // GetGuideList.
            object[] results = this.Invoke("GetGuideList", new object[] {
                        keyword,
                        branchNo,
                        operId});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetGuideListAsync(string keyword, string branchNo, string operId) {
            this.GetGuideListAsync(keyword, branchNo, operId, null);
        }

        /// <summary>
        /// Its callback field is separate from the one for GetGuideInfoByNo, so list results and
        /// single-guide lookups complete through different handlers.
        /// </summary>
        public void GetGuideListAsync(string keyword, string branchNo, string operId, object userState) {
            if ((this.GetGuideListOperationCompleted == null)) {
                this.GetGuideListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGuideListOperationCompleted);
            }
            this.InvokeAsync("GetGuideList", new object[] {
                        keyword,
                        branchNo,
                        operId}, this.GetGuideListOperationCompleted, userState);
        }

        private void OnGetGuideListOperationCompleted(object arg) {
            // ey receives the completion only when it is not null.
            if ((this.ey != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ey(this, new GetGuideListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Single-guide lookup that takes only guide_no and returns a table.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetGuideInfoByNo", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetGuideInfoByNo(string guide_no) {
            // Only the guide number is sent. There is no branch or operator scope in this request.
            object[] results = this.Invoke("GetGuideInfoByNo", new object[] {
                        guide_no});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetGuideInfoByNoAsync(string guide_no) {
            this.GetGuideInfoByNoAsync(guide_no, null);
        }

        /// <summary>
        /// The asynchronous lookup caches its own delegate on the first call.
        /// </summary>
        public void GetGuideInfoByNoAsync(string guide_no, object userState) {
            if ((this.GetGuideInfoByNoOperationCompleted == null)) {
                this.GetGuideInfoByNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGuideInfoByNoOperationCompleted);
            }
            this.InvokeAsync("GetGuideInfoByNo", new object[] {
                        guide_no}, this.GetGuideInfoByNoOperationCompleted, userState);
        }

        private void OnGetGuideInfoByNoOperationCompleted(object arg) {
            // ez is called with GetGuideInfoByNoCompletedEventArgs only if it is set.
            if ((this.ez != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ez(this, new GetGuideInfoByNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Boolean existence check for a guide number. The action name ExsitGuide must match the
        /// service exactly as written.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/ExsitGuide", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ExsitGuide(string guideNo) {
            // The action string is spelled the same way as the C# method name, because Invoke
            // resolves the metadata by that name.
            object[] results = this.Invoke("ExsitGuide", new object[] {
                        guideNo});
            // Unboxes the service's boolean answer from index 0.
            return ((bool)(results[0]));
        }

        public void ExsitGuideAsync(string guideNo) {
            this.ExsitGuideAsync(guideNo, null);
        }

        /// <summary>
        /// The asynchronous check completes through ExsitGuideCompletedEventArgs, and its Results
        /// hold the same boolean at index 0.
        /// </summary>
        public void ExsitGuideAsync(string guideNo, object userState) {
            if ((this.ExsitGuideOperationCompleted == null)) {
                this.ExsitGuideOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExsitGuideOperationCompleted);
            }
            this.InvokeAsync("ExsitGuide", new object[] {
                        guideNo}, this.ExsitGuideOperationCompleted, userState);
        }

        private void OnExsitGuideOperationCompleted(object arg) {
            // fa is only called when it is not null.
            if ((this.fa != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fa(this, new ExsitGuideCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The agency counterpart of ExsitGuide, with the same single-key, bool-returning shape.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/ExsitAgency", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ExsitAgency(string agencyNo) {
            // Only agencyNo is sent, under the ExsitAgency wrapper element.
            object[] results = this.Invoke("ExsitAgency", new object[] {
                        agencyNo});
            return ((bool)(results[0]));
        }

        public void ExsitAgencyAsync(string agencyNo) {
            this.ExsitAgencyAsync(agencyNo, null);
        }

        /// <summary>
        /// Its lazily created callback is independent of the guide check's callback.
        /// </summary>
        public void ExsitAgencyAsync(string agencyNo, object userState) {
            if ((this.ExsitAgencyOperationCompleted == null)) {
                this.ExsitAgencyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExsitAgencyOperationCompleted);
            }
            this.InvokeAsync("ExsitAgency", new object[] {
                        agencyNo}, this.ExsitAgencyOperationCompleted, userState);
        }

        private void OnExsitAgencyOperationCompleted(object arg) {
            // fb gets the completion only if it is set.
            if ((this.fb != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fb(this, new ExsitAgencyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Guide class list query that takes just a keyword and an operator id, with no branch
        /// parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetGuideClsList", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetGuideClsList(string keyword, string operId) {
            // The two arguments are sent in the order keyword, operId.
            object[] results = this.Invoke("GetGuideClsList", new object[] {
                        keyword,
                        operId});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetGuideClsListAsync(string keyword, string operId) {
            this.GetGuideClsListAsync(keyword, operId, null);
        }

        /// <summary>
        /// Like every asynchronous start in this proxy, it stores the callback on first use and
        /// then calls InvokeAsync.
        /// </summary>
        public void GetGuideClsListAsync(string keyword, string operId, object userState) {
            if ((this.GetGuideClsListOperationCompleted == null)) {
                this.GetGuideClsListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGuideClsListOperationCompleted);
            }
            this.InvokeAsync("GetGuideClsList", new object[] {
                        keyword,
                        operId}, this.GetGuideClsListOperationCompleted, userState);
        }

        private void OnGetGuideClsListOperationCompleted(object arg) {
            // fc is tested before the result object is created.
            if ((this.fc != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fc(this, new GetGuideClsListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Agency class list query with the same two-parameter shape as GetGuideClsList.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetAgencyClsList", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetAgencyClsList(string keyword, string operId) {
            // Only the action name separates this request from GetGuideClsList, because the
            // arguments are identical.
            object[] results = this.Invoke("GetAgencyClsList", new object[] {
                        keyword,
                        operId});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetAgencyClsListAsync(string keyword, string operId) {
            this.GetAgencyClsListAsync(keyword, operId, null);
        }

        /// <summary>
        /// Reuses its cached delegate after the first asynchronous call.
        /// </summary>
        public void GetAgencyClsListAsync(string keyword, string operId, object userState) {
            if ((this.GetAgencyClsListOperationCompleted == null)) {
                this.GetAgencyClsListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAgencyClsListOperationCompleted);
            }
            this.InvokeAsync("GetAgencyClsList", new object[] {
                        keyword,
                        operId}, this.GetAgencyClsListOperationCompleted, userState);
        }

        private void OnGetAgencyClsListOperationCompleted(object arg) {
            // The last handler follows the same rule as the others: fd is invoked only when it is
            // not null, otherwise the result is discarded.
            if ((this.fd != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fd(this, new GetAgencyClsListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
