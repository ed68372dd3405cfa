namespace EVMETOR.DownLoad.WebServicePosInfo {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PosServiceSoap", Namespace="http://pos-service.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseSheetDetailDTO))]
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event ApproveJiCiSheetWithPayCompletedEventHandler ApproveJiCiSheetWithPayCompleted {
            add { ApproveJiCiSheetWithPayCompletedEvent += value; }
            remove { ApproveJiCiSheetWithPayCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event DelJiCiSheetCompletedEventHandler DelJiCiSheetCompleted {
            add { DelJiCiSheetCompletedEvent += value; }
            remove { DelJiCiSheetCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event AddJiCiSheetCompletedEventHandler AddJiCiSheetCompleted {
            add { AddJiCiSheetCompletedEvent += value; }
            remove { AddJiCiSheetCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event AddJiCiPlanCompletedEventHandler AddJiCiPlanCompleted {
            add { AddJiCiPlanCompletedEvent += value; }
            remove { AddJiCiPlanCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event isJiCiPlanExistCompletedEventHandler isJiCiPlanExistCompleted {
            add { isJiCiPlanExistCompletedEvent += value; }
            remove { isJiCiPlanExistCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetJiCiPlanListCompletedEventHandler GetJiCiPlanListCompleted {
            add { GetJiCiPlanListCompletedEvent += value; }
            remove { GetJiCiPlanListCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetJiCiTypeCompletedEventHandler GetJiCiTypeCompleted {
            add { GetJiCiTypeCompletedEvent += value; }
            remove { GetJiCiTypeCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetJiCiYearDaySumCompletedEventHandler GetJiCiYearDaySumCompleted {
            add { GetJiCiYearDaySumCompletedEvent += value; }
            remove { GetJiCiYearDaySumCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event ValidateJiCiConsumeLimitUseTimesCompletedEventHandler ValidateJiCiConsumeLimitUseTimesCompleted {
            add { ValidateJiCiConsumeLimitUseTimesCompletedEvent += value; }
            remove { ValidateJiCiConsumeLimitUseTimesCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event CheckJiciPlanCompletedEventHandler CheckJiciPlanCompleted {
            add { CheckJiciPlanCompletedEvent += value; }
            remove { CheckJiciPlanCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event JiCiConsumeCompletedEventHandler JiCiConsumeCompleted {
            add { JiCiConsumeCompletedEvent += value; }
            remove { JiCiConsumeCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event JiCiRetOrderCompletedEventHandler JiCiRetOrderCompleted {
            add { JiCiRetOrderCompletedEvent += value; }
            remove { JiCiRetOrderCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event UpJiCiApprovedSheetCompletedEventHandler UpJiCiApprovedSheetCompleted {
            add { UpJiCiApprovedSheetCompletedEvent += value; }
            remove { UpJiCiApprovedSheetCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetSheetListCompletedEventHandler GetSheetListCompleted {
            add { GetSheetListCompletedEvent += value; }
            remove { GetSheetListCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetDYSheetListOfCJCompletedEventHandler GetDYSheetListOfCJCompleted {
            add { GetDYSheetListOfCJCompletedEvent += value; }
            remove { GetDYSheetListOfCJCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetAPSheetCompletedEventHandler GetAPSheetCompleted {
            add { GetAPSheetCompletedEvent += value; }
            remove { GetAPSheetCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetDYSheetCompletedEventHandler GetDYSheetCompleted {
            add { GetDYSheetCompletedEvent += value; }
            remove { GetDYSheetCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event UpDYSheetCompletedEventHandler UpDYSheetCompleted {
            add { UpDYSheetCompletedEvent += value; }
            remove { UpDYSheetCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event UpAPSheetCompletedEventHandler UpAPSheetCompleted {
            add { UpAPSheetCompletedEvent += value; }
            remove { UpAPSheetCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event ApproveSheetCompletedEventHandler ApproveSheetCompleted {
            add { ApproveSheetCompletedEvent += value; }
            remove { ApproveSheetCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event DelSheetCompletedEventHandler DelSheetCompleted {
            add { DelSheetCompletedEvent += value; }
            remove { DelSheetCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event AfterDeleteByDYCompletedEventHandler AfterDeleteByDYCompleted {
            add { AfterDeleteByDYCompletedEvent += value; }
            remove { AfterDeleteByDYCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event AddDYSheetCompletedEventHandler AddDYSheetCompleted {
            add { AddDYSheetCompletedEvent += value; }
            remove { AddDYSheetCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event AddAPSheetCompletedEventHandler AddAPSheetCompleted {
            add { AddAPSheetCompletedEvent += value; }
            remove { AddAPSheetCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event InFillTendInfoCompletedEventHandler InFillTendInfoCompleted {
            add { InFillTendInfoCompletedEvent += value; }
            remove { InFillTendInfoCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event UpFillTendInfoCompletedEventHandler UpFillTendInfoCompleted {
            add { UpFillTendInfoCompletedEvent += value; }
            remove { UpFillTendInfoCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event AppTendSheetCompletedEventHandler AppTendSheetCompleted {
            add { AppTendSheetCompletedEvent += value; }
            remove { AppTendSheetCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetTendVipInfoListCompletedEventHandler GetTendVipInfoListCompleted {
            add { GetTendVipInfoListCompletedEvent += value; }
            remove { GetTendVipInfoListCompletedEvent -= value; }
        }
    }
}
