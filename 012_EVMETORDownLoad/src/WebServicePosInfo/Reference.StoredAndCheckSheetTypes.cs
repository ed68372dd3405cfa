namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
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
        
        public string package_no {
            get {
                return this.package_noField;
            }
            set {
                this.package_noField = value;
            }
        }
        
        public string flow_id {
            get {
                return this.flow_idField;
            }
            set {
                this.flow_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> bonus_type {
            get {
                return this.bonus_typeField;
            }
            set {
                this.bonus_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> bonus_value {
            get {
                return this.bonus_valueField;
            }
            set {
                this.bonus_valueField = value;
            }
        }
        
        public decimal one_price {
            get {
                return this.one_priceField;
            }
            set {
                this.one_priceField = value;
            }
        }
        
        public int sp_flag {
            get {
                return this.sp_flagField;
            }
            set {
                this.sp_flagField = value;
            }
        }
        
        public string sheet_no {
            get {
                return this.sheet_noField;
            }
            set {
                this.sheet_noField = value;
            }
        }
        
        public string branch_no {
            get {
                return this.branch_noField;
            }
            set {
                this.branch_noField = value;
            }
        }
        
        public string server_type_code {
            get {
                return this.server_type_codeField;
            }
            set {
                this.server_type_codeField = value;
            }
        }
        
        public string code_name {
            get {
                return this.code_nameField;
            }
            set {
                this.code_nameField = value;
            }
        }
        
        public string server_no {
            get {
                return this.server_noField;
            }
            set {
                this.server_noField = value;
            }
        }
        
        public string server_name {
            get {
                return this.server_nameField;
            }
            set {
                this.server_nameField = value;
            }
        }
        
        public int tot_num {
            get {
                return this.tot_numField;
            }
            set {
                this.tot_numField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> tot_money {
            get {
                return this.tot_moneyField;
            }
            set {
                this.tot_moneyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> real_money {
            get {
                return this.real_moneyField;
            }
            set {
                this.real_moneyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> fav_money {
            get {
                return this.fav_moneyField;
            }
            set {
                this.fav_moneyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ret_num {
            get {
                return this.ret_numField;
            }
            set {
                this.ret_numField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ret_money {
            get {
                return this.ret_moneyField;
            }
            set {
                this.ret_moneyField = value;
            }
        }
        
        public string sale_man {
            get {
                return this.sale_manField;
            }
            set {
                this.sale_manField = value;
            }
        }
        
        public string sale_name {
            get {
                return this.sale_nameField;
            }
            set {
                this.sale_nameField = value;
            }
        }
        
        public string approve_flag {
            get {
                return this.approve_flagField;
            }
            set {
                this.approve_flagField = value;
            }
        }
        
        public string oper_id {
            get {
                return this.oper_idField;
            }
            set {
                this.oper_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> oper_date {
            get {
                return this.oper_dateField;
            }
            set {
                this.oper_dateField = value;
            }
        }
        
        public string confirm_man {
            get {
                return this.confirm_manField;
            }
            set {
                this.confirm_manField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> approve_date {
            get {
                return this.approve_dateField;
            }
            set {
                this.approve_dateField = value;
            }
        }
        
        public string memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
            }
        }
        
        public string cust_no {
            get {
                return this.cust_noField;
            }
            set {
                this.cust_noField = value;
            }
        }
        
        public string cust_name {
            get {
                return this.cust_nameField;
            }
            set {
                this.cust_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> valid_date {
            get {
                return this.valid_dateField;
            }
            set {
                this.valid_dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> valid_days {
            get {
                return this.valid_daysField;
            }
            set {
                this.valid_daysField = value;
            }
        }
        
        public string tel_no {
            get {
                return this.tel_noField;
            }
            set {
                this.tel_noField = value;
            }
        }
        
        public string card_id {
            get {
                return this.card_idField;
            }
            set {
                this.card_idField = value;
            }
        }
        
        public string pay_way {
            get {
                return this.pay_wayField;
            }
            set {
                this.pay_wayField = value;
            }
        }
        
        public string stored_flag {
            get {
                return this.stored_flagField;
            }
            set {
                this.stored_flagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> send_num {
            get {
                return this.send_numField;
            }
            set {
                this.send_numField = value;
            }
        }
        
        public string other {
            get {
                return this.otherField;
            }
            set {
                this.otherField = value;
            }
        }
        
        public string send_flowno {
            get {
                return this.send_flownoField;
            }
            set {
                this.send_flownoField = value;
            }
        }
        
        public string memo1 {
            get {
                return this.memo1Field;
            }
            set {
                this.memo1Field = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pos-service.example/")]
    public class t_im_check_detail {
        
        private System.Nullable<decimal> row_idField;
        
        private string sheet_noField;
        
        private string item_noField;
        
        private System.Nullable<System.DateTime> check_dateField;
        
        private System.Nullable<decimal> in_priceField;
        
        private System.Nullable<decimal> sale_priceField;
        
        private System.Nullable<decimal> real_qtyField;
        
        private System.Nullable<decimal> recheck_qtyField;
        
        private string memoField;
        
        private string item_barcodeField;
        
        private System.Nullable<System.DateTime> produce_dateField;
        
        private System.Nullable<System.DateTime> valid_dateField;
        
        private System.Nullable<decimal> stock_qtyField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> row_id {
            get {
                return this.row_idField;
            }
            set {
                this.row_idField = value;
            }
        }
        
        public string sheet_no {
            get {
                return this.sheet_noField;
            }
            set {
                this.sheet_noField = value;
            }
        }
        
        public string item_no {
            get {
                return this.item_noField;
            }
            set {
                this.item_noField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> check_date {
            get {
                return this.check_dateField;
            }
            set {
                this.check_dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> in_price {
            get {
                return this.in_priceField;
            }
            set {
                this.in_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> sale_price {
            get {
                return this.sale_priceField;
            }
            set {
                this.sale_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> real_qty {
            get {
                return this.real_qtyField;
            }
            set {
                this.real_qtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> recheck_qty {
            get {
                return this.recheck_qtyField;
            }
            set {
                this.recheck_qtyField = value;
            }
        }
        
        public string memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
            }
        }
        
        public string item_barcode {
            get {
                return this.item_barcodeField;
            }
            set {
                this.item_barcodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> produce_date {
            get {
                return this.produce_dateField;
            }
            set {
                this.produce_dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> valid_date {
            get {
                return this.valid_dateField;
            }
            set {
                this.valid_dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> stock_qty {
            get {
                return this.stock_qtyField;
            }
            set {
                this.stock_qtyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pos-service.example/")]
    public class t_im_check_master {
        
        private string trans_noField;
        
        private string sheet_noField;
        
        private string check_noField;
        
        private string branch_noField;
        
        private string oper_rangeField;
        
        private string dup_processField;
        
        private string oper_idField;
        
        private System.Nullable<System.DateTime> oper_dateField;
        
        private System.Nullable<System.DateTime> work_dateField;
        
        private string confirm_manField;
        
        private string approve_flagField;
        
        private string check_clsField;
        
        private System.Nullable<decimal> sheet_amtField;
        
        private string branch_flagField;
        
        private string com_flagField;
        
        private int print_numField;
        
        private string memoField;
        
        private string voucher_noField;
        
        private t_im_check_detail[] detailListField;
        
        public string trans_no {
            get {
                return this.trans_noField;
            }
            set {
                this.trans_noField = value;
            }
        }
        
        public string sheet_no {
            get {
                return this.sheet_noField;
            }
            set {
                this.sheet_noField = value;
            }
        }
        
        public string check_no {
            get {
                return this.check_noField;
            }
            set {
                this.check_noField = value;
            }
        }
        
        public string branch_no {
            get {
                return this.branch_noField;
            }
            set {
                this.branch_noField = value;
            }
        }
        
        public string oper_range {
            get {
                return this.oper_rangeField;
            }
            set {
                this.oper_rangeField = value;
            }
        }
        
        public string dup_process {
            get {
                return this.dup_processField;
            }
            set {
                this.dup_processField = value;
            }
        }
        
        public string oper_id {
            get {
                return this.oper_idField;
            }
            set {
                this.oper_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> oper_date {
            get {
                return this.oper_dateField;
            }
            set {
                this.oper_dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> work_date {
            get {
                return this.work_dateField;
            }
            set {
                this.work_dateField = value;
            }
        }
        
        public string confirm_man {
            get {
                return this.confirm_manField;
            }
            set {
                this.confirm_manField = value;
            }
        }
        
        public string approve_flag {
            get {
                return this.approve_flagField;
            }
            set {
                this.approve_flagField = value;
            }
        }
        
        public string check_cls {
            get {
                return this.check_clsField;
            }
            set {
                this.check_clsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> sheet_amt {
            get {
                return this.sheet_amtField;
            }
            set {
                this.sheet_amtField = value;
            }
        }
        
        public string branch_flag {
            get {
                return this.branch_flagField;
            }
            set {
                this.branch_flagField = value;
            }
        }
        
        public string com_flag {
            get {
                return this.com_flagField;
            }
            set {
                this.com_flagField = value;
            }
        }
        
        public int print_num {
            get {
                return this.print_numField;
            }
            set {
                this.print_numField = value;
            }
        }
        
        public string memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
            }
        }
        
        public string voucher_no {
            get {
                return this.voucher_noField;
            }
            set {
                this.voucher_noField = value;
            }
        }
        
        public t_im_check_detail[] detailList {
            get {
                return this.detailListField;
            }
            set {
                this.detailListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pos-service.example/")]
    public class DY_Print_Info {
        
        private string branchNameField;
        
        private string d_branchNameField;
        
        private string work_dateField;
        
        private string confirm_manNameField;
        
        private string oper_nameField;
        
        private DYDetailDTO[] detailField;
        
        private string memoField;
        
        public string branchName {
            get {
                return this.branchNameField;
            }
            set {
                this.branchNameField = value;
            }
        }
        
        public string d_branchName {
            get {
                return this.d_branchNameField;
            }
            set {
                this.d_branchNameField = value;
            }
        }
        
        public string work_date {
            get {
                return this.work_dateField;
            }
            set {
                this.work_dateField = value;
            }
        }
        
        public string confirm_manName {
            get {
                return this.confirm_manNameField;
            }
            set {
                this.confirm_manNameField = value;
            }
        }
        
        public string oper_name {
            get {
                return this.oper_nameField;
            }
            set {
                this.oper_nameField = value;
            }
        }
        
        public DYDetailDTO[] detail {
            get {
                return this.detailField;
            }
            set {
                this.detailField = value;
            }
        }
        
        public string memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pos-service.example/")]
    public class DYDetailDTO : BaseBusinessDetailDTO {
        
        private string place_noField;
        
        private string place_nameField;
        
        private System.Nullable<decimal> sale_priceField;
        
        private System.Nullable<decimal> sale_totalField;
        
        private System.Nullable<decimal> send_qtyField;
        
        private System.Nullable<decimal> avg_rateField;
        
        private System.Nullable<System.DateTime> produce_dateField;
        
        private System.Nullable<System.DateTime> valid_dateField;
        
        private System.Nullable<decimal> po_large_qtyField;
        
        private System.Nullable<decimal> po_real_qtyField;
        
        private System.Nullable<decimal> po_priceField;
        
        private System.Nullable<decimal> po_send_qtyField;
        
        private System.Nullable<decimal> my_stockField;
        
        private System.Nullable<decimal> other_stockField;
        
        private string product_areaField;
        
        private string branch_noField;
        
        private string d_branch_noField;
        
        private System.Nullable<int> package_ratioField;
        
        private string item_brandnameField;
        
        private string item_clsnoField;
        
        private string item_clsnameField;
        
        private string main_supcustField;
        
        private string main_supcustnameField;
        
        private System.Nullable<decimal> dyqtyField;
        
        private string box_conn_qtyField;
        
        private System.Nullable<decimal> on_the_way_stockField;
        
        public string place_no {
            get {
                return this.place_noField;
            }
            set {
                this.place_noField = value;
            }
        }
        
        public string place_name {
            get {
                return this.place_nameField;
            }
            set {
                this.place_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> sale_price {
            get {
                return this.sale_priceField;
            }
            set {
                this.sale_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> sale_total {
            get {
                return this.sale_totalField;
            }
            set {
                this.sale_totalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> send_qty {
            get {
                return this.send_qtyField;
            }
            set {
                this.send_qtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> avg_rate {
            get {
                return this.avg_rateField;
            }
            set {
                this.avg_rateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> produce_date {
            get {
                return this.produce_dateField;
            }
            set {
                this.produce_dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> valid_date {
            get {
                return this.valid_dateField;
            }
            set {
                this.valid_dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> po_large_qty {
            get {
                return this.po_large_qtyField;
            }
            set {
                this.po_large_qtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> po_real_qty {
            get {
                return this.po_real_qtyField;
            }
            set {
                this.po_real_qtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> po_price {
            get {
                return this.po_priceField;
            }
            set {
                this.po_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> po_send_qty {
            get {
                return this.po_send_qtyField;
            }
            set {
                this.po_send_qtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> my_stock {
            get {
                return this.my_stockField;
            }
            set {
                this.my_stockField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> other_stock {
            get {
                return this.other_stockField;
            }
            set {
                this.other_stockField = value;
            }
        }
        
        public string product_area {
            get {
                return this.product_areaField;
            }
            set {
                this.product_areaField = value;
            }
        }
        
        public string branch_no {
            get {
                return this.branch_noField;
            }
            set {
                this.branch_noField = value;
            }
        }
        
        public string d_branch_no {
            get {
                return this.d_branch_noField;
            }
            set {
                this.d_branch_noField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> package_ratio {
            get {
                return this.package_ratioField;
            }
            set {
                this.package_ratioField = value;
            }
        }
        
        public string item_brandname {
            get {
                return this.item_brandnameField;
            }
            set {
                this.item_brandnameField = value;
            }
        }
        
        public string item_clsno {
            get {
                return this.item_clsnoField;
            }
            set {
                this.item_clsnoField = value;
            }
        }
        
        public string item_clsname {
            get {
                return this.item_clsnameField;
            }
            set {
                this.item_clsnameField = value;
            }
        }
        
        public string main_supcust {
            get {
                return this.main_supcustField;
            }
            set {
                this.main_supcustField = value;
            }
        }
        
        public string main_supcustname {
            get {
                return this.main_supcustnameField;
            }
            set {
                this.main_supcustnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> dyqty {
            get {
                return this.dyqtyField;
            }
            set {
                this.dyqtyField = value;
            }
        }
        
        public string box_conn_qty {
            get {
                return this.box_conn_qtyField;
            }
            set {
                this.box_conn_qtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> on_the_way_stock {
            get {
                return this.on_the_way_stockField;
            }
            set {
                this.on_the_way_stockField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pos-service.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(t_is_lend_flow))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(t_rm_payflow_is))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseSheetDetail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(t_rm_payin_detail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseSheetMaster))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(t_rm_payin_master))]
    public class BaseEntity {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pos-service.example/")]
    public class t_is_lend_flow : BaseEntity {
        
        private System.Nullable<decimal> com_noField;
        
        private string flow_noField;
        
        private string branch_noField;
        
        private string voucher_noField;
        
        private string statusField;
        
        private string trans_noField;
        
        private string c_nameField;
        
        private string c_addressField;
        
        private string c_telField;
        
        private string memoField;
        
        private System.Nullable<System.DateTime> oper_dateField;
        
        private System.Nullable<System.DateTime> real_dateField;
        
        private string oper_idField;
        
        private System.Nullable<decimal> sale_qtyField;
        
        private System.Nullable<decimal> rent_priceField;
        
        private System.Nullable<decimal> rent_amtField;
        
        private System.Nullable<decimal> cost_priceField;
        
        private System.Nullable<decimal> cost_amtField;
        
        private string com_flagField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> com_no {
            get {
                return this.com_noField;
            }
            set {
                this.com_noField = value;
            }
        }
        
        public string flow_no {
            get {
                return this.flow_noField;
            }
            set {
                this.flow_noField = value;
            }
        }
        
        public string branch_no {
            get {
                return this.branch_noField;
            }
            set {
                this.branch_noField = value;
            }
        }
        
        public string voucher_no {
            get {
                return this.voucher_noField;
            }
            set {
                this.voucher_noField = value;
            }
        }
        
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string trans_no {
            get {
                return this.trans_noField;
            }
            set {
                this.trans_noField = value;
            }
        }
        
        public string c_name {
            get {
                return this.c_nameField;
            }
            set {
                this.c_nameField = value;
            }
        }
        
        public string c_address {
            get {
                return this.c_addressField;
            }
            set {
                this.c_addressField = value;
            }
        }
        
        public string c_tel {
            get {
                return this.c_telField;
            }
            set {
                this.c_telField = value;
            }
        }
        
        public string memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> oper_date {
            get {
                return this.oper_dateField;
            }
            set {
                this.oper_dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> real_date {
            get {
                return this.real_dateField;
            }
            set {
                this.real_dateField = value;
            }
        }
        
        public string oper_id {
            get {
                return this.oper_idField;
            }
            set {
                this.oper_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> sale_qty {
            get {
                return this.sale_qtyField;
            }
            set {
                this.sale_qtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> rent_price {
            get {
                return this.rent_priceField;
            }
            set {
                this.rent_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> rent_amt {
            get {
                return this.rent_amtField;
            }
            set {
                this.rent_amtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> cost_price {
            get {
                return this.cost_priceField;
            }
            set {
                this.cost_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> cost_amt {
            get {
                return this.cost_amtField;
            }
            set {
                this.cost_amtField = value;
            }
        }
        
        public string com_flag {
            get {
                return this.com_flagField;
            }
            set {
                this.com_flagField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pos-service.example/")]
    public class t_rm_payflow_is : BaseEntity {
        
        private System.Nullable<decimal> com_noField;
        
        private string flow_noField;
        
        private string branch_noField;
        
        private string trans_noField;
        
        private string c_nameField;
        
        private string c_addressField;
        
        private string c_telField;
        
        private string memoField;
        
        private System.Nullable<System.DateTime> oper_dateField;
        
        private string pay_wayField;
        
        private string oper_idField;
        
        private System.Nullable<decimal> sale_qtyField;
        
        private System.Nullable<decimal> priceField;
        
        private string com_flagField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> com_no {
            get {
                return this.com_noField;
            }
            set {
                this.com_noField = value;
            }
        }
        
        public string flow_no {
            get {
                return this.flow_noField;
            }
            set {
                this.flow_noField = value;
            }
        }
        
        public string branch_no {
            get {
                return this.branch_noField;
            }
            set {
                this.branch_noField = value;
            }
        }
        
        public string trans_no {
            get {
                return this.trans_noField;
            }
            set {
                this.trans_noField = value;
            }
        }
        
        public string c_name {
            get {
                return this.c_nameField;
            }
            set {
                this.c_nameField = value;
            }
        }
        
        public string C_address {
            get {
                return this.c_addressField;
            }
            set {
                this.c_addressField = value;
            }
        }
        
        public string c_tel {
            get {
                return this.c_telField;
            }
            set {
                this.c_telField = value;
            }
        }
        
        public string memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> oper_date {
            get {
                return this.oper_dateField;
            }
            set {
                this.oper_dateField = value;
            }
        }
        
        public string pay_way {
            get {
                return this.pay_wayField;
            }
            set {
                this.pay_wayField = value;
            }
        }
        
        public string oper_id {
            get {
                return this.oper_idField;
            }
            set {
                this.oper_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> sale_qty {
            get {
                return this.sale_qtyField;
            }
            set {
                this.sale_qtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        public string com_flag {
            get {
                return this.com_flagField;
            }
            set {
                this.com_flagField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pos-service.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(t_rm_payin_detail))]
    public class BaseSheetDetail : BaseEntity {
        
        private decimal flow_idField;
        
        private System.Nullable<decimal> row_idField;
        
        private string sheet_noField;
        
        public decimal flow_id {
            get {
                return this.flow_idField;
            }
            set {
                this.flow_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> row_id {
            get {
                return this.row_idField;
            }
            set {
                this.row_idField = value;
            }
        }
        
        public string sheet_no {
            get {
                return this.sheet_noField;
            }
            set {
                this.sheet_noField = value;
            }
        }
    }
}
