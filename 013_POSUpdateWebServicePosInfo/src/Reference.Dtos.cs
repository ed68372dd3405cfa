namespace POSUpdate.WebServicePosInfo {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.example/")]
    public class DIDetailDTO : BaseBusinessDetailDTO {
        
        private System.Nullable<decimal> sale_priceField;
        
        private System.Nullable<decimal> sale_totalField;
        
        private System.Nullable<decimal> avg_rateField;
        
        private System.Nullable<System.DateTime> produce_dateField;
        
        private System.Nullable<System.DateTime> valid_dateField;
        
        private System.Nullable<decimal> my_stockField;
        
        private System.Nullable<decimal> other_stockField;
        
        private string product_areaField;
        
        private System.Nullable<decimal> org_qtyField;
        
        private System.Nullable<decimal> org_large_qtyField;
        
        private System.Nullable<decimal> valid_daysField;
        
        private string place_noField;
        
        private string place_nameField;
        
        private string item_clsnameField;
        
        private string item_brandnameField;
        
        private System.Nullable<decimal> not_tax_amtField;

        private string box_conn_qtyField;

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
        public System.Nullable<decimal> sale_total {
            get {
                return this.sale_totalField;
            }
            set {
                this.sale_totalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> avg_rate {
            get {
                return this.avg_rateField;
            }
            set {
                this.avg_rateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> produce_date {
            get {
                return this.produce_dateField;
            }
            set {
                this.produce_dateField = value;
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
        public System.Nullable<decimal> my_stock {
            get {
                return this.my_stockField;
            }
            set {
                this.my_stockField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> other_stock {
            get {
                return this.other_stockField;
            }
            set {
                this.other_stockField = value;
            }
        }
        
        /// <remarks/>
        public string product_area {
            get {
                return this.product_areaField;
            }
            set {
                this.product_areaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> org_qty {
            get {
                return this.org_qtyField;
            }
            set {
                this.org_qtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> org_large_qty {
            get {
                return this.org_large_qtyField;
            }
            set {
                this.org_large_qtyField = value;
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
        public string place_no {
            get {
                return this.place_noField;
            }
            set {
                this.place_noField = value;
            }
        }
        
        /// <remarks/>
        public string place_name {
            get {
                return this.place_nameField;
            }
            set {
                this.place_nameField = value;
            }
        }
        
        /// <remarks/>
        public string item_clsname {
            get {
                return this.item_clsnameField;
            }
            set {
                this.item_clsnameField = value;
            }
        }
        
        /// <remarks/>
        public string item_brandname {
            get {
                return this.item_brandnameField;
            }
            set {
                this.item_brandnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> not_tax_amt {
            get {
                return this.not_tax_amtField;
            }
            set {
                this.not_tax_amtField = value;
            }
        }

        /// <remarks/>
        public string box_conn_qty {
            get {
                return this.box_conn_qtyField;
            }
            set {
                this.box_conn_qtyField = value;
            }
        }
    }
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.example/")]
    public class SO_Print_Info {
        
        private string voucher_noField;
        
        private string cust_nameField;
        
        private string sup_addrField;
        
        private string sup_telField;
        
        private string branch_nameField;
        
        private string addressField;
        
        private string branch_telField;
        
        private string work_dateField;
        
        private string confirm_manNameField;
        
        private string oper_nameField;
        
        private string printdateField;
        
        private SODetailDTO[] detailField;
        
        private string memoField;
        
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
        public string cust_name {
            get {
                return this.cust_nameField;
            }
            set {
                this.cust_nameField = value;
            }
        }
        
        /// <remarks/>
        public string sup_addr {
            get {
                return this.sup_addrField;
            }
            set {
                this.sup_addrField = value;
            }
        }
        
        /// <remarks/>
        public string sup_tel {
            get {
                return this.sup_telField;
            }
            set {
                this.sup_telField = value;
            }
        }
        
        /// <remarks/>
        public string branch_name {
            get {
                return this.branch_nameField;
            }
            set {
                this.branch_nameField = value;
            }
        }
        
        /// <remarks/>
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        public string branch_tel {
            get {
                return this.branch_telField;
            }
            set {
                this.branch_telField = value;
            }
        }
        
        /// <remarks/>
        public string work_date {
            get {
                return this.work_dateField;
            }
            set {
                this.work_dateField = value;
            }
        }
        
        /// <remarks/>
        public string confirm_manName {
            get {
                return this.confirm_manNameField;
            }
            set {
                this.confirm_manNameField = value;
            }
        }
        
        /// <remarks/>
        public string oper_name {
            get {
                return this.oper_nameField;
            }
            set {
                this.oper_nameField = value;
            }
        }
        
        /// <remarks/>
        public string printdate {
            get {
                return this.printdateField;
            }
            set {
                this.printdateField = value;
            }
        }
        
        /// <remarks/>
        public SODetailDTO[] detail {
            get {
                return this.detailField;
            }
            set {
                this.detailField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TechnicianInfoDTO))]
    public class BaseEntityDTO {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.example/")]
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
        public long Id
        {
            get
            {
                return this.idField;
            }
            set
            {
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.example/")]
    public class TaxTicketSetDTO {
        
        private long idField;
        
        private string branch_noField;
        
        private decimal taxField;
        
        private string payerField;
        
        private string checkerField;
        
        private string saler_addrField;
        
        private string saler_telField;
        
        private string saler_bankField;
        
        private string saler_accountField;
        
        /// <remarks/>
        public long Id
        {
            get
            {
                return this.idField;
            }
            set
            {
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
        public decimal tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.example/")]
    public class t_rm_vip_info {
        
        private string card_idField;
        
        private string card_noField;
        
        private string card_typeField;
        
        private string vip_nameField;
        
        private System.Nullable<int> use_numField;
        
        private int consum_countField;
        
        private decimal acc_numField;
        
        private decimal dec_numField;
        
        private string social_idField;
        
        private string residual_amtField;
        
        private char card_statusField;
        
        private string card_passField;
        
        private System.Nullable<System.DateTime> birthdayField;
        
        private string bth_flagField;
        
        private string vip_telField;
        
        private string companyField;
        
        private string memoField;
        
        private string mobileField;
        
        private string type_nameField;
        
        private string sale_wayField;
        
        private decimal discountField;
        
        private string price_typeField;
        
        private string acc_flagField;
        
        private string saving_flagField;
        
        private System.Nullable<System.DateTime> vip_start_dateField;
        
        private System.Nullable<System.DateTime> vip_end_dateField;
        
        private System.Nullable<decimal> consum_amtField;
        
        private string favorField;
        
        private string sale_idField;
        
        private string father_cardField;
        
        private string vip_emailField;
        
        private string vip_sexField;
        
        private System.Nullable<decimal> vip_taxField;
        
        private string oper_idField;
        
        private string oper_dateField;
        
        private string branch_noField;
        
        private string sav_start_dateField;
        
        private string sav_end_dateField;
        
        private string vip_credentialsField;
        
        private string vip_addField;
        
        private string vip_zipField;
        
        private System.Nullable<decimal> save_amtField;
        
        private System.Nullable<decimal> now_acc_numField;
        
        private string passField;
        
        private decimal item_amtField;
        
        private string source_card_idField;
        
        private string marriageField;
        
        private string homeplaceField;
        
        private string reg_placeField;
        
        private string live_placeField;
        
        private string dutyField;
        
        private string degreeField;
        
        private string salary_levelField;
        
        private string nationField;
        
        private decimal heightField;
        
        private decimal weightField;
        
        private string blood_typeField;
        
        private string vip_workField;
        
        private string vip_intentField;
        
        private string photoField;
        
        private string picture_typeField;
        
        private string vip_add1Field;
        
        private string vip_add2Field;

        private string annex_property1Field;

        private string annex_property2Field;

        private string annex_property3Field;

        private string annex_property4Field;

        private string annex_property5Field;

        private string annex_property6Field;

        private string annex_property7Field;

        private string annex_property8Field;

        private string annex_property9Field;

        private string annex_property10Field;

        private System.Nullable<System.DateTime> vip_spec_date1Field;

        private System.Nullable<System.DateTime> vip_spec_date2Field;

        private System.Nullable<System.DateTime> vip_spec_date3Field;

        private System.Nullable<System.DateTime> modify_dateField;

        private string com_flagField;

        private string modify_operField;

        private string vip_zjmField;

        private string referrer_idField;

        private string face_idField;

        private string wx_face_idField;

        private string ali_face_idField;
        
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
        public string card_type {
            get {
                return this.card_typeField;
            }
            set {
                this.card_typeField = value;
            }
        }
        
        /// <remarks/>
        public string vip_name {
            get {
                return this.vip_nameField;
            }
            set {
                this.vip_nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> use_num {
            get {
                return this.use_numField;
            }
            set {
                this.use_numField = value;
            }
        }
        
        /// <remarks/>
        public int consum_count {
            get {
                return this.consum_countField;
            }
            set {
                this.consum_countField = value;
            }
        }
        
        /// <remarks/>
        public decimal acc_num {
            get {
                return this.acc_numField;
            }
            set {
                this.acc_numField = value;
            }
        }
        
        /// <remarks/>
        public decimal dec_num {
            get {
                return this.dec_numField;
            }
            set {
                this.dec_numField = value;
            }
        }
        
        /// <remarks/>
        public string social_id {
            get {
                return this.social_idField;
            }
            set {
                this.social_idField = value;
            }
        }
        
        /// <remarks/>
        public string residual_amt {
            get {
                return this.residual_amtField;
            }
            set {
                this.residual_amtField = value;
            }
        }
        
        /// <remarks/>
        public char card_status {
            get {
                return this.card_statusField;
            }
            set {
                this.card_statusField = value;
            }
        }
        
        /// <remarks/>
        public string card_pass {
            get {
                return this.card_passField;
            }
            set {
                this.card_passField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> birthday {
            get {
                return this.birthdayField;
            }
            set {
                this.birthdayField = value;
            }
        }
        
        /// <remarks/>
        public string bth_flag {
            get {
                return this.bth_flagField;
            }
            set {
                this.bth_flagField = value;
            }
        }
        
        /// <remarks/>
        public string vip_tel {
            get {
                return this.vip_telField;
            }
            set {
                this.vip_telField = value;
            }
        }
        
        /// <remarks/>
        public string company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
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
        public string mobile {
            get {
                return this.mobileField;
            }
            set {
                this.mobileField = value;
            }
        }
        
        /// <remarks/>
        public string type_name {
            get {
                return this.type_nameField;
            }
            set {
                this.type_nameField = value;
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
        public decimal discount {
            get {
                return this.discountField;
            }
            set {
                this.discountField = value;
            }
        }
        
        /// <remarks/>
        public string price_type {
            get {
                return this.price_typeField;
            }
            set {
                this.price_typeField = value;
            }
        }
        
        /// <remarks/>
        public string acc_flag {
            get {
                return this.acc_flagField;
            }
            set {
                this.acc_flagField = value;
            }
        }
        
        /// <remarks/>
        public string saving_flag {
            get {
                return this.saving_flagField;
            }
            set {
                this.saving_flagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> vip_start_date {
            get {
                return this.vip_start_dateField;
            }
            set {
                this.vip_start_dateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> vip_end_date {
            get {
                return this.vip_end_dateField;
            }
            set {
                this.vip_end_dateField = value;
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
        public string favor {
            get {
                return this.favorField;
            }
            set {
                this.favorField = value;
            }
        }
        
        /// <remarks/>
        public string sale_id {
            get {
                return this.sale_idField;
            }
            set {
                this.sale_idField = value;
            }
        }
        
        /// <remarks/>
        public string father_card {
            get {
                return this.father_cardField;
            }
            set {
                this.father_cardField = value;
            }
        }
        
        /// <remarks/>
        public string vip_email {
            get {
                return this.vip_emailField;
            }
            set {
                this.vip_emailField = value;
            }
        }
        
        /// <remarks/>
        public string vip_sex {
            get {
                return this.vip_sexField;
            }
            set {
                this.vip_sexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> vip_tax {
            get {
                return this.vip_taxField;
            }
            set {
                this.vip_taxField = value;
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
        public string oper_date {
            get {
                return this.oper_dateField;
            }
            set {
                this.oper_dateField = value;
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
        public string sav_start_date {
            get {
                return this.sav_start_dateField;
            }
            set {
                this.sav_start_dateField = value;
            }
        }
        
        /// <remarks/>
        public string sav_end_date {
            get {
                return this.sav_end_dateField;
            }
            set {
                this.sav_end_dateField = value;
            }
        }
        
        /// <remarks/>
        public string vip_credentials {
            get {
                return this.vip_credentialsField;
            }
            set {
                this.vip_credentialsField = value;
            }
        }
        
        /// <remarks/>
        public string vip_add {
            get {
                return this.vip_addField;
            }
            set {
                this.vip_addField = value;
            }
        }
        
        /// <remarks/>
        public string vip_zip {
            get {
                return this.vip_zipField;
            }
            set {
                this.vip_zipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> save_amt {
            get {
                return this.save_amtField;
            }
            set {
                this.save_amtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> now_acc_num {
            get {
                return this.now_acc_numField;
            }
            set {
                this.now_acc_numField = value;
            }
        }
        
        /// <remarks/>
        public string pass {
            get {
                return this.passField;
            }
            set {
                this.passField = value;
            }
        }
        
        /// <remarks/>
        public decimal item_amt {
            get {
                return this.item_amtField;
            }
            set {
                this.item_amtField = value;
            }
        }
        
        /// <remarks/>
        public string source_card_id {
            get {
                return this.source_card_idField;
            }
            set {
                this.source_card_idField = value;
            }
        }
        
        /// <remarks/>
        public string marriage {
            get {
                return this.marriageField;
            }
            set {
                this.marriageField = value;
            }
        }
        
        /// <remarks/>
        public string homeplace {
            get {
                return this.homeplaceField;
            }
            set {
                this.homeplaceField = value;
            }
        }
        
        /// <remarks/>
        public string reg_place {
            get {
                return this.reg_placeField;
            }
            set {
                this.reg_placeField = value;
            }
        }
        
        /// <remarks/>
        public string live_place {
            get {
                return this.live_placeField;
            }
            set {
                this.live_placeField = value;
            }
        }
        
        /// <remarks/>
        public string duty {
            get {
                return this.dutyField;
            }
            set {
                this.dutyField = value;
            }
        }
        
        /// <remarks/>
        public string degree {
            get {
                return this.degreeField;
            }
            set {
                this.degreeField = value;
            }
        }
        
        /// <remarks/>
        public string salary_level {
            get {
                return this.salary_levelField;
            }
            set {
                this.salary_levelField = value;
            }
        }
        
        /// <remarks/>
        public string nation {
            get {
                return this.nationField;
            }
            set {
                this.nationField = value;
            }
        }
        
        /// <remarks/>
        public decimal height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        /// <remarks/>
        public decimal weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        public string blood_type {
            get {
                return this.blood_typeField;
            }
            set {
                this.blood_typeField = value;
            }
        }
        
        /// <remarks/>
        public string vip_work {
            get {
                return this.vip_workField;
            }
            set {
                this.vip_workField = value;
            }
        }
        
        /// <remarks/>
        public string vip_intent {
            get {
                return this.vip_intentField;
            }
            set {
                this.vip_intentField = value;
            }
        }
        
        /// <remarks/>
        public string photo {
            get {
                return this.photoField;
            }
            set {
                this.photoField = value;
            }
        }
        
        /// <remarks/>
        public string picture_type {
            get {
                return this.picture_typeField;
            }
            set {
                this.picture_typeField = value;
            }
        }
        
        /// <remarks/>
        public string vip_add1 {
            get {
                return this.vip_add1Field;
            }
            set {
                this.vip_add1Field = value;
            }
        }
        
        /// <remarks/>
        public string vip_add2 {
            get {
                return this.vip_add2Field;
            }
            set {
                this.vip_add2Field = value;
            }
        }

        /// <remarks/>
        public string annex_property1 {
            get {
                return this.annex_property1Field;
            }
            set {
                this.annex_property1Field = value;
            }
        }
        
        /// <remarks/>
        public string annex_property2 {
            get {
                return this.annex_property2Field;
            }
            set {
                this.annex_property2Field = value;
            }
        }
        
        /// <remarks/>
        public string annex_property3 {
            get {
                return this.annex_property3Field;
            }
            set {
                this.annex_property3Field = value;
            }
        }
        
        /// <remarks/>
        public string annex_property4 {
            get {
                return this.annex_property4Field;
            }
            set {
                this.annex_property4Field = value;
            }
        }
        
        /// <remarks/>
        public string annex_property5 {
            get {
                return this.annex_property5Field;
            }
            set {
                this.annex_property5Field = value;
            }
        }
        
        /// <remarks/>
        public string annex_property6 {
            get {
                return this.annex_property6Field;
            }
            set {
                this.annex_property6Field = value;
            }
        }
        
        /// <remarks/>
        public string annex_property7 {
            get {
                return this.annex_property7Field;
            }
            set {
                this.annex_property7Field = value;
            }
        }
        
        /// <remarks/>
        public string annex_property8 {
            get {
                return this.annex_property8Field;
            }
            set {
                this.annex_property8Field = value;
            }
        }
        
        /// <remarks/>
        public string annex_property9 {
            get {
                return this.annex_property9Field;
            }
            set {
                this.annex_property9Field = value;
            }
        }
        
        /// <remarks/>
        public string annex_property10 {
            get {
                return this.annex_property10Field;
            }
            set {
                this.annex_property10Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> vip_spec_date1 {
            get {
                return this.vip_spec_date1Field;
            }
            set {
                this.vip_spec_date1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> vip_spec_date2 {
            get {
                return this.vip_spec_date2Field;
            }
            set {
                this.vip_spec_date2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> vip_spec_date3 {
            get {
                return this.vip_spec_date3Field;
            }
            set {
                this.vip_spec_date3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> modify_date {
            get {
                return this.modify_dateField;
            }
            set {
                this.modify_dateField = value;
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
        public string modify_oper {
            get {
                return this.modify_operField;
            }
            set {
                this.modify_operField = value;
            }
        }
        
        /// <remarks/>
        public string vip_zjm {
            get {
                return this.vip_zjmField;
            }
            set {
                this.vip_zjmField = value;
            }
        }
        
        /// <remarks/>
        public string referrer_id {
            get {
                return this.referrer_idField;
            }
            set {
                this.referrer_idField = value;
            }
        }
        
        /// <remarks/>
        public string face_id {
            get {
                return this.face_idField;
            }
            set {
                this.face_idField = value;
            }
        }
        
        /// <remarks/>
        public string wx_face_id {
            get {
                return this.wx_face_idField;
            }
            set {
                this.wx_face_idField = value;
            }
        }
        
        /// <remarks/>
        public string ali_face_id {
            get {
                return this.ali_face_idField;
            }
            set {
                this.ali_face_idField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.example/")]
    public class TechnicianServiceInfoDTO {
        
        private System.Nullable<decimal> flow_idField;
        
        private string technician_noField;
        
        private string service_idField;
        
        private string service_nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> flow_id {
            get {
                return this.flow_idField;
            }
            set {
                this.flow_idField = value;
            }
        }
        
        /// <remarks/>
        public string technician_no {
            get {
                return this.technician_noField;
            }
            set {
                this.technician_noField = value;
            }
        }
        
        /// <remarks/>
        public string service_id {
            get {
                return this.service_idField;
            }
            set {
                this.service_idField = value;
            }
        }
        
        /// <remarks/>
        public string service_name {
            get {
                return this.service_nameField;
            }
            set {
                this.service_nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.example/")]
    public class TechnicianInfoDTO : BaseEntityDTO {
        
        private string technician_noField;
        
        private string technician_nameField;
        
        private string branch_noField;
        
        private string branch_nameField;
        
        private string mobileField;
        
        private string sexField;
        
        private string jobField;
        
        private string gradeField;
        
        private string grade_nameField;
        
        private decimal deduct_amtField;
        
        private string bind_userField;
        
        private string bind_user_nameField;
        
        private string memoField;
        
        private string technician_picField;
        
        private string pic_base64Field;
        
        private TechnicianServiceInfoDTO[] servicesField;
        
        /// <remarks/>
        public string technician_no {
            get {
                return this.technician_noField;
            }
            set {
                this.technician_noField = value;
            }
        }
        
        /// <remarks/>
        public string technician_name {
            get {
                return this.technician_nameField;
            }
            set {
                this.technician_nameField = value;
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
        public string branch_name {
            get {
                return this.branch_nameField;
            }
            set {
                this.branch_nameField = value;
            }
        }
        
        /// <remarks/>
        public string mobile {
            get {
                return this.mobileField;
            }
            set {
                this.mobileField = value;
            }
        }
        
        /// <remarks/>
        public string sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }
        
        /// <remarks/>
        public string job {
            get {
                return this.jobField;
            }
            set {
                this.jobField = value;
            }
        }
        
        /// <remarks/>
        public string grade {
            get {
                return this.gradeField;
            }
            set {
                this.gradeField = value;
            }
        }
        
        /// <remarks/>
        public string grade_name {
            get {
                return this.grade_nameField;
            }
            set {
                this.grade_nameField = value;
            }
        }
        
        /// <remarks/>
        public decimal deduct_amt {
            get {
                return this.deduct_amtField;
            }
            set {
                this.deduct_amtField = value;
            }
        }
        
        /// <remarks/>
        public string bind_user {
            get {
                return this.bind_userField;
            }
            set {
                this.bind_userField = value;
            }
        }
        
        /// <remarks/>
        public string bind_user_name {
            get {
                return this.bind_user_nameField;
            }
            set {
                this.bind_user_nameField = value;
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
        public string technician_pic {
            get {
                return this.technician_picField;
            }
            set {
                this.technician_picField = value;
            }
        }
        
        /// <remarks/>
        public string pic_base64 {
            get {
                return this.pic_base64Field;
            }
            set {
                this.pic_base64Field = value;
            }
        }
        
        /// <remarks/>
        public TechnicianServiceInfoDTO[] services {
            get {
                return this.servicesField;
            }
            set {
                this.servicesField = value;
            }
        }
    }
}
