namespace POSUpdate.WebServicePosInfo
{
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PosServiceSoap", Namespace="http://ishop4.evmetor.com.cn/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntityDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseSheetDetailDTO))]
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/SaveRecordSheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveRecordSheet(string record_no, string reception_no, string agency_no, int person_num, string narrator_no, string driver_no, string car_number, string car_type, string branch_no, string memo, string oper_id, decimal person_price, decimal extract_rate, int is_extract, decimal lostcard_price, decimal sale_discount) {
            string methodName = "SaveRecordSheet";
            object[] results = this.Invoke(methodName, new object[] {
                        record_no,
                        reception_no,
                        agency_no,
                        person_num,
                        narrator_no,
                        driver_no,
                        car_number,
                        car_type,
                        branch_no,
                        memo,
                        oper_id,
                        person_price,
                        extract_rate,
                        is_extract,
                        lostcard_price,
                        sale_discount});
            return ((bool)(results[0]));
        }
        
        public void SaveRecordSheetAsync(string record_no, string reception_no, string agency_no, int person_num, string narrator_no, string driver_no, string car_number, string car_type, string branch_no, string memo, string oper_id, decimal person_price, decimal extract_rate, int is_extract, decimal lostcard_price, decimal sale_discount) {
            this.SaveRecordSheetAsync(record_no, reception_no, agency_no, person_num, narrator_no, driver_no, car_number, car_type, branch_no, memo, oper_id, person_price, extract_rate, is_extract, lostcard_price, sale_discount, null);
        }
        
