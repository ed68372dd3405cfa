/*
 * Client-side proxy calls to a remote SOAP web service covering record sheets, reserve amounts,
 * print-sheet data, batch lookups, VIP card data, shop ids and VIP appointments. Each operation
 * has up to three parts. A blocking method packs its arguments into an object array, sends them
 * through Invoke and unpacks the returned array. A pair of Async overloads starts the same call
 * through InvokeAsync without blocking. A private completion handler wraps the raw results in a
 * typed event-args object and raises the matching Completed event. In every returned array the
 * method's return value is at index 0, followed by any ref or out values in declaration order.
 */
namespace POSUpdate.WebServicePosInfo {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using GardaRo4.Entity;
    using GardaRo4.Entity.DTO;
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Starts the record-sheet check without blocking the caller. userState is not sent to the
        /// server; it comes back unchanged in the completion event args, so a caller running
        /// several checks at once can tell which call a given Completed event belongs to.
        /// </summary>
        public void SetRecordSheetCheckAsync(string record_no, int pos_qty, string other1, object userState) {
            // The callback delegate is created only on the first async call and cached in this
            // field. Later calls reuse that one instance, so every SetRecordSheetCheck completion
            // goes through the same handler.
            if ((this.SetRecordSheetCheckOperationCompleted == null)) {
                this.SetRecordSheetCheckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetRecordSheetCheckOperationCompleted);
            }
            // Invoke and InvokeAsync look up the SOAP metadata of the proxy method whose name is
            // given as the string, then serialize the array against its parameters by position.
            // Renaming the method or reordering record_no, pos_qty and other1 would send values
            // under the wrong elements or fail the lookup.
            this.InvokeAsync("SetRecordSheetCheck", new object[] {
                        record_no,
                        pos_qty,
                        other1}, this.SetRecordSheetCheckOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when InvokeAsync finishes, posted through the synchronization context captured when
        /// the call started. On a UI thread this means handlers run on that UI thread. If nobody
        /// has subscribed to SetRecordSheetCheckCompleted, the result and any error are dropped
        /// without notice.
        /// </summary>
        private void OnSetRecordSheetCheckOperationCompleted(object arg) {
            if ((this.SetRecordSheetCheckCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed on as they arrive, so a subscriber must check
                // them before reading any result taken from Results.
                this.SetRecordSheetCheckCompleted(this, new SetRecordSheetCheckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sets the SOAPAction header and the XML namespaces. With the Literal and Wrapped
        /// settings, the request body is one element named after the operation, and each parameter
        /// becomes a child element of it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetBsetSmallReserve", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetBsetSmallReserve(decimal payAmt, string card_id, string vip_type, string branch_no, bool isSavePlan, ref decimal save_amt, ref decimal send_amt) {
            // save_amt and send_amt are ref parameters. Their current values go out in the
            // request, and the server's values come back in the response after the string return
            // value.
            object[] results = this.Invoke("GetBsetSmallReserve", new object[] {
                        payAmt,
                        card_id,
                        vip_type,
                        branch_no,
                        isSavePlan,
                        save_amt,
                        send_amt});
            // The results array is laid out as [0] the string return, [1] save_amt, [2] send_amt.
            // For example, a caller passes 0 and 0 and the response carries 150 and 30. The
            // caller's variables then hold 150 and 30 after the call, overwriting what was sent.
            save_amt = ((decimal)(results[1]));
            send_amt = ((decimal)(results[2]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The async form takes both amounts by value, since ref parameters cannot outlive an
        /// asynchronous call. Passing null as userState makes every call from this overload
        /// indistinguishable in the completion event.
        /// </summary>
        public void GetBsetSmallReserveAsync(decimal payAmt, string card_id, string vip_type, string branch_no, bool isSavePlan, decimal save_amt, decimal send_amt) {
            this.GetBsetSmallReserveAsync(payAmt, card_id, vip_type, branch_no, isSavePlan, save_amt, send_amt, null);
        }
        
        /// <summary>
        /// Sends the same seven values in the same order as the blocking call. The server's updated
        /// save and send amounts reach the caller only through the Results carried by
        /// GetBsetSmallReserveCompleted, not through these arguments.
        /// </summary>
        public void GetBsetSmallReserveAsync(decimal payAmt, string card_id, string vip_type, string branch_no, bool isSavePlan, decimal save_amt, decimal send_amt, object userState) {
            if ((this.GetBsetSmallReserveOperationCompleted == null)) {
                this.GetBsetSmallReserveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBsetSmallReserveOperationCompleted);
            }
            this.InvokeAsync("GetBsetSmallReserve", new object[] {
                        payAmt,
                        card_id,
                        vip_type,
                        branch_no,
                        isSavePlan,
                        save_amt,
                        send_amt}, this.GetBsetSmallReserveOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the three-element Results array to GetBsetSmallReserveCompletedEventArgs. The
        /// return string and both amounts travel together in that one array.
        /// </summary>
        private void OnGetBsetSmallReserveOperationCompleted(object arg) {
            if ((this.GetBsetSmallReserveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBsetSmallReserveCompleted(this, new GetBsetSmallReserveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same SOAP binding style as the other operations. Only the action name and the wrapper
        /// element name differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetDYSheetInfo", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DY_Print_Info GetDYSheetInfo(string sheetNo) {
            // A single string identifies the sheet, so the request body holds one child element.
            object[] results = this.Invoke("GetDYSheetInfo", new object[] {
                        sheetNo});
            // The response is deserialized into a DY_Print_Info object by XML serialization.
            // Casting a null reference to a class type yields null rather than throwing.
            return ((DY_Print_Info)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState.
        /// </summary>
        public void GetDYSheetInfoAsync(string sheetNo) {
            this.GetDYSheetInfoAsync(sheetNo, null);
        }
        
        /// <summary>
        /// Shares the lazily created callback pattern. Two GetDYSheetInfo calls in flight at once
        /// report through the same Completed event, told apart only by userState.
        /// </summary>
        public void GetDYSheetInfoAsync(string sheetNo, object userState) {
            if ((this.GetDYSheetInfoOperationCompleted == null)) {
                this.GetDYSheetInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDYSheetInfoOperationCompleted);
            }
            this.InvokeAsync("GetDYSheetInfo", new object[] {
                        sheetNo}, this.GetDYSheetInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the print-info result for subscribers of GetDYSheetInfoCompleted and does nothing
        /// when none are attached.
        /// </summary>
        private void OnGetDYSheetInfoOperationCompleted(object arg) {
            if ((this.GetDYSheetInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDYSheetInfoCompleted(this, new GetDYSheetInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a System.Data.DataTable. DataTable implements its own XML serialization, so the
        /// table's schema travels with its rows in the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/PdBatchNoSelect", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable PdBatchNoSelect(string branchNo, string queryKey) {
            // branchNo and queryKey are sent in this order as two child elements of the
            // PdBatchNoSelect wrapper.
            object[] results = this.Invoke("PdBatchNoSelect", new object[] {
                        branchNo,
                        queryKey});
            // The table is rebuilt on the client from the response; changes made to it here do not
            // reach the server.
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void PdBatchNoSelectAsync(string branchNo, string queryKey) {
            this.PdBatchNoSelectAsync(branchNo, queryKey, null);
        }
        
        /// <summary>
        /// The batch query can be started without blocking; its table arrives in
        /// PdBatchNoSelectCompleted.
        /// </summary>
        public void PdBatchNoSelectAsync(string branchNo, string queryKey, object userState) {
            if ((this.PdBatchNoSelectOperationCompleted == null)) {
                this.PdBatchNoSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPdBatchNoSelectOperationCompleted);
            }
            this.InvokeAsync("PdBatchNoSelect", new object[] {
                        branchNo,
                        queryKey}, this.PdBatchNoSelectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes Results, Error, Cancelled and UserState through to
        /// PdBatchNoSelectCompletedEventArgs unchanged.
        /// </summary>
        private void OnPdBatchNoSelectOperationCompleted(object arg) {
            if ((this.PdBatchNoSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PdBatchNoSelectCompleted(this, new PdBatchNoSelectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// AddCRSheet sends a whole t_im_check_master object, which XML serialization writes out
        /// from its public fields and properties. The server's reply comes back as a plain string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/AddCRSheet", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddCRSheet(t_im_check_master sheetModel) {
            // The model is the only element in the array, so results[0] is the whole reply.
            object[] results = this.Invoke("AddCRSheet", new object[] {
                        sheetModel});
            return ((string)(results[0]));
        }
        
        public void AddCRSheetAsync(t_im_check_master sheetModel) {
            this.AddCRSheetAsync(sheetModel, null);
        }
        
        /// <summary>
        /// Starts the add without blocking; the string reply reaches the caller through
        /// AddCRSheetCompleted.
        /// </summary>
        public void AddCRSheetAsync(t_im_check_master sheetModel, object userState) {
            if ((this.AddCRSheetOperationCompleted == null)) {
                this.AddCRSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddCRSheetOperationCompleted);
            }
            this.InvokeAsync("AddCRSheet", new object[] {
                        sheetModel}, this.AddCRSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AddCRSheetCompleted with the wrapped reply, or discards it when there are no
        /// subscribers.
        /// </summary>
        private void OnAddCRSheetOperationCompleted(object arg) {
            if ((this.AddCRSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddCRSheetCompleted(this, new AddCRSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Looks up one VIP card record by cardId and returns it as a DataTable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetSingleVipById", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSingleVipById(string cardId) {
            // A DataTable comes back even for a single record. A caller reads the row from that
            // table.
            object[] results = this.Invoke("GetSingleVipById", new object[] {
                        cardId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetSingleVipByIdAsync(string cardId) {
            this.GetSingleVipByIdAsync(cardId, null);
        }
        
        /// <summary>
        /// Async lookup of the same card; the table is reached through GetSingleVipByIdCompleted.
        /// </summary>
        public void GetSingleVipByIdAsync(string cardId, object userState) {
            if ((this.GetSingleVipByIdOperationCompleted == null)) {
                this.GetSingleVipByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSingleVipByIdOperationCompleted);
            }
            this.InvokeAsync("GetSingleVipById", new object[] {
                        cardId}, this.GetSingleVipByIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the lookup outcome to GetSingleVipByIdCompleted subscribers.
        /// </summary>
        private void OnGetSingleVipByIdOperationCompleted(object arg) {
            if ((this.GetSingleVipByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSingleVipByIdCompleted(this, new GetSingleVipByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// mess is a ref string. Whatever the caller puts in it is sent to the server, and the
        /// server's text replaces it on return.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/SavCardNewUpdatePass", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavCardNewUpdatePass(string cardNo, string cardId, string newPass, ref string mess) {
            // The four values are sent in declaration order: cardNo, cardId, newPass, then the
            // incoming mess.
            object[] results = this.Invoke("SavCardNewUpdatePass", new object[] {
                        cardNo,
                        cardId,
                        newPass,
                        mess});
            // Results are laid out as [0] the bool outcome and [1] the returned mess. mess is
            // assigned before the return, so the caller's variable is updated even when the
            // outcome is false.
            mess = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// mess is taken by value here. Any message the server returns for an async call is carried
        /// in the Results given to SavCardNewUpdatePassCompleted.
        /// </summary>
        public void SavCardNewUpdatePassAsync(string cardNo, string cardId, string newPass, string mess) {
            this.SavCardNewUpdatePassAsync(cardNo, cardId, newPass, mess, null);
        }
        
        /// <summary>
        /// Builds the same four-element request as the blocking call, so the server cannot tell the
        /// two paths apart.
        /// </summary>
        public void SavCardNewUpdatePassAsync(string cardNo, string cardId, string newPass, string mess, object userState) {
            if ((this.SavCardNewUpdatePassOperationCompleted == null)) {
                this.SavCardNewUpdatePassOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardNewUpdatePassOperationCompleted);
            }
            this.InvokeAsync("SavCardNewUpdatePass", new object[] {
                        cardNo,
                        cardId,
                        newPass,
                        mess}, this.SavCardNewUpdatePassOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the two-element result, the outcome and the message, for subscribers.
        /// </summary>
        private void OnSavCardNewUpdatePassOperationCompleted(object arg) {
            if ((this.SavCardNewUpdatePassCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavCardNewUpdatePassCompleted(this, new SavCardNewUpdatePassCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// AddXQSheet posts a t_im_sheet_master model and receives a string reply, the same shape
        /// as AddCRSheet but with a different model type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/AddXQSheet", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddXQSheet(t_im_sheet_master sheetModel) {
            object[] results = this.Invoke("AddXQSheet", new object[] {
                        sheetModel});
            // Only index 0 is read because the method has no ref or out parameters.
            return ((string)(results[0]));
        }
        
        public void AddXQSheetAsync(t_im_sheet_master sheetModel) {
            this.AddXQSheetAsync(sheetModel, null);
        }
        
        /// <summary>
        /// Async form. The reply arrives through AddXQSheetCompleted.
        /// </summary>
        public void AddXQSheetAsync(t_im_sheet_master sheetModel, object userState) {
            if ((this.AddXQSheetOperationCompleted == null)) {
                this.AddXQSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddXQSheetOperationCompleted);
            }
            this.InvokeAsync("AddXQSheet", new object[] {
                        sheetModel}, this.AddXQSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the AddXQSheet reply to subscribers, or drops it when none are attached.
        /// </summary>
        private void OnAddXQSheetOperationCompleted(object arg) {
            if ((this.AddXQSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddXQSheetCompleted(this, new AddXQSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a sheet number, an XQModel item object, an operator id and a branch number in that
        /// order, and receives a string reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/AuditXQSheet", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AuditXQSheet(string Sheetno, XQModel itemdt, string oper_id, string branchNo) {
            // The XQModel object is serialized inside the request next to the three string values.
            // Its element order follows the parameter list, not the class layout.
            object[] results = this.Invoke("AuditXQSheet", new object[] {
                        Sheetno,
                        itemdt,
                        oper_id,
                        branchNo});
            return ((string)(results[0]));
        }
        
        public void AuditXQSheetAsync(string Sheetno, XQModel itemdt, string oper_id, string branchNo) {
            this.AuditXQSheetAsync(Sheetno, itemdt, oper_id, branchNo, null);
        }
        
        /// <summary>
        /// Async audit keeps the same four arguments. userState is the only extra value, and it
        /// stays on the client.
        /// </summary>
        public void AuditXQSheetAsync(string Sheetno, XQModel itemdt, string oper_id, string branchNo, object userState) {
            if ((this.AuditXQSheetOperationCompleted == null)) {
                this.AuditXQSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAuditXQSheetOperationCompleted);
            }
            this.InvokeAsync("AuditXQSheet", new object[] {
                        Sheetno,
                        itemdt,
                        oper_id,
                        branchNo}, this.AuditXQSheetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AuditXQSheetCompleted with the wrapped reply.
        /// </summary>
        private void OnAuditXQSheetOperationCompleted(object arg) {
            if ((this.AuditXQSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AuditXQSheetCompleted(this, new AuditXQSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Looks up a shop id string for one sheet number.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetWXShopId", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetWXShopId(string sheet_no) {
            object[] results = this.Invoke("GetWXShopId", new object[] {
                        sheet_no});
            return ((string)(results[0]));
        }
        
        public void GetWXShopIdAsync(string sheet_no) {
            this.GetWXShopIdAsync(sheet_no, null);
        }
        
        /// <summary>
        /// Async form. The id arrives through GetWXShopIdCompleted.
        /// </summary>
        public void GetWXShopIdAsync(string sheet_no, object userState) {
            if ((this.GetWXShopIdOperationCompleted == null)) {
                this.GetWXShopIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWXShopIdOperationCompleted);
            }
            this.InvokeAsync("GetWXShopId", new object[] {
                        sheet_no}, this.GetWXShopIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the shop id result, and any error, to subscribers.
        /// </summary>
        private void OnGetWXShopIdOperationCompleted(object arg) {
            if ((this.GetWXShopIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWXShopIdCompleted(this, new GetWXShopIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// IsNullable=true on appointmentDate makes a null date go out as an element flagged
        /// xsi:nil instead of being left out. The status enum is written as its member name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetAppointmentList", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public VipAppointmentDTO[] GetAppointmentList([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> appointmentDate, string cardId, string projectId, ApponintmentStatusEnum status) {
            // The four filters are sent in declaration order. Any of the strings may be null, and
            // the server decides how nulls narrow the list.
            object[] results = this.Invoke("GetAppointmentList", new object[] {
                        appointmentDate,
                        cardId,
                        projectId,
                        status});
            // The response is deserialized into an array of VipAppointmentDTO. If the response
            // carries no array element, the cast gives null rather than an empty array.
            return ((VipAppointmentDTO[])(results[0]));
        }
        
        /// <summary>
        /// Passes the nullable date through unchanged, so a null date still reaches the server as
        /// nil.
        /// </summary>
        public void GetAppointmentListAsync(System.Nullable<System.DateTime> appointmentDate, string cardId, string projectId, ApponintmentStatusEnum status) {
            this.GetAppointmentListAsync(appointmentDate, cardId, projectId, status, null);
        }
        
        /// <summary>
        /// Async listing. The array arrives through GetAppointmentListCompleted.
        /// </summary>
        public void GetAppointmentListAsync(System.Nullable<System.DateTime> appointmentDate, string cardId, string projectId, ApponintmentStatusEnum status, object userState) {
            if ((this.GetAppointmentListOperationCompleted == null)) {
                this.GetAppointmentListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAppointmentListOperationCompleted);
            }
            this.InvokeAsync("GetAppointmentList", new object[] {
                        appointmentDate,
                        cardId,
                        projectId,
                        status}, this.GetAppointmentListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the appointment array for subscribers.
        /// </summary>
        private void OnGetAppointmentListOperationCompleted(object arg) {
            if ((this.GetAppointmentListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAppointmentListCompleted(this, new GetAppointmentListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches one appointment by its vGuid string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/GetAppointment", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public VipAppointmentDTO GetAppointment(string vGuid) {
            object[] results = this.Invoke("GetAppointment", new object[] {
                        vGuid});
            return ((VipAppointmentDTO)(results[0]));
        }
        
        public void GetAppointmentAsync(string vGuid) {
            this.GetAppointmentAsync(vGuid, null);
        }
        
        /// <summary>
        /// Async single fetch. The DTO arrives through GetAppointmentCompleted.
        /// </summary>
        public void GetAppointmentAsync(string vGuid, object userState) {
            if ((this.GetAppointmentOperationCompleted == null)) {
                this.GetAppointmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAppointmentOperationCompleted);
            }
            this.InvokeAsync("GetAppointment", new object[] {
                        vGuid}, this.GetAppointmentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the fetched appointment to subscribers.
        /// </summary>
        private void OnGetAppointmentOperationCompleted(object arg) {
            if ((this.GetAppointmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAppointmentCompleted(this, new GetAppointmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// message is an out parameter. It is not sent, so only dto goes in the request. The
        /// returned DTO is the server's copy, which may carry values the server filled in.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/AddAppointment", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public VipAppointmentDTO AddAppointment(VipAppointmentDTO dto, out string message) {
            object[] results = this.Invoke("AddAppointment", new object[] {
                        dto});
            // Results are laid out as [0] the returned DTO and [1] the message. Both come from the
            // same response, so the message describes the outcome of this add.
            message = ((string)(results[1]));
            return ((VipAppointmentDTO)(results[0]));
        }
        
        /// <summary>
        /// Has no message parameter, because out values cannot be returned through an async start
        /// method. The message is part of the Results given to AddAppointmentCompleted.
        /// </summary>
        public void AddAppointmentAsync(VipAppointmentDTO dto) {
            this.AddAppointmentAsync(dto, null);
        }
        
        /// <summary>
        /// Sends only the dto, matching the one-element request of the blocking call.
        /// </summary>
        public void AddAppointmentAsync(VipAppointmentDTO dto, object userState) {
            if ((this.AddAppointmentOperationCompleted == null)) {
                this.AddAppointmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddAppointmentOperationCompleted);
            }
            this.InvokeAsync("AddAppointment", new object[] {
                        dto}, this.AddAppointmentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the DTO and message pair for subscribers of AddAppointmentCompleted.
        /// </summary>
        private void OnAddAppointmentOperationCompleted(object arg) {
            if ((this.AddAppointmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddAppointmentCompleted(this, new AddAppointmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The guids array is written as repeated child elements under one guids element. One call
        /// can therefore remove several appointments and return a single bool and message.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/DeleteAppointments", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteAppointments(string[] guids, out string message) {
            // The message out value is again not sent; the request carries only the array.
            object[] results = this.Invoke("DeleteAppointments", new object[] {
                        guids});
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void DeleteAppointmentsAsync(string[] guids) {
            this.DeleteAppointmentsAsync(guids, null);
        }
        
        /// <summary>
        /// Async delete. The outcome and message arrive through DeleteAppointmentsCompleted.
        /// </summary>
        public void DeleteAppointmentsAsync(string[] guids, object userState) {
            if ((this.DeleteAppointmentsOperationCompleted == null)) {
                this.DeleteAppointmentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteAppointmentsOperationCompleted);
            }
            this.InvokeAsync("DeleteAppointments", new object[] {
                        guids}, this.DeleteAppointmentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the delete outcome to subscribers.
        /// </summary>
        private void OnDeleteAppointmentsOperationCompleted(object arg) {
            if ((this.DeleteAppointmentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteAppointmentsCompleted(this, new DeleteAppointmentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// UpdateAppointment, ConfirmAppointment, CancelAppointment and ActiveAppointment share one
        /// shape. A DTO goes in, and a bool comes back at index 0 with a message at index 1.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/UpdateAppointment", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateAppointment(VipAppointmentDTO dto, out string message) {
            object[] results = this.Invoke("UpdateAppointment", new object[] {
                        dto});
            // message is written before the bool is returned, so a caller can show the server's
            // text whether the update succeeded or not.
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void UpdateAppointmentAsync(VipAppointmentDTO dto) {
            this.UpdateAppointmentAsync(dto, null);
        }
        
        /// <summary>
        /// Async update. The bool and the message come through UpdateAppointmentCompleted.
        /// </summary>
        public void UpdateAppointmentAsync(VipAppointmentDTO dto, object userState) {
            if ((this.UpdateAppointmentOperationCompleted == null)) {
                this.UpdateAppointmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateAppointmentOperationCompleted);
            }
            this.InvokeAsync("UpdateAppointment", new object[] {
                        dto}, this.UpdateAppointmentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the update result for subscribers.
        /// </summary>
        private void OnUpdateAppointmentOperationCompleted(object arg) {
            if ((this.UpdateAppointmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateAppointmentCompleted(this, new UpdateAppointmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Confirms the appointment described by dto. Which fields the server reads from it is
        /// decided on the server side.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/ConfirmAppointment", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ConfirmAppointment(VipAppointmentDTO dto, out string message) {
            object[] results = this.Invoke("ConfirmAppointment", new object[] {
                        dto});
            // Same layout as the other appointment actions: index 1 holds the message, index 0 the
            // outcome.
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void ConfirmAppointmentAsync(VipAppointmentDTO dto) {
            this.ConfirmAppointmentAsync(dto, null);
        }
        
        /// <summary>
        /// Async confirm, reported through ConfirmAppointmentCompleted.
        /// </summary>
        public void ConfirmAppointmentAsync(VipAppointmentDTO dto, object userState) {
            if ((this.ConfirmAppointmentOperationCompleted == null)) {
                this.ConfirmAppointmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConfirmAppointmentOperationCompleted);
            }
            this.InvokeAsync("ConfirmAppointment", new object[] {
                        dto}, this.ConfirmAppointmentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the confirm outcome to subscribers.
        /// </summary>
        private void OnConfirmAppointmentOperationCompleted(object arg) {
            if ((this.ConfirmAppointmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConfirmAppointmentCompleted(this, new ConfirmAppointmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Cancels the appointment described by dto. It returns only a bool and a message, not an
        /// updated DTO.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/CancelAppointment", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CancelAppointment(VipAppointmentDTO dto, out string message) {
            object[] results = this.Invoke("CancelAppointment", new object[] {
                        dto});
            // The message is taken from results[1] before the outcome is returned.
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void CancelAppointmentAsync(VipAppointmentDTO dto) {
            this.CancelAppointmentAsync(dto, null);
        }
        
        /// <summary>
        /// Async cancel, reported through CancelAppointmentCompleted.
        /// </summary>
        public void CancelAppointmentAsync(VipAppointmentDTO dto, object userState) {
            if ((this.CancelAppointmentOperationCompleted == null)) {
                this.CancelAppointmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelAppointmentOperationCompleted);
            }
            this.InvokeAsync("CancelAppointment", new object[] {
                        dto}, this.CancelAppointmentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the cancel outcome to subscribers.
        /// </summary>
        private void OnCancelAppointmentOperationCompleted(object arg) {
            if ((this.CancelAppointmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelAppointmentCompleted(this, new CancelAppointmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// ActiveAppointment follows the same request and response shape as the confirm and cancel
        /// calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos.vendor.example/ActiveAppointment", RequestNamespace="http://pos.vendor.example/", ResponseNamespace="http://pos.vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ActiveAppointment(VipAppointmentDTO dto, out string message) {
            object[] results = this.Invoke("ActiveAppointment", new object[] {
                        dto});
            // The message is assigned from index 1, and the bool outcome from index 0 is returned.
            message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void ActiveAppointmentAsync(VipAppointmentDTO dto) {
            this.ActiveAppointmentAsync(dto, null);
        }
        
        /// <summary>
        /// Async form. It has its own lazily created callback field, separate from the other
        /// appointment actions.
        /// </summary>
        public void ActiveAppointmentAsync(VipAppointmentDTO dto, object userState) {
            if ((this.ActiveAppointmentOperationCompleted == null)) {
                this.ActiveAppointmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActiveAppointmentOperationCompleted);
            }
            this.InvokeAsync("ActiveAppointment", new object[] {
                        dto}, this.ActiveAppointmentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the ActiveAppointment result and raises ActiveAppointmentCompleted, or drops the
        /// result when nobody has subscribed.
        /// </summary>
        private void OnActiveAppointmentOperationCompleted(object arg) {
            if ((this.ActiveAppointmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ActiveAppointmentCompleted(this, new ActiveAppointmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
