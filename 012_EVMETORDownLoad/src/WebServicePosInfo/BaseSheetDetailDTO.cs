namespace EVMETOR.DownLoad.WebServicePosInfo {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ishop4.evmetor.com.cn/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PIDetailDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseBusinessDetailDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DYDetailDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JODetailDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DODetailDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DIDetailDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SODetailDTO))]
    public class BaseSheetDetailDTO {
        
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
