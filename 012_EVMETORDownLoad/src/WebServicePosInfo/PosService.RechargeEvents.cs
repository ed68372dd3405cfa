/*
 * Lets callers subscribe to and unsubscribe from the completion notifications of a SOAP client
 * proxy derived from SoapHttpClientProtocol. Each event has explicit add and remove accessors that
 * combine or remove the caller's delegate on a field of its own, from sw through tw. Code that
 * raises an event therefore reads that field, not the event. No event is raised here, and
 * subscribing needs no particular order of calls.
 */
namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Explicit accessors keep the handler list in sw itself, so code that reads sw sees a
        /// handler the moment it is added here.
        /// </summary>
        public event SavCardAddAmtSPayNewCompletedEventHandler SavCardAddAmtSPayNewCompleted {
            // This is delegate combination. Subscribing the same handler twice makes it run twice
            // per notification, and subscribing null leaves sw unchanged.
            add { this.sw += value; }
            // This removes the last matching occurrence of the handler. Removing a handler that
            // was never added changes nothing, and removing the only one leaves sw null, so any
            // raise of this event must test sw for null first.
            remove { this.sw -= value; }
        }
        
        /// <summary>
        /// This follows the same pattern with sx as the store. Every event below does the same with
        /// its own distinct field, so a handler attached to one event never receives another
        /// event's notifications.
        /// </summary>
        public event PaySendGWQAmtCompletedEventHandler PaySendGWQAmtCompleted {
            add { this.sx += value; }
            remove { this.sx -= value; }
        }
        
        public event SavCardAddAmtByRMB2CompletedEventHandler SavCardAddAmtByRMB2Completed {
            add { this.sy += value; }
            remove { this.sy -= value; }
        }
        
        public event GetUsedRechargeTypeCompletedEventHandler GetUsedRechargeTypeCompleted {
            add { this.sz += value; }
            remove { this.sz -= value; }
        }
        
        public event GetRechargeSentAmtCompletedEventHandler GetRechargeSentAmtCompleted {
            add { this.ta += value; }
            remove { this.ta -= value; }
        }
        
        public event GetRechargeSentAccCompletedEventHandler GetRechargeSentAccCompleted {
            add { this.tb += value; }
            remove { this.tb -= value; }
        }
        
        public event GetRechargeSentCntCompletedEventHandler GetRechargeSentCntCompleted {
            add { this.tc += value; }
            remove { this.tc -= value; }
        }
        
        public event GetRechargeSentCompletedEventHandler GetRechargeSentCompleted {
            add { this.td += value; }
            remove { this.td -= value; }
        }
        
        public event GetRechargeSentOldCompletedEventHandler GetRechargeSentOldCompleted {
            add { this.te += value; }
            remove { this.te -= value; }
        }
        
        public event GetSavingGrantCompletedEventHandler GetSavingGrantCompleted {
            add { this.tf += value; }
            remove { this.tf -= value; }
        }
        
        public event GetSavAmtCompletedEventHandler GetSavAmtCompleted {
            add { this.tg += value; }
            remove { this.tg -= value; }
        }
        
        public event GetRechargeSetCompletedEventHandler GetRechargeSetCompleted {
            add { this.th += value; }
            remove { this.th -= value; }
        }
        
        public event GetSaveSetCompletedEventHandler GetSaveSetCompleted {
            add { this.ti += value; }
            remove { this.ti -= value; }
        }
        
        public event GetRechargeCertBagCompletedEventHandler GetRechargeCertBagCompleted {
            add { this.tj += value; }
            remove { this.tj -= value; }
        }
        
        public event CardSmallAmtByRMBCompletedEventHandler CardSmallAmtByRMBCompleted {
            add { this.tk += value; }
            remove { this.tk -= value; }
        }
        
        public event GetVipBillFlowsCompletedEventHandler GetVipBillFlowsCompleted {
            add { this.tl += value; }
            remove { this.tl -= value; }
        }
        
        public event GetVipBillFlowCompletedEventHandler GetVipBillFlowCompleted {
            add { this.tm += value; }
            remove { this.tm -= value; }
        }
        
        /// <summary>
        /// This and the next event parallel the two VipBillFlow events above but store handlers in
        /// tn and to, so subscribers to one pair are not called for the other.
        /// </summary>
        public event GetEshop5VipBillFlowsCompletedEventHandler GetEshop5VipBillFlowsCompleted {
            add { this.tn += value; }
            remove { this.tn -= value; }
        }
        
        public event GetEshop5VipBillFlowCompletedEventHandler GetEshop5VipBillFlowCompleted {
            add { this.to += value; }
            remove { this.to -= value; }
        }
        
        public event GetPayFlowCompletedEventHandler GetPayFlowCompleted {
            add { this.tp += value; }
            remove { this.tp -= value; }
        }
        
        public event GetSealFlowCompletedEventHandler GetSealFlowCompleted {
            add { this.tq += value; }
            remove { this.tq -= value; }
        }
        
        public event GetListSaleFlowCompletedEventHandler GetListSaleFlowCompleted {
            add { this.tr += value; }
            remove { this.tr -= value; }
        }
        
        public event GetListPayFlowCompletedEventHandler GetListPayFlowCompleted {
            add { this.ts += value; }
            remove { this.ts -= value; }
        }
        
        public event GetGiftInfoCompletedEventHandler GetGiftInfoCompleted {
            add { this.tt += value; }
            remove { this.tt -= value; }
        }
        
        public event GetGiftInfoDataSetCompletedEventHandler GetGiftInfoDataSetCompleted {
            add { this.tu += value; }
            remove { this.tu -= value; }
        }
        
        public event GetAllGiftInfoCompletedEventHandler GetAllGiftInfoCompleted {
            add { this.tv += value; }
            remove { this.tv -= value; }
        }
        
        /// <summary>
        /// As with every event above, unsubscribing with a new delegate built from the same target
        /// and method still removes the earlier subscription, because delegate equality compares
        /// target and method rather than instance identity.
        /// </summary>
        public event UpdateVipChangeAmtCompletedEventHandler UpdateVipChangeAmtCompleted {
            add { this.tw += value; }
            remove { this.tw -= value; }
        }
    }
}
