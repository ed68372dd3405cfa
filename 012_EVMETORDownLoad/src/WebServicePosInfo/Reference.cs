namespace EVMETOR.DownLoad.WebServicePosInfo {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JODetailDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DODetailDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DIDetailDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DYDetailDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PIDetailDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SODetailDTO))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.evmetor.example/")]
    public partial class BaseBusinessDetailDTO : BaseSheetDetailDTO {
        
        private string item_noField;
        
        private string item_nameField;
        
        private string item_subnoField;
        
        private string item_remField;
        
        private string item_supcustField;
        
        private string item_sizeField;
        
        private string unit_noField;
        
        private System.Nullable<decimal> item_priceField;
        
        private System.Nullable<decimal> specField;
        
        private System.Nullable<decimal> taxField;
        
        private string pro_code1Field;
        
        private string pro_code2Field;
        
        private string pro_code3Field;
        
        private string pro_code4Field;
        
        private string pro_code5Field;
        
        private string pro_code6Field;
        
        private string pro_code7Field;
        
        private string pro_code8Field;
        
        private string pro_code9Field;
        
        private System.Nullable<decimal> large_qtyField;
        
        private System.Nullable<decimal> real_qtyField;
        
        private System.Nullable<decimal> priceField;
        
        private System.Nullable<decimal> cost_priceField;
        
        private System.Nullable<decimal> cost_amtField;
        
        private System.Nullable<decimal> sub_amtField;
        
        private System.Nullable<decimal> tax_amtField;
        
        private string memoField;
        
        private string combine_staField;
        
        private string stock_typeField;
        
        private string item_barcodeField;
        
        private System.Nullable<decimal> sale_amtField;
        
        private string day_cleanField;
        
        public string item_no {
            get {
                return this.item_noField;
            }
            set {
                this.item_noField = value;
            }
        }
        
        public string item_name {
            get {
                return this.item_nameField;
            }
            set {
                this.item_nameField = value;
            }
        }
        
        public string item_subno {
            get {
                return this.item_subnoField;
            }
            set {
                this.item_subnoField = value;
            }
        }
        
        public string item_rem {
            get {
                return this.item_remField;
            }
            set {
                this.item_remField = value;
            }
        }
        
        public string item_supcust {
            get {
                return this.item_supcustField;
            }
            set {
                this.item_supcustField = value;
            }
        }
        
        public string item_size {
            get {
                return this.item_sizeField;
            }
            set {
                this.item_sizeField = value;
            }
        }
        
        public string unit_no {
            get {
                return this.unit_noField;
            }
            set {
                this.unit_noField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> item_price {
            get {
                return this.item_priceField;
            }
            set {
                this.item_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
        
        public string pro_code1 {
            get {
                return this.pro_code1Field;
            }
            set {
                this.pro_code1Field = value;
            }
        }
        
        public string pro_code2 {
            get {
                return this.pro_code2Field;
            }
            set {
                this.pro_code2Field = value;
            }
        }
        
        public string pro_code3 {
            get {
                return this.pro_code3Field;
            }
            set {
                this.pro_code3Field = value;
            }
        }
        
        public string pro_code4 {
            get {
                return this.pro_code4Field;
            }
            set {
                this.pro_code4Field = value;
            }
        }
        
        public string pro_code5 {
            get {
                return this.pro_code5Field;
            }
            set {
                this.pro_code5Field = value;
            }
        }
        
        public string pro_code6 {
            get {
                return this.pro_code6Field;
            }
            set {
                this.pro_code6Field = value;
            }
        }
        
        public string pro_code7 {
            get {
                return this.pro_code7Field;
            }
            set {
                this.pro_code7Field = value;
            }
        }
        
        public string pro_code8 {
            get {
                return this.pro_code8Field;
            }
            set {
                this.pro_code8Field = value;
            }
        }
        
        public string pro_code9 {
            get {
                return this.pro_code9Field;
            }
            set {
                this.pro_code9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> large_qty {
            get {
                return this.large_qtyField;
            }
            set {
                this.large_qtyField = value;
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
        public System.Nullable<decimal> price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> sub_amt {
            get {
                return this.sub_amtField;
            }
            set {
                this.sub_amtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> tax_amt {
            get {
                return this.tax_amtField;
            }
            set {
                this.tax_amtField = value;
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
        
        public string combine_sta {
            get {
                return this.combine_staField;
            }
            set {
                this.combine_staField = value;
            }
        }
        
        public string stock_type {
            get {
                return this.stock_typeField;
            }
            set {
                this.stock_typeField = value;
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
        public System.Nullable<decimal> sale_amt {
            get {
                return this.sale_amtField;
            }
            set {
                this.sale_amtField = value;
            }
        }
        
        public string day_clean {
            get {
                return this.day_cleanField;
            }
            set {
                this.day_cleanField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.evmetor.example/")]
    public partial class SODetailDTO : BaseBusinessDetailDTO {
        
        private System.Nullable<decimal> vip_priceField;
        
        private System.Nullable<decimal> valid_priceField;
        
        private System.Nullable<decimal> sale_priceField;
        
        private System.Nullable<decimal> send_qtyField;
        
        private System.Nullable<decimal> send_amtField;
        
        private System.Nullable<short> not_sale_daysField;
        
        private System.Nullable<decimal> num1Field;
        
        private System.Nullable<decimal> retail_priceField;
        
        private System.Nullable<decimal> total_qtyField;
        
        private System.Nullable<decimal> orgi_priceField;
        
        private System.Nullable<decimal> orgi_amtField;
        
        private System.Nullable<decimal> orgi_large_qtyField;
        
        private System.Nullable<decimal> orgi_real_qtyField;
        
        private System.Nullable<decimal> orgi_send_qtyField;
        
        private string item_clsnoField;
        
        private string item_clsnameField;
        
        private string item_brandField;
        
        private string item_brandnameField;
        
        private string main_supcustField;
        
        private string product_areaField;
        
        private System.Nullable<System.DateTime> produce_dateField;
        
        private System.Nullable<System.DateTime> valid_dateField;
        
        private System.Nullable<decimal> stock_qtyField;
        
        private System.Nullable<decimal> base_priceField;
        
        private System.Nullable<decimal> presell_qtyField;
        
        private System.Nullable<decimal> valid_daysField;
        
        private string place_noField;
        
        private string place_nameField;
        
        private System.Nullable<int> package_ratioField;
        
        private System.Nullable<decimal> untaxed_incomeField;
        
        private System.Nullable<decimal> com_priceField;
        
        private System.Nullable<decimal> not_tax_amtField;
        
        private System.Nullable<decimal> preStock_QtyField;
        
        private string box_conn_qtyField;
        
        private System.Nullable<decimal> avg_amtField;
        
        private System.Nullable<decimal> profit_perField;
        
        private System.Nullable<decimal> discounted_amtField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> vip_price {
            get {
                return this.vip_priceField;
            }
            set {
                this.vip_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> valid_price {
            get {
                return this.valid_priceField;
            }
            set {
                this.valid_priceField = value;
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
        public System.Nullable<decimal> send_qty {
            get {
                return this.send_qtyField;
            }
            set {
                this.send_qtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> send_amt {
            get {
                return this.send_amtField;
            }
            set {
                this.send_amtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<short> not_sale_days {
            get {
                return this.not_sale_daysField;
            }
            set {
                this.not_sale_daysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> num1 {
            get {
                return this.num1Field;
            }
            set {
                this.num1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> retail_price {
            get {
                return this.retail_priceField;
            }
            set {
                this.retail_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> total_qty {
            get {
                return this.total_qtyField;
            }
            set {
                this.total_qtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> orgi_price {
            get {
                return this.orgi_priceField;
            }
            set {
                this.orgi_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> orgi_amt {
            get {
                return this.orgi_amtField;
            }
            set {
                this.orgi_amtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> orgi_large_qty {
            get {
                return this.orgi_large_qtyField;
            }
            set {
                this.orgi_large_qtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> orgi_real_qty {
            get {
                return this.orgi_real_qtyField;
            }
            set {
                this.orgi_real_qtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> orgi_send_qty {
            get {
                return this.orgi_send_qtyField;
            }
            set {
                this.orgi_send_qtyField = value;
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
        
        public string item_brand {
            get {
                return this.item_brandField;
            }
            set {
                this.item_brandField = value;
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
        
        public string main_supcust {
            get {
                return this.main_supcustField;
            }
            set {
                this.main_supcustField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> base_price {
            get {
                return this.base_priceField;
            }
            set {
                this.base_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> presell_qty {
            get {
                return this.presell_qtyField;
            }
            set {
                this.presell_qtyField = value;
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
        public System.Nullable<int> package_ratio {
            get {
                return this.package_ratioField;
            }
            set {
                this.package_ratioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> untaxed_income {
            get {
                return this.untaxed_incomeField;
            }
            set {
                this.untaxed_incomeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> com_price {
            get {
                return this.com_priceField;
            }
            set {
                this.com_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> not_tax_amt {
            get {
                return this.not_tax_amtField;
            }
            set {
                this.not_tax_amtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> preStock_Qty {
            get {
                return this.preStock_QtyField;
            }
            set {
                this.preStock_QtyField = value;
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
        public System.Nullable<decimal> avg_amt {
            get {
                return this.avg_amtField;
            }
            set {
                this.avg_amtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> profit_per {
            get {
                return this.profit_perField;
            }
            set {
                this.profit_perField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> discounted_amt {
            get {
                return this.discounted_amtField;
            }
            set {
                this.discounted_amtField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.evmetor.example/")]
    public partial class t_rm_tend_vip_info {
        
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
        
        public string card_id {
            get {
                return this.card_idField;
            }
            set {
                this.card_idField = value;
            }
        }
        
        public string card_no {
            get {
                return this.card_noField;
            }
            set {
                this.card_noField = value;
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
        public System.Nullable<decimal> limit_qty {
            get {
                return this.limit_qtyField;
            }
            set {
                this.limit_qtyField = value;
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
        public System.Nullable<decimal> sale_price {
            get {
                return this.sale_priceField;
            }
            set {
                this.sale_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> limit_amt {
            get {
                return this.limit_amtField;
            }
            set {
                this.limit_amtField = value;
            }
        }
        
        public string comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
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
        
        public bool IsNew {
            get {
                return this.isNewField;
            }
            set {
                this.isNewField = value;
            }
        }
        
        public System.DateTime begin_date {
            get {
                return this.begin_dateField;
            }
            set {
                this.begin_dateField = value;
            }
        }
        
        public System.DateTime end_date {
            get {
                return this.end_dateField;
            }
            set {
                this.end_dateField = value;
            }
        }
        
        public string item_name {
            get {
                return this.item_nameField;
            }
            set {
                this.item_nameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.evmetor.example/")]
    public partial class UpdateFile {
        
        private string nameField;
        
        private string serverNameField;
        
        private string lastVerField;
        
        private int sizeField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string ServerName {
            get {
                return this.serverNameField;
            }
            set {
                this.serverNameField = value;
            }
        }
        
        public string LastVer {
            get {
                return this.lastVerField;
            }
            set {
                this.lastVerField = value;
            }
        }
        
        public int Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.evmetor.example/")]
    public partial class t_rm_salespe_info {
        
        private string flow_noField;
        
        private string branch_noField;
        
        private string pay_wayField;
        
        private string cust_nameField;
        
        private string cust_manField;
        
        private string cust_addrField;
        
        private string cust_telField;
        
        private string cust_other1Field;
        
        private string cust_other2Field;
        
        private string oper_idField;
        
        private System.DateTime oper_dateField;
        
        private decimal sale_amtField;
        
        private string pay_flagField;
        
        private string pay_noField;
        
        private decimal pay_amtField;
        
        private string pay_operField;
        
        private System.DateTime pay_dateField;
        
        private string com_flagField;
        
        private string temp_cust_noField;
        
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
        
        public string pay_way {
            get {
                return this.pay_wayField;
            }
            set {
                this.pay_wayField = value;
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
        
        public string cust_man {
            get {
                return this.cust_manField;
            }
            set {
                this.cust_manField = value;
            }
        }
        
        public string cust_addr {
            get {
                return this.cust_addrField;
            }
            set {
                this.cust_addrField = value;
            }
        }
        
        public string cust_tel {
            get {
                return this.cust_telField;
            }
            set {
                this.cust_telField = value;
            }
        }
        
        public string cust_other1 {
            get {
                return this.cust_other1Field;
            }
            set {
                this.cust_other1Field = value;
            }
        }
        
        public string cust_other2 {
            get {
                return this.cust_other2Field;
            }
            set {
                this.cust_other2Field = value;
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
        
        public System.DateTime oper_date {
            get {
                return this.oper_dateField;
            }
            set {
                this.oper_dateField = value;
            }
        }
        
        public decimal sale_amt {
            get {
                return this.sale_amtField;
            }
            set {
                this.sale_amtField = value;
            }
        }
        
        public string pay_flag {
            get {
                return this.pay_flagField;
            }
            set {
                this.pay_flagField = value;
            }
        }
        
        public string pay_no {
            get {
                return this.pay_noField;
            }
            set {
                this.pay_noField = value;
            }
        }
        
        public decimal pay_amt {
            get {
                return this.pay_amtField;
            }
            set {
                this.pay_amtField = value;
            }
        }
        
        public string pay_oper {
            get {
                return this.pay_operField;
            }
            set {
                this.pay_operField = value;
            }
        }
        
        public System.DateTime pay_date {
            get {
                return this.pay_dateField;
            }
            set {
                this.pay_dateField = value;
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
        
        public string temp_cust_no {
            get {
                return this.temp_cust_noField;
            }
            set {
                this.temp_cust_noField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.evmetor.example/")]
    public partial class SavCardRerutnAddAmtBySpecialDTO {
        
        private string branchNoField;
        
        private bool isManageByAreaField;
        
        private string cardIdField;
        
        private string cardNoField;
        
        private decimal addAmtField;
        
        private string flowNOField;
        
        private string cashierN0Field;
        
        private bool bIsStudyField;
        
        private string payCardNumField;
        
        private string saleIdField;
        
        private System.Data.DataSet dsField;
        
        public string branchNo {
            get {
                return this.branchNoField;
            }
            set {
                this.branchNoField = value;
            }
        }
        
        public bool isManageByArea {
            get {
                return this.isManageByAreaField;
            }
            set {
                this.isManageByAreaField = value;
            }
        }
        
        public string cardId {
            get {
                return this.cardIdField;
            }
            set {
                this.cardIdField = value;
            }
        }
        
        public string cardNo {
            get {
                return this.cardNoField;
            }
            set {
                this.cardNoField = value;
            }
        }
        
        public decimal addAmt {
            get {
                return this.addAmtField;
            }
            set {
                this.addAmtField = value;
            }
        }
        
        public string flowNO {
            get {
                return this.flowNOField;
            }
            set {
                this.flowNOField = value;
            }
        }
        
        public string cashierN0 {
            get {
                return this.cashierN0Field;
            }
            set {
                this.cashierN0Field = value;
            }
        }
        
        public bool bIsStudy {
            get {
                return this.bIsStudyField;
            }
            set {
                this.bIsStudyField = value;
            }
        }
        
        public string payCardNum {
            get {
                return this.payCardNumField;
            }
            set {
                this.payCardNumField = value;
            }
        }
        
        public string saleId {
            get {
                return this.saleIdField;
            }
            set {
                this.saleIdField = value;
            }
        }
        
        public System.Data.DataSet ds {
            get {
                return this.dsField;
            }
            set {
                this.dsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.evmetor.example/")]
    public partial class SavCardAddAmtBySpecialDTO {
        
        private string branchNoField;
        
        private bool isManageByAreaField;
        
        private string cardIdField;
        
        private string cardNoField;
        
        private decimal addAmtField;
        
        private string flowNOField;
        
        private string cashierN0Field;
        
        private string saleIdField;
        
        private int oriPayNumField;
        
        private bool bIsStudyField;
        
        private string payCardNumField;
        
        private System.Data.DataSet dsField;
        
        public string branchNo {
            get {
                return this.branchNoField;
            }
            set {
                this.branchNoField = value;
            }
        }
        
        public bool isManageByArea {
            get {
                return this.isManageByAreaField;
            }
            set {
                this.isManageByAreaField = value;
            }
        }
        
        public string cardId {
            get {
                return this.cardIdField;
            }
            set {
                this.cardIdField = value;
            }
        }
        
        public string cardNo {
            get {
                return this.cardNoField;
            }
            set {
                this.cardNoField = value;
            }
        }
        
        public decimal addAmt {
            get {
                return this.addAmtField;
            }
            set {
                this.addAmtField = value;
            }
        }
        
        public string flowNO {
            get {
                return this.flowNOField;
            }
            set {
                this.flowNOField = value;
            }
        }
        
        public string cashierN0 {
            get {
                return this.cashierN0Field;
            }
            set {
                this.cashierN0Field = value;
            }
        }
        
        public string saleId {
            get {
                return this.saleIdField;
            }
            set {
                this.saleIdField = value;
            }
        }
        
        public int oriPayNum {
            get {
                return this.oriPayNumField;
            }
            set {
                this.oriPayNumField = value;
            }
        }
        
        public bool bIsStudy {
            get {
                return this.bIsStudyField;
            }
            set {
                this.bIsStudyField = value;
            }
        }
        
        public string payCardNum {
            get {
                return this.payCardNumField;
            }
            set {
                this.payCardNumField = value;
            }
        }
        
        public System.Data.DataSet ds {
            get {
                return this.dsField;
            }
            set {
                this.dsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.evmetor.example/")]
    public partial class SavCardPlusAmtBySpecialDTO {
        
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
        
        public string branchNo {
            get {
                return this.branchNoField;
            }
            set {
                this.branchNoField = value;
            }
        }
        
        public bool isManageByArea {
            get {
                return this.isManageByAreaField;
            }
            set {
                this.isManageByAreaField = value;
            }
        }
        
        public string cardId {
            get {
                return this.cardIdField;
            }
            set {
                this.cardIdField = value;
            }
        }
        
        public string cardNo {
            get {
                return this.cardNoField;
            }
            set {
                this.cardNoField = value;
            }
        }
        
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public decimal payAmt {
            get {
                return this.payAmtField;
            }
            set {
                this.payAmtField = value;
            }
        }
        
        public bool bPayNeedPass {
            get {
                return this.bPayNeedPassField;
            }
            set {
                this.bPayNeedPassField = value;
            }
        }
        
        public string flowNO {
            get {
                return this.flowNOField;
            }
            set {
                this.flowNOField = value;
            }
        }
        
        public string cashierNo {
            get {
                return this.cashierNoField;
            }
            set {
                this.cashierNoField = value;
            }
        }
        
        public bool bIsStudy {
            get {
                return this.bIsStudyField;
            }
            set {
                this.bIsStudyField = value;
            }
        }
        
        public string PayCardNum {
            get {
                return this.payCardNumField;
            }
            set {
                this.payCardNumField = value;
            }
        }
        
        public string saleId {
            get {
                return this.saleIdField;
            }
            set {
                this.saleIdField = value;
            }
        }
        
        public System.Data.DataSet ds {
            get {
                return this.dsField;
            }
            set {
                this.dsField = value;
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
}
