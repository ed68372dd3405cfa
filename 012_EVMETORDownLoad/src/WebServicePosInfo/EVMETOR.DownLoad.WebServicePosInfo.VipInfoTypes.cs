namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.evmetor.com.cn/")]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.evmetor.com.cn/")]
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
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.evmetor.com.cn/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    public class t_rm_vip_stored_saleflow {
        
        private string flow_noField;
        
        private string sheet_noField;
        
        private string branch_noField;
        
        private string server_noField;
        
        private string approve_flagField;
        
        private string oper_idField;
        
        private System.DateTime oper_dateField;
        
        private string confirm_manField;
        
        private System.DateTime approve_dateField;
        
        private string sale_wayField;
        
        private int consume_countField;
        
        private System.Nullable<decimal> consume_amtField;
        
        private string sale_manField;
        
        private string memoField;
        
        private string stored_flagField;
        
        private string ref_flow_idField;

        /// <remarks/>
        public string flow_no {
            get {
                return this.flow_noField;
            }
            set {
                this.flow_noField = value;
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
        public string server_no {
            get {
                return this.server_noField;
            }
            set {
                this.server_noField = value;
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
        public System.DateTime oper_date {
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
        public System.DateTime approve_date {
            get {
                return this.approve_dateField;
            }
            set {
                this.approve_dateField = value;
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
        public int consume_count {
            get {
                return this.consume_countField;
            }
            set {
                this.consume_countField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> consume_amt {
            get {
                return this.consume_amtField;
            }
            set {
                this.consume_amtField = value;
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
        public string memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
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
        public string ref_flow_id {
            get {
                return this.ref_flow_idField;
            }
            set {
                this.ref_flow_idField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.evmetor.com.cn/")]
    public class JiCiPackageRetOrderDTO {
        
        private t_rm_vip_stored_saleflow[] sflowsField;
        
        private string sheet_noField;
        
        private System.Nullable<decimal> ret_order_amtField;
        
        private System.Nullable<decimal> real_ret_order_amtField;
        
        private string card_idField;
        
        private string branch_noField;
        
        private string oper_idField;
        
        private string pack_wayField;

        /// <remarks/>
        public t_rm_vip_stored_saleflow[] sflows {
            get {
                return this.sflowsField;
            }
            set {
                this.sflowsField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ret_order_amt {
            get {
                return this.ret_order_amtField;
            }
            set {
                this.ret_order_amtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> real_ret_order_amt {
            get {
                return this.real_ret_order_amtField;
            }
            set {
                this.real_ret_order_amtField = value;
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
        public string branch_no {
            get {
                return this.branch_noField;
            }
            set {
                this.branch_noField = value;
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
        public string pack_way {
            get {
                return this.pack_wayField;
            }
            set {
                this.pack_wayField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.evmetor.com.cn/")]
    public class t_rm_vip_stored_item {
        
        private string flow_idField;
        
        private string sheet_noField;
        
        private string server_noField;
        
        private string item_noField;
        
        private string real_qtyField;
        
        private string valid_priceField;
        
        private string sub_amtField;
        
        private string item_barcodeField;
        
        private string produce_dateField;
        
        private string valid_dateField;
        
        private string sale_idField;
        
        public t_rm_vip_stored_item() {
            this.real_qtyField = "0";
            this.valid_priceField = "0";
            this.sub_amtField = "0";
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
        public string sheet_no {
            get {
                return this.sheet_noField;
            }
            set {
                this.sheet_noField = value;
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
        public string item_no {
            get {
                return this.item_noField;
            }
            set {
                this.item_noField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("0")]
        public string real_qty {
            get {
                return this.real_qtyField;
            }
            set {
                this.real_qtyField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("0")]
        public string valid_price {
            get {
                return this.valid_priceField;
            }
            set {
                this.valid_priceField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("0")]
        public string sub_amt {
            get {
                return this.sub_amtField;
            }
            set {
                this.sub_amtField = value;
            }
        }
        
        /// <remarks/>
        public string item_barcode {
            get {
                return this.item_barcodeField;
            }
            set {
                this.item_barcodeField = value;
            }
        }
        
        /// <remarks/>
        public string produce_date {
            get {
                return this.produce_dateField;
            }
            set {
                this.produce_dateField = value;
            }
        }
        
        /// <remarks/>
        public string valid_date {
            get {
                return this.valid_dateField;
            }
            set {
                this.valid_dateField = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.evmetor.com.cn/")]
    public class t_rm_vip_stored_package {
        
        private string sheet_noField;
        
        private string branch_noField;
        
        private string package_type_codeField;
        
        private string package_noField;
        
        private string tot_num1Field;
        
        private string tot_moneyField;
        
        private string real_moneyField;
        
        private string fav_moneyField;
        
        private string ret_moneyField;
        
        private string ret_flagField;
        
        private string sale_manField;
        
        private string approve_flagField;
        
        private string oper_idField;
        
        private string oper_dateField;
        
        private string confirm_manField;
        
        private string approve_dateField;
        
        private string memoField;
        
        private string cust_noField;
        
        private string cust_nameField;
        
        private string tel_noField;
        
        private string card_idField;
        
        private string pay_wayField;
        
        private string original_package_type_codeField;
        
        private string original_package_noField;
        
        private string original_real_moneyField;
        
        private t_rm_vip_stored_item[] itemsField;
        
        private t_rm_vip_stored[] plansField;
        
        private decimal remain_amtField;
        
        public t_rm_vip_stored_package() {
            this.tot_moneyField = "0";
            this.real_moneyField = "0";
            this.fav_moneyField = "0";
            this.ret_moneyField = "0";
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
        public string package_type_code {
            get {
                return this.package_type_codeField;
            }
            set {
                this.package_type_codeField = value;
            }
        }
        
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
        public string tot_num1 {
            get {
                return this.tot_num1Field;
            }
            set {
                this.tot_num1Field = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("0")]
        public string tot_money {
            get {
                return this.tot_moneyField;
            }
            set {
                this.tot_moneyField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("0")]
        public string real_money {
            get {
                return this.real_moneyField;
            }
            set {
                this.real_moneyField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("0")]
        public string fav_money {
            get {
                return this.fav_moneyField;
            }
            set {
                this.fav_moneyField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("0")]
        public string ret_money {
            get {
                return this.ret_moneyField;
            }
            set {
                this.ret_moneyField = value;
            }
        }
        
        /// <remarks/>
        public string ret_flag {
            get {
                return this.ret_flagField;
            }
            set {
                this.ret_flagField = value;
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
        public string oper_date {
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
        public string approve_date {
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
        public string original_package_type_code {
            get {
                return this.original_package_type_codeField;
            }
            set {
                this.original_package_type_codeField = value;
            }
        }
        
        /// <remarks/>
        public string original_package_no {
            get {
                return this.original_package_noField;
            }
            set {
                this.original_package_noField = value;
            }
        }
        
        /// <remarks/>
        public string original_real_money {
            get {
                return this.original_real_moneyField;
            }
            set {
                this.original_real_moneyField = value;
            }
        }
        
        /// <remarks/>
        public t_rm_vip_stored_item[] items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        public t_rm_vip_stored[] plans {
            get {
                return this.plansField;
            }
            set {
                this.plansField = value;
            }
        }
        
        /// <remarks/>
        public decimal remain_amt {
            get {
                return this.remain_amtField;
            }
            set {
                this.remain_amtField = value;
            }
        }
    }
}
