namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PosServiceSoap", Namespace="http://posservice.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseSheetDetailDTO))]
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event GetDeliveryPriceCompletedEventHandler GetDeliveryPriceCompleted {
            add { gi += value; }
            remove { gi -= value; }
        }

        /// <remarks/>
        public event KZFunCheckCompletedEventHandler KZFunCheckCompleted {
            add { gj += value; }
            remove { gj -= value; }
        }

        /// <remarks/>
        public event DelPdjSaleflowCompletedEventHandler DelPdjSaleflowCompleted {
            add { gk += value; }
            remove { gk -= value; }
        }
        
        /// <remarks/>
        public event GetPdjSaleflowCompletedEventHandler GetPdjSaleflowCompleted {
            add { gl += value; }
            remove { gl -= value; }
        }
        
        /// <remarks/>
        public event UpdatePdjSaleflowFlagCompletedEventHandler UpdatePdjSaleflowFlagCompleted {
            add { gm += value; }
            remove { gm -= value; }
        }
        
        /// <remarks/>
        public event GetCheckNoListCompletedEventHandler GetCheckNoListCompleted {
            add { gn += value; }
            remove { gn -= value; }
        }
        
        /// <remarks/>
        public event SaveDiSheetCompletedEventHandler SaveDiSheetCompleted {
            add { go += value; }
            remove { go -= value; }
        }
        
        /// <remarks/>
        public event ApproveDiSheetCompletedEventHandler ApproveDiSheetCompleted {
            add { gp += value; }
            remove { gp -= value; }
        }
        
        /// <remarks/>
        public event DeleteDiSheetCompletedEventHandler DeleteDiSheetCompleted {
            add { gq += value; }
            remove { gq -= value; }
        }
        
        /// <remarks/>
        public event SaveCRSheetCompletedEventHandler SaveCRSheetCompleted {
            add { gr += value; }
            remove { gr -= value; }
        }
        
        /// <remarks/>
        public event GetPriceCompletedEventHandler GetPriceCompleted {
            add { gs += value; }
            remove { gs -= value; }
        }
        
        /// <remarks/>
        public event SaveJOSheetCompletedEventHandler SaveJOSheetCompleted {
            add { gt += value; }
            remove { gt -= value; }
        }
        
        /// <remarks/>
        public event IsExistsJOSheetCompletedEventHandler IsExistsJOSheetCompleted {
            add { gu += value; }
            remove { gu -= value; }
        }
        
        /// <remarks/>
        public event IsExistsPISheetCompletedEventHandler IsExistsPISheetCompleted {
            add { gv += value; }
            remove { gv -= value; }
        }
        
        /// <remarks/>
        public event IsExistsSOSheetCompletedEventHandler IsExistsSOSheetCompleted {
            add { gw += value; }
            remove { gw -= value; }
        }
        
        /// <remarks/>
        public event IsExistsDOSheetCompletedEventHandler IsExistsDOSheetCompleted {
            add { gx += value; }
            remove { gx -= value; }
        }
        
        /// <remarks/>
        public event IsExistsDiSheetCompletedEventHandler IsExistsDiSheetCompleted {
            add { gy += value; }
            remove { gy -= value; }
        }
        
        /// <remarks/>
        public event ApproveJoSheetCompletedEventHandler ApproveJoSheetCompleted {
            add { gz += value; }
            remove { gz -= value; }
        }
        
        /// <remarks/>
        public event DeleteJoSheetCompletedEventHandler DeleteJoSheetCompleted {
            add { ha += value; }
            remove { ha -= value; }
        }
        
        /// <remarks/>
        public event GetCostPriceCompletedEventHandler GetCostPriceCompleted {
            add { hb += value; }
            remove { hb -= value; }
        }
        
        /// <remarks/>
        public event SaveSOSheetCompletedEventHandler SaveSOSheetCompleted {
            add { hc += value; }
            remove { hc -= value; }
        }
        
        /// <remarks/>
        public event ApproveSOSheetCompletedEventHandler ApproveSOSheetCompleted {
            add { hd += value; }
            remove { hd -= value; }
        }
        
        /// <remarks/>
        public event DeleteSoSheetCompletedEventHandler DeleteSoSheetCompleted {
            add { he += value; }
            remove { he -= value; }
        }
        
        /// <remarks/>
        public event GetWsPriceCompletedEventHandler GetWsPriceCompleted {
            add { hf += value; }
            remove { hf -= value; }
        }
        
        /// <remarks/>
        public event GetListAllStatusVipCardCompletedEventHandler GetListAllStatusVipCardCompleted {
            add { hg += value; }
            remove { hg -= value; }
        }
        
        /// <remarks/>
        public event GetSingleVipCardAllStatusCompletedEventHandler GetSingleVipCardAllStatusCompleted {
            add { hh += value; }
            remove { hh -= value; }
        }
        
        /// <remarks/>
        public event GetSingleVipCardOtherAllStatusCompletedEventHandler GetSingleVipCardOtherAllStatusCompleted {
            add { hi += value; }
            remove { hi -= value; }
        }
        
        /// <remarks/>
        public event UpdateCardStatusCompletedEventHandler UpdateCardStatusCompleted {
            add { hj += value; }
            remove { hj -= value; }
        }
    }
}
