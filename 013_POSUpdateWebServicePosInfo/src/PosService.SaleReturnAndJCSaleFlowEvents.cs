/*
 * Defines twenty-five completion events on the PosService SOAP client proxy, each with
 * hand-written add and remove accessors instead of field-like events. Each event keeps its
 * subscribers in its own private delegate field, from nl through ok, and updates that field with
 * System.Delegate.Combine on subscribe and System.Delegate.Remove on unsubscribe. The events share
 * no state with each other, so subscribing to one has no effect on the handler list of any other.
 * Warning 1591, which reports public members without XML documentation comments, is switched off
 * for this file and switched back on at its end.
 */
#pragma warning disable 1591

namespace POSUpdate.WebServicePosInfo {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Subscribers to this event are kept as one multicast delegate in nl; += runs the add
        /// accessor and -= runs the remove accessor.
        /// </summary>
        public event GetOneVipComflagCompletedEventHandler GetOneVipComflagCompleted {
            add {
                // Delegate.Combine returns the plain Delegate type, so the cast back to the
                // handler type is needed before it can be stored. Combining with a null side
                // returns the other side unchanged, so the first subscriber makes nl equal to that
                // handler, and adding a null value leaves nl as it was.
                this.nl = ((GetOneVipComflagCompletedEventHandler)(System.Delegate.Combine(this.nl, value)));
            }
            remove {
                // Delegate.Remove drops only the last occurrence of value from the invocation
                // list, and returns nl unchanged if value is absent or null, so unsubscribing a
                // handler that was never added does not throw.
                this.nl = ((GetOneVipComflagCompletedEventHandler)(System.Delegate.Remove(this.nl, value)));
            }
        }
        
        /// <summary>
        /// For this event, adding handler A and then B makes nm the list [A, B], and raising it
        /// calls A before B; removing A leaves [B].
        /// </summary>
        public event CheckVipCardIdCompletedEventHandler CheckVipCardIdCompleted {
            add {
                this.nm = ((CheckVipCardIdCompletedEventHandler)(System.Delegate.Combine(this.nm, value)));
            }
            remove {
                // Removing the only remaining handler makes Delegate.Remove return null, so nm
                // goes back to null rather than to an empty list.
                this.nm = ((CheckVipCardIdCompletedEventHandler)(System.Delegate.Remove(this.nm, value)));
            }
        }
        
        /// <summary>
        /// Adding the same handler twice stores it twice in nn, so a single raise calls it twice.
        /// </summary>
        public event CheckSaleManIsValidCompletedEventHandler CheckSaleManIsValidCompleted {
            add {
                this.nn = ((CheckSaleManIsValidCompletedEventHandler)(System.Delegate.Combine(this.nn, value)));
            }
            remove {
                // With a duplicate handler, one removal takes out only the later copy: [A, A]
                // becomes [A], and a second -= is needed to clear it.
                this.nn = ((CheckSaleManIsValidCompletedEventHandler)(System.Delegate.Remove(this.nn, value)));
            }
        }
        
        public event GetSysCardPwdCompletedEventHandler GetSysCardPwdCompleted {
            add {
                // Each add builds a new delegate and assigns it to np instead of changing the old
                // list, so a reference to the earlier np still holds the handlers it had.
                this.np = ((GetSysCardPwdCompletedEventHandler)(System.Delegate.Combine(this.np, value)));
            }
            remove {
                this.np = ((GetSysCardPwdCompletedEventHandler)(System.Delegate.Remove(this.np, value)));
            }
        }
        
        public event GetSingleAllVipCardOnlyFaceIdCompletedEventHandler GetSingleAllVipCardOnlyFaceIdCompleted {
            add {
                this.nq = ((GetSingleAllVipCardOnlyFaceIdCompletedEventHandler)(System.Delegate.Combine(this.nq, value)));
            }
            remove {
                // Because Remove also returns a new list, a copy of nq taken before this line
                // keeps the removed handler in its invocation list.
                this.nq = ((GetSingleAllVipCardOnlyFaceIdCompletedEventHandler)(System.Delegate.Remove(this.nq, value)));
            }
        }
        
        public event GetThFlownoAccCompletedEventHandler GetThFlownoAccCompleted {
            add {
                // The explicit cast also limits what nr can hold to delegates of this handler
                // type, since value is already typed as that handler type.
                this.nr = ((GetThFlownoAccCompletedEventHandler)(System.Delegate.Combine(this.nr, value)));
            }
            remove {
                this.nr = ((GetThFlownoAccCompletedEventHandler)(System.Delegate.Remove(this.nr, value)));
            }
        }
        
