namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PosServiceSoap", Namespace="http://ishop4.evmetor.com.cn/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseSheetDetailDTO))]
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        public event IsExistNoCompletedEventHandler IsExistNoCompleted;

        /// <remarks/>
        public event GetSOSheetInfoCompletedEventHandler GetSOSheetInfoCompleted;

        /// <remarks/>
        public event GetPISheetInfoCompletedEventHandler GetPISheetInfoCompleted;

        /// <remarks/>
        public event IsGuideNameRepeatCompletedEventHandler IsGuideNameRepeatCompleted;

        /// <remarks/>
        public event IsGuidePhoneRepeatCompletedEventHandler IsGuidePhoneRepeatCompleted;

        /// <remarks/>
        public event GetRecordNoCompletedEventHandler GetRecordNoCompleted;

        /// <remarks/>
        public event GetDISheetInfoCompletedEventHandler GetDISheetInfoCompleted;

        /// <remarks/>
        public event GetDOSheetInfoCompletedEventHandler GetDOSheetInfoCompleted;

        /// <remarks/>
        public event GetJOSheetInfoCompletedEventHandler GetJOSheetInfoCompleted;

        /// <remarks/>
        public event GetVipLastFlowCompletedEventHandler GetVipLastFlowCompleted;

        /// <remarks/>
        public event GetVipUsualBrandCompletedEventHandler GetVipUsualBrandCompleted;

        /// <remarks/>
        public event GetVipUsualGoodsCompletedEventHandler GetVipUsualGoodsCompleted;

        /// <remarks/>
        public event GetVipJiciCompletedEventHandler GetVipJiciCompleted;

        /// <remarks/>
        public event GetDBSystemValueCompletedEventHandler GetDBSystemValueCompleted;

        /// <remarks/>
        public event AddSendJiCiSheetCompletedEventHandler AddSendJiCiSheetCompleted;

        /// <remarks/>
        public event SendGiftGoodsVipCompletedEventHandler SendGiftGoodsVipCompleted;

        /// <remarks/>
        public event GetSpecSavListCompletedEventHandler GetSpecSavListCompleted;

        /// <remarks/>
        public event GetReversibleSavListCompletedEventHandler GetReversibleSavListCompleted;

        /// <remarks/>
        public event GetSpecSavCompletedEventHandler GetSpecSavCompleted;

        /// <remarks/>
        public event GetSpecSavByFlowNoCompletedEventHandler GetSpecSavByFlowNoCompleted;

        /// <remarks/>
        public event GetSpecSavPayFlowCompletedEventHandler GetSpecSavPayFlowCompleted;

        /// <remarks/>
        public event GetItemClassNamesCompletedEventHandler GetItemClassNamesCompleted;

        /// <remarks/>
        public event GetItemBrandNamesCompletedEventHandler GetItemBrandNamesCompleted;

        /// <remarks/>
        public event GetItemNamesCompletedEventHandler GetItemNamesCompleted;

        /// <remarks/>
        public event GetStoredNamesCompletedEventHandler GetStoredNamesCompleted;

        /// <remarks/>
        public event GetGZSaleFlowCompletedEventHandler GetGZSaleFlowCompleted;

        /// <remarks/>
        public event SavCardInverseAmtCompletedEventHandler SavCardInverseAmtCompleted;

        /// <remarks/>
        public event GetOldSaleFlowNewCompletedEventHandler GetOldSaleFlowNewCompleted;
    }
}
