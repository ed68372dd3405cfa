namespace POSUpdate.WebServicePosInfo {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntityDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseSheetDetailDTO))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PosServiceSoap", Namespace="http://posservice.example/")]
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetDYSheetListOfCJ", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDYSheetListOfCJ(string BranchNO, string SheetNO, int Status, System.DateTime StartDate, System.DateTime EndDate) {
            object[] results = this.Invoke("GetDYSheetListOfCJ", new object[] {
                        BranchNO,
                        SheetNO,
                        Status,
                        StartDate,
                        EndDate});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetDYSheetListOfCJAsync(string BranchNO, string SheetNO, int Status, System.DateTime StartDate, System.DateTime EndDate) {
            this.GetDYSheetListOfCJAsync(BranchNO, SheetNO, Status, StartDate, EndDate, null);
        }
        
        /// <remarks/>
        public void GetDYSheetListOfCJAsync(string BranchNO, string SheetNO, int Status, System.DateTime StartDate, System.DateTime EndDate, object userState) {
            if ((this.GetDYSheetListOfCJOperationCompleted == null)) {
                this.GetDYSheetListOfCJOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDYSheetListOfCJOperationCompleted);
            }
            this.InvokeAsync("GetDYSheetListOfCJ", new object[] {
                        BranchNO,
                        SheetNO,
                        Status,
                        StartDate,
                        EndDate}, this.GetDYSheetListOfCJOperationCompleted, userState);
        }
        
        private void OnGetDYSheetListOfCJOperationCompleted(object arg) {
            if ((this.GetDYSheetListOfCJCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDYSheetListOfCJCompleted(this, new GetDYSheetListOfCJCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetAPSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public t_im_sheet_master GetAPSheet(string SheetNO, ref System.Data.DataTable DetailList) {
            object[] results = this.Invoke("GetAPSheet", new object[] {
                        SheetNO,
                        DetailList});
            DetailList = ((System.Data.DataTable)(results[1]));
            return ((t_im_sheet_master)(results[0]));
        }
        
        /// <remarks/>
        public void GetAPSheetAsync(string SheetNO, System.Data.DataTable DetailList) {
            this.GetAPSheetAsync(SheetNO, DetailList, null);
        }
        
        /// <remarks/>
        public void GetAPSheetAsync(string SheetNO, System.Data.DataTable DetailList, object userState) {
            if ((this.GetAPSheetOperationCompleted == null)) {
                this.GetAPSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAPSheetOperationCompleted);
            }
            this.InvokeAsync("GetAPSheet", new object[] {
                        SheetNO,
                        DetailList}, this.GetAPSheetOperationCompleted, userState);
        }
        
        private void OnGetAPSheetOperationCompleted(object arg) {
            if ((this.GetAPSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAPSheetCompleted(this, new GetAPSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetDYSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public t_pm_sheet_master GetDYSheet(string SheetNO, ref System.Data.DataTable DetailList) {
            object[] results = this.Invoke("GetDYSheet", new object[] {
                        SheetNO,
                        DetailList});
            DetailList = ((System.Data.DataTable)(results[1]));
            return ((t_pm_sheet_master)(results[0]));
        }
        
        /// <remarks/>
        public void GetDYSheetAsync(string SheetNO, System.Data.DataTable DetailList) {
            this.GetDYSheetAsync(SheetNO, DetailList, null);
        }
        
        /// <remarks/>
        public void GetDYSheetAsync(string SheetNO, System.Data.DataTable DetailList, object userState) {
            if ((this.GetDYSheetOperationCompleted == null)) {
                this.GetDYSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDYSheetOperationCompleted);
            }
            this.InvokeAsync("GetDYSheet", new object[] {
                        SheetNO,
                        DetailList}, this.GetDYSheetOperationCompleted, userState);
        }
        
        private void OnGetDYSheetOperationCompleted(object arg) {
            if ((this.GetDYSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDYSheetCompleted(this, new GetDYSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/UpDYSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpDYSheet(t_pm_sheet_master mod) {
            object[] results = this.Invoke("UpDYSheet", new object[] {
                        mod});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpDYSheetAsync(t_pm_sheet_master mod) {
            this.UpDYSheetAsync(mod, null);
        }
        
        /// <remarks/>
        public void UpDYSheetAsync(t_pm_sheet_master mod, object userState) {
            if ((this.UpDYSheetOperationCompleted == null)) {
                this.UpDYSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpDYSheetOperationCompleted);
            }
            this.InvokeAsync("UpDYSheet", new object[] {
                        mod}, this.UpDYSheetOperationCompleted, userState);
        }
        
        private void OnUpDYSheetOperationCompleted(object arg) {
            if ((this.UpDYSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpDYSheetCompleted(this, new UpDYSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/UpAPSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpAPSheet(t_im_sheet_master mod) {
            object[] results = this.Invoke("UpAPSheet", new object[] {
                        mod});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpAPSheetAsync(t_im_sheet_master mod) {
            this.UpAPSheetAsync(mod, null);
        }
        
        /// <remarks/>
        public void UpAPSheetAsync(t_im_sheet_master mod, object userState) {
            if ((this.UpAPSheetOperationCompleted == null)) {
                this.UpAPSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpAPSheetOperationCompleted);
            }
            this.InvokeAsync("UpAPSheet", new object[] {
                        mod}, this.UpAPSheetOperationCompleted, userState);
        }
        
        private void OnUpAPSheetOperationCompleted(object arg) {
            if ((this.UpAPSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpAPSheetCompleted(this, new UpAPSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/ApproveSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ApproveSheet(string TransNO, string SheetNO, string OperID) {
            object[] results = this.Invoke("ApproveSheet", new object[] {
                        TransNO,
                        SheetNO,
                        OperID});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ApproveSheetAsync(string TransNO, string SheetNO, string OperID) {
            this.ApproveSheetAsync(TransNO, SheetNO, OperID, null);
        }
        
        /// <remarks/>
        public void ApproveSheetAsync(string TransNO, string SheetNO, string OperID, object userState) {
            if ((this.ApproveSheetOperationCompleted == null)) {
                this.ApproveSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApproveSheetOperationCompleted);
            }
            this.InvokeAsync("ApproveSheet", new object[] {
                        TransNO,
                        SheetNO,
                        OperID}, this.ApproveSheetOperationCompleted, userState);
        }
        
        private void OnApproveSheetOperationCompleted(object arg) {
            if ((this.ApproveSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApproveSheetCompleted(this, new ApproveSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/DelSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DelSheet(string TransNO, string SheetNO) {
            object[] results = this.Invoke("DelSheet", new object[] {
                        TransNO,
                        SheetNO});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DelSheetAsync(string TransNO, string SheetNO) {
            this.DelSheetAsync(TransNO, SheetNO, null);
        }
        
        /// <remarks/>
        public void DelSheetAsync(string TransNO, string SheetNO, object userState) {
            if ((this.DelSheetOperationCompleted == null)) {
                this.DelSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDelSheetOperationCompleted);
            }
            this.InvokeAsync("DelSheet", new object[] {
                        TransNO,
                        SheetNO}, this.DelSheetOperationCompleted, userState);
        }
        
        private void OnDelSheetOperationCompleted(object arg) {
            if ((this.DelSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DelSheetCompleted(this, new DelSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/AfterDeleteByDY", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AfterDeleteByDY(string sheetNo, string operId, string branchNo, string computer_name) {
            object[] results = this.Invoke("AfterDeleteByDY", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        computer_name});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void AfterDeleteByDYAsync(string sheetNo, string operId, string branchNo, string computer_name) {
            this.AfterDeleteByDYAsync(sheetNo, operId, branchNo, computer_name, null);
        }
        
        /// <remarks/>
        public void AfterDeleteByDYAsync(string sheetNo, string operId, string branchNo, string computer_name, object userState) {
            if ((this.AfterDeleteByDYOperationCompleted == null)) {
                this.AfterDeleteByDYOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAfterDeleteByDYOperationCompleted);
            }
            this.InvokeAsync("AfterDeleteByDY", new object[] {
                        sheetNo,
                        operId,
                        branchNo,
                        computer_name}, this.AfterDeleteByDYOperationCompleted, userState);
        }
        
        private void OnAfterDeleteByDYOperationCompleted(object arg) {
            if ((this.AfterDeleteByDYCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AfterDeleteByDYCompleted(this, new AfterDeleteByDYCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/AddDYSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddDYSheet(t_pm_sheet_master sheetModel) {
            object[] results = this.Invoke("AddDYSheet", new object[] {
                        sheetModel});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void AddDYSheetAsync(t_pm_sheet_master sheetModel) {
            this.AddDYSheetAsync(sheetModel, null);
        }
        
        /// <remarks/>
        public void AddDYSheetAsync(t_pm_sheet_master sheetModel, object userState) {
            if ((this.AddDYSheetOperationCompleted == null)) {
                this.AddDYSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddDYSheetOperationCompleted);
            }
            this.InvokeAsync("AddDYSheet", new object[] {
                        sheetModel}, this.AddDYSheetOperationCompleted, userState);
        }
        
        private void OnAddDYSheetOperationCompleted(object arg) {
            if ((this.AddDYSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddDYSheetCompleted(this, new AddDYSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/AddAPSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddAPSheet(t_im_sheet_master sheetModel) {
            object[] results = this.Invoke("AddAPSheet", new object[] {
                        sheetModel});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void AddAPSheetAsync(t_im_sheet_master sheetModel) {
            this.AddAPSheetAsync(sheetModel, null);
        }
        
        /// <remarks/>
        public void AddAPSheetAsync(t_im_sheet_master sheetModel, object userState) {
            if ((this.AddAPSheetOperationCompleted == null)) {
                this.AddAPSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddAPSheetOperationCompleted);
            }
            this.InvokeAsync("AddAPSheet", new object[] {
                        sheetModel}, this.AddAPSheetOperationCompleted, userState);
        }
        
        private void OnAddAPSheetOperationCompleted(object arg) {
            if ((this.AddAPSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddAPSheetCompleted(this, new AddAPSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/InFillTendInfo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string InFillTendInfo(t_rm_tend_vip_conver_master mod, t_rm_tend_vip_conver_detail[] detailList) {
            object[] results = this.Invoke("InFillTendInfo", new object[] {
                        mod,
                        detailList});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void InFillTendInfoAsync(t_rm_tend_vip_conver_master mod, t_rm_tend_vip_conver_detail[] detailList) {
            this.InFillTendInfoAsync(mod, detailList, null);
        }
        
        /// <remarks/>
        public void InFillTendInfoAsync(t_rm_tend_vip_conver_master mod, t_rm_tend_vip_conver_detail[] detailList, object userState) {
            if ((this.InFillTendInfoOperationCompleted == null)) {
                this.InFillTendInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInFillTendInfoOperationCompleted);
            }
            this.InvokeAsync("InFillTendInfo", new object[] {
                        mod,
                        detailList}, this.InFillTendInfoOperationCompleted, userState);
        }
        
        private void OnInFillTendInfoOperationCompleted(object arg) {
            if ((this.InFillTendInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InFillTendInfoCompleted(this, new InFillTendInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/UpFillTendInfo", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpFillTendInfo(t_rm_tend_vip_conver_master mod, t_rm_tend_vip_conver_detail[] detailList) {
            object[] results = this.Invoke("UpFillTendInfo", new object[] {
                        mod,
                        detailList});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpFillTendInfoAsync(t_rm_tend_vip_conver_master mod, t_rm_tend_vip_conver_detail[] detailList) {
            this.UpFillTendInfoAsync(mod, detailList, null);
        }
        
        /// <remarks/>
        public void UpFillTendInfoAsync(t_rm_tend_vip_conver_master mod, t_rm_tend_vip_conver_detail[] detailList, object userState) {
            if ((this.UpFillTendInfoOperationCompleted == null)) {
                this.UpFillTendInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpFillTendInfoOperationCompleted);
            }
            this.InvokeAsync("UpFillTendInfo", new object[] {
                        mod,
                        detailList}, this.UpFillTendInfoOperationCompleted, userState);
        }
        
        private void OnUpFillTendInfoOperationCompleted(object arg) {
            if ((this.UpFillTendInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpFillTendInfoCompleted(this, new UpFillTendInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/AppTendSheet", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AppTendSheet(string SheetNO, string confirm_man) {
            object[] results = this.Invoke("AppTendSheet", new object[] {
                        SheetNO,
                        confirm_man});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AppTendSheetAsync(string SheetNO, string confirm_man) {
            this.AppTendSheetAsync(SheetNO, confirm_man, null);
        }
        
        /// <remarks/>
        public void AppTendSheetAsync(string SheetNO, string confirm_man, object userState) {
            if ((this.AppTendSheetOperationCompleted == null)) {
                this.AppTendSheetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAppTendSheetOperationCompleted);
            }
            this.InvokeAsync("AppTendSheet", new object[] {
                        SheetNO,
                        confirm_man}, this.AppTendSheetOperationCompleted, userState);
        }
        
        private void OnAppTendSheetOperationCompleted(object arg) {
            if ((this.AppTendSheetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AppTendSheetCompleted(this, new AppTendSheetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetTendVipInfoList", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetTendVipInfoList(string card_id, string card_no) {
            object[] results = this.Invoke("GetTendVipInfoList", new object[] {
                        card_id,
                        card_no});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetTendVipInfoListAsync(string card_id, string card_no) {
            this.GetTendVipInfoListAsync(card_id, card_no, null);
        }
        
        /// <remarks/>
        public void GetTendVipInfoListAsync(string card_id, string card_no, object userState) {
            if ((this.GetTendVipInfoListOperationCompleted == null)) {
                this.GetTendVipInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTendVipInfoListOperationCompleted);
            }
            this.InvokeAsync("GetTendVipInfoList", new object[] {
                        card_id,
                        card_no}, this.GetTendVipInfoListOperationCompleted, userState);
        }
        
        private void OnGetTendVipInfoListOperationCompleted(object arg) {
            if ((this.GetTendVipInfoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTendVipInfoListCompleted(this, new GetTendVipInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GeteShop5TendVipInfoList", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GeteShop5TendVipInfoList(string card_id, string card_no, bool isContainOverdue) {
            object[] results = this.Invoke("GeteShop5TendVipInfoList", new object[] {
                        card_id,
                        card_no,
                        isContainOverdue});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GeteShop5TendVipInfoListAsync(string card_id, string card_no, bool isContainOverdue) {
            this.GeteShop5TendVipInfoListAsync(card_id, card_no, isContainOverdue, null);
        }
        
        /// <remarks/>
        public void GeteShop5TendVipInfoListAsync(string card_id, string card_no, bool isContainOverdue, object userState) {
            if ((this.GeteShop5TendVipInfoListOperationCompleted == null)) {
                this.GeteShop5TendVipInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGeteShop5TendVipInfoListOperationCompleted);
            }
            this.InvokeAsync("GeteShop5TendVipInfoList", new object[] {
                        card_id,
                        card_no,
                        isContainOverdue}, this.GeteShop5TendVipInfoListOperationCompleted, userState);
        }
        
        private void OnGeteShop5TendVipInfoListOperationCompleted(object arg) {
            if ((this.GeteShop5TendVipInfoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GeteShop5TendVipInfoListCompleted(this, new GeteShop5TendVipInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GetTendVipInfoListOfSearch", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetTendVipInfoListOfSearch(string card_id, string condition) {
            object[] results = this.Invoke("GetTendVipInfoListOfSearch", new object[] {
                        card_id,
                        condition});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetTendVipInfoListOfSearchAsync(string card_id, string condition) {
            this.GetTendVipInfoListOfSearchAsync(card_id, condition, null);
        }
        
        /// <remarks/>
        public void GetTendVipInfoListOfSearchAsync(string card_id, string condition, object userState) {
            if ((this.GetTendVipInfoListOfSearchOperationCompleted == null)) {
                this.GetTendVipInfoListOfSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTendVipInfoListOfSearchOperationCompleted);
            }
            this.InvokeAsync("GetTendVipInfoListOfSearch", new object[] {
                        card_id,
                        condition}, this.GetTendVipInfoListOfSearchOperationCompleted, userState);
        }
        
        private void OnGetTendVipInfoListOfSearchOperationCompleted(object arg) {
            if ((this.GetTendVipInfoListOfSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTendVipInfoListOfSearchCompleted(this, new GetTendVipInfoListOfSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://posservice.example/GeteShop5TendVipInfoListOfSearch", RequestNamespace="http://posservice.example/", ResponseNamespace="http://posservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GeteShop5TendVipInfoListOfSearch(string card_id, string condition, bool isContainOverdue) {
            object[] results = this.Invoke("GeteShop5TendVipInfoListOfSearch", new object[] {
                        card_id,
                        condition,
                        isContainOverdue});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GeteShop5TendVipInfoListOfSearchAsync(string card_id, string condition, bool isContainOverdue) {
            this.GeteShop5TendVipInfoListOfSearchAsync(card_id, condition, isContainOverdue, null);
        }
        
        /// <remarks/>
        public void GeteShop5TendVipInfoListOfSearchAsync(string card_id, string condition, bool isContainOverdue, object userState) {
            if ((this.GeteShop5TendVipInfoListOfSearchOperationCompleted == null)) {
                this.GeteShop5TendVipInfoListOfSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGeteShop5TendVipInfoListOfSearchOperationCompleted);
            }
            this.InvokeAsync("GeteShop5TendVipInfoListOfSearch", new object[] {
                        card_id,
                        condition,
                        isContainOverdue}, this.GeteShop5TendVipInfoListOfSearchOperationCompleted, userState);
        }
        
        private void OnGeteShop5TendVipInfoListOfSearchOperationCompleted(object arg) {
            if ((this.GeteShop5TendVipInfoListOfSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GeteShop5TendVipInfoListOfSearchCompleted(this, new GeteShop5TendVipInfoListOfSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
