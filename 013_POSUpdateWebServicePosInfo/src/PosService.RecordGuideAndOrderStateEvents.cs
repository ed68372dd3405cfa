namespace POSUpdate.WebServicePosInfo {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PosServiceSoap", Namespace="http://ishop4.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntityDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseSheetDetailDTO))]
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event InsertRecordGuideCompletedEventHandler InsertRecordGuideCompleted;
        
        /// <remarks/>
        public event InsertGuideAgencyCompletedEventHandler InsertGuideAgencyCompleted;
        
        /// <remarks/>
        public event DeleteRecordGuideCompletedEventHandler DeleteRecordGuideCompleted;
        
        /// <remarks/>
        public event GetProvinceListCompletedEventHandler GetProvinceListCompleted;
        
        /// <remarks/>
        public event GetRecordListWithGuideCompletedEventHandler GetRecordListWithGuideCompleted;

        /// <remarks/>
        public event IsConsumeCompletedEventHandler IsConsumeCompleted;
        
        /// <remarks/>
        public event GetPayWayCompletedEventHandler GetPayWayCompleted;
        
        /// <remarks/>
        public event GetPayWayByWhereCompletedEventHandler GetPayWayByWhereCompleted;
        
        /// <remarks/>
        public event CheckReceptionNoCompletedEventHandler CheckReceptionNoCompleted;
        
        /// <remarks/>
        public event IsExistNoCompletedEventHandler IsExistNoCompleted;
        
        /// <remarks/>
        public event GetSOSheetInfoCompletedEventHandler GetSOSheetInfoCompleted;
        
        /// <remarks/>
        public event GetPISheetInfoCompletedEventHandler GetPISheetInfoCompleted;
        
        /// <remarks/>
        public event UpdateOrderStateCompletedEventHandler UpdateOrderStateCompleted;
        
        /// <remarks/>
        public event QueryOrderStateCompletedEventHandler QueryOrderStateCompleted;
        
        /// <remarks/>
        public event UpdateRetApplyStateCompletedEventHandler UpdateRetApplyStateCompleted;
        
        /// <remarks/>
        public event GetItemInfoByBasCompletedEventHandler GetItemInfoByBasCompleted;
        
        /// <remarks/>
        public event GetPSPriceCompletedEventHandler GetPSPriceCompleted;
        
        /// <remarks/>
        public event GetItemInfoByAllWeightCompletedEventHandler GetItemInfoByAllWeightCompleted;
        
        /// <remarks/>
        public event GetPXItemInfoCompletedEventHandler GetPXItemInfoCompleted;
        
        /// <remarks/>
        public event InsertCSFlowCompletedEventHandler InsertCSFlowCompleted;
        
        /// <remarks/>
        public event UpdateCSFlowCompletedEventHandler UpdateCSFlowCompleted;
        
        /// <remarks/>
        public event GetCSOrderNewDetailCompletedEventHandler GetCSOrderNewDetailCompleted;
        
        /// <remarks/>
        public event GetSaleFlowInfoCompletedEventHandler GetSaleFlowInfoCompleted;
        
        /// <remarks/>
        public event GetSaleFlowNumCompletedEventHandler GetSaleFlowNumCompleted;
        
        /// <remarks/>
        public event GetPayFlowDetailsCompletedEventHandler GetPayFlowDetailsCompleted;
        
        /// <remarks/>
        public event WsGetSelectCompletedEventHandler WsGetSelectCompleted;
        
        /// <remarks/>
        public event CusSend_UpdateCompletedEventHandler CusSend_UpdateCompleted;
    }
}
