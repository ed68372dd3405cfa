/*
 * Stores the handler lists for the completion events of a SOAP client proxy derived from
 * SoapHttpClientProtocol, and lets callers attach and detach handlers from any thread without a
 * lock. Each event is paired with a private delegate field of its own type, which is null while
 * nothing is subscribed. Every add and remove accessor follows one pattern: take a snapshot of the
 * field, build a new delegate with Delegate.Combine or Delegate.Remove, and publish it with
 * Interlocked.CompareExchange. The accessor loops until no other thread has replaced the field in
 * between. Because delegates are immutable, any read of a field yields a complete chain, either
 * the old one or the new one.
 */
namespace POSUpdate.WebServicePosInfo {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Backing store for GetIntFlowCompleted. It is null until a first handler is added, then
        /// holds a single delegate or a multicast chain built by the accessors below, and becomes
        /// null again once the last handler is removed.
        /// </summary>
        private GetIntFlowCompletedEventHandler GetIntFlowCompletedEvent;
        
        /// <summary>
        /// Like each field in this list, its accessors change it only through
        /// Interlocked.CompareExchange. A plain read therefore returns some whole delegate
        /// reference, though possibly one that has already been replaced.
        /// </summary>
        private IsLimitCompletedEventHandler IsLimitCompletedEvent;
        
        private GetVipPayPlanCompletedEventHandler GetVipPayPlanCompletedEvent;
        
        private SetIntegralCompletedEventHandler SetIntegralCompletedEvent;
        
        private PageRequestCompletedEventHandler PageRequestCompletedEvent;
        
        private GetDrawInfoCompletedEventHandler GetDrawInfoCompletedEvent;
        
        private ReqScaleTransferDataCompletedEventHandler ReqScaleTransferDataCompletedEvent;
        
        private PostBackDataStatusCompletedEventHandler PostBackDataStatusCompletedEvent;
        
        private OLScoreUpdateStockCompletedEventHandler OLScoreUpdateStockCompletedEvent;
        
        private OLScoreItembarcodeCompletedEventHandler OLScoreItembarcodeCompletedEvent;
        
        private GetReceptionListCompletedEventHandler GetReceptionListCompletedEvent;
        
        private GetReceptionListByNoCompletedEventHandler GetReceptionListByNoCompletedEvent;
        
        private GetAgencyListCompletedEventHandler GetAgencyListCompletedEvent;
        
        private GetNarratorListCompletedEventHandler GetNarratorListCompletedEvent;
        
        /// <summary>
        /// Held per instance, not static: two PosService objects keep separate chains, and
        /// subscribing on one never affects the other.
        /// </summary>
        private GetDriverListCompletedEventHandler GetDriverListCompletedEvent;
        
        private GetRecordSheetListCompletedEventHandler GetRecordSheetListCompletedEvent;
        
        private GetRecordGuideByNoCompletedEventHandler GetRecordGuideByNoCompletedEvent;
        
        private InsertGuideCompletedEventHandler InsertGuideCompletedEvent;
        
        private InsertAgencyCompletedEventHandler InsertAgencyCompletedEvent;
        
        private GetGuideListCompletedEventHandler GetGuideListCompletedEvent;
        
        private GetGuideInfoByNoCompletedEventHandler GetGuideInfoByNoCompletedEvent;
        
        private ExsitGuideCompletedEventHandler ExsitGuideCompletedEvent;
        
        private ExsitAgencyCompletedEventHandler ExsitAgencyCompletedEvent;
        
        private GetGuideClsListCompletedEventHandler GetGuideClsListCompletedEvent;
        
        private GetAgencyClsListCompletedEventHandler GetAgencyClsListCompletedEvent;
        
        private SaveRecordSheetCompletedEventHandler SaveRecordSheetCompletedEvent;
        
        private UpdateRecordSheetCompletedEventHandler UpdateRecordSheetCompletedEvent;
        
        /// <summary>
        /// Outside code cannot touch these private fields; it reaches them only through the add and
        /// remove accessors of the matching public events.
        /// </summary>
        private StopRecordSheetCompletedEventHandler StopRecordSheetCompletedEvent;