        public event GetReturnSaleFlowCompletedEventHandler GetReturnSaleFlowCompleted {
            add {
                // Every accessor pair in this file follows the same Combine and Remove pattern;
                // only the handler type and the field it writes differ.
                this.ns = ((GetReturnSaleFlowCompletedEventHandler)(System.Delegate.Combine(this.ns, value)));
            }
            remove {
                this.ns = ((GetReturnSaleFlowCompletedEventHandler)(System.Delegate.Remove(this.ns, value)));
            }
        }
        
        public event IsJCSheetNOCompletedEventHandler IsJCSheetNOCompleted {
            add {
                // Subscribing to IsJCSheetNOCompleted changes only nt; handlers for
                // IsJCSheetNORdmNoCompleted are held separately in nu.
                this.nt = ((IsJCSheetNOCompletedEventHandler)(System.Delegate.Combine(this.nt, value)));
            }
            remove {
                this.nt = ((IsJCSheetNOCompletedEventHandler)(System.Delegate.Remove(this.nt, value)));
            }
        }
        
        public event IsJCSheetNORdmNoCompletedEventHandler IsJCSheetNORdmNoCompleted {
            add {
                // This add accessor writes nu, not nt, so the two similarly named events keep
                // separate subscriber lists.
                this.nu = ((IsJCSheetNORdmNoCompletedEventHandler)(System.Delegate.Combine(this.nu, value)));
            }
            remove {
                this.nu = ((IsJCSheetNORdmNoCompletedEventHandler)(System.Delegate.Remove(this.nu, value)));
            }
        }
        
        public event GetReturnPayCompletedEventHandler GetReturnPayCompleted {
            add {
                this.nv = ((GetReturnPayCompletedEventHandler)(System.Delegate.Combine(this.nv, value)));
            }
            remove {
                this.nv = ((GetReturnPayCompletedEventHandler)(System.Delegate.Remove(this.nv, value)));
            }
        }
        
        public event CanalGiftTempNoCompletedEventHandler CanalGiftTempNoCompleted {
            add {
                // The accessors read and write nw without any guard around the read and the write.
                this.nw = ((CanalGiftTempNoCompletedEventHandler)(System.Delegate.Combine(this.nw, value)));
            }
            remove {
                this.nw = ((CanalGiftTempNoCompletedEventHandler)(System.Delegate.Remove(this.nw, value)));
            }
        }
        
        public event GetSaleFlowGatherWebCompletedEventHandler GetSaleFlowGatherWebCompleted {
            add {
                // When nx is null before the first subscription, Combine(null, value) yields value
                // itself, so nx becomes exactly the handler passed in.
                this.nx = ((GetSaleFlowGatherWebCompletedEventHandler)(System.Delegate.Combine(this.nx, value)));
            }
            remove {
                this.nx = ((GetSaleFlowGatherWebCompletedEventHandler)(System.Delegate.Remove(this.nx, value)));
            }
        }
        
        public event GetSaleFlowByAmountCompletedEventHandler GetSaleFlowByAmountCompleted {
            add {
                this.ny = ((GetSaleFlowByAmountCompletedEventHandler)(System.Delegate.Combine(this.ny, value)));
            }
            remove {
                this.ny = ((GetSaleFlowByAmountCompletedEventHandler)(System.Delegate.Remove(this.ny, value)));
            }
        }
        
        public event GetListRetSaleFlowCompletedEventHandler GetListRetSaleFlowCompleted {
            add {
                // Removing a handler that is not in the list returns nz as it was, so nz remains
                // unchanged.
                this.nz = ((GetListRetSaleFlowCompletedEventHandler)(System.Delegate.Combine(this.nz, value)));
            }
            remove {
                this.nz = ((GetListRetSaleFlowCompletedEventHandler)(System.Delegate.Remove(this.nz, value)));
            }
        }
        
        public event GetSaleReturnListCompletedEventHandler GetSaleReturnListCompleted {
            add {
                // Each event from here on stores its handlers in its own field, here oa, so an
                // unsubscribe never touches the list of another event.
                this.oa = ((GetSaleReturnListCompletedEventHandler)(System.Delegate.Combine(this.oa, value)));
            }
            remove {
                this.oa = ((GetSaleReturnListCompletedEventHandler)(System.Delegate.Remove(this.oa, value)));
            }
        }
        
