#pragma warning disable 1591

namespace POSUpdate.WebServicePosInfo {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PosServiceSoap", Namespace="http://posservice.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntityDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseSheetDetailDTO))]
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public event IsExistEvmetorPayFlowNoCompletedEventHandler IsExistEvmetorPayFlowNoCompleted;

        /// <remarks/>
        public event SavePosJcItemStockCompletedEventHandler SavePosJcItemStockCompleted;

        /// <remarks/>
        public event GetSuppliesCompletedEventHandler GetSuppliesCompleted;

        /// <remarks/>
        public event GetSuppliesByFilterCompletedEventHandler GetSuppliesByFilterCompleted;

        /// <remarks/>
        public event GetCustomersByFilterCompletedEventHandler GetCustomersByFilterCompleted;

        /// <remarks/>
        public event GetCertbagsInfoListCompletedEventHandler GetCertbagsInfoListCompleted;

        /// <remarks/>
        public event InCertbagFlowCompletedEventHandler InCertbagFlowCompleted;

        /// <remarks/>
        public event CertbagFlowValidatorCompletedEventHandler CertbagFlowValidatorCompleted;

        /// <remarks/>
        public event SaveDoSheetCompletedEventHandler SaveDoSheetCompleted;

        /// <remarks/>
        public event ApproveDoSheetCompletedEventHandler ApproveDoSheetCompleted;

        /// <remarks/>
        public event DeleteDoSheetCompletedEventHandler DeleteDoSheetCompleted;

        /// <remarks/>
        public event DeleteCrSheetCompletedEventHandler DeleteCrSheetCompleted;

        /// <remarks/>
        public event GetPackageRatioListCompletedEventHandler GetPackageRatioListCompleted;

        /// <remarks/>
        public event SavePiSheetCompletedEventHandler SavePiSheetCompleted;

        /// <remarks/>
        public event ApprovePiSheetCompletedEventHandler ApprovePiSheetCompleted;

        /// <remarks/>
        public event DeletePiSheetCompletedEventHandler DeletePiSheetCompleted;

        /// <remarks/>
        public event SaveDySheetCompletedEventHandler SaveDySheetCompleted;

        /// <remarks/>
        public event ApproveDySheetCompletedEventHandler ApproveDySheetCompleted;

        /// <remarks/>
        public event DeleteDySheetCompletedEventHandler DeleteDySheetCompleted;

        /// <remarks/>
        public event IsExistsDYSheetCompletedEventHandler IsExistsDYSheetCompleted;

        /// <remarks/>
        public event GetPurchasePriceCompletedEventHandler GetPurchasePriceCompleted;

        /// <remarks/>
        public event GetPurchaseCombineSta4ItemCompletedEventHandler GetPurchaseCombineSta4ItemCompleted;

        /// <remarks/>
        public event GetDeliveryPriceCompletedEventHandler GetDeliveryPriceCompleted;

        /// <remarks/>
        public event KZFunCheckCompletedEventHandler KZFunCheckCompleted;

        /// <remarks/>
        public event DelPdjSaleflowCompletedEventHandler DelPdjSaleflowCompleted;

        /// <remarks/>
        public event GetPdjSaleflowCompletedEventHandler GetPdjSaleflowCompleted;

        /// <remarks/>
        public event UpdatePdjSaleflowFlagCompletedEventHandler UpdatePdjSaleflowFlagCompleted;
    }
}

#pragma warning restore 1591
