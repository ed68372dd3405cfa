namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(t_rm_payin_master))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    public class BaseSheetMaster : BaseEntity {
        
        private string sheet_noField;
        
        private System.Nullable<System.DateTime> oper_dateField;
        
        private string oper_idField;
        
        private string branch_flagField;
        
        private string memoField;
        
        private string trans_noField;
        
        private byte[] time_stampField;
        
        private System.Nullable<int> print_numField;
        
        public string sheet_no {
            get {
                return this.sheet_noField;
            }
            set {
                this.sheet_noField = value;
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
        
        public string oper_id {
            get {
                return this.oper_idField;
            }
            set {
                this.oper_idField = value;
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
        
        public string memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] time_stamp {
            get {
                return this.time_stampField;
            }
            set {
                this.time_stampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> print_num {
            get {
                return this.print_numField;
            }
            set {
                this.print_numField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    public class JO_Print_Info {
        
        private string dO_branchNameField;
        
        private string work_dateField;
        
        private string confirm_manNameField;
        
        private string oper_nameField;
        
        private string reason_noField;
        
        private JODetailDTO[] detailField;
        
        private string memoField;
        
        public string DO_branchName {
            get {
                return this.dO_branchNameField;
            }
            set {
                this.dO_branchNameField = value;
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
        
        public string reason_no {
            get {
                return this.reason_noField;
            }
            set {
                this.reason_noField = value;
            }
        }
        
        public JODetailDTO[] detail {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    public class JODetailDTO : BaseBusinessDetailDTO {
        
        private System.Nullable<decimal> sale_priceField;
        
        private System.Nullable<decimal> sale_totalField;
        
        private System.Nullable<decimal> avg_rateField;
        
        private System.Nullable<System.DateTime> produce_dateField;
        
        private System.Nullable<System.DateTime> valid_dateField;
        
        private System.Nullable<decimal> my_stockField;
        
        private System.Nullable<decimal> other_stockField;
        
        private string product_areaField;
        
        private System.Nullable<decimal> vip_priceField;
        
        private System.Nullable<decimal> valid_daysField;
        
        private System.Nullable<decimal> stock_qtyField;
        
        private string box_conn_qtyField;
        
        private string sup_noField;
        
        private string sup_nameField;
        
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
        public System.Nullable<decimal> valid_days {
            get {
                return this.valid_daysField;
            }
            set {
                this.valid_daysField = value;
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
        
        public string box_conn_qty {
            get {
                return this.box_conn_qtyField;
            }
            set {
                this.box_conn_qtyField = value;
            }
        }
        
        public string sup_no {
            get {
                return this.sup_noField;
            }
            set {
                this.sup_noField = value;
            }
        }
        
        public string sup_name {
            get {
                return this.sup_nameField;
            }
            set {
                this.sup_nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    public class DO_Print_Info {
        
        private string dO_branchNameField;
        
        private string dI_branchNameField;
        
        private string work_dateField;
        
        private string confirm_manNameField;
        
        private string oper_nameField;
        
        private DODetailDTO[] detailField;
        
        private string memoField;
        
        public string DO_branchName {
            get {
                return this.dO_branchNameField;
            }
            set {
                this.dO_branchNameField = value;
            }
        }
        
        public string DI_branchName {
            get {
                return this.dI_branchNameField;
            }
            set {
                this.dI_branchNameField = value;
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
        
        public DODetailDTO[] detail {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    public class DODetailDTO : BaseBusinessDetailDTO {
        
        private System.Nullable<decimal> sale_priceField;
        
        private System.Nullable<decimal> sale_totalField;
        
        private System.Nullable<decimal> avg_rateField;
        
        private System.Nullable<System.DateTime> produce_dateField;
        
        private System.Nullable<System.DateTime> valid_dateField;
        
        private System.Nullable<decimal> my_stockField;
        
        private System.Nullable<decimal> other_stockField;
        
        private string product_areaField;
        
        private System.Nullable<decimal> vip_priceField;
        
        private System.Nullable<decimal> valid_daysField;
        
        private string place_noField;
        
        private string place_nameField;
        
        private string sup_nameField;
        
        private string supcust_noField;
        
        private string item_clsnameField;
        
        private string item_clsnoField;
        
        private System.Nullable<decimal> not_tax_amtField;
        
        private System.Nullable<decimal> preStock_QtyField;
        
        private string box_conn_qtyField;
        
        private string item_brandnameField;
        
        private System.Nullable<decimal> total_priceField;
        
        private System.Nullable<decimal> ori_priceField;
        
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
        
        public string sup_name {
            get {
                return this.sup_nameField;
            }
            set {
                this.sup_nameField = value;
            }
        }
        
        public string supcust_no {
            get {
                return this.supcust_noField;
            }
            set {
                this.supcust_noField = value;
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
        
        public string item_clsno {
            get {
                return this.item_clsnoField;
            }
            set {
                this.item_clsnoField = value;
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
        
        public string item_brandname {
            get {
                return this.item_brandnameField;
            }
            set {
                this.item_brandnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> total_price {
            get {
                return this.total_priceField;
            }
            set {
                this.total_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ori_price {
            get {
                return this.ori_priceField;
            }
            set {
                this.ori_priceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    public class DI_Print_Info {
        
        private string dO_branchNameField;
        
        private string dI_branchNameField;
        
        private string work_dateField;
        
        private string confirm_manNameField;
        
        private string oper_nameField;
        
        private DIDetailDTO[] detailField;
        
        private string memoField;
        
        public string DO_branchName {
            get {
                return this.dO_branchNameField;
            }
            set {
                this.dO_branchNameField = value;
            }
        }
        
        public string DI_branchName {
            get {
                return this.dI_branchNameField;
            }
            set {
                this.dI_branchNameField = value;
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
        
        public DIDetailDTO[] detail {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> org_qty {
            get {
                return this.org_qtyField;
            }
            set {
                this.org_qtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> org_large_qty {
            get {
                return this.org_large_qtyField;
            }
            set {
                this.org_large_qtyField = value;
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
        
        public string item_clsname {
            get {
                return this.item_clsnameField;
            }
            set {
                this.item_clsnameField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> not_tax_amt {
            get {
                return this.not_tax_amtField;
            }
            set {
                this.not_tax_amtField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    public class PI_Print_Info {
        
        private string sup_nameField;
        
        private string branch_nameField;
        
        private string work_dateField;
        
        private string confirm_manNameField;
        
        private string oper_nameField;
        
        private PIDetailDTO[] detailField;
        
        private string memoField;
        
        public string sup_name {
            get {
                return this.sup_nameField;
            }
            set {
                this.sup_nameField = value;
            }
        }
        
        public string branch_name {
            get {
                return this.branch_nameField;
            }
            set {
                this.branch_nameField = value;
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
        
        public PIDetailDTO[] detail {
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
}
