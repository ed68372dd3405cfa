/*
 * Declares public completion events on PosService, a partial SOAP client proxy class that derives
 * from SoapHttpClientProtocol. The events cover work orders, delivery, scan-shopping refunds, GZ
 * customers and flows, store status and customer orders. Each is a field-like event typed by its
 * own handler delegate.
 */
namespace EVMETOR.DownLoad.WebServicePosInfo {


    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Outside the class, a field-like event can only be subscribed or unsubscribed. Its
        /// backing delegate stays null until a handler is added, so a raise with no subscribers
        /// would throw.
        /// </summary>
        public event ExistPayFlowGoodsCompletedEventHandler ExistPayFlowGoodsCompleted;

        public event GetWOrderNewDetailCompletedEventHandler GetWOrderNewDetailCompleted;

        public event UpdateWOrderNewStateCompletedEventHandler UpdateWOrderNewStateCompleted;

        public event UpdateOrderDeliverCompletedEventHandler UpdateOrderDeliverCompleted;

        public event DadaOrderSendCompletedEventHandler DadaOrderSendCompleted;

        public event CheckWOrderAllowPrintedCompletedEventHandler CheckWOrderAllowPrintedCompleted;

        /// <summary>
        /// The full and partial refund events use distinct delegate types. A delegate instance of
        /// one type cannot be attached to the other, even if their signatures match.
        /// </summary>
        public event ScanShopingNeedRefundFullCompletedEventHandler ScanShopingNeedRefundFullCompleted;

        public event ScanShopingNeedRefundPartCompletedEventHandler ScanShopingNeedRefundPartCompleted;

        public event ScanShopingBeforeRefundPartCompletedEventHandler ScanShopingBeforeRefundPartCompleted;

        public event ScanShopingRefundOrderCompletedEventHandler ScanShopingRefundOrderCompleted;

        public event InsertGZFlowCompletedEventHandler InsertGZFlowCompleted;

        public event UpdateGZFlowCompletedEventHandler UpdateGZFlowCompleted;

        /// <summary>
        /// Subscribers combine into a multicast delegate. Adding the same handler twice makes it
        /// run twice, and removing it takes off the last matching entry.
        /// </summary>
        public event InsertGZCustomerCompletedEventHandler InsertGZCustomerCompleted;
        public event GetGZCustomerCompletedEventHandler GetGZCustomerCompleted;

        public event GetGZCustomerNoCompletedEventHandler GetGZCustomerNoCompleted;

        public event GetGZCustomerFlowCompletedEventHandler GetGZCustomerFlowCompleted;

        public event GetGZHCustomerCompletedEventHandler GetGZHCustomerCompleted;

        public event GetGZVipAllAmtCompletedEventHandler GetGZVipAllAmtCompleted;

        public event IsCloseStoreCompletedEventHandler IsCloseStoreCompleted;
        public event SavePosCusAmtCompletedEventHandler SavePosCusAmtCompleted;

        public event GetPosCusOrderCompletedEventHandler GetPosCusOrderCompleted;

        public event ReturnPosCusOrderCompletedEventHandler ReturnPosCusOrderCompleted;

        public event ReturnPosCusOrderWithPayWayCompletedEventHandler ReturnPosCusOrderWithPayWayCompleted;

        public event UpdateCusOrderCompletedEventHandler UpdateCusOrderCompleted;

        public event IsExistItemSnCompletedEventHandler IsExistItemSnCompleted;

        public event IsExistItemSnForReturnCompletedEventHandler IsExistItemSnForReturnCompleted;
        public event GetTendVipInfoCompletedEventHandler GetTendVipInfoCompleted;
    }
}
