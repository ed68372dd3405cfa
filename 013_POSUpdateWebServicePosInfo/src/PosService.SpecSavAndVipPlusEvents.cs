/*
 * Gives the PosService SOAP client class twenty-six public events, each with hand-written add and
 * remove accessors in place of compiler-generated ones. Every accessor runs the same lock-free
 * loop. It reads the event's own delegate field, builds a new combined or reduced invocation list
 * from that snapshot, and publishes it with Interlocked.CompareExchange. It retries until no other
 * thread has changed the field in between. Each event has one field that no other event in this
 * file touches, so subscriptions to different events never contend. Because delegates are
 * immutable, any code that copied a field earlier keeps a consistent list while others subscribe
 * or unsubscribe.
 */
namespace POSUpdate.WebServicePosInfo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Subscribing and unsubscribing both go through field az. Add and remove must name the
        /// same field, or a handler added here could never be removed.
        /// </summary>
        public event GetVipUsualBrandCompletedEventHandler GetVipUsualBrandCompleted {
            // Appends value to the end of the invocation list: with handlers [A] and value B, the
            // published list is [A, B]. A null value leaves the list as it was, because
            // Delegate.Combine returns the other operand when one side is null.
            add {
                GetVipUsualBrandCompletedEventHandler inHandler, cmpHandler;
                // A single plain read gives the starting snapshot. It may already be stale when it
                // is used, and the compare-exchange below detects that.
                inHandler = this.az;
                // The loop makes one pass when no other thread interferes, plus one extra pass for
                // each concurrent change it loses to.
                do {
                    // cmpHandler is the value this attempt expects az still to hold; the swap only
                    // succeeds if it does.
                    cmpHandler = inHandler;
                    // Delegate.Combine builds a new list and never changes cmpHandler, so a failed
                    // attempt leaves nothing to undo. The cast is needed because Combine returns
                    // the base Delegate type.
                    GetVipUsualBrandCompletedEventHandler newHandler = ((GetVipUsualBrandCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    // Stores newHandler only if az still references cmpHandler, and always returns
                    // what az held before. For example, thread 1 reads [A] and builds [A, B],
                    // while thread 2 stores [A, C] in between. Thread 1's exchange then returns
                    // [A, C], the loop retries from [A, C] and publishes [A, C, B]. The loop
                    // condition casts to object so the check is reference identity: delegate ==
                    // compares lists by value, so an equal but different list would be mistaken
                    // for success.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.az, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            // Mirrors add with Delegate.Remove, which takes out the last occurrence of value:
            // removing A from [A, B, A] gives [A, B].
            remove {
                GetVipUsualBrandCompletedEventHandler inHandler, cmpHandler;
                // Fresh read on every call to remove, so the first exchange only fails if another
                // thread really changed az in between.
                inHandler = this.az;
                do {
                    cmpHandler = inHandler;
                    // Removing the only handler makes Remove return null, so az goes back to null.
                    // Removing a handler that was never added returns the same list, so the
                    // exchange rewrites the identical reference and the loop exits on its first
                    // pass.
                    GetVipUsualBrandCompletedEventHandler newHandler = ((GetVipUsualBrandCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    // As with adding, a concurrent add or remove between the read and this
                    // exchange makes the returned value differ from cmpHandler and forces another
                    // pass over the newer list.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.az, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Backed by field ba, which only these two accessors read and swap.
        /// </summary>
        public event GetVipUsualGoodsCompletedEventHandler GetVipUsualGoodsCompleted {
            add {
                GetVipUsualGoodsCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.ba;
                do {
                    cmpHandler = inHandler;
                    GetVipUsualGoodsCompletedEventHandler newHandler = ((GetVipUsualGoodsCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    // If ba changed since it was read, the returned value is that newer list and
                    // the next pass rebuilds from it, so no concurrent subscription is lost.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.ba, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                GetVipUsualGoodsCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.ba;
                do {
                    cmpHandler = inHandler;
                    GetVipUsualGoodsCompletedEventHandler newHandler = ((GetVipUsualGoodsCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    // With no subscribers ba is null, and Delegate.Remove(null, value) yields
                    // null, so unsubscribing then leaves ba null and exits after one pass.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.ba, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Field bb backs this event alone; its accessors share no state with the other events
        /// here.
        /// </summary>
        public event GetVipJiciCompletedEventHandler GetVipJiciCompleted {
            add {
                GetVipJiciCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bb;
                do {
                    cmpHandler = inHandler;
                    // A duplicate subscription is kept: adding A to [A] gives [A, A], so that
                    // handler would run twice for each invocation of the list.
                    GetVipJiciCompletedEventHandler newHandler = ((GetVipJiciCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bb, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                GetVipJiciCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bb;
                do {
                    cmpHandler = inHandler;
                    // Each removal takes out one copy only, so [A, A] minus A is [A]; a second
                    // removal is needed to clear it.
                    GetVipJiciCompletedEventHandler newHandler = ((GetVipJiciCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bb, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Uses field bc with the same compare-and-retry scheme as the other events in this class.
        /// </summary>
        public event GetDBSystemValueCompletedEventHandler GetDBSystemValueCompleted {
            add {
                GetDBSystemValueCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bc;
                do {
                    cmpHandler = inHandler;
                    GetDBSystemValueCompletedEventHandler newHandler = ((GetDBSystemValueCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    // No lock is held, so a subscribing thread never blocks. Under heavy
                    // contention it may loop several times, and each pass allocates a new list
                    // through Combine.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bc, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                GetDBSystemValueCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bc;
                do {
                    cmpHandler = inHandler;
                    GetDBSystemValueCompletedEventHandler newHandler = ((GetDBSystemValueCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    // The loop ends only once this thread's reduced list has replaced exactly the
                    // list it was built from.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bc, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Uses field bd for its invocation list.
        /// </summary>
        public event AddSendJiCiSheetCompletedEventHandler AddSendJiCiSheetCompleted {
            add {
                AddSendJiCiSheetCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bd;
                do {
                    cmpHandler = inHandler;
                    // When value is itself a multicast delegate, all its entries are appended in
                    // order: [A] plus [B, C] becomes [A, B, C].
                    AddSendJiCiSheetCompletedEventHandler newHandler = ((AddSendJiCiSheetCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bd, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                AddSendJiCiSheetCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bd;
                do {
                    cmpHandler = inHandler;
                    // A multicast value is removed only as a contiguous run: [A, B, C] minus [B,
                    // C] gives [A], but minus [A, C] leaves the list unchanged.
                    AddSendJiCiSheetCompletedEventHandler newHandler = ((AddSendJiCiSheetCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bd, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Uses field be for its invocation list.
        /// </summary>
        public event SendGiftGoodsVipCompletedEventHandler SendGiftGoodsVipCompleted {
            add {
                SendGiftGoodsVipCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.be;
                do {
                    cmpHandler = inHandler;
                    SendGiftGoodsVipCompletedEventHandler newHandler = ((SendGiftGoodsVipCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    // Replacing a reference field is atomic, so code reading be sees either the
                    // old list or the new one, never a half-built list.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.be, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                SendGiftGoodsVipCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.be;
                do {
                    cmpHandler = inHandler;
                    SendGiftGoodsVipCompletedEventHandler newHandler = ((SendGiftGoodsVipCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    // A list left with one handler is stored as that single delegate, so Remove of
                    // B from [A, B] stores just A.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.be, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Uses field bg for its invocation list.
        /// </summary>
        public event GetSpecSavListCompletedEventHandler GetSpecSavListCompleted {
            add {
                GetSpecSavListCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bg;
                do {
                    cmpHandler = inHandler;
                    GetSpecSavListCompletedEventHandler newHandler = ((GetSpecSavListCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    // The exchange result becomes the next snapshot, so a retry needs no second
                    // read of bg.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bg, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                GetSpecSavListCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bg;
                do {
                    cmpHandler = inHandler;
                    GetSpecSavListCompletedEventHandler newHandler = ((GetSpecSavListCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    // Returns only after the removal has been published against an unchanged bg.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bg, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Uses field bh for its invocation list.
        /// </summary>
        public event GetReversibleSavListCompletedEventHandler GetReversibleSavListCompleted {
            add {
                GetReversibleSavListCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bh;
                do {
                    cmpHandler = inHandler;
                    GetReversibleSavListCompletedEventHandler newHandler = ((GetReversibleSavListCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    // Subscribers run in the order they were added, since Combine always appends
                    // value after the existing entries.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bh, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                GetReversibleSavListCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bh;
                do {
                    cmpHandler = inHandler;
                    GetReversibleSavListCompletedEventHandler newHandler = ((GetReversibleSavListCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    // A failed exchange discards newHandler; the next pass recomputes the removal
                    // from the list actually stored in bh.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bh, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Uses field bi for its invocation list.
        /// </summary>
        public event GetSpecSavCompletedEventHandler GetSpecSavCompleted {
            add {
                GetSpecSavCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bi;
                do {
                    cmpHandler = inHandler;
                    GetSpecSavCompletedEventHandler newHandler = ((GetSpecSavCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    // Succeeds on the first pass whenever bi still holds the snapshot taken at the
                    // start of the accessor.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bi, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                GetSpecSavCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bi;
                do {
                    cmpHandler = inHandler;
                    GetSpecSavCompletedEventHandler newHandler = ((GetSpecSavCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    // Removing a handler whose target or method differs from every entry finds no
                    // match, so bi keeps the same list.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bi, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Uses field bj for its invocation list.
        /// </summary>
        public event GetSpecSavByFlowNoCompletedEventHandler GetSpecSavByFlowNoCompleted {
            add {
                GetSpecSavByFlowNoCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bj;
                do {
                    cmpHandler = inHandler;
                    GetSpecSavByFlowNoCompletedEventHandler newHandler = ((GetSpecSavByFlowNoCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    // Two threads adding at once both end up in bj: whichever exchange loses
                    // retries on top of the winner's list.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bj, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                GetSpecSavByFlowNoCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bj;
                do {
                    cmpHandler = inHandler;
                    GetSpecSavByFlowNoCompletedEventHandler newHandler = ((GetSpecSavByFlowNoCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    // An add and a remove racing on bj serialize the same way, with the loser
                    // rebuilding from the winner's result.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bj, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Uses field bk for its invocation list.
        /// </summary>
        public event GetSpecSavPayFlowCompletedEventHandler GetSpecSavPayFlowCompleted {
            add {
                GetSpecSavPayFlowCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bk;
                do {
                    cmpHandler = inHandler;
                    GetSpecSavPayFlowCompletedEventHandler newHandler = ((GetSpecSavPayFlowCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    // The cast cannot fail, because Combine of two delegates of this type yields
                    // the same type.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bk, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                GetSpecSavPayFlowCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bk;
                do {
                    cmpHandler = inHandler;
                    GetSpecSavPayFlowCompletedEventHandler newHandler = ((GetSpecSavPayFlowCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    // Remove returns the same delegate type as its operands, so the cast here
                    // holds as it does for adding.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bk, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Uses field bl for its invocation list.
        /// </summary>
        public event GetItemClassNamesCompletedEventHandler GetItemClassNamesCompleted {
            add {
                GetItemClassNamesCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bl;
                do {
                    cmpHandler = inHandler;
                    GetItemClassNamesCompletedEventHandler newHandler = ((GetItemClassNamesCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    // A null value from the caller is harmless: Combine returns the current list,
                    // and the exchange republishes it unchanged.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bl, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                GetItemClassNamesCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bl;
                do {
                    cmpHandler = inHandler;
                    GetItemClassNamesCompletedEventHandler newHandler = ((GetItemClassNamesCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    // Removing null likewise returns the current list, so bl is left as it was.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bl, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Uses field bm for its invocation list.
        /// </summary>
        public event GetItemBrandNamesCompletedEventHandler GetItemBrandNamesCompleted {
            add {
                GetItemBrandNamesCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bm;
                do {
                    cmpHandler = inHandler;
                    GetItemBrandNamesCompletedEventHandler newHandler = ((GetItemBrandNamesCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    // The loop cannot finish having overwritten a list it never saw, because every
                    // store is conditional on bm still holding cmpHandler.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bm, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                GetItemBrandNamesCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bm;
                do {
                    cmpHandler = inHandler;
                    GetItemBrandNamesCompletedEventHandler newHandler = ((GetItemBrandNamesCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    // Removing from [A, B, C] by B gives [A, C]; the survivors keep their original
                    // order.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bm, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Uses field bn for its invocation list.
        /// </summary>
        public event GetItemNamesCompletedEventHandler GetItemNamesCompleted {
            add {
                GetItemNamesCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bn;
                do {
                    cmpHandler = inHandler;
                    GetItemNamesCompletedEventHandler newHandler = ((GetItemNamesCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    // Only the field changes; cmpHandler and value remain valid lists that other
                    // code may still be holding.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bn, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                GetItemNamesCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bn;
                do {
                    cmpHandler = inHandler;
                    GetItemNamesCompletedEventHandler newHandler = ((GetItemNamesCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    // After the last handler is removed, bn is null until the next subscription.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bn, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Uses field bo for its invocation list.
        /// </summary>
        public event GetStoredNamesCompletedEventHandler GetStoredNamesCompleted {
            add {
                GetStoredNamesCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bo;
                do {
                    cmpHandler = inHandler;
                    GetStoredNamesCompletedEventHandler newHandler = ((GetStoredNamesCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    // The returned previous value equals cmpHandler exactly when the store took
                    // place, which is what the loop condition tests.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bo, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                GetStoredNamesCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bo;
                do {
                    cmpHandler = inHandler;
                    GetStoredNamesCompletedEventHandler newHandler = ((GetStoredNamesCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    // Same conditional store as adding; a stale cmpHandler makes it leave bo
                    // untouched.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bo, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Uses field bp for its invocation list.
        /// </summary>
        public event GetGZSaleFlowCompletedEventHandler GetGZSaleFlowCompleted {
            add {
                GetGZSaleFlowCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bp;
                do {
                    cmpHandler = inHandler;
                    GetGZSaleFlowCompletedEventHandler newHandler = ((GetGZSaleFlowCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    // Starting from null, the first subscription stores value itself, because
                    // Combine(null, value) returns value.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bp, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                GetGZSaleFlowCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bp;
                do {
                    cmpHandler = inHandler;
                    GetGZSaleFlowCompletedEventHandler newHandler = ((GetGZSaleFlowCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    // Unsubscribing the first handler from [A, B] leaves B alone in bp.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bp, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Uses field bq for its invocation list.
        /// </summary>
        public event SavCardInverseAmtCompletedEventHandler SavCardInverseAmtCompleted {
            add {
                SavCardInverseAmtCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bq;
                do {
                    cmpHandler = inHandler;
                    SavCardInverseAmtCompletedEventHandler newHandler = ((SavCardInverseAmtCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    // Repeats until this thread's combined list is the one stored in bq.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bq, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                SavCardInverseAmtCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bq;
                do {
                    cmpHandler = inHandler;
                    SavCardInverseAmtCompletedEventHandler newHandler = ((SavCardInverseAmtCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    // A handler added twice and removed once still runs once afterwards, because
                    // only its last copy is removed.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bq, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Uses field br for its invocation list.
        /// </summary>
        public event GetOldSaleFlowNewCompletedEventHandler GetOldSaleFlowNewCompleted {
            add {
                GetOldSaleFlowNewCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.br;
                do {
                    cmpHandler = inHandler;
                    GetOldSaleFlowNewCompletedEventHandler newHandler = ((GetOldSaleFlowNewCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    // Every retry starts from the value the failed exchange returned, never from
                    // an older snapshot.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.br, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                GetOldSaleFlowNewCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.br;
                do {
                    cmpHandler = inHandler;
                    GetOldSaleFlowNewCompletedEventHandler newHandler = ((GetOldSaleFlowNewCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    // A removal that finds no match still publishes the returned list through this
                    // exchange, which changes nothing in br.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.br, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Uses field bs for its invocation list.
        /// </summary>
        public event GetVipPlusPlanAndInfoCompletedEventHandler GetVipPlusPlanAndInfoCompleted {
            add {
                GetVipPlusPlanAndInfoCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bs;
                do {
                    cmpHandler = inHandler;
                    GetVipPlusPlanAndInfoCompletedEventHandler newHandler = ((GetVipPlusPlanAndInfoCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    // Contention on bs affects only this event, since no other accessor in the
                    // class exchanges that field.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bs, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                GetVipPlusPlanAndInfoCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bs;
                do {
                    cmpHandler = inHandler;
                    GetVipPlusPlanAndInfoCompletedEventHandler newHandler = ((GetVipPlusPlanAndInfoCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    // Reduced lists are new objects; the list held in cmpHandler keeps all its
                    // handlers.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bs, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Uses field bt for its invocation list.
        /// </summary>
        public event PlusCertValidateCompletedEventHandler PlusCertValidateCompleted {
            add {
                PlusCertValidateCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bt;
                do {
                    cmpHandler = inHandler;
                    PlusCertValidateCompletedEventHandler newHandler = ((PlusCertValidateCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    // For example, subscribing A then B then A leaves [A, B, A] in bt.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bt, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                PlusCertValidateCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bt;
                do {
                    cmpHandler = inHandler;
                    PlusCertValidateCompletedEventHandler newHandler = ((PlusCertValidateCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    // Continuing that example, one removal of A leaves [A, B], since the later
                    // copy goes first.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bt, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Uses field bu for its invocation list.
        /// </summary>
        public event BuyVipPlusCompletedEventHandler BuyVipPlusCompleted {
            add {
                BuyVipPlusCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bu;
                do {
                    cmpHandler = inHandler;
                    BuyVipPlusCompletedEventHandler newHandler = ((BuyVipPlusCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    // A retry needs no new read of bu, because the exchange has already returned
                    // the current value.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bu, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                BuyVipPlusCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bu;
                do {
                    cmpHandler = inHandler;
                    BuyVipPlusCompletedEventHandler newHandler = ((BuyVipPlusCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    // Once this exchange returns cmpHandler, bu holds the list without value.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bu, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Uses field bv for its invocation list.
        /// </summary>
        public event CheckPlusTipsByFlowCompletedEventHandler CheckPlusTipsByFlowCompleted {
            add {
                CheckPlusTipsByFlowCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bv;
                do {
                    cmpHandler = inHandler;
                    CheckPlusTipsByFlowCompletedEventHandler newHandler = ((CheckPlusTipsByFlowCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    // Each add allocates a fresh list, so subscribers already copied out of bv are
                    // not affected by this call.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bv, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                CheckPlusTipsByFlowCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bv;
                do {
                    cmpHandler = inHandler;
                    CheckPlusTipsByFlowCompletedEventHandler newHandler = ((CheckPlusTipsByFlowCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    // The loop makes one pass unless another thread changes bv concurrently.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bv, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Uses field bw for its invocation list.
        /// </summary>
        public event GetVipPlusInfoCompletedEventHandler GetVipPlusInfoCompleted {
            add {
                GetVipPlusInfoCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bw;
                do {
                    cmpHandler = inHandler;
                    GetVipPlusInfoCompletedEventHandler newHandler = ((GetVipPlusInfoCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    // A competing write to bw between the read and this exchange sends the loop
                    // around again with the competing list.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bw, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                GetVipPlusInfoCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bw;
                do {
                    cmpHandler = inHandler;
                    GetVipPlusInfoCompletedEventHandler newHandler = ((GetVipPlusInfoCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    // The removal target is matched by method and target, so an equal but
                    // separately created delegate can unsubscribe the original.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bw, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Uses field bx for its invocation list.
        /// </summary>
        public event GetVipPlusFlowCompletedEventHandler GetVipPlusFlowCompleted {
            add {
                GetVipPlusFlowCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bx;
                do {
                    cmpHandler = inHandler;
                    GetVipPlusFlowCompletedEventHandler newHandler = ((GetVipPlusFlowCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    // Adding the same handler from two threads at once gives two copies in bx, one
                    // from each successful pass.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bx, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                GetVipPlusFlowCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bx;
                do {
                    cmpHandler = inHandler;
                    GetVipPlusFlowCompletedEventHandler newHandler = ((GetVipPlusFlowCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    // Clearing every copy needs one remove per add.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bx, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Uses field bz for its invocation list.
        /// </summary>
        public event GetVipCertificateCompletedEventHandler GetVipCertificateCompleted {
            add {
                GetVipCertificateCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bz;
                do {
                    cmpHandler = inHandler;
                    GetVipCertificateCompletedEventHandler newHandler = ((GetVipCertificateCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    // Null in bz before the first subscription is handled by Combine, so no
                    // separate null check is needed here.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bz, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                GetVipCertificateCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.bz;
                do {
                    cmpHandler = inHandler;
                    GetVipCertificateCompletedEventHandler newHandler = ((GetVipCertificateCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    // Removing the only handler returns bz to null, the same state as before any
                    // subscription.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.bz, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
        
        /// <summary>
        /// Uses field ca for its invocation list.
        /// </summary>
        public event RefundVipPlusCompletedEventHandler RefundVipPlusCompleted {
            add {
                RefundVipPlusCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.ca;
                do {
                    cmpHandler = inHandler;
                    RefundVipPlusCompletedEventHandler newHandler = ((RefundVipPlusCompletedEventHandler)(System.Delegate.Combine(cmpHandler, value)));
                    // As in every add accessor here, the loop ends only when ca held the expected
                    // snapshot and took the new list.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.ca, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
            remove {
                RefundVipPlusCompletedEventHandler inHandler, cmpHandler;
                inHandler = this.ca;
                do {
                    cmpHandler = inHandler;
                    RefundVipPlusCompletedEventHandler newHandler = ((RefundVipPlusCompletedEventHandler)(System.Delegate.Remove(cmpHandler, value)));
                    // As with every remove here, a change to ca between the read and the exchange
                    // forces a recomputation from the newer list.
                    inHandler = System.Threading.Interlocked.CompareExchange(ref this.ca, newHandler, cmpHandler);
                } while ((object)inHandler != (object)cmpHandler);
            }
        }
    }
}
