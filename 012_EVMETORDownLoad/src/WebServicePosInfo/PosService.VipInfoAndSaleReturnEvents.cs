/*
 * Registers and unregisters handler delegates for a set of completion events on a SOAP client
 * proxy (a partial class deriving from SoapHttpClientProtocol), one stored delegate per event.
 * Every add and remove accessor follows the same lock-free pattern. It reads the current delegate,
 * builds a new combined or reduced delegate with Delegate.Combine or Delegate.Remove, and tries to
 * publish it with Interlocked.CompareExchange. It retries until no other thread has changed the
 * stored value in between. Each event uses its own storage field, so accessors on different events
 * never contend, and no lock is taken anywhere in these accessors.
 */
namespace EVMETOR.DownLoad.WebServicePosInfo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class PosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event GetPayCashCompletedEventHandler GetPayCashCompleted {
            // Appends the handler by retrying a compare-and-swap on qu until this thread's
            // combined delegate is the one written, so a subscription made at the same moment on
            // another thread is never overwritten and lost.
            add {
                // Reads qu once into a local; every later step works from this snapshot, because
                // qu itself may change under another thread at any moment.
                GetPayCashCompletedEventHandler GetPayCashCompletedEventLocal = this.qu;
                GetPayCashCompletedEventHandler GetPayCashCompletedEventLocal2;
                do {
                    // Records the value this attempt is based on; CompareExchange will only write
                    // if qu still holds exactly this reference.
                    GetPayCashCompletedEventLocal2 = GetPayCashCompletedEventLocal;
                    // Delegates are immutable, so Combine returns a new delegate and leaves the
                    // snapshot untouched. When qu held null (no subscribers yet), Combine(null, H)
                    // returns H itself, and H becomes the whole invocation list.
                    GetPayCashCompletedEventHandler GetPayCashCompletedEvent3 = ((GetPayCashCompletedEventHandler)(System.Delegate.Combine(GetPayCashCompletedEventLocal2, value)));
                    // CompareExchange writes the new delegate only if qu still equals the expected
                    // snapshot, and in every case returns what qu held just before the call. That
                    // returned value is both the success test and the fresh snapshot for the next
                    // pass.
                    GetPayCashCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.qu, GetPayCashCompletedEvent3, GetPayCashCompletedEventLocal2);
                }
                while ((object)GetPayCashCompletedEventLocal != (object)GetPayCashCompletedEventLocal2);
            }
            // Mirrors the add accessor but shrinks the invocation list, retrying until the reduced
            // delegate is written on top of the exact value it was computed from.
            remove {
                GetPayCashCompletedEventHandler GetPayCashCompletedEventLocal = this.qu;
                GetPayCashCompletedEventHandler GetPayCashCompletedEventLocal2;
                do {
                    GetPayCashCompletedEventLocal2 = GetPayCashCompletedEventLocal;
                    // Remove takes out the last occurrence of value's invocation list. For a list
                    // [A, B, A], removing A yields [A, B]. When the result would be empty, Remove
                    // returns null, so qu goes back to null after the last handler leaves.
                    GetPayCashCompletedEventHandler GetPayCashCompletedEvent3 = ((GetPayCashCompletedEventHandler)(System.Delegate.Remove(GetPayCashCompletedEventLocal2, value)));
                    GetPayCashCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.qu, GetPayCashCompletedEvent3, GetPayCashCompletedEventLocal2);
                }
                while ((object)GetPayCashCompletedEventLocal != (object)GetPayCashCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event LockRegisterCompletedEventHandler LockRegisterCompleted {
            // Race example: threads T1 and T2 both read qv as null. T1 combines H1 and its
            // exchange succeeds, so qv becomes H1. T2's exchange then compares null to H1, fails,
            // and returns H1. T2 loops, combines H1 with H2, and writes [H1, H2], keeping both
            // handlers.
            add {
                LockRegisterCompletedEventHandler LockRegisterCompletedEventLocal = this.qv;
                LockRegisterCompletedEventHandler LockRegisterCompletedEventLocal2;
                // The loop condition compares as object to force a reference check. The delegate
                // == operator compares invocation lists by content. Two distinct but equal lists
                // could therefore report success after an exchange that actually wrote nothing.
                do {
                    LockRegisterCompletedEventLocal2 = LockRegisterCompletedEventLocal;
                    LockRegisterCompletedEventHandler LockRegisterCompletedEvent3 = ((LockRegisterCompletedEventHandler)(System.Delegate.Combine(LockRegisterCompletedEventLocal2, value)));
                    // The loop has no upper bound on retries. Each failed exchange, however, means
                    // some other thread completed its own update, so the group of threads as a
                    // whole keeps making progress.
                    LockRegisterCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.qv, LockRegisterCompletedEvent3, LockRegisterCompletedEventLocal2);
                }
                while ((object)LockRegisterCompletedEventLocal != (object)LockRegisterCompletedEventLocal2);
            }
            // Removing a handler that was never added is not an error. Remove returns the same
            // instance it was given, the exchange writes that same reference back, and the loop
            // ends after one pass with qv unchanged.
            remove {
                LockRegisterCompletedEventHandler LockRegisterCompletedEventLocal = this.qv;
                LockRegisterCompletedEventHandler LockRegisterCompletedEventLocal2;
                do {
                    LockRegisterCompletedEventLocal2 = LockRegisterCompletedEventLocal;
                    // Example: qv holds [H1] and value is H1. Remove returns null, the exchange
                    // stores null, and the returned H1 matches the expected H1, so the loop stops
                    // with no handlers left.
                    LockRegisterCompletedEventHandler LockRegisterCompletedEvent3 = ((LockRegisterCompletedEventHandler)(System.Delegate.Remove(LockRegisterCompletedEventLocal2, value)));
                    LockRegisterCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.qv, LockRegisterCompletedEvent3, LockRegisterCompletedEventLocal2);
                }
                while ((object)LockRegisterCompletedEventLocal != (object)LockRegisterCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event LockRegisterV2CompletedEventHandler LockRegisterV2Completed {
            // Adding the same handler twice is kept as two entries. With qw holding [H1], adding
            // H1 again gives [H1, H1], so that handler runs twice per invocation until it is
            // removed twice.
            add {
                LockRegisterV2CompletedEventHandler LockRegisterV2CompletedEventLocal = this.qw;
                LockRegisterV2CompletedEventHandler LockRegisterV2CompletedEventLocal2;
                do {
                    LockRegisterV2CompletedEventLocal2 = LockRegisterV2CompletedEventLocal;
                    // Combine is declared to return Delegate, so the cast restores the concrete
                    // handler type. Both operands already have that type, so the result does too
                    // and the cast does not fail here.
                    LockRegisterV2CompletedEventHandler LockRegisterV2CompletedEvent3 = ((LockRegisterV2CompletedEventHandler)(System.Delegate.Combine(LockRegisterV2CompletedEventLocal2, value)));
                    LockRegisterV2CompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.qw, LockRegisterV2CompletedEvent3, LockRegisterV2CompletedEventLocal2);
                }
                while ((object)LockRegisterV2CompletedEventLocal != (object)LockRegisterV2CompletedEventLocal2);
            }
            // Each removal takes out only one occurrence. Starting from [H1, H1], a first remove
            // leaves [H1] and a second leaves null. This matches the duplicate entries that
            // repeated adds create.
            remove {
                LockRegisterV2CompletedEventHandler LockRegisterV2CompletedEventLocal = this.qw;
                LockRegisterV2CompletedEventHandler LockRegisterV2CompletedEventLocal2;
                do {
                    LockRegisterV2CompletedEventLocal2 = LockRegisterV2CompletedEventLocal;
                    LockRegisterV2CompletedEventHandler LockRegisterV2CompletedEvent3 = ((LockRegisterV2CompletedEventHandler)(System.Delegate.Remove(LockRegisterV2CompletedEventLocal2, value)));
                    // When the exchange fails, the local is refreshed from its return value
                    // instead of re-reading qw. The next Remove therefore works on exactly the
                    // reference the next exchange will test against.
                    LockRegisterV2CompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.qw, LockRegisterV2CompletedEvent3, LockRegisterV2CompletedEventLocal2);
                }
                while ((object)LockRegisterV2CompletedEventLocal != (object)LockRegisterV2CompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event GetLicenseVCompletedEventHandler GetLicenseVCompleted {
            // Each event keeps its handlers in a separate field. Contention on qx while
            // subscribing here never causes a retry in another event's accessors, and the reverse
            // holds too.
            add {
                GetLicenseVCompletedEventHandler GetLicenseVCompletedEventLocal = this.qx;
                GetLicenseVCompletedEventHandler GetLicenseVCompletedEventLocal2;
                do {
                    GetLicenseVCompletedEventLocal2 = GetLicenseVCompletedEventLocal;
                    GetLicenseVCompletedEventHandler GetLicenseVCompletedEvent3 = ((GetLicenseVCompletedEventHandler)(System.Delegate.Combine(GetLicenseVCompletedEventLocal2, value)));
                    GetLicenseVCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.qx, GetLicenseVCompletedEvent3, GetLicenseVCompletedEventLocal2);
                }
                while ((object)GetLicenseVCompletedEventLocal != (object)GetLicenseVCompletedEventLocal2);
            }
            // Passing null as the handler leaves the list as it is: Remove(list, null) returns
            // list, the exchange rewrites the same reference, and the loop exits after a single
            // iteration.
            remove {
                GetLicenseVCompletedEventHandler GetLicenseVCompletedEventLocal = this.qx;
                GetLicenseVCompletedEventHandler GetLicenseVCompletedEventLocal2;
                do {
                    GetLicenseVCompletedEventLocal2 = GetLicenseVCompletedEventLocal;
                    // When value is itself a multicast delegate such as [A, B], Remove takes it
                    // out only if A and B appear next to each other in that order. For [A, C, B],
                    // the result is unchanged because [A, B] is not a contiguous run.
                    GetLicenseVCompletedEventHandler GetLicenseVCompletedEvent3 = ((GetLicenseVCompletedEventHandler)(System.Delegate.Remove(GetLicenseVCompletedEventLocal2, value)));
                    GetLicenseVCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.qx, GetLicenseVCompletedEvent3, GetLicenseVCompletedEventLocal2);
                }
                while ((object)GetLicenseVCompletedEventLocal != (object)GetLicenseVCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event AgentNameCompletedEventHandler AgentNameCompleted {
            // Subscribing null adds nothing. Combine(current, null) returns current, and
            // Combine(null, null) returns null, so rx keeps its prior reference and the loop
            // finishes at once.
            add {
                AgentNameCompletedEventHandler AgentNameCompletedEventLocal = this.qy;
                AgentNameCompletedEventHandler AgentNameCompletedEventLocal2;
                do {
                    AgentNameCompletedEventLocal2 = AgentNameCompletedEventLocal;
                    // Combine appends value after the existing entries, so the invocation list
                    // keeps subscription order. Subscribing H1 and then H2 yields [H1, H2], and in
                    // that list H1 is invoked before H2.
                    AgentNameCompletedEventHandler AgentNameCompletedEvent3 = ((AgentNameCompletedEventHandler)(System.Delegate.Combine(AgentNameCompletedEventLocal2, value)));
                    AgentNameCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.qy, AgentNameCompletedEvent3, AgentNameCompletedEventLocal2);
                }
                while ((object)AgentNameCompletedEventLocal != (object)AgentNameCompletedEventLocal2);
            }
            // If no handler was ever added, qy is null. Remove(null, value) returns null, the
            // exchange replaces null with null, and the accessor exits immediately.
            remove {
                AgentNameCompletedEventHandler AgentNameCompletedEventLocal = this.qy;
                AgentNameCompletedEventHandler AgentNameCompletedEventLocal2;
                do {
                    AgentNameCompletedEventLocal2 = AgentNameCompletedEventLocal;
                    AgentNameCompletedEventHandler AgentNameCompletedEvent3 = ((AgentNameCompletedEventHandler)(System.Delegate.Remove(AgentNameCompletedEventLocal2, value)));
                    // The ref argument makes CompareExchange act on the qy storage location
                    // itself, not on a copy. That is why a write made by another thread is visible
                    // to this comparison.
                    AgentNameCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.qy, AgentNameCompletedEvent3, AgentNameCompletedEventLocal2);
                }
                while ((object)AgentNameCompletedEventLocal != (object)AgentNameCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event GetVipPVpointCompletedEventHandler GetVipPVpointCompleted {
            // Because each update publishes a whole new delegate, anyone who already read qz holds
            // a complete, unchanging list. Later adds or removes swap in a different instance and
            // do not alter that list while it runs.
            add {
                GetVipPVpointCompletedEventHandler GetVipPVpointCompletedEventLocal = this.qz;
                GetVipPVpointCompletedEventHandler GetVipPVpointCompletedEventLocal2;
                do {
                    GetVipPVpointCompletedEventLocal2 = GetVipPVpointCompletedEventLocal;
                    // Combining an existing [H1, H2] with H3 allocates a new three-entry delegate.
                    // The cost of each add grows with the number of current subscribers, and a
                    // retry repeats that allocation.
                    GetVipPVpointCompletedEventHandler GetVipPVpointCompletedEvent3 = ((GetVipPVpointCompletedEventHandler)(System.Delegate.Combine(GetVipPVpointCompletedEventLocal2, value)));
                    GetVipPVpointCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.qz, GetVipPVpointCompletedEvent3, GetVipPVpointCompletedEventLocal2);
                }
                while ((object)GetVipPVpointCompletedEventLocal != (object)GetVipPVpointCompletedEventLocal2);
            }
            // Unsubscription is matched by delegate equality, meaning the same target object and
            // method. A fresh delegate built from the same instance method on the same object
            // therefore removes the earlier subscription.
            remove {
                GetVipPVpointCompletedEventHandler GetVipPVpointCompletedEventLocal = this.qz;
                GetVipPVpointCompletedEventHandler GetVipPVpointCompletedEventLocal2;
                do {
                    GetVipPVpointCompletedEventLocal2 = GetVipPVpointCompletedEventLocal;
                    GetVipPVpointCompletedEventHandler GetVipPVpointCompletedEvent3 = ((GetVipPVpointCompletedEventHandler)(System.Delegate.Remove(GetVipPVpointCompletedEventLocal2, value)));
                    // A failed exchange leaves ra untouched and costs only the discarded reduced
                    // delegate. The loop then recomputes from the value the exchange returned.
                    GetVipPVpointCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.qz, GetVipPVpointCompletedEvent3, GetVipPVpointCompletedEventLocal2);
                }
                while ((object)GetVipPVpointCompletedEventLocal != (object)GetVipPVpointCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event VipBranchCompletedEventHandler VipBranchCompleted {
            // The pattern is the same add loop again, writing to ra. No lock is held, so a
            // subscriber on any thread never blocks waiting for another subscriber here.
            add {
                VipBranchCompletedEventHandler VipBranchCompletedEventLocal = this.ra;
                VipBranchCompletedEventHandler VipBranchCompletedEventLocal2;
                do {
                    VipBranchCompletedEventLocal2 = VipBranchCompletedEventLocal;
                    VipBranchCompletedEventHandler VipBranchCompletedEvent3 = ((VipBranchCompletedEventHandler)(System.Delegate.Combine(VipBranchCompletedEventLocal2, value)));
                    // Success is detected purely by identity. The exchange returns the expected
                    // reference only when the swap happened, because ra still held it at that
                    // instant.
                    VipBranchCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.ra, VipBranchCompletedEvent3, VipBranchCompletedEventLocal2);
                }
                while ((object)VipBranchCompletedEventLocal != (object)VipBranchCompletedEventLocal2);
            }
            // A remove racing with an add is serialized by the exchange. If the add wins, this
            // pass fails and recomputes the removal against the list that now includes the new
            // handler, so neither change is lost.
            remove {
                VipBranchCompletedEventHandler VipBranchCompletedEventLocal = this.ra;
                VipBranchCompletedEventHandler VipBranchCompletedEventLocal2;
                do {
                    VipBranchCompletedEventLocal2 = VipBranchCompletedEventLocal;
                    // For ra holding [H1, H2, H3], removing H2 yields [H1, H3]. The entries on
                    // either side keep their relative order.
                    VipBranchCompletedEventHandler VipBranchCompletedEvent3 = ((VipBranchCompletedEventHandler)(System.Delegate.Remove(VipBranchCompletedEventLocal2, value)));
                    VipBranchCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.ra, VipBranchCompletedEvent3, VipBranchCompletedEventLocal2);
                }
                while ((object)VipBranchCompletedEventLocal != (object)VipBranchCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event SendVipInfoCompletedEventHandler SendVipInfoCompleted {
            // Subscribing is the same combine-and-exchange loop applied to rb. A new handler lands
            // at the end of the invocation list.
            add {
                SendVipInfoCompletedEventHandler SendVipInfoCompletedEventLocal = this.rb;
                SendVipInfoCompletedEventHandler SendVipInfoCompletedEventLocal2;
                do {
                    SendVipInfoCompletedEventLocal2 = SendVipInfoCompletedEventLocal;
                    // If value is a multicast delegate [A, B] and rb holds [C], Combine yields [C,
                    // A, B]. The whole list passed in is appended as one unit.
                    SendVipInfoCompletedEventHandler SendVipInfoCompletedEvent3 = ((SendVipInfoCompletedEventHandler)(System.Delegate.Combine(SendVipInfoCompletedEventLocal2, value)));
                    SendVipInfoCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rb, SendVipInfoCompletedEvent3, SendVipInfoCompletedEventLocal2);
                }
                while ((object)SendVipInfoCompletedEventLocal != (object)SendVipInfoCompletedEventLocal2);
            }
            // Unsubscribing is the same reduce-and-exchange loop on rb. Removing a handler that
            // appears nowhere in the list leaves rb as the identical reference.
            remove {
                SendVipInfoCompletedEventHandler SendVipInfoCompletedEventLocal = this.rb;
                SendVipInfoCompletedEventHandler SendVipInfoCompletedEventLocal2;
                do {
                    SendVipInfoCompletedEventLocal2 = SendVipInfoCompletedEventLocal;
                    SendVipInfoCompletedEventHandler SendVipInfoCompletedEvent3 = ((SendVipInfoCompletedEventHandler)(System.Delegate.Remove(SendVipInfoCompletedEventLocal2, value)));
                    // If another thread stored a different value into rb after this pass read it,
                    // the exchange returns that newer value. The loop condition sees it differs
                    // and runs the removal again.
                    SendVipInfoCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rb, SendVipInfoCompletedEvent3, SendVipInfoCompletedEventLocal2);
                }
                while ((object)SendVipInfoCompletedEventLocal != (object)SendVipInfoCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event UpdateSendVipInfoCompletedEventHandler UpdateSendVipInfoCompleted {
            // Adds to rc retry only when rc changed between the read and the exchange. Under no
            // contention, the accessor performs exactly one Combine and one exchange.
            add {
                UpdateSendVipInfoCompletedEventHandler UpdateSendVipInfoCompletedEventLocal = this.rc;
                UpdateSendVipInfoCompletedEventHandler UpdateSendVipInfoCompletedEventLocal2;
                do {
                    UpdateSendVipInfoCompletedEventLocal2 = UpdateSendVipInfoCompletedEventLocal;
                    // Example: rc holds null and the first handler H1 arrives. Combine gives H1,
                    // the exchange stores it and returns null, which equals the expected null, so
                    // one pass suffices.
                    UpdateSendVipInfoCompletedEventHandler UpdateSendVipInfoCompletedEvent3 = ((UpdateSendVipInfoCompletedEventHandler)(System.Delegate.Combine(UpdateSendVipInfoCompletedEventLocal2, value)));
                    UpdateSendVipInfoCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rc, UpdateSendVipInfoCompletedEvent3, UpdateSendVipInfoCompletedEventLocal2);
                }
                while ((object)UpdateSendVipInfoCompletedEventLocal != (object)UpdateSendVipInfoCompletedEventLocal2);
            }
            // Removals from rc follow the same retry rule. They loop only when another thread
            // updated rc during the current pass.
            remove {
                UpdateSendVipInfoCompletedEventHandler UpdateSendVipInfoCompletedEventLocal = this.rc;
                UpdateSendVipInfoCompletedEventHandler UpdateSendVipInfoCompletedEventLocal2;
                do {
                    UpdateSendVipInfoCompletedEventLocal2 = UpdateSendVipInfoCompletedEventLocal;
                    UpdateSendVipInfoCompletedEventHandler UpdateSendVipInfoCompletedEvent3 = ((UpdateSendVipInfoCompletedEventHandler)(System.Delegate.Remove(UpdateSendVipInfoCompletedEventLocal2, value)));
                    // Example: rc holds [H1], and another thread adds H2 just before this
                    // exchange. The exchange returns [H1, H2], which differs from the expected
                    // [H1], so the next pass removes H1 from [H1, H2] and writes [H2].
                    UpdateSendVipInfoCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rc, UpdateSendVipInfoCompletedEvent3, UpdateSendVipInfoCompletedEventLocal2);
                }
                while ((object)UpdateSendVipInfoCompletedEventLocal != (object)UpdateSendVipInfoCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event InsertMombabySpecInfoCompletedEventHandler InsertMombabySpecInfoCompleted {
            // The add accessor applies the same compare-and-swap loop to rd. Handlers subscribed
            // here are independent of every other event's list.
            add {
                InsertMombabySpecInfoCompletedEventHandler InsertMombabySpecInfoCompletedEventLocal = this.rd;
                InsertMombabySpecInfoCompletedEventHandler InsertMombabySpecInfoCompletedEventLocal2;
                do {
                    InsertMombabySpecInfoCompletedEventLocal2 = InsertMombabySpecInfoCompletedEventLocal;
                    InsertMombabySpecInfoCompletedEventHandler InsertMombabySpecInfoCompletedEvent3 = ((InsertMombabySpecInfoCompletedEventHandler)(System.Delegate.Combine(InsertMombabySpecInfoCompletedEventLocal2, value)));
                    // The exchange is a single atomic step. No other thread can observe rd
                    // half-updated between the comparison and the write.
                    InsertMombabySpecInfoCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rd, InsertMombabySpecInfoCompletedEvent3, InsertMombabySpecInfoCompletedEventLocal2);
                }
                while ((object)InsertMombabySpecInfoCompletedEventLocal != (object)InsertMombabySpecInfoCompletedEventLocal2);
            }
            // The remove accessor reduces rd. After the last matching handler goes, rd becomes
            // null rather than an empty delegate.
            remove {
                InsertMombabySpecInfoCompletedEventHandler InsertMombabySpecInfoCompletedEventLocal = this.rd;
                InsertMombabySpecInfoCompletedEventHandler InsertMombabySpecInfoCompletedEventLocal2;
                do {
                    InsertMombabySpecInfoCompletedEventLocal2 = InsertMombabySpecInfoCompletedEventLocal;
                    // Remove compares using delegate equality, not reference identity. A handler
                    // equal to one in the list is removed even if it is a different delegate
                    // instance.
                    InsertMombabySpecInfoCompletedEventHandler InsertMombabySpecInfoCompletedEvent3 = ((InsertMombabySpecInfoCompletedEventHandler)(System.Delegate.Remove(InsertMombabySpecInfoCompletedEventLocal2, value)));
                    InsertMombabySpecInfoCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rd, InsertMombabySpecInfoCompletedEvent3, InsertMombabySpecInfoCompletedEventLocal2);
                }
                while ((object)InsertMombabySpecInfoCompletedEventLocal != (object)InsertMombabySpecInfoCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event UpdateMombabySpecInfoCompletedEventHandler UpdateMombabySpecInfoCompleted {
            // The add accessor works on re. The loop ends once the reference returned by the
            // exchange is the same object the combined delegate was built from.
            add {
                UpdateMombabySpecInfoCompletedEventHandler UpdateMombabySpecInfoCompletedEventLocal = this.re;
                UpdateMombabySpecInfoCompletedEventHandler UpdateMombabySpecInfoCompletedEventLocal2;
                do {
                    UpdateMombabySpecInfoCompletedEventLocal2 = UpdateMombabySpecInfoCompletedEventLocal;
                    // Each pass rebuilds the combined delegate from scratch, so no partial result
                    // from a failed pass carries over to the next one.
                    UpdateMombabySpecInfoCompletedEventHandler UpdateMombabySpecInfoCompletedEvent3 = ((UpdateMombabySpecInfoCompletedEventHandler)(System.Delegate.Combine(UpdateMombabySpecInfoCompletedEventLocal2, value)));
                    UpdateMombabySpecInfoCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.re, UpdateMombabySpecInfoCompletedEvent3, UpdateMombabySpecInfoCompletedEventLocal2);
                }
                while ((object)UpdateMombabySpecInfoCompletedEventLocal != (object)UpdateMombabySpecInfoCompletedEventLocal2);
            }
            // The remove accessor works on re. The result after a successful exchange is whatever
            // Remove returned: a shorter list, the same list, or null.
            remove {
                UpdateMombabySpecInfoCompletedEventHandler UpdateMombabySpecInfoCompletedEventLocal = this.re;
                UpdateMombabySpecInfoCompletedEventHandler UpdateMombabySpecInfoCompletedEventLocal2;
                do {
                    UpdateMombabySpecInfoCompletedEventLocal2 = UpdateMombabySpecInfoCompletedEventLocal;
                    UpdateMombabySpecInfoCompletedEventHandler UpdateMombabySpecInfoCompletedEvent3 = ((UpdateMombabySpecInfoCompletedEventHandler)(System.Delegate.Remove(UpdateMombabySpecInfoCompletedEventLocal2, value)));
                    // The expected value passed here is always the reference Remove started from.
                    // A success therefore proves the reduction was based on the list actually
                    // replaced.
                    UpdateMombabySpecInfoCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.re, UpdateMombabySpecInfoCompletedEvent3, UpdateMombabySpecInfoCompletedEventLocal2);
                }
                while ((object)UpdateMombabySpecInfoCompletedEventLocal != (object)UpdateMombabySpecInfoCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event GetMombabySpecInfoCompletedEventHandler GetMombabySpecInfoCompleted {
            // The add accessor targets rf. The same handler may be subscribed any number of times,
            // and each subscription is kept as a separate entry.
            add {
                GetMombabySpecInfoCompletedEventHandler GetMombabySpecInfoCompletedEventLocal = this.rf;
                GetMombabySpecInfoCompletedEventHandler GetMombabySpecInfoCompletedEventLocal2;
                do {
                    GetMombabySpecInfoCompletedEventLocal2 = GetMombabySpecInfoCompletedEventLocal;
                    GetMombabySpecInfoCompletedEventHandler GetMombabySpecInfoCompletedEvent3 = ((GetMombabySpecInfoCompletedEventHandler)(System.Delegate.Combine(GetMombabySpecInfoCompletedEventLocal2, value)));
                    // Example with three threads adding H1, H2 and H3 to an empty rf at once: one
                    // exchange wins per round and the others retry. The final list holds all
                    // three, in the order their exchanges succeeded.
                    GetMombabySpecInfoCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rf, GetMombabySpecInfoCompletedEvent3, GetMombabySpecInfoCompletedEventLocal2);
                }
                while ((object)GetMombabySpecInfoCompletedEventLocal != (object)GetMombabySpecInfoCompletedEventLocal2);
            }
            // The remove accessor targets rf. Each call removes at most one occurrence of value's
            // invocation list.
            remove {
                GetMombabySpecInfoCompletedEventHandler GetMombabySpecInfoCompletedEventLocal = this.rf;
                GetMombabySpecInfoCompletedEventHandler GetMombabySpecInfoCompletedEventLocal2;
                do {
                    GetMombabySpecInfoCompletedEventLocal2 = GetMombabySpecInfoCompletedEventLocal;
                    GetMombabySpecInfoCompletedEventHandler GetMombabySpecInfoCompletedEvent3 = ((GetMombabySpecInfoCompletedEventHandler)(System.Delegate.Remove(GetMombabySpecInfoCompletedEventLocal2, value)));
                    // On failure, the reference the exchange returns becomes the starting point of
                    // the next pass, with no separate read of rf.
                    GetMombabySpecInfoCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rf, GetMombabySpecInfoCompletedEvent3, GetMombabySpecInfoCompletedEventLocal2);
                }
                while ((object)GetMombabySpecInfoCompletedEventLocal != (object)GetMombabySpecInfoCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event UpdateComFlagCompletedEventHandler UpdateComFlagCompleted {
            // The add accessor on rg follows the shared pattern. Concurrent subscriptions all
            // survive because each one is applied to the latest published list.
            add {
                UpdateComFlagCompletedEventHandler UpdateComFlagCompletedEventLocal = this.rg;
                UpdateComFlagCompletedEventHandler UpdateComFlagCompletedEventLocal2;
                do {
                    UpdateComFlagCompletedEventLocal2 = UpdateComFlagCompletedEventLocal;
                    // Combine(null, H) returns H unchanged rather than wrapping it. The first
                    // subscriber's delegate is therefore stored directly.
                    UpdateComFlagCompletedEventHandler UpdateComFlagCompletedEvent3 = ((UpdateComFlagCompletedEventHandler)(System.Delegate.Combine(UpdateComFlagCompletedEventLocal2, value)));
                    UpdateComFlagCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rg, UpdateComFlagCompletedEvent3, UpdateComFlagCompletedEventLocal2);
                }
                while ((object)UpdateComFlagCompletedEventLocal != (object)UpdateComFlagCompletedEventLocal2);
            }
            // The remove accessor on rg. Removing from an empty rg is a no-op that leaves it null.
            remove {
                UpdateComFlagCompletedEventHandler UpdateComFlagCompletedEventLocal = this.rg;
                UpdateComFlagCompletedEventHandler UpdateComFlagCompletedEventLocal2;
                do {
                    UpdateComFlagCompletedEventLocal2 = UpdateComFlagCompletedEventLocal;
                    UpdateComFlagCompletedEventHandler UpdateComFlagCompletedEvent3 = ((UpdateComFlagCompletedEventHandler)(System.Delegate.Remove(UpdateComFlagCompletedEventLocal2, value)));
                    // Equal-content but distinct delegates cannot fool this check, because success
                    // is judged by the object-reference test in the loop condition.
                    UpdateComFlagCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rg, UpdateComFlagCompletedEvent3, UpdateComFlagCompletedEventLocal2);
                }
                while ((object)UpdateComFlagCompletedEventLocal != (object)UpdateComFlagCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event getZJMCodeCompletedEventHandler getZJMCodeCompleted {
            // The add accessor on rh. No handler is validated here, and null is simply absorbed by
            // Combine.
            add {
                getZJMCodeCompletedEventHandler getZJMCodeCompletedEventLocal = this.rh;
                getZJMCodeCompletedEventHandler getZJMCodeCompletedEventLocal2;
                do {
                    getZJMCodeCompletedEventLocal2 = getZJMCodeCompletedEventLocal;
                    // The new delegate is created before the exchange and only becomes visible if
                    // the exchange succeeds. Other threads never see a list that this pass then
                    // discards.
                    getZJMCodeCompletedEventHandler getZJMCodeCompletedEvent3 = ((getZJMCodeCompletedEventHandler)(System.Delegate.Combine(getZJMCodeCompletedEventLocal2, value)));
                    getZJMCodeCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rh, getZJMCodeCompletedEvent3, getZJMCodeCompletedEventLocal2);
                }
                while ((object)getZJMCodeCompletedEventLocal != (object)getZJMCodeCompletedEventLocal2);
            }
            // The remove accessor on rh. If the handler appears more than once, only the final
            // occurrence is taken out per call.
            remove {
                getZJMCodeCompletedEventHandler getZJMCodeCompletedEventLocal = this.rh;
                getZJMCodeCompletedEventHandler getZJMCodeCompletedEventLocal2;
                do {
                    getZJMCodeCompletedEventLocal2 = getZJMCodeCompletedEventLocal;
                    getZJMCodeCompletedEventHandler getZJMCodeCompletedEvent3 = ((getZJMCodeCompletedEventHandler)(System.Delegate.Remove(getZJMCodeCompletedEventLocal2, value)));
                    // Example: rh holds [H1, H2, H1], and value is H1. Remove gives [H1, H2], and
                    // the exchange installs it if rh still holds the three-entry list.
                    getZJMCodeCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rh, getZJMCodeCompletedEvent3, getZJMCodeCompletedEventLocal2);
                }
                while ((object)getZJMCodeCompletedEventLocal != (object)getZJMCodeCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event GetOneVipComflagCompletedEventHandler GetOneVipComflagCompleted {
            // The add accessor on ri. Contention only causes extra passes, never a lost
            // subscription.
            add {
                GetOneVipComflagCompletedEventHandler GetOneVipComflagCompletedEventLocal = this.ri;
                GetOneVipComflagCompletedEventHandler GetOneVipComflagCompletedEventLocal2;
                do {
                    GetOneVipComflagCompletedEventLocal2 = GetOneVipComflagCompletedEventLocal;
                    GetOneVipComflagCompletedEventHandler GetOneVipComflagCompletedEvent3 = ((GetOneVipComflagCompletedEventHandler)(System.Delegate.Combine(GetOneVipComflagCompletedEventLocal2, value)));
                    // The value the exchange returns is kept in the local, so a failed pass hands
                    // the newest list to the next Combine.
                    GetOneVipComflagCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.ri, GetOneVipComflagCompletedEvent3, GetOneVipComflagCompletedEventLocal2);
                }
                while ((object)GetOneVipComflagCompletedEventLocal != (object)GetOneVipComflagCompletedEventLocal2);
            }
            // The remove accessor on ri. Each attempt derives the reduced list from the exact
            // reference it is about to compare.
            remove {
                GetOneVipComflagCompletedEventHandler GetOneVipComflagCompletedEventLocal = this.ri;
                GetOneVipComflagCompletedEventHandler GetOneVipComflagCompletedEventLocal2;
                do {
                    GetOneVipComflagCompletedEventLocal2 = GetOneVipComflagCompletedEventLocal;
                    GetOneVipComflagCompletedEventHandler GetOneVipComflagCompletedEvent3 = ((GetOneVipComflagCompletedEventHandler)(System.Delegate.Remove(GetOneVipComflagCompletedEventLocal2, value)));
                    // If ri did not change, the exchange returns the expected reference and the
                    // loop ends. Otherwise the removal is recomputed against the current list.
                    GetOneVipComflagCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.ri, GetOneVipComflagCompletedEvent3, GetOneVipComflagCompletedEventLocal2);
                }
                while ((object)GetOneVipComflagCompletedEventLocal != (object)GetOneVipComflagCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event CheckVipCardIdCompletedEventHandler CheckVipCardIdCompleted {
            // The add accessor on rj appends the handler atomically with respect to other
            // accessors of this same event.
            add {
                CheckVipCardIdCompletedEventHandler CheckVipCardIdCompletedEventLocal = this.rj;
                CheckVipCardIdCompletedEventHandler CheckVipCardIdCompletedEventLocal2;
                do {
                    CheckVipCardIdCompletedEventLocal2 = CheckVipCardIdCompletedEventLocal;
                    CheckVipCardIdCompletedEventHandler CheckVipCardIdCompletedEvent3 = ((CheckVipCardIdCompletedEventHandler)(System.Delegate.Combine(CheckVipCardIdCompletedEventLocal2, value)));
                    // Example: rj holds [H1]. Adding H2 creates [H1, H2], and the exchange
                    // succeeds if rj still holds that [H1] instance.
                    CheckVipCardIdCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rj, CheckVipCardIdCompletedEvent3, CheckVipCardIdCompletedEventLocal2);
                }
                while ((object)CheckVipCardIdCompletedEventLocal != (object)CheckVipCardIdCompletedEventLocal2);
            }
            // The remove accessor on rj. Handlers not present leave rj as the same reference after
            // one pass.
            remove {
                CheckVipCardIdCompletedEventHandler CheckVipCardIdCompletedEventLocal = this.rj;
                CheckVipCardIdCompletedEventHandler CheckVipCardIdCompletedEventLocal2;
                do {
                    CheckVipCardIdCompletedEventLocal2 = CheckVipCardIdCompletedEventLocal;
                    CheckVipCardIdCompletedEventHandler CheckVipCardIdCompletedEvent3 = ((CheckVipCardIdCompletedEventHandler)(System.Delegate.Remove(CheckVipCardIdCompletedEventLocal2, value)));
                    // A failure here means another add or remove on rj completed first. The
                    // recomputed removal takes that change into account.
                    CheckVipCardIdCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rj, CheckVipCardIdCompletedEvent3, CheckVipCardIdCompletedEventLocal2);
                }
                while ((object)CheckVipCardIdCompletedEventLocal != (object)CheckVipCardIdCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event CheckSaleManIsValidCompletedEventHandler CheckSaleManIsValidCompleted {
            // The add accessor on rk. It works by the same snapshot, combine, compare-and-swap and
            // retry steps.
            add {
                CheckSaleManIsValidCompletedEventHandler CheckSaleManIsValidCompletedEventLocal = this.rk;
                CheckSaleManIsValidCompletedEventHandler CheckSaleManIsValidCompletedEventLocal2;
                do {
                    CheckSaleManIsValidCompletedEventLocal2 = CheckSaleManIsValidCompletedEventLocal;
                    // Combining never mutates the delegate already stored in rk. Readers holding
                    // the old list see it unchanged.
                    CheckSaleManIsValidCompletedEventHandler CheckSaleManIsValidCompletedEvent3 = ((CheckSaleManIsValidCompletedEventHandler)(System.Delegate.Combine(CheckSaleManIsValidCompletedEventLocal2, value)));
                    CheckSaleManIsValidCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rk, CheckSaleManIsValidCompletedEvent3, CheckSaleManIsValidCompletedEventLocal2);
                }
                while ((object)CheckSaleManIsValidCompletedEventLocal != (object)CheckSaleManIsValidCompletedEventLocal2);
            }
            // The remove accessor on rk. Once the last handler is removed, rk holds null.
            remove {
                CheckSaleManIsValidCompletedEventHandler CheckSaleManIsValidCompletedEventLocal = this.rk;
                CheckSaleManIsValidCompletedEventHandler CheckSaleManIsValidCompletedEventLocal2;
                do {
                    CheckSaleManIsValidCompletedEventLocal2 = CheckSaleManIsValidCompletedEventLocal;
                    CheckSaleManIsValidCompletedEventHandler CheckSaleManIsValidCompletedEvent3 = ((CheckSaleManIsValidCompletedEventHandler)(System.Delegate.Remove(CheckSaleManIsValidCompletedEventLocal2, value)));
                    // Example: rk holds [H1, H2], and two threads remove H1 and H2 at once. One
                    // exchange wins, writing [H2] or [H1]; the other retries from that value and
                    // writes null.
                    CheckSaleManIsValidCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rk, CheckSaleManIsValidCompletedEvent3, CheckSaleManIsValidCompletedEventLocal2);
                }
                while ((object)CheckSaleManIsValidCompletedEventLocal != (object)CheckSaleManIsValidCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event GetSysCardPwdCompletedEventHandler GetSysCardPwdCompleted {
            // The add accessor on rl. Subscription order is preserved in the stored invocation
            // list.
            add {
                GetSysCardPwdCompletedEventHandler GetSysCardPwdCompletedEventLocal = this.rl;
                GetSysCardPwdCompletedEventHandler GetSysCardPwdCompletedEventLocal2;
                do {
                    GetSysCardPwdCompletedEventLocal2 = GetSysCardPwdCompletedEventLocal;
                    GetSysCardPwdCompletedEventHandler GetSysCardPwdCompletedEvent3 = ((GetSysCardPwdCompletedEventHandler)(System.Delegate.Combine(GetSysCardPwdCompletedEventLocal2, value)));
                    // Only the thread whose expected reference still matches rl gets its write
                    // applied. Every other thread loops with the returned value.
                    GetSysCardPwdCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rl, GetSysCardPwdCompletedEvent3, GetSysCardPwdCompletedEventLocal2);
                }
                while ((object)GetSysCardPwdCompletedEventLocal != (object)GetSysCardPwdCompletedEventLocal2);
            }
            // The remove accessor on rl. Removal uses delegate equality, so an equal but
            // separately created handler still matches.
            remove {
                GetSysCardPwdCompletedEventHandler GetSysCardPwdCompletedEventLocal = this.rl;
                GetSysCardPwdCompletedEventHandler GetSysCardPwdCompletedEventLocal2;
                do {
                    GetSysCardPwdCompletedEventLocal2 = GetSysCardPwdCompletedEventLocal;
                    GetSysCardPwdCompletedEventHandler GetSysCardPwdCompletedEvent3 = ((GetSysCardPwdCompletedEventHandler)(System.Delegate.Remove(GetSysCardPwdCompletedEventLocal2, value)));
                    // The swap either installs the reduced list or changes nothing. A partially
                    // reduced rl is never stored.
                    GetSysCardPwdCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rl, GetSysCardPwdCompletedEvent3, GetSysCardPwdCompletedEventLocal2);
                }
                while ((object)GetSysCardPwdCompletedEventLocal != (object)GetSysCardPwdCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event GetSingleAllVipCardOnlyFaceIdCompletedEventHandler GetSingleAllVipCardOnlyFaceIdCompleted {
            // The add accessor on rm. Adding a handler that is already present creates a duplicate
            // entry rather than being ignored.
            add {
                GetSingleAllVipCardOnlyFaceIdCompletedEventHandler GetSingleAllVipCardOnlyFaceIdCompletedEventLocal = this.rm;
                GetSingleAllVipCardOnlyFaceIdCompletedEventHandler GetSingleAllVipCardOnlyFaceIdCompletedEventLocal2;
                do {
                    GetSingleAllVipCardOnlyFaceIdCompletedEventLocal2 = GetSingleAllVipCardOnlyFaceIdCompletedEventLocal;
                    GetSingleAllVipCardOnlyFaceIdCompletedEventHandler GetSingleAllVipCardOnlyFaceIdCompletedEvent3 = ((GetSingleAllVipCardOnlyFaceIdCompletedEventHandler)(System.Delegate.Combine(GetSingleAllVipCardOnlyFaceIdCompletedEventLocal2, value)));
                    // Example: rm holds [H1], and H1 is added again. Combine returns [H1, H1], and
                    // after this exchange the handler appears twice.
                    GetSingleAllVipCardOnlyFaceIdCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rm, GetSingleAllVipCardOnlyFaceIdCompletedEvent3, GetSingleAllVipCardOnlyFaceIdCompletedEventLocal2);
                }
                while ((object)GetSingleAllVipCardOnlyFaceIdCompletedEventLocal != (object)GetSingleAllVipCardOnlyFaceIdCompletedEventLocal2);
            }
            // The remove accessor on rm. Removing one of two duplicate entries leaves a single one
            // behind.
            remove {
                GetSingleAllVipCardOnlyFaceIdCompletedEventHandler GetSingleAllVipCardOnlyFaceIdCompletedEventLocal = this.rm;
                GetSingleAllVipCardOnlyFaceIdCompletedEventHandler GetSingleAllVipCardOnlyFaceIdCompletedEventLocal2;
                do {
                    GetSingleAllVipCardOnlyFaceIdCompletedEventLocal2 = GetSingleAllVipCardOnlyFaceIdCompletedEventLocal;
                    GetSingleAllVipCardOnlyFaceIdCompletedEventHandler GetSingleAllVipCardOnlyFaceIdCompletedEvent3 = ((GetSingleAllVipCardOnlyFaceIdCompletedEventHandler)(System.Delegate.Remove(GetSingleAllVipCardOnlyFaceIdCompletedEventLocal2, value)));
                    // When the exchange reports a value other than the expected one, that value
                    // drives the next Remove. The removal therefore reflects all updates already
                    // published.
                    GetSingleAllVipCardOnlyFaceIdCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rm, GetSingleAllVipCardOnlyFaceIdCompletedEvent3, GetSingleAllVipCardOnlyFaceIdCompletedEventLocal2);
                }
                while ((object)GetSingleAllVipCardOnlyFaceIdCompletedEventLocal != (object)GetSingleAllVipCardOnlyFaceIdCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event GetThFlownoAccCompletedEventHandler GetThFlownoAccCompleted {
            // The add accessor on rn. Its storage is separate from every other event here, so
            // retries stay confined to this event.
            add {
                GetThFlownoAccCompletedEventHandler GetThFlownoAccCompletedEventLocal = this.rn;
                GetThFlownoAccCompletedEventHandler GetThFlownoAccCompletedEventLocal2;
                do {
                    GetThFlownoAccCompletedEventLocal2 = GetThFlownoAccCompletedEventLocal;
                    GetThFlownoAccCompletedEventHandler GetThFlownoAccCompletedEvent3 = ((GetThFlownoAccCompletedEventHandler)(System.Delegate.Combine(GetThFlownoAccCompletedEventLocal2, value)));
                    // A successful exchange both publishes the new list and confirms, through its
                    // return value, that no other update slipped in.
                    GetThFlownoAccCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rn, GetThFlownoAccCompletedEvent3, GetThFlownoAccCompletedEventLocal2);
                }
                while ((object)GetThFlownoAccCompletedEventLocal != (object)GetThFlownoAccCompletedEventLocal2);
            }
            // The remove accessor on rn. A null value or a missing handler leaves rn unchanged.
            remove {
                GetThFlownoAccCompletedEventHandler GetThFlownoAccCompletedEventLocal = this.rn;
                GetThFlownoAccCompletedEventHandler GetThFlownoAccCompletedEventLocal2;
                do {
                    GetThFlownoAccCompletedEventLocal2 = GetThFlownoAccCompletedEventLocal;
                    GetThFlownoAccCompletedEventHandler GetThFlownoAccCompletedEvent3 = ((GetThFlownoAccCompletedEventHandler)(System.Delegate.Remove(GetThFlownoAccCompletedEventLocal2, value)));
                    // Example: rn holds [H1, H2], and H3 is removed. Remove returns the same [H1,
                    // H2] instance, and the exchange writes it back and succeeds.
                    GetThFlownoAccCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rn, GetThFlownoAccCompletedEvent3, GetThFlownoAccCompletedEventLocal2);
                }
                while ((object)GetThFlownoAccCompletedEventLocal != (object)GetThFlownoAccCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event GetReturnSaleFlowCompletedEventHandler GetReturnSaleFlowCompleted {
            // The add accessor on ro follows the shared loop. The cost of each pass grows with the
            // current number of subscribers.
            add {
                GetReturnSaleFlowCompletedEventHandler GetReturnSaleFlowCompletedEventLocal = this.ro;
                GetReturnSaleFlowCompletedEventHandler GetReturnSaleFlowCompletedEventLocal2;
                do {
                    GetReturnSaleFlowCompletedEventLocal2 = GetReturnSaleFlowCompletedEventLocal;
                    GetReturnSaleFlowCompletedEventHandler GetReturnSaleFlowCompletedEvent3 = ((GetReturnSaleFlowCompletedEventHandler)(System.Delegate.Combine(GetReturnSaleFlowCompletedEventLocal2, value)));
                    // Repeating the exchange until it succeeds is what replaces a lock here.
                    // Without the loop, a failed exchange would silently drop this subscription.
                    GetReturnSaleFlowCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.ro, GetReturnSaleFlowCompletedEvent3, GetReturnSaleFlowCompletedEventLocal2);
                }
                while ((object)GetReturnSaleFlowCompletedEventLocal != (object)GetReturnSaleFlowCompletedEventLocal2);
            }
            // The remove accessor on ro. An unsubscribe that fails its exchange is retried, not
            // abandoned, so the handler is not left attached by accident.
            remove {
                GetReturnSaleFlowCompletedEventHandler GetReturnSaleFlowCompletedEventLocal = this.ro;
                GetReturnSaleFlowCompletedEventHandler GetReturnSaleFlowCompletedEventLocal2;
                do {
                    GetReturnSaleFlowCompletedEventLocal2 = GetReturnSaleFlowCompletedEventLocal;
                    GetReturnSaleFlowCompletedEventHandler GetReturnSaleFlowCompletedEvent3 = ((GetReturnSaleFlowCompletedEventHandler)(System.Delegate.Remove(GetReturnSaleFlowCompletedEventLocal2, value)));
                    // Example: ro holds [H1], and another thread adds H2 during this removal of
                    // H1. The exchange fails and returns [H1, H2], and the retry writes [H2].
                    GetReturnSaleFlowCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.ro, GetReturnSaleFlowCompletedEvent3, GetReturnSaleFlowCompletedEventLocal2);
                }
                while ((object)GetReturnSaleFlowCompletedEventLocal != (object)GetReturnSaleFlowCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event IsJCSheetNOCompletedEventHandler IsJCSheetNOCompleted {
            // The add accessor on rp. Multicast values are appended in full, keeping their
            // internal order.
            add {
                IsJCSheetNOCompletedEventHandler IsJCSheetNOCompletedEventLocal = this.rp;
                IsJCSheetNOCompletedEventHandler IsJCSheetNOCompletedEventLocal2;
                do {
                    IsJCSheetNOCompletedEventLocal2 = IsJCSheetNOCompletedEventLocal;
                    IsJCSheetNOCompletedEventHandler IsJCSheetNOCompletedEvent3 = ((IsJCSheetNOCompletedEventHandler)(System.Delegate.Combine(IsJCSheetNOCompletedEventLocal2, value)));
                    // The expected reference is the one Combine started from, so success means the
                    // appended list extends the list actually replaced.
                    IsJCSheetNOCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rp, IsJCSheetNOCompletedEvent3, IsJCSheetNOCompletedEventLocal2);
                }
                while ((object)IsJCSheetNOCompletedEventLocal != (object)IsJCSheetNOCompletedEventLocal2);
            }
            // The remove accessor on rp. A multicast value is removed only where it appears as a
            // contiguous run.
            remove {
                IsJCSheetNOCompletedEventHandler IsJCSheetNOCompletedEventLocal = this.rp;
                IsJCSheetNOCompletedEventHandler IsJCSheetNOCompletedEventLocal2;
                do {
                    IsJCSheetNOCompletedEventLocal2 = IsJCSheetNOCompletedEventLocal;
                    IsJCSheetNOCompletedEventHandler IsJCSheetNOCompletedEvent3 = ((IsJCSheetNOCompletedEventHandler)(System.Delegate.Remove(IsJCSheetNOCompletedEventLocal2, value)));
                    // A failed swap leaves rp holding the other thread's value, which the next
                    // pass reduces instead.
                    IsJCSheetNOCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rp, IsJCSheetNOCompletedEvent3, IsJCSheetNOCompletedEventLocal2);
                }
                while ((object)IsJCSheetNOCompletedEventLocal != (object)IsJCSheetNOCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event IsJCSheetNORdmNoCompletedEventHandler IsJCSheetNORdmNoCompleted {
            // The add accessor on rq. A null handler leaves rq unchanged after one pass.
            add {
                IsJCSheetNORdmNoCompletedEventHandler IsJCSheetNORdmNoCompletedEventLocal = this.rq;
                IsJCSheetNORdmNoCompletedEventHandler IsJCSheetNORdmNoCompletedEventLocal2;
                do {
                    IsJCSheetNORdmNoCompletedEventLocal2 = IsJCSheetNORdmNoCompletedEventLocal;
                    IsJCSheetNORdmNoCompletedEventHandler IsJCSheetNORdmNoCompletedEvent3 = ((IsJCSheetNORdmNoCompletedEventHandler)(System.Delegate.Combine(IsJCSheetNORdmNoCompletedEventLocal2, value)));
                    // Example: rq is null, and threads adding H1 and H2 collide. One stores its
                    // handler, and the other retries and stores the two-entry list.
                    IsJCSheetNORdmNoCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rq, IsJCSheetNORdmNoCompletedEvent3, IsJCSheetNORdmNoCompletedEventLocal2);
                }
                while ((object)IsJCSheetNORdmNoCompletedEventLocal != (object)IsJCSheetNORdmNoCompletedEventLocal2);
            }
            // The remove accessor on rq. Removing from a single-entry list that matches leaves rq
            // null.
            remove {
                IsJCSheetNORdmNoCompletedEventHandler IsJCSheetNORdmNoCompletedEventLocal = this.rq;
                IsJCSheetNORdmNoCompletedEventHandler IsJCSheetNORdmNoCompletedEventLocal2;
                do {
                    IsJCSheetNORdmNoCompletedEventLocal2 = IsJCSheetNORdmNoCompletedEventLocal;
                    IsJCSheetNORdmNoCompletedEventHandler IsJCSheetNORdmNoCompletedEvent3 = ((IsJCSheetNORdmNoCompletedEventHandler)(System.Delegate.Remove(IsJCSheetNORdmNoCompletedEventLocal2, value)));
                    // The object-reference test after this exchange decides whether to stop.
                    // Matching content alone would not be enough.
                    IsJCSheetNORdmNoCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rq, IsJCSheetNORdmNoCompletedEvent3, IsJCSheetNORdmNoCompletedEventLocal2);
                }
                while ((object)IsJCSheetNORdmNoCompletedEventLocal != (object)IsJCSheetNORdmNoCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event GetReturnPayCompletedEventHandler GetReturnPayCompleted {
            // The add accessor on rr. Handlers accumulate in subscription order, and duplicates
            // are allowed.
            add {
                GetReturnPayCompletedEventHandler GetReturnPayCompletedEventLocal = this.rr;
                GetReturnPayCompletedEventHandler GetReturnPayCompletedEventLocal2;
                do {
                    GetReturnPayCompletedEventLocal2 = GetReturnPayCompletedEventLocal;
                    GetReturnPayCompletedEventHandler GetReturnPayCompletedEvent3 = ((GetReturnPayCompletedEventHandler)(System.Delegate.Combine(GetReturnPayCompletedEventLocal2, value)));
                    // Writes to rr happen only through this exchange, so each successful add
                    // replaces exactly the list it was computed from.
                    GetReturnPayCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rr, GetReturnPayCompletedEvent3, GetReturnPayCompletedEventLocal2);
                }
                while ((object)GetReturnPayCompletedEventLocal != (object)GetReturnPayCompletedEventLocal2);
            }
            // The remove accessor on rr. Each call removes at most one matching occurrence.
            remove {
                GetReturnPayCompletedEventHandler GetReturnPayCompletedEventLocal = this.rr;
                GetReturnPayCompletedEventHandler GetReturnPayCompletedEventLocal2;
                do {
                    GetReturnPayCompletedEventLocal2 = GetReturnPayCompletedEventLocal;
                    GetReturnPayCompletedEventHandler GetReturnPayCompletedEvent3 = ((GetReturnPayCompletedEventHandler)(System.Delegate.Remove(GetReturnPayCompletedEventLocal2, value)));
                    // Example: rr holds [H1, H2, H3], and H3 is removed while nothing else
                    // changes. The exchange installs [H1, H2] on the first pass.
                    GetReturnPayCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rr, GetReturnPayCompletedEvent3, GetReturnPayCompletedEventLocal2);
                }
                while ((object)GetReturnPayCompletedEventLocal != (object)GetReturnPayCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event CanalGiftTempNoCompletedEventHandler CanalGiftTempNoCompleted {
            // The add accessor on rs. Subscriptions from concurrent threads are merged, not
            // overwritten.
            add {
                CanalGiftTempNoCompletedEventHandler CanalGiftTempNoCompletedEventLocal = this.rs;
                CanalGiftTempNoCompletedEventHandler CanalGiftTempNoCompletedEventLocal2;
                do {
                    CanalGiftTempNoCompletedEventLocal2 = CanalGiftTempNoCompletedEventLocal;
                    CanalGiftTempNoCompletedEventHandler CanalGiftTempNoCompletedEvent3 = ((CanalGiftTempNoCompletedEventHandler)(System.Delegate.Combine(CanalGiftTempNoCompletedEventLocal2, value)));
                    // Retries reuse the reference the exchange returned, so no additional read of
                    // rs is needed between passes.
                    CanalGiftTempNoCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rs, CanalGiftTempNoCompletedEvent3, CanalGiftTempNoCompletedEventLocal2);
                }
                while ((object)CanalGiftTempNoCompletedEventLocal != (object)CanalGiftTempNoCompletedEventLocal2);
            }
            // The remove accessor on rs. A handler that is not subscribed leaves rs as the
            // identical instance.
            remove {
                CanalGiftTempNoCompletedEventHandler CanalGiftTempNoCompletedEventLocal = this.rs;
                CanalGiftTempNoCompletedEventHandler CanalGiftTempNoCompletedEventLocal2;
                do {
                    CanalGiftTempNoCompletedEventLocal2 = CanalGiftTempNoCompletedEventLocal;
                    CanalGiftTempNoCompletedEventHandler CanalGiftTempNoCompletedEvent3 = ((CanalGiftTempNoCompletedEventHandler)(System.Delegate.Remove(CanalGiftTempNoCompletedEventLocal2, value)));
                    // Success is confirmed only when rs still held the exact reference that the
                    // reduced list was derived from.
                    CanalGiftTempNoCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rs, CanalGiftTempNoCompletedEvent3, CanalGiftTempNoCompletedEventLocal2);
                }
                while ((object)CanalGiftTempNoCompletedEventLocal != (object)CanalGiftTempNoCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event GetSaleFlowGatherWebCompletedEventHandler GetSaleFlowGatherWebCompleted {
            // The add accessor on rt uses the same lock-free append with retry.
            add {
                GetSaleFlowGatherWebCompletedEventHandler GetSaleFlowGatherWebCompletedEventLocal = this.rt;
                GetSaleFlowGatherWebCompletedEventHandler GetSaleFlowGatherWebCompletedEventLocal2;
                do {
                    GetSaleFlowGatherWebCompletedEventLocal2 = GetSaleFlowGatherWebCompletedEventLocal;
                    GetSaleFlowGatherWebCompletedEventHandler GetSaleFlowGatherWebCompletedEvent3 = ((GetSaleFlowGatherWebCompletedEventHandler)(System.Delegate.Combine(GetSaleFlowGatherWebCompletedEventLocal2, value)));
                    // Example: rt holds [H1], and H2 is appended as [H1, H2]. If rt was replaced
                    // by [H1, H3] in the meantime, the retry produces [H1, H3, H2].
                    GetSaleFlowGatherWebCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rt, GetSaleFlowGatherWebCompletedEvent3, GetSaleFlowGatherWebCompletedEventLocal2);
                }
                while ((object)GetSaleFlowGatherWebCompletedEventLocal != (object)GetSaleFlowGatherWebCompletedEventLocal2);
            }
            // The remove accessor on rt. Removing the only handler returns rt to null.
            remove {
                GetSaleFlowGatherWebCompletedEventHandler GetSaleFlowGatherWebCompletedEventLocal = this.rt;
                GetSaleFlowGatherWebCompletedEventHandler GetSaleFlowGatherWebCompletedEventLocal2;
                do {
                    GetSaleFlowGatherWebCompletedEventLocal2 = GetSaleFlowGatherWebCompletedEventLocal;
                    GetSaleFlowGatherWebCompletedEventHandler GetSaleFlowGatherWebCompletedEvent3 = ((GetSaleFlowGatherWebCompletedEventHandler)(System.Delegate.Remove(GetSaleFlowGatherWebCompletedEventLocal2, value)));
                    // A mismatch here means rt moved on; the loop repeats the removal on the value
                    // the exchange reported.
                    GetSaleFlowGatherWebCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rt, GetSaleFlowGatherWebCompletedEvent3, GetSaleFlowGatherWebCompletedEventLocal2);
                }
                while ((object)GetSaleFlowGatherWebCompletedEventLocal != (object)GetSaleFlowGatherWebCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event GetSaleFlowByAmountCompletedEventHandler GetSaleFlowByAmountCompleted {
            // The add accessor on ru. Each successful pass adds exactly one copy of value's
            // invocation list.
            add {
                GetSaleFlowByAmountCompletedEventHandler GetSaleFlowByAmountCompletedEventLocal = this.ru;
                GetSaleFlowByAmountCompletedEventHandler GetSaleFlowByAmountCompletedEventLocal2;
                do {
                    GetSaleFlowByAmountCompletedEventLocal2 = GetSaleFlowByAmountCompletedEventLocal;
                    GetSaleFlowByAmountCompletedEventHandler GetSaleFlowByAmountCompletedEvent3 = ((GetSaleFlowByAmountCompletedEventHandler)(System.Delegate.Combine(GetSaleFlowByAmountCompletedEventLocal2, value)));
                    // The exchange compares by reference, so the new delegate is stored only while
                    // ru still holds the instance this pass read.
                    GetSaleFlowByAmountCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.ru, GetSaleFlowByAmountCompletedEvent3, GetSaleFlowByAmountCompletedEventLocal2);
                }
                while ((object)GetSaleFlowByAmountCompletedEventLocal != (object)GetSaleFlowByAmountCompletedEventLocal2);
            }
            // The remove accessor on ru. Duplicate entries must be removed one call at a time.
            remove {
                GetSaleFlowByAmountCompletedEventHandler GetSaleFlowByAmountCompletedEventLocal = this.ru;
                GetSaleFlowByAmountCompletedEventHandler GetSaleFlowByAmountCompletedEventLocal2;
                do {
                    GetSaleFlowByAmountCompletedEventLocal2 = GetSaleFlowByAmountCompletedEventLocal;
                    GetSaleFlowByAmountCompletedEventHandler GetSaleFlowByAmountCompletedEvent3 = ((GetSaleFlowByAmountCompletedEventHandler)(System.Delegate.Remove(GetSaleFlowByAmountCompletedEventLocal2, value)));
                    // Example: ru holds [H1, H1], and one removal of H1 yields [H1]. A second
                    // removal yields null.
                    GetSaleFlowByAmountCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.ru, GetSaleFlowByAmountCompletedEvent3, GetSaleFlowByAmountCompletedEventLocal2);
                }
                while ((object)GetSaleFlowByAmountCompletedEventLocal != (object)GetSaleFlowByAmountCompletedEventLocal2);
            }
        }
        
        /// <remarks/>
        public event GetListRetSaleFlowCompletedEventHandler GetListRetSaleFlowCompleted {
            // The add accessor on rv follows the same snapshot, combine, compare-and-swap and
            // retry steps as every other event in this class.
            add {
                GetListRetSaleFlowCompletedEventHandler GetListRetSaleFlowCompletedEventLocal = this.rv;
                GetListRetSaleFlowCompletedEventHandler GetListRetSaleFlowCompletedEventLocal2;
                do {
                    GetListRetSaleFlowCompletedEventLocal2 = GetListRetSaleFlowCompletedEventLocal;
                    GetListRetSaleFlowCompletedEventHandler GetListRetSaleFlowCompletedEvent3 = ((GetListRetSaleFlowCompletedEventHandler)(System.Delegate.Combine(GetListRetSaleFlowCompletedEventLocal2, value)));
                    // Because the combined delegate is a new object, a failed exchange loses
                    // nothing: rv still holds the other thread's list, which the next pass
                    // extends.
                    GetListRetSaleFlowCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rv, GetListRetSaleFlowCompletedEvent3, GetListRetSaleFlowCompletedEventLocal2);
                }
                while ((object)GetListRetSaleFlowCompletedEventLocal != (object)GetListRetSaleFlowCompletedEventLocal2);
            }
            // The remove accessor on rv. The loop ends when the reduced list, the same list, or
            // null has been written over the exact value it came from.
            remove {
                GetListRetSaleFlowCompletedEventHandler GetListRetSaleFlowCompletedEventLocal = this.rv;
                GetListRetSaleFlowCompletedEventHandler GetListRetSaleFlowCompletedEventLocal2;
                do {
                    GetListRetSaleFlowCompletedEventLocal2 = GetListRetSaleFlowCompletedEventLocal;
                    GetListRetSaleFlowCompletedEventHandler GetListRetSaleFlowCompletedEvent3 = ((GetListRetSaleFlowCompletedEventHandler)(System.Delegate.Remove(GetListRetSaleFlowCompletedEventLocal2, value)));
                    // Example: rv holds [H1, H2], and H1 is removed while another thread removes
                    // H2. One exchange wins, and the loser retries against the remaining
                    // single-entry list, leaving rv null.
                    GetListRetSaleFlowCompletedEventLocal = System.Threading.Interlocked.CompareExchange(ref this.rv, GetListRetSaleFlowCompletedEvent3, GetListRetSaleFlowCompletedEventLocal2);
                }
                while ((object)GetListRetSaleFlowCompletedEventLocal != (object)GetListRetSaleFlowCompletedEventLocal2);
            }
        }
    }
}
