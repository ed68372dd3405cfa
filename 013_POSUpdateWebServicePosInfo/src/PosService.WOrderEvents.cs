/*
 * Exposes, on the PosService SOAP client, a completion event for each of twenty-seven web service
 * operations, from GeteShop5TendVipInfoListCompleted through ExistPayFlownoCompleted. Every event
 * has hand-written add and remove accessors that keep its subscriber list in its own two-letter
 * member, lk through mk. Each accessor builds a new multicast delegate with
 * System.Delegate.Combine or Remove and writes it back. Code that raises one of these events must
 * read the matching member and check it for null, since the member holds null until the first
 * handler is added and again after the last one is removed.
 */
namespace POSUpdate.WebServicePosInfo {
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Subscribing with += runs add and unsubscribing with -= runs remove. Each accessor
        /// replaces lk with a new delegate instead of changing the old one, because delegates are
        /// immutable. A raiser that copied lk earlier therefore still invokes the list it copied.
        /// </summary>
        public event GeteShop5TendVipInfoListCompletedEventHandler GeteShop5TendVipInfoListCompleted {
            add {
                // Delegate.Combine returns value itself when lk is null, and lk itself when value
                // is null, so the first subscription needs no special case. Example: adding h1 and
                // then h2 leaves lk invoking h1 and then h2, in that order. The cast back is
                // needed because Combine returns System.Delegate, and it cannot fail here because
                // both operands have this event's delegate type.
                this.lk = (GeteShop5TendVipInfoListCompletedEventHandler)System.Delegate.Combine(this.lk, value);
            }
            remove {
                // Delegate.Remove drops the last occurrence of value from lk's invocation list.
                // Example: with h1, h2, h1 subscribed, removing h1 leaves h1, h2. If value is not
                // in the list, lk comes back unchanged; if value was the only handler, lk becomes
                // null.
                this.lk = (GeteShop5TendVipInfoListCompletedEventHandler)System.Delegate.Remove(this.lk, value);
            }
        }
        
        public event GetTendVipInfoListOfSearchCompletedEventHandler GetTendVipInfoListOfSearchCompleted {
            add {
                // Adding the same handler twice puts it in the list twice. It then runs twice per
                // completion and needs two removals before it is gone.
                this.ll = (GetTendVipInfoListOfSearchCompletedEventHandler)System.Delegate.Combine(this.ll, value);
            }
            remove {
                // Removal matches by delegate equality, meaning the same method on the same
                // target. A handler written as a separate lambda at the unsubscribe site does not
                // match the one that was added, so the call leaves ll unchanged without any error.
                this.ll = (GetTendVipInfoListOfSearchCompletedEventHandler)System.Delegate.Remove(this.ll, value);
            }
        }
        
        public event GeteShop5TendVipInfoListOfSearchCompletedEventHandler GeteShop5TendVipInfoListOfSearchCompleted {
            add {
                this.lm = (GeteShop5TendVipInfoListOfSearchCompletedEventHandler)System.Delegate.Combine(this.lm, value);
            }
            remove {
                this.lm = (GeteShop5TendVipInfoListOfSearchCompletedEventHandler)System.Delegate.Remove(this.lm, value);
            }
        }
        
        public event GetCXItemCompletedEventHandler GetCXItemCompleted {
            add {
                this.ln = (GetCXItemCompletedEventHandler)System.Delegate.Combine(this.ln, value);
            }
            remove {
                this.ln = (GetCXItemCompletedEventHandler)System.Delegate.Remove(this.ln, value);
            }
        }
        
        public event UpdateCXItemCompletedEventHandler UpdateCXItemCompleted {
            add {
                this.lo = (UpdateCXItemCompletedEventHandler)System.Delegate.Combine(this.lo, value);
            }
            remove {
                this.lo = (UpdateCXItemCompletedEventHandler)System.Delegate.Remove(this.lo, value);
            }
        }
        
        /// <summary>
        /// When a member holding several handlers is invoked, the handlers run in the order they
        /// were added. An exception thrown by one of them stops the later ones from running.
        /// </summary>
        public event GetPosWOrderCompletedEventHandler GetPosWOrderCompleted {
            add {
                this.lp = (GetPosWOrderCompletedEventHandler)System.Delegate.Combine(this.lp, value);
            }
            remove {
                this.lp = (GetPosWOrderCompletedEventHandler)System.Delegate.Remove(this.lp, value);
            }
        }
        
