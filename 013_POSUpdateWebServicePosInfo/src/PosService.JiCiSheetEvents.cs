namespace POSUpdate.WebServicePosInfo {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PosServiceSoap", Namespace="http://pos-service.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntityDTO))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseSheetDetailDTO))]
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private NewCheckNewMailMsgCompletedEventHandler NewCheckNewMailMsgCompletedEvent;
        
        private GetMailMsgInfoCompletedEventHandler GetMailMsgInfoCompletedEvent;
        
        private GetServerProjectsListCompletedEventHandler GetServerProjectsListCompletedEvent;
        
        private GetJiCiPlanInfoCompletedEventHandler GetJiCiPlanInfoCompletedEvent;
        
        private GetJiCiPlanInfoDtCompletedEventHandler GetJiCiPlanInfoDtCompletedEvent;
        
        private GetJiCiSheetInfoCompletedEventHandler GetJiCiSheetInfoCompletedEvent;
        
        private IsJiCiSheetFirstCompletedEventHandler IsJiCiSheetFirstCompletedEvent;
        
        private GetJiCiSheetListCompletedEventHandler GetJiCiSheetListCompletedEvent;
        
        private GetJiCiSheetListByBranchNoCompletedEventHandler GetJiCiSheetListByBranchNoCompletedEvent;
        
        private GetJiciSheetList2JiCiConsumeCompletedEventHandler GetJiciSheetList2JiCiConsumeCompletedEvent;
        
        private GetJiciSheetQuickJiCiConsumeCompletedEventHandler GetJiciSheetQuickJiCiConsumeCompletedEvent;
        
        private UpJiCiSheetCompletedEventHandler UpJiCiSheetCompletedEvent;
        
        private ApproveJiCiSheetCompletedEventHandler ApproveJiCiSheetCompletedEvent;
        
        private ApproveJiCiSheetWithPayCompletedEventHandler ApproveJiCiSheetWithPayCompletedEvent;
        
        private DelJiCiSheetCompletedEventHandler DelJiCiSheetCompletedEvent;
        
        private AddJiCiSheetCompletedEventHandler AddJiCiSheetCompletedEvent;
        
        private AddJiCiPlanCompletedEventHandler AddJiCiPlanCompletedEvent;
        
        private isJiCiPlanExistCompletedEventHandler isJiCiPlanExistCompletedEvent;
        
        private GetJiCiPlanListCompletedEventHandler GetJiCiPlanListCompletedEvent;
        
        private GetJiCiTypeCompletedEventHandler GetJiCiTypeCompletedEvent;
        
        private GetJiCiYearDaySumCompletedEventHandler GetJiCiYearDaySumCompletedEvent;
        
        private ValidateJiCiConsumeLimitUseTimesCompletedEventHandler ValidateJiCiConsumeLimitUseTimesCompletedEvent;
        
        private CheckJiciPlanCompletedEventHandler CheckJiciPlanCompletedEvent;
        
        private SavCardAddAmtBySpecialCompletedEventHandler SavCardAddAmtBySpecialCompletedEvent;
        
        private SavCardRerutnAddAmtBySpecialCompletedEventHandler SavCardRerutnAddAmtBySpecialCompletedEvent;
        
        public event NewCheckNewMailMsgCompletedEventHandler NewCheckNewMailMsgCompleted {
            add { this.NewCheckNewMailMsgCompletedEvent += value; }
            remove { this.NewCheckNewMailMsgCompletedEvent -= value; }
        }
        
        public event GetMailMsgInfoCompletedEventHandler GetMailMsgInfoCompleted {
            add { this.GetMailMsgInfoCompletedEvent += value; }
            remove { this.GetMailMsgInfoCompletedEvent -= value; }
        }
        
        public event GetServerProjectsListCompletedEventHandler GetServerProjectsListCompleted {
            add { this.GetServerProjectsListCompletedEvent += value; }
            remove { this.GetServerProjectsListCompletedEvent -= value; }
        }
        
        public event GetJiCiPlanInfoCompletedEventHandler GetJiCiPlanInfoCompleted {
            add { this.GetJiCiPlanInfoCompletedEvent += value; }
            remove { this.GetJiCiPlanInfoCompletedEvent -= value; }
        }
        
        public event GetJiCiPlanInfoDtCompletedEventHandler GetJiCiPlanInfoDtCompleted {
            add { this.GetJiCiPlanInfoDtCompletedEvent += value; }
            remove { this.GetJiCiPlanInfoDtCompletedEvent -= value; }
        }
        
        public event GetJiCiSheetInfoCompletedEventHandler GetJiCiSheetInfoCompleted {
            add { this.GetJiCiSheetInfoCompletedEvent += value; }
            remove { this.GetJiCiSheetInfoCompletedEvent -= value; }
        }
        
        public event IsJiCiSheetFirstCompletedEventHandler IsJiCiSheetFirstCompleted {
            add { this.IsJiCiSheetFirstCompletedEvent += value; }
            remove { this.IsJiCiSheetFirstCompletedEvent -= value; }
        }
        
        public event GetJiCiSheetListCompletedEventHandler GetJiCiSheetListCompleted {
            add { this.GetJiCiSheetListCompletedEvent += value; }
            remove { this.GetJiCiSheetListCompletedEvent -= value; }
        }
        
        public event GetJiCiSheetListByBranchNoCompletedEventHandler GetJiCiSheetListByBranchNoCompleted {
            add { this.GetJiCiSheetListByBranchNoCompletedEvent += value; }
            remove { this.GetJiCiSheetListByBranchNoCompletedEvent -= value; }
        }
        
        public event GetJiciSheetList2JiCiConsumeCompletedEventHandler GetJiciSheetList2JiCiConsumeCompleted {
            add { this.GetJiciSheetList2JiCiConsumeCompletedEvent += value; }
            remove { this.GetJiciSheetList2JiCiConsumeCompletedEvent -= value; }
        }
        
        public event GetJiciSheetQuickJiCiConsumeCompletedEventHandler GetJiciSheetQuickJiCiConsumeCompleted {
            add { this.GetJiciSheetQuickJiCiConsumeCompletedEvent += value; }
            remove { this.GetJiciSheetQuickJiCiConsumeCompletedEvent -= value; }
        }
        
        public event UpJiCiSheetCompletedEventHandler UpJiCiSheetCompleted {
            add { this.UpJiCiSheetCompletedEvent += value; }
            remove { this.UpJiCiSheetCompletedEvent -= value; }
        }
        
        public event ApproveJiCiSheetCompletedEventHandler ApproveJiCiSheetCompleted {
            add { this.ApproveJiCiSheetCompletedEvent += value; }
            remove { this.ApproveJiCiSheetCompletedEvent -= value; }
        }
        
        public event ApproveJiCiSheetWithPayCompletedEventHandler ApproveJiCiSheetWithPayCompleted {
            add { this.ApproveJiCiSheetWithPayCompletedEvent += value; }
            remove { this.ApproveJiCiSheetWithPayCompletedEvent -= value; }
        }
        
        public event DelJiCiSheetCompletedEventHandler DelJiCiSheetCompleted {
            add { this.DelJiCiSheetCompletedEvent += value; }
            remove { this.DelJiCiSheetCompletedEvent -= value; }
        }
        
        public event AddJiCiSheetCompletedEventHandler AddJiCiSheetCompleted {
            add { this.AddJiCiSheetCompletedEvent += value; }
            remove { this.AddJiCiSheetCompletedEvent -= value; }
        }
        
        public event AddJiCiPlanCompletedEventHandler AddJiCiPlanCompleted {
            add { this.AddJiCiPlanCompletedEvent += value; }
            remove { this.AddJiCiPlanCompletedEvent -= value; }
        }
        
        public event isJiCiPlanExistCompletedEventHandler isJiCiPlanExistCompleted {
            add { this.isJiCiPlanExistCompletedEvent += value; }
            remove { this.isJiCiPlanExistCompletedEvent -= value; }
        }
        
        public event GetJiCiPlanListCompletedEventHandler GetJiCiPlanListCompleted {
            add { this.GetJiCiPlanListCompletedEvent += value; }
            remove { this.GetJiCiPlanListCompletedEvent -= value; }
        }
        
        public event GetJiCiTypeCompletedEventHandler GetJiCiTypeCompleted {
            add { this.GetJiCiTypeCompletedEvent += value; }
            remove { this.GetJiCiTypeCompletedEvent -= value; }
        }
        
        public event GetJiCiYearDaySumCompletedEventHandler GetJiCiYearDaySumCompleted {
            add { this.GetJiCiYearDaySumCompletedEvent += value; }
            remove { this.GetJiCiYearDaySumCompletedEvent -= value; }
        }
        
        public event ValidateJiCiConsumeLimitUseTimesCompletedEventHandler ValidateJiCiConsumeLimitUseTimesCompleted {
            add { this.ValidateJiCiConsumeLimitUseTimesCompletedEvent += value; }
            remove { this.ValidateJiCiConsumeLimitUseTimesCompletedEvent -= value; }
        }
        
        public event CheckJiciPlanCompletedEventHandler CheckJiciPlanCompleted {
            add { this.CheckJiciPlanCompletedEvent += value; }
            remove { this.CheckJiciPlanCompletedEvent -= value; }
        }
        
        public event SavCardAddAmtBySpecialCompletedEventHandler SavCardAddAmtBySpecialCompleted {
            add { this.SavCardAddAmtBySpecialCompletedEvent += value; }
            remove { this.SavCardAddAmtBySpecialCompletedEvent -= value; }
        }
        
        public event SavCardRerutnAddAmtBySpecialCompletedEventHandler SavCardRerutnAddAmtBySpecialCompleted {
            add { this.SavCardRerutnAddAmtBySpecialCompletedEvent += value; }
            remove { this.SavCardRerutnAddAmtBySpecialCompletedEvent -= value; }
        }
    }
}
