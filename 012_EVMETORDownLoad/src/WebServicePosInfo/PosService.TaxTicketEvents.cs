/*
 * Gives PosService a set of completion events, each stored in its own delegate member, so that any
 * thread can subscribe or unsubscribe without a lock. Every add accessor takes a snapshot of the
 * member, builds a new invocation list from it with Delegate.Combine, and then calls
 * Interlocked.CompareExchange. That call publishes the new list only if the member still refers to
 * the snapshot. Every remove accessor does the same with Delegate.Remove. A failed exchange loops
 * with a fresh snapshot, so concurrent changes are never lost. The accessors only swap whole
 * delegates and never raise an event.
 */
namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    public partial class PosService {

        #region
        /// <summary>
        /// Subscriptions to this event are stored in hk. The accessors below replace hk with a new
        /// delegate object and never change the one already stored. This works because delegate
        /// invocation lists are immutable.
        /// </summary>
        public event GetSaleFlowByVipsCompletedEventHandler GetSaleFlowByVipsCompleted {
            add {
                // Inside the accessor this local hides the event of the same name, so the name
                // here means the snapshot of hk, not the event. The second local holds the
                // candidate list built from that snapshot.
                GetSaleFlowByVipsCompletedEventHandler GetSaleFlowByVipsCompleted;
                GetSaleFlowByVipsCompletedEventHandler GetSaleFlowByVipsCompleted1;
                // CompareExchange writes the candidate into hk only if hk still refers to the
                // snapshot, and it returns whatever hk held before. If that differs from the
                // snapshot, another thread changed hk during this pass, and the loop runs again.
                // Example: this thread reads [A] and builds [A,B], but another thread publishes
                // [A,C] first. The exchange returns [A,C] and writes nothing, and the next pass
                // builds [A,C,B] and succeeds.
                do {
                    // Rereading hk on every pass is what makes a retry build on the list the
                    // winning thread published. Reading it once outside the loop would make each
                    // retry repeat the failed exchange.
                    GetSaleFlowByVipsCompleted = this.hk;
                    // Combine returns a new delegate and leaves the snapshot untouched. With hk
                    // null and value A the result is just A; with hk [A] and value B it is [A,B],
                    // so the invocation list keeps subscription order. A null value returns the
                    // snapshot itself, and the exchange then stores that same reference back.
                    GetSaleFlowByVipsCompleted1 = ( GetSaleFlowByVipsCompletedEventHandler)(System.Delegate.Combine(GetSaleFlowByVipsCompleted, value));
                } while (( (object)(System.Threading.Interlocked.CompareExchange(ref  this.hk, GetSaleFlowByVipsCompleted1, GetSaleFlowByVipsCompleted))) !=  (GetSaleFlowByVipsCompleted));
            }
            // Removing uses the same retry loop as adding. An unsubscribe that races with a
            // subscribe on another thread therefore cannot wipe out the handler the other thread
            // just added.
            remove {
                GetSaleFlowByVipsCompletedEventHandler GetSaleFlowByVipsCompleted;
                GetSaleFlowByVipsCompletedEventHandler GetSaleFlowByVipsCompleted1;
                do {
                    GetSaleFlowByVipsCompleted = this.hk;
                    // Delegate.Remove drops the last occurrence of value's invocation list from
                    // the snapshot, so removing A from [A,B,A] gives [A,B]. If value is absent,
                    // the snapshot comes back unchanged. Removing the only handler yields null,
                    // which leaves hk empty.
                    GetSaleFlowByVipsCompleted1 = ( GetSaleFlowByVipsCompletedEventHandler)(System.Delegate.Remove(GetSaleFlowByVipsCompleted, value));
                } while (( (object)(System.Threading.Interlocked.CompareExchange(ref  this.hk, GetSaleFlowByVipsCompleted1, GetSaleFlowByVipsCompleted))) !=  (GetSaleFlowByVipsCompleted));
            }
        }
        
        /// <summary>
        /// Stored in hl and updated by the same lock-free pattern. Because each event has its own
        /// member, contention on one event never forces retries on another.
        /// </summary>
        public event GetSaleFlowByKZVipsCompletedEventHandler GetSaleFlowByKZVipsCompleted {
            add {
                GetSaleFlowByKZVipsCompletedEventHandler GetSaleFlowByKZVipsCompleted;
                GetSaleFlowByKZVipsCompletedEventHandler GetSaleFlowByKZVipsCompleted1;
                do {
                    // The loop's exit test casts the value returned by the exchange to object.
                    // That makes the test a reference comparison, which is the same test
                    // CompareExchange used. The delegate type's own equality compares invocation
                    // lists by value, so it could judge a different but equal list to match.
                    GetSaleFlowByKZVipsCompleted = this.hl;
                    // Combine is declared to return Delegate, hence the cast back to the handler
                    // type. The snapshot and value always share this handler type here, so Combine
                    // cannot fail the way it does when mixing delegate types.
                    GetSaleFlowByKZVipsCompleted1 = (GetSaleFlowByKZVipsCompletedEventHandler)(System.Delegate.Combine(GetSaleFlowByKZVipsCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange( ref this.hl, GetSaleFlowByKZVipsCompleted1, GetSaleFlowByKZVipsCompleted)) !=  (GetSaleFlowByKZVipsCompleted));
            }
            remove {
                GetSaleFlowByKZVipsCompletedEventHandler GetSaleFlowByKZVipsCompleted;
                GetSaleFlowByKZVipsCompletedEventHandler GetSaleFlowByKZVipsCompleted1;
                do {
                    GetSaleFlowByKZVipsCompleted = this.hl;
                    // A null value makes Remove return the snapshot unchanged, so unsubscribing
                    // null exits after one pass with hl as it was.
                    GetSaleFlowByKZVipsCompleted1 = (GetSaleFlowByKZVipsCompletedEventHandler)(System.Delegate.Remove(GetSaleFlowByKZVipsCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.hl, GetSaleFlowByKZVipsCompleted1, GetSaleFlowByKZVipsCompleted)) !=
                    (GetSaleFlowByKZVipsCompleted));
            }
        }
        
        /// <summary>
        /// Stored in hm.
        /// </summary>
        public event GetSaleFlowByFlowCompletedEventHandler GetSaleFlowByFlowCompleted {
            add {
                GetSaleFlowByFlowCompletedEventHandler GetSaleFlowByFlowCompleted;
                GetSaleFlowByFlowCompletedEventHandler GetSaleFlowByFlowCompleted1;
                // If another thread replaces hm and then restores the very same reference before
                // this exchange, the exchange still succeeds. That is harmless, because the
                // snapshot object is immutable and still describes hm exactly.
                do {
                    GetSaleFlowByFlowCompleted = this.hm;
                    // Adding the same handler twice yields a list such as [A,A], and the handler
                    // appears twice in that list. One later remove takes out only one copy.
                    GetSaleFlowByFlowCompleted1 = (GetSaleFlowByFlowCompletedEventHandler)(System.Delegate.Combine(GetSaleFlowByFlowCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.hm, GetSaleFlowByFlowCompleted1, GetSaleFlowByFlowCompleted)) != (GetSaleFlowByFlowCompleted));
            }
            remove {
                GetSaleFlowByFlowCompletedEventHandler GetSaleFlowByFlowCompleted;
                GetSaleFlowByFlowCompletedEventHandler GetSaleFlowByFlowCompleted1;
                do {
                    // When hm is already null, Remove returns null. The exchange then compares
                    // null with null and writes null, so the loop ends after one pass with nothing
                    // changed.
                    GetSaleFlowByFlowCompleted = this.hm;
                    GetSaleFlowByFlowCompleted1 = (GetSaleFlowByFlowCompletedEventHandler)(System.Delegate.Remove(GetSaleFlowByFlowCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange( ref this.hm, GetSaleFlowByFlowCompleted1, GetSaleFlowByFlowCompleted)) !=
                    (GetSaleFlowByFlowCompleted));
            }
        }
        
        /// <summary>
        /// Stored in hn; the add and remove accessors below differ only in whether the candidate
        /// comes from Combine or Remove.
        /// </summary>
        public event GetTaxTicketSetCompletedEventHandler GetTaxTicketSetCompleted {
            add {
                GetTaxTicketSetCompletedEventHandler GetTaxTicketSetCompleted;
                GetTaxTicketSetCompletedEventHandler GetTaxTicketSetCompleted1;
                // The loop is lock-free rather than wait-free. A pass fails only because some
                // other thread's exchange succeeded, so the group as a whole makes progress, but
                // one thread may retry several times under heavy contention.
                do {
                    GetTaxTicketSetCompleted = this.hn;
                    // If value is itself a multicast delegate such as [B,C], Combine appends both
                    // entries. A snapshot of [A] becomes [A,B,C].
                    GetTaxTicketSetCompleted1 = (GetTaxTicketSetCompletedEventHandler)(System.Delegate.Combine(GetTaxTicketSetCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.hn,
                    GetTaxTicketSetCompleted1, GetTaxTicketSetCompleted)) !=
                    (GetTaxTicketSetCompleted));
            }
            remove {
                GetTaxTicketSetCompletedEventHandler GetTaxTicketSetCompleted;
                GetTaxTicketSetCompletedEventHandler GetTaxTicketSetCompleted1;
                do {
                    GetTaxTicketSetCompleted = this.hn;
                    // Remove with a multicast value removes it only as a contiguous run. Removing
                    // [A,B] from [A,B,C] gives [C], but removing [A,C] from [A,B,C] finds no such
                    // run and returns [A,B,C] unchanged.
                    GetTaxTicketSetCompleted1 = (GetTaxTicketSetCompletedEventHandler)(System.Delegate.Remove(GetTaxTicketSetCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange( ref this.hn, GetTaxTicketSetCompleted1, GetTaxTicketSetCompleted)) !=
                    (GetTaxTicketSetCompleted));
            }
        }
        
        /// <summary>
        /// Stored in ho. Any code that already read the earlier value of ho keeps the old list,
        /// since published delegates are never modified, only replaced.
        /// </summary>
        public event TaxTicketCreateCompletedEventHandler TaxTicketCreateCompleted {
            add {
                TaxTicketCreateCompletedEventHandler TaxTicketCreateCompleted;
                TaxTicketCreateCompletedEventHandler TaxTicketCreateCompleted1;
                do {
                    // The snapshot must be taken before the candidate is built, because it serves
                    // both as the input to Combine and as the comparand that detects a concurrent
                    // change.
                    TaxTicketCreateCompleted = this.ho;
                    TaxTicketCreateCompleted1 = (TaxTicketCreateCompletedEventHandler)(System.Delegate.Combine(TaxTicketCreateCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.ho,
                    TaxTicketCreateCompleted1, TaxTicketCreateCompleted)) !=
                    (TaxTicketCreateCompleted));
            }
            remove {
                TaxTicketCreateCompletedEventHandler TaxTicketCreateCompleted;
                TaxTicketCreateCompletedEventHandler TaxTicketCreateCompleted1;
                do {
                    TaxTicketCreateCompleted = this.ho;
                    // Example: ho holds [A,B] and two threads remove A and B at once. One exchange
                    // wins with [B] or [A]; the other sees a changed ho, retries on the new list,
                    // and ends with null.
                    TaxTicketCreateCompleted1 = (TaxTicketCreateCompletedEventHandler)(System.Delegate.Remove(TaxTicketCreateCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange( ref this.ho, TaxTicketCreateCompleted1, TaxTicketCreateCompleted)) !=
                    (TaxTicketCreateCompleted));
            }
        }
        
        /// <summary>
        /// Stored in hp.
        /// </summary>
        public event TaxTicketDestroyCompletedEventHandler TaxTicketDestroyCompleted {
            add {
                TaxTicketDestroyCompletedEventHandler TaxTicketDestroyCompleted;
                TaxTicketDestroyCompletedEventHandler TaxTicketDestroyCompleted1;
                do {
                    // Keeping the snapshot in a local is required. If the exchange compared
                    // against a fresh read of hp instead, a change made by another thread between
                    // the read and the exchange would go unnoticed and be overwritten.
                    TaxTicketDestroyCompleted = this.hp;
                    TaxTicketDestroyCompleted1 = (TaxTicketDestroyCompletedEventHandler)(System.Delegate.Combine(TaxTicketDestroyCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.hp,
                    TaxTicketDestroyCompleted1, TaxTicketDestroyCompleted)) !=
                    (TaxTicketDestroyCompleted));
            }
            remove {
                TaxTicketDestroyCompletedEventHandler TaxTicketDestroyCompleted;
                TaxTicketDestroyCompletedEventHandler TaxTicketDestroyCompleted1;
                do {
                    TaxTicketDestroyCompleted = this.hp;
                    // Removing a handler that was never added returns the snapshot as is. The
                    // exchange writes the same reference back and the loop ends, so no error is
                    // raised for an unknown handler.
                    TaxTicketDestroyCompleted1 = (TaxTicketDestroyCompletedEventHandler)(System.Delegate.Remove(TaxTicketDestroyCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange( ref this.hp, TaxTicketDestroyCompleted1,
                    TaxTicketDestroyCompleted)) !=
                    (TaxTicketDestroyCompleted));
            }
        }
        
        /// <summary>
        /// Stored in hq.
        /// </summary>
        public event TaxTicketUpdatePrintTimesCompletedEventHandler TaxTicketUpdatePrintTimesCompleted {
            add {
                TaxTicketUpdatePrintTimesCompletedEventHandler TaxTicketUpdatePrintTimesCompleted;
                TaxTicketUpdatePrintTimesCompletedEventHandler TaxTicketUpdatePrintTimesCompleted1;
                // The first pass usually succeeds. A second pass happens only when another thread
                // changed hq between this thread's read and its exchange.
                do {
                    TaxTicketUpdatePrintTimesCompleted = this.hq;
                    TaxTicketUpdatePrintTimesCompleted1 = (TaxTicketUpdatePrintTimesCompletedEventHandler)(System.Delegate.Combine(TaxTicketUpdatePrintTimesCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.hq,
                    TaxTicketUpdatePrintTimesCompleted1, TaxTicketUpdatePrintTimesCompleted)) !=
                    (TaxTicketUpdatePrintTimesCompleted));
            }
            remove {
                TaxTicketUpdatePrintTimesCompletedEventHandler TaxTicketUpdatePrintTimesCompleted;
                TaxTicketUpdatePrintTimesCompletedEventHandler TaxTicketUpdatePrintTimesCompleted1;
                do {
                    TaxTicketUpdatePrintTimesCompleted = this.hq;
                    // For duplicate subscriptions [A,B,A], one remove of A leaves [A,B]. The copy
                    // removed is the later one, so the surviving A keeps its earlier position.
                    TaxTicketUpdatePrintTimesCompleted1 = (TaxTicketUpdatePrintTimesCompletedEventHandler)(System.Delegate.Remove(TaxTicketUpdatePrintTimesCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.hq,
                    TaxTicketUpdatePrintTimesCompleted1, TaxTicketUpdatePrintTimesCompleted)) !=
                    (TaxTicketUpdatePrintTimesCompleted));
            }
        }
        
        /// <summary>
        /// Stored in hr; subscribe and unsubscribe can be called from any thread in any order.
        /// </summary>
        public event TaxTicketCountByFlowNoCompletedEventHandler TaxTicketCountByFlowNoCompleted {
            add {
                TaxTicketCountByFlowNoCompletedEventHandler TaxTicketCountByFlowNoCompleted;
                TaxTicketCountByFlowNoCompletedEventHandler TaxTicketCountByFlowNoCompleted1;
                do {
                    // When hr is null and several threads add at once, only one exchange against
                    // null can win. The others retry on the list that thread published, so each
                    // handler ends up in hr exactly once.
                    TaxTicketCountByFlowNoCompleted = this.hr;
                    TaxTicketCountByFlowNoCompleted1 = (TaxTicketCountByFlowNoCompletedEventHandler)(System.Delegate.Combine(TaxTicketCountByFlowNoCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.hr,
                    TaxTicketCountByFlowNoCompleted1, TaxTicketCountByFlowNoCompleted)) !=
                    (TaxTicketCountByFlowNoCompleted));
            }
            remove {
                TaxTicketCountByFlowNoCompletedEventHandler TaxTicketCountByFlowNoCompleted;
                TaxTicketCountByFlowNoCompletedEventHandler TaxTicketCountByFlowNoCompleted1;
                do {
                    TaxTicketCountByFlowNoCompleted = this.hr;
                    // When value equals the whole list, as in removing [A,B] from [A,B], Remove
                    // returns null rather than an empty delegate. Later readers of hr therefore
                    // see null whenever no subscriber remains.
                    TaxTicketCountByFlowNoCompleted1 = (TaxTicketCountByFlowNoCompletedEventHandler)(System.Delegate.Remove(TaxTicketCountByFlowNoCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.hr,
                    TaxTicketCountByFlowNoCompleted1, TaxTicketCountByFlowNoCompleted)) !=
                    (TaxTicketCountByFlowNoCompleted));
            }
        }
        
        /// <summary>
        /// Stored in hs.
        /// </summary>
        public event FindByFlowNoCompletedEventHandler FindByFlowNoCompleted {
            add {
                FindByFlowNoCompletedEventHandler FindByFlowNoCompleted;
                FindByFlowNoCompletedEventHandler FindByFlowNoCompleted1;
                do {
                    // Only the reference in hs is read here. The combined list is built from the
                    // snapshot, so concurrent writers never see a half-built list in hs.
                    FindByFlowNoCompleted = this.hs;
                    FindByFlowNoCompleted1 = (FindByFlowNoCompletedEventHandler)(System.Delegate.Combine(FindByFlowNoCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.hs,
                    FindByFlowNoCompleted1, FindByFlowNoCompleted)) !=
                    (FindByFlowNoCompleted));
            }
            remove {
                FindByFlowNoCompletedEventHandler FindByFlowNoCompleted;
                FindByFlowNoCompletedEventHandler FindByFlowNoCompleted1;
                do {
                    FindByFlowNoCompleted = this.hs;
                    // The cast after Remove is needed for the same reason as after Combine. The
                    // result is typed Delegate and may be null, and casting null to the handler
                    // type is allowed.
                    FindByFlowNoCompleted1 = (FindByFlowNoCompletedEventHandler)(System.Delegate.Remove(FindByFlowNoCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange( ref this.hs, FindByFlowNoCompleted1,
                    FindByFlowNoCompleted)) !=
                    (FindByFlowNoCompleted));
            }
        }
        
        /// <summary>
        /// Stored in ht.
        /// </summary>
        public event FindUnDestroyByKeyCompletedEventHandler FindUnDestroyByKeyCompleted {
            add {
                FindUnDestroyByKeyCompletedEventHandler FindUnDestroyByKeyCompleted;
                FindUnDestroyByKeyCompletedEventHandler FindUnDestroyByKeyCompleted1;
                do {
                    FindUnDestroyByKeyCompleted = this.ht;
                    // Example: with ht null, adding A gives A, then adding B gives [A,B]. Each
                    // step publishes a distinct delegate object.
                    FindUnDestroyByKeyCompleted1 = (FindUnDestroyByKeyCompletedEventHandler)(System.Delegate.Combine(FindUnDestroyByKeyCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.ht,
                    FindUnDestroyByKeyCompleted1, FindUnDestroyByKeyCompleted)) !=
                    (FindUnDestroyByKeyCompleted));
            }
            remove {
                FindUnDestroyByKeyCompletedEventHandler FindUnDestroyByKeyCompleted;
                FindUnDestroyByKeyCompletedEventHandler FindUnDestroyByKeyCompleted1;
                do {
                    FindUnDestroyByKeyCompleted = this.ht;
                    // Removing B from [A,B] gives the single delegate A, not a one-element
                    // wrapper. ht then holds A directly.
                    FindUnDestroyByKeyCompleted1 = (FindUnDestroyByKeyCompletedEventHandler)(System.Delegate.Remove(FindUnDestroyByKeyCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.ht,
                    FindUnDestroyByKeyCompleted1, FindUnDestroyByKeyCompleted)) !=
                    (FindUnDestroyByKeyCompleted));
            }
        }
        
        /// <summary>
        /// Stored in hu.
        /// </summary>
        public event FindDestroyByKeyCompletedEventHandler FindDestroyByKeyCompleted {
            add {
                FindDestroyByKeyCompletedEventHandler FindDestroyByKeyCompleted;
                FindDestroyByKeyCompletedEventHandler FindDestroyByKeyCompleted1;
                do {
                    FindDestroyByKeyCompleted = this.hu;
                    // A thread that loses the race does not block. It rebuilds the candidate from
                    // the value the exchange reported through the next read of hu, then tries
                    // again.
                    FindDestroyByKeyCompleted1 = (FindDestroyByKeyCompletedEventHandler)(System.Delegate.Combine(FindDestroyByKeyCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.hu,
                    FindDestroyByKeyCompleted1, FindDestroyByKeyCompleted)) !=
                    (FindDestroyByKeyCompleted));
            }
            remove {
                FindDestroyByKeyCompletedEventHandler FindDestroyByKeyCompleted;
                FindDestroyByKeyCompletedEventHandler FindDestroyByKeyCompleted1;
                do {
                    FindDestroyByKeyCompleted = this.hu;
                    // Unsubscribing inside a handler while another thread subscribes is covered by
                    // the same loop. Neither change can undo the other.
                    FindDestroyByKeyCompleted1 = (FindDestroyByKeyCompletedEventHandler)(System.Delegate.Remove(FindDestroyByKeyCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.hu,
                    FindDestroyByKeyCompleted1, FindDestroyByKeyCompleted)) !=
                    (FindDestroyByKeyCompleted));
            }
        }
        
        /// <summary>
        /// Stored in hv.
        /// </summary>
        public event TaxTicketFirstOrDefaultCompletedEventHandler TaxTicketFirstOrDefaultCompleted {
            add {
                TaxTicketFirstOrDefaultCompletedEventHandler TaxTicketFirstOrDefaultCompleted;
                TaxTicketFirstOrDefaultCompletedEventHandler TaxTicketFirstOrDefaultCompleted1;
                do {
                    TaxTicketFirstOrDefaultCompleted = this.hv;
                    // Combine never alters its arguments, so a failed exchange leaves nothing to
                    // undo. The unused candidate is simply dropped on the next pass.
                    TaxTicketFirstOrDefaultCompleted1 = (TaxTicketFirstOrDefaultCompletedEventHandler)(System.Delegate.Combine(TaxTicketFirstOrDefaultCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.hv,
                    TaxTicketFirstOrDefaultCompleted1, TaxTicketFirstOrDefaultCompleted)) !=
                    (TaxTicketFirstOrDefaultCompleted));
            }
            remove {
                TaxTicketFirstOrDefaultCompletedEventHandler TaxTicketFirstOrDefaultCompleted;
                TaxTicketFirstOrDefaultCompletedEventHandler TaxTicketFirstOrDefaultCompleted1;
                do {
                    TaxTicketFirstOrDefaultCompleted = this.hv;
                    // If hv is [A] and another thread adds B before this remove of A is exchanged,
                    // the retry works on [A,B] and publishes [B]. The concurrent subscription
                    // survives.
                    TaxTicketFirstOrDefaultCompleted1 = (TaxTicketFirstOrDefaultCompletedEventHandler)(System.Delegate.Remove(TaxTicketFirstOrDefaultCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.hv,
                    TaxTicketFirstOrDefaultCompleted1, TaxTicketFirstOrDefaultCompleted)) !=
                    (TaxTicketFirstOrDefaultCompleted));
            }
        }
        
        /// <summary>
        /// Stored in hw.
        /// </summary>
        public event FindSaleFlowCompletedEventHandler FindSaleFlowCompleted {
            add {
                FindSaleFlowCompletedEventHandler FindSaleFlowCompleted;
                FindSaleFlowCompletedEventHandler FindSaleFlowCompleted1;
                do {
                    // The comparison in the loop condition is against this snapshot, not against
                    // the value of hw at the time of the test. That is what ties the retry
                    // decision to the exchange's own view.
                    FindSaleFlowCompleted = this.hw;
                    FindSaleFlowCompleted1 = (FindSaleFlowCompletedEventHandler)(System.Delegate.Combine(FindSaleFlowCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.hw,
                    FindSaleFlowCompleted1, FindSaleFlowCompleted)) !=
                    (FindSaleFlowCompleted));
            }
            remove {
                FindSaleFlowCompletedEventHandler FindSaleFlowCompleted;
                FindSaleFlowCompletedEventHandler FindSaleFlowCompleted1;
                do {
                    // A null snapshot with any value gives null from Remove. The first exchange
                    // then succeeds unless another thread has meanwhile subscribed, in which case
                    // the retry removes value from that new list.
                    FindSaleFlowCompleted = this.hw;
                    FindSaleFlowCompleted1 = (FindSaleFlowCompletedEventHandler)(System.Delegate.Remove(FindSaleFlowCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.hw,
                    FindSaleFlowCompleted1, FindSaleFlowCompleted)) !=
                    (FindSaleFlowCompleted));
            }
        }
        
        /// <summary>
        /// Stored in hx.
        /// </summary>
        public event FindTicketDetailCompletedEventHandler FindTicketDetailCompleted {
            add {
                FindTicketDetailCompletedEventHandler FindTicketDetailCompleted;
                FindTicketDetailCompletedEventHandler FindTicketDetailCompleted1;
                do {
                    FindTicketDetailCompleted = this.hx;
                    // Subscribing a delegate that targets an instance method keeps a reference to
                    // that instance inside hx until it is removed.
                    FindTicketDetailCompleted1 = (FindTicketDetailCompletedEventHandler)(System.Delegate.Combine(FindTicketDetailCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.hx,
                    FindTicketDetailCompleted1, FindTicketDetailCompleted)) !=
                    (FindTicketDetailCompleted));
            }
            remove {
                FindTicketDetailCompletedEventHandler FindTicketDetailCompleted;
                FindTicketDetailCompletedEventHandler FindTicketDetailCompleted1;
                do {
                    FindTicketDetailCompleted = this.hx;
                    // Remove matches entries by target and method, so unsubscribing needs a
                    // delegate equal to the one added, not necessarily the same object. A new
                    // delegate for the same method and instance removes it.
                    FindTicketDetailCompleted1 = (FindTicketDetailCompletedEventHandler)(System.Delegate.Remove(FindTicketDetailCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.hx,
                    FindTicketDetailCompleted1, FindTicketDetailCompleted)) !=
                    (FindTicketDetailCompleted));
            }
        }
        
        /// <summary>
        /// Stored in hy.
        /// </summary>
        public event FaceCardId_exCompletedEventHandler FaceCardId_exCompleted {
            add {
                FaceCardId_exCompletedEventHandler FaceCardId_exCompleted;
                FaceCardId_exCompletedEventHandler FaceCardId_exCompleted1;
                do {
                    FaceCardId_exCompleted = this.hy;
                    // Combining is not idempotent: subscribing [B] to [A,B] gives [A,B,B], not
                    // [A,B]. Callers that must avoid double subscription have to remove before
                    // adding.
                    FaceCardId_exCompleted1 = (FaceCardId_exCompletedEventHandler)(System.Delegate.Combine(FaceCardId_exCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.hy,
                    FaceCardId_exCompleted1, FaceCardId_exCompleted)) !=
                    (FaceCardId_exCompleted));
            }
            remove {
                FaceCardId_exCompletedEventHandler FaceCardId_exCompleted;
                FaceCardId_exCompletedEventHandler FaceCardId_exCompleted1;
                do {
                    FaceCardId_exCompleted = this.hy;
                    // A remove followed by an add of the same handler moves it to the end: [A,B]
                    // becomes [B] and then [B,A].
                    FaceCardId_exCompleted1 = (FaceCardId_exCompletedEventHandler)(System.Delegate.Remove(FaceCardId_exCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.hy,
                    FaceCardId_exCompleted1, FaceCardId_exCompleted)) !=
                    (FaceCardId_exCompleted));
            }
        }
        
        /// <summary>
        /// Stored in hz.
        /// </summary>
        public event FaceCardIdCompletedEventHandler FaceCardIdCompleted {
            add {
                FaceCardIdCompletedEventHandler FaceCardIdCompleted;
                FaceCardIdCompletedEventHandler FaceCardIdCompleted1;
                do {
                    // Each call to add performs at least one read and one exchange on hz, even
                    // when value is null and the list does not change.
                    FaceCardIdCompleted = this.hz;
                    FaceCardIdCompleted1 = (FaceCardIdCompletedEventHandler)(System.Delegate.Combine(FaceCardIdCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.hz,
                    FaceCardIdCompleted1, FaceCardIdCompleted)) !=
                    (FaceCardIdCompleted));
            }
            remove {
                FaceCardIdCompletedEventHandler FaceCardIdCompleted;
                FaceCardIdCompletedEventHandler FaceCardIdCompleted1;
                do {
                    FaceCardIdCompleted = this.hz;
                    // Removing from a list that has just been emptied by another thread returns
                    // null. The retry then exchanges null for null and exits.
                    FaceCardIdCompleted1 = (FaceCardIdCompletedEventHandler)(System.Delegate.Remove(FaceCardIdCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.hz,
                    FaceCardIdCompleted1, FaceCardIdCompleted)) !=
                    (FaceCardIdCompleted));
            }
        }
        
        /// <summary>
        /// Stored in ia.
        /// </summary>
        public event GetPromotionPlanQueryCompletedEventHandler GetPromotionPlanQueryCompleted {
            add {
                GetPromotionPlanQueryCompletedEventHandler GetPromotionPlanQueryCompleted;
                GetPromotionPlanQueryCompletedEventHandler GetPromotionPlanQueryCompleted1;
                do {
                    GetPromotionPlanQueryCompleted = this.ia;
                    // Example of ordering under contention: threads adding X and Y to an empty ia
                    // end with either [X,Y] or [Y,X]. Which one depends on whose exchange wins
                    // first.
                    GetPromotionPlanQueryCompleted1 = (GetPromotionPlanQueryCompletedEventHandler)(System.Delegate.Combine(GetPromotionPlanQueryCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.ia,
                    GetPromotionPlanQueryCompleted1, GetPromotionPlanQueryCompleted)) !=
                    (GetPromotionPlanQueryCompleted));
            }
            remove {
                GetPromotionPlanQueryCompletedEventHandler GetPromotionPlanQueryCompleted;
                GetPromotionPlanQueryCompletedEventHandler GetPromotionPlanQueryCompleted1;
                do {
                    GetPromotionPlanQueryCompleted = this.ia;
                    // The handler list in ia changes only through this exchange and the one in
                    // add. Each successful exchange moves ia from exactly the snapshot it was
                    // built on to the new list.
                    GetPromotionPlanQueryCompleted1 = (GetPromotionPlanQueryCompletedEventHandler)(System.Delegate.Remove(GetPromotionPlanQueryCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.ia,
                    GetPromotionPlanQueryCompleted1, GetPromotionPlanQueryCompleted)) !=
                    (GetPromotionPlanQueryCompleted));
            }
        }
        
        /// <summary>
        /// Stored in ib.
        /// </summary>
        public event AverageSalesCompletedEventHandler AverageSalesCompleted {
            add {
                AverageSalesCompletedEventHandler AverageSalesCompleted;
                AverageSalesCompletedEventHandler AverageSalesCompleted1;
                do {
                    // A snapshot read outside any lock may already be stale by the time Combine
                    // runs. The exchange is what detects that, not the read.
                    AverageSalesCompleted = this.ib;
                    AverageSalesCompleted1 = (AverageSalesCompletedEventHandler)(System.Delegate.Combine(AverageSalesCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.ib,
                    AverageSalesCompleted1, AverageSalesCompleted)) !=
                    (AverageSalesCompleted));
            }
            remove {
                AverageSalesCompletedEventHandler AverageSalesCompleted;
                AverageSalesCompletedEventHandler AverageSalesCompleted1;
                do {
                    AverageSalesCompleted = this.ib;
                    // Remove drops the last matching run. Removing A from [A,A] leaves the single
                    // delegate A, and a second remove leaves ib null.
                    AverageSalesCompleted1 = (AverageSalesCompletedEventHandler)(System.Delegate.Remove(AverageSalesCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.ib,
                    AverageSalesCompleted1, AverageSalesCompleted)) !=
                    (AverageSalesCompleted));
            }
        }
        
        /// <summary>
        /// Stored in ic.
        /// </summary>
        public event GetPayMethodValidityCompletedEventHandler GetPayMethodValidityCompleted {
            add {
                GetPayMethodValidityCompletedEventHandler GetPayMethodValidityCompleted;
                GetPayMethodValidityCompletedEventHandler GetPayMethodValidityCompleted1;
                do {
                    GetPayMethodValidityCompleted = this.ic;
                    // The candidate is built entirely in a local before any write. ic is therefore
                    // only ever the old list or the new one, never a mix.
                    GetPayMethodValidityCompleted1 = (GetPayMethodValidityCompletedEventHandler)(System.Delegate.Combine(GetPayMethodValidityCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.ic,
                    GetPayMethodValidityCompleted1, GetPayMethodValidityCompleted)) !=
                    (GetPayMethodValidityCompleted));
            }
            remove {
                GetPayMethodValidityCompletedEventHandler GetPayMethodValidityCompleted;
                GetPayMethodValidityCompletedEventHandler GetPayMethodValidityCompleted1;
                do {
                    GetPayMethodValidityCompleted = this.ic;
                    // If two threads remove the same single handler from [A], one exchange
                    // publishes null. The other retries on null, gets null back from Remove, and
                    // exits without error.
                    GetPayMethodValidityCompleted1 = (GetPayMethodValidityCompletedEventHandler)(System.Delegate.Remove(GetPayMethodValidityCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.ic,
                    GetPayMethodValidityCompleted1, GetPayMethodValidityCompleted)) !=
                    (GetPayMethodValidityCompleted));
            }
        }
                
        /// <summary>
        /// Stored in id.
        /// </summary>
        public event BranchPriceValidate_VerifyCompletedEventHandler BranchPriceValidate_VerifyCompleted {
            add {
                BranchPriceValidate_VerifyCompletedEventHandler BranchPriceValidate_VerifyCompleted;
                BranchPriceValidate_VerifyCompletedEventHandler BranchPriceValidate_VerifyCompleted1;
                do {
                    // Only one exchange per pass touches id. Apart from that, reading the snapshot
                    // and building the candidate have no side effects, so repeating a pass is
                    // always harmless.
                    BranchPriceValidate_VerifyCompleted = this.id;
                    BranchPriceValidate_VerifyCompleted1 = (BranchPriceValidate_VerifyCompletedEventHandler)(System.Delegate.Combine(BranchPriceValidate_VerifyCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.id,
                    BranchPriceValidate_VerifyCompleted1, BranchPriceValidate_VerifyCompleted)) !=
                    (BranchPriceValidate_VerifyCompleted));
            }
            remove {
                BranchPriceValidate_VerifyCompletedEventHandler BranchPriceValidate_VerifyCompleted;
                BranchPriceValidate_VerifyCompletedEventHandler BranchPriceValidate_VerifyCompleted1;
                do {
                    BranchPriceValidate_VerifyCompleted = this.id;
                    // The remove accessor stores whatever Remove returns, including the unchanged
                    // snapshot when nothing matched. An unmatched remove still performs one
                    // successful exchange.
                    BranchPriceValidate_VerifyCompleted1 = (BranchPriceValidate_VerifyCompletedEventHandler)(System.Delegate.Remove(BranchPriceValidate_VerifyCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.id,
                    BranchPriceValidate_VerifyCompleted1, BranchPriceValidate_VerifyCompleted)) !=
                    (BranchPriceValidate_VerifyCompleted));
            }
        }
                
        /// <summary>
        /// Stored in ie.
        /// </summary>
        public event GetIntFlowCompletedEventHandler GetIntFlowCompleted {
            add {
                GetIntFlowCompletedEventHandler GetIntFlowCompleted;
                GetIntFlowCompletedEventHandler GetIntFlowCompleted1;
                do {
                    GetIntFlowCompleted = this.ie;
                    // Combining with a null snapshot returns value itself, so the first
                    // subscriber's delegate object is what ends up in ie.
                    GetIntFlowCompleted1 = (GetIntFlowCompletedEventHandler)(System.Delegate.Combine(GetIntFlowCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.ie,
                    GetIntFlowCompleted1, GetIntFlowCompleted)) !=
                    (GetIntFlowCompleted));
            }
            remove {
                GetIntFlowCompletedEventHandler GetIntFlowCompleted;
                GetIntFlowCompletedEventHandler GetIntFlowCompleted1;
                do {
                    GetIntFlowCompleted = this.ie;
                    // Unsubscribing the first subscriber from [A,B] publishes B itself as ie's new
                    // value.
                    GetIntFlowCompleted1 = (GetIntFlowCompletedEventHandler)(System.Delegate.Remove(GetIntFlowCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.ie,
                    GetIntFlowCompleted1, GetIntFlowCompleted)) !=
                    (GetIntFlowCompleted));
            }
        }
                
        /// <summary>
        /// Stored in ig.
        /// </summary>
        public event IsLimitCompletedEventHandler IsLimitCompleted {
            add {
                IsLimitCompletedEventHandler IsLimitCompleted;
                IsLimitCompletedEventHandler IsLimitCompleted1;
                do {
                    // Contention is per event: a thread retrying here never waits on locks held
                    // elsewhere, since none are taken.
                    IsLimitCompleted = this.ig;
                    IsLimitCompleted1 = (IsLimitCompletedEventHandler)(System.Delegate.Combine(IsLimitCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.ig,
                    IsLimitCompleted1, IsLimitCompleted)) !=
                    (IsLimitCompleted));
            }
            remove {
                IsLimitCompletedEventHandler IsLimitCompleted;
                IsLimitCompletedEventHandler IsLimitCompleted1;
                do {
                    IsLimitCompleted = this.ig;
                    // The order of the remaining handlers is preserved. Removing B from [A,B,C]
                    // yields [A,C].
                    IsLimitCompleted1 = (IsLimitCompletedEventHandler)(System.Delegate.Remove(IsLimitCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.ig,
                    IsLimitCompleted1, IsLimitCompleted)) !=
                    (IsLimitCompleted));
            }
        }
                
        /// <summary>
        /// Stored in ih.
        /// </summary>
        public event GetVipPayPlanCompletedEventHandler GetVipPayPlanCompleted {
            add {
                GetVipPayPlanCompletedEventHandler GetVipPayPlanCompleted;
                GetVipPayPlanCompletedEventHandler GetVipPayPlanCompleted1;
                do {
                    // The returned value and the snapshot are compared only for identity. Two
                    // lists with the same handlers built by different threads count as different,
                    // which forces a retry onto the list actually stored.
                    GetVipPayPlanCompleted = this.ih;
                    GetVipPayPlanCompleted1 = (GetVipPayPlanCompletedEventHandler)(System.Delegate.Combine(GetVipPayPlanCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.ih,
                    GetVipPayPlanCompleted1, GetVipPayPlanCompleted)) !=
                    (GetVipPayPlanCompleted));
            }
            remove {
                GetVipPayPlanCompletedEventHandler GetVipPayPlanCompleted;
                GetVipPayPlanCompletedEventHandler GetVipPayPlanCompleted1;
                do {
                    GetVipPayPlanCompleted = this.ih;
                    // Unsubscribing a handler that was added twice requires two removes before ih
                    // stops holding it.
                    GetVipPayPlanCompleted1 = (GetVipPayPlanCompletedEventHandler)(System.Delegate.Remove(GetVipPayPlanCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.ih,
                    GetVipPayPlanCompleted1, GetVipPayPlanCompleted)) !=
                    (GetVipPayPlanCompleted));
            }
        }
                
        /// <summary>
        /// Stored in ii.
        /// </summary>
        public event SetIntegralCompletedEventHandler SetIntegralCompleted {
            add {
                SetIntegralCompletedEventHandler SetIntegralCompleted;
                SetIntegralCompletedEventHandler SetIntegralCompleted1;
                do {
                    // If the exchange fails, the value it returned is discarded, and the loop
                    // reads ii again. The next pass may therefore see an even newer list than the
                    // one that caused the failure.
                    SetIntegralCompleted = this.ii;
                    SetIntegralCompleted1 = (SetIntegralCompletedEventHandler)(System.Delegate.Combine(SetIntegralCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.ii,
                    SetIntegralCompleted1, SetIntegralCompleted)) !=
                    (SetIntegralCompleted));
            }
            remove {
                SetIntegralCompletedEventHandler SetIntegralCompleted;
                SetIntegralCompletedEventHandler SetIntegralCompleted1;
                do {
                    SetIntegralCompleted = this.ii;
                    // A null ii stays null after removing anything.
                    SetIntegralCompleted1 = (SetIntegralCompletedEventHandler)(System.Delegate.Remove(SetIntegralCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.ii,
                    SetIntegralCompleted1, SetIntegralCompleted)) !=
                    (SetIntegralCompleted));
            }
        }
                
        /// <summary>
        /// Stored in ij.
        /// </summary>
        public event PageRequestCompletedEventHandler PageRequestCompleted {
            add {
                PageRequestCompletedEventHandler PageRequestCompleted;
                PageRequestCompletedEventHandler PageRequestCompleted1;
                do {
                    // An add issued after a remove on the same thread always sees the remove's
                    // result, since each accessor returns only after its own exchange has been
                    // published.
                    PageRequestCompleted = this.ij;
                    PageRequestCompleted1 = (PageRequestCompletedEventHandler)(System.Delegate.Combine(PageRequestCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.ij,
                    PageRequestCompleted1, PageRequestCompleted)) !=
                    (PageRequestCompleted));
            }
            remove {
                PageRequestCompletedEventHandler PageRequestCompleted;
                PageRequestCompletedEventHandler PageRequestCompleted1;
                do {
                    PageRequestCompleted = this.ij;
                    // Removing a combined value [A,B] from [X,A,B,Y] yields [X,Y]. The run is
                    // found and cut out as a whole.
                    PageRequestCompleted1 = (PageRequestCompletedEventHandler)(System.Delegate.Remove(PageRequestCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.ij,
                    PageRequestCompleted1, PageRequestCompleted)) !=
                    (PageRequestCompleted));
            }
        }
                
        /// <summary>
        /// Stored in ik.
        /// </summary>
        public event GetDrawInfoCompletedEventHandler GetDrawInfoCompleted {
            add {
                GetDrawInfoCompletedEventHandler GetDrawInfoCompleted;
                GetDrawInfoCompletedEventHandler GetDrawInfoCompleted1;
                do {
                    // With handlers A and B added one after the other on one thread, ik goes from
                    // null to A to [A,B]. Each successful exchange publishes one more entry.
                    GetDrawInfoCompleted = this.ik;
                    GetDrawInfoCompleted1 = (GetDrawInfoCompletedEventHandler)(System.Delegate.Combine(GetDrawInfoCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.ik,
                    GetDrawInfoCompleted1, GetDrawInfoCompleted)) !=
                    (GetDrawInfoCompleted));
            }
            remove {
                GetDrawInfoCompletedEventHandler GetDrawInfoCompleted;
                GetDrawInfoCompletedEventHandler GetDrawInfoCompleted1;
                do {
                    GetDrawInfoCompleted = this.ik;
                    // Removing value from ik returns a new delegate whenever something matched, so
                    // earlier readers holding the previous list are unaffected.
                    GetDrawInfoCompleted1 = (GetDrawInfoCompletedEventHandler)(System.Delegate.Remove(GetDrawInfoCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.ik,
                    GetDrawInfoCompleted1, GetDrawInfoCompleted)) !=
                    (GetDrawInfoCompleted));
            }
        }

        /// <summary>
        /// Stored in il. It follows the same compare-and-swap subscription pattern as the events
        /// above, only laid out with braces on separate lines.
        /// </summary>
        public event ReqScaleTransferDataCompletedEventHandler ReqScaleTransferDataCompleted
        {
            add
            {
                ReqScaleTransferDataCompletedEventHandler ReqScaleTransferDataCompleted;
                ReqScaleTransferDataCompletedEventHandler ReqScaleTransferDataCompleted1;
                do
                {
                    // The snapshot of il is taken afresh on every pass of the retry loop.
                    ReqScaleTransferDataCompleted = this.il;
                    // Adding to a null il yields value itself. Adding to a non-null il appends
                    // value's entries after the existing ones.
                    ReqScaleTransferDataCompleted1 = (ReqScaleTransferDataCompletedEventHandler)(System.Delegate.Combine(ReqScaleTransferDataCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.il,
                    ReqScaleTransferDataCompleted1, ReqScaleTransferDataCompleted)) !=
                    (ReqScaleTransferDataCompleted));
            }
            remove
            {
                ReqScaleTransferDataCompletedEventHandler ReqScaleTransferDataCompleted;
                ReqScaleTransferDataCompletedEventHandler ReqScaleTransferDataCompleted1;
                do
                {
                    ReqScaleTransferDataCompleted = this.il;
                    // Removing the last remaining handler returns null, and the exchange then
                    // stores null in il, so an emptied event holds no delegate at all.
                    ReqScaleTransferDataCompleted1 = (ReqScaleTransferDataCompletedEventHandler)(System.Delegate.Remove(ReqScaleTransferDataCompleted, value));
                } while ((object)(System.Threading.Interlocked.CompareExchange(ref this.il,
                    ReqScaleTransferDataCompleted1, ReqScaleTransferDataCompleted)) !=
                    (ReqScaleTransferDataCompleted));
            }
        }
        #endregion
    }
}
