/*
 * Declares public events on a SOAP client proxy class derived from SoapHttpClientProtocol, each
 * typed with its own handler delegate so callers can attach code to be run under that event's
 * name. Every declaration is a field-like event with no accessor logic, so each holds null until a
 * handler is added, and code that raises one must allow for that.
 */
namespace POSUpdate.WebServicePosInfo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {

    /// <summary>
    /// The compiler backs this with a private delegate field; += and -= combine or remove handlers,
    /// and adding the same handler twice makes it run twice.
    /// </summary>
    public event IsExistItemSnForReturnCompletedEventHandler IsExistItemSnForReturnCompleted;

    public event GetTendVipInfoCompletedEventHandler GetTendVipInfoCompleted;

    public event GetTendVipInfoOfSearchCompletedEventHandler GetTendVipInfoOfSearchCompleted;

    public event GeteShop5TendVipInfoCompletedEventHandler GeteShop5TendVipInfoCompleted;

    public event GeteShop5TendVipInfoOfSearchCompletedEventHandler GeteShop5TendVipInfoOfSearchCompleted;

    public event GetAllTendVipInfoCompletedEventHandler GetAllTendVipInfoCompleted;

    public event GetVASProjectCompletedEventHandler GetVASProjectCompleted;

    public event GetRentProjectCompletedEventHandler GetRentProjectCompleted;

    public event GetRentProjectByFlowNoCompletedEventHandler GetRentProjectByFlowNoCompleted;

    public event LendReturnCompletedEventHandler LendReturnCompleted;

    public event GetAllTendItemInfoCompletedEventHandler GetAllTendItemInfoCompleted;

    public event GetListVipHealthInfoCompletedEventHandler GetListVipHealthInfoCompleted;

    /// <summary>
    /// Each event uses a distinct delegate type, so a delegate instance made for one event cannot
    /// be attached to another, even where names differ only slightly.
    /// </summary>
    public event GetListVipCardCompletedEventHandler GetListVipCardCompleted;

    public event GetListVipCardOnlyMobileCompletedEventHandler GetListVipCardOnlyMobileCompleted;

    public event GetListVipCardForBranchCompletedEventHandler GetListVipCardForBranchCompleted;

    public event GetVipCardForVipNameCompletedEventHandler GetVipCardForVipNameCompleted;

    public event GetListVipCardAloneCompletedEventHandler GetListVipCardAloneCompleted;

    public event GetSingleVipCardCompletedEventHandler GetSingleVipCardCompleted;

    public event GetVipTypeClsDiscountCompletedEventHandler GetVipTypeClsDiscountCompleted;

    public event GetSingleVipAndGiftAndOldSaleFlowCompletedEventHandler GetSingleVipAndGiftAndOldSaleFlowCompleted;

    public event GetSingleAllVipCardCompletedEventHandler GetSingleAllVipCardCompleted;

    public event SVPPayCompletedEventHandler SVPPayCompleted;

    public event InTendVipPayFlowCompletedEventHandler InTendVipPayFlowCompleted;

    public event GetListVipCardNotStatusCompletedEventHandler GetListVipCardNotStatusCompleted;

    public event GetSingleAllVipCardOtherCompletedEventHandler GetSingleAllVipCardOtherCompleted;
    }
}