        public event GetVipJCQtySumCompletedEventHandler GetVipJCQtySumCompleted {
            add {
                this.ob = ((GetVipJCQtySumCompletedEventHandler)(System.Delegate.Combine(this.ob, value)));
            }
            remove {
                this.ob = ((GetVipJCQtySumCompletedEventHandler)(System.Delegate.Remove(this.ob, value)));
            }
        }
        
        public event GetSaleReturnedListCompletedEventHandler GetSaleReturnedListCompleted {
            add {
                this.oc = ((GetSaleReturnedListCompletedEventHandler)(System.Delegate.Combine(this.oc, value)));
            }
            remove {
                this.oc = ((GetSaleReturnedListCompletedEventHandler)(System.Delegate.Remove(this.oc, value)));
            }
        }
        
        public event GetListJCSaleFlowCompletedEventHandler GetListJCSaleFlowCompleted {
            add {
                this.od = ((GetListJCSaleFlowCompletedEventHandler)(System.Delegate.Combine(this.od, value)));
            }
            remove {
                this.od = ((GetListJCSaleFlowCompletedEventHandler)(System.Delegate.Remove(this.od, value)));
            }
        }
        
        public event GetListJCSaleFlowRdmNoCompletedEventHandler GetListJCSaleFlowRdmNoCompleted {
            add {
                // GetListJCSaleFlowRdmNoCompleted uses oe, apart from od used by
                // GetListJCSaleFlowCompleted, so handlers for one are never called for the other.
                this.oe = ((GetListJCSaleFlowRdmNoCompletedEventHandler)(System.Delegate.Combine(this.oe, value)));
            }
            remove {
                this.oe = ((GetListJCSaleFlowRdmNoCompletedEventHandler)(System.Delegate.Remove(this.oe, value)));
            }
        }
        
        public event GetListJCSaleFlowNoNLimitBranchNoCompletedEventHandler GetListJCSaleFlowNoNLimitBranchNoCompleted {
            add {
                this.of = ((GetListJCSaleFlowNoNLimitBranchNoCompletedEventHandler)(System.Delegate.Combine(this.of, value)));
            }
            remove {
                this.of = ((GetListJCSaleFlowNoNLimitBranchNoCompletedEventHandler)(System.Delegate.Remove(this.of, value)));
            }
        }
        
        public event GetListJCSaleFlowNoNLimitBranchNoRdmNoCompletedEventHandler GetListJCSaleFlowNoNLimitBranchNoRdmNoCompleted {
            add {
                // og holds the subscribers of the longest-named list event only; the related event
                // without RdmNo uses of.
                this.og = ((GetListJCSaleFlowNoNLimitBranchNoRdmNoCompletedEventHandler)(System.Delegate.Combine(this.og, value)));
            }
            remove {
                this.og = ((GetListJCSaleFlowNoNLimitBranchNoRdmNoCompletedEventHandler)(System.Delegate.Remove(this.og, value)));
            }
        }
        
        public event GetJCDataCompletedEventHandler GetJCDataCompleted {
            add {
                this.oh = ((GetJCDataCompletedEventHandler)(System.Delegate.Combine(this.oh, value)));
            }
            remove {
                this.oh = ((GetJCDataCompletedEventHandler)(System.Delegate.Remove(this.oh, value)));
            }
        }
        
        public event GetYJCGoodsCompletedEventHandler GetYJCGoodsCompleted {
            add {
                // For value null, Combine returns oi unchanged, so subscribing null adds nothing
                // to the list.
                this.oi = ((GetYJCGoodsCompletedEventHandler)(System.Delegate.Combine(this.oi, value)));
            }
            remove {
                this.oi = ((GetYJCGoodsCompletedEventHandler)(System.Delegate.Remove(this.oi, value)));
            }
        }
        
        public event GetPrintJCCompletedEventHandler GetPrintJCCompleted {
            add {
                // The same first-subscriber rule applies here: with oj null, oj becomes value
                // itself.
                this.oj = ((GetPrintJCCompletedEventHandler)(System.Delegate.Combine(this.oj, value)));
            }
            remove {
                this.oj = ((GetPrintJCCompletedEventHandler)(System.Delegate.Remove(this.oj, value)));
            }
        }
        
        public event CheckNewMailMsgCompletedEventHandler CheckNewMailMsgCompleted {
            add {
                this.ok = ((CheckNewMailMsgCompletedEventHandler)(System.Delegate.Combine(this.ok, value)));
            }
            remove {
                // Removing the last subscriber sets ok back to null, just as an unsubscribe does
                // for every other event in this file.
                this.ok = ((CheckNewMailMsgCompletedEventHandler)(System.Delegate.Remove(this.ok, value)));
            }
        }
    }
}

#pragma warning restore 1591
