/*
 * Declares a series of public completion events on the partial PosService class, which derives
 * from SoapHttpClientProtocol, and gives each event its own delegate field. Every add and remove
 * accessor runs the same lock-free loop. It reads the field, builds a new delegate with
 * Delegate.Combine or Delegate.Remove, and publishes it with Interlocked.CompareExchange only if
 * the field still holds what was read; otherwise it retries. No lock is taken, so concurrent
 * subscribers never block each other and no concurrent change is lost. The accessors only maintain
 * these fields; nothing here raises an event or calls the service.
 */
namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    

    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Subscribers to GetSaleReturnListCompleted are kept in rw. The accessors below show in
        /// full the retry loop that every other event in this class repeats over its own field.
        /// </summary>
        public event GetSaleReturnListCompletedEventHandler GetSaleReturnListCompleted {
            // Adds value to the list in rw. Example: rw holds A, and two threads adding B and C
            // both read A. The first CompareExchange finds A, stores A+B and returns A, so that
            // thread stops. The second finds A+B, gets A+B back, which differs from its A, so it
            // loops, builds A+B+C from A+B and succeeds on the next pass.
            add {
                // This plain read may already be stale; correctness does not depend on it, because
                // a stale snapshot only makes the first swap fail and hands back the current
                // value.
                GetSaleReturnListCompletedEventHandler i = rw;
                GetSaleReturnListCompletedEventHandler j;
                do {
                    // j is the value this attempt expects rw still to hold. It is refreshed from i
                    // on every pass, so the new list is always built on the latest one seen.
                    j = i;
                    // Combine returns a new delegate and leaves j untouched, so a failed attempt
                    // changes nothing visible. If j is null (no subscribers), the result is value
                    // alone. Adding the same handler twice puts it in the list twice. The cast
                    // cannot fail, since both operands share the event's type.
                    GetSaleReturnListCompletedEventHandler k = (GetSaleReturnListCompletedEventHandler)System.Delegate.Combine(j, value);
                    // Stores k only if rw still references j, and always returns what rw held
                    // before the call. The loop ends only when that is j itself. The object casts
                    // force a reference check, because the delegate == operator compares
                    // invocation lists and would accept an equal but different list without k
                    // having been stored.
                    i = System.Threading.Interlocked.CompareExchange(ref rw, k, j);
                }
                while ((object)i != (object)j);
            }
            // Removal mirrors the add loop, with Delegate.Remove in place of Combine, and the same
            // retry on a lost race.
            remove {
                GetSaleReturnListCompletedEventHandler i = rw;
                GetSaleReturnListCompletedEventHandler j;
                do {
                    j = i;
                    // Remove takes out the last occurrence of value. If value is not subscribed,
                    // or is null, j comes back unchanged and is written back as is; removing the
                    // only handler yields null, which is then stored in rw.
                    GetSaleReturnListCompletedEventHandler k = (GetSaleReturnListCompletedEventHandler)System.Delegate.Remove(j, value);
                    // A handler added by another thread between the read and this swap makes it
                    // fail, so the removal is redone on the list that includes that handler, and
                    // neither change is lost.
                    i = System.Threading.Interlocked.CompareExchange(ref rw, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// GetVipJCQtySumCompleted keeps its subscribers in rx. That field is separate from every
        /// other event's, so subscribing here never retries because of activity on another event.
        /// </summary>
        public event GetVipJCQtySumCompletedEventHandler GetVipJCQtySumCompleted {
            add {
                GetVipJCQtySumCompletedEventHandler i = rx;
                GetVipJCQtySumCompletedEventHandler j;
                do {
                    j = i;
                    GetVipJCQtySumCompletedEventHandler k = (GetVipJCQtySumCompletedEventHandler)System.Delegate.Combine(j, value);
                    // A retry happens only when another thread changed rx between the read and
                    // this call. Each failed pass means some other thread's swap succeeded, so the
                    // loop as a whole always makes progress.
                    i = System.Threading.Interlocked.CompareExchange(ref rx, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                GetVipJCQtySumCompletedEventHandler i = rx;
                GetVipJCQtySumCompletedEventHandler j;
                do {
                    j = i;
                    GetVipJCQtySumCompletedEventHandler k = (GetVipJCQtySumCompletedEventHandler)System.Delegate.Remove(j, value);
                    // Unsubscribing a handler that was added twice removes only one copy. It
                    // remains subscribed until it is removed a second time.
                    i = System.Threading.Interlocked.CompareExchange(ref rx, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// GetSaleReturnedListCompleted keeps its list in ry, apart from GetSaleReturnListCompleted
        /// in rw. Subscribing to one of them does not subscribe to the other.
        /// </summary>
        public event GetSaleReturnedListCompletedEventHandler GetSaleReturnedListCompleted {
            add {
                GetSaleReturnedListCompletedEventHandler i = ry;
                GetSaleReturnedListCompletedEventHandler j;
                do {
                    j = i;
                    // When value is null, Combine returns j itself, and the swap rewrites ry with
                    // the same reference it already held.
                    GetSaleReturnedListCompletedEventHandler k = (GetSaleReturnedListCompletedEventHandler)System.Delegate.Combine(j, value);
                    i = System.Threading.Interlocked.CompareExchange(ref ry, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                GetSaleReturnedListCompletedEventHandler i = ry;
                GetSaleReturnedListCompletedEventHandler j;
                do {
                    j = i;
                    GetSaleReturnedListCompletedEventHandler k = (GetSaleReturnedListCompletedEventHandler)System.Delegate.Remove(j, value);
                    // If a removal here races with an add, whichever swap fails rebuilds its list
                    // from the other's result, so both changes end up in ry.
                    i = System.Threading.Interlocked.CompareExchange(ref ry, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// GetListJCSaleFlowCompleted stores its handlers in rz, using the same compare-and-swap
        /// accessors.
        /// </summary>
        public event GetListJCSaleFlowCompletedEventHandler GetListJCSaleFlowCompleted {
            add {
                GetListJCSaleFlowCompletedEventHandler i = rz;
                GetListJCSaleFlowCompletedEventHandler j;
                do {
                    j = i;
                    // Combine places value after the handlers already in j. The invocation list
                    // therefore keeps handlers in the order they were subscribed.
                    GetListJCSaleFlowCompletedEventHandler k = (GetListJCSaleFlowCompletedEventHandler)System.Delegate.Combine(j, value);
                    i = System.Threading.Interlocked.CompareExchange(ref rz, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                GetListJCSaleFlowCompletedEventHandler i = rz;
                GetListJCSaleFlowCompletedEventHandler j;
                do {
                    j = i;
                    GetListJCSaleFlowCompletedEventHandler k = (GetListJCSaleFlowCompletedEventHandler)System.Delegate.Remove(j, value);
                    // Remove matches handlers by target and method. A different delegate instance
                    // wrapping the same method on the same object still unsubscribes the earlier
                    // one.
                    i = System.Threading.Interlocked.CompareExchange(ref rz, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// GetListJCSaleFlowRdmNoCompleted is backed by sa and follows the same lock-free add and
        /// remove.
        /// </summary>
        public event GetListJCSaleFlowRdmNoCompletedEventHandler GetListJCSaleFlowRdmNoCompleted {
            add {
                GetListJCSaleFlowRdmNoCompletedEventHandler i = sa;
                GetListJCSaleFlowRdmNoCompletedEventHandler j;
                do {
                    j = i;
                    // A new delegate is built on every pass. Under heavy contention, several lists
                    // may be created before one is stored; those built by failed attempts are
                    // simply dropped.
                    GetListJCSaleFlowRdmNoCompletedEventHandler k = (GetListJCSaleFlowRdmNoCompletedEventHandler)System.Delegate.Combine(j, value);
                    i = System.Threading.Interlocked.CompareExchange(ref sa, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                GetListJCSaleFlowRdmNoCompletedEventHandler i = sa;
                GetListJCSaleFlowRdmNoCompletedEventHandler j;
                do {
                    j = i;
                    GetListJCSaleFlowRdmNoCompletedEventHandler k = (GetListJCSaleFlowRdmNoCompletedEventHandler)System.Delegate.Remove(j, value);
                    // Removing from a null sa returns null, and CompareExchange with a null
                    // comparand succeeds when the field is null. Unsubscribing from an empty event
                    // is therefore a quiet no-op.
                    i = System.Threading.Interlocked.CompareExchange(ref sa, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// GetListJCSaleFlowNoNLimitBranchNoCompleted uses sb for its subscribers.
        /// </summary>
        public event GetListJCSaleFlowNoNLimitBranchNoCompletedEventHandler GetListJCSaleFlowNoNLimitBranchNoCompleted {
            add {
                GetListJCSaleFlowNoNLimitBranchNoCompletedEventHandler i = sb;
                GetListJCSaleFlowNoNLimitBranchNoCompletedEventHandler j;
                do {
                    j = i;
                    GetListJCSaleFlowNoNLimitBranchNoCompletedEventHandler k = (GetListJCSaleFlowNoNLimitBranchNoCompletedEventHandler)System.Delegate.Combine(j, value);
                    // CompareExchange makes the write atomic. Any read of sb sees either the old
                    // list or the new one, never a partly built list.
                    i = System.Threading.Interlocked.CompareExchange(ref sb, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                GetListJCSaleFlowNoNLimitBranchNoCompletedEventHandler i = sb;
                GetListJCSaleFlowNoNLimitBranchNoCompletedEventHandler j;
                do {
                    j = i;
                    GetListJCSaleFlowNoNLimitBranchNoCompletedEventHandler k = (GetListJCSaleFlowNoNLimitBranchNoCompletedEventHandler)System.Delegate.Remove(j, value);
                    // Because delegates are immutable, a copy of sb taken elsewhere keeps its
                    // handlers even after this removal stores a new list.
                    i = System.Threading.Interlocked.CompareExchange(ref sb, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// GetListJCSaleFlowNoNLimitBranchNoRdmNoCompleted keeps its list in sc.
        /// </summary>
        public event GetListJCSaleFlowNoNLimitBranchNoRdmNoCompletedEventHandler GetListJCSaleFlowNoNLimitBranchNoRdmNoCompleted {
            add {
                GetListJCSaleFlowNoNLimitBranchNoRdmNoCompletedEventHandler i = sc;
                GetListJCSaleFlowNoNLimitBranchNoRdmNoCompletedEventHandler j;
                do {
                    j = i;
                    // value may itself be multicast. In that case Combine appends all of its
                    // handlers, in their own order, after those in j.
                    GetListJCSaleFlowNoNLimitBranchNoRdmNoCompletedEventHandler k = (GetListJCSaleFlowNoNLimitBranchNoRdmNoCompletedEventHandler)System.Delegate.Combine(j, value);
                    i = System.Threading.Interlocked.CompareExchange(ref sc, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                GetListJCSaleFlowNoNLimitBranchNoRdmNoCompletedEventHandler i = sc;
                GetListJCSaleFlowNoNLimitBranchNoRdmNoCompletedEventHandler j;
                do {
                    j = i;
                    GetListJCSaleFlowNoNLimitBranchNoRdmNoCompletedEventHandler k = (GetListJCSaleFlowNoNLimitBranchNoRdmNoCompletedEventHandler)System.Delegate.Remove(j, value);
                    // For a multicast value, Remove takes out its whole invocation list only where
                    // that list appears as a contiguous run in j. Otherwise j is returned
                    // unchanged.
                    i = System.Threading.Interlocked.CompareExchange(ref sc, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// GetJCDataCompleted holds its subscribers in sd.
        /// </summary>
        public event GetJCDataCompletedEventHandler GetJCDataCompleted {
            add {
                GetJCDataCompletedEventHandler i = sd;
                GetJCDataCompletedEventHandler j;
                do {
                    j = i;
                    // With j null and value A, k is A itself. With j = A and value B, k is a new
                    // two-entry list A, B.
                    GetJCDataCompletedEventHandler k = (GetJCDataCompletedEventHandler)System.Delegate.Combine(j, value);
                    i = System.Threading.Interlocked.CompareExchange(ref sd, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                GetJCDataCompletedEventHandler i = sd;
                GetJCDataCompletedEventHandler j;
                do {
                    j = i;
                    // Example: sd holds A, B, A and value is A. Remove drops the last A, leaving
                    // A, B to be stored.
                    GetJCDataCompletedEventHandler k = (GetJCDataCompletedEventHandler)System.Delegate.Remove(j, value);
                    i = System.Threading.Interlocked.CompareExchange(ref sd, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// GetYJCGoodsCompleted is backed by se, with the same retry loop.
        /// </summary>
        public event GetYJCGoodsCompletedEventHandler GetYJCGoodsCompleted {
            add {
                GetYJCGoodsCompletedEventHandler i = se;
                GetYJCGoodsCompletedEventHandler j;
                do {
                    j = i;
                    GetYJCGoodsCompletedEventHandler k = (GetYJCGoodsCompletedEventHandler)System.Delegate.Combine(j, value);
                    // A thread can repeat this pass while other threads keep changing se. The loop
                    // only ends once its own swap finds the value it read.
                    i = System.Threading.Interlocked.CompareExchange(ref se, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                GetYJCGoodsCompletedEventHandler i = se;
                GetYJCGoodsCompletedEventHandler j;
                do {
                    j = i;
                    GetYJCGoodsCompletedEventHandler k = (GetYJCGoodsCompletedEventHandler)System.Delegate.Remove(j, value);
                    // When the swap succeeds, se holds k and the removal is complete. No further
                    // step is needed.
                    i = System.Threading.Interlocked.CompareExchange(ref se, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// GetPrintJCCompleted keeps its list in sf.
        /// </summary>
        public event GetPrintJCCompletedEventHandler GetPrintJCCompleted {
            add {
                GetPrintJCCompletedEventHandler i = sf;
                GetPrintJCCompletedEventHandler j;
                do {
                    j = i;
                    GetPrintJCCompletedEventHandler k = (GetPrintJCCompletedEventHandler)System.Delegate.Combine(j, value);
                    // Only sf is touched. Subscribing here does not affect the list of any other
                    // event in the class.
                    i = System.Threading.Interlocked.CompareExchange(ref sf, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                GetPrintJCCompletedEventHandler i = sf;
                GetPrintJCCompletedEventHandler j;
                do {
                    j = i;
                    GetPrintJCCompletedEventHandler k = (GetPrintJCCompletedEventHandler)System.Delegate.Remove(j, value);
                    // A handler must be removed with a delegate equal to the one added, meaning
                    // the same target and method; any other delegate leaves sf as it was.
                    i = System.Threading.Interlocked.CompareExchange(ref sf, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// CheckNewMailMsgCompleted keeps its subscribers in sg.
        /// </summary>
        public event CheckNewMailMsgCompletedEventHandler CheckNewMailMsgCompleted {
            add {
                CheckNewMailMsgCompletedEventHandler i = sg;
                CheckNewMailMsgCompletedEventHandler j;
                do {
                    j = i;
                    CheckNewMailMsgCompletedEventHandler k = (CheckNewMailMsgCompletedEventHandler)System.Delegate.Combine(j, value);
                    // The returned value i is checked against j. A mismatch feeds i back into the
                    // loop as the next expected value.
                    i = System.Threading.Interlocked.CompareExchange(ref sg, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                CheckNewMailMsgCompletedEventHandler i = sg;
                CheckNewMailMsgCompletedEventHandler j;
                do {
                    j = i;
                    CheckNewMailMsgCompletedEventHandler k = (CheckNewMailMsgCompletedEventHandler)System.Delegate.Remove(j, value);
                    i = System.Threading.Interlocked.CompareExchange(ref sg, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// NewCheckNewMailMsgCompleted uses sh, a list separate from CheckNewMailMsgCompleted in
        /// sg.
        /// </summary>
        public event NewCheckNewMailMsgCompletedEventHandler NewCheckNewMailMsgCompleted {
            add {
                NewCheckNewMailMsgCompletedEventHandler i = sh;
                NewCheckNewMailMsgCompletedEventHandler j;
                do {
                    j = i;
                    NewCheckNewMailMsgCompletedEventHandler k = (NewCheckNewMailMsgCompletedEventHandler)System.Delegate.Combine(j, value);
                    // Subscribing the same handler to both this event and CheckNewMailMsgCompleted
                    // stores it once in each field.
                    i = System.Threading.Interlocked.CompareExchange(ref sh, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                NewCheckNewMailMsgCompletedEventHandler i = sh;
                NewCheckNewMailMsgCompletedEventHandler j;
                do {
                    j = i;
                    NewCheckNewMailMsgCompletedEventHandler k = (NewCheckNewMailMsgCompletedEventHandler)System.Delegate.Remove(j, value);
                    i = System.Threading.Interlocked.CompareExchange(ref sh, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// GetMailMsgInfoCompleted keeps its handlers in si.
        /// </summary>
        public event GetMailMsgInfoCompletedEventHandler GetMailMsgInfoCompleted {
            add {
                GetMailMsgInfoCompletedEventHandler i = si;
                GetMailMsgInfoCompletedEventHandler j;
                do {
                    j = i;
                    GetMailMsgInfoCompletedEventHandler k = (GetMailMsgInfoCompletedEventHandler)System.Delegate.Combine(j, value);
                    i = System.Threading.Interlocked.CompareExchange(ref si, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                GetMailMsgInfoCompletedEventHandler i = si;
                GetMailMsgInfoCompletedEventHandler j;
                do {
                    j = i;
                    GetMailMsgInfoCompletedEventHandler k = (GetMailMsgInfoCompletedEventHandler)System.Delegate.Remove(j, value);
                    // After the last handler is removed, si is null, and a later add rebuilds a
                    // list from value alone.
                    i = System.Threading.Interlocked.CompareExchange(ref si, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// GetServerProjectsListCompleted is backed by sj.
        /// </summary>
        public event GetServerProjectsListCompletedEventHandler GetServerProjectsListCompleted {
            add {
                GetServerProjectsListCompletedEventHandler i = sj;
                GetServerProjectsListCompletedEventHandler j;
                do {
                    j = i;
                    GetServerProjectsListCompletedEventHandler k = (GetServerProjectsListCompletedEventHandler)System.Delegate.Combine(j, value);
                    // The first subscription finds sj null. The swap then succeeds when the field
                    // is still null and stores value as the whole list.
                    i = System.Threading.Interlocked.CompareExchange(ref sj, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                GetServerProjectsListCompletedEventHandler i = sj;
                GetServerProjectsListCompletedEventHandler j;
                do {
                    j = i;
                    GetServerProjectsListCompletedEventHandler k = (GetServerProjectsListCompletedEventHandler)System.Delegate.Remove(j, value);
                    i = System.Threading.Interlocked.CompareExchange(ref sj, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// GetJiCiPlanInfoCompleted keeps its subscribers in sk.
        /// </summary>
        public event GetJiCiPlanInfoCompletedEventHandler GetJiCiPlanInfoCompleted {
            add {
                GetJiCiPlanInfoCompletedEventHandler i = sk;
                GetJiCiPlanInfoCompletedEventHandler j;
                do {
                    j = i;
                    GetJiCiPlanInfoCompletedEventHandler k = (GetJiCiPlanInfoCompletedEventHandler)System.Delegate.Combine(j, value);
                    i = System.Threading.Interlocked.CompareExchange(ref sk, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                GetJiCiPlanInfoCompletedEventHandler i = sk;
                GetJiCiPlanInfoCompletedEventHandler j;
                do {
                    j = i;
                    GetJiCiPlanInfoCompletedEventHandler k = (GetJiCiPlanInfoCompletedEventHandler)System.Delegate.Remove(j, value);
                    // A concurrent removal of the same handler on two threads takes out at most
                    // two copies. If only one copy exists, the second removal finds it gone and
                    // writes the list back unchanged.
                    i = System.Threading.Interlocked.CompareExchange(ref sk, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// InserGoodsFlowCompleted stores its handlers in sl.
        /// </summary>
        public event InserGoodsFlowCompletedEventHandler InserGoodsFlowCompleted {
            add {
                InserGoodsFlowCompletedEventHandler i = sl;
                InserGoodsFlowCompletedEventHandler j;
                do {
                    j = i;
                    InserGoodsFlowCompletedEventHandler k = (InserGoodsFlowCompletedEventHandler)System.Delegate.Combine(j, value);
                    // Adds go through sl only, independent of InserGoodsFlowWithMoneyCompleted in
                    // sm.
                    i = System.Threading.Interlocked.CompareExchange(ref sl, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                InserGoodsFlowCompletedEventHandler i = sl;
                InserGoodsFlowCompletedEventHandler j;
                do {
                    j = i;
                    InserGoodsFlowCompletedEventHandler k = (InserGoodsFlowCompletedEventHandler)System.Delegate.Remove(j, value);
                    i = System.Threading.Interlocked.CompareExchange(ref sl, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// InserGoodsFlowWithMoneyCompleted keeps its list in sm, apart from
        /// InserGoodsFlowCompleted in sl.
        /// </summary>
        public event InserGoodsFlowWithMoneyCompletedEventHandler InserGoodsFlowWithMoneyCompleted {
            add {
                InserGoodsFlowWithMoneyCompletedEventHandler i = sm;
                InserGoodsFlowWithMoneyCompletedEventHandler j;
                do {
                    j = i;
                    InserGoodsFlowWithMoneyCompletedEventHandler k = (InserGoodsFlowWithMoneyCompletedEventHandler)System.Delegate.Combine(j, value);
                    i = System.Threading.Interlocked.CompareExchange(ref sm, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                InserGoodsFlowWithMoneyCompletedEventHandler i = sm;
                InserGoodsFlowWithMoneyCompletedEventHandler j;
                do {
                    j = i;
                    InserGoodsFlowWithMoneyCompletedEventHandler k = (InserGoodsFlowWithMoneyCompletedEventHandler)System.Delegate.Remove(j, value);
                    // Removing a handler from sm leaves any subscription to
                    // InserGoodsFlowCompleted in place.
                    i = System.Threading.Interlocked.CompareExchange(ref sm, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// SavCardAddAmtByRMBCompleted is backed by sn.
        /// </summary>
        public event SavCardAddAmtByRMBCompletedEventHandler SavCardAddAmtByRMBCompleted {
            add {
                SavCardAddAmtByRMBCompletedEventHandler i = sn;
                SavCardAddAmtByRMBCompletedEventHandler j;
                do {
                    j = i;
                    SavCardAddAmtByRMBCompletedEventHandler k = (SavCardAddAmtByRMBCompletedEventHandler)System.Delegate.Combine(j, value);
                    // Subscribing the same handler twice here, for instance from two
                    // initialisation paths, adds two entries to sn, which then need two removals.
                    i = System.Threading.Interlocked.CompareExchange(ref sn, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                SavCardAddAmtByRMBCompletedEventHandler i = sn;
                SavCardAddAmtByRMBCompletedEventHandler j;
                do {
                    j = i;
                    SavCardAddAmtByRMBCompletedEventHandler k = (SavCardAddAmtByRMBCompletedEventHandler)System.Delegate.Remove(j, value);
                    i = System.Threading.Interlocked.CompareExchange(ref sn, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// SavCardAddAmtByRMBForWeightCompleted keeps its subscribers in so.
        /// </summary>
        public event SavCardAddAmtByRMBForWeightCompletedEventHandler SavCardAddAmtByRMBForWeightCompleted {
            add {
                SavCardAddAmtByRMBForWeightCompletedEventHandler i = so;
                SavCardAddAmtByRMBForWeightCompletedEventHandler j;
                do {
                    j = i;
                    SavCardAddAmtByRMBForWeightCompletedEventHandler k = (SavCardAddAmtByRMBForWeightCompletedEventHandler)System.Delegate.Combine(j, value);
                    i = System.Threading.Interlocked.CompareExchange(ref so, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                SavCardAddAmtByRMBForWeightCompletedEventHandler i = so;
                SavCardAddAmtByRMBForWeightCompletedEventHandler j;
                do {
                    j = i;
                    SavCardAddAmtByRMBForWeightCompletedEventHandler k = (SavCardAddAmtByRMBForWeightCompletedEventHandler)System.Delegate.Remove(j, value);
                    // On a lost race, i carries the newer so value into the next pass. Remove is
                    // applied again to that value, not to the stale one.
                    i = System.Threading.Interlocked.CompareExchange(ref so, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// SavCardAddAmtByRMBForWeightBySendCntCompleted uses sp, its own list distinct from so and
        /// sn.
        /// </summary>
        public event SavCardAddAmtByRMBForWeightBySendCntCompletedEventHandler SavCardAddAmtByRMBForWeightBySendCntCompleted {
            add {
                SavCardAddAmtByRMBForWeightBySendCntCompletedEventHandler i = sp;
                SavCardAddAmtByRMBForWeightBySendCntCompletedEventHandler j;
                do {
                    j = i;
                    SavCardAddAmtByRMBForWeightBySendCntCompletedEventHandler k = (SavCardAddAmtByRMBForWeightBySendCntCompletedEventHandler)System.Delegate.Combine(j, value);
                    // Both the comparison and the write act on sp in a single atomic step. No
                    // other thread can slip a change in between them.
                    i = System.Threading.Interlocked.CompareExchange(ref sp, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                SavCardAddAmtByRMBForWeightBySendCntCompletedEventHandler i = sp;
                SavCardAddAmtByRMBForWeightBySendCntCompletedEventHandler j;
                do {
                    j = i;
                    SavCardAddAmtByRMBForWeightBySendCntCompletedEventHandler k = (SavCardAddAmtByRMBForWeightBySendCntCompletedEventHandler)System.Delegate.Remove(j, value);
                    i = System.Threading.Interlocked.CompareExchange(ref sp, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// SavCardAddAmtByRMB1Completed keeps its handlers in sq.
        /// </summary>
        public event SavCardAddAmtByRMB1CompletedEventHandler SavCardAddAmtByRMB1Completed {
            add {
                SavCardAddAmtByRMB1CompletedEventHandler i = sq;
                SavCardAddAmtByRMB1CompletedEventHandler j;
                do {
                    j = i;
                    SavCardAddAmtByRMB1CompletedEventHandler k = (SavCardAddAmtByRMB1CompletedEventHandler)System.Delegate.Combine(j, value);
                    i = System.Threading.Interlocked.CompareExchange(ref sq, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                SavCardAddAmtByRMB1CompletedEventHandler i = sq;
                SavCardAddAmtByRMB1CompletedEventHandler j;
                do {
                    j = i;
                    SavCardAddAmtByRMB1CompletedEventHandler k = (SavCardAddAmtByRMB1CompletedEventHandler)System.Delegate.Remove(j, value);
                    // The removal result k may be j itself when value is absent. The swap then
                    // succeeds trivially unless sq changed meanwhile.
                    i = System.Threading.Interlocked.CompareExchange(ref sq, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// SavCardAddAmtSPayCompleted is backed by sr.
        /// </summary>
        public event SavCardAddAmtSPayCompletedEventHandler SavCardAddAmtSPayCompleted {
            add {
                SavCardAddAmtSPayCompletedEventHandler i = sr;
                SavCardAddAmtSPayCompletedEventHandler j;
                do {
                    j = i;
                    SavCardAddAmtSPayCompletedEventHandler k = (SavCardAddAmtSPayCompletedEventHandler)System.Delegate.Combine(j, value);
                    // Example: sr holds A, B and value is C. k becomes A, B, C and is stored if sr
                    // still references the A, B list that was read.
                    i = System.Threading.Interlocked.CompareExchange(ref sr, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                SavCardAddAmtSPayCompletedEventHandler i = sr;
                SavCardAddAmtSPayCompletedEventHandler j;
                do {
                    j = i;
                    SavCardAddAmtSPayCompletedEventHandler k = (SavCardAddAmtSPayCompletedEventHandler)System.Delegate.Remove(j, value);
                    i = System.Threading.Interlocked.CompareExchange(ref sr, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// SavCardAddAmtByParamCompleted keeps its subscribers in ss.
        /// </summary>
        public event SavCardAddAmtByParamCompletedEventHandler SavCardAddAmtByParamCompleted {
            add {
                SavCardAddAmtByParamCompletedEventHandler i = ss;
                SavCardAddAmtByParamCompletedEventHandler j;
                do {
                    j = i;
                    SavCardAddAmtByParamCompletedEventHandler k = (SavCardAddAmtByParamCompletedEventHandler)System.Delegate.Combine(j, value);
                    i = System.Threading.Interlocked.CompareExchange(ref ss, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                SavCardAddAmtByParamCompletedEventHandler i = ss;
                SavCardAddAmtByParamCompletedEventHandler j;
                do {
                    j = i;
                    SavCardAddAmtByParamCompletedEventHandler k = (SavCardAddAmtByParamCompletedEventHandler)System.Delegate.Remove(j, value);
                    // Removing from ss while ss is null, or with a null value, leaves ss as it
                    // was.
                    i = System.Threading.Interlocked.CompareExchange(ref ss, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// GetSavFlowQueryCompleted holds its list in st.
        /// </summary>
        public event GetSavFlowQueryCompletedEventHandler GetSavFlowQueryCompleted {
            add {
                GetSavFlowQueryCompletedEventHandler i = st;
                GetSavFlowQueryCompletedEventHandler j;
                do {
                    j = i;
                    GetSavFlowQueryCompletedEventHandler k = (GetSavFlowQueryCompletedEventHandler)System.Delegate.Combine(j, value);
                    // The field st is read only through these accessors in this file. Each write
                    // goes through CompareExchange, so every change to st is published atomically.
                    i = System.Threading.Interlocked.CompareExchange(ref st, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                GetSavFlowQueryCompletedEventHandler i = st;
                GetSavFlowQueryCompletedEventHandler j;
                do {
                    j = i;
                    GetSavFlowQueryCompletedEventHandler k = (GetSavFlowQueryCompletedEventHandler)System.Delegate.Remove(j, value);
                    i = System.Threading.Interlocked.CompareExchange(ref st, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// SaveVASProjectFlowCompleted keeps its subscribers in su.
        /// </summary>
        public event SaveVASProjectFlowCompletedEventHandler SaveVASProjectFlowCompleted {
            add {
                SaveVASProjectFlowCompletedEventHandler i = su;
                SaveVASProjectFlowCompletedEventHandler j;
                do {
                    j = i;
                    SaveVASProjectFlowCompletedEventHandler k = (SaveVASProjectFlowCompletedEventHandler)System.Delegate.Combine(j, value);
                    i = System.Threading.Interlocked.CompareExchange(ref su, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                SaveVASProjectFlowCompletedEventHandler i = su;
                SaveVASProjectFlowCompletedEventHandler j;
                do {
                    j = i;
                    SaveVASProjectFlowCompletedEventHandler k = (SaveVASProjectFlowCompletedEventHandler)System.Delegate.Remove(j, value);
                    // Like every remove accessor here, this never throws for a handler that was
                    // never added; su is simply written back unchanged.
                    i = System.Threading.Interlocked.CompareExchange(ref su, k, j);
                }
                while ((object)i != (object)j);
            }
        }
        
        /// <summary>
        /// SaveRentProjectFlowCompleted is backed by sv, the last of this class's event fields, and
        /// uses the same compare-and-swap add and remove.
        /// </summary>
        public event SaveRentProjectFlowCompletedEventHandler SaveRentProjectFlowCompleted {
            add {
                SaveRentProjectFlowCompletedEventHandler i = sv;
                SaveRentProjectFlowCompletedEventHandler j;
                do {
                    j = i;
                    SaveRentProjectFlowCompletedEventHandler k = (SaveRentProjectFlowCompletedEventHandler)System.Delegate.Combine(j, value);
                    // The pattern adds no ordering between events. Subscriptions to sv and to any
                    // other field here can interleave freely across threads.
                    i = System.Threading.Interlocked.CompareExchange(ref sv, k, j);
                }
                while ((object)i != (object)j);
            }
            remove {
                SaveRentProjectFlowCompletedEventHandler i = sv;
                SaveRentProjectFlowCompletedEventHandler j;
                do {
                    j = i;
                    SaveRentProjectFlowCompletedEventHandler k = (SaveRentProjectFlowCompletedEventHandler)System.Delegate.Remove(j, value);
                    // When this swap returns j, the removal from sv is done. Otherwise the loop
                    // retries against the value just returned.
                    i = System.Threading.Interlocked.CompareExchange(ref sv, k, j);
                }
                while ((object)i != (object)j);
            }
        }
    }
}