        /// <summary>
        /// Declared with explicit add and remove accessors, so subscription runs through the
        /// compare-and-swap loop below instead of a plain assignment. The same shape repeats for
        /// every event in this part of the class, differing only in delegate type and backing
        /// field.
        /// </summary>
        public event GetIntFlowCompletedEventHandler GetIntFlowCompleted {
            // Race example: the field holds A while two threads add B and C. Both take A as their
            // snapshot and one swaps in A,B. The other thread's CompareExchange returns A,B
            // instead of A, so it loops, builds A,B,C and swaps that in. Neither addition is lost.
            add {
                // The field is read once, before the loop. On a retry the next snapshot comes from
                // the CompareExchange return value, so no extra read is needed.
                GetIntFlowCompletedEventHandler handler = this.GetIntFlowCompletedEvent;
                GetIntFlowCompletedEventHandler handler2;
                // The loop ends once CompareExchange reports that it found exactly handler2,
                // meaning the write happened. The test casts to object so that it compares
                // references. The delegate equality operator compares invocation lists, so a
                // different chain with equal content would look like a match and end the loop
                // without a write.
                do {
                    // handler2 must be kept separate from handler, because handler is overwritten
                    // with CompareExchange's return value before the loop test compares the two.
                    handler2 = handler;
                    // Combine returns a new delegate and leaves handler2 untouched. With a null
                    // field the result is just value; with a null value it is handler2 itself. A
                    // field holding A plus value B gives the chain A,B, invoked in that order.
                    GetIntFlowCompletedEventHandler handler3 = ((GetIntFlowCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    // Stores handler3 only if the field still equals handler2 by reference, and
                    // always returns what the field held at that moment. A mismatch means another
                    // thread won, and the returned value seeds the next pass.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetIntFlowCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            // Mirror of add: the same snapshot, build and swap loop, with Delegate.Remove in place
            // of Combine.
            remove {
                GetIntFlowCompletedEventHandler handler = this.GetIntFlowCompletedEvent;
                GetIntFlowCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Remove drops the last occurrence of value's invocation list. When value is
                    // absent or null, handler2 comes back unchanged and the swap rewrites the same
                    // reference. When value was the only handler, the result is null. A,B,A minus
                    // A gives A,B.
                    GetIntFlowCompletedEventHandler handler3 = ((GetIntFlowCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    // If a concurrent add lands first, this swap fails. The retry then removes
                    // value from the chain that already holds the other thread's handler, so that
                    // handler is kept.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetIntFlowCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event IsLimitCompletedEventHandler IsLimitCompleted {
            add {
                IsLimitCompletedEventHandler handler = this.IsLimitCompletedEvent;
                IsLimitCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Adding null: Combine returns handler2 itself, CompareExchange writes the
                    // same reference back, and the loop ends with the field unchanged.
                    IsLimitCompletedEventHandler handler3 = ((IsLimitCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.IsLimitCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                IsLimitCompletedEventHandler handler = this.IsLimitCompletedEvent;
                IsLimitCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Removing from an empty event: Remove(null, value) yields null, so the swap
                    // stores null over null and nothing is thrown.
                    IsLimitCompletedEventHandler handler3 = ((IsLimitCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.IsLimitCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event GetVipPayPlanCompletedEventHandler GetVipPayPlanCompleted {
            add {
                GetVipPayPlanCompletedEventHandler handler = this.GetVipPayPlanCompletedEvent;
                GetVipPayPlanCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Adding the same handler twice is allowed. Combine appends a second entry, so
                    // the chain lists it twice and two removals are needed to detach it fully.
                    GetVipPayPlanCompletedEventHandler handler3 = ((GetVipPayPlanCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetVipPayPlanCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                GetVipPayPlanCompletedEventHandler handler = this.GetVipPayPlanCompletedEvent;
                GetVipPayPlanCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Each call removes one entry, the one latest in invocation order. With A,B,A,
                    // a single removal of A leaves the earlier A still first.
                    GetVipPayPlanCompletedEventHandler handler3 = ((GetVipPayPlanCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetVipPayPlanCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event SetIntegralCompletedEventHandler SetIntegralCompleted {
            add {
                SetIntegralCompletedEventHandler handler = this.SetIntegralCompletedEvent;
                SetIntegralCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // If the swap fails, handler3 is simply dropped. Nothing from a losing pass
                    // reaches the field, so a retry costs only the discarded allocation.
                    SetIntegralCompletedEventHandler handler3 = ((SetIntegralCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SetIntegralCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                SetIntegralCompletedEventHandler handler = this.SetIntegralCompletedEvent;
                SetIntegralCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // If another thread removed the same handler first, the retry's Remove finds
                    // no match and returns the snapshot, and the loop ends quietly.
                    SetIntegralCompletedEventHandler handler3 = ((SetIntegralCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SetIntegralCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event PageRequestCompletedEventHandler PageRequestCompleted {
            add {
                PageRequestCompletedEventHandler handler = this.PageRequestCompletedEvent;
                PageRequestCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // The cast is required because Delegate.Combine is declared to return
                    // Delegate. Since both operands have this delegate type, the result has it too
                    // and the cast does not fail.
                    PageRequestCompletedEventHandler handler3 = ((PageRequestCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PageRequestCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                PageRequestCompletedEventHandler handler = this.PageRequestCompletedEvent;
                PageRequestCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Delegate.Remove is declared the same way. When it returns null, the cast
                    // yields null without error and the event is left empty.
                    PageRequestCompletedEventHandler handler3 = ((PageRequestCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PageRequestCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event GetDrawInfoCompletedEventHandler GetDrawInfoCompleted {
            add {
                GetDrawInfoCompletedEventHandler handler = this.GetDrawInfoCompletedEvent;
                GetDrawInfoCompletedEventHandler handler2;
                // Without contention the body runs once: the field still equals the snapshot, the
                // swap succeeds, and the loop test sees equal references.
                do {
                    handler2 = handler;
                    GetDrawInfoCompletedEventHandler handler3 = ((GetDrawInfoCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetDrawInfoCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                GetDrawInfoCompletedEventHandler handler = this.GetDrawInfoCompletedEvent;
                GetDrawInfoCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    GetDrawInfoCompletedEventHandler handler3 = ((GetDrawInfoCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    // A removal cannot wipe out handlers that another thread added meanwhile. Its
                    // swap fails, and the reduced chain is recomputed from the newer value.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetDrawInfoCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event ReqScaleTransferDataCompletedEventHandler ReqScaleTransferDataCompleted {
            add {
                // A stale read here is harmless and costs at most one extra pass, since
                // CompareExchange rejects the stale snapshot and hands back the current value.
                ReqScaleTransferDataCompletedEventHandler handler = this.ReqScaleTransferDataCompletedEvent;
                ReqScaleTransferDataCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    ReqScaleTransferDataCompletedEventHandler handler3 = ((ReqScaleTransferDataCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ReqScaleTransferDataCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                ReqScaleTransferDataCompletedEventHandler handler = this.ReqScaleTransferDataCompletedEvent;
                ReqScaleTransferDataCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Removal keeps the survivors in their order: A,B,C minus B gives A,C.
                    ReqScaleTransferDataCompletedEventHandler handler3 = ((ReqScaleTransferDataCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ReqScaleTransferDataCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event PostBackDataStatusCompletedEventHandler PostBackDataStatusCompleted {
            add {
                PostBackDataStatusCompletedEventHandler handler = this.PostBackDataStatusCompletedEvent;
                PostBackDataStatusCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    PostBackDataStatusCompletedEventHandler handler3 = ((PostBackDataStatusCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    // CompareExchange takes the field by ref, so it acts on this instance's
                    // PostBackDataStatusCompletedEvent storage itself rather than on a local copy.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PostBackDataStatusCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                PostBackDataStatusCompletedEventHandler handler = this.PostBackDataStatusCompletedEvent;
                PostBackDataStatusCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    PostBackDataStatusCompletedEventHandler handler3 = ((PostBackDataStatusCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    // The retry count has no fixed bound. Under steady contention a thread may
                    // loop several times, but each failed pass means another thread's swap
                    // succeeded.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PostBackDataStatusCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event OLScoreUpdateStockCompletedEventHandler OLScoreUpdateStockCompleted {
            add {
                OLScoreUpdateStockCompletedEventHandler handler = this.OLScoreUpdateStockCompletedEvent;
                OLScoreUpdateStockCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // If value is itself a chain such as B,C, combining it with A yields A,B,C:
                    // every entry of value is appended after the existing ones.
                    OLScoreUpdateStockCompletedEventHandler handler3 = ((OLScoreUpdateStockCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.OLScoreUpdateStockCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                OLScoreUpdateStockCompletedEventHandler handler = this.OLScoreUpdateStockCompletedEvent;
                OLScoreUpdateStockCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // A chain value is removed only when its entries appear contiguously and in
                    // the same order. A,B,C minus B,C gives A, while A,B,C minus A,C returns A,B,C
                    // unchanged.
                    OLScoreUpdateStockCompletedEventHandler handler3 = ((OLScoreUpdateStockCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.OLScoreUpdateStockCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event OLScoreItembarcodeCompletedEventHandler OLScoreItembarcodeCompleted {
            add {
                OLScoreItembarcodeCompletedEventHandler handler = this.OLScoreItembarcodeCompletedEvent;
                OLScoreItembarcodeCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // New handlers go to the end of the chain. The resulting order follows the
                    // order in which the swaps succeed, not the order in which the threads first
                    // read the field.
                    OLScoreItembarcodeCompletedEventHandler handler3 = ((OLScoreItembarcodeCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.OLScoreItembarcodeCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                OLScoreItembarcodeCompletedEventHandler handler = this.OLScoreItembarcodeCompletedEvent;
                OLScoreItembarcodeCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Matching uses delegate equality. A new delegate for the same method on the
                    // same target therefore detaches a handler that was added through a different
                    // delegate instance.
                    OLScoreItembarcodeCompletedEventHandler handler3 = ((OLScoreItembarcodeCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.OLScoreItembarcodeCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event GetReceptionListCompletedEventHandler GetReceptionListCompleted {
            add {
                // Roles of the locals: handler carries the latest observed value across passes,
                // handler2 fixes the expected value for one pass, and handler3 holds that pass's
                // candidate.
                GetReceptionListCompletedEventHandler handler = this.GetReceptionListCompletedEvent;
                GetReceptionListCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    GetReceptionListCompletedEventHandler handler3 = ((GetReceptionListCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetReceptionListCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                GetReceptionListCompletedEventHandler handler = this.GetReceptionListCompletedEvent;
                GetReceptionListCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Worked sequence on an empty event: add A gives A, add B gives A,B, remove A
                    // gives B, and remove B gives null rather than an empty delegate.
                    GetReceptionListCompletedEventHandler handler3 = ((GetReceptionListCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetReceptionListCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event GetReceptionListByNoCompletedEventHandler GetReceptionListByNoCompleted {
            add {
                GetReceptionListByNoCompletedEventHandler handler = this.GetReceptionListByNoCompletedEvent;
                GetReceptionListByNoCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // A reference taken from the field before this swap still points to the old
                    // chain, because the swap replaces the reference and never edits a delegate in
                    // place.
                    GetReceptionListByNoCompletedEventHandler handler3 = ((GetReceptionListByNoCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetReceptionListByNoCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                GetReceptionListByNoCompletedEventHandler handler = this.GetReceptionListByNoCompletedEvent;
                GetReceptionListByNoCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // The same holds on removal: code already holding the earlier chain keeps
                    // every handler in it, including the one removed here.
                    GetReceptionListByNoCompletedEventHandler handler3 = ((GetReceptionListByNoCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetReceptionListByNoCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event GetAgencyListCompletedEventHandler GetAgencyListCompleted {
            // No lock is taken, so an add never blocks, even while other threads are subscribing
            // to this or any other event on the same instance.
            add {
                GetAgencyListCompletedEventHandler handler = this.GetAgencyListCompletedEvent;
                GetAgencyListCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    GetAgencyListCompletedEventHandler handler3 = ((GetAgencyListCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetAgencyListCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                GetAgencyListCompletedEventHandler handler = this.GetAgencyListCompletedEvent;
                GetAgencyListCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    GetAgencyListCompletedEventHandler handler3 = ((GetAgencyListCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    // CompareExchange on a reference-type location compares references, not
                    // delegate contents, which matches the object-cast test in the loop condition.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetAgencyListCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event GetNarratorListCompletedEventHandler GetNarratorListCompleted {
            add {
                GetNarratorListCompletedEventHandler handler = this.GetNarratorListCompletedEvent;
                GetNarratorListCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // With an empty field, adding A while another thread removes A ends by swap
                    // order. If the removal lands first it changes nothing, and the add then
                    // leaves A present. If the add lands first, the removal retries and takes A
                    // out.
                    GetNarratorListCompletedEventHandler handler3 = ((GetNarratorListCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetNarratorListCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                GetNarratorListCompletedEventHandler handler = this.GetNarratorListCompletedEvent;
                GetNarratorListCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // For GetNarratorListCompletedEvent the same cycle applies: a failed swap
                    // leaves the field exactly as the other thread wrote it.
                    GetNarratorListCompletedEventHandler handler3 = ((GetNarratorListCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetNarratorListCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event GetDriverListCompletedEventHandler GetDriverListCompleted {
            add {
                GetDriverListCompletedEventHandler handler = this.GetDriverListCompletedEvent;
                GetDriverListCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Different events use different fields, so a swap here never forces a retry
                    // in any other event's loop.
                    GetDriverListCompletedEventHandler handler3 = ((GetDriverListCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetDriverListCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                GetDriverListCompletedEventHandler handler = this.GetDriverListCompletedEvent;
                GetDriverListCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // If value equals the whole current chain, as in A,B minus A,B, Remove returns
                    // null and the event becomes empty.
                    GetDriverListCompletedEventHandler handler3 = ((GetDriverListCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetDriverListCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event GetRecordSheetListCompletedEventHandler GetRecordSheetListCompleted {
            add {
                GetRecordSheetListCompletedEventHandler handler = this.GetRecordSheetListCompletedEvent;
                GetRecordSheetListCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    GetRecordSheetListCompletedEventHandler handler3 = ((GetRecordSheetListCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    // The generic CompareExchange is used with this event's own delegate type, so
                    // its result needs no cast before the loop test.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetRecordSheetListCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                GetRecordSheetListCompletedEventHandler handler = this.GetRecordSheetListCompletedEvent;
                GetRecordSheetListCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    GetRecordSheetListCompletedEventHandler handler3 = ((GetRecordSheetListCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    // If other threads change the field and later restore the very same delegate
                    // object, this swap still succeeds. That is sound, because handler3 was built
                    // from exactly that object.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetRecordSheetListCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event GetRecordGuideByNoCompletedEventHandler GetRecordGuideByNoCompleted {
            add {
                // Even code inside PosService that writes += or -= on this event runs these
                // accessors, since the event is not field-like. Only direct use of the backing
                // field bypasses them.
                GetRecordGuideByNoCompletedEventHandler handler = this.GetRecordGuideByNoCompletedEvent;
                GetRecordGuideByNoCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    GetRecordGuideByNoCompletedEventHandler handler3 = ((GetRecordGuideByNoCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetRecordGuideByNoCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                // This read may already be out of date by the first swap attempt. The loop, not
                // this read, decides which chain the removal is applied to.
                GetRecordGuideByNoCompletedEventHandler handler = this.GetRecordGuideByNoCompletedEvent;
                GetRecordGuideByNoCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    GetRecordGuideByNoCompletedEventHandler handler3 = ((GetRecordGuideByNoCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetRecordGuideByNoCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event InsertGuideCompletedEventHandler InsertGuideCompleted {
            add {
                InsertGuideCompletedEventHandler handler = this.InsertGuideCompletedEvent;
                InsertGuideCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Combine never modifies either argument, so if this pass loses, handler2 and
                    // value are still intact for the next try.
                    InsertGuideCompletedEventHandler handler3 = ((InsertGuideCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.InsertGuideCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                InsertGuideCompletedEventHandler handler = this.InsertGuideCompletedEvent;
                InsertGuideCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    InsertGuideCompletedEventHandler handler3 = ((InsertGuideCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    // After a successful swap, handler equals handler2, because CompareExchange
                    // returns the value it replaced, and the loop exits.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.InsertGuideCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event InsertAgencyCompletedEventHandler InsertAgencyCompleted {
            add {
                InsertAgencyCompletedEventHandler handler = this.InsertAgencyCompletedEvent;
                InsertAgencyCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // The chain replaced by a successful swap is not modified; it becomes
                    // unreachable once no other reference to it remains.
                    InsertAgencyCompletedEventHandler handler3 = ((InsertAgencyCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.InsertAgencyCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                InsertAgencyCompletedEventHandler handler = this.InsertAgencyCompletedEvent;
                InsertAgencyCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    InsertAgencyCompletedEventHandler handler3 = ((InsertAgencyCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.InsertAgencyCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event GetGuideListCompletedEventHandler GetGuideListCompleted {
            add {
                GetGuideListCompletedEventHandler handler = this.GetGuideListCompletedEvent;
                GetGuideListCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Re-adding a handler moves it to the end: A,B minus A, then plus A, gives
                    // B,A, which changes the invocation order.
                    GetGuideListCompletedEventHandler handler3 = ((GetGuideListCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetGuideListCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                GetGuideListCompletedEventHandler handler = this.GetGuideListCompletedEvent;
                GetGuideListCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Two threads removing different handlers from A,B,C: one swap wins, leaving
                    // B,C or A,B. The other thread retries from that chain, and the result is B
                    // either way.
                    GetGuideListCompletedEventHandler handler3 = ((GetGuideListCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetGuideListCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event GetGuideInfoByNoCompletedEventHandler GetGuideInfoByNoCompleted {
            add {
                GetGuideInfoByNoCompletedEventHandler handler = this.GetGuideInfoByNoCompletedEvent;
                GetGuideInfoByNoCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // If Combine throws, the exception reaches the caller of += before any swap,
                    // and the field stays as it was.
                    GetGuideInfoByNoCompletedEventHandler handler3 = ((GetGuideInfoByNoCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetGuideInfoByNoCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                GetGuideInfoByNoCompletedEventHandler handler = this.GetGuideInfoByNoCompletedEvent;
                GetGuideInfoByNoCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // A value longer than the current chain can never match, so Remove hands back
                    // handler2 and the event is unchanged.
                    GetGuideInfoByNoCompletedEventHandler handler3 = ((GetGuideInfoByNoCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetGuideInfoByNoCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event ExsitGuideCompletedEventHandler ExsitGuideCompleted {
            add {
                ExsitGuideCompletedEventHandler handler = this.ExsitGuideCompletedEvent;
                ExsitGuideCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // With A present, one thread adding B while another removes A ends with B
                    // whichever swap lands first. Either A is removed and then B added, or A,B is
                    // built and then A removed.
                    ExsitGuideCompletedEventHandler handler3 = ((ExsitGuideCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ExsitGuideCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                // The snapshot is read into handler and copied to handler2 inside the loop, so the
                // first pass and every retry share one code path.
                ExsitGuideCompletedEventHandler handler = this.ExsitGuideCompletedEvent;
                ExsitGuideCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    ExsitGuideCompletedEventHandler handler3 = ((ExsitGuideCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ExsitGuideCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event ExsitAgencyCompletedEventHandler ExsitAgencyCompleted {
            add {
                ExsitAgencyCompletedEventHandler handler = this.ExsitAgencyCompletedEvent;
                ExsitAgencyCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // handler3 is null on this path only when both handler2 and value are null,
                    // because Combine returns the non-null operand when the other one is null.
                    ExsitAgencyCompletedEventHandler handler3 = ((ExsitAgencyCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ExsitAgencyCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                ExsitAgencyCompletedEventHandler handler = this.ExsitAgencyCompletedEvent;
                ExsitAgencyCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Unlike add, this path can turn a non-null field into null, which is how the
                    // event returns to having no subscribers.
                    ExsitAgencyCompletedEventHandler handler3 = ((ExsitAgencyCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.ExsitAgencyCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        /// <summary>
        /// GetGuideClsListCompletedEvent is the only shared state that both accessors of this event
        /// touch; the three locals live only for one call.
        /// </summary>
        public event GetGuideClsListCompletedEventHandler GetGuideClsListCompleted {
            add {
                GetGuideClsListCompletedEventHandler handler = this.GetGuideClsListCompletedEvent;
                GetGuideClsListCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    GetGuideClsListCompletedEventHandler handler3 = ((GetGuideClsListCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetGuideClsListCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                GetGuideClsListCompletedEventHandler handler = this.GetGuideClsListCompletedEvent;
                GetGuideClsListCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    GetGuideClsListCompletedEventHandler handler3 = ((GetGuideClsListCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    // The field only ever changes by a swap away from a value it actually held.
                    // Every stored chain therefore derives from the previous stored chain by
                    // exactly one Combine or Remove.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetGuideClsListCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event GetAgencyClsListCompletedEventHandler GetAgencyClsListCompleted {
            add {
                GetAgencyClsListCompletedEventHandler handler = this.GetAgencyClsListCompletedEvent;
                GetAgencyClsListCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // This accessor returns nothing, so a caller of += cannot tell whether a retry
                    // happened.
                    GetAgencyClsListCompletedEventHandler handler3 = ((GetAgencyClsListCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetAgencyClsListCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                GetAgencyClsListCompletedEventHandler handler = this.GetAgencyClsListCompletedEvent;
                GetAgencyClsListCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    GetAgencyClsListCompletedEventHandler handler3 = ((GetAgencyClsListCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    // -= likewise reports nothing, so a caller cannot learn from it whether value
                    // was present.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.GetAgencyClsListCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        /// <summary>
        /// SaveRecordSheetCompleted, UpdateRecordSheetCompleted and StopRecordSheetCompleted repeat
        /// the same pattern over their own fields; none of their accessors touches another event's
        /// field.
        /// </summary>
        public event SaveRecordSheetCompletedEventHandler SaveRecordSheetCompleted {
            add {
                SaveRecordSheetCompletedEventHandler handler = this.SaveRecordSheetCompletedEvent;
                SaveRecordSheetCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Each successful add lengthens the chain by the number of entries in value:
                    // adding a two-entry chain to a three-entry one yields five entries.
                    SaveRecordSheetCompletedEventHandler handler3 = ((SaveRecordSheetCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SaveRecordSheetCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                SaveRecordSheetCompletedEventHandler handler = this.SaveRecordSheetCompletedEvent;
                SaveRecordSheetCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    SaveRecordSheetCompletedEventHandler handler3 = ((SaveRecordSheetCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    // Each successful removal shortens the chain by the entry count of the matched
                    // value, down to null when none are left.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.SaveRecordSheetCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event UpdateRecordSheetCompletedEventHandler UpdateRecordSheetCompleted {
            add {
                UpdateRecordSheetCompletedEventHandler handler = this.UpdateRecordSheetCompletedEvent;
                UpdateRecordSheetCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Combine builds handler3 from handler2 and value alone and never reads the
                    // field, so the field can change only at the CompareExchange below.
                    UpdateRecordSheetCompletedEventHandler handler3 = ((UpdateRecordSheetCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.UpdateRecordSheetCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                UpdateRecordSheetCompletedEventHandler handler = this.UpdateRecordSheetCompletedEvent;
                UpdateRecordSheetCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // Remove likewise reads only its two arguments, so the field changes only at
                    // the CompareExchange that follows.
                    UpdateRecordSheetCompletedEventHandler handler3 = ((UpdateRecordSheetCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.UpdateRecordSheetCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
        
        public event StopRecordSheetCompletedEventHandler StopRecordSheetCompleted {
            add {
                StopRecordSheetCompletedEventHandler handler = this.StopRecordSheetCompletedEvent;
                StopRecordSheetCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    // value is passed into every pass unchanged; only the base chain it is
                    // combined with is refreshed after a lost swap.
                    StopRecordSheetCompletedEventHandler handler3 = ((StopRecordSheetCompletedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.StopRecordSheetCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove {
                StopRecordSheetCompletedEventHandler handler = this.StopRecordSheetCompletedEvent;
                StopRecordSheetCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    StopRecordSheetCompletedEventHandler handler3 = ((StopRecordSheetCompletedEventHandler)(System.Delegate.Remove(handler2, value)));
                    // Once this swap succeeds, StopRecordSheetCompletedEvent holds the reduced
                    // chain or null, ready for the next add or remove.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.StopRecordSheetCompletedEvent, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }
    }
}
