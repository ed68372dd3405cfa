/*
 * Exposes twenty-five public events on a SOAP HTTP client class. Each event has hand-written add
 * and remove accessors that combine a subscriber into, or take it out of, its own private delegate
 * field using the standard delegate += and -= operators. No two events share a field, so
 * subscribing to one event never changes the subscriber list of another. The accessors keep no
 * other state and do no checks of their own.
 */
namespace EVMETOR.DownLoad.WebServicePosInfo {
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public event GetItemBarCodeInfoForWeightCompletedEventHandler GetItemBarCodeInfoForWeightCompleted {
            // If the field is still null, += leaves it holding just this handler. Adding the same
            // handler twice stores two entries, so a single invocation of the field calls it twice
            // and two removals are needed to detach it.
            add { this.ko += value; }
            // The -= operator drops only the last matching occurrence. Removing a handler that was
            // never added, or passing null, leaves the field as it was. Removing the final handler
            // sets the field back to null.
            remove { this.ko -= value; }
        }
        
        public event GetItemBarCodeInfoForWeightOfProductDateCompletedEventHandler GetItemBarCodeInfoForWeightOfProductDateCompleted {
            add { this.kp += value; }
            remove { this.kp -= value; }
        }
        
        public event GetItemBarCodeInfoForWeightOfVildeDateCompletedEventHandler GetItemBarCodeInfoForWeightOfVildeDateCompleted {
            add { this.kq += value; }
            remove { this.kq -= value; }
        }
        
        public event GetAutoConvertMainItemsCompletedEventHandler GetAutoConvertMainItemsCompleted {
            add { this.kr += value; }
            remove { this.kr -= value; }
        }
        
        public event GetItemStockQtyForWeightCompletedEventHandler GetItemStockQtyForWeightCompleted {
            add { this.ks += value; }
            remove { this.ks -= value; }
        }
        
        public event GetItemBarcodeStockQtyForWeightCompletedEventHandler GetItemBarcodeStockQtyForWeightCompleted {
            add { this.kt += value; }
            remove { this.kt -= value; }
        }
        
        /// <summary>
        /// When a field holds several handlers, invoking it calls them in the order they were added
        /// through this accessor.
        /// </summary>
        public event ItemConvertCompletedEventHandler ItemConvertCompleted {
            add { this.ku += value; }
            remove { this.ku -= value; }
        }
        
        public event GetGoodsByVipForWeightCompletedEventHandler GetGoodsByVipForWeightCompleted {
            add { this.kv += value; }
            remove { this.kv -= value; }
        }
        
        public event GetVipGiftCertInfoForWeightCompletedEventHandler GetVipGiftCertInfoForWeightCompleted {
            add { this.kw += value; }
            remove { this.kw -= value; }
        }
        
        public event SavePosLuggageForWeightCompletedEventHandler SavePosLuggageForWeightCompleted {
            add { this.kx += value; }
            remove { this.kx -= value; }
        }
        
        /// <summary>
        /// Every accessor pair writes to a field that no other event touches. A new event added to
        /// this class needs its own field in the same way, or its subscribers would mix with
        /// another event's.
        /// </summary>
        public event GetPosLuggageJTHByFlowNoCompletedEventHandler GetPosLuggageJTHByFlowNoCompleted {
            add { this.ky += value; }
            remove { this.ky -= value; }
        }
        
        public event ChangeSalePriceCompletedEventHandler ChangeSalePriceCompleted {
            add { this.kz += value; }
            remove { this.kz -= value; }
        }
        
        public event GetVipSaleOfThreeCompletedEventHandler GetVipSaleOfThreeCompleted {
            add { this.la += value; }
            remove { this.la -= value; }
        }
        
        public event GetCHOrderNewByWhereCompletedEventHandler GetCHOrderNewByWhereCompleted {
            add { this.lb += value; }
            remove { this.lb -= value; }
        }
        
        public event UploadVipBirthdayPlanFlowCompletedEventHandler UploadVipBirthdayPlanFlowCompleted {
            add { this.lc += value; }
            remove { this.lc -= value; }
        }
        
        public event IsTheMembersEnjoyedABirthdayDiscountCompletedEventHandler IsTheMembersEnjoyedABirthdayDiscountCompleted {
            add { this.ld += value; }
            remove { this.ld -= value; }
        }
        
        public event GetToRetCHOrderByWhereCompletedEventHandler GetToRetCHOrderByWhereCompleted {
            add { this.le += value; }
            remove { this.le -= value; }
        }
        
        public event DealCHOrderCompletedEventHandler DealCHOrderCompleted {
            add { this.lf += value; }
            remove { this.lf -= value; }
        }
        
        /// <summary>
        /// This follows the same combine and remove rules as DealCHOrderCompleted above, but it
        /// uses a separate field, lg.
        /// </summary>
        public event DealCHOrderDeatilCompletedEventHandler DealCHOrderDeatilCompleted {
            add { this.lg += value; }
            remove { this.lg -= value; }
        }
        
        public event UpdateCHOrderNewStateCompletedEventHandler UpdateCHOrderNewStateCompleted {
            add { this.lh += value; }
            remove { this.lh -= value; }
        }
        
        public event GetCHOrderNewDetailCompletedEventHandler GetCHOrderNewDetailCompleted {
            add { this.li += value; }
            remove { this.li -= value; }
        }
        
        public event CheckNewChOrderNewCompletedEventHandler CheckNewChOrderNewCompleted {
            add { this.lj += value; }
            remove { this.lj -= value; }
        }
        
        public event UpdateOrderStateCompletedEventHandler UpdateOrderStateCompleted {
            add { this.lk += value; }
            remove { this.lk -= value; }
        }
        
        public event QueryOrderStateCompletedEventHandler QueryOrderStateCompleted {
            add { this.ll += value; }
            remove { this.ll -= value; }
        }
        
        /// <summary>
        /// The last event follows the same pattern, with lm as its field.
        /// </summary>
        public event UpdateRetApplyStateCompletedEventHandler UpdateRetApplyStateCompleted {
            add { this.lm += value; }
            remove { this.lm -= value; }
        }
    }
}
