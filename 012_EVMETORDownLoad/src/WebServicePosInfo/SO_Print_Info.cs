namespace EVMETOR.DownLoad.WebServicePosInfo {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.evmetor.com.cn/")]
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
        
        public string voucher_no {
            get {
                return this.voucher_noField;
            }
            set {
                this.voucher_noField = value;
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
        
        public string sup_addr {
            get {
                return this.sup_addrField;
            }
            set {
                this.sup_addrField = value;
            }
        }
        
        public string sup_tel {
            get {
                return this.sup_telField;
            }
            set {
                this.sup_telField = value;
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
        
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public string branch_tel {
            get {
                return this.branch_telField;
            }
            set {
                this.branch_telField = value;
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
        
        public string printdate {
            get {
                return this.printdateField;
            }
            set {
                this.printdateField = value;
            }
        }
        
        public SODetailDTO[] detail {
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
