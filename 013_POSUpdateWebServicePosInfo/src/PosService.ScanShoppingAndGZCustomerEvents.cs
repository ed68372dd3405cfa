#pragma warning disable 1591

namespace POSUpdate.WebServicePosInfo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each event here is field-like, so its backing delegate is null until a handler is added
        /// with += and goes back to null once every handler is removed with -=. Any code raising it
        /// must therefore check for null first.
        /// </summary>
        public event ExistPayFlowGoodsCompletedEventHandler ExistPayFlowGoodsCompleted;
        
        public event GetWOrderNewDetailCompletedEventHandler GetWOrderNewDetailCompleted;
        
        public event UpdateWOrderNewStateCompletedEventHandler UpdateWOrderNewStateCompleted;
        
        public event UpdateOrderDeliverCompletedEventHandler UpdateOrderDeliverCompleted;
        
        public event DadaOrderSendCompletedEventHandler DadaOrderSendCompleted;
        
        /// <summary>
        /// The four ScanShoping events each use a distinct delegate type, so a delegate instance
        /// built for one cannot be added to another without wrapping, even if the signatures match.
        /// </summary>
        public event ScanShopingNeedRefundFullCompletedEventHandler ScanShopingNeedRefundFullCompleted;
        
        public event ScanShopingNeedRefundPartCompletedEventHandler ScanShopingNeedRefundPartCompleted;
        
        public event ScanShopingBeforeRefundPartCompletedEventHandler ScanShopingBeforeRefundPartCompleted;
        
        public event ScanShopingRefundOrderCompletedEventHandler ScanShopingRefundOrderCompleted;
        
        public event InsertGZFlowCompletedEventHandler InsertGZFlowCompleted;
        
        public event UpdateGZFlowCompletedEventHandler UpdateGZFlowCompleted;
        
        public event InsertGZCustomerCompletedEventHandler InsertGZCustomerCompleted;
        
        public event GetGZCustomerCompletedEventHandler GetGZCustomerCompleted;
        
        public event GetGZCustomerNoCompletedEventHandler GetGZCustomerNoCompleted;
        
        public event GetGZCustomerFlowCompletedEventHandler GetGZCustomerFlowCompleted;
        
        public event GetGZHCustomerCompletedEventHandler GetGZHCustomerCompleted;
        
        public event GetGZVipAllAmtCompletedEventHandler GetGZVipAllAmtCompleted;
        
        public event GetVipPVpointCompletedEventHandler GetVipPVpointCompleted;
        
        public event VipBranchCompletedEventHandler VipBranchCompleted;
        
        public event SendVipInfoCompletedEventHandler SendVipInfoCompleted;
        
        public event UpdateSendVipInfoCompletedEventHandler UpdateSendVipInfoCompleted;
        
        public event InsertMombabySpecInfoCompletedEventHandler InsertMombabySpecInfoCompleted;
        
        public event UpdateMombabySpecInfoCompletedEventHandler UpdateMombabySpecInfoCompleted;
        
        public event GetMombabySpecInfoCompletedEventHandler GetMombabySpecInfoCompleted;
        
        public event UpdateComFlagCompletedEventHandler UpdateComFlagCompleted;
        
        /// <summary>
        /// C# member names are case-sensitive, so subscribers must spell this lower-case name
        /// exactly as written.
        /// </summary>
        public event getZJMCodeCompletedEventHandler getZJMCodeCompleted;
    }
}

#pragma warning restore 1591
