namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.evmetor.com.cn/")]
    public class t_im_sheet_detail {
        
        private string _db_noField;
        
        private decimal flow_idField;
        
        private string sheet_noField;
        
        private string item_noField;
        
        private System.Nullable<decimal> order_qtyField;
        
        private System.Nullable<decimal> real_qtyField;
        
        private System.Nullable<decimal> large_qtyField;
        
        private System.Nullable<decimal> orgi_priceField;
        
        private System.Nullable<decimal> valid_priceField;
        
        private System.Nullable<decimal> sub_amtField;
        
        private System.Nullable<decimal> sale_priceField;
        
        private System.Nullable<decimal> taxField;
        
        private System.Nullable<System.DateTime> valid_dateField;
        
        private string other1Field;
        
        private string other2Field;
        
        private string other3Field;
        
        private System.Nullable<decimal> num1Field;
        
        private System.Nullable<decimal> num2Field;
        
        private System.Nullable<decimal> num3Field;
        
        private string memoField;
        
        private string db_noField;
        
        /// <remarks/>
        public string _db_no {
            get {
                return this._db_noField;
            }
            set {
                this._db_noField = value;
            }
        }
        
        /// <remarks/>
        public decimal flow_id {
            get {
                return this.flow_idField;
            }
            set {
                this.flow_idField = value;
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
        public System.Nullable<decimal> order_qty {
            get {
                return this.order_qtyField;
            }
            set {
                this.order_qtyField = value;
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
        public System.Nullable<decimal> large_qty {
            get {
                return this.large_qtyField;
            }
            set {
                this.large_qtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> orgi_price {
            get {
                return this.orgi_priceField;
            }
            set {
                this.orgi_priceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> valid_price {
            get {
                return this.valid_priceField;
            }
            set {
                this.valid_priceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> sub_amt {
            get {
                return this.sub_amtField;
            }
            set {
                this.sub_amtField = value;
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
        public System.Nullable<decimal> tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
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
        public string other1 {
            get {
                return this.other1Field;
            }
            set {
                this.other1Field = value;
            }
        }
        
        /// <remarks/>
        public string other2 {
            get {
                return this.other2Field;
            }
            set {
                this.other2Field = value;
            }
        }
        
        /// <remarks/>
        public string other3 {
            get {
                return this.other3Field;
            }
            set {
                this.other3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> num1 {
            get {
                return this.num1Field;
            }
            set {
                this.num1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> num2 {
            get {
                return this.num2Field;
            }
            set {
                this.num2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> num3 {
            get {
                return this.num3Field;
            }
            set {
                this.num3Field = value;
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
        public string db_no {
            get {
                return this.db_noField;
            }
            set {
                this.db_noField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.evmetor.com.cn/")]
    public class t_im_sheet_master {
        
        private string sheet_noField;
        
        private string trans_noField;
        
        private string db_noField;
        
        private string branch_noField;
        
        private string d_branch_noField;
        
        private string voucher_noField;
        
        private string supcust_noField;
        
        private string coin_noField;
        
        private string pay_wayField;
        
        private System.Nullable<System.DateTime> pay_dateField;
        
        private string dept_idField;
        
        private string dept_flagField;
        
        private string approve_flagField;
        
        private string other_appr_flagField;
        
        private System.Nullable<System.DateTime> other_appr_dateField;
        
        private System.Nullable<System.DateTime> oper_dateField;
        
        private System.Nullable<System.DateTime> work_dateField;
        
        private string order_manField;
        
        private string oper_idField;
        
        private string confirm_manField;
        
        private string other_appr_manField;
        
        private string sale_wayField;
        
        private string reverse_flagField;
        
        private string reverse_sheetField;
        
        private string direct_flagField;
        
        private string trans_flagField;
        
        private string acct_flagField;
        
        private string other1Field;
        
        private string other2Field;
        
        private string other3Field;
        
        private System.Nullable<decimal> sheet_amtField;
        
        private string branch_flagField;
        
        private string com_flagField;
        
        private string order_statusField;
        
        private string area_appr_flagField;
        
        private System.Nullable<System.DateTime> area_appr_dateField;
        
        private string area_appr_manField;
        
        private string memoField;
        
        private string audit_statusField;
        
        private string reason_noField;
        
        private t_im_sheet_detail[] detailListField;
        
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
        public string trans_no {
            get {
                return this.trans_noField;
            }
            set {
                this.trans_noField = value;
            }
        }
        
        /// <remarks/>
        public string db_no {
            get {
                return this.db_noField;
            }
            set {
                this.db_noField = value;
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
        public string d_branch_no {
            get {
                return this.d_branch_noField;
            }
            set {
                this.d_branch_noField = value;
            }
        }
        
        /// <remarks/>
        public string voucher_no {
            get {
                return this.voucher_noField;
            }
            set {
                this.voucher_noField = value;
            }
        }
        
        /// <remarks/>
        public string supcust_no {
            get {
                return this.supcust_noField;
            }
            set {
                this.supcust_noField = value;
            }
        }
        
        /// <remarks/>
        public string coin_no {
            get {
                return this.coin_noField;
            }
            set {
                this.coin_noField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> pay_date {
            get {
                return this.pay_dateField;
            }
            set {
                this.pay_dateField = value;
            }
        }
        
        /// <remarks/>
        public string dept_id {
            get {
                return this.dept_idField;
            }
            set {
                this.dept_idField = value;
            }
        }
        
        /// <remarks/>
        public string dept_flag {
            get {
                return this.dept_flagField;
            }
            set {
                this.dept_flagField = value;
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
        public string other_appr_flag {
            get {
                return this.other_appr_flagField;
            }
            set {
                this.other_appr_flagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> other_appr_date {
            get {
                return this.other_appr_dateField;
            }
            set {
                this.other_appr_dateField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> work_date {
            get {
                return this.work_dateField;
            }
            set {
                this.work_dateField = value;
            }
        }
        
        /// <remarks/>
        public string order_man {
            get {
                return this.order_manField;
            }
            set {
                this.order_manField = value;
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
        public string confirm_man {
            get {
                return this.confirm_manField;
            }
            set {
                this.confirm_manField = value;
            }
        }
        
        /// <remarks/>
        public string other_appr_man {
            get {
                return this.other_appr_manField;
            }
            set {
                this.other_appr_manField = value;
            }
        }
        
        /// <remarks/>
        public string sale_way {
            get {
                return this.sale_wayField;
            }
            set {
                this.sale_wayField = value;
            }
        }
        
        /// <remarks/>
        public string reverse_flag {
            get {
                return this.reverse_flagField;
            }
            set {
                this.reverse_flagField = value;
            }
        }
        
        /// <remarks/>
        public string reverse_sheet {
            get {
                return this.reverse_sheetField;
            }
            set {
                this.reverse_sheetField = value;
            }
        }
        
        /// <remarks/>
        public string direct_flag {
            get {
                return this.direct_flagField;
            }
            set {
                this.direct_flagField = value;
            }
        }
        
        /// <remarks/>
        public string trans_flag {
            get {
                return this.trans_flagField;
            }
            set {
                this.trans_flagField = value;
            }
        }
        
        /// <remarks/>
        public string acct_flag {
            get {
                return this.acct_flagField;
            }
            set {
                this.acct_flagField = value;
            }
        }
        
        /// <remarks/>
        public string other1 {
            get {
                return this.other1Field;
            }
            set {
                this.other1Field = value;
            }
        }
        
        /// <remarks/>
        public string other2 {
            get {
                return this.other2Field;
            }
            set {
                this.other2Field = value;
            }
        }
        
        /// <remarks/>
        public string other3 {
            get {
                return this.other3Field;
            }
            set {
                this.other3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> sheet_amt {
            get {
                return this.sheet_amtField;
            }
            set {
                this.sheet_amtField = value;
            }
        }
        
        /// <remarks/>
        public string branch_flag {
            get {
                return this.branch_flagField;
            }
            set {
                this.branch_flagField = value;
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
        public string order_status {
            get {
                return this.order_statusField;
            }
            set {
                this.order_statusField = value;
            }
        }
        
        /// <remarks/>
        public string area_appr_flag {
            get {
                return this.area_appr_flagField;
            }
            set {
                this.area_appr_flagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> area_appr_date {
            get {
                return this.area_appr_dateField;
            }
            set {
                this.area_appr_dateField = value;
            }
        }
        
        /// <remarks/>
        public string area_appr_man {
            get {
                return this.area_appr_manField;
            }
            set {
                this.area_appr_manField = value;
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
        public string audit_status {
            get {
                return this.audit_statusField;
            }
            set {
                this.audit_statusField = value;
            }
        }
        
        /// <remarks/>
        public string reason_no {
            get {
                return this.reason_noField;
            }
            set {
                this.reason_noField = value;
            }
        }
        
        /// <remarks/>
        public t_im_sheet_detail[] detailList {
            get {
                return this.detailListField;
            }
            set {
                this.detailListField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.evmetor.com.cn/")]
    public class t_rm_vip_storedinfo {
        
        private string server_noField;
        
        private string server_idField;
        
        private string server_nameField;
        
        private System.Nullable<decimal> consum_amtField;
        
        private System.Nullable<int> consum_countField;
        
        private System.Nullable<int> valid_daysField;
        
        private string branch_noField;
        
        private string stored_flagField;
        
        private string stop_flagField;
        
        private string memoField;
        
        private string begin_flagField;
        
        private System.Nullable<decimal> cost_amtField;
        
        private System.Nullable<int> send_countField;
        
        private string send_flagField;
        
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
        public string server_id {
            get {
                return this.server_idField;
            }
            set {
                this.server_idField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> consum_amt {
            get {
                return this.consum_amtField;
            }
            set {
                this.consum_amtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> consum_count {
            get {
                return this.consum_countField;
            }
            set {
                this.consum_countField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> valid_days {
            get {
                return this.valid_daysField;
            }
            set {
                this.valid_daysField = value;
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
        public string stored_flag {
            get {
                return this.stored_flagField;
            }
            set {
                this.stored_flagField = value;
            }
        }
        
        /// <remarks/>
        public string stop_flag {
            get {
                return this.stop_flagField;
            }
            set {
                this.stop_flagField = value;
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
        public string begin_flag {
            get {
                return this.begin_flagField;
            }
            set {
                this.begin_flagField = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> send_count {
            get {
                return this.send_countField;
            }
            set {
                this.send_countField = value;
            }
        }
        
        /// <remarks/>
        public string send_flag {
            get {
                return this.send_flagField;
            }
            set {
                this.send_flagField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.evmetor.com.cn/")]
    public class t_rm_gift_certificate {
        
        private string giftcert_noField;
        
        private string gift_clsField;
        
        private string gift_cls_nameField;
        
        private decimal gift_moneyField;
        
        private string statusField;
        
        private string branchlistField;
        
        private string datatypeField;
        
        private string datalistField;
        
        private string cert_codeField;
        
        private string card_idField;
        
        private System.Nullable<System.DateTime> begin_dateField;
        
        private System.Nullable<System.DateTime> end_dateField;
        
        private string send_branchField;
        
        private string oper_idField;
        
        private System.Nullable<System.DateTime> oper_dateField;
        
        private string gift_typeField;
        
        /// <remarks/>
        public string giftcert_no {
            get {
                return this.giftcert_noField;
            }
            set {
                this.giftcert_noField = value;
            }
        }
        
        /// <remarks/>
        public string gift_cls {
            get {
                return this.gift_clsField;
            }
            set {
                this.gift_clsField = value;
            }
        }
        
        /// <remarks/>
        public string gift_cls_name {
            get {
                return this.gift_cls_nameField;
            }
            set {
                this.gift_cls_nameField = value;
            }
        }
        
        /// <remarks/>
        public decimal gift_money {
            get {
                return this.gift_moneyField;
            }
            set {
                this.gift_moneyField = value;
            }
        }
        
        /// <remarks/>
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public string branchlist {
            get {
                return this.branchlistField;
            }
            set {
                this.branchlistField = value;
            }
        }
        
        /// <remarks/>
        public string datatype {
            get {
                return this.datatypeField;
            }
            set {
                this.datatypeField = value;
            }
        }
        
        /// <remarks/>
        public string datalist {
            get {
                return this.datalistField;
            }
            set {
                this.datalistField = value;
            }
        }
        
        /// <remarks/>
        public string cert_code {
            get {
                return this.cert_codeField;
            }
            set {
                this.cert_codeField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> begin_date {
            get {
                return this.begin_dateField;
            }
            set {
                this.begin_dateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> end_date {
            get {
                return this.end_dateField;
            }
            set {
                this.end_dateField = value;
            }
        }
        
        /// <remarks/>
        public string send_branch {
            get {
                return this.send_branchField;
            }
            set {
                this.send_branchField = value;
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
        public string gift_type {
            get {
                return this.gift_typeField;
            }
            set {
                this.gift_typeField = value;
            }
        }
    }


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.evmetor.com.cn/")]
    public class RptTaxTicketMasterDTO {
        
        private long idField;
        
        private string branch_noField;
        
        private string sale_flow_noField;
        
        private string payerField;
        
        private string checkerField;
        
        private string saler_addrField;
        
        private string saler_telField;
        
        private string saler_bankField;
        
        private string saler_accountField;
        
        private string ticket_categoryField;
        
        private decimal amountField;
        
        private string card_idField;
        
        private string memoField;
        
        private string ticket_noField;
        
        private string ticket_codeField;
        
        private System.Nullable<System.DateTime> oper_dateField;
        
        private string oper_idField;
        
        private string sale_manField;
        
        private System.Nullable<int> printed_timesField;
        
        private string destroyField;
        
        private System.Nullable<System.DateTime> destroy_dateField;
        
        private string item_nosField;
        
        /// <remarks/>
        public long Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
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
        public string sale_flow_no {
            get {
                return this.sale_flow_noField;
            }
            set {
                this.sale_flow_noField = value;
            }
        }
        
        /// <remarks/>
        public string payer {
            get {
                return this.payerField;
            }
            set {
                this.payerField = value;
            }
        }
        
        /// <remarks/>
        public string checker {
            get {
                return this.checkerField;
            }
            set {
                this.checkerField = value;
            }
        }
        
        /// <remarks/>
        public string saler_addr {
            get {
                return this.saler_addrField;
            }
            set {
                this.saler_addrField = value;
            }
        }
        
        /// <remarks/>
        public string saler_tel {
            get {
                return this.saler_telField;
            }
            set {
                this.saler_telField = value;
            }
        }
        
        /// <remarks/>
        public string saler_bank {
            get {
                return this.saler_bankField;
            }
            set {
                this.saler_bankField = value;
            }
        }
        
        /// <remarks/>
        public string saler_account {
            get {
                return this.saler_accountField;
            }
            set {
                this.saler_accountField = value;
            }
        }
        
        /// <remarks/>
        public string ticket_category {
            get {
                return this.ticket_categoryField;
            }
            set {
                this.ticket_categoryField = value;
            }
        }
        
        /// <remarks/>
        public decimal amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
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
        public string memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
            }
        }
        
        /// <remarks/>
        public string ticket_no {
            get {
                return this.ticket_noField;
            }
            set {
                this.ticket_noField = value;
            }
        }
        
        /// <remarks/>
        public string ticket_code {
            get {
                return this.ticket_codeField;
            }
            set {
                this.ticket_codeField = value;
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
        public string oper_id {
            get {
                return this.oper_idField;
            }
            set {
                this.oper_idField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> printed_times {
            get {
                return this.printed_timesField;
            }
            set {
                this.printed_timesField = value;
            }
        }
        
        /// <remarks/>
        public string destroy {
            get {
                return this.destroyField;
            }
            set {
                this.destroyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> destroy_date {
            get {
                return this.destroy_dateField;
            }
            set {
                this.destroy_dateField = value;
            }
        }
        
        /// <remarks/>
        public string item_nos {
            get {
                return this.item_nosField;
            }
            set {
                this.item_nosField = value;
            }
        }
    }
}
