namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event UpdateGiftInfoCompletedEventHandler UpdateGiftInfoCompleted;
        
        /// <remarks/>
        public event UpdateGiftCertCompletedEventHandler UpdateGiftCertCompleted;
        
        /// <remarks/>
        public event UpdateGiftInfoRoballCompletedEventHandler UpdateGiftInfoRoballCompleted;
        
        /// <remarks/>
        public event UpdateGiftCompletedEventHandler UpdateGiftCompleted;
        
        /// <remarks/>
        public event UpdateSoldqtyCompletedEventHandler UpdateSoldqtyCompleted;
        
        /// <remarks/>
        public event GetResidualAmtByVipCompletedEventHandler GetResidualAmtByVipCompleted;
        
        /// <remarks/>
        public event GetItemStockQtyCompletedEventHandler GetItemStockQtyCompleted;
        
        /// <remarks/>
        public event GetStoreStockQtyCompletedEventHandler GetStoreStockQtyCompleted;
        
        /// <remarks/>
        public event GetItemBarcodeStockQtyCompletedEventHandler GetItemBarcodeStockQtyCompleted;
        
        /// <remarks/>
        public event GetItemDaysumCompletedEventHandler GetItemDaysumCompleted;
        
        /// <remarks/>
        public event CheckVipExistByCardNoCompletedEventHandler CheckVipExistByCardNoCompleted;
        
        /// <remarks/>
        public event CheckVipExistByOtherCompletedEventHandler CheckVipExistByOtherCompleted;
        
        /// <remarks/>
        public event GetVipIDByOtherCompletedEventHandler GetVipIDByOtherCompleted;
        
        /// <remarks/>
        public event GetVipListByCardNoCompletedEventHandler GetVipListByCardNoCompleted;
        
        /// <remarks/>
        public event GetVipListByOtherCompletedEventHandler GetVipListByOtherCompleted;
        
        /// <remarks/>
        public event GetVipTypeInfoCompletedEventHandler GetVipTypeInfoCompleted;
        
        /// <remarks/>
        public event UpdateVipInfoCompletedEventHandler UpdateVipInfoCompleted;
        
        /// <remarks/>
        public event GetBillSaleAmtCompletedEventHandler GetBillSaleAmtCompleted;
        
        /// <remarks/>
        public event GetHistoryFlowNoCompletedEventHandler GetHistoryFlowNoCompleted;
        
        /// <remarks/>
        public event SavCardPlusAmtCompletedEventHandler SavCardPlusAmtCompleted;
        
        /// <remarks/>
        public event SavCardPlusAmtNewCompletedEventHandler SavCardPlusAmtNewCompleted;
        
        /// <remarks/>
        public event SavCardPlusAmtBySpecialCompletedEventHandler SavCardPlusAmtBySpecialCompleted;
        
        /// <remarks/>
        public event SavCardAddAmtCompletedEventHandler SavCardAddAmtCompleted;
        
        /// <remarks/>
        public event SavCardPlusAmt2CompletedEventHandler SavCardPlusAmt2Completed;
        
        /// <remarks/>
        public event SavCardAddAmtBySpecialCompletedEventHandler SavCardAddAmtBySpecialCompleted;
        
        /// <remarks/>
        public event SavCardRerutnAddAmtBySpecialCompletedEventHandler SavCardRerutnAddAmtBySpecialCompleted;
        
        /// <remarks/>
        public event CheckSavPayCompletedEventHandler CheckSavPayCompleted;
    }
}
