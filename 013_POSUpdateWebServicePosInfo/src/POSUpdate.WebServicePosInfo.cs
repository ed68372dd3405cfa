/*
 * Partial SOAP client class that exposes one public event for each web-service call's completion,
 * each with custom add and remove accessors. Every accessor passes its own delegate field by
 * reference, together with the handler, to one of two shared generic helpers. The helpers update
 * that field with a lock-free compare-and-swap loop, so subscribers added or removed at the same
 * time from different threads do not overwrite each other. No call order is needed; subscribing
 * and unsubscribing may happen at any time.
 */
namespace POSUpdate.WebServicePosInfo {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Threading;
    using System.Web.Services;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Adds a handler without a lock: it builds a new invocation list from a snapshot of the
        /// field and publishes it only if the field still holds that snapshot, retrying otherwise.
        /// Example: the field holds A, and two threads add B and C at once, both starting from A.
        /// One exchange succeeds and stores A+B. The other sees A+B instead of A, loops, and stores
        /// A+B+C, so neither handler is lost. Delegate.Combine with a null snapshot returns the new
        /// handler, so the first subscriber needs no special case.
        /// </summary>
        private static void CombineEventHandler<T>(ref T handlerField, T value) where T : class {
            // This first read may already be stale by the time of the exchange; the loop detects
            // that and recomputes.
            T current = handlerField;
            T previous;
            do {
                previous = current;
                // The casts go through object because a generic T cannot be cast straight to
                // Delegate; if T were not a delegate type, this cast would throw at runtime.
                T combined = (T)(object)Delegate.Combine((Delegate)(object)previous, (Delegate)(object)value);
                // CompareExchange writes only when the field still equals previous and always
                // returns the value it found. The loop's != is a reference comparison because T is
                // constrained to class.
                current = Interlocked.CompareExchange(ref handlerField, combined, previous);
            } while (current != previous);
        }
        
        /// <summary>
        /// Mirror of CombineEventHandler using the same retry loop. Delegate.Remove takes out the
        /// last occurrence of the handler's invocation list. It leaves the list unchanged if the
        /// handler is absent and yields null once the last handler is removed, so unsubscribing an
        /// unknown handler is harmless.
        /// </summary>
        private static void RemoveEventHandler<T>(ref T handlerField, T value) where T : class {
            T current = handlerField;
            T previous;
            do {
                previous = current;
                // The result is computed from the snapshot only, so it is valid just while the
                // field still holds previous.
                T reduced = (T)(object)Delegate.Remove((Delegate)(object)previous, (Delegate)(object)value);
                current = Interlocked.CompareExchange(ref handlerField, reduced, previous);
            } while (current != previous);
        }
        
        /// <summary>
        /// Each event below has its own field; sharing one field between two events would merge
        /// their subscribers into a single invocation list.
        /// </summary>
        public event GiftCertLCompletedEventHandler GiftCertLCompleted {
            add { CombineEventHandler(ref jm, value); }
            remove { RemoveEventHandler(ref jm, value); }
        }
        
        public event LGQPayCompletedEventHandler LGQPayCompleted {
            add { CombineEventHandler(ref jn, value); }
            remove { RemoveEventHandler(ref jn, value); }
        }
        
        public event GetGiftNewOtherCompletedEventHandler GetGiftNewOtherCompleted {
            add { CombineEventHandler(ref jo, value); }
            remove { RemoveEventHandler(ref jo, value); }
        }
        
        public event GetGiftInfoOtherCompletedEventHandler GetGiftInfoOtherCompleted {
            add { CombineEventHandler(ref jp, value); }
            remove { RemoveEventHandler(ref jp, value); }
        }
        
        public event GetCertBaseInfoLstCompletedEventHandler GetCertBaseInfoLstCompleted {
            add { CombineEventHandler(ref jq, value); }
            remove { RemoveEventHandler(ref jq, value); }
        }
        
        public event GetItemBarCodeInfoCompletedEventHandler GetItemBarCodeInfoCompleted {
            add { CombineEventHandler(ref jr, value); }
            remove { RemoveEventHandler(ref jr, value); }
        }
        
        public event GetItemBarCodeInfoValidDateCompletedEventHandler GetItemBarCodeInfoValidDateCompleted {
            add { CombineEventHandler(ref js, value); }
            remove { RemoveEventHandler(ref js, value); }
        }
        