        public event GetSOrderByWhereCompletedEventHandler GetSOrderByWhereCompleted {
            add {
                this.lq = (GetSOrderByWhereCompletedEventHandler)System.Delegate.Combine(this.lq, value);
            }
            remove {
                this.lq = (GetSOrderByWhereCompletedEventHandler)System.Delegate.Remove(this.lq, value);
            }
        }
        
        /// <summary>
        /// GetSOrderByWhereNewCompleted keeps its handlers in lr, apart from lq behind
        /// GetSOrderByWhereCompleted. A handler must be added to the event that matches the call it
        /// waits on, because one added to the other event is not in lr's list.
        /// </summary>
        public event GetSOrderByWhereNewCompletedEventHandler GetSOrderByWhereNewCompleted {
            add {
                this.lr = (GetSOrderByWhereNewCompletedEventHandler)System.Delegate.Combine(this.lr, value);
            }
            remove {
                this.lr = (GetSOrderByWhereNewCompletedEventHandler)System.Delegate.Remove(this.lr, value);
            }
        }
        
        public event DealSOrderCompletedEventHandler DealSOrderCompleted {
            add {
                this.ls = (DealSOrderCompletedEventHandler)System.Delegate.Combine(this.ls, value);
            }
            remove {
                this.ls = (DealSOrderCompletedEventHandler)System.Delegate.Remove(this.ls, value);
            }
        }
        
        public event GetWOrderByWhereCompletedEventHandler GetWOrderByWhereCompleted {
            add {
                this.lt = (GetWOrderByWhereCompletedEventHandler)System.Delegate.Combine(this.lt, value);
            }
            remove {
                this.lt = (GetWOrderByWhereCompletedEventHandler)System.Delegate.Remove(this.lt, value);
            }
        }
        
        public event DealWOrderCompletedEventHandler DealWOrderCompleted {
            add {
                this.lu = (DealWOrderCompletedEventHandler)System.Delegate.Combine(this.lu, value);
            }
            remove {
                this.lu = (DealWOrderCompletedEventHandler)System.Delegate.Remove(this.lu, value);
            }
        }
        
        /// <summary>
        /// CheckNewWOrderCompleted, with its handlers in lv, is a different event from
        /// CheckNewWOrderNewCompleted, whose handlers are in mj. Subscribing to one of them does
        /// not subscribe to the other.
        /// </summary>
        public event CheckNewWOrderCompletedEventHandler CheckNewWOrderCompleted {
            add {
                this.lv = (CheckNewWOrderCompletedEventHandler)System.Delegate.Combine(this.lv, value);
            }
            remove {
                this.lv = (CheckNewWOrderCompletedEventHandler)System.Delegate.Remove(this.lv, value);
            }
        }
        
        public event CheckPriceCompletedEventHandler CheckPriceCompleted {
            add {
                this.lw = (CheckPriceCompletedEventHandler)System.Delegate.Combine(this.lw, value);
            }
            remove {
                this.lw = (CheckPriceCompletedEventHandler)System.Delegate.Remove(this.lw, value);
            }
        }
        
        public event CheckPromotionProjectCompletedEventHandler CheckPromotionProjectCompleted {
            add {
                this.lx = (CheckPromotionProjectCompletedEventHandler)System.Delegate.Combine(this.lx, value);
            }
            remove {
                this.lx = (CheckPromotionProjectCompletedEventHandler)System.Delegate.Remove(this.lx, value);
            }
        }
        
        public event CheckItemInfoCompletedEventHandler CheckItemInfoCompleted {
            add {
                this.ly = (CheckItemInfoCompletedEventHandler)System.Delegate.Combine(this.ly, value);
            }
            remove {
                this.ly = (CheckItemInfoCompletedEventHandler)System.Delegate.Remove(this.ly, value);
            }
        }
        
        public event UpdateWorderStateCompletedEventHandler UpdateWorderStateCompleted {
            add {
                this.lz = (UpdateWorderStateCompletedEventHandler)System.Delegate.Combine(this.lz, value);
            }
            remove {
                this.lz = (UpdateWorderStateCompletedEventHandler)System.Delegate.Remove(this.lz, value);
            }
        }
        
