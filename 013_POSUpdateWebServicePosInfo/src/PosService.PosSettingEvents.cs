/*
 * Extends the PosService SOAP client proxy, a SoapHttpClientProtocol subclass, with 27 public
 * events whose add and remove accessors each keep that event's handler list in its own field
 * without taking a lock. Every accessor reads its field, builds a new delegate with
 * Delegate.Combine or Delegate.Remove, and publishes it with Interlocked.CompareExchange, retrying
 * until no other thread changed the field in between. Delegates are immutable, so a thread reading
 * a field sees either the old list or the new one. The accessors only maintain subscriptions and
 * invoke no handler; callers may subscribe and unsubscribe in any order from any thread.
 */
namespace POSUpdate.WebServicePosInfo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event UploadPosSettingCompletedEventHandler UploadPosSettingCompleted {
            // Subscribes value by swapping a new combined delegate into um; concurrent subscribers
            // on different threads cannot overwrite each other's additions, because a swap only
            // succeeds against the exact list it was built from.
            add {
                // A plain read is enough as a starting guess: if it is stale, the CompareExchange
                // below fails and hands back the fresh value for the next pass.
                UploadPosSettingCompletedEventHandler current = this.um;
                UploadPosSettingCompletedEventHandler original;
                // Each pass rebuilds the candidate from the snapshot in original, so a retry never
                // reuses a list computed from an out-of-date value.
                do {
                    original = current;
                    // Combine returns a new delegate whose invocation list is the existing
                    // handlers followed by value, so the newest subscriber runs last; the cast is
                    // needed because Combine is declared to return Delegate.
                    UploadPosSettingCompletedEventHandler combined = ((UploadPosSettingCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    // CompareExchange stores combined only if um still references original, and in
                    // every case returns what um held just before, which is how the loop condition
                    // tells success from failure.
                    current = System.Threading.Interlocked.CompareExchange(ref this.um, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // Unsubscribes value with the same read, rebuild and compare-and-swap loop as add, so
            // an add and a remove racing on um both take effect.
            remove {
                UploadPosSettingCompletedEventHandler current = this.um;
                UploadPosSettingCompletedEventHandler original;
                do {
                    original = current;
                    // Remove takes out the last occurrence of value's invocation list; when value
                    // is the only handler the result is null, leaving um empty.
                    UploadPosSettingCompletedEventHandler removed = ((UploadPosSettingCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.um, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event UploadPosSettingsCompletedEventHandler UploadPosSettingsCompleted {
            // Worked case of contention on un: thread T1 reads list A and builds A+B; before it
            // swaps, thread T2 installs A+C. T1's CompareExchange sees A+C, not A, stores nothing
            // and returns A+C, so the loop repeats with original = A+C and finally stores A+C+B,
            // keeping both subscriptions.
            add {
                UploadPosSettingsCompletedEventHandler current = this.un;
                UploadPosSettingsCompletedEventHandler original;
                do {
                    original = current;
                    UploadPosSettingsCompletedEventHandler combined = ((UploadPosSettingsCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.un, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // If another thread subscribes while this removal is in flight, the failed exchange
            // returns the newer list and Remove is reapplied to it, so the new subscriber survives
            // the unsubscribe.
            remove {
                UploadPosSettingsCompletedEventHandler current = this.un;
                UploadPosSettingsCompletedEventHandler original;
                do {
                    original = current;
                    UploadPosSettingsCompletedEventHandler removed = ((UploadPosSettingsCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.un, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event UploadPosFuncKeysCompletedEventHandler UploadPosFuncKeysCompleted {
            // On the first subscription uo is null; Combine(null, value) simply returns value, so
            // the field then holds exactly the caller's delegate.
            add {
                UploadPosFuncKeysCompletedEventHandler current = this.uo;
                UploadPosFuncKeysCompletedEventHandler original;
                do {
                    original = current;
                    // Subscribing null changes nothing: Combine(original, null) returns original,
                    // the exchange writes back the same reference, and the loop exits after one
                    // pass.
                    UploadPosFuncKeysCompletedEventHandler combined = ((UploadPosFuncKeysCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.uo, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // Removing from an empty event has no effect, since Remove(null, value) yields null
            // and the exchange writes null over null.
            remove {
                UploadPosFuncKeysCompletedEventHandler current = this.uo;
                UploadPosFuncKeysCompletedEventHandler original;
                do {
                    original = current;
                    UploadPosFuncKeysCompletedEventHandler removed = ((UploadPosFuncKeysCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.uo, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event UploadPosFuncDiyKeysCompletedEventHandler UploadPosFuncDiyKeysCompleted {
            // Adding the same handler twice to up leaves two entries in the list, and each is
            // invoked separately; the accessor does not check for duplicates.
            add {
                UploadPosFuncDiyKeysCompletedEventHandler current = this.up;
                UploadPosFuncDiyKeysCompletedEventHandler original;
                do {
                    original = current;
                    UploadPosFuncDiyKeysCompletedEventHandler combined = ((UploadPosFuncDiyKeysCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.up, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // With handlers H1, H2, H1 in up, removing H1 drops only the trailing H1 and leaves
            // H1, H2; a second removal is needed to clear the other one.
            remove {
                UploadPosFuncDiyKeysCompletedEventHandler current = this.up;
                UploadPosFuncDiyKeysCompletedEventHandler original;
                do {
                    original = current;
                    UploadPosFuncDiyKeysCompletedEventHandler removed = ((UploadPosFuncDiyKeysCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.up, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event GetPosSettingsCompletedEventHandler GetPosSettingsCompleted {
            // The loop condition casts both sides to object so it compares references, the same
            // test CompareExchange uses. Delegate equality would treat two distinct but equal
            // lists as the same, ending the loop even though the exchange failed and the new
            // handler was never stored.
            add {
                GetPosSettingsCompletedEventHandler current = this.uq;
                GetPosSettingsCompletedEventHandler original;
                do {
                    original = current;
                    GetPosSettingsCompletedEventHandler combined = ((GetPosSettingsCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.uq, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // Removal from uq uses the same identity check, so a swap counts as done only when uq
            // really held the snapshot that Remove worked on.
            remove {
                GetPosSettingsCompletedEventHandler current = this.uq;
                GetPosSettingsCompletedEventHandler original;
                do {
                    original = current;
                    GetPosSettingsCompletedEventHandler removed = ((GetPosSettingsCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.uq, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event GetPosInfoListCompletedEventHandler GetPosInfoListCompleted {
            // No lock is taken for ur; each Combine result is a fresh immutable delegate, so a
            // thread reading ur at any moment gets either the list before this subscription or the
            // one after it.
            add {
                GetPosInfoListCompletedEventHandler current = this.ur;
                GetPosInfoListCompletedEventHandler original;
                do {
                    original = current;
                    GetPosInfoListCompletedEventHandler combined = ((GetPosInfoListCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.ur, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // Unsubscribing never alters the delegate instance already in ur; any reference to it
            // obtained earlier still lists the removed handler.
            remove {
                GetPosInfoListCompletedEventHandler current = this.ur;
                GetPosInfoListCompletedEventHandler original;
                do {
                    original = current;
                    GetPosInfoListCompletedEventHandler removed = ((GetPosInfoListCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.ur, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event GetPosSettingCompletedEventHandler GetPosSettingCompleted {
            // The number of passes grows only with contention on us: with a single thread
            // subscribing, original equals the value read on entry and the first exchange
            // succeeds.
            add {
                GetPosSettingCompletedEventHandler current = this.us;
                GetPosSettingCompletedEventHandler original;
                do {
                    original = current;
                    GetPosSettingCompletedEventHandler combined = ((GetPosSettingCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.us, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // Removing a handler that was never added to us leaves the list unchanged: Remove
            // returns original itself, the exchange writes back the same reference, and the loop
            // ends.
            remove {
                GetPosSettingCompletedEventHandler current = this.us;
                GetPosSettingCompletedEventHandler original;
                do {
                    original = current;
                    GetPosSettingCompletedEventHandler removed = ((GetPosSettingCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.us, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event UploadPosFuncKeyCompletedEventHandler UploadPosFuncKeyCompleted {
            // Handler order in ut follows the order of successful exchanges, not the order in
            // which callers entered the accessor, because a thread that loses the race appends its
            // handler after the winner's.
            add {
                UploadPosFuncKeyCompletedEventHandler current = this.ut;
                UploadPosFuncKeyCompletedEventHandler original;
                do {
                    original = current;
                    UploadPosFuncKeyCompletedEventHandler combined = ((UploadPosFuncKeyCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.ut, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // Passing null as value to remove leaves ut untouched, because Remove with a null
            // value returns the source list.
            remove {
                UploadPosFuncKeyCompletedEventHandler current = this.ut;
                UploadPosFuncKeyCompletedEventHandler original;
                do {
                    original = current;
                    UploadPosFuncKeyCompletedEventHandler removed = ((UploadPosFuncKeyCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.ut, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event GetPosFuncKeyCompletedEventHandler GetPosFuncKeyCompleted {
            // The explicit cast on the Combine result is required because Combine is declared to
            // return Delegate; both operands here are GetPosFuncKeyCompletedEventHandler or null,
            // so the result has that type too.
            add {
                GetPosFuncKeyCompletedEventHandler current = this.uu;
                GetPosFuncKeyCompletedEventHandler original;
                do {
                    original = current;
                    GetPosFuncKeyCompletedEventHandler combined = ((GetPosFuncKeyCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.uu, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // Same steps for uu: read, subtract value, exchange, and retry with the returned list
            // until the exchange confirms that uu still held original.
            remove {
                GetPosFuncKeyCompletedEventHandler current = this.uu;
                GetPosFuncKeyCompletedEventHandler original;
                do {
                    original = current;
                    GetPosFuncKeyCompletedEventHandler removed = ((GetPosFuncKeyCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.uu, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event GetPosFuncKeysCompletedEventHandler GetPosFuncKeysCompleted {
            // Subscribing a multicast delegate to uv appends its whole invocation list, so a value
            // holding P and Q turns a list A into A, P, Q.
            add {
                GetPosFuncKeysCompletedEventHandler current = this.uv;
                GetPosFuncKeysCompletedEventHandler original;
                do {
                    original = current;
                    GetPosFuncKeysCompletedEventHandler combined = ((GetPosFuncKeysCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.uv, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // Removal of a multicast value works only on a matching run: from A, P, Q, removing
            // P+Q gives A, while removing Q+P finds no such run and leaves the list as it was.
            remove {
                GetPosFuncKeysCompletedEventHandler current = this.uv;
                GetPosFuncKeysCompletedEventHandler original;
                do {
                    original = current;
                    GetPosFuncKeysCompletedEventHandler removed = ((GetPosFuncKeysCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.uv, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event GetFuncDiyKeysCompletedEventHandler GetFuncDiyKeysCompleted {
            // Subscriptions to uw from several threads are all kept; a caller that loses a race
            // pays an extra pass instead of blocking.
            add {
                GetFuncDiyKeysCompletedEventHandler current = this.uw;
                GetFuncDiyKeysCompletedEventHandler original;
                do {
                    original = current;
                    GetFuncDiyKeysCompletedEventHandler combined = ((GetFuncDiyKeysCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.uw, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // A remove racing with an add on uw is resolved by whichever exchange lands second,
            // which recomputes from the first one's result, so neither change is lost.
            remove {
                GetFuncDiyKeysCompletedEventHandler current = this.uw;
                GetFuncDiyKeysCompletedEventHandler original;
                do {
                    original = current;
                    GetFuncDiyKeysCompletedEventHandler removed = ((GetFuncDiyKeysCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.uw, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event UploadPosPluKeysCompletedEventHandler UploadPosPluKeysCompleted {
            // A pass on ux fails only when another thread's exchange on ux has just succeeded, so
            // some caller makes progress on every failed pass even if one caller retries several
            // times.
            add {
                UploadPosPluKeysCompletedEventHandler current = this.ux;
                UploadPosPluKeysCompletedEventHandler original;
                do {
                    original = current;
                    UploadPosPluKeysCompletedEventHandler combined = ((UploadPosPluKeysCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.ux, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // Unsubscribing from ux mirrors subscribing; only Remove takes the place of Combine in
            // building the candidate list.
            remove {
                UploadPosPluKeysCompletedEventHandler current = this.ux;
                UploadPosPluKeysCompletedEventHandler original;
                do {
                    original = current;
                    UploadPosPluKeysCompletedEventHandler removed = ((UploadPosPluKeysCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.ux, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event UploadPosPluKeyCompletedEventHandler UploadPosPluKeyCompleted {
            // Worked case for uy: the event is empty and a thread subscribes H; Combine(null, H)
            // is H, CompareExchange finds null equal to original, stores H and returns null, and
            // the loop exits since current and original are both null.
            add {
                UploadPosPluKeyCompletedEventHandler current = this.uy;
                UploadPosPluKeyCompletedEventHandler original;
                do {
                    original = current;
                    UploadPosPluKeyCompletedEventHandler combined = ((UploadPosPluKeyCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.uy, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // Removing H again from uy: Remove(H, H) returns null, which is stored, returning the
            // event to its empty state.
            remove {
                UploadPosPluKeyCompletedEventHandler current = this.uy;
                UploadPosPluKeyCompletedEventHandler original;
                do {
                    original = current;
                    UploadPosPluKeyCompletedEventHandler removed = ((UploadPosPluKeyCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.uy, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event GetPosPluKeysCompletedEventHandler GetPosPluKeysCompleted {
            // Each successful pass on uz publishes a delegate built entirely before the exchange,
            // so no thread can see the candidate while it is being assembled.
            add {
                GetPosPluKeysCompletedEventHandler current = this.uz;
                GetPosPluKeysCompletedEventHandler original;
                do {
                    original = current;
                    GetPosPluKeysCompletedEventHandler combined = ((GetPosPluKeysCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.uz, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // Remove on uz matches handlers by delegate equality, that is by target and method, so
            // a different delegate instance wrapping the same method on the same object still
            // unsubscribes.
            remove {
                GetPosPluKeysCompletedEventHandler current = this.uz;
                GetPosPluKeysCompletedEventHandler original;
                do {
                    original = current;
                    GetPosPluKeysCompletedEventHandler removed = ((GetPosPluKeysCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.uz, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event GetPosPluKeyCompletedEventHandler GetPosPluKeyCompleted {
            // Subscribing to va invokes no handler; it only changes which delegates va holds.
            add {
                GetPosPluKeyCompletedEventHandler current = this.va;
                GetPosPluKeyCompletedEventHandler original;
                do {
                    original = current;
                    GetPosPluKeyCompletedEventHandler combined = ((GetPosPluKeyCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.va, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // If two threads remove the same handler from va at once, the second, after retrying,
            // applies Remove to the already reduced list, taking out a further matching entry if
            // one exists and otherwise leaving the list unchanged.
            remove {
                GetPosPluKeyCompletedEventHandler current = this.va;
                GetPosPluKeyCompletedEventHandler original;
                do {
                    original = current;
                    GetPosPluKeyCompletedEventHandler removed = ((GetPosPluKeyCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.va, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event GetMaxSaleflowCompletedEventHandler GetMaxSaleflowCompleted {
            // This accessor touches only vb, as each accessor here touches only its own field, so
            // subscriptions to GetMaxSaleflowCompleted never contend with those of the other
            // events.
            add {
                GetMaxSaleflowCompletedEventHandler current = this.vb;
                GetMaxSaleflowCompletedEventHandler original;
                do {
                    original = current;
                    GetMaxSaleflowCompletedEventHandler combined = ((GetMaxSaleflowCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.vb, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // The remove on vb exits on the first pass whenever no other thread changed vb after
            // the initial read.
            remove {
                GetMaxSaleflowCompletedEventHandler current = this.vb;
                GetMaxSaleflowCompletedEventHandler original;
                do {
                    original = current;
                    GetMaxSaleflowCompletedEventHandler removed = ((GetMaxSaleflowCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.vb, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event GetPosListCompletedEventHandler GetPosListCompleted {
            // vc is read once before the loop; later passes take their snapshot from the value
            // CompareExchange returned, so the field needs no second read.
            add {
                GetPosListCompletedEventHandler current = this.vc;
                GetPosListCompletedEventHandler original;
                do {
                    original = current;
                    GetPosListCompletedEventHandler combined = ((GetPosListCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.vc, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // The loop compares with original rather than with the value first read, so a retry is
            // judged against the snapshot Remove actually used.
            remove {
                GetPosListCompletedEventHandler current = this.vc;
                GetPosListCompletedEventHandler original;
                do {
                    original = current;
                    GetPosListCompletedEventHandler removed = ((GetPosListCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.vc, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event GetBranchListCompletedEventHandler GetBranchListCompleted {
            // Subscribers of GetBranchListCompleted accumulate in vd in the order their exchanges
            // succeed; each added handler stays until a matching remove takes it out.
            add {
                GetBranchListCompletedEventHandler current = this.vd;
                GetBranchListCompletedEventHandler original;
                do {
                    original = current;
                    GetBranchListCompletedEventHandler combined = ((GetBranchListCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.vd, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // A removal on vd that finds the list already emptied by another thread computes null
            // and stores null, so repeated unsubscription has no further effect.
            remove {
                GetBranchListCompletedEventHandler current = this.vd;
                GetBranchListCompletedEventHandler original;
                do {
                    original = current;
                    GetBranchListCompletedEventHandler removed = ((GetBranchListCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.vd, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event GetMacAddrCompletedEventHandler GetMacAddrCompleted {
            // Adding to ve follows the same compare-and-swap loop; the object casts keep the exit
            // test an identity check rather than delegate value equality.
            add {
                GetMacAddrCompletedEventHandler current = this.ve;
                GetMacAddrCompletedEventHandler original;
                do {
                    original = current;
                    GetMacAddrCompletedEventHandler combined = ((GetMacAddrCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.ve, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // The remove on ve may need several passes under contention, each recomputed from the
            // latest list returned by the exchange.
            remove {
                GetMacAddrCompletedEventHandler current = this.ve;
                GetMacAddrCompletedEventHandler original;
                do {
                    original = current;
                    GetMacAddrCompletedEventHandler removed = ((GetMacAddrCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.ve, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event GetOtherPosMacCompletedEventHandler GetOtherPosMacCompleted {
            // For vf, a subscribe that loses a race neither throws nor blocks; it rebuilds its
            // list on the newer value and tries again.
            add {
                GetOtherPosMacCompletedEventHandler current = this.vf;
                GetOtherPosMacCompletedEventHandler original;
                do {
                    original = current;
                    GetOtherPosMacCompletedEventHandler combined = ((GetOtherPosMacCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.vf, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // When value appears once in vf, the stored list after this loop is the prior list
            // minus that entry, with the other handlers in their previous order.
            remove {
                GetOtherPosMacCompletedEventHandler current = this.vf;
                GetOtherPosMacCompletedEventHandler original;
                do {
                    original = current;
                    GetOtherPosMacCompletedEventHandler removed = ((GetOtherPosMacCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.vf, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event UpdatePosMacCompletedEventHandler UpdatePosMacCompleted {
            // The combined delegate for vg is discarded whenever the exchange fails, since it was
            // built from a list that is no longer current.
            add {
                UpdatePosMacCompletedEventHandler current = this.vg;
                UpdatePosMacCompletedEventHandler original;
                do {
                    original = current;
                    UpdatePosMacCompletedEventHandler combined = ((UpdatePosMacCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.vg, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // Likewise the candidate built by Remove for vg is dropped on failure and rebuilt from
            // the list the exchange returned.
            remove {
                UpdatePosMacCompletedEventHandler current = this.vg;
                UpdatePosMacCompletedEventHandler original;
                do {
                    original = current;
                    UpdatePosMacCompletedEventHandler removed = ((UpdatePosMacCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.vg, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event CheckPosInfoCompletedEventHandler CheckPosInfoCompleted {
            // With n handlers already in vh, each uncontended subscription builds one new list of
            // n+1 entries and performs one exchange.
            add {
                CheckPosInfoCompletedEventHandler current = this.vh;
                CheckPosInfoCompletedEventHandler original;
                do {
                    original = current;
                    CheckPosInfoCompletedEventHandler combined = ((CheckPosInfoCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.vh, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // Removing from a list of n entries in vh builds one of n-1, or returns the same list
            // if value is not found.
            remove {
                CheckPosInfoCompletedEventHandler current = this.vh;
                CheckPosInfoCompletedEventHandler original;
                do {
                    original = current;
                    CheckPosInfoCompletedEventHandler removed = ((CheckPosInfoCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.vh, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event GetPosVersionCompletedEventHandler GetPosVersionCompleted {
            // Subscribing the same delegate instance to vi from two threads at once stores it
            // twice; both exchanges succeed in turn, the second built on the first one's result.
            add {
                GetPosVersionCompletedEventHandler current = this.vi;
                GetPosVersionCompletedEventHandler original;
                do {
                    original = current;
                    GetPosVersionCompletedEventHandler combined = ((GetPosVersionCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.vi, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // Unsubscribing from vi has no effect when value was never added, and in that case
            // finishes in a single uncontended pass.
            remove {
                GetPosVersionCompletedEventHandler current = this.vi;
                GetPosVersionCompletedEventHandler original;
                do {
                    original = current;
                    GetPosVersionCompletedEventHandler removed = ((GetPosVersionCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.vi, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event GetPosVersionByFrameworkCompletedEventHandler GetPosVersionByFrameworkCompleted {
            // vj gets its own copy of the loop because CompareExchange and the casts need the
            // exact handler type of GetPosVersionByFrameworkCompleted.
            add {
                GetPosVersionByFrameworkCompletedEventHandler current = this.vj;
                GetPosVersionByFrameworkCompletedEventHandler original;
                do {
                    original = current;
                    GetPosVersionByFrameworkCompletedEventHandler combined = ((GetPosVersionByFrameworkCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.vj, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // On exit from this loop vj holds the list with value removed, whatever other changes
            // other threads made to vj meanwhile.
            remove {
                GetPosVersionByFrameworkCompletedEventHandler current = this.vj;
                GetPosVersionByFrameworkCompletedEventHandler original;
                do {
                    original = current;
                    GetPosVersionByFrameworkCompletedEventHandler removed = ((GetPosVersionByFrameworkCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.vj, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event CheckPosInfoByEvmetorWebCompletedEventHandler CheckPosInfoByEvmetorWebCompleted {
            // Worked case for vk: with handlers A and B subscribed, a third subscribe of C stores
            // A, B, C, and a later raise of that list would call them in that order.
            add {
                CheckPosInfoByEvmetorWebCompletedEventHandler current = this.vk;
                CheckPosInfoByEvmetorWebCompletedEventHandler original;
                do {
                    original = current;
                    CheckPosInfoByEvmetorWebCompletedEventHandler combined = ((CheckPosInfoByEvmetorWebCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.vk, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // Removing B from A, B, C in vk leaves A, C; an intermediate list without A or C is
            // never stored.
            remove {
                CheckPosInfoByEvmetorWebCompletedEventHandler current = this.vk;
                CheckPosInfoByEvmetorWebCompletedEventHandler original;
                do {
                    original = current;
                    CheckPosInfoByEvmetorWebCompletedEventHandler removed = ((CheckPosInfoByEvmetorWebCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.vk, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event UpdatePosMacByEvmetorWebCompletedEventHandler UpdatePosMacByEvmetorWebCompleted {
            // Concurrent adds to vl from N threads end with all N handlers present, though their
            // order depends on which exchanges win.
            add {
                UpdatePosMacByEvmetorWebCompletedEventHandler current = this.vl;
                UpdatePosMacByEvmetorWebCompletedEventHandler original;
                do {
                    original = current;
                    UpdatePosMacByEvmetorWebCompletedEventHandler combined = ((UpdatePosMacByEvmetorWebCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.vl, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // The remove on vl reads vl once and then relies only on the exchange result, so its
            // loop touches the field just through CompareExchange after entry.
            remove {
                UpdatePosMacByEvmetorWebCompletedEventHandler current = this.vl;
                UpdatePosMacByEvmetorWebCompletedEventHandler original;
                do {
                    original = current;
                    UpdatePosMacByEvmetorWebCompletedEventHandler removed = ((UpdatePosMacByEvmetorWebCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.vl, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
        /// <remarks/>
        public event GetPosFileListsCompletedEventHandler GetPosFileListsCompleted {
            // The last event, GetPosFileListsCompleted, uses the same lock-free subscribe loop on
            // vm as all the others.
            add {
                GetPosFileListsCompletedEventHandler current = this.vm;
                GetPosFileListsCompletedEventHandler original;
                do {
                    original = current;
                    GetPosFileListsCompletedEventHandler combined = ((GetPosFileListsCompletedEventHandler)(System.Delegate.Combine(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.vm, combined, original);
                } while (((object)(current)) != ((object)(original)));
            }
            // Unsubscribing from vm ends once CompareExchange reports that vm still referenced
            // original, meaning the list without value is now stored.
            remove {
                GetPosFileListsCompletedEventHandler current = this.vm;
                GetPosFileListsCompletedEventHandler original;
                do {
                    original = current;
                    GetPosFileListsCompletedEventHandler removed = ((GetPosFileListsCompletedEventHandler)(System.Delegate.Remove(original, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.vm, removed, original);
                } while (((object)(current)) != ((object)(original)));
            }
        }
    }
}
