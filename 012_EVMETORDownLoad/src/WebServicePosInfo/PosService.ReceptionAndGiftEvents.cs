#pragma warning disable 1591

namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event PostBackDataStatusCompletedEventHandler PostBackDataStatusCompleted;
        
        /// <remarks/>
        public event OLScoreUpdateStockCompletedEventHandler OLScoreUpdateStockCompleted;
        
        /// <remarks/>
        public event OLScoreItembarcodeCompletedEventHandler OLScoreItembarcodeCompleted;
        
        /// <remarks/>
        public event GetReceptionListCompletedEventHandler GetReceptionListCompleted;
        
        /// <remarks/>
        public event GetReceptionListByNoCompletedEventHandler GetReceptionListByNoCompleted;
        
        /// <remarks/>
        public event GetAgencyListCompletedEventHandler GetAgencyListCompleted;
        
        /// <remarks/>
        public event GetNarratorListCompletedEventHandler GetNarratorListCompleted;
        
        /// <remarks/>
        public event GetDriverListCompletedEventHandler GetDriverListCompleted;
        
        /// <remarks/>
        public event GetRecordSheetListCompletedEventHandler GetRecordSheetListCompleted;
        
        /// <remarks/>
        public event GetRecordGuideByNoCompletedEventHandler GetRecordGuideByNoCompleted;
        
        /// <remarks/>
        public event InsertGuideCompletedEventHandler InsertGuideCompleted;
        
        /// <remarks/>
        public event InsertAgencyCompletedEventHandler InsertAgencyCompleted;
        
        /// <remarks/>
        public event GetVipGiftGoodsInfoCompletedEventHandler GetVipGiftGoodsInfoCompleted;
        
        /// <remarks/>
        public event UpdateVipGiftGoodsStatusCompletedEventHandler UpdateVipGiftGoodsStatusCompleted;
        
        /// <remarks/>
        public event GetVipCumalativeFullGiftGoodsDicCompletedEventHandler GetVipCumalativeFullGiftGoodsDicCompleted;
        
        /// <remarks/>
        public event GetVipCumalativeFullGiftGoodsInfoCompletedEventHandler GetVipCumalativeFullGiftGoodsInfoCompleted;
        
        /// <remarks/>
        public event SaveVipCumalativeFullGiftGoodsCompletedEventHandler SaveVipCumalativeFullGiftGoodsCompleted;
        
        /// <remarks/>
        public event GetVipMultiAccAmtInfoCompletedEventHandler GetVipMultiAccAmtInfoCompleted;
        
        /// <remarks/>
        public event GetVipMultiAccCompletedEventHandler GetVipMultiAccCompleted;
        
        /// <remarks/>
        public event GetVipGiftInfoCompletedEventHandler GetVipGiftInfoCompleted;
        
        /// <remarks/>
        public event ChangeCardCompletedEventHandler ChangeCardCompleted;
        
        /// <remarks/>
        public event GetCertBaseInfoCompletedEventHandler GetCertBaseInfoCompleted;
        
        /// <remarks/>
        public event GetCertUseBranchCompletedEventHandler GetCertUseBranchCompleted;
        
        /// <remarks/>
        public event GetCertLimitGoodsCompletedEventHandler GetCertLimitGoodsCompleted;
        
        /// <remarks/>
        public event GetMemberUsedCertNumsCompletedEventHandler GetMemberUsedCertNumsCompleted;
        
        /// <remarks/>
        public event GetMemberGotCertNumsForAllCompletedEventHandler GetMemberGotCertNumsForAllCompleted;
    }
}

#pragma warning restore 1591
