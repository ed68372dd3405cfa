/*
 * Lets callers subscribe and unsubscribe handlers for the completion events of this SOAP client
 * proxy class, each event keeping its handlers as one multicast delegate in its own private field.
 * Every add and remove accessor uses the same lock-free pattern. It reads the field, builds a new
 * delegate with Delegate.Combine or Delegate.Remove, and publishes it with
 * Interlocked.CompareExchange only if the field still holds the value it read, retrying otherwise.
 * Delegates are immutable, so a thread holding an earlier value of a field keeps an unchanged list
 * while accessors replace it. Each event touches only its own field, so accessors of different
 * events never contend with each other.
 */
namespace POSUpdate.WebServicePosInfo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Handlers are kept as one multicast delegate. Adding the same handler twice puts it in
        /// the invocation list twice, so it runs twice per raise and takes two removals to go away.
        /// </summary>
        public event GetSingleAllVipCardOnlyMobileCompletedEventHandler GetSingleAllVipCardOnlyMobileCompleted {
            // The loop runs until the field is swapped from exactly the value this pass read. Two
            // threads subscribing at the same moment therefore both end up in the list, and
            // neither overwrites the other's handler.
            add {
                GetSingleAllVipCardOnlyMobileCompletedEventHandler handler;
                GetSingleAllVipCardOnlyMobileCompletedEventHandler current;
                // This is a snapshot of the current list; it is null while nobody is subscribed.
                current = this.rm;
                // The exit test casts both sides to object so it compares references. The delegate
                // == operator compares invocation lists by value, so an equal but different list
                // stored by another thread would end the loop even though the exchange had failed,
                // and this update would be lost.
                do {
                    handler = current;
                    // Combine builds a new delegate and leaves handler untouched. When handler is
                    // null the result is value itself, and when value is null the result is
                    // handler, so subscribing null leaves the list as it was.
                    GetSingleAllVipCardOnlyMobileCompletedEventHandler updated = (GetSingleAllVipCardOnlyMobileCompletedEventHandler)System.Delegate.Combine(handler, value);
                    // CompareExchange stores updated only when the field still references handler,
                    // and it returns whatever the field held at that moment. Example: this thread
                    // reads [A] and builds [A,B], while another thread stores [A,C]. The exchange
                    // fails and returns [A,C], and the next pass stores [A,C,B].
                    current = System.Threading.Interlocked.CompareExchange(ref this.rm, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            // Unsubscribing runs the same compare-and-swap retry loop as add, with Remove in place
            // of Combine.
            remove {
                GetSingleAllVipCardOnlyMobileCompletedEventHandler handler;
                GetSingleAllVipCardOnlyMobileCompletedEventHandler current;
                current = this.rm;
                do {
                    handler = current;
                    // Remove drops only the last occurrence of value. Example: [A,B,A] minus A
                    // gives [A,B]. If value is absent or null, handler comes back unchanged and
                    // the exchange stores that same reference. Removing the only subscriber yields
                    // null.
                    GetSingleAllVipCardOnlyMobileCompletedEventHandler updated = (GetSingleAllVipCardOnlyMobileCompletedEventHandler)System.Delegate.Remove(handler, value);
                    // A failed exchange means another thread changed the list after it was read.
                    // The removal is then redone against that newer list, so the other thread's
                    // change survives.
                    current = System.Threading.Interlocked.CompareExchange(ref this.rm, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
        
        /// <summary>
        /// Uses the same lock-free scheme over its own field, so handlers of this event are never
        /// mixed with those of the other events.
        /// </summary>
        public event GetSingleVipCardOtherCompletedEventHandler GetSingleVipCardOtherCompleted {
            // Other threads may add or remove between the read and the exchange. The loop absorbs
            // this by recombining from the value that CompareExchange hands back.
            add {
                GetSingleVipCardOtherCompletedEventHandler handler;
                GetSingleVipCardOtherCompletedEventHandler current;
                current = this.rn;
                do {
                    handler = current;
                    // Each pass builds a fresh delegate from the latest snapshot. A pass that
                    // loses the race discards its result, and a half-built list is never stored.
                    GetSingleVipCardOtherCompletedEventHandler updated = (GetSingleVipCardOtherCompletedEventHandler)System.Delegate.Combine(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.rn, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            // The field is read once before the loop, and after that each retry reuses the value
            // CompareExchange returned instead of reading the field again.
            remove {
                GetSingleVipCardOtherCompletedEventHandler handler;
                GetSingleVipCardOtherCompletedEventHandler current;
                current = this.rn;
                do {
                    handler = current;
                    // When value was never subscribed, Remove returns handler itself. The exchange
                    // then succeeds at once, and the call changes nothing and throws no exception.
                    GetSingleVipCardOtherCompletedEventHandler updated = (GetSingleVipCardOtherCompletedEventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.rn, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
        
        /// <summary>
        /// Combine appends value after the existing entries, so handlers keep their subscription
        /// order and earlier subscribers are invoked first.
        /// </summary>
        public event GetSingleVipCardOtherAloneCompletedEventHandler GetSingleVipCardOtherAloneCompleted {
            add {
                GetSingleVipCardOtherAloneCompletedEventHandler handler;
                GetSingleVipCardOtherAloneCompletedEventHandler current;
                // A null snapshot is a normal state here, because both Combine and Remove accept
                // null as their first argument.
                current = this.ro;
                do {
                    handler = current;
                    GetSingleVipCardOtherAloneCompletedEventHandler updated = (GetSingleVipCardOtherAloneCompletedEventHandler)System.Delegate.Combine(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.ro, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            remove {
                GetSingleVipCardOtherAloneCompletedEventHandler handler;
                GetSingleVipCardOtherAloneCompletedEventHandler current;
                current = this.ro;
                do {
                    handler = current;
                    // Remove on a null list returns null, so unsubscribing before anyone has
                    // subscribed leaves the field empty.
                    GetSingleVipCardOtherAloneCompletedEventHandler updated = (GetSingleVipCardOtherAloneCompletedEventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.ro, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
        
        /// <summary>
        /// Under heavy contention a thread may loop several times. However, each failed pass means
        /// another thread's exchange succeeded, so some update always completes.
        /// </summary>
        public event GetPayCashCompletedEventHandler GetPayCashCompleted {
            add {
                GetPayCashCompletedEventHandler handler;
                GetPayCashCompletedEventHandler current;
                current = this.rp;
                do {
                    handler = current;
                    GetPayCashCompletedEventHandler updated = (GetPayCashCompletedEventHandler)System.Delegate.Combine(handler, value);
                    // Example with three threads subscribing to an empty list: one exchange from
                    // null succeeds and the other two retry. One of those two then wins against
                    // the one-item list, and the last finishes on its third pass, leaving all
                    // three handlers in the order their exchanges won.
                    current = System.Threading.Interlocked.CompareExchange(ref this.rp, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            remove {
                GetPayCashCompletedEventHandler handler;
                GetPayCashCompletedEventHandler current;
                current = this.rp;
                do {
                    handler = current;
                    // value may itself be multicast, and Remove then looks for its whole
                    // invocation list as a contiguous run. Example: [A,B,C] minus [B,C] gives [A],
                    // while [A,B,C] minus [A,C] finds no such run and returns [A,B,C].
                    GetPayCashCompletedEventHandler updated = (GetPayCashCompletedEventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.rp, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
        
        /// <summary>
        /// Only the delegate type and the field differ from the other accessors, so any change to
        /// the retry logic has to be repeated in every accessor of this class.
        /// </summary>
        public event LockRegisterCompletedEventHandler LockRegisterCompleted {
            add {
                LockRegisterCompletedEventHandler handler;
                LockRegisterCompletedEventHandler current;
                current = this.rq;
                do {
                    handler = current;
                    // The cast is needed because Combine returns Delegate. It holds because both
                    // operands share this handler type; Combine throws ArgumentException only when
                    // the types differ.
                    LockRegisterCompletedEventHandler updated = (LockRegisterCompletedEventHandler)System.Delegate.Combine(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.rq, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            remove {
                LockRegisterCompletedEventHandler handler;
                LockRegisterCompletedEventHandler current;
                current = this.rq;
                do {
                    handler = current;
                    LockRegisterCompletedEventHandler updated = (LockRegisterCompletedEventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.rq, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
        
        /// <summary>
        /// This event has its own handler type and field, separate from LockRegisterCompleted, so
        /// subscribing to one does not subscribe to the other.
        /// </summary>
        public event LockRegisterV2CompletedEventHandler LockRegisterV2Completed {
            add {
                LockRegisterV2CompletedEventHandler handler;
                LockRegisterV2CompletedEventHandler current;
                current = this.rr;
                do {
                    handler = current;
                    LockRegisterV2CompletedEventHandler updated = (LockRegisterV2CompletedEventHandler)System.Delegate.Combine(handler, value);
                    // CompareExchange compares references, not contents. A newly built list with
                    // the same entries, stored by another thread, still counts as a change and
                    // forces a retry.
                    current = System.Threading.Interlocked.CompareExchange(ref this.rr, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            remove {
                LockRegisterV2CompletedEventHandler handler;
                LockRegisterV2CompletedEventHandler current;
                current = this.rr;
                do {
                    handler = current;
                    LockRegisterV2CompletedEventHandler updated = (LockRegisterV2CompletedEventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.rr, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
        
        /// <summary>
        /// A concurrent add and remove of the same handler can finish in either order. If the
        /// remove wins, it finds nothing to remove, and the later add leaves the handler
        /// subscribed.
        /// </summary>
        public event GetLicenseVCompletedEventHandler GetLicenseVCompleted {
            add {
                GetLicenseVCompletedEventHandler handler;
                GetLicenseVCompletedEventHandler current;
                current = this.rs;
                do {
                    handler = current;
                    GetLicenseVCompletedEventHandler updated = (GetLicenseVCompletedEventHandler)System.Delegate.Combine(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.rs, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            remove {
                GetLicenseVCompletedEventHandler handler;
                GetLicenseVCompletedEventHandler current;
                current = this.rs;
                do {
                    handler = current;
                    GetLicenseVCompletedEventHandler updated = (GetLicenseVCompletedEventHandler)System.Delegate.Remove(handler, value);
                    // A retry rebuilds from the value returned here rather than re-reading the
                    // field, so each pass starts from exactly what the failed exchange observed.
                    current = System.Threading.Interlocked.CompareExchange(ref this.rs, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
        
        /// <summary>
        /// Entries are matched by delegate equality. A new delegate over the same target object and
        /// method counts as the same entry, so it can unsubscribe a handler that was added through
        /// a different delegate instance.
        /// </summary>
        public event AgentNameCompletedEventHandler AgentNameCompleted {
            add {
                AgentNameCompletedEventHandler handler;
                AgentNameCompletedEventHandler current;
                current = this.rt;
                do {
                    handler = current;
                    AgentNameCompletedEventHandler updated = (AgentNameCompletedEventHandler)System.Delegate.Combine(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.rt, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            remove {
                AgentNameCompletedEventHandler handler;
                AgentNameCompletedEventHandler current;
                current = this.rt;
                do {
                    handler = current;
                    AgentNameCompletedEventHandler updated = (AgentNameCompletedEventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.rt, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
        
        /// <summary>
        /// No lock is taken, so these accessors never block. They can run while another thread is
        /// inside an accessor of this same event.
        /// </summary>
        public event GetVipPayPointCompletedEventHandler GetVipPayPointCompleted {
            add {
                GetVipPayPointCompletedEventHandler handler;
                GetVipPayPointCompletedEventHandler current;
                current = this.ru;
                do {
                    handler = current;
                    GetVipPayPointCompletedEventHandler updated = (GetVipPayPointCompletedEventHandler)System.Delegate.Combine(handler, value);
                    // If nothing else writes the field between the read and this exchange, the
                    // first pass succeeds and the loop body runs once.
                    current = System.Threading.Interlocked.CompareExchange(ref this.ru, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            remove {
                GetVipPayPointCompletedEventHandler handler;
                GetVipPayPointCompletedEventHandler current;
                current = this.ru;
                do {
                    handler = current;
                    GetVipPayPointCompletedEventHandler updated = (GetVipPayPointCompletedEventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.ru, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
        
        /// <summary>
        /// This event has a field of its own, distinct from the one behind GetVipPayPointCompleted,
        /// so the two invocation lists never share entries.
        /// </summary>
        public event GetVipPayRemainPointCompletedEventHandler GetVipPayRemainPointCompleted {
            add {
                GetVipPayRemainPointCompletedEventHandler handler;
                GetVipPayRemainPointCompletedEventHandler current;
                current = this.rv;
                do {
                    handler = current;
                    GetVipPayRemainPointCompletedEventHandler updated = (GetVipPayRemainPointCompletedEventHandler)System.Delegate.Combine(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.rv, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            remove {
                GetVipPayRemainPointCompletedEventHandler handler;
                GetVipPayRemainPointCompletedEventHandler current;
                current = this.rv;
                do {
                    handler = current;
                    // Example: the list is [A,B], one thread removes A, and another adds C.
                    // Whichever exchange loses redoes its step on the winner's list, so the result
                    // is [B,C] in either order.
                    GetVipPayRemainPointCompletedEventHandler updated = (GetVipPayRemainPointCompletedEventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.rv, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
        
        /// <summary>
        /// The add side only ever appends value's entries, and the remove side only ever takes
        /// entries out, so neither side reorders the handlers that stay.
        /// </summary>
        public event InserGoodsFlowCompletedEventHandler InserGoodsFlowCompleted {
            add {
                InserGoodsFlowCompletedEventHandler handler;
                InserGoodsFlowCompletedEventHandler current;
                current = this.rw;
                do {
                    handler = current;
                    InserGoodsFlowCompletedEventHandler updated = (InserGoodsFlowCompletedEventHandler)System.Delegate.Combine(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.rw, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            remove {
                InserGoodsFlowCompletedEventHandler handler;
                InserGoodsFlowCompletedEventHandler current;
                current = this.rw;
                do {
                    handler = current;
                    InserGoodsFlowCompletedEventHandler updated = (InserGoodsFlowCompletedEventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.rw, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
        
        public event InserGoodsFlowWithMoneyCompletedEventHandler InserGoodsFlowWithMoneyCompleted {
            add {
                InserGoodsFlowWithMoneyCompletedEventHandler handler;
                InserGoodsFlowWithMoneyCompletedEventHandler current;
                // This initial read may already be stale when the exchange runs. Correctness rests
                // only on the exchange's reference check, not on this read being current.
                current = this.rx;
                do {
                    handler = current;
                    InserGoodsFlowWithMoneyCompletedEventHandler updated = (InserGoodsFlowWithMoneyCompletedEventHandler)System.Delegate.Combine(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.rx, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            remove {
                InserGoodsFlowWithMoneyCompletedEventHandler handler;
                InserGoodsFlowWithMoneyCompletedEventHandler current;
                current = this.rx;
                do {
                    handler = current;
                    InserGoodsFlowWithMoneyCompletedEventHandler updated = (InserGoodsFlowWithMoneyCompletedEventHandler)System.Delegate.Remove(handler, value);
                    // However many retries run, the accessor ends with exactly one successful
                    // exchange, so each call changes the list at most once.
                    current = System.Threading.Interlocked.CompareExchange(ref this.rx, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
        
        /// <summary>
        /// A handler attached twice needs two remove calls to detach, because each Remove strips
        /// only one occurrence.
        /// </summary>
        public event SavCardAddAmtByRMBCompletedEventHandler SavCardAddAmtByRMBCompleted {
            add {
                SavCardAddAmtByRMBCompletedEventHandler handler;
                SavCardAddAmtByRMBCompletedEventHandler current;
                current = this.ry;
                do {
                    handler = current;
                    SavCardAddAmtByRMBCompletedEventHandler updated = (SavCardAddAmtByRMBCompletedEventHandler)System.Delegate.Combine(handler, value);
                    // Until this exchange succeeds, a concurrent reader of the field still sees
                    // the list without value.
                    current = System.Threading.Interlocked.CompareExchange(ref this.ry, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            remove {
                SavCardAddAmtByRMBCompletedEventHandler handler;
                SavCardAddAmtByRMBCompletedEventHandler current;
                current = this.ry;
                do {
                    handler = current;
                    SavCardAddAmtByRMBCompletedEventHandler updated = (SavCardAddAmtByRMBCompletedEventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.ry, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
        
        /// <summary>
        /// This event has its own field and handler type, and shares no subscribers with
        /// SavCardAddAmtByRMBCompleted.
        /// </summary>
        public event SavCardAddAmtByRMBForWeightCompletedEventHandler SavCardAddAmtByRMBForWeightCompleted {
            add {
                SavCardAddAmtByRMBForWeightCompletedEventHandler handler;
                SavCardAddAmtByRMBForWeightCompletedEventHandler current;
                current = this.rz;
                do {
                    handler = current;
                    SavCardAddAmtByRMBForWeightCompletedEventHandler updated = (SavCardAddAmtByRMBForWeightCompletedEventHandler)System.Delegate.Combine(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.rz, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            remove {
                SavCardAddAmtByRMBForWeightCompletedEventHandler handler;
                SavCardAddAmtByRMBForWeightCompletedEventHandler current;
                current = this.rz;
                do {
                    handler = current;
                    SavCardAddAmtByRMBForWeightCompletedEventHandler updated = (SavCardAddAmtByRMBForWeightCompletedEventHandler)System.Delegate.Remove(handler, value);
                    // When the remove empties the list, the field goes back to null, which is the
                    // same state it had before any subscription.
                    current = System.Threading.Interlocked.CompareExchange(ref this.rz, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
        
        /// <summary>
        /// The loop stops on the first pass whose exchange finds the field untouched. Without a
        /// competing thread, that is the first pass.
        /// </summary>
        public event SavCardAddAmtByRMBForWeightBySendCntCompletedEventHandler SavCardAddAmtByRMBForWeightBySendCntCompleted {
            add {
                SavCardAddAmtByRMBForWeightBySendCntCompletedEventHandler handler;
                SavCardAddAmtByRMBForWeightBySendCntCompletedEventHandler current;
                current = this.sa;
                do {
                    handler = current;
                    SavCardAddAmtByRMBForWeightBySendCntCompletedEventHandler updated = (SavCardAddAmtByRMBForWeightBySendCntCompletedEventHandler)System.Delegate.Combine(handler, value);
                    // Returning the old value lets one atomic call both test for interference and
                    // supply the fresh snapshot for the next pass.
                    current = System.Threading.Interlocked.CompareExchange(ref this.sa, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            remove {
                SavCardAddAmtByRMBForWeightBySendCntCompletedEventHandler handler;
                SavCardAddAmtByRMBForWeightBySendCntCompletedEventHandler current;
                current = this.sa;
                do {
                    handler = current;
                    SavCardAddAmtByRMBForWeightBySendCntCompletedEventHandler updated = (SavCardAddAmtByRMBForWeightBySendCntCompletedEventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.sa, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
        
        public event SavCardAddAmtByRMB1CompletedEventHandler SavCardAddAmtByRMB1Completed {
            add {
                SavCardAddAmtByRMB1CompletedEventHandler handler;
                SavCardAddAmtByRMB1CompletedEventHandler current;
                current = this.sb;
                do {
                    handler = current;
                    // Combine allocates a new delegate holding the old entries followed by
                    // value's. Its cost grows with the number of subscribers, and every retry pays
                    // that cost again.
                    SavCardAddAmtByRMB1CompletedEventHandler updated = (SavCardAddAmtByRMB1CompletedEventHandler)System.Delegate.Combine(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.sb, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            remove {
                SavCardAddAmtByRMB1CompletedEventHandler handler;
                SavCardAddAmtByRMB1CompletedEventHandler current;
                current = this.sb;
                do {
                    handler = current;
                    SavCardAddAmtByRMB1CompletedEventHandler updated = (SavCardAddAmtByRMB1CompletedEventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.sb, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
        
        public event SavCardAddAmtSPayCompletedEventHandler SavCardAddAmtSPayCompleted {
            add {
                SavCardAddAmtSPayCompletedEventHandler handler;
                SavCardAddAmtSPayCompletedEventHandler current;
                // The field only ever holds complete delegates, so a concurrent reader sees the
                // list either before or after this change, never a partial one.
                current = this.sc;
                do {
                    handler = current;
                    SavCardAddAmtSPayCompletedEventHandler updated = (SavCardAddAmtSPayCompletedEventHandler)System.Delegate.Combine(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.sc, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            remove {
                SavCardAddAmtSPayCompletedEventHandler handler;
                SavCardAddAmtSPayCompletedEventHandler current;
                current = this.sc;
                do {
                    handler = current;
                    SavCardAddAmtSPayCompletedEventHandler updated = (SavCardAddAmtSPayCompletedEventHandler)System.Delegate.Remove(handler, value);
                    // The exchange is the only write in this accessor, so a removal that keeps
                    // losing the race leaves the field as the other threads set it.
                    current = System.Threading.Interlocked.CompareExchange(ref this.sc, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
        
        public event SavCardAddAmtByParamCompletedEventHandler SavCardAddAmtByParamCompleted {
            add {
                SavCardAddAmtByParamCompletedEventHandler handler;
                SavCardAddAmtByParamCompletedEventHandler current;
                current = this.sd;
                do {
                    handler = current;
                    SavCardAddAmtByParamCompletedEventHandler updated = (SavCardAddAmtByParamCompletedEventHandler)System.Delegate.Combine(handler, value);
                    // Subscribing null leaves the list unchanged: Combine returns handler, and the
                    // exchange stores the same reference.
                    current = System.Threading.Interlocked.CompareExchange(ref this.sd, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            remove {
                SavCardAddAmtByParamCompletedEventHandler handler;
                SavCardAddAmtByParamCompletedEventHandler current;
                current = this.sd;
                do {
                    handler = current;
                    SavCardAddAmtByParamCompletedEventHandler updated = (SavCardAddAmtByParamCompletedEventHandler)System.Delegate.Remove(handler, value);
                    // Unsubscribing an entry that occurs only earlier in the list removes that
                    // earlier occurrence. Example: [A,B] minus A leaves [B].
                    current = System.Threading.Interlocked.CompareExchange(ref this.sd, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
        
        public event GetSavFlowQueryCompletedEventHandler GetSavFlowQueryCompleted {
            add {
                GetSavFlowQueryCompletedEventHandler handler;
                GetSavFlowQueryCompletedEventHandler current;
                current = this.se;
                do {
                    handler = current;
                    GetSavFlowQueryCompletedEventHandler updated = (GetSavFlowQueryCompletedEventHandler)System.Delegate.Combine(handler, value);
                    // Like every add here, this keeps duplicates. Example: adding A to [A] gives
                    // [A,A].
                    current = System.Threading.Interlocked.CompareExchange(ref this.se, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            remove {
                GetSavFlowQueryCompletedEventHandler handler;
                GetSavFlowQueryCompletedEventHandler current;
                current = this.se;
                do {
                    handler = current;
                    GetSavFlowQueryCompletedEventHandler updated = (GetSavFlowQueryCompletedEventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.se, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
        
        /// <summary>
        /// The subscription rules are the same as for the other events: entries stay in order,
        /// duplicates are kept, and a removal takes out one matching occurrence.
        /// </summary>
        public event SaveVASProjectFlowCompletedEventHandler SaveVASProjectFlowCompleted {
            add {
                SaveVASProjectFlowCompletedEventHandler handler;
                SaveVASProjectFlowCompletedEventHandler current;
                current = this.sf;
                do {
                    handler = current;
                    SaveVASProjectFlowCompletedEventHandler updated = (SaveVASProjectFlowCompletedEventHandler)System.Delegate.Combine(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.sf, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            remove {
                SaveVASProjectFlowCompletedEventHandler handler;
                SaveVASProjectFlowCompletedEventHandler current;
                current = this.sf;
                do {
                    handler = current;
                    SaveVASProjectFlowCompletedEventHandler updated = (SaveVASProjectFlowCompletedEventHandler)System.Delegate.Remove(handler, value);
                    // If the field changed but now holds a list equal in content to handler, the
                    // reference check still sees a different object and the loop retries.
                    current = System.Threading.Interlocked.CompareExchange(ref this.sf, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
        
        /// <summary>
        /// This accessor pair stores handlers only in its own field, so subscribing here has no
        /// effect on SaveVASProjectFlowCompleted.
        /// </summary>
        public event SaveRentProjectFlowCompletedEventHandler SaveRentProjectFlowCompleted {
            add {
                SaveRentProjectFlowCompletedEventHandler handler;
                SaveRentProjectFlowCompletedEventHandler current;
                current = this.sg;
                do {
                    handler = current;
                    SaveRentProjectFlowCompletedEventHandler updated = (SaveRentProjectFlowCompletedEventHandler)System.Delegate.Combine(handler, value);
                    // A failed exchange leaves the field exactly as the other thread wrote it, and
                    // this pass's combined delegate is simply discarded.
                    current = System.Threading.Interlocked.CompareExchange(ref this.sg, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            remove {
                SaveRentProjectFlowCompletedEventHandler handler;
                SaveRentProjectFlowCompletedEventHandler current;
                current = this.sg;
                do {
                    handler = current;
                    SaveRentProjectFlowCompletedEventHandler updated = (SaveRentProjectFlowCompletedEventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.sg, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
        
        /// <summary>
        /// This event has its own handler type and field, separate from SavCardAddAmtSPayCompleted,
        /// so each pair of accessors serves only its own subscribers.
        /// </summary>
        public event SavCardAddAmtSPayNewCompletedEventHandler SavCardAddAmtSPayNewCompleted {
            add {
                SavCardAddAmtSPayNewCompletedEventHandler handler;
                SavCardAddAmtSPayNewCompletedEventHandler current;
                current = this.sh;
                do {
                    handler = current;
                    SavCardAddAmtSPayNewCompletedEventHandler updated = (SavCardAddAmtSPayNewCompletedEventHandler)System.Delegate.Combine(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.sh, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            remove {
                SavCardAddAmtSPayNewCompletedEventHandler handler;
                SavCardAddAmtSPayNewCompletedEventHandler current;
                current = this.sh;
                do {
                    handler = current;
                    SavCardAddAmtSPayNewCompletedEventHandler updated = (SavCardAddAmtSPayNewCompletedEventHandler)System.Delegate.Remove(handler, value);
                    // Example: the list is [A] and two threads each remove A. The first empties
                    // the list to null, and the second retries against null, where Remove returns
                    // null, so the field stays empty.
                    current = System.Threading.Interlocked.CompareExchange(ref this.sh, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
        
        /// <summary>
        /// Follows the same retry pattern, so concurrent adds and removes of this event are applied
        /// one at a time in whatever order their exchanges succeed.
        /// </summary>
        public event PaySendGWQAmtCompletedEventHandler PaySendGWQAmtCompleted {
            add {
                PaySendGWQAmtCompletedEventHandler handler;
                PaySendGWQAmtCompletedEventHandler current;
                current = this.si;
                do {
                    handler = current;
                    PaySendGWQAmtCompletedEventHandler updated = (PaySendGWQAmtCompletedEventHandler)System.Delegate.Combine(handler, value);
                    // A single-handler list is replaced by a two-entry delegate here. Example: [A]
                    // plus B gives [A,B], and the old [A] object is left as it was.
                    current = System.Threading.Interlocked.CompareExchange(ref this.si, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            remove {
                PaySendGWQAmtCompletedEventHandler handler;
                PaySendGWQAmtCompletedEventHandler current;
                current = this.si;
                do {
                    handler = current;
                    PaySendGWQAmtCompletedEventHandler updated = (PaySendGWQAmtCompletedEventHandler)System.Delegate.Remove(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.si, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
        
        /// <summary>
        /// This event has its own handler type and field, separate from
        /// SavCardAddAmtByRMB1Completed, so handlers attached to one are never called for the
        /// other.
        /// </summary>
        public event SavCardAddAmtByRMB2CompletedEventHandler SavCardAddAmtByRMB2Completed {
            add {
                SavCardAddAmtByRMB2CompletedEventHandler handler;
                SavCardAddAmtByRMB2CompletedEventHandler current;
                current = this.sj;
                do {
                    handler = current;
                    SavCardAddAmtByRMB2CompletedEventHandler updated = (SavCardAddAmtByRMB2CompletedEventHandler)System.Delegate.Combine(handler, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.sj, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            remove {
                SavCardAddAmtByRMB2CompletedEventHandler handler;
                SavCardAddAmtByRMB2CompletedEventHandler current;
                current = this.sj;
                do {
                    handler = current;
                    SavCardAddAmtByRMB2CompletedEventHandler updated = (SavCardAddAmtByRMB2CompletedEventHandler)System.Delegate.Remove(handler, value);
                    // Each retry removes value from the newest list. Example: the field held [A,B]
                    // when read and became [A,B,C] before the exchange, so removing B on the retry
                    // yields [A,C].
                    current = System.Threading.Interlocked.CompareExchange(ref this.sj, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
        
        /// <summary>
        /// This is the last accessor pair in the class and uses the same pattern, so subscribe and
        /// unsubscribe behave here exactly as for the events above.
        /// </summary>
        public event GetUsedRechargeTypeCompletedEventHandler GetUsedRechargeTypeCompleted {
            add {
                GetUsedRechargeTypeCompletedEventHandler handler;
                GetUsedRechargeTypeCompletedEventHandler current;
                current = this.sk;
                do {
                    handler = current;
                    GetUsedRechargeTypeCompletedEventHandler updated = (GetUsedRechargeTypeCompletedEventHandler)System.Delegate.Combine(handler, value);
                    // Only a successful exchange publishes value. After a failed pass the combined
                    // delegate from that pass is never visible to readers of the field.
                    current = System.Threading.Interlocked.CompareExchange(ref this.sk, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
            remove {
                GetUsedRechargeTypeCompletedEventHandler handler;
                GetUsedRechargeTypeCompletedEventHandler current;
                current = this.sk;
                do {
                    handler = current;
                    GetUsedRechargeTypeCompletedEventHandler updated = (GetUsedRechargeTypeCompletedEventHandler)System.Delegate.Remove(handler, value);
                    // The field may hold a multicast delegate, a single handler, or null after
                    // this exchange, depending on how many entries remain.
                    current = System.Threading.Interlocked.CompareExchange(ref this.sk, updated, handler);
                }
                while ((System.Object)current != (System.Object)handler);
            }
        }
    }
}
