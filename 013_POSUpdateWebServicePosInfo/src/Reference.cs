namespace POSUpdate.WebServicePosInfo {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class PosService {
        
        /// <remarks/>
        private void OnCheckVipTypeIsValidByCardIdOperationCompleted(object arg) {
            if ((this.wa != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wa(this, new CheckVipTypeIsValidByCardIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/CheckVipTypeIsValidByCards", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable CheckVipTypeIsValidByCards(System.Data.DataTable dtCards, bool isManageByArea, string branchNo) {
            object[] results = this.Invoke("CheckVipTypeIsValidByCards", new object[] {
                        dtCards,
                        isManageByArea,
                        branchNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void CheckVipTypeIsValidByCardsAsync(System.Data.DataTable dtCards, bool isManageByArea, string branchNo) {
            this.CheckVipTypeIsValidByCardsAsync(dtCards, isManageByArea, branchNo, null);
        }
        
        /// <remarks/>
        public void CheckVipTypeIsValidByCardsAsync(System.Data.DataTable dtCards, bool isManageByArea, string branchNo, object userState) {
            if ((this.CheckVipTypeIsValidByCardsOperationCompleted == null)) {
                this.CheckVipTypeIsValidByCardsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckVipTypeIsValidByCardsOperationCompleted);
            }
            this.InvokeAsync("CheckVipTypeIsValidByCards", new object[] {
                        dtCards,
                        isManageByArea,
                        branchNo}, this.CheckVipTypeIsValidByCardsOperationCompleted, userState);
        }
        
        private void OnCheckVipTypeIsValidByCardsOperationCompleted(object arg) {
            if ((this.wb != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wb(this, new CheckVipTypeIsValidByCardsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetVipCardInfoByOthers", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVipCardInfoByOthers(string whereVar, int type) {
            object[] results = this.Invoke("GetVipCardInfoByOthers", new object[] {
                        whereVar,
                        type});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetVipCardInfoByOthersAsync(string whereVar, int type) {
            this.GetVipCardInfoByOthersAsync(whereVar, type, null);
        }
        
        /// <remarks/>
        public void GetVipCardInfoByOthersAsync(string whereVar, int type, object userState) {
            if ((this.GetVipCardInfoByOthersOperationCompleted == null)) {
                this.GetVipCardInfoByOthersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVipCardInfoByOthersOperationCompleted);
            }
            this.InvokeAsync("GetVipCardInfoByOthers", new object[] {
                        whereVar,
                        type}, this.GetVipCardInfoByOthersOperationCompleted, userState);
        }
        
        private void OnGetVipCardInfoByOthersOperationCompleted(object arg) {
            if ((this.wc != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wc(this, new GetVipCardInfoByOthersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/SavCardUpdatePass", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SavCardUpdatePass(string cardNo, string cardId, string oldPass, string newPass, ref string mess) {
            object[] results = this.Invoke("SavCardUpdatePass", new object[] {
                        cardNo,
                        cardId,
                        oldPass,
                        newPass,
                        mess});
            mess = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SavCardUpdatePassAsync(string cardNo, string cardId, string oldPass, string newPass, string mess) {
            this.SavCardUpdatePassAsync(cardNo, cardId, oldPass, newPass, mess, null);
        }
        
        /// <remarks/>
        public void SavCardUpdatePassAsync(string cardNo, string cardId, string oldPass, string newPass, string mess, object userState) {
            if ((this.SavCardUpdatePassOperationCompleted == null)) {
                this.SavCardUpdatePassOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavCardUpdatePassOperationCompleted);
            }
            this.InvokeAsync("SavCardUpdatePass", new object[] {
                        cardNo,
                        cardId,
                        oldPass,
                        newPass,
                        mess}, this.SavCardUpdatePassOperationCompleted, userState);
        }
        
        private void OnSavCardUpdatePassOperationCompleted(object arg) {
            if ((this.wd != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wd(this, new SavCardUpdatePassCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetGoodsByVip", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetGoodsByVip(string branchNo, decimal vipNum) {
            object[] results = this.Invoke("GetGoodsByVip", new object[] {
                        branchNo,
                        vipNum});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetGoodsByVipAsync(string branchNo, decimal vipNum) {
            this.GetGoodsByVipAsync(branchNo, vipNum, null);
        }
        
        /// <remarks/>
        public void GetGoodsByVipAsync(string branchNo, decimal vipNum, object userState) {
            if ((this.GetGoodsByVipOperationCompleted == null)) {
                this.GetGoodsByVipOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGoodsByVipOperationCompleted);
            }
            this.InvokeAsync("GetGoodsByVip", new object[] {
                        branchNo,
                        vipNum}, this.GetGoodsByVipOperationCompleted, userState);
        }
        
        private void OnGetGoodsByVipOperationCompleted(object arg) {
            if ((this.we != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.we(this, new GetGoodsByVipCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/AddScore", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddScore(t_rm_vip_info model, decimal add_score) {
            object[] results = this.Invoke("AddScore", new object[] {
                        model,
                        add_score});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void AddScoreAsync(t_rm_vip_info model, decimal add_score) {
            this.AddScoreAsync(model, add_score, null);
        }
        
        /// <remarks/>
        public void AddScoreAsync(t_rm_vip_info model, decimal add_score, object userState) {
            if ((this.AddScoreOperationCompleted == null)) {
                this.AddScoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddScoreOperationCompleted);
            }
            this.InvokeAsync("AddScore", new object[] {
                        model,
                        add_score}, this.AddScoreOperationCompleted, userState);
        }
        
        private void OnAddScoreOperationCompleted(object arg) {
            if ((this.wf != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wf(this, new AddScoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetValueTendByVipNo", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetValueTendByVipNo(string cardNo) {
            object[] results = this.Invoke("GetValueTendByVipNo", new object[] {
                        cardNo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetValueTendByVipNoAsync(string cardNo) {
            this.GetValueTendByVipNoAsync(cardNo, null);
        }
        
        /// <remarks/>
        public void GetValueTendByVipNoAsync(string cardNo, object userState) {
            if ((this.GetValueTendByVipNoOperationCompleted == null)) {
                this.GetValueTendByVipNoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetValueTendByVipNoOperationCompleted);
            }
            this.InvokeAsync("GetValueTendByVipNo", new object[] {
                        cardNo}, this.GetValueTendByVipNoOperationCompleted, userState);
        }
        
        private void OnGetValueTendByVipNoOperationCompleted(object arg) {
            if ((this.wg != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wg(this, new GetValueTendByVipNoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/GetValueTendByVipNoIsExpired", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetValueTendByVipNoIsExpired(string cardNo, bool isExpired) {
            object[] results = this.Invoke("GetValueTendByVipNoIsExpired", new object[] {
                        cardNo,
                        isExpired});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetValueTendByVipNoIsExpiredAsync(string cardNo, bool isExpired) {
            this.GetValueTendByVipNoIsExpiredAsync(cardNo, isExpired, null);
        }
        
        /// <remarks/>
        public void GetValueTendByVipNoIsExpiredAsync(string cardNo, bool isExpired, object userState) {
            if ((this.GetValueTendByVipNoIsExpiredOperationCompleted == null)) {
                this.GetValueTendByVipNoIsExpiredOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetValueTendByVipNoIsExpiredOperationCompleted);
            }
            this.InvokeAsync("GetValueTendByVipNoIsExpired", new object[] {
                        cardNo,
                        isExpired}, this.GetValueTendByVipNoIsExpiredOperationCompleted, userState);
        }
        
        private void OnGetValueTendByVipNoIsExpiredOperationCompleted(object arg) {
            if ((this.wh != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wh(this, new GetValueTendByVipNoIsExpiredCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/CheckDelTendVip", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CheckDelTendVip(string cardId, string itemNo) {
            object[] results = this.Invoke("CheckDelTendVip", new object[] {
                        cardId,
                        itemNo});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void CheckDelTendVipAsync(string cardId, string itemNo) {
            this.CheckDelTendVipAsync(cardId, itemNo, null);
        }
        
        /// <remarks/>
        public void CheckDelTendVipAsync(string cardId, string itemNo, object userState) {
            if ((this.CheckDelTendVipOperationCompleted == null)) {
                this.CheckDelTendVipOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckDelTendVipOperationCompleted);
            }
            this.InvokeAsync("CheckDelTendVip", new object[] {
                        cardId,
                        itemNo}, this.CheckDelTendVipOperationCompleted, userState);
        }
        
        private void OnCheckDelTendVipOperationCompleted(object arg) {
            if ((this.wi != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wi(this, new CheckDelTendVipCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://pos-service.example/UpTendVipInfo", RequestNamespace="http://pos-service.example/", ResponseNamespace="http://pos-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpTendVipInfo(string card_id, t_rm_tend_vip_info[] mod) {
            object[] results = this.Invoke("UpTendVipInfo", new object[] {
                        card_id,
                        mod});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpTendVipInfoAsync(string card_id, t_rm_tend_vip_info[] mod) {
            this.UpTendVipInfoAsync(card_id, mod, null);
        }
        
        /// <remarks/>
        public void UpTendVipInfoAsync(string card_id, t_rm_tend_vip_info[] mod, object userState) {
            if ((this.UpTendVipInfoOperationCompleted == null)) {
                this.UpTendVipInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpTendVipInfoOperationCompleted);
            }
            this.InvokeAsync("UpTendVipInfo", new object[] {
                        card_id,
                        mod}, this.UpTendVipInfoOperationCompleted, userState);
        }
        
        private void OnUpTendVipInfoOperationCompleted(object arg) {
            if ((this.wj != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wj(this, new UpTendVipInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pos-service.example/")]
    public class t_rm_vip_stored {
        
        private string package_noField;
        
        private string flow_idField;
        
        private System.Nullable<int> bonus_typeField;
        
        private System.Nullable<decimal> bonus_valueField;
        
        private decimal one_priceField;
        
        private int sp_flagField;
        
        private string sheet_noField;
        
        private string branch_noField;
        
        private string server_type_codeField;
        
        private string code_nameField;
        
        private string server_noField;
        
        private string server_nameField;
        
        private int tot_numField;
        
        private System.Nullable<decimal> tot_moneyField;
        
        private System.Nullable<decimal> real_moneyField;
        
        private System.Nullable<decimal> fav_moneyField;
        
        private System.Nullable<decimal> ret_numField;
        
        private System.Nullable<decimal> ret_moneyField;
        
        private string sale_manField;
        
        private string sale_nameField;
        
        private string approve_flagField;
        
        private string oper_idField;
        
        private System.Nullable<System.DateTime> oper_dateField;
        
        private string confirm_manField;
        
        private System.Nullable<System.DateTime> approve_dateField;
        
        private string memoField;
        
        private string cust_noField;
        
        private string cust_nameField;
        
        private System.Nullable<System.DateTime> valid_dateField;
        
        private System.Nullable<decimal> valid_daysField;
        
        private string tel_noField;
        
        private string card_idField;
        
        private string pay_wayField;
        
        private string stored_flagField;
        
        private System.Nullable<decimal> send_numField;
        
        private string otherField;
        
        private string send_flownoField;
        
        private string memo1Field;
        
        private System.Nullable<decimal> cost_amtField;
        
        /// <remarks/>
        public string package_no {
            get {
                return this.package_noField;
            }
            set {
                this.package_noField = value;
            }
        }
        
        /// <remarks/>
        public string flow_id {
            get {
                return this.flow_idField;
            }
            set {
                this.flow_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> bonus_type {
            get {
                return this.bonus_typeField;
            }
            set {
                this.bonus_typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> bonus_value {
            get {
                return this.bonus_valueField;
            }
            set {
                this.bonus_valueField = value;
            }
        }
        
        /// <remarks/>
        public decimal one_price {
            get {
                return this.one_priceField;
            }
            set {
                this.one_priceField = value;
            }
        }
        
        /// <remarks/>
        public int sp_flag {
            get {
                return this.sp_flagField;
            }
            set {
                this.sp_flagField = value;
            }
        }
        
        /// <remarks/>
        public string sheet_no {
            get {
                return this.sheet_noField;
            }
            set {
                this.sheet_noField = value;
            }
        }
        
        /// <remarks/>
        public string branch_no {
            get {
                return this.branch_noField;
            }
            set {
                this.branch_noField = value;
            }
        }
        
        /// <remarks/>
        public string server_type_code {
            get {
                return this.server_type_codeField;
            }
            set {
                this.server_type_codeField = value;
            }
        }
        
        /// <remarks/>
        public string code_name {
            get {
                return this.code_nameField;
            }
            set {
                this.code_nameField = value;
            }
        }
        
        /// <remarks/>
        public string server_no {
            get {
                return this.server_noField;
            }
            set {
                this.server_noField = value;
            }
        }
        
        /// <remarks/>
        public string server_name {
            get {
                return this.server_nameField;
            }
            set {
                this.server_nameField = value;
            }
        }
        
        /// <remarks/>
        public int tot_num {
            get {
                return this.tot_numField;
            }
            set {
                this.tot_numField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> tot_money {
            get {
                return this.tot_moneyField;
            }
            set {
                this.tot_moneyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> real_money {
            get {
                return this.real_moneyField;
            }
            set {
                this.real_moneyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> fav_money {
            get {
                return this.fav_moneyField;
            }
            set {
                this.fav_moneyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ret_num {
            get {
                return this.ret_numField;
            }
            set {
                this.ret_numField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ret_money {
            get {
                return this.ret_moneyField;
            }
            set {
                this.ret_moneyField = value;
            }
        }
        
        /// <remarks/>
        public string sale_man {
            get {
                return this.sale_manField;
            }
            set {
                this.sale_manField = value;
            }
        }
        
        /// <remarks/>
        public string sale_name {
            get {
                return this.sale_nameField;
            }
            set {
                this.sale_nameField = value;
            }
        }
        
        /// <remarks/>
        public string approve_flag {
            get {
                return this.approve_flagField;
            }
            set {
                this.approve_flagField = value;
            }
        }
        
        /// <remarks/>
        public string oper_id {
            get {
                return this.oper_idField;
            }
            set {
                this.oper_idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> oper_date {
            get {
                return this.oper_dateField;
            }
            set {
                this.oper_dateField = value;
            }
        }
        
        /// <remarks/>
        public string confirm_man {
            get {
                return this.confirm_manField;
            }
            set {
                this.confirm_manField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> approve_date {
            get {
                return this.approve_dateField;
            }
            set {
                this.approve_dateField = value;
            }
        }
        
        /// <remarks/>
        public string memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
            }
        }
        
        /// <remarks/>
        public string cust_no {
            get {
                return this.cust_noField;
            }
            set {
                this.cust_noField = value;
            }
        }
        
        /// <remarks/>
        public string cust_name {
            get {
                return this.cust_nameField;
            }
            set {
                this.cust_nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> valid_date {
            get {
                return this.valid_dateField;
            }
            set {
                this.valid_dateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> valid_days {
            get {
                return this.valid_daysField;
            }
            set {
                this.valid_daysField = value;
            }
        }
        
        /// <remarks/>
        public string tel_no {
            get {
                return this.tel_noField;
            }
            set {
                this.tel_noField = value;
            }
        }
        
        /// <remarks/>
        public string card_id {
            get {
                return this.card_idField;
            }
            set {
                this.card_idField = value;
            }
        }
        
        /// <remarks/>
        public string pay_way {
            get {
                return this.pay_wayField;
            }
            set {
                this.pay_wayField = value;
            }
        }
        
        /// <remarks/>
        public string stored_flag {
            get {
                return this.stored_flagField;
            }
            set {
                this.stored_flagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> send_num {
            get {
                return this.send_numField;
            }
            set {
                this.send_numField = value;
            }
        }
        
        /// <remarks/>
        public string other {
            get {
                return this.otherField;
            }
            set {
                this.otherField = value;
            }
        }
        
        /// <remarks/>
        public string send_flowno {
            get {
                return this.send_flownoField;
            }
            set {
                this.send_flownoField = value;
            }
        }
        
        /// <remarks/>
        public string memo1 {
            get {
                return this.memo1Field;
            }
            set {
                this.memo1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> cost_amt {
            get {
                return this.cost_amtField;
            }
            set {
                this.cost_amtField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pos-service.example/")]
    public class t_rm_tend_vip_info {
        
        private string card_idField;
        
        private string card_noField;
        
        private string item_noField;
        
        private System.Nullable<decimal> limit_qtyField;
        
        private System.Nullable<decimal> real_qtyField;
        
        private System.Nullable<decimal> sale_priceField;
        
        private System.Nullable<decimal> limit_amtField;
        
        private string commentsField;
        
        private string com_flagField;
        
        private bool isNewField;
        
        private System.DateTime begin_dateField;
        
        private System.DateTime end_dateField;
        
        private string item_nameField;
        
        /// <remarks/>
        public string card_id {
            get {
                return this.card_idField;
            }
            set {
                this.card_idField = value;
            }
        }
        
        /// <remarks/>
        public string card_no {
            get {
                return this.card_noField;
            }
            set {
                this.card_noField = value;
            }
        }
        
        /// <remarks/>
        public string item_no {
            get {
                return this.item_noField;
            }
            set {
                this.item_noField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> limit_qty {
            get {
                return this.limit_qtyField;
            }
            set {
                this.limit_qtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> real_qty {
            get {
                return this.real_qtyField;
            }
            set {
                this.real_qtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> sale_price {
            get {
                return this.sale_priceField;
            }
            set {
                this.sale_priceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> limit_amt {
            get {
                return this.limit_amtField;
            }
            set {
                this.limit_amtField = value;
            }
        }
        
        /// <remarks/>
        public string comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
        /// <remarks/>
        public string com_flag {
            get {
                return this.com_flagField;
            }
            set {
                this.com_flagField = value;
            }
        }
        
        /// <remarks/>
        public bool IsNew {
            get {
                return this.isNewField;
            }
            set {
                this.isNewField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime begin_date {
            get {
                return this.begin_dateField;
            }
            set {
                this.begin_dateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime end_date {
            get {
                return this.end_dateField;
            }
            set {
                this.end_dateField = value;
            }
        }
        
        /// <remarks/>
        public string item_name {
            get {
                return this.item_nameField;
            }
            set {
                this.item_nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pos-service.example/")]
    public class UpdateFile {
        
        private string nameField;
        
        private string serverNameField;
        
        private string lastVerField;
        
        private int sizeField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string ServerName {
            get {
                return this.serverNameField;
            }
            set {
                this.serverNameField = value;
            }
        }
        
        /// <remarks/>
        public string LastVer {
            get {
                return this.lastVerField;
            }
            set {
                this.lastVerField = value;
            }
        }
        
        /// <remarks/>
        public int Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pos-service.example/")]
    public class SavCardPlusAmtBySpecialDTO {
        
        private string branchNoField;
        
        private bool isManageByAreaField;
        
        private string cardIdField;
        
        private string cardNoField;
        
        private string passwordField;
        
        private decimal payAmtField;
        
        private bool bPayNeedPassField;
        
        private string flowNOField;
        
        private string cashierNoField;
        
        private bool bIsStudyField;
        
        private string payCardNumField;
        
        private string saleIdField;
        
        private System.Data.DataSet dsField;
        
        private string memoField;
        
        /// <remarks/>
        public string branchNo {
            get {
                return this.branchNoField;
            }
            set {
                this.branchNoField = value;
            }
        }
        
        /// <remarks/>
        public bool isManageByArea {
            get {
                return this.isManageByAreaField;
            }
            set {
                this.isManageByAreaField = value;
            }
        }
        
        /// <remarks/>
        public string cardId {
            get {
                return this.cardIdField;
            }
            set {
                this.cardIdField = value;
            }
        }
        
        /// <remarks/>
        public string cardNo {
            get {
                return this.cardNoField;
            }
            set {
                this.cardNoField = value;
            }
        }
        
        /// <remarks/>
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public decimal payAmt {
            get {
                return this.payAmtField;
            }
            set {
                this.payAmtField = value;
            }
        }
        
        /// <remarks/>
        public bool bPayNeedPass {
            get {
                return this.bPayNeedPassField;
            }
            set {
                this.bPayNeedPassField = value;
            }
        }
        
        /// <remarks/>
        public string flowNO {
            get {
                return this.flowNOField;
            }
            set {
                this.flowNOField = value;
            }
        }
        
        /// <remarks/>
        public string cashierNo {
            get {
                return this.cashierNoField;
            }
            set {
                this.cashierNoField = value;
            }
        }
        
        /// <remarks/>
        public bool bIsStudy {
            get {
                return this.bIsStudyField;
            }
            set {
                this.bIsStudyField = value;
            }
        }
        
        /// <remarks/>
        public string PayCardNum {
            get {
                return this.payCardNumField;
            }
            set {
                this.payCardNumField = value;
            }
        }
        
        /// <remarks/>
        public string saleId {
            get {
                return this.saleIdField;
            }
            set {
                this.saleIdField = value;
            }
        }
        
        /// <remarks/>
        public System.Data.DataSet ds {
            get {
                return this.dsField;
            }
            set {
                this.dsField = value;
            }
        }
        
        /// <remarks/>
        public string memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
            }
        }
    }
}
