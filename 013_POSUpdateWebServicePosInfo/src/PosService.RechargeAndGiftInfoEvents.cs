/*
 * Declares completion events on the SOAP client proxy PosService for recharge, saving, VIP bill
 * flow, pay and sale flow, and gift lookups and updates. Each event has explicit add and remove
 * accessors that combine a subscriber into its own two-letter member with the delegate +=
 * operator, or take it out with -=. All 27 events use distinct members, so subscribing to or
 * unsubscribing from one event never changes the handler list of another.
 */
namespace POSUpdate.WebServicePosInfo
{
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Adding the same handler twice puts it in sl twice, so it would run twice per raise
        /// unless it is also removed twice.
        /// </summary>
        public event GetRechargeSentAmtCompletedEventHandler GetRechargeSentAmtCompleted {
            add { sl += value; }
            // With delegate removal, only the last matching entry is taken out, and removing a
            // handler that was never added leaves sl unchanged.
            remove { sl -= value; }
        }
        
        public event GetRechargeSentAccCompletedEventHandler GetRechargeSentAccCompleted {
            add { sm += value; }
            remove { sm -= value; }
        }
        
        public event GetRechargeSentCntCompletedEventHandler GetRechargeSentCntCompleted {
            add { sn += value; }
            remove { sn -= value; }
        }
        
        /// <summary>
        /// This event stores its handlers in so, apart from GetRechargeSentCompleted's neighbours
        /// sl, sm, sn and sp, so their handlers are not interchangeable.
        /// </summary>
        public event GetRechargeSentCompletedEventHandler GetRechargeSentCompleted {
            add { so += value; }
            remove { so -= value; }
        }
        
        public event GetRechargeSentOldCompletedEventHandler GetRechargeSentOldCompleted {
            add { sp += value; }
            remove { sp -= value; }
        }
        
        public event GetSavingGrantCompletedEventHandler GetSavingGrantCompleted {
            add { sq += value; }
            remove { sq -= value; }
        }
        
        /// <summary>
        /// Handlers added here go only into sr, separate from the sq list used by
        /// GetSavingGrantCompleted.
        /// </summary>
        public event GetSavAmtCompletedEventHandler GetSavAmtCompleted {
            add { sr += value; }
            remove { sr -= value; }
        }
        
        public event GetRechargeSetCompletedEventHandler GetRechargeSetCompleted {
            add { ss += value; }
            remove { ss -= value; }
        }
        
        public event GetSaveSetCompletedEventHandler GetSaveSetCompleted {
            add { st += value; }
            remove { st -= value; }
        }
        
        public event GetRechargeCertBagCompletedEventHandler GetRechargeCertBagCompleted {
            add { su += value; }
            remove { su -= value; }
        }
        
        public event CardSmallAmtByRMBCompletedEventHandler CardSmallAmtByRMBCompleted {
            add { sv += value; }
            remove { sv -= value; }
        }
        
        /// <summary>
        /// The single-flow and multi-flow VIP bill events keep separate lists, sw here and sx
        /// below, so a handler must be attached to each event it should hear.
        /// </summary>
        public event GetVipBillFlowsCompletedEventHandler GetVipBillFlowsCompleted {
            add { sw += value; }
            remove { sw -= value; }
        }
        
        public event GetVipBillFlowCompletedEventHandler GetVipBillFlowCompleted {
            add { sx += value; }
            remove { sx -= value; }
        }
        
        /// <summary>
        /// These Eshop5 variants use sy and sz, which are kept apart from the sw and sx lists used
        /// by the plain VIP bill events.
        /// </summary>
        public event GetEshop5VipBillFlowsCompletedEventHandler GetEshop5VipBillFlowsCompleted {
            add { sy += value; }
            remove { sy -= value; }
        }
        
        public event GetEshop5VipBillFlowCompletedEventHandler GetEshop5VipBillFlowCompleted {
            add { sz += value; }
            remove { sz -= value; }
        }
        
        public event GetPayFlowCompletedEventHandler GetPayFlowCompleted {
            add { ta += value; }
            remove { ta -= value; }
        }
        
        public event GetSealFlowCompletedEventHandler GetSealFlowCompleted {
            add { tb += value; }
            remove { tb -= value; }
        }
        
        public event GetListSaleFlowCompletedEventHandler GetListSaleFlowCompleted {
            add { tc += value; }
            remove { tc -= value; }
        }
        
        public event GetListPayFlowCompletedEventHandler GetListPayFlowCompleted {
            add { td += value; }
            remove { td -= value; }
        }
        
        /// <summary>
        /// GetGiftInfoCompleted, GetGiftInfoDataSetCompleted and GetAllGiftInfoCompleted each keep
        /// their own list, in te, tf and tg.
        /// </summary>
        public event GetGiftInfoCompletedEventHandler GetGiftInfoCompleted {
            add { te += value; }
            remove { te -= value; }
        }
        
        public event GetGiftInfoDataSetCompletedEventHandler GetGiftInfoDataSetCompleted {
            add { tf += value; }
            remove { tf -= value; }
        }
        
        public event GetAllGiftInfoCompletedEventHandler GetAllGiftInfoCompleted {
            add { tg += value; }
            remove { tg -= value; }
        }
        
        public event UpdateVipChangeAmtCompletedEventHandler UpdateVipChangeAmtCompleted {
            add { th += value; }
            remove { th -= value; }
        }
        
        public event UpdateGiftInfoCompletedEventHandler UpdateGiftInfoCompleted {
            add { ti += value; }
            remove { ti -= value; }
        }
        
        public event UpdateGiftCertCompletedEventHandler UpdateGiftCertCompleted {
            add { tj += value; }
            remove { tj -= value; }
        }
        
        public event UpdateGiftInfoRoballCompletedEventHandler UpdateGiftInfoRoballCompleted {
            add { tk += value; }
            remove { tk -= value; }
        }
        
        public event UpdateGiftCompletedEventHandler UpdateGiftCompleted {
            // The naming runs in sequence from sl to tl, so tl is the last member in the series.
            add { tl += value; }
            remove { tl -= value; }
        }
    }
}