        public void SaveRecordSheetAsync(string record_no, string reception_no, string agency_no, int person_num, string narrator_no, string driver_no, string car_number, string car_type, string branch_no, string memo, string oper_id, decimal person_price, decimal extract_rate, int is_extract, decimal lostcard_price, decimal sale_discount, object userState) {
            if ((this.SaveRecordSheetOperationCompleted == null)) {
                this.SaveRecordSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveRecordSheetOperationCompleted);
            }
            this.InvokeAsync("SaveRecordSheet", new object[] {
                        record_no,
                        reception_no,
                        agency_no,
                        person_num,
                        narrator_no,
                        driver_no,
                        car_number,
                        car_type,
                        branch_no,
                        memo,
                        oper_id,
                        person_price,
                        extract_rate,
                        is_extract,
                        lostcard_price,
                        sale_discount}, this.SaveRecordSheetOperationCompleted, userState);
        }
        
        private void OnSaveRecordSheetOperationCompleted(object arg) {
            if ((this.SaveRecordSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveRecordSheetCompleted(this, new SaveRecordSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/UpdateRecordSheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateRecordSheet(string record_no, string reception_no, string agency_no, int person_num, string narrator_no, string driver_no, string car_number, string car_type, string memo, string oper_id, decimal person_price, decimal extract_rate, int is_extract, decimal lostcard_price, decimal sale_discount) {
            string methodName = "UpdateRecordSheet";
            object[] results = this.Invoke(methodName, new object[] {
                        record_no,
                        reception_no,
                        agency_no,
                        person_num,
                        narrator_no,
                        driver_no,
                        car_number,
                        car_type,
                        memo,
                        oper_id,
                        person_price,
                        extract_rate,
                        is_extract,
                        lostcard_price,
                        sale_discount});
            return ((bool)(results[0]));
        }
        
        public void UpdateRecordSheetAsync(string record_no, string reception_no, string agency_no, int person_num, string narrator_no, string driver_no, string car_number, string car_type, string memo, string oper_id, decimal person_price, decimal extract_rate, int is_extract, decimal lostcard_price, decimal sale_discount) {
            this.UpdateRecordSheetAsync(record_no, reception_no, agency_no, person_num, narrator_no, driver_no, car_number, car_type, memo, oper_id, person_price, extract_rate, is_extract, lostcard_price, sale_discount, null);
        }
        
        public void UpdateRecordSheetAsync(string record_no, string reception_no, string agency_no, int person_num, string narrator_no, string driver_no, string car_number, string car_type, string memo, string oper_id, decimal person_price, decimal extract_rate, int is_extract, decimal lostcard_price, decimal sale_discount, object userState) {
            if ((this.UpdateRecordSheetOperationCompleted == null)) {
                this.UpdateRecordSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateRecordSheetOperationCompleted);
            }
            this.InvokeAsync("UpdateRecordSheet", new object[] {
                        record_no,
                        reception_no,
                        agency_no,
                        person_num,
                        narrator_no,
                        driver_no,
                        car_number,
                        car_type,
                        memo,
                        oper_id,
                        person_price,
                        extract_rate,
                        is_extract,
                        lostcard_price,
                        sale_discount}, this.UpdateRecordSheetOperationCompleted, userState);
        }
        
        private void OnUpdateRecordSheetOperationCompleted(object arg) {
            if ((this.UpdateRecordSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateRecordSheetCompleted(this, new UpdateRecordSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/StopRecordSheet", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool StopRecordSheet(string record_no, string branch_no, string oper_id) {
            string methodName = "StopRecordSheet";
            object[] results = this.Invoke(methodName, new object[] {
                        record_no,
                        branch_no,
                        oper_id});
            return ((bool)(results[0]));
        }
        
        public void StopRecordSheetAsync(string record_no, string branch_no, string oper_id) {
            this.StopRecordSheetAsync(record_no, branch_no, oper_id, null);
        }
        
        public void StopRecordSheetAsync(string record_no, string branch_no, string oper_id, object userState) {
            if ((this.StopRecordSheetOperationCompleted == null)) {
                this.StopRecordSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStopRecordSheetOperationCompleted);
            }
            this.InvokeAsync("StopRecordSheet", new object[] {
                        record_no,
                        branch_no,
                        oper_id}, this.StopRecordSheetOperationCompleted, userState);
        }
        
        private void OnStopRecordSheetOperationCompleted(object arg) {
            if ((this.StopRecordSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StopRecordSheetCompleted(this, new StopRecordSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/InsertRecordGuide", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertRecordGuide(string record_no, string guide_no, decimal other_fee) {
            string methodName = "InsertRecordGuide";
            object[] results = this.Invoke(methodName, new object[] {
                        record_no,
                        guide_no,
                        other_fee});
            return ((bool)(results[0]));
        }
        
        public void InsertRecordGuideAsync(string record_no, string guide_no, decimal other_fee) {
            this.InsertRecordGuideAsync(record_no, guide_no, other_fee, null);
        }
        
        public void InsertRecordGuideAsync(string record_no, string guide_no, decimal other_fee, object userState) {
            if ((this.InsertRecordGuideOperationCompleted == null)) {
                this.InsertRecordGuideOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertRecordGuideOperationCompleted);
            }
            this.InvokeAsync("InsertRecordGuide", new object[] {
                        record_no,
                        guide_no,
                        other_fee}, this.InsertRecordGuideOperationCompleted, userState);
        }
        
        private void OnInsertRecordGuideOperationCompleted(object arg) {
            if ((this.InsertRecordGuideCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertRecordGuideCompleted(this, new InsertRecordGuideCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/InsertGuideAgency", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertGuideAgency(string guide_no, string agency_no, string is_locate) {
            string methodName = "InsertGuideAgency";
            object[] results = this.Invoke(methodName, new object[] {
                        guide_no,
                        agency_no,
                        is_locate});
            return ((bool)(results[0]));
        }
        
        public void InsertGuideAgencyAsync(string guide_no, string agency_no, string is_locate) {
            this.InsertGuideAgencyAsync(guide_no, agency_no, is_locate, null);
        }
        
        public void InsertGuideAgencyAsync(string guide_no, string agency_no, string is_locate, object userState) {
            if ((this.InsertGuideAgencyOperationCompleted == null)) {
                this.InsertGuideAgencyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertGuideAgencyOperationCompleted);
            }
            this.InvokeAsync("InsertGuideAgency", new object[] {
                        guide_no,
                        agency_no,
                        is_locate}, this.InsertGuideAgencyOperationCompleted, userState);
        }
        
        private void OnInsertGuideAgencyOperationCompleted(object arg) {
            if ((this.InsertGuideAgencyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertGuideAgencyCompleted(this, new InsertGuideAgencyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/DeleteRecordGuide", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteRecordGuide(string record_no, string guide_no) {
            string methodName = "DeleteRecordGuide";
            object[] results = this.Invoke(methodName, new object[] {
                        record_no,
                        guide_no});
            return ((bool)(results[0]));
        }
        
        public void DeleteRecordGuideAsync(string record_no, string guide_no) {
            this.DeleteRecordGuideAsync(record_no, guide_no, null);
        }
        
        public void DeleteRecordGuideAsync(string record_no, string guide_no, object userState) {
            if ((this.DeleteRecordGuideOperationCompleted == null)) {
                this.DeleteRecordGuideOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteRecordGuideOperationCompleted);
            }
            this.InvokeAsync("DeleteRecordGuide", new object[] {
                        record_no,
                        guide_no}, this.DeleteRecordGuideOperationCompleted, userState);
        }
        
        private void OnDeleteRecordGuideOperationCompleted(object arg) {
            if ((this.DeleteRecordGuideCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteRecordGuideCompleted(this, new DeleteRecordGuideCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetProvinceList", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetProvinceList(string keyword) {
            string methodName = "GetProvinceList";
            object[] results = this.Invoke(methodName, new object[] {
                        keyword});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetProvinceListAsync(string keyword) {
            this.GetProvinceListAsync(keyword, null);
        }
        
        public void GetProvinceListAsync(string keyword, object userState) {
            if ((this.GetProvinceListOperationCompleted == null)) {
                this.GetProvinceListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProvinceListOperationCompleted);
            }
            this.InvokeAsync("GetProvinceList", new object[] {
                        keyword}, this.GetProvinceListOperationCompleted, userState);
        }
        
        private void OnGetProvinceListOperationCompleted(object arg) {
            if ((this.GetProvinceListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProvinceListCompleted(this, new GetProvinceListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetRecordListWithGuide", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRecordListWithGuide(string keyword, string branchNo, string operId, string operDate) {
            string methodName = "GetRecordListWithGuide";
            object[] results = this.Invoke(methodName, new object[] {
                        keyword,
                        branchNo,
                        operId,
                        operDate});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetRecordListWithGuideAsync(string keyword, string branchNo, string operId, string operDate) {
            this.GetRecordListWithGuideAsync(keyword, branchNo, operId, operDate, null);
        }
        
        public void GetRecordListWithGuideAsync(string keyword, string branchNo, string operId, string operDate, object userState) {
            if ((this.GetRecordListWithGuideOperationCompleted == null)) {
                this.GetRecordListWithGuideOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRecordListWithGuideOperationCompleted);
            }
            this.InvokeAsync("GetRecordListWithGuide", new object[] {
                        keyword,
                        branchNo,
                        operId,
                        operDate}, this.GetRecordListWithGuideOperationCompleted, userState);
        }
        
        private void OnGetRecordListWithGuideOperationCompleted(object arg) {
            if ((this.GetRecordListWithGuideCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRecordListWithGuideCompleted(this, new GetRecordListWithGuideCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/IsConsume", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsConsume(string record_no) {
            string methodName = "IsConsume";
            object[] results = this.Invoke(methodName, new object[] {
                        record_no});
            return ((bool)(results[0]));
        }
        
        public void IsConsumeAsync(string record_no) {
            this.IsConsumeAsync(record_no, null);
        }
        
        public void IsConsumeAsync(string record_no, object userState) {
            if ((this.IsConsumeOperationCompleted == null)) {
                this.IsConsumeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsConsumeOperationCompleted);
            }
            this.InvokeAsync("IsConsume", new object[] {
                        record_no}, this.IsConsumeOperationCompleted, userState);
        }
        
        private void OnIsConsumeOperationCompleted(object arg) {
            if ((this.IsConsumeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsConsumeCompleted(this, new IsConsumeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetPayWay", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPayWay(string keyword) {
            string methodName = "GetPayWay";
            object[] results = this.Invoke(methodName, new object[] {
                        keyword});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetPayWayAsync(string keyword) {
            this.GetPayWayAsync(keyword, null);
        }
        
        public void GetPayWayAsync(string keyword, object userState) {
            if ((this.GetPayWayOperationCompleted == null)) {
                this.GetPayWayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPayWayOperationCompleted);
            }
            this.InvokeAsync("GetPayWay", new object[] {
                        keyword}, this.GetPayWayOperationCompleted, userState);
        }
        
        private void OnGetPayWayOperationCompleted(object arg) {
            if ((this.GetPayWayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPayWayCompleted(this, new GetPayWayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetPayWayByWhere", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPayWayByWhere(string where) {
            string methodName = "GetPayWayByWhere";
            object[] results = this.Invoke(methodName, new object[] {
                        where});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetPayWayByWhereAsync(string where) {
            this.GetPayWayByWhereAsync(where, null);
        }
        
        public void GetPayWayByWhereAsync(string where, object userState) {
            if ((this.GetPayWayByWhereOperationCompleted == null)) {
                this.GetPayWayByWhereOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPayWayByWhereOperationCompleted);
            }
            this.InvokeAsync("GetPayWayByWhere", new object[] {
                        where}, this.GetPayWayByWhereOperationCompleted, userState);
        }
        
        private void OnGetPayWayByWhereOperationCompleted(object arg) {
            if ((this.GetPayWayByWhereCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPayWayByWhereCompleted(this, new GetPayWayByWhereCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/CheckReceptionNo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckReceptionNo(string reception_no) {
            string methodName = "CheckReceptionNo";
            object[] results = this.Invoke(methodName, new object[] {
                        reception_no});
            return ((bool)(results[0]));
        }
        
        public void CheckReceptionNoAsync(string reception_no) {
            this.CheckReceptionNoAsync(reception_no, null);
        }
        
        public void CheckReceptionNoAsync(string reception_no, object userState) {
            if ((this.CheckReceptionNoOperationCompleted == null)) {
                this.CheckReceptionNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckReceptionNoOperationCompleted);
            }
            this.InvokeAsync("CheckReceptionNo", new object[] {
                        reception_no}, this.CheckReceptionNoOperationCompleted, userState);
        }
        
        private void OnCheckReceptionNoOperationCompleted(object arg) {
            if ((this.CheckReceptionNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckReceptionNoCompleted(this, new CheckReceptionNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/IsExistNo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsExistNo(string no, string type, string branch_no) {
            string methodName = "IsExistNo";
            object[] results = this.Invoke(methodName, new object[] {
                        no,
                        type,
                        branch_no});
            return ((bool)(results[0]));
        }
        
        public void IsExistNoAsync(string no, string type, string branch_no) {
            this.IsExistNoAsync(no, type, branch_no, null);
        }
        
        public void IsExistNoAsync(string no, string type, string branch_no, object userState) {
            if ((this.IsExistNoOperationCompleted == null)) {
                this.IsExistNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsExistNoOperationCompleted);
            }
            this.InvokeAsync("IsExistNo", new object[] {
                        no,
                        type,
                        branch_no}, this.IsExistNoOperationCompleted, userState);
        }
        
        private void OnIsExistNoOperationCompleted(object arg) {
            if ((this.IsExistNoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsExistNoCompleted(this, new IsExistNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetSOSheetInfo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SO_Print_Info GetSOSheetInfo(string sheetNo) {
            string methodName = "GetSOSheetInfo";
            object[] results = this.Invoke(methodName, new object[] {
                        sheetNo});
            return ((SO_Print_Info)(results[0]));
        }
        
        public void GetSOSheetInfoAsync(string sheetNo) {
            this.GetSOSheetInfoAsync(sheetNo, null);
        }
        
        public void GetSOSheetInfoAsync(string sheetNo, object userState) {
            if ((this.GetSOSheetInfoOperationCompleted == null)) {
                this.GetSOSheetInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSOSheetInfoOperationCompleted);
            }
            this.InvokeAsync("GetSOSheetInfo", new object[] {
                        sheetNo}, this.GetSOSheetInfoOperationCompleted, userState);
        }
        
        private void OnGetSOSheetInfoOperationCompleted(object arg) {
            if ((this.GetSOSheetInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSOSheetInfoCompleted(this, new GetSOSheetInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/GetPISheetInfo", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PI_Print_Info GetPISheetInfo(string sheetNo) {
            string methodName = "GetPISheetInfo";
            object[] results = this.Invoke(methodName, new object[] {
                        sheetNo});
            return ((PI_Print_Info)(results[0]));
        }
        
        public void GetPISheetInfoAsync(string sheetNo) {
            this.GetPISheetInfoAsync(sheetNo, null);
        }
        
        public void GetPISheetInfoAsync(string sheetNo, object userState) {
            if ((this.GetPISheetInfoOperationCompleted == null)) {
                this.GetPISheetInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPISheetInfoOperationCompleted);
            }
            this.InvokeAsync("GetPISheetInfo", new object[] {
                        sheetNo}, this.GetPISheetInfoOperationCompleted, userState);
        }
        
        private void OnGetPISheetInfoOperationCompleted(object arg) {
            if ((this.GetPISheetInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPISheetInfoCompleted(this, new GetPISheetInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ishop4.evmetor.com.cn/UpdateOrderState", RequestNamespace="http://ishop4.evmetor.com.cn/", ResponseNamespace="http://ishop4.evmetor.com.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateOrderState(string funcName, string online_billno, string businessType, string reason, string offline_branchNo, ref string errMsg, ref string errStatus, bool isDemo) {
            string methodName = "UpdateOrderState";
            object[] results = this.Invoke(methodName, new object[] {
                        funcName,
                        online_billno,
                        businessType,
                        reason,
                        offline_branchNo,
                        errMsg,
                        errStatus,
                        isDemo});
            errMsg = ((string)(results[1]));
            errStatus = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        public void UpdateOrderStateAsync(string funcName, string online_billno, string businessType, string reason, string offline_branchNo, string errMsg, string errStatus, bool isDemo) {
            this.UpdateOrderStateAsync(funcName, online_billno, businessType, reason, offline_branchNo, errMsg, errStatus, isDemo, null);
        }
        
        public void UpdateOrderStateAsync(string funcName, string online_billno, string businessType, string reason, string offline_branchNo, string errMsg, string errStatus, bool isDemo, object userState) {
            if ((this.UpdateOrderStateOperationCompleted == null)) {
                this.UpdateOrderStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateOrderStateOperationCompleted);
            }
            this.InvokeAsync("UpdateOrderState", new object[] {
                        funcName,
                        online_billno,
                        businessType,
                        reason,
                        offline_branchNo,
                        errMsg,
                        errStatus,
                        isDemo}, this.UpdateOrderStateOperationCompleted, userState);
        }
        
        private void OnUpdateOrderStateOperationCompleted(object arg) {
            if ((this.UpdateOrderStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateOrderStateCompleted(this, new UpdateOrderStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