        public event checkWOrderNewStateCompletedEventHandler checkWOrderNewStateCompleted {
            add {
                this.ma = (checkWOrderNewStateCompletedEventHandler)System.Delegate.Combine(this.ma, value);
            }
            remove {
                this.ma = (checkWOrderNewStateCompletedEventHandler)System.Delegate.Remove(this.ma, value);
            }
        }
        
        public event checkCHOrderNewStateCompletedEventHandler checkCHOrderNewStateCompleted {
            add {
                this.mb = (checkCHOrderNewStateCompletedEventHandler)System.Delegate.Combine(this.mb, value);
            }
            remove {
                this.mb = (checkCHOrderNewStateCompletedEventHandler)System.Delegate.Remove(this.mb, value);
            }
        }
        
        public event checkOrderRetStatusCompletedEventHandler checkOrderRetStatusCompleted {
            add {
                this.mc = (checkOrderRetStatusCompletedEventHandler)System.Delegate.Combine(this.mc, value);
            }
            remove {
                this.mc = (checkOrderRetStatusCompletedEventHandler)System.Delegate.Remove(this.mc, value);
            }
        }
        
        public event getFlowNoCompletedEventHandler getFlowNoCompleted {
            add {
                this.md = (getFlowNoCompletedEventHandler)System.Delegate.Combine(this.md, value);
            }
            remove {
                this.md = (getFlowNoCompletedEventHandler)System.Delegate.Remove(this.md, value);
            }
        }
        
        public event GetFlowBranchNoCompletedEventHandler GetFlowBranchNoCompleted {
            add {
                this.me = (GetFlowBranchNoCompletedEventHandler)System.Delegate.Combine(this.me, value);
            }
            remove {
                this.me = (GetFlowBranchNoCompletedEventHandler)System.Delegate.Remove(this.me, value);
            }
        }
        
        /// <summary>
        /// GetWOrderNewByWhereCompleted stores its handlers in mf, separately from lt behind
        /// GetWOrderByWhereCompleted, so the two events are subscribed to and unsubscribed from
        /// independently.
        /// </summary>
        public event GetWOrderNewByWhereCompletedEventHandler GetWOrderNewByWhereCompleted {
            add {
                this.mf = (GetWOrderNewByWhereCompletedEventHandler)System.Delegate.Combine(this.mf, value);
            }
            remove {
                this.mf = (GetWOrderNewByWhereCompletedEventHandler)System.Delegate.Remove(this.mf, value);
            }
        }
        
        public event SetWOrderPrintCompletedEventHandler SetWOrderPrintCompleted {
            add {
                this.mg = (SetWOrderPrintCompletedEventHandler)System.Delegate.Combine(this.mg, value);
            }
            remove {
                this.mg = (SetWOrderPrintCompletedEventHandler)System.Delegate.Remove(this.mg, value);
            }
        }
        
        public event SetCHOrderPrintCompletedEventHandler SetCHOrderPrintCompleted {
            add {
                this.mh = (SetCHOrderPrintCompletedEventHandler)System.Delegate.Combine(this.mh, value);
            }
            remove {
                this.mh = (SetCHOrderPrintCompletedEventHandler)System.Delegate.Remove(this.mh, value);
            }
        }
        
        public event GetWOrderPayListCompletedEventHandler GetWOrderPayListCompleted {
            add {
                this.mi = (GetWOrderPayListCompletedEventHandler)System.Delegate.Combine(this.mi, value);
            }
            remove {
                this.mi = (GetWOrderPayListCompletedEventHandler)System.Delegate.Remove(this.mi, value);
            }
        }
        
        public event CheckNewWOrderNewCompletedEventHandler CheckNewWOrderNewCompleted {
            add {
                this.mj = (CheckNewWOrderNewCompletedEventHandler)System.Delegate.Combine(this.mj, value);
            }
            remove {
                this.mj = (CheckNewWOrderNewCompletedEventHandler)System.Delegate.Remove(this.mj, value);
            }
        }
        
        public event ExistPayFlownoCompletedEventHandler ExistPayFlownoCompleted {
            add {
                this.mk = (ExistPayFlownoCompletedEventHandler)System.Delegate.Combine(this.mk, value);
            }
            remove {
                // Passing null to -=, or a handler that was never added, returns mk unchanged, so
                // an extra unsubscribe has no effect on the handlers still in the list.
                this.mk = (ExistPayFlownoCompletedEventHandler)System.Delegate.Remove(this.mk, value);
            }
        }
    }
}
