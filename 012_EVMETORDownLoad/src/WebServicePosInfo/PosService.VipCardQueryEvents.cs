namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        public event GetTendVipInfoOfSearchCompletedEventHandler GetTendVipInfoOfSearchCompleted;
        
        /// <remarks/>
        public event GeteShop5TendVipInfoCompletedEventHandler GeteShop5TendVipInfoCompleted;
        
        /// <remarks/>
        public event GeteShop5TendVipInfoOfSearchCompletedEventHandler GeteShop5TendVipInfoOfSearchCompleted;
        
        /// <remarks/>
        public event GetAllTendVipInfoCompletedEventHandler GetAllTendVipInfoCompleted;
        
        /// <remarks/>
        public event GetVASProjectCompletedEventHandler GetVASProjectCompleted;
        
        /// <remarks/>
        public event GetRentProjectCompletedEventHandler GetRentProjectCompleted;
        
        /// <remarks/>
        public event GetRentProjectByFlowNoCompletedEventHandler GetRentProjectByFlowNoCompleted;
        
        /// <remarks/>
        public event LendReturnCompletedEventHandler LendReturnCompleted;
        
        /// <remarks/>
        public event GetAllTendItemInfoCompletedEventHandler GetAllTendItemInfoCompleted;
        
        /// <remarks/>
        public event GetListVipHealthInfoCompletedEventHandler GetListVipHealthInfoCompleted;
        
        /// <remarks/>
        public event GetListVipCardCompletedEventHandler GetListVipCardCompleted;
        
        /// <remarks/>
        public event GetListVipCardOnlyMobileCompletedEventHandler GetListVipCardOnlyMobileCompleted;
        
        /// <remarks/>
        public event GetListVipCardForBranchCompletedEventHandler GetListVipCardForBranchCompleted;
        
        /// <remarks/>
        public event GetVipCardForVipNameCompletedEventHandler GetVipCardForVipNameCompleted;
        
        /// <remarks/>
        public event GetListVipCardAloneCompletedEventHandler GetListVipCardAloneCompleted;
        
        /// <remarks/>
        public event GetSingleVipCardCompletedEventHandler GetSingleVipCardCompleted;
        
        /// <remarks/>
        public event GetVipTypeClsDiscountCompletedEventHandler GetVipTypeClsDiscountCompleted;
        
        /// <remarks/>
        public event GetSingleVipAndGiftAndOldSaleFlowCompletedEventHandler GetSingleVipAndGiftAndOldSaleFlowCompleted;
        
        /// <remarks/>
        public event GetSingleAllVipCardCompletedEventHandler GetSingleAllVipCardCompleted;
        
        /// <remarks/>
        public event SVPPayCompletedEventHandler SVPPayCompleted;
        
        /// <remarks/>
        public event InTendVipPayFlowCompletedEventHandler InTendVipPayFlowCompleted;
        
        /// <remarks/>
        public event GetListVipCardNotStatusCompletedEventHandler GetListVipCardNotStatusCompleted;
        
        /// <remarks/>
        public event GetSingleAllVipCardOtherCompletedEventHandler GetSingleAllVipCardOtherCompleted;
        
        /// <remarks/>
        public event GetSingleAllVipCardOnlyMobileCompletedEventHandler GetSingleAllVipCardOnlyMobileCompleted;
        
        /// <remarks/>
        public event GetSingleVipCardOtherCompletedEventHandler GetSingleVipCardOtherCompleted;
        
        /// <remarks/>
        public event GetSingleVipCardOtherAloneCompletedEventHandler GetSingleVipCardOtherAloneCompleted;
    }
}