        public event GetItemBarCodeInfoPWTCompletedEventHandler GetItemBarCodeInfoPWTCompleted {
            add { CombineEventHandler(ref jt, value); }
            remove { RemoveEventHandler(ref jt, value); }
        }
        
        /// <summary>
        /// Like the others, this event only manages subscription; nothing here raises it.
        /// </summary>
        public event InserGoodsFlowForWeightCompletedEventHandler InserGoodsFlowForWeightCompleted {
            add { CombineEventHandler(ref ju, value); }
            remove { RemoveEventHandler(ref ju, value); }
        }
        
        public event InserGoodsFlowForEshop5CompletedEventHandler InserGoodsFlowForEshop5Completed {
            add { CombineEventHandler(ref jv, value); }
            remove { RemoveEventHandler(ref jv, value); }
        }
        
        public event GetItemBarCodeInfoForWeightCompletedEventHandler GetItemBarCodeInfoForWeightCompleted {
            add { CombineEventHandler(ref jw, value); }
            remove { RemoveEventHandler(ref jw, value); }
        }
        
        public event GetItemBarCodeInfoForWeightOfProductDateCompletedEventHandler GetItemBarCodeInfoForWeightOfProductDateCompleted {
            add { CombineEventHandler(ref jx, value); }
            remove { RemoveEventHandler(ref jx, value); }
        }
        
        public event GetItemBarCodeInfoForWeightOfVildeDateCompletedEventHandler GetItemBarCodeInfoForWeightOfVildeDateCompleted {
            add { CombineEventHandler(ref jy, value); }
            remove { RemoveEventHandler(ref jy, value); }
        }
        
        public event GetAutoConvertMainItemsCompletedEventHandler GetAutoConvertMainItemsCompleted {
            add { CombineEventHandler(ref jz, value); }
            remove { RemoveEventHandler(ref jz, value); }
        }
        
        public event GetItemStockQtyForWeightCompletedEventHandler GetItemStockQtyForWeightCompleted {
            add { CombineEventHandler(ref ka, value); }
            remove { RemoveEventHandler(ref ka, value); }
        }
        
        public event GetItemBarcodeStockQtyForWeightCompletedEventHandler GetItemBarcodeStockQtyForWeightCompleted {
            add { CombineEventHandler(ref kb, value); }
            remove { RemoveEventHandler(ref kb, value); }
        }
        
        /// <summary>
        /// Removing a handler with -= takes the same CAS path through RemoveEventHandler as adding
        /// it.
        /// </summary>
        public event ItemConvertCompletedEventHandler ItemConvertCompleted {
            add { CombineEventHandler(ref kc, value); }
            remove { RemoveEventHandler(ref kc, value); }
        }
        
        public event GetGoodsByVipForWeightCompletedEventHandler GetGoodsByVipForWeightCompleted {
            add { CombineEventHandler(ref kd, value); }
            remove { RemoveEventHandler(ref kd, value); }
        }
        
        public event GetVipGiftCertInfoForWeightCompletedEventHandler GetVipGiftCertInfoForWeightCompleted {
            add { CombineEventHandler(ref ke, value); }
            remove { RemoveEventHandler(ref ke, value); }
        }
        
        public event SavePosLuggageForWeightCompletedEventHandler SavePosLuggageForWeightCompleted {
            add { CombineEventHandler(ref kf, value); }
            remove { RemoveEventHandler(ref kf, value); }
        }
        
        public event GetPosLuggageJTHByFlowNoCompletedEventHandler GetPosLuggageJTHByFlowNoCompleted {
            add { CombineEventHandler(ref kg, value); }
            remove { RemoveEventHandler(ref kg, value); }
        }
        
        public event ChangeSalePriceCompletedEventHandler ChangeSalePriceCompleted {
            add { CombineEventHandler(ref kh, value); }
            remove { RemoveEventHandler(ref kh, value); }
        }
        
        public event GetVipSaleOfThreeCompletedEventHandler GetVipSaleOfThreeCompleted {
            add { CombineEventHandler(ref ki, value); }
            remove { RemoveEventHandler(ref ki, value); }
        }
        
        /// <summary>
        /// A new completion event follows the same shape: declare a dedicated field and route add
        /// and remove through the two helpers.
        /// </summary>
        public event GetCHOrderNewByWhereCompletedEventHandler GetCHOrderNewByWhereCompleted {
            add { CombineEventHandler(ref kj, value); }
            remove { RemoveEventHandler(ref kj, value); }
        }
    }
}
