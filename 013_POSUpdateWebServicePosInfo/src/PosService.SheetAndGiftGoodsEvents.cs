/*
 * Declares, in one part of the partial PosService SOAP client class, the public events named for
 * completed service operations that callers can subscribe to. Each event has its own delegate
 * type, which fixes the handler signature and the arguments a subscriber receives. The events hold
 * no other shared state and need no call order among themselves, but a handler only sees a raise
 * that happens after it was attached.
 */
namespace POSUpdate.WebServicePosInfo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    

    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Field-like events are null until the first handler is added, so code raising this one
        /// has to test for null first; adding the same handler twice makes it run twice per raise.
        /// </summary>
        public event GetCheckNoListCompletedEventHandler GetCheckNoListCompleted;
        
        public event SaveDiSheetCompletedEventHandler SaveDiSheetCompleted;
        
        public event ApproveDiSheetCompletedEventHandler ApproveDiSheetCompleted;
        
        public event DeleteDiSheetCompletedEventHandler DeleteDiSheetCompleted;
        
        public event SaveCRSheetCompletedEventHandler SaveCRSheetCompleted;
        
        public event GetPriceCompletedEventHandler GetPriceCompleted;
        
        public event SaveJOSheetCompletedEventHandler SaveJOSheetCompleted;
        
        public event IsExistsJOSheetCompletedEventHandler IsExistsJOSheetCompleted;
        
        public event IsExistsPISheetCompletedEventHandler IsExistsPISheetCompleted;
        
        public event IsExistsSOSheetCompletedEventHandler IsExistsSOSheetCompleted;
        
        public event IsExistsDOSheetCompletedEventHandler IsExistsDOSheetCompleted;
        
        /// <summary>
        /// Handlers added with += are taken off with -=, and a handler left attached keeps its
        /// target object reachable for as long as this client instance lives.
        /// </summary>
        public event IsExistsDiSheetCompletedEventHandler IsExistsDiSheetCompleted;
        
        public event ApproveJoSheetCompletedEventHandler ApproveJoSheetCompleted;
        
        public event DeleteJoSheetCompletedEventHandler DeleteJoSheetCompleted;
        
        public event GetCostPriceCompletedEventHandler GetCostPriceCompleted;
        
        public event SaveSOSheetCompletedEventHandler SaveSOSheetCompleted;
        
        public event ApproveSOSheetCompletedEventHandler ApproveSOSheetCompleted;
        
        public event DeleteSoSheetCompletedEventHandler DeleteSoSheetCompleted;
        
        public event GetWsPriceCompletedEventHandler GetWsPriceCompleted;
        
        /// <summary>
        /// Each event is backed by its own delegate field, so subscribing to one receives nothing
        /// raised through any other.
        /// </summary>
        public event GetListAllStatusVipCardCompletedEventHandler GetListAllStatusVipCardCompleted;
        
        public event IsCloseStoreCompletedEventHandler IsCloseStoreCompleted;
        
        public event GetVipGiftGoodsInfoCompletedEventHandler GetVipGiftGoodsInfoCompleted;
        
        public event UpdateVipGiftGoodsStatusCompletedEventHandler UpdateVipGiftGoodsStatusCompleted;
        
        public event GetVipCumalativeFullGiftGoodsDicCompletedEventHandler GetVipCumalativeFullGiftGoodsDicCompleted;
        
        public event GetVipCumalativeFullGiftGoodsInfoCompletedEventHandler GetVipCumalativeFullGiftGoodsInfoCompleted;
        
        /// <summary>
        /// When several handlers are attached, a raise runs them in the order they were added, and
        /// an exception thrown by one stops the later ones from running.
        /// </summary>
        public event SaveVipCumalativeFullGiftGoodsCompletedEventHandler SaveVipCumalativeFullGiftGoodsCompleted;
    }
}
